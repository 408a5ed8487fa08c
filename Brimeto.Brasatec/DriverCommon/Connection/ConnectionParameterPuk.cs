namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using System;
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for PUK based connections.
    /// </summary>
    public class ConnectionParameterPuk : IConnectionParameterPuk
    {
        /// <summary>
        /// Null when built with the parameterless constructor; only the string constructor rejects
        /// null or empty values.
        /// </summary>
        private string puk;

        /// <inheritdoc/>
        public ConnectionParameterPuk()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ConnectionParameterPuk"/> class.
        ///     This sets the PUK to the value indicated by this parameter.
        /// </summary>
        public ConnectionParameterPuk(string puk)
            : this()
        {
            if (puk == null)
            {
                throw new ArgumentNullException("puk");
            }

            // Only the exact empty string is rejected; whitespace-only PUKs pass.
            if (puk == string.Empty)
            {
                throw new ArgumentException("PUK must not be an empty string.", "puk");
            }

            this.Puk = puk;
        }

        /// <inheritdoc/>
        public virtual string Puk
        {
            get
            {
                return this.puk;
            }

            set
            {
                // The setter does no checks, so null or empty can still be assigned after
                // construction.
                this.puk = value;
            }
        }

        /// <inheritdoc/>
        public ConnectionParameterType Type
        {
            get
            {
                return ConnectionParameterType.PUK;
            }
        }
    }
}
