namespace Brimeto.Brasatec.DriverCommon.Interfaces.Debug {
    using System;
    using Brimeto.Brasatec.Interfaces.Debug;

    /// <summary>
    /// <para>Defines the interface for characteristics of
    /// Debug procedures.</para>
    /// </summary>
    /// <typeparam name="TValue">The type of the value.</typeparam>
    public class DebugProcedureParameter<TValue> : IDebugProcedureParameter
    {

        /// <summary>
        /// <para>Initializes a new instance of the 
        /// <see cref="DebugProcedureParameter{TValue}"/> class.</para>
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        public DebugProcedureParameter(string name, String description)
            : this(name, description, default(TValue))
        {
        }

        /// <summary>
        /// <para>Initializes a new instance of the 
        /// <see cref="DebugProcedureParameter{TValue}"/> class.</para>
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="value">The value.</param>
        public DebugProcedureParameter(string name, string description, TValue value)
        {
            // Name and description cannot change after construction because their setters are
            // private.
            this.Name = name;
            this.Description = description;
            // The value is stored as object, so a later assignment to Value can hold a type other
            // than TValue, and Type still reports TValue.
            this.Value = value;
        }
        

        private string name;
        private string description;

        /// <summary>
        /// <para> 
        /// Gets the name of the parameter.
        /// </para>
        /// </summary>
        public string Name
        {
            get { return this.name; }
            private set { this.name = value; }
        }

        /// <summary>
        /// <para>
        /// Gets the description of the parameter.
        /// </para>
        /// </summary>
        public string Description
        {
            get { return this.description; }
            private set { this.description = value; }
        }

        /// <summary>
        /// <para>
        /// Gets the type of the parameter.
        /// </para>
        /// </summary>
        public Type Type
        {
            get {
                // Reports the declared TValue, not the runtime type of Value.
                return typeof(TValue);
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the value.
        /// </para>
        /// </summary>
        public object Value { get; set; }
    }
}
