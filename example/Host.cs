// The host example's part of Unity: it builds each scene when the game loads it, as the editor
// would have saved it, and registers blank placeholder prefabs for what the game loads by name.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.Inventory.Weapons.Components;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Views;
using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using LitJson;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Barrels.Views;
using ShooterEngine.GameCore.Game.Common.HudController.Views;
using ShooterEngine.GameCore.Game.Common.InputController.Views;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets;
using ShooterEngine.General.Offerwall.Common.Views;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    public static class Host
    {
        /// <summary>Registers the prefabs, builds each scene as it loads, and loads the first one, Login.</summary>
        public static void Start()
        {
            RegisterPrefabs();
            SceneManager.SceneLoaded += BuildScene;
            SceneManager.LoadScene(ESceneType.Login.ToString());
        }

        /// <summary>The skins, a weapon for each key in the weapons table, the bullet, the barrel and the hit effects.</summary>
        public static void RegisterPrefabs()
        {
            RegisterSkinPrefab("Soldier");
            RegisterSkinPrefab("TrainingSoldier");
            RegisterBulletPrefab();
            RegisterBarrelPrefab();
            foreach (var effect in new[] { "BloodFX", "GroundFX" })
                Register(new GameObject(effect), typeof(ParticleSystem));
            foreach (JsonData weapon in new UnityResourceProvider().LoadJson<JsonData>("Jsons/Weapons"))
                RegisterWeaponPrefab((string)weapon["Key"]);
        }

        /// <summary>A debug build: the game's settings with IsDebugBuild on.</summary>
        public static void MakeDebugBuild()
        {
            var configs = new UnityResourceProvider().LoadJson<JsonData>("Jsons/Configs");
            configs["IsDebugBuild"] = true;
            Resources.Register("Jsons/Configs", new TextAsset(configs.ToJson()));
        }

        /// <summary>The scene's storage with its views, a match scene's map points, then the start component.</summary>
        public static void BuildScene(string sceneName)
        {
            var sceneType = (ESceneType)System.Enum.Parse(typeof(ESceneType), sceneName);
            switch (sceneType)
            {
                case ESceneType.Login: InScene<LoginMonoBehaviorStorage>(); break;
                case ESceneType.Lobby: LayOutLobby(InScene<LobbyMonoBehaviourStorage>()); break;
                case ESceneType.Restart: InScene<LoadingMonoBehaviorStorage>(); break;
                default: LayOutMap(InScene<GameMonoBehaviorStorage>()); break;
            }
            var start = new GameObject("Start");
            start.SetActive(false);
            start.AddComponent<SceneEntryPoint>().SceneType = sceneType;
            start.SetActive(true);
        }

        /// <summary>
        /// The award window's parts inside its canvas group, saved closed (transparent and not
        /// blocking), and the lobby avatar's screen areas: a drag or a tap turns or jumps the avatar
        /// on the left two thirds, a press on the rest fires.
        /// </summary>
        public static void LayOutLobby(LobbyMonoBehaviourStorage scene)
        {
            var awardWindow = Field<CanvasGroup>(scene.ItemAwardWindowView, "_canvasGroup");
            foreach (var part in scene.ItemAwardWindowView.transform.Cast<Transform>().Where(t => t != awardWindow.transform).ToList())
                part.SetParent(awardWindow.transform, false);
            awardWindow.alpha = 0f;
            awardWindow.blocksRaycasts = false;

            var rotationArea = Field<RectTransform>(scene.LobbyAvatarInputView, "_areaForRotationAndJump");
            rotationArea.sizeDelta = new Vector2(Screen.width * 2 / 3, Screen.height);
            var shotArea = Field<RectTransform>(scene.LobbyAvatarInputView, "_areaForShot");
            shotArea.position = new Vector3(rotationArea.sizeDelta.x, 0, 0);
            shotArea.sizeDelta = new Vector2(Screen.width - rotationArea.sizeDelta.x, Screen.height);
        }

        /// <summary>
        /// The match scene's layout: each game control in the HUD's group of its name, so that the HUD
        /// shows and hides it, the results' double-reward window with its parts, the hidden offer button, and the map's places: player spawn points within shot of their
        /// neighbours with a barrel ahead of the first ten, the shooting range, the landing area, the
        /// airplane's way over the map, drop items and the camera's walk.
        /// </summary>
        public static void LayOutMap(GameMonoBehaviorStorage scene)
        {
            foreach (var control in typeof(InputControllerView).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (typeof(HudControllerView).GetField(control.Name, BindingFlags.Instance | BindingFlags.NonPublic)?.FieldType == typeof(CanvasGroup))
                    Field<Component>(scene.InputControllerView, control.Name).transform.SetParent(Field<CanvasGroup>(scene.HudControllerView, control.Name).transform, false);
            scene.WeaponSelectorParent.SetParent(Field<CanvasGroup>(scene.HudControllerView, "_weaponSelector").transform, false);
            // The results' double-reward window holds its offer and the button that takes it.
            foreach (var part in new[] { "_doubleRewardText", "_takeDoubleRewardButton" })
                Field<Component>(scene.BattleResultsView, part).transform.SetParent(Field<GameObject>(scene.BattleResultsView, "_rewardWindow").transform, false);
            // The offer button is saved hidden; the game shows it once an offer is found.
            Field<Button>(scene.OfferwallInfoGameView, "_offerwallRewardButton").gameObject.SetActive(false);

            scene.SpawnPointProviderPlayerView.SpawnPoints = Enumerable.Range(0, 12).Select(i => Point(i * 40, 0)).ToArray();
            scene.SpawnPointProviderBarrelsView.SpawnPoints = Enumerable.Range(0, 10).Select(i => Point(i * 40, 3)).ToArray();
            var range = scene.SpawnPointProviderPolygonView;
            range.PlayerPoint = Point(0, 0);
            range.StandPoints = new[] { Point(-5, 100), Point(5, 100) };
            range.AreaPoints = new[] { Point(0, 200) };
            var ways = Point(300, 300);
            foreach (var x in new[] { 300, 310, 320, 330 })
                Point(x, 300).SetParent(ways);
            range.WayPointsGroups = new[] { ways };
            scene.SpawnPointProviderLandingAreaView.SpawnPoints = new[] { Point(2000, 0), Point(2100, 0) };
            scene.SpawnPointProviderAirplaneView.SpawnPoints = new[] { Point(0, -500), Point(0, 500) };
            foreach (var point in scene.SpawnPointProviderAirplaneView.SpawnPoints)
                point.position += Vector3.up * 200;
            // A drop item by each place where the player comes down from the airplane, whichever way it flies.
            scene.SpawnPointProviderDropItemView.SpawnPoints = new[] { Point(1, -150), Point(1, 150) };
            // The camera's walk over the first spawn points before the player appears.
            scene.SpawnPointProviderWalkingCameraView.SpawnPoints = new[] { Point(-20, -20), Point(20, -20), Point(20, 20) };
            foreach (var point in scene.SpawnPointProviderWalkingCameraView.SpawnPoints)
                point.position += Vector3.up * 10;
            scene.MapPointNorthEast = Point(1500, 1500);
            scene.MapPointSouthWest = Point(-1500, -1500);
        }

        private static Transform Point(float x, float z)
        {
            var point = new GameObject($"Point {x} {z}").transform;
            point.position = new Vector3(x, 0, z);
            return point;
        }

        /// <summary>Puts a view in a scene the way the editor would: every serialized object field (public or marked SerializeField) gets its own scene object, wired the same way.</summary>
        public static T InScene<T>() where T : MonoBehaviour, new()
        {
            var holder = new GameObject(typeof(T).Name);
            holder.SetActive(false);
            var view = holder.AddComponent<T>();
            Wire(view);
            holder.SetActive(true);
            return view;
        }

        /// <summary>A view whose first part is a GameObject holds its other parts inside it, as a window holds its contents.</summary>
        private static void Wire(Component component)
        {
            var parent = component.transform;
            var types = new List<System.Type>();
            for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                types.Insert(0, type);
            // As the editor lists them: a base class's fields first.
            foreach (var type in types)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly).Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))))
                {
                    if (field.FieldType == typeof(GameObject))
                    {
                        var window = Child(parent, field.Name);
                        field.SetValue(component, window);
                        if (parent == component.transform && parent.childCount == 1)
                        {
                            parent = window.transform;
                            // Saved closed, as windows are, but the HUD, which is on screen from the start.
                            window.SetActive(component is HudControllerView);
                        }
                        // A window within the view, such as the results' reward window, is saved closed too.
                        else if (field.Name.EndsWith("Window"))
                            window.SetActive(false);
                    }
                    else if (field.FieldType.IsArray && typeof(Component).IsAssignableFrom(field.FieldType.GetElementType()))
                    {
                        // A list of parts holds one.
                        var list = System.Array.CreateInstance(field.FieldType.GetElementType(), 1);
                        list.SetValue(Part(parent, field.Name, field.FieldType.GetElementType(), component), 0);
                        field.SetValue(component, list);
                    }
                    else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                        field.SetValue(component, Part(parent, field.Name, field.FieldType, component));
                }
        }

        /// <summary>
        /// A scene object named after its field with the part on it, its own parts wired in turn. A view
        /// that shows and hides itself, such as the lobby's offer button, is saved hidden.
        /// </summary>
        private static Component Part(Transform parent, string name, System.Type type, Component owner)
        {
            var holder = Child(parent, name);
            if (type.IsInstanceOfType(holder.transform))
                return holder.transform;
            holder.SetActive(false);
            var part = holder.AddComponent(type);
            if (part is MonoBehaviour && type.Assembly == owner.GetType().Assembly)
                Wire(part);
            holder.SetActive(!(part is OfferwallInfoLobbyView));
            return part;
        }

        /// <summary>A UI object named after its field.</summary>
        private static GameObject Child(Transform parent, string name)
        {
            var child = new GameObject(name, typeof(RectTransform));
            child.transform.SetParent(parent, false);
            return child;
        }

        /// <summary>A soldier skin: an animated, solid body with its camera and weapon points.</summary>
        private static void RegisterSkinPrefab(string skinName)
        {
            var prefab = new GameObject(skinName);
            prefab.AddComponent<Rigidbody>();
            prefab.AddComponent<SphereCollider>();
            prefab.AddComponent<Animator>();
            prefab.AddComponent<SkinnedMeshRenderer>();
            prefab.AddComponent<AvatarTransformPoints>();
            foreach (var key in new[] { ETransformPointKeys.FirstPersonWeaponPivot, ETransformPointKeys.ThirdPersonWeaponPivot, ETransformPointKeys.CameraParent, ETransformPointKeys.ThirdPersonBackWeaponPoint })
                new GameObject(key.ToString()).transform.SetParent(prefab.transform);
            prefab.SetActive(false);
            Resources.Register(skinName, prefab);
        }

        /// <summary>A small flying body tagged "Bullet".</summary>
        private static void RegisterBulletPrefab()
        {
            var prefab = Register(new GameObject("Bullet") { tag = "Bullet" }, typeof(Rigidbody), typeof(Bullet));
            prefab.GetComponent<Rigidbody>().useGravity = false;
            prefab.AddComponent<SphereCollider>().radius = 0.05f;
        }

        /// <summary>A solid barrel: the barrel's model and its explosion.</summary>
        private static void RegisterBarrelPrefab()
        {
            var prefab = Register(new GameObject("Barrel"), typeof(SphereCollider));
            var model = new GameObject("Model");
            model.transform.SetParent(prefab.transform);
            var view = prefab.AddComponent<BarrelView>();
            SetField(view, "_barrelObject", model);
            SetField(view, "_explosionEffect", prefab.AddComponent<ParticleSystem>());
        }

        /// <summary>A prefab with these parts, registered under its name; the parts added later wake when the game spawns it.</summary>
        private static GameObject Register(GameObject prefab, params System.Type[] parts)
        {
            foreach (var part in parts)
                prefab.AddComponent(part);
            prefab.SetActive(false);
            Resources.Register(prefab.name, prefab);
            return prefab;
        }

        /// <summary>A local weapon: the model with its hands and muzzle, and an animated child.</summary>
        public static void RegisterWeaponPrefab(string weaponName)
        {
            var prefab = new GameObject(weaponName);
            var hands = new GameObject("Hands");
            hands.transform.SetParent(prefab.transform);
            var points = prefab.AddComponent<WeaponPoints>();
            points.Hands = hands;
            points.SpawnBulletPoint = prefab.transform;
            prefab.AddComponent<LocalWeaponView>();
            var animated = new GameObject("Model");
            animated.transform.SetParent(prefab.transform);
            var animatorView = animated.AddComponent<WeaponAnimatorView>();
            SetField(animatorView, "_animator", animated.AddComponent<Animator>());
            prefab.SetActive(false);
            Resources.Register(weaponName, prefab);
        }

        /// <summary>Reads a view's serialized private field, as the editor shows it.</summary>
        public static T Field<T>(object target, string name) => (T)FieldOf(target, name).GetValue(target);

        /// <summary>Sets a view's serialized private field, as the editor would.</summary>
        public static void SetField(object target, string name, object value) => FieldOf(target, name).SetValue(target, value);

        private static FieldInfo FieldOf(object target, string name)
        {
            var type = target.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }
    }
}
