using System;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Brasatec.Driver.XNPCommon
{
    /// <summary>
    /// Link information (secrets).
    /// </summary>
    internal class LinkInfo
    {
        /// <summary>
        /// These fields hold link secrets as plain strings, and nothing in this class clears them.
        /// </summary>
        private string pin;
        private string puk;
        private XnpLinkInfo xnpLinkInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkInfo"/> class.
        /// </summary>
        /// <param name="xnpLinkInfo">The XNP link information.</param>
        /// <param name="pin">The pin.</param>
        /// <param name="puk">The puk.</param>
        public LinkInfo(XnpLinkInfo xnpLinkInfo, String pin, String puk)
        {
            // The link info can be set only here. The PIN and PUK can still be replaced later
            // through their setters.
            this.XnpLinkInfo = xnpLinkInfo;
            this.Pin = pin;
            this.Puk = puk;
        }

        /// <summary>
        /// Gets or sets the pin.
        /// </summary>
        /// <value>The pin.</value>
        public string Pin
        {
            get { return this.pin; }
            set { this.pin = value; }
        }

        /// <summary>
        /// Gets or sets the puk.
        /// </summary>
        /// <value>The puk.</value>
        public string Puk
        {
            get { return this.puk; }
            set { this.puk = value; }
        }

        /// <summary>
        /// Gets or sets the XNP link information.
        /// </summary>
        /// <value>The XNP link information.</value>
        public XnpLinkInfo XnpLinkInfo
        {
            get { return this.xnpLinkInfo; }
            private set { this.xnpLinkInfo = value; }
        }
    }
}
