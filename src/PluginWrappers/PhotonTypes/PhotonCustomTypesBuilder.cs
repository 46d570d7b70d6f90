/*
 * Registers DropInnerItem as a Photon custom type under a one-byte code, with a serializer and a
 * deserializer that keep the same field order.
 */
using System.IO;
using ExitGames.Client.Photon;
using ShooterEngine.GameCore.Game.Common.DropItems.Data;
using ShooterEngine.GameCore.Game.Common.DropItems.Enums;

namespace PluginWrappers.PhotonTypes
{
    /// <summary>Registers the game's own types for network serialization.</summary>
    public class PhotonCustomTypesBuilder
    {
        private const byte DropInnerItemCode = (byte)'D';

        /// <summary>
        /// The drop items' contents travel in their network events as DropInnerItem: its table,
        /// then its key.
        /// </summary>
        internal void Initialization()
        {
            PhotonPeer.RegisterType(typeof(DropInnerItem), DropInnerItemCode, SerializeDropInnerItem, DeserializeDropInnerItem);
        }

        private static byte[] SerializeDropInnerItem(object customObject)
        {
            var item = (DropInnerItem)customObject;
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((byte)item.Type);
                // BinaryWriter writes the name as a length-prefixed UTF-8 string and throws
                // ArgumentNullException on a null name.
                writer.Write(item.Name);
            }
            // ToArray still works after the writer's Dispose has closed the stream.
            return stream.ToArray();
        }

        private static object DeserializeDropInnerItem(byte[] serializedCustomObject)
        {
            using (var reader = new BinaryReader(new MemoryStream(serializedCustomObject)))
                return new DropInnerItem((EDropInnerItemType)reader.ReadByte(), reader.ReadString());
        }
    }
}
