// Stand-in for Photon's client library (ExitGames.Client.Photon): the peer's registry of custom
// types, and what sending does to a message's content. Values Photon sends as they are pass
// unchanged; a value of a registered type is written and read back through its methods; any
// other value cannot be sent.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ExitGames.Client.Photon
{
    public delegate byte[] SerializeMethod(object customObject);
    public delegate object DeserializeMethod(byte[] serializedCustomObject);

    public class PhotonPeer
    {
        static readonly Dictionary<Type, (SerializeMethod serialize, DeserializeMethod deserialize)> CustomTypes = new Dictionary<Type, (SerializeMethod, DeserializeMethod)>();

        /// <summary>False when the type is registered already.</summary>
        public static bool RegisterType(Type customType, byte code, SerializeMethod serializeMethod, DeserializeMethod constructor)
        {
            if (CustomTypes.ContainsKey(customType))
                return false;
            CustomTypes[customType] = (serializeMethod, constructor);
            return true;
        }

        /// <summary>The content as the receiving client gets it.</summary>
        public static object Transfer(object content)
        {
            if (content == null || content is string || content.GetType().IsPrimitive || content is Vector3 || content is Vector2 || content is Quaternion)
                return content;
            if (content is Array array)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (var i = 0; i < array.Length; i++)
                    copy.SetValue(Transfer(array.GetValue(i)), i);
                return copy;
            }
            if (CustomTypes.TryGetValue(content.GetType(), out var methods))
                return methods.deserialize(methods.serialize(content));
            throw new Exception($"cannot serialize(): {content.GetType()}");
        }
    }
}
