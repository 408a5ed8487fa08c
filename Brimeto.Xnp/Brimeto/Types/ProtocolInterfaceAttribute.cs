/*
 * Assembly-level, repeatable attribute that records a protocol interface name and a numeric id;
 * both are set only through the constructor because the setters are protected.
 */
using System;
using System.Xml.Serialization;

namespace Brimeto.Types
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class ProtocolInterfaceAttribute : Attribute
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            protected set { _id = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            protected set { _name = value; }
        }

        public ProtocolInterfaceAttribute(string name, int id)
        {
            Name = name;
            Id = id;
        }
    }
}
