/*
 * Computes how many bytes are left free in an AVL record for the current profile. It starts from
 * 256 and subtracts the sizes of enabled IO elements, a fixed 33, and the sizes of eventual
 * records (events, trip, auto geofencing, auto CAN and manual CAN). A single shared instance holds
 * CurrentProfile and CurrentProfileNumber, which ConfigControlManager.SetProfile assigns, and
 * every count reads rows for that profile number through DataTable.Select. A negative result means
 * the enabled items no longer fit.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Fms;
using FM5XXXConfigurator.Configuration.Fms.Data;

namespace FM5XXXConfigurator.Configuration
{
    public class BytesAvailable
    {
        /// <summary>
        /// Volatile together with the double-checked lock in Instance lets only one instance be
        /// created when several threads ask for it.
        /// </summary>
        private static volatile BytesAvailable _instance;
        private static readonly object SyncRoot = new object();

        public static BytesAvailable Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                            _instance = new BytesAvailable();
                    }
                }
                return _instance;
            }
        }

        public Profile CurrentProfile { get; set; }
        public int CurrentProfileNumber { get; set; }

        /// <summary>
        /// Calculates total number of bytes available in AVL record
        /// </summary>
        /// <returns>Number of bytes available in AVL record</returns>
        public int Calculate()
        {
            // With no profile, 0 is returned, so callers treat the record as exactly full but not
            // overflowing.
            if (CurrentProfile == null) return 0;

            // Count enabled IO elements size
            var ioSize = 0;
            foreach (IOElement element in IOUserControl.IoElementCollection)
            {
                // Select(...)[0] throws if the profile has no IO row for this element, so every
                // listed element needs a row per profile number.
                DataRow row = CurrentProfile.IO.Select(string.Format("IOId={0} and ProfileNumber={1}", element.Id, CurrentProfileNumber))[0];

                var status = (IOStatus)System.Enum.ToObject(typeof(IOStatus), row["Enable"]);
                // An enabled element costs its full Size and a disabled one costs nothing. Any
                // other status value costs 1 byte.
                switch (status)
                {
                    case IOStatus.On:
                        ioSize += element.Size;
                        break;
                    case IOStatus.Off:
                        break;
                    default:
                        ioSize += 1;
                        break;
                }
            }

            //calc
            int eventualRecords = CountEventualRecords();
            // For example, 100 IO bytes and 20 eventual bytes give 256 - 100 - 33 - 20 = 103. The
            // result can go below zero.
            return 256 - ioSize - 33 - eventualRecords;
        }

        private int CountManualCan()
        {
            var size = 0;
            // Manual CAN ids 0 to 9 are checked. Each enabled one costs its data width plus one
            // extra byte.
            for (int i = 0; i < 10; i++)
            {
                var row = CurrentProfile.CANConfig.Select(string.Format("CANConfigId={0} and ProfileNumber={1}", i, CurrentProfileNumber))[0];
                bool enabled = Convert.ToBoolean(row["Enabled"]);
                if (enabled)
                    size += GetCanSize(i) + 1;
            }
            return size;
        }

        private int GetCanSize(int canId)
        {
            // The whole CAN table is converted again on each call, once per enabled id.
            var resultTable = CANConfigConverter.CANConfig2ExtendedCANConfig(CurrentProfile.CANConfig,
                CurrentProfileNumber);
            var row = resultTable.Select("CANConfigId=" + canId)[0];

            //count 
            var sum = 0;
            for (int i = 0; i < 8; i++)
            {
                if (row["Output_Data_Mask_Bit_" + i].ToString() == "True")
                    sum++;
            }

            // The count of set output mask bits maps to a data width. Three bits round up to 4
            // bytes, and 5 to 8 bits give 8. For example, mask bits 0, 2 and 5 set gives sum 3, so
            // 4 bytes.
            switch (sum)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 2;
                case 3: return 4;
                case 4: return 4;
            }

            return 8;
        }

        private int CountAutoCan()
        {
            var size = 0;
            // The loop index is used both as the FMSId in the query and as the position in the
            // cached parameter list, so the two orders must match.
            for (int i = 0; i < _autoCanParameters.Count; i++)
            {
                DataRow row = CurrentProfile.FMS.Select("FMSId=" + i + " and ProfileNumber=" + CurrentProfileNumber)[0];
                var sendData = Convert.ToInt32(row["SendData"]);
                if (sendData != 0) size += _autoCanParameters[i].Size;
            }
            return size;
        }

        private int CountEventualRecords()
        {
            if (CurrentProfile == null) return 0;

            // Events. The rows are found with Select: a BindingSource would filter the table's
            // DefaultView, which the pages' BindingSources share, so each count rebound the pages
            // and (under Mono) their enable handlers called this count again without end.
            var currentEventsRow = CurrentProfile.Scenarios.Select(string.Format("ProfileNumber={0}", CurrentProfileNumber))[0];
            int eco = System.Convert.ToInt16(currentEventsRow["EcoDriving"].ToString());
            int speed = System.Convert.ToInt16(currentEventsRow["Overspeeding"].ToString());
            int out2 = System.Convert.ToInt16(currentEventsRow["Out2scenario"].ToString());
            // Eco driving costs 4 bytes only when its value is exactly 1, and overspeeding costs 2
            // only when it is exactly 1. Out2 costs 2 for any positive value. For example, 1, 1
            // and 3 give 4 + 2 + 2 = 8.
            eco = eco == 1 ? 4 : 0;
            speed = speed == 1 ? 2 : 0;
            if (out2 > 0)
                out2 = 2;


            // Trip
            var tripRow = CurrentProfile.Trip.Select("ProfileNumber=" + CurrentProfileNumber)[0];
            // Enable is multiplied by 2, so Enable 1 costs 2 bytes and 0 costs nothing.
            var trip = Convert.ToInt16(tripRow["Enable"].ToString())*2;

            //AutoGeofencing 
            var currentRow = CurrentProfile.AutoGeofencing.Select("ProfileNumber=" + CurrentProfileNumber)[0];
            var autoGeofencing = Convert.ToInt16(currentRow["Active"].ToString())*2;

            //Auto CAN
            int autoCan = CountAutoCan();

            //Manual CAN
	        int manualCan = CountManualCan( );

            //Summ
            return eco + speed + out2 + trip + autoGeofencing + (autoCan + manualCan );
        }

        /// <summary>
        /// Cached list of all autoCAN parameters to avoid recalculations
        /// </summary>
        private readonly IList<FmsParameter> _autoCanParameters = FmsUserControl.FmsCategories
            .SelectMany(x => x.Parameters)
            .Where(x => x.Configurable)
            .ToArray();
    }
}
