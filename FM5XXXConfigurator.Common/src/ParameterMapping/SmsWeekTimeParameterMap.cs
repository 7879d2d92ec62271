/*
 * Converts an SMS week-time parameter between the comma-separated decimal list stored in the data
 * set and a compact hex string. GetValue reads the stored list through the base map and encodes
 * each number as two uppercase hex digits; SetValue decodes hex pairs back into the decimal list
 * before the base map stores it.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Jalterex.Configurator.Mapping;

namespace FM5XXXConfigurator.Common.ParameterMapping
{
    /// <summary>
    ///     Sms week times. e.g. 0,0,0,8,10 -> 0000080A.
    /// </summary>
    public class SmsWeekTimeParameterMap : ParameterMap
    {
        public SmsWeekTimeParameterMap(ConfigurationProfile configurationProfile, int id, IDataSetCell dataSetCell)
            : base(configurationProfile, id, dataSetCell)
        {
        }

        public override object GetValue(DataSet dataset)
        {
            var value = base.GetValue(dataset).ToString();
            return ToTcpString(value);
        }

        public override void SetValue(DataSet dataSet, string value)
        {
            base.SetValue(dataSet, FromTcpString(value));
        }

        private static string ToTcpString(string smsWeekTime)
        {
            var csv = smsWeekTime.Split(',');
            var values = new byte[csv.Length];
            for (var i = 0; i < csv.Length; i++)
            {
                // A field that is not numeric or exceeds 255 fails TryParse and is left as 0,
                // encoding as "00".
                byte.TryParse(csv[i], out values[i]);
            }

            var sb = new StringBuilder();
            // Example: "0,0,0,8,10" gives bytes 0,0,0,8,10 and the string "0000080A".
            foreach (var value in values)
                sb.AppendFormat("{0:X2}", value);
            return sb.ToString();
        }

        private static string FromTcpString(string smsWeekTime)
        {
            var sb = new StringBuilder();
            // Consumes two hex characters per value; an odd-length input makes the final Substring
            // throw.
            for (var i = 0; i < smsWeekTime.Length; i += 2)
            {
                var value = int.Parse(smsWeekTime.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                sb.AppendFormat("{0},", value);
            }
            // Drops the trailing comma, e.g. "0,0,0,8,10," becomes "0,0,0,8,10"; empty input gives
            // Remove a negative start and throws.
            sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }
    }
}
