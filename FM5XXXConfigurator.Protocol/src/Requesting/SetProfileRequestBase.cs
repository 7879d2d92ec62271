/*
 * Builds a set-profile command from profile tables and compares such commands value by value. The
 * constructor flattens the chosen tables into one ordered list. Request, through ToString, formats
 * each value by its runtime type and joins the values with commas between the prefix and the end
 * token. Equals checks the prefix, the count and each position with type-specific comparers, and
 * compares Request strings for other packets. ResponsePacket uses ResponseRegex, which a subclass
 * must supply unless it overrides ResponsePacket.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal abstract class SetProfileRequestBase : RequestPacketBase, ISetProfileRequest
    {
        private readonly string _prefix;
        private readonly List<object> _requestValues = new List<object>();
        /// <summary>
        /// Looked up by the exact runtime type of this request's value. Base types are not searched
        /// here, so any other type falls back to Object.Equals.
        /// </summary>
        private readonly Dictionary<Type, System.Collections.IEqualityComparer> _equalityComparers = new Dictionary<Type, System.Collections.IEqualityComparer>()
            {
                {typeof (double), new FloatComparer()},
                {typeof (string), new StringComparer()},
                {typeof (decimal), new DecimalComparer()}
            };

        /// <summary>
        /// The object entry is reached by walking base types, so an int, which has no entry of its
        /// own, is written with ToString.
        /// </summary>
        private readonly Dictionary<Type, Func<object, string>> _stringFormatters = new Dictionary<Type, Func<object, string>>()
            {
                {typeof(bool), BoolToString},
                {typeof(double), DoubleToString},
                {typeof(decimal), DecimalToString},
                {typeof(object), x => x.ToString() }
            }; 

       
        /// <summary>
        /// Set profile command from current profile
        /// </summary>       
        protected SetProfileRequestBase(Profile profile, int profileNumber, string prefix, params string[] tableNames)
        {
            _prefix = prefix;

            // Values are appended table by table, row by row and column by column, which fixes
            // each value's position in the comma-separated command.
            foreach (var tableName in tableNames)
            {
                var table = profile.Tables[tableName];

                foreach (DataRow row in table.Rows)
                {
                    // Rows for other profiles are skipped only in tables that have a ProfileNumber
                    // column; other tables contribute every row. The cast requires the cell to
                    // hold an int.
                    if (row.Table.Columns.Contains("ProfileNumber") && ((int)row["ProfileNumber"] != profileNumber)) continue;
                    foreach (DataColumn column in table.Columns)
                    {
                        // Primary key columns are never sent.
                        if (Array.IndexOf(table.PrimaryKey, column) != -1) continue;
                        if (tableName.Equals("IButtonList", StringComparison.InvariantCulture))
                        {
                            // IButtonList cells are cast to string, so a DBNull cell throws here
                            // instead of becoming empty. The text goes through
                            // HexConverter.ReverseString with 2 and is then upper-cased.
                            _requestValues.Add(HexConverter.ReverseString((string)row[column], 2).ToUpperInvariant());
                        } else
                        {
                            // A DBNull cell becomes an empty field, so the values 5, DBNull and 7
                            // serialize as "5,,7".
                            _requestValues.Add(row[column] == DBNull.Value ? string.Empty : row[column]);
                        }
                    }
                }
            } 
        }

        public override string Request
        {
            get
            {
                return ToString();
            }
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            // The default ResponseRegex is null, so a subclass that overrides neither member
            // throws here.
            if (ResponseRegex == null)
                throw new ArgumentNullException("Response Regex");

            return new Parsing.ResponsePacketBase(ResponseRegex, input);
        }

        public string Prefix
        {
            get
            {
                return _prefix;
            }
        }

        public virtual Regex ResponseRegex
        {
            get
            {
                return null;
            }
        }

        #region Equality
        /// <summary>
        /// Values are never null, because the constructor replaces DBNull, so val.GetType always
        /// has an object to call.
        /// </summary>
        public bool Equals(ISetProfileRequest other)
        {
            if (Prefix != other.Prefix)
                return false;

            if (RequestValues.Count != other.RequestValues.Count)
                return false;

            for (int pos = 0; pos < RequestValues.Count; pos++)
            {
                object val = RequestValues[pos];
                System.Collections.IEqualityComparer comparer;
                // The comparer is chosen by this side's type only. Without one, Object.Equals
                // treats a boxed int 1 and a boxed long 1 as different.
                if (_equalityComparers.TryGetValue(val.GetType(), out comparer) && comparer != null)
                {
                    if (! comparer.Equals(val, other.RequestValues[pos]))
                        return false;
                }
                else if (! RequestValues[pos].Equals(other.RequestValues[pos]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Exposes the live dictionary, so adding or replacing a comparer changes how Equals treats
        /// that type.
        /// </summary>
        public Dictionary<Type, System.Collections.IEqualityComparer> EqualityComparers
        {
            get
            {
                return _equalityComparers;
            }
        }

        /// <summary>
        /// Returns the live list; editing it changes Request, the hash code and equality.
        /// </summary>
        public IList<object> RequestValues
        {
            get
            {
                return _requestValues;
            }
        }

        public bool Equals(IRequestPacket other)
        {
            var req = other as ISetProfileRequest;
            if(req != null)
            { return Equals(req); }

            // For packets that are not set-profile requests, equality is an ordinal comparison of
            // the Request strings.
            return Request.Equals(other.Request);
        }

        /// <summary>
        /// Gets string representation
        /// </summary>       
        private string GetStringRepresentation(Type type, object value)
        {
            // Every value's runtime type reaches object along its base chain, so the formatter
            // found here is not null.
            var formatter = GetFormatter(type);
            return formatter.Invoke(value);
        }

        /// <summary>
        /// Gets formatter function
        /// </summary>       
        private Func<object, string> GetFormatter(Type type)
        {
            // Returns the first registered formatter going up the BaseType chain. Decimal is found
            // on the first step, while an enum passes Enum and ValueType before reaching object.
            while (true)
            {

                if (type == null)
                    return null;

                Func<object, string> formatter;

                if (_stringFormatters.TryGetValue(type, out formatter) && formatter != null)
                    return formatter;

                if (type == type.BaseType) //dublicate safety
                    return null;

                type = type.BaseType;
            }
        }

        #endregion

        #region Converters

        private static string BoolToString(object value)
        {
           // true is sent as "1" and false as "0".
           return Convert.ToInt16(value).ToString(Globalization.FormatProvider);
        }

        private static string DoubleToString(object value)
        {
            double dValue;
            // Round-trips through current-culture text so the output uses the invariant '.'
            // separator: in a comma-decimal culture, 12.5 becomes "12,5", then "12.5". A failed
            // parse sends "0".
            double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out dValue);
            return dValue.ToString(CultureInfo.InvariantCulture.NumberFormat);
        }

        private static string DecimalToString(object value)
        {
            decimal dValue;
            // A leading sign is allowed, so negative values such as FMS limits keep their sign;
            // group separators are rejected.
            decimal.TryParse(value.ToString(), NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture, out dValue);
            // Written with the invariant '.' separator; text that fails to parse is sent as "0".
            return dValue.ToString(CultureInfo.InvariantCulture.NumberFormat);
        }

        #endregion

        #region Object members
        public override string ToString()
        {
            // Prefix "P:FMS:250,1," with the values true, 2.5 and "abc" gives
            // "P:FMS:250,1,1,2.5,abc" followed by the end token.
            return string.Format("{0}{2}{1}", Prefix, Constants.RequestPacketEndToken, string.Join(",", _requestValues.Select(x => GetStringRepresentation(x.GetType(), x)).ToArray()));
        }

        public override int GetHashCode()
        {
            return Request.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Null, or an object that is not a request packet, is never equal.
            var other = obj as IRequestPacket;
            if (ReferenceEquals(null, other))
                return false;

            return Equals(other);
        }
        #endregion
    }
}
