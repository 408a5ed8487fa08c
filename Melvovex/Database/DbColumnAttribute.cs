/*
 * Marks the properties that Database.CreateTable adds as columns, skipping the one named Id.
 */
using System;

namespace Melvovex.Database
{
    public class DbColumnAttribute : Attribute
    {
        #region Variables
        public DbColumn Column { get; set; }

        public bool IsNotNull { get; set; }

        public bool IsUnique { get; set; }
        #endregion
    }
}
