using System;
using System.Data;
using System.Globalization;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// Spreads one profile's CANConfig rows into the extended form that CANUserControl binds and
    /// BytesAvailable counts: the hex Output_Data_Mask becomes eight columns
    /// Output_Data_Mask_Bit_0 (least significant) to Output_Data_Mask_Bit_7, and CAN_ID is shown as
    /// CAN_ID_Hex.
    /// </summary>
    public static class CANConfigConverter
    {
        public static DataTable CANConfig2ExtendedCANConfig(Profile.CANConfigDataTable canConfig, int profileNumber)
        {
            var result = new DataTable("CANConfigExtended");
            result.Columns.Add("CANConfigId", typeof(int));
            result.Columns.Add("Enabled", typeof(byte));
            result.Columns.Add("ID_type", typeof(byte));
            result.Columns.Add("CAN_ID_Hex", typeof(string));
            for (var i = 0; i < 8; i++)
            {
                result.Columns.Add("Output_Data_Mask_Bit_" + i, typeof(bool));
            }

            foreach (DataRow row in canConfig.Select("ProfileNumber=" + profileNumber, "CANConfigId"))
            {
                // A mask that is not hex reads as 0, so every bit is off.
                byte mask;
                byte.TryParse(Convert.ToString(row["Output_Data_Mask"], CultureInfo.InvariantCulture),
                    NumberStyles.HexNumber, CultureInfo.InvariantCulture, out mask);

                var extended = result.NewRow();
                extended["CANConfigId"] = row["CANConfigId"];
                extended["Enabled"] = row["Enabled"];
                extended["ID_type"] = row["ID_type"];
                extended["CAN_ID_Hex"] = row["CAN_ID"];
                for (var i = 0; i < 8; i++)
                {
                    extended["Output_Data_Mask_Bit_" + i] = (mask & (1 << i)) != 0;
                }
                result.Rows.Add(extended);
            }

            return result;
        }
    }
}
