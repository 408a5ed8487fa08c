/*
 * Base class for captures that carry imaging properties. It records the UTC creation time and
 * copies the given properties into a private list. Derived classes can add to or remove from that
 * list, and callers query it by property type. Lookups compare each stored property's type with
 * the requested one. GetProperty uses SingleOrDefault, so it returns null when nothing matches and
 * throws InvalidOperationException when two stored properties share that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public abstract class ImagePropertyCaptureBase : IImagePropertyCapture
    {
        private readonly List<IImagingProperty> _properties = new List<IImagingProperty>();

        protected ImagePropertyCaptureBase(IEnumerable<IImagingProperty> cameraProperties)
        {
            TimeStamp = DateTime.UtcNow;
            // OfType skips null entries. A null sequence makes it throw ArgumentNullException. The
            // properties are copied, so later changes to the caller's collection do not reach this
            // list.
            _properties.AddRange(cameraProperties.OfType<IImagingProperty>());
        }

        public DateTime TimeStamp { get; private set; }

        protected void AddProperty(IImagingProperty cameraImageProperty)
        {
            // Duplicates are not rejected. Adding a second property of a type already present
            // makes GetProperty for that type throw.
            _properties.Add(cameraImageProperty);
        }

        protected void RemoveProperty(IImagingProperty cameraImageProperty)
        {
            // List.Remove removes only the first entry equal to the argument and does nothing if
            // there is none.
            _properties.Remove(cameraImageProperty);
        }

        public bool HasProperty(ImagingPropertyType type)
        {
            return _properties.Any(i => i.ImagingPropertyType == type);
        }

        public bool HasProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type) where TCameraImageProperty : IImagingProperty
        {
            return _properties.Any(j => j.ImagingPropertyType == type);
        }

        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            return _properties.SingleOrDefault(k => k.ImagingPropertyType == type);
        }

        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type) where TCameraImageProperty : class, IImagingProperty
        {
            // The "as" cast returns null when the matching property is not of the requested class,
            // the same result as when nothing matches.
            return _properties.SingleOrDefault(l => l.ImagingPropertyType == type) as TCameraImageProperty;
        }

        public virtual CaptureType CaptureType
        {
            get { return CaptureType.PropertyCapture; }
        }
    }
}
