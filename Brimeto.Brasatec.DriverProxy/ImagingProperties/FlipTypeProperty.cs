/*
 * Exposes the flip imaging property, reading the proxy's flip value on every access and
 * translating it to the public FlipType through a private two-entry mapping table.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace ImagingProperties
{
    internal class FlipTypeProperty : ImagingPropertyBase, IImagePropertyFlip
    {
        /// <summary>
        /// Pairs each public FlipType with its proxy counterpart; only these two values are mapped
        /// here.
        /// </summary>
        private class FlipTypeMap : MappingTable<FlipTypeMap, FlipType, FlipTypeProxy>
        {
            protected override void Fill()
            {
                Add(FlipType.HorizontalAndVertically, FlipTypeProxy.FT_HorizontalAndVertical);
                Add(FlipType.NotFlipped, FlipTypeProxy.FT_NotFlipped);
            }
        }
        
        public FlipTypeProperty(IImagingPropertyProxy imagingProperty) : base(imagingProperty)
        {
        }
        
        public FlipType FlipType => FlipTypeMap.Map.MapValueToKey(IImagingPropertyProxy.getImagePropertyFlip(ProxyObject).getFlipType());
    }
}
