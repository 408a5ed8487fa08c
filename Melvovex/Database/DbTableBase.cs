/*
 * Maps a class to an SQLite table by reflection. The table name is the class name in lower case,
 * and each property that carries DbColumnAttribute becomes a column named by its lower-cased
 * property name. The Get...Command methods build SQL text with the values written inline. Map
 * fills properties back from a SQLiteDataReader row through the To... converters, so each column
 * type has a writing rule and a matching reading rule that must stay in step. Id is the
 * autoincrement key: it is left out of written columns and used in the WHERE of update and delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Melvovex.Database
{
    public abstract class DbTableBase
    {
        /// <summary>
        /// The database sets this value. The write, compare and hash loops all skip it by name,
        /// while Map reads it like any other column.
        /// </summary>
        [DbColumn(Column = DbColumn.INTEGER)]
        public int Id { get; internal set; }

        /// <summary>
        /// Combines the hashes of all column values except Id by XOR, treating null as 0. Property
        /// order does not matter, and two columns with equal hashes cancel out, for example 5 ^ 5 =
        /// 0.
        /// </summary>
        protected int GenerateHashCode()
        {
            int hash = 0;

            foreach (PropertyInfo p in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
            {
                var val = p.GetValue(this, null);
                hash ^= val is null ? 0 : val.GetHashCode();
            }

            return hash;
        }

        /// <summary>
        /// Compares two rows column by column, ignoring Id, and only when both objects have exactly
        /// the same runtime type.
        /// </summary>
        protected bool IsSameTable(DbTableBase table)
        {
            if (table.GetType() != GetType())
            {
                return false;
            }

            foreach (PropertyInfo p in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
            {
                var val1 = p.GetValue(this, null);
                var val2 = p.GetValue(table, null);

                // Enumerable columns, excluding string even though it is enumerable, are read as
                // int sequences and compared as sorted lists, so [1,2,2] equals [2,1,2] but not
                // [1,2].
                if (p.PropertyType != typeof(string) && p.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
                {
                    List<int> l1 = new List<int>(val1 as IEnumerable<int>);
                    List<int> l2 = new List<int>(val2 as IEnumerable<int>);
                    if (l1.Count != l2.Count)
                    {
                        return false;
                    }

                    l1.Sort();
                    l2.Sort();

                    for (int i = 0; i < l1.Count; i++)
                    {
                        if (!l1[i].Equals(l2[i]))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // object.Equals handles nulls here: two nulls match, and a single null does
                    // not.
                    if (!object.Equals(val1, val2))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// This stays reference equality, so two distinct objects with identical columns are not
        /// equal here; IsSameTable is the value comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Checks for null first so that Equals is never called on a null reference, then defers to
        /// Equals, which a subclass may override.
        /// </summary>
        public static bool operator ==(DbTableBase lhs, DbTableBase rhs)
        {
            if (lhs is null)
            {
                if (rhs is null)
                {
                    return true;
                }

                return false;
            }

            if (rhs is null)
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(DbTableBase lhs, DbTableBase rhs)
        {
            if (lhs is null)
            {
                if (rhs is null)
                {
                    return false;
                }

                return true;
            }

            if (rhs is null)
            {
                return true;
            }

            return !lhs.Equals(rhs);
        }

        /// <summary>
        /// Builds an INSERT for the non-null columns only. For example, a class Item with Name
        /// "O'Neil" and Done true gives INSERT INTO [item] ([name],[done]) VALUES('O''Neil',1).
        /// </summary>
        internal string GetInsertCommand()
        {
            string cmdc = "";
            string cmdv = "";

            foreach (PropertyInfo p in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
            {
                var val = p.GetValue(this, null);
                if (val is null == true)
                {
                    continue;
                }

                cmdc += "[" + p.Name.ToLower() + "]";

                // The type checks run in this order because string also implements IEnumerable and
                // must be caught before the list branch.
                if (p.PropertyType == typeof(string))
                {
                    // Doubling each single quote keeps the value inside the SQL string literal.
                    cmdv += ToDbString(val.ToString().Replace("'", "''"));
                }
                else if (p.PropertyType == typeof(DateTime))
                {
                    // A DateTime is stored as its tick count inside quotes, which ToDateTime reads
                    // back.
                    cmdv += ToDbString(((DateTime)val).Ticks);
                }
                else if (p.PropertyType == typeof(bool))
                {
                    cmdv += ((bool)val == true) ? "1" : "0";
                }
                else if (p.PropertyType == typeof(Xyz))
                {
                    cmdv += ToDbString(((Xyz)val).ToString());
                }
                else if (p.PropertyType.IsEnum)
                {
                    cmdv += ((int)val).ToString();
                }
                else if (p.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
                {
                    // A list is stored as one text of ints joined by ';', for example 3;7;9, which
                    // ToEnumerable splits again.
                    cmdv += ToDbString(string.Join(";", val as IEnumerable<int>));
                }
                else
                {
                    // The invariant culture keeps a number like 1.5 from being written with a
                    // comma as the decimal separator.
                    cmdv += Convert.ToString(val, CultureInfo.InvariantCulture);
                }

                cmdc += ",";
                cmdv += ",";
            }

            // Every column and value added a trailing comma, and trimming removes the last one.
            cmdc = cmdc.TrimEnd(',');
            cmdv = cmdv.TrimEnd(',');
            var cmd = "INSERT INTO [" + GetType().Name.ToLower() + "] (" + cmdc + ") VALUES(" + cmdv + ")";
            return cmd;
        }

        /// <summary>
        /// Unlike the insert, this writes every column except Id, and a null string becomes NULL.
        /// The row is chosen by WHERE [id] = Id.
        /// </summary>
        internal string GetUpdateCommand()
        {
            string cmd = "";

            foreach (PropertyInfo p in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
            {
                cmd += "[" + p.Name.ToLower() + "]=";
                var val = p.GetValue(this, null);
                if (p.PropertyType == typeof(string))
                {
                    cmd += val is null ? "NULL" : ToDbString(val.ToString().Replace("'", "''"));
                }
                else if (p.PropertyType == typeof(DateTime))
                {
                    cmd += ToDbString(((DateTime)val).Ticks);
                }
                else if (p.PropertyType == typeof(bool))
                {
                    cmd += ((bool)val == true) ? "1" : "0";
                }
                else if (p.PropertyType == typeof(Xyz))
                {
                    cmd += ToDbString(((Xyz)val).ToString());
                }
                else if (p.PropertyType.IsEnum)
                {
                    cmd += ((int)val).ToString();
                }
                else if (p.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
                {
                    cmd += ToDbString(string.Join(";", val as IEnumerable<int>));
                }
                else
                {
                    cmd += Convert.ToString(val, CultureInfo.InvariantCulture);
                }

                cmd += ",";
            }

            cmd = cmd.TrimEnd(',');
            var cmdupdate = string.Format("UPDATE [{0}] SET {1} WHERE [{2}] = {3}", GetType().Name.ToLower(), cmd, "Id".ToLower(), Id);
            return cmdupdate;
        }

        /// <summary>
        /// This is virtual, like the select, so a subclass can change how its rows are targeted.
        /// </summary>
        internal virtual string GetDeleteCommand()
        {
            return string.Format("DELETE FROM [{0}] WHERE [{1}] = {2}", GetType().Name.ToLower(), "Id".ToLower(), Id);
        }

        /// <summary>
        /// Selects every column of every row in the table named after the class.
        /// </summary>
        internal virtual string GetSelectCommand()
        {
            var cmd = "SELECT * FROM [" + GetType().Name.ToLower() + "]";
            return cmd;
        }

        /// <summary>
        /// Builds an ALTER TABLE ... ADD statement for one property, found by its exact,
        /// case-sensitive name. Returns an empty string when no such column property exists.
        /// </summary>
        internal string GetAddColumnCommand(string column)
        {
            var prop = GetType().GetProperties().Where(p => p.IsDefined(typeof(DbColumnAttribute), false) && p.Name == column).FirstOrDefault();
            if (prop != null)
            {
                var cmd = "ALTER TABLE [" + GetType().Name.ToLower() + "] ADD [" + prop.Name.ToLower() + "] ";
                var attribute = prop.CustomAttributes.First(x => x.AttributeType == typeof(DbColumnAttribute));
                // These flags are set while the Column argument is read, and they choose how the
                // NOT NULL default is formatted.
                bool qutated = false;
                bool boolean = false;
                bool enumerable = false;
                bool datetime = false;
                bool point3d = false;
                bool list = false;

                // Named arguments are handled in the order the attribute data lists them. A
                // default gets its typed format only if Column is reached before IsNotNull;
                // otherwise it falls to the invariant-culture branch.
                foreach (var namedArgument in attribute.NamedArguments)
                {
                    switch (namedArgument.MemberName)
                    {
                        case "Column":
                            switch ((DbColumn)namedArgument.TypedValue.Value)
                            {
                                case DbColumn.INTEGER:
                                    cmd += "INTEGER ";
                                    break;
                                case DbColumn.TEXT:
                                    cmd += "VARCHAR ";
                                    qutated = true;
                                    break;
                                case DbColumn.TEXT12:
                                    cmd += "VARCHAR(12) ";
                                    qutated = true;
                                    break;
                                case DbColumn.TEXT16:
                                    cmd += "VARCHAR(16) ";
                                    qutated = true;
                                    break;
                                case DbColumn.REAL:
                                    cmd += "REAL ";
                                    break;
                                case DbColumn.BOOLEAN:
                                    cmd += "INTEGER ";
                                    boolean = true;
                                    break;
                                case DbColumn.DATETIME:
                                    cmd += "VARCHAR ";
                                    datetime = true;
                                    break;
                                case DbColumn.ENUM:
                                    cmd += "INTEGER ";
                                    enumerable = true;
                                    break;
                                case DbColumn.POINT3D:
                                    cmd += "VARCHAR ";
                                    point3d = true;
                                    break;
                                case DbColumn.LIST:
                                    cmd += "VARCHAR ";
                                    list = true;
                                    break;
                            }
                            break;
                        // Only Column and IsNotNull are read here, so an IsUnique argument adds
                        // nothing to the added column.
                        case "IsNotNull":
                            if ((bool)namedArgument.TypedValue.Value == true)
                            {
                                // SQLite will not add a NOT NULL column without a non-null
                                // default, so the current value of this object's property becomes
                                // the default for existing rows.
                                cmd += "NOT NULL DEFAULT ";
                                if (qutated == true)
                                {
                                    cmd += string.Format("'{0}'", Convert.ToString(prop.GetValue(this)).Replace("'", "''"));
                                }
                                else if (datetime == true)
                                {
                                    cmd += string.Format("'{0}'", (prop.GetValue(this) as DateTime?).Value.Ticks);
                                }
                                else if (boolean == true)
                                {
                                    var b = ((bool)prop.GetValue(this) == true) ? "1" : "0";
                                    cmd += b;
                                }
                                else if (enumerable == true)
                                {
                                    cmd += string.Format("{0}", (int)prop.GetValue(this));
                                }
                                else if (point3d == true)
                                {
                                    // A point defaults to three Constant.Empty coordinates joined
                                    // by commas, which is the shape ToPoint3D parses.
                                    cmd += "'" + Constant.Empty.ToString() + "," + Constant.Empty.ToString() + "," + Constant.Empty.ToString() + "'";
                                }
                                else if (list == true)
                                {
                                    // A list defaults to empty text, which ToEnumerable reads as
                                    // an empty list.
                                    cmd += "''";
                                }
                                else
                                {
                                    cmd += string.Format(CultureInfo.InvariantCulture, "{0}", prop.GetValue(this));
                                }
                            }
                            break;
                    }
                }

                return cmd;
            }

            return "";
        }

        /// <summary>
        /// Returns only the column list in parentheses, with no CREATE TABLE prefix or table name,
        /// for example ([id] INTEGER PRIMARY KEY AUTOINCREMENT,[name] VARCHAR NOT NULL ).
        /// </summary>
        internal string GetCreateTableCommand()
        {
            var cols = "[" + "Id".ToLower() + "] INTEGER PRIMARY KEY AUTOINCREMENT,";
            
            foreach (PropertyInfo p in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
            {
                cols += "[" + p.Name.ToLower() + "] ";

                foreach (var namedArgument in p.CustomAttributes.First(x => x.AttributeType == typeof(DbColumnAttribute)).NamedArguments)
                {
                    switch (namedArgument.MemberName)
                    {
                        case "Column":
                            // BOOLEAN and ENUM become INTEGER, while DATETIME, POINT3D and LIST
                            // become VARCHAR, matching how the write methods format those values.
                            switch ((DbColumn)namedArgument.TypedValue.Value)
                            {
                                case DbColumn.INTEGER:
                                    cols += "INTEGER ";
                                    break;
                                case DbColumn.TEXT:
                                    cols += "VARCHAR ";
                                    break;
                                case DbColumn.TEXT12:
                                    cols += "VARCHAR(12) ";
                                    break;
                                case DbColumn.TEXT16:
                                    cols += "VARCHAR(16) ";
                                    break;
                                case DbColumn.REAL:
                                    cols += "REAL ";
                                    break;
                                case DbColumn.BOOLEAN:
                                    cols += "INTEGER ";
                                    break;
                                case DbColumn.DATETIME:
                                    cols += "VARCHAR ";
                                    break;
                                case DbColumn.ENUM:
                                    cols += "INTEGER ";
                                    break;
                                case DbColumn.POINT3D:
                                    cols += "VARCHAR ";
                                    break;
                                case DbColumn.LIST:
                                    cols += "VARCHAR ";
                                    break;
                            }
                            break;
                        case "IsNotNull":
                            if ((bool)namedArgument.TypedValue.Value == true)
                            {
                                cols += "NOT NULL ";
                            }
                            break;
                        case "IsUnique":
                            if ((bool)namedArgument.TypedValue.Value == true)
                            {
                                cols += "UNIQUE ";
                            }
                            break;
                    }

                }

                cols += ",";
            }

            cols = cols.TrimEnd(',');
            var cmd = "(" + cols + ")";
            return cmd;
        }

        /// <summary>
        /// Fills each column property, Id included, from the reader column with the lower-cased
        /// property name. A column property whose type matches none of the branches below keeps its
        /// current value.
        /// </summary>
        internal virtual void Map(SQLiteDataReader reader)
        {
            foreach (PropertyInfo p in GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false)).ToList())
            {
                // int is checked before the enum and list branches, and string before the list
                // branch, because string is enumerable.
                if (p.PropertyType == typeof(int))
                {
                    p.SetValue(this, ToInt(reader[p.Name.ToLower()]));
                }
                else if (p.PropertyType == typeof(string))
                {
                    p.SetValue(this, ToString(reader[p.Name.ToLower()]));
                }
                else if (p.PropertyType == typeof(DateTime))
                {
                    p.SetValue(this, ToDateTime(reader[p.Name.ToLower()]));
                }
                else if (p.PropertyType == typeof(bool))
                {
                    p.SetValue(this, ToBoolean(reader[p.Name.ToLower()]));
                }
                else if (p.PropertyType == typeof(double))
                {
                    p.SetValue(this, ToDouble(reader[p.Name.ToLower()]));
                }
                else if (p.PropertyType.IsEnum)
                {
                    // The stored int is turned into the enum through its decimal text, so 2 gives
                    // the enum value 2.
                    p.SetValue(this, Enum.Parse(p.PropertyType, ToInt(reader[p.Name.ToLower()]).ToString()));
                }
                else if (p.PropertyType.GetInterfaces().Contains(typeof(IEnumerable)))
                {
                    p.SetValue(this, ToEnumerable(reader[p.Name.ToLower()]));
                }
                else if (p.PropertyType == typeof(Xyz))
                {
                    p.SetValue(this, ToPoint3D(reader[p.Name.ToLower()]));
                }
            }
        }

        protected int ToInt(object column)
        {
            return Convert.ToInt32(column);
        }

        /// <summary>
        /// A NULL column arrives as DBNull, which converts to an empty string rather than null.
        /// </summary>
        protected string ToString(object column)
        {
            return Convert.ToString(column);
        }

        protected DateTime ToDateTime(object colulmn)
        {
            // Reverses the write format: the stored tick count becomes a DateTime whose Kind is
            // Unspecified.
            return new DateTime(Convert.ToInt64(colulmn));
        }

        protected double ToDouble(object column)
        {
            return Convert.ToDouble(column);
        }

        protected bool ToBoolean(object column)
        {
            // Only exactly 1 reads as true; 0, 2 and -1 all read as false.
            return (Convert.ToInt32(column) == 1) ? true : false;
        }

        protected string ToDbString(object val)
        {
            // Adds quotes without escaping anything, so callers passing strings double the single
            // quotes first.
            return "'" + val.ToString() + "'";
        }

        protected Xyz ToPoint3D(object column)
        {
            // Expects at least three comma-separated parts, and each part that does not parse as a
            // double becomes Constant.Empty.
            var val = Convert.ToString(column).Split(',');
            double x;
            x = double.TryParse(val[0], out x) ? x : Constant.Empty;
            double y;
            y = double.TryParse(val[1], out y) ? y : Constant.Empty;
            double z;
            z = double.TryParse(val[2], out z) ? z : Constant.Empty;
            return new Xyz(x, y, z);
        }

        protected IEnumerable<int> ToEnumerable(object column)
        {
            // Splits on ';' and skips parts that are not ints, so empty text gives an empty list
            // and 3;;7 gives [3, 7].
            List<int> list = new List<int>();
            foreach (var val in Convert.ToString(column).Split(';'))
            {
                int i;
                if (int.TryParse(val, out i))
                {
                    list.Add(i);
                }
            }

            return list;
        }

        /// <summary>
        /// Lets a subclass set the key, whose setter is internal.
        /// </summary>
        protected void SetId(int id)
        {
            Id = id;
        }
    }
}
