/*
 * Builds a standard barrel: spawns the "Barrel" prefab from the pool, prepares its view, creates
 * the barrel logic from the loaded Standard data, binds the two and records the barrel in storage.
 * The data provider must already have loaded its JSON, or GetBarrelData throws before any barrel
 * is created. The returned barrel sits at the origin until the caller sets its position.
 */
using System;
using Engine.LBV.Controllers;
using ShooterEngine.General.Pool.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;
using ShooterEngine.GameCore.Game.Common.Barrels.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.Views;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Implementations
{
    public class BarrelsFactory : IBarrelsFactory
    {
        private const string BarrelPrefabName = "Barrel";
        private readonly IPoolWrapper _poolWrapper;
        private readonly IBarrelsStorage _barrelsStorage;
        private readonly IBarrelsInfoDataProvider _barrelsInfoDataProvider;
        private readonly ICharactersStorage _charactersStorage;

        public BarrelsFactory(
            IPoolWrapper poolWrapper,
            IBarrelsStorage barrelsStorage,
            IBarrelsInfoDataProvider barrelsInfoDataProvider,
            ICharactersStorage charactersStorage)
        {
            _poolWrapper = poolWrapper;
            _barrelsStorage = barrelsStorage;
            _barrelsInfoDataProvider = barrelsInfoDataProvider;
            _charactersStorage = charactersStorage;
        }

        public IBarrel CreateBarrelStart()
        {
            GameObject barrelObject = _poolWrapper.Spawn(BarrelPrefabName, Vector3.zero, Quaternion.identity);
            BarrelView barrelView = barrelObject.GetComponent<BarrelView>();
            // Resetting the view matters because pooled objects can come back after a previous
            // explosion hid the mesh.
            barrelView.Initialize(_poolWrapper);
            var data = _barrelsInfoDataProvider.GetBarrelData(EBarrelType.Standard);
            Barrel barrel = new Barrel(_poolWrapper, _barrelsStorage, data, _charactersStorage);
            // Bind connects the barrel to its view; it comes before any SetPosition call, which
            // raises events through the barrel's binder.
            barrel.Bind(barrelView);

            // Registered only after binding, so storage never holds a barrel without a view.
            _barrelsStorage.Add(barrel);
            return barrel;
        }
    }
}
