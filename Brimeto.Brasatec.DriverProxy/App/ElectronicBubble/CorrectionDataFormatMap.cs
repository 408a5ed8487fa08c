/*
 * Translates correction data formats between the interface-side CorrectionDataFormat enum and the
 * driver-side CorrectionDataFormatProxy enum. Fill registers one pair per format in the
 * MappingTable base, and the shared Map instance then converts in either direction.
 * ListSupportedFormats uses that map to turn the formats a driver proxy reports into interface
 * values.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.DriverCommon;

namespace App.ElectronicBubble
{
    internal class CorrectionDataFormatMap : MappingTable<CorrectionDataFormatMap, CorrectionDataFormat, CorrectionDataFormatProxy>
    {
        protected override void Fill()
        {
        // The Unknown pair is registered like the real formats, so Unknown values convert through
        // the map in both directions instead of needing a special case.
        Add(CorrectionDataFormat.eCOR_DataFormat_Unknown, CorrectionDataFormatProxy.CorrectionDataFormat_Unknown);
        Add(CorrectionDataFormat.eCOR_DataFormat_RTCM21, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM21);        
        Add(CorrectionDataFormat.eCOR_DataFormat_RTCM22, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM22);        
        Add(CorrectionDataFormat.eCOR_DataFormat_RTCM23, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM23);        
        Add(CorrectionDataFormat.eCOR_DataFormat_RTCM30, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM30);        
        Add(CorrectionDataFormat.eCOR_DataFormat_RTCM32, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM32);
		Add(CorrectionDataFormat.eCOR_DataFormat_RTCMVRS, CorrectionDataFormatProxy.CorrectionDataFormat_RTCMVRS);
        Add(CorrectionDataFormat.eCOR_DataFormat_CMR, CorrectionDataFormatProxy.CorrectionDataFormat_CMR);
		Add(CorrectionDataFormat.eCOR_DataFormat_CMRPLUS, CorrectionDataFormatProxy.CorrectionDataFormat_CMRPLUS);
        Add(CorrectionDataFormat.eCOR_DataFormat_CMRVRS, CorrectionDataFormatProxy.CorrectionDataFormat_CMRVRS);
        Add(CorrectionDataFormat.eCOR_DataFormat_CMRX, CorrectionDataFormatProxy.CorrectionDataFormat_CMRX);
        Add(CorrectionDataFormat.eCOR_DataFormat_CMRXVRS, CorrectionDataFormatProxy.CorrectionDataFormat_CMRXVRS);
        Add(CorrectionDataFormat.eCOR_DataFormat_ATOM_COMPACT, CorrectionDataFormatProxy.CorrectionDataFormat_ATOM_COMPACT);
        Add(CorrectionDataFormat.eCOR_DataFormat_ATOM_STANDARD, CorrectionDataFormatProxy.CorrectionDataFormat_ATOM_STANDARD);
		Add(CorrectionDataFormat.eCOR_DataFormat_ATOM_SCOMPACT, CorrectionDataFormatProxy.CorrectionDataFormat_ATOM_SCOMPACT);
        }

        /// <summary>
        /// Runs lazily as an iterator: the proxy is not queried until enumeration starts, and each
        /// new enumeration queries it again and converts every reported format through
        /// Map.MapValueToKey, keeping the proxy's order.
        /// </summary>
        public static IEnumerable<CorrectionDataFormat> ListSupportedFormats(ICorrectionDataSourceAdvancedProxy proxyList)
        {
            foreach (CorrectionDataFormatProxy proxy in proxyList.listSupportedCorrectionDataFormats())
            {
                yield return CorrectionDataFormatMap.Map.MapValueToKey(proxy);
            }
        }
    }
}
