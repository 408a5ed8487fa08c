using System;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link over the internet connection of the controller.
    /// </summary>
    public class LinkParameterControllerInternetSettings : ILinkParameter
    {
        /// <summary>
        /// Connects the controller to the internet.
        /// </summary>
        private readonly Action connect;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkParameterControllerInternetSettings"/>
        /// class.
        /// </summary>
        /// <param name="connect">Connects the controller to the internet.</param>
        public LinkParameterControllerInternetSettings(Action connect)
        {
            this.connect = connect;
        }
    }
}
