using System;
using UnityEngine;

namespace Unity.Components
{
    public class TransformRotator
    {
        private Transform rotateTransform;
        private Vector3 vector3;
        private bool v;

        public TransformRotator(Transform rotateTransform, Vector3 vector3, bool v)
        {
            this.rotateTransform = rotateTransform;
            this.vector3 = vector3;
            this.v = v;
        }

        internal void SetClamp(float minYAngle, float maxYAngle)
        {
            throw new NotImplementedException();
        }

        internal void UpdateAngles()
        {
            throw new NotImplementedException();
        }
    }
}
