/*
 * Declares an empty Converter class holding an empty nested ArrayTU8 class.
 */
using System;
using System.Xml.Serialization;

namespace Brimeto.Types
{
    class Converter
    {
        #region Internal Classes

        internal class ArrayTU8
        {
            public ArrayTU8() { }
        }

        #endregion
    }
}
