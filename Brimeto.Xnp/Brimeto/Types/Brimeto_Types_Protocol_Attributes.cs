/*
 * Defines internal attribute classes that label code for a protocol layer. Two assembly-level
 * attributes carry a version tag string and a number. An assembly may declare one version of its
 * own and any number of reference versions, and the two forms convert into each other. Class-level
 * marker attributes carry no data and only tag a class's role, such as device, request, response,
 * event, data or variable. Property-level attributes name a mapping symbol or a linked property,
 * with a checksum variant of the link.
 */
using System;
using System.Xml.Serialization;

namespace Brimeto.Types
{
    /// <summary>
    /// AllowMultiple = false makes the compiler reject a second instance on the same assembly. Tag
    /// and Number are fixed at construction because their setters are protected.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class VersionTagAttribute : Attribute
    {
        private string _tag;
        public string Tag
        {
            get { return _tag; }
            protected set { _tag = value; }
        }

        private int _number;
        public int Number
        {
            get { return _number; }
            protected set { _number = value; }
        }

        public VersionTagAttribute(string tag, int number)
        {
            Tag = tag;
            Number = number;
        }
    }

    /// <summary>
    /// Repeatable, so an assembly can list several versions it refers to next to its single
    /// VersionTagAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class ReferenceVersionTagAttribute : Attribute
    {
        private string _tag;
        public string Tag
        {
            get { return _tag; }
            protected set { _tag = value; }
        }

        private int _number;
        public int Number
        {
            get { return _number; }
            protected set { _number = value; }
        }

        /// <summary>
        /// Builds a new VersionTagAttribute from the current Tag and Number on every read. Together
        /// with the constructor below, this gives conversion in both directions.
        /// </summary>
        public VersionTagAttribute VersionTag
        {
            get { return new VersionTagAttribute(this.Tag, this.Number); }
        }

        public ReferenceVersionTagAttribute(string tag, int number)
        {
            Tag = tag;
            Number = number;
        }

        /// <summary>
        /// Copies the two values rather than keeping the argument. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public ReferenceVersionTagAttribute(VersionTagAttribute versionTag)
        {
            Tag = versionTag.Tag;
            Number = versionTag.Number;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class ProtocolDefinitionAttribute : Attribute
    {
        /// <summary>
        /// Public field that stays an empty string, not null, when the parameterless constructor is
        /// used.
        /// </summary>
        public string Name = string.Empty;

        public ProtocolDefinitionAttribute() : base() { }

        public ProtocolDefinitionAttribute(string name) : base() { Name = name; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class DeviceAttribute : Attribute
    {
        public DeviceAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class RequestAttribute : Attribute
    {
        public RequestAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class ResponseAttribute : Attribute
    {
        public ResponseAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class ClientEventAttribute : Attribute
    {
        public ClientEventAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class DeviceEventAttribute : Attribute
    {
        public DeviceEventAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class DataAttribute : Attribute
    {
        public DataAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class VariableAttribute : Attribute
    {
        public VariableAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    class UsesMappingAttribute : Attribute
    {
        public UsesMappingAttribute() : base() { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    class MappingAttribute : Attribute
    {
        /// <summary>
        /// Starts as an empty string, so Symbol is not null after the parameterless constructor.
        /// The string constructor stores whatever it is given, including null.
        /// </summary>
        private string _symbol = string.Empty;

        public MappingAttribute() : base() { }

        public MappingAttribute(string symbol)
            : base()
        {
            _symbol = symbol;
        }

        public string Symbol { get { return _symbol; } }
    }

    [AttributeUsage(AttributeTargets.Property)]
    class DataLinkAttribute : Attribute
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        public string PropertyName { get; set; }

        public DataLinkAttribute() : base() { }

        public DataLinkAttribute(string propertyName)
            : base()
        {
            PropertyName = propertyName;
        }
    }

    /// <summary>
    /// Adds no members and reuses the PropertyName storage. A reflection lookup for
    /// DataLinkAttribute also matches this subclass.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class ChecksumDataLinkAttribute : DataLinkAttribute
    {
        public ChecksumDataLinkAttribute() : base() { }

        public ChecksumDataLinkAttribute(string propertyName) : base(propertyName) { }
    }
}
