/*
 * Holds the selected white balance type and the sequence of types the device offers. IsSupported
 * checks membership by enumerating that sequence through ListSupportedWhiteBalanceTypes. The
 * constructor keeps the caller's sequence and sets the starting type through the WhiteBalanceType
 * property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterWhiteBalance : ICaptureParameterWhiteBalance
    {
        private readonly IEnumerable<WhiteBalanceType> _supportedWhiteBalancesList;
        private WhiteBalanceType _whiteBalanceType;

        public CaptureParameterWhiteBalance(IEnumerable<WhiteBalanceType> supportedTypes, WhiteBalanceType defaultWhiteBalance)
        {
            _supportedWhiteBalancesList = supportedTypes;
            WhiteBalanceType = defaultWhiteBalance;
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.WhiteBalance; }
        }
        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            return _supportedWhiteBalancesList;
        }

        public bool IsSupported(WhiteBalanceType whiteBalanceType)
        {
            // Each call queries the stored sequence afresh, so a lazily built sequence is
            // evaluated again every time.
            return ListSupportedWhiteBalanceTypes().Contains(whiteBalanceType);
        }

        public WhiteBalanceType WhiteBalanceType
        {
            get { return _whiteBalanceType; }
            set { _whiteBalanceType = value; }
        }
    }
}
