/*
 * Builds the text of SQL filter, sort, limit and offset clauses for SQLite queries. Each selector
 * is created through its static Gen, keeps its pieces already formatted as SQL, and renders them
 * in ToString, which SQLCommand returns. Values pass through BaseWhereSelector.GetValue, which
 * writes them in the same shapes DbTableBase uses when storing rows, so a filter value compares
 * against the stored text. Each filter selector begins its text with its own " WHERE", so one of
 * them makes up the whole WHERE clause of a statement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melvovex.Database
{
    public class BaseWhereSelector
    {
        /// <summary>
        /// The checks run in this order because string implements IEnumerable and must be quoted as
        /// text, not joined as a list. For example, "it's" gives 'it''s', true gives 1, and a
        /// DateTime gives its tick count in quotes.
        /// </summary>
        protected string GetValue(object value)
        {
            if (value is string)
            {
                return "'" + value.ToString().Replace("'", "''") + "'";
            }
            else if (value is DateTime)
            {
                return "'" + (value as DateTime?).Value.Ticks + "'";
            }
            else if (value is bool)
            {
                if ((bool)value == false)
                {
                    return "0";
                }

                return "1";
            }
            else if (value is Xyz)
            {
                return "'" + ((Xyz)value).ToString() + "'";
            }
            else if (value.GetType().IsEnum)
            {
                return ((int)value).ToString();
            }
            else if (value.GetType().GetInterfaces().Contains(typeof(IEnumerable)))
            {
                return "'" + string.Join(";", value as IEnumerable<int>) + "'";
            }

            // Numbers and all other types fall back to their own ToString, without quotes.
            return value.ToString();
        }
    }

    public sealed class WhereSelector : BaseWhereSelector, IWhereSelector
    {
        /// <summary>
        /// Maps each Comparison to its SQL operator; a Comparison missing from this map makes the
        /// lookup throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Comparison, string> ComparisonMap = new Dictionary<Comparison, string>
        {
                    { Comparison.EQ, "=" },
                    { Comparison.NE, "!=" },
                    { Comparison.GT, ">" },
                    { Comparison.GE, ">=" },
                    { Comparison.LT, "<" },
                    { Comparison.LE, "<=" },
        };

        public string SQLCommand { get { return ToString(); } }

        /// <summary>
        /// These four arrays run in parallel, with one slot per condition. Slot 0 comes from Gen,
        /// and its connector is never rendered.
        /// </summary>
        private string[] _columns = new string[1];
        private string[] _values = new string[1];
        private string[] _comps = new string[1];
        private string[] _andors = new string[1];

        private WhereSelector()
        {
        }

        private WhereSelector(string column, object value, Comparison comp)
        {
            _columns[0] = column.ToLower();
            _values[0] = GetValue(value);
            _comps[0] = ComparisonMap[comp];
            _andors[0] = "";
        }

        public static WhereSelector Gen(string column, object value, Comparison comp = Comparison.EQ)
        {
            return new WhereSelector(column, value, comp);
        }

        /// <summary>
        /// Grows each array by one, copying into a new array, and appends the condition with the
        /// AND connector.
        /// </summary>
        public void And(string column, object value, Comparison comp = Comparison.EQ)
        {
            var cs = new string[_columns.Length + 1];
            var vs = new string[_values.Length + 1];
            var ps = new string[_comps.Length + 1];
            var ands = new string[_andors.Length + 1];

            Array.Copy(_columns, cs, _columns.Length);
            Array.Copy(_values, vs, _values.Length);
            Array.Copy(_comps, ps, _comps.Length);
            Array.Copy(_andors, ands, _andors.Length);

            cs[_columns.Length] = column.ToLower();
            vs[_values.Length] = GetValue(value);
            ps[_comps.Length] = ComparisonMap[comp];
            ands[_andors.Length] = " AND";
            _columns = cs;
            _values = vs;
            _comps = ps;
            _andors = ands;
        }

        /// <summary>
        /// Grows the arrays the same way as And, with the OR connector. Conditions are not grouped,
        /// so Gen(a).Or(b).And(c) renders a OR b AND c, which SQL evaluates as a OR (b AND c).
        /// </summary>
        public void Or(string column, object value, Comparison comp = Comparison.EQ)
        {
            var cs = new string[_columns.Length + 1];
            var vs = new string[_values.Length + 1];
            var ps = new string[_comps.Length + 1];
            var ands = new string[_andors.Length + 1];

            Array.Copy(_columns, cs, _columns.Length);
            Array.Copy(_values, vs, _values.Length);
            Array.Copy(_comps, ps, _comps.Length);
            Array.Copy(_andors, ands, _andors.Length);

            cs[_columns.Length] = column.ToLower();
            vs[_values.Length] = GetValue(value);
            ps[_comps.Length] = ComparisonMap[comp];
            ands[_andors.Length] = " OR";
            _columns = cs;
            _values = vs;
            _comps = ps;
            _andors = ands;
        }

        /// <summary>
        /// The first condition is written without its connector because type still equals " WHERE"
        /// at that point. For example, Gen("Name", "x").And("Age", 3, Comparison.GT) gives WHERE
        /// [name] = 'x' AND [age] &gt; 3.
        /// </summary>
        public override string ToString()
        {
            string type = " WHERE";

            for (int i = 0; i < _columns.Length; i++)
            {
                if (type != " WHERE")
                {
                    type += _andors[i];
                }

                type += " [" + _columns[i] + "] " + _comps[i] + " " + _values[i];
            }

            return type;
        }
    }

    public sealed class BetweenSelector : BaseWhereSelector, IWhereSelector
    {
        private readonly string _column;
        private readonly string _min;
        private readonly string _max;

        public string SQLCommand { get { return ToString(); } }
        /// <summary>
        /// This is read only when the text is rendered, so it can be set at any time before
        /// SQLCommand is used.
        /// </summary>
        public bool IsNot { get; set; } = false;

        private BetweenSelector()
        {
        }

        private BetweenSelector(string column, object min, object max)
        {
            _column = column.ToLower();
            _min = GetValue(min);
            _max = GetValue(max);
        }

        public static BetweenSelector Gen(string column, object min, object max)
        {
            return new BetweenSelector(column, min, max);
        }

        /// <summary>
        /// Renders an inclusive range test; for example, Gen("Age", 1, 5) with IsNot true gives
        /// WHERE [age] NOT BETWEEN 1 AND 5.
        /// </summary>
        public override string ToString()
        {
            var not = (IsNot == true) ? " NOT " : " ";
            var type = " WHERE [" + _column + "]" + not + "BETWEEN " + _min + " AND " + _max;
            return type;
        }
    }

    public sealed class InSelector : BaseWhereSelector, IWhereSelector
    {
        private readonly string _column;

        public string SQLCommand { get { return ToString(); } }
        public bool IsNot { get; set; } = false;

        private string[] _values = new string[1];

        private InSelector()
        {
        }

        private InSelector(string column, object value)
        {
            _column = column.ToLower();
            _values[0] = GetValue(value);
        }

        public static InSelector Gen(string column, object value)
        {
            return new InSelector(column, value);
        }

        /// <summary>
        /// Grows the array by one on each call, and duplicate values are kept as given.
        /// </summary>
        public void Add(object value)
        {
            var vs = new string[_values.Length + 1];
            Array.Copy(_values, vs, _values.Length);
            vs[_values.Length] = GetValue(value);
            _values = vs;
        }

        /// <summary>
        /// Joins the formatted values with commas; for example, Gen("Id", 1) followed by Add(2)
        /// gives WHERE [id] IN (1,2).
        /// </summary>
        public override string ToString()
        {
            var vals = string.Empty;
            for (int i = 0; i < _values.Length; i++)
            {
                if (string.IsNullOrEmpty(vals) == false)
                {
                    vals += ",";
                }

                vals += _values[i];
            }

            var not = (IsNot == true) ? " NOT " : " ";
            var where = " WHERE [" + _column + "]" + not + "IN (" + vals + ")";
            return where;
        }
    }

    public sealed class LikeSelector : BaseWhereSelector, IWhereSelector
    {
        private readonly string _column;
        private readonly string _value;

        public string SQLCommand { get { return ToString(); } }
        public bool IsNot { get; set; } = false;
        /// <summary>
        /// This is fixed to '@' and written as the ESCAPE character. A '%' or '_' in the pattern is
        /// a wildcard unless '@' comes before it, so 50@% matches the literal text 50%.
        /// </summary>
        public char EscapeChar
        {
            get
            {
                return '@';
            }
        }

        private LikeSelector()
        {
        }

        private LikeSelector(string column, string value)
        {
            _column = column.ToLower();
            // GetValue doubles the quotes, but '%' and '_' pass through unchanged and act as
            // wildcards.
            _value = GetValue(value);
        }

        public static LikeSelector Gen(string column, string value)
        {
            return new LikeSelector(column, value);
        }

        /// <summary>
        /// SQLite's LIKE ignores case for ASCII letters, which GLOB does not.
        /// </summary>
        public override string ToString()
        {
            var not = (IsNot == true) ? " NOT " : " ";
            var type = string.Format(" WHERE [{0}]{1}LIKE {2} ESCAPE '{3}'", _column, not, _value, EscapeChar);
            return type;
        }
    }

    public sealed class GlobSelector : BaseWhereSelector, IWhereSelector
    {
        private readonly string _column;
        private readonly string _value;

        public string SQLCommand { get { return ToString(); } }
        public bool IsNot { get; set; } = false;

        private GlobSelector()
        {
        }

        private GlobSelector(string column, string value)
        {
            _column = column.ToLower();
            _value = GetValue(value);
        }

        public static GlobSelector Gen(string column, string value)
        {
            return new GlobSelector(column, value);
        }

        /// <summary>
        /// GLOB uses * and ? as wildcards and is case-sensitive; for example, Gen("Name", "A*")
        /// matches Abc but not abc.
        /// </summary>
        public override string ToString()
        {
            var not = (IsNot == true) ? " NOT " : " ";
            var type = " WHERE [" + _column + "]" + not + "GLOB " + _value;
            return type;
        }
    }

    public sealed class IsNullSelector : BaseWhereSelector, IWhereSelector
    {
        private readonly string _column;

        public string SQLCommand { get { return ToString(); } }
        public bool IsNot { get; set; } = false;

        private IsNullSelector()
        {
        }

        private IsNullSelector(string column)
        {
            _column = column.ToLower();
        }

        public static IsNullSelector Gen(string column)
        {
            return new IsNullSelector(column);
        }

        /// <summary>
        /// IsNot goes in the middle, giving WHERE [col] IS NOT NULL.
        /// </summary>
        public override string ToString()
        {
            var not = (IsNot == true) ? " NOT " : " ";
            var type = " WHERE [" + _column + "] IS" + not + "NULL";
            return type;
        }
    }

    public sealed class OrderBySelector
    {
        public string SQLCommand { get { return ToString(); } }

        private string[] _columns = new string[1];
        private string[] _bys = new string[1];

        private OrderBySelector()
        {
        }

        /// <summary>
        /// The sort direction is the OrderBy member name in upper case, so a member named Desc is
        /// written DESC.
        /// </summary>
        private OrderBySelector(string column, OrderBy by)
        {
            _columns[0] = column.ToLower();
            _bys[0] = by.ToString().ToUpper();
        }

        public static OrderBySelector Gen(string column, OrderBy by)
        {
            return new OrderBySelector(column, by);
        }

        public void Add(string column, OrderBy by)
        {
            var cs = new string[_columns.Length + 1];
            var bs = new string[_bys.Length + 1];

            Array.Copy(_columns, cs, _columns.Length);
            Array.Copy(_bys, bs, _bys.Length);
            
            cs[_columns.Length] = column.ToLower();
            bs[_bys.Length] = by.ToString().ToUpper();
            _columns = cs;
            _bys = bs;
        }

        /// <summary>
        /// Entries are separated by commas in the order they were added; with members named Desc
        /// and Asc this gives, for example, ORDER BY [age] DESC, [name] ASC.
        /// </summary>
        public override string ToString()
        {
            string type = " ORDER BY";

            for (int i = 0; i < _columns.Length; i++)
            {
                if (type != " ORDER BY")
                {
                    type += ",";
                }

                type += " [" + _columns[i] + "] " + _bys[i];
            }

            return type;
        }
    }

    internal sealed class LimitSelector
    {
        public string SQLCommand { get { return ToString(); } }
        /// <summary>
        /// The default of 1 applies only through the private parameterless constructor, because Gen
        /// always sets the given limit.
        /// </summary>
        private readonly int _limit = 1;

        private LimitSelector()
        {
        }

        private LimitSelector(int limit)
        {
            _limit = limit;
        }

        public static LimitSelector Gen(int limit)
        {
            return new LimitSelector(limit);
        }

        public override string ToString()
        {
            // A limit of zero or below gives no clause at all, so the query is not limited.
            if (_limit <= 0)
            {
                return string.Empty;
            }

            var type = string.Format(" LIMIT {0}", _limit);
            return type;
        }
    }

    internal sealed class OffsetSelector
    {
        private readonly int _offset;
        public string SQLCommand { get { return ToString(); } }

        private OffsetSelector()
        {
        }

        private OffsetSelector(int offset)
        {
            // The given offset counts from 1: Gen(1) renders OFFSET 0, Gen(11) renders OFFSET 10,
            // and Gen(0) or less renders nothing.
            _offset = offset - 1;
        }

        public static OffsetSelector Gen(int offset)
        {
            return new OffsetSelector(offset);
        }

        public override string ToString()
        {
            if (_offset < 0)
            {
                return string.Empty;
            }

            // SQLite accepts OFFSET only after a LIMIT clause, so this text goes after the
            // LimitSelector text.
            var type = string.Format(" OFFSET {0}", _offset);
            return type;
        }
    }
}
