using UnityEngine;

namespace Unity.Components
{
    /// <summary>Keeps a transform's turn about one local axis within a clamp, such as a weapon's pitch.</summary>
    public class TransformRotator
    {
        private readonly Transform _rotateTransform;
        private readonly Vector3 _axis;
        private readonly bool _isClamped;
        private float _minAngle = -180f;
        private float _maxAngle = 180f;

        public TransformRotator(Transform rotateTransform, Vector3 axis, bool isClamped)
        {
            _rotateTransform = rotateTransform;
            _axis = axis;
            _isClamped = isClamped;
        }

        internal void SetClamp(float minAngle, float maxAngle)
        {
            _minAngle = minAngle;
            _maxAngle = maxAngle;
        }

        /// <summary>Reads the current turn about the axis and pulls it back inside the clamp.</summary>
        internal void UpdateAngles()
        {
            if (!_isClamped)
                return;

            Vector3 euler = _rotateTransform.localEulerAngles;
            euler = new Vector3(Normalize(euler.x), Normalize(euler.y), Normalize(euler.z));
            float angle = Vector3.Dot(euler, _axis);
            float clamped = Mathf.Clamp(angle, _minAngle, _maxAngle);
            _rotateTransform.localEulerAngles = euler + _axis * (clamped - angle);
        }

        private static float Normalize(float angle)
        {
            angle %= 360f;
            return angle > 180f ? angle - 360f : angle < -180f ? angle + 360f : angle;
        }
    }
}
