using System.IO;

namespace Brimeto.Types
{
    /// <summary>
    /// Binary form of a protocol value: written and read in the same field order.
    /// </summary>
    internal interface ITrblTypeSerialize
    {
        void ToBinaryStream(BinaryWriter writer);

        void ParseBinaryStream(BinaryReader reader, int count);
    }

    /// <summary>
    /// Sets a value from its text form.
    /// </summary>
    internal interface ITrblTypeParseString
    {
        void ParseString(string sValue);
    }

    /// <summary>
    /// An item of a RelationList, told which list owns it.
    /// </summary>
    internal interface ICollectableBase
    {
        ICollectableBase Parent { set; }
    }

    /// <summary>
    /// Reader extensions for the generated classes.
    /// </summary>
    internal static class BinaryReaderExtensions
    {
        /// <summary>
        /// Same as <see cref="Globals.UnPack{T}"/>, called on the reader.
        /// </summary>
        public static void UnPack<T>(this BinaryReader reader, out T obj)
            where T : new()
        {
            Globals.UnPack(reader, out obj);
        }
    }
}
