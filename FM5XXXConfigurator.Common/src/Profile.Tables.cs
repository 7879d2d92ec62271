/*
 * Defines the typed DataTable and DataRow classes that make up a Profile, one table per settings
 * section. Each table's constructor builds its columns and primary key through TableBase.Add and
 * Key. TableBase hands DataTable a row factory, so NewRow yields the matching typed row. Row
 * properties read and write the column named after the property through RowBase, so a property
 * name and its column name must match. GlobalParametersDataTable also turns its Id/Value rows into
 * the set commands for the device, one command per section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FM5XXXConfigurator.Common
{
    // The typed tables and rows of Profile. Column order is the field order of the device reply
    // (ProfileParser* regexes), because SetProfileRequestBase sends the non-key columns in column
    // order. Every key holds ProfileNumber; many-rows tables are keyed (XId, ProfileNumber).
    public partial class Profile
    {
        /// <summary>
        /// Base of every table here. It is both a DataTable and an IEnumerable of its own row type,
        /// so callers can index and foreach over typed rows without casting each DataRow.
        /// </summary>
        public abstract class TableBase<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Builds the concrete row for a DataRowBuilder. DataTable reaches it through
            /// NewRowFromBuilder each time NewRow runs, so every row in the table is of type TRow.
            /// </summary>
            private readonly Func<DataRowBuilder, TRow> _newRow;

            protected TableBase(string tableName, Func<DataRowBuilder, TRow> newRow)
                : base(tableName)
            {
                _newRow = newRow;
            }

            /// <summary>
            /// Counts everything in Rows. Rows marked Deleted stay in Rows and are counted until
            /// AcceptChanges removes them.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The cast holds because the factory only builds TRow. A position outside 0..Count-1
            /// throws from the row collection.
            /// </summary>
            public TRow this[int index] { get { return (TRow)Rows[index]; } }

            /// <summary>
            /// Looking up a column by a name the table lacks gives null. GlobalParameters and
            /// FMSDat have no ProfileNumber column, so this is null on those tables.
            /// </summary>
            internal DataColumn ProfileNumberColumn { get { return Columns["ProfileNumber"]; } }

            internal void InitVars()
            {
            }

            /// <summary>
            /// Adds a column of the given type. A non-null default is converted to that type with
            /// invariant culture, so the int literal 30 becomes 30u for a uint column. A default
            /// outside the type's range, such as a negative number for uint, throws
            /// OverflowException while the table is built. Columns without a default hold DBNull on
            /// a new row.
            /// </summary>
            protected DataColumn Add(string columnName, Type type, object defaultValue = null)
            {
                var column = Columns.Add(columnName, type);
                if (defaultValue != null)
                {
                    column.DefaultValue = Convert.ChangeType(defaultValue, type, CultureInfo.InvariantCulture);
                }
                return column;
            }

            /// <summary>
            /// The true argument makes the listed columns the table's primary key, and the
            /// constraint is named after the table. Key columns then refuse DBNull, so they must be
            /// set before Rows.Add. A second row with equal key values throws ConstraintException.
            /// Rows.Find depends on this key being present.
            /// </summary>
            protected void Key(params string[] columnNames)
            {
                Constraints.Add(new UniqueConstraint("Key_" + TableName, columnNames.Select(c => Columns[c]).ToArray(), true));
            }

            /// <summary>
            /// Reports TRow as the row type, matching what the factory builds.
            /// </summary>
            protected override Type GetRowType() { return typeof(TRow); }

            /// <summary>
            /// DataTable calls this from NewRow. It defers to the factory passed to the
            /// constructor.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return _newRow(builder); }

            /// <summary>
            /// Yields each row of Rows cast to TRow, in Rows order.
            /// </summary>
            public IEnumerator<TRow> GetEnumerator() { return Rows.Cast<TRow>().GetEnumerator(); }

            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Base of all typed rows. Every property accessor goes through the row's column indexer,
        /// looked up by name.
        /// </summary>
        public abstract class RowBase : DataRow
        {
            protected RowBase(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// CallerMemberName fills in the calling property's name, so ProfileNumber reads column
            /// "ProfileNumber". A column still holding DBNull makes the cast throw
            /// InvalidCastException, for string columns as well. Check IsNull before reading a
            /// column that has no default and was never set.
            /// </summary>
            protected T Get<T>([CallerMemberName] string columnName = null) { return (T)this[columnName]; }

            /// <summary>
            /// Follows the same name rule as Get. If a property is renamed without its column, the
            /// indexer throws ArgumentException at run time for the unknown column.
            /// </summary>
            protected void Set(object value, [CallerMemberName] string columnName = null) { this[columnName] = value; }
        }

        /// <summary>
        /// Base for rows of the tables that carry a ProfileNumber column.
        /// </summary>
        public abstract class ProfileRowBase : RowBase
        {
            protected ProfileRowBase(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Is part of the primary key of every table whose rows derive from this class, so it
            /// must be set before the row is added.
            /// </summary>
            public int ProfileNumber { get { return Get<int>(); } set { Set(value); } }
        }

        public class ProfileDataTable : TableBase<ProfileRow>
        {
            /// <summary>
            /// ProfileNumber alone is the key, so the table holds one row per profile.
            /// </summary>
            public ProfileDataTable() : base("Profile", b => new ProfileRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("Version", typeof(string));
                // Baudrate, CanMode, FmsBaudrate and VehicleNetworkProtocol have defaults but no
                // typed property on ProfileRow. They are read and written through the column
                // indexer by name.
                Add("Baudrate", typeof(uint), 0);
                Add("CanMode", typeof(byte), 1);
                Add("FmsBaudrate", typeof(uint), 0);
                Add("VehicleNetworkProtocol", typeof(byte), 0);
                Key("ProfileNumber");
            }

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so this cast holds. The row stays
            /// detached until AddProfileRow. The New…Row and Add…Row pairs of every table below
            /// follow this same pattern.
            /// </summary>
            public ProfileRow NewProfileRow() { return (ProfileRow)NewRow(); }
            /// <summary>
            /// Rows.Add enforces the primary key. ProfileNumber must be set first and must not
            /// repeat within the table.
            /// </summary>
            public void AddProfileRow(ProfileRow row) { Rows.Add(row); }
        }

        public class ProfileRow : ProfileRowBase
        {
            internal ProfileRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Has no default, so it stays DBNull, and reading it throws, until a value is set.
            /// </summary>
            public string Version { get { return Get<string>(); } set { Set(value); } }
        }

        public class SystemDataTable : TableBase<SystemRow>
        {
            public SystemDataTable() : base("System", b => new SystemRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("DeepSleepEnable", typeof(byte));
                Add("SleepTmo", typeof(short), 1);
                Add("Reserved1", typeof(byte));
                Add("Reserved2", typeof(byte));
                Add("Reserved3", typeof(byte));
                Add("Reserved4", typeof(byte));
                Add("IgnitionSource", typeof(byte), 0);
                // Add converts these int literals to each column's type. SleepTmo's 1 becomes a
                // short, while 30000 and 14000 stay int.
                Add("HighVoltageLevel", typeof(int), 30000);
                Add("LowVoltageLevel", typeof(int), 14000);
                Add("Reserved5", typeof(string));
                Key("ProfileNumber");
            }

            public SystemRow NewSystemRow() { return (SystemRow)NewRow(); }
            public void AddSystemRow(SystemRow row) { Rows.Add(row); }
        }

        public class SystemRow : ProfileRowBase
        {
            internal SystemRow(DataRowBuilder builder) : base(builder) { }

            public byte DeepSleepEnable { get { return Get<byte>(); } set { Set(value); } }
            public short SleepTmo { get { return Get<short>(); } set { Set(value); } }
            public byte Reserved1 { get { return Get<byte>(); } set { Set(value); } }
            public byte Reserved2 { get { return Get<byte>(); } set { Set(value); } }
            public byte Reserved3 { get { return Get<byte>(); } set { Set(value); } }
            public byte Reserved4 { get { return Get<byte>(); } set { Set(value); } }
            public byte IgnitionSource { get { return Get<byte>(); } set { Set(value); } }
            public int HighVoltageLevel { get { return Get<int>(); } set { Set(value); } }
            public int LowVoltageLevel { get { return Get<int>(); } set { Set(value); } }
            public string Reserved5 { get { return Get<string>(); } set { Set(value); } }
        }

        public class sModesDataTable : TableBase<sModesRow>
        {
            public sModesDataTable() : base("sModes", b => new sModesRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("MinPeriod", typeof(uint), 30);
                Add("MinDistance", typeof(uint), 0);
                Add("MinAngle", typeof(ushort), 0);
                Add("MinSavedRecords", typeof(byte), 2);
                Add("SendPeriod", typeof(uint), 30);
                // Has no default, unlike the numeric columns above it.
                Add("SmsWeekTime", typeof(string));
                Key("ProfileNumber");
            }

            public sModesRow NewsModesRow() { return (sModesRow)NewRow(); }
            public void AddsModesRow(sModesRow row) { Rows.Add(row); }
        }

        public class sModesRow : ProfileRowBase
        {
            internal sModesRow(DataRowBuilder builder) : base(builder) { }

            public uint MinPeriod { get { return Get<uint>(); } set { Set(value); } }
            public uint MinDistance { get { return Get<uint>(); } set { Set(value); } }
            public ushort MinAngle { get { return Get<ushort>(); } set { Set(value); } }
            public byte MinSavedRecords { get { return Get<byte>(); } set { Set(value); } }
            public uint SendPeriod { get { return Get<uint>(); } set { Set(value); } }
            public string SmsWeekTime { get { return Get<string>(); } set { Set(value); } }
        }

        public class GeofencingDataTable : TableBase<GeofencingRow>
        {
            public GeofencingDataTable() : base("Geofencing", b => new GeofencingRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("FrameBorderSize", typeof(uint));
                Key("ProfileNumber");
            }

            public GeofencingRow NewGeofencingRow() { return (GeofencingRow)NewRow(); }
            public void AddGeofencingRow(GeofencingRow row) { Rows.Add(row); }
        }

        public class GeofencingRow : ProfileRowBase
        {
            internal GeofencingRow(DataRowBuilder builder) : base(builder) { }

            public uint FrameBorderSize { get { return Get<uint>(); } set { Set(value); } }
        }

        public class FrameDataTable : TableBase<FrameRow>
        {
            public FrameDataTable() : base("Frame", b => new FrameRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("FrameId", typeof(int));
                Add("ShapeType", typeof(byte));
                Add("Priority", typeof(byte));
                Add("Event", typeof(byte));
                // The coordinates are stored as double with no default, so each must be set before
                // it is read back.
                Add("X1", typeof(double));
                Add("Y1", typeof(double));
                Add("X2", typeof(double));
                Add("Y2", typeof(double));
                // The key (FrameId, ProfileNumber) lets one FrameId appear in several profiles but
                // only once within a profile.
                Key("FrameId", "ProfileNumber");
            }

            public FrameRow NewFrameRow() { return (FrameRow)NewRow(); }
            public void AddFrameRow(FrameRow row) { Rows.Add(row); }
        }

        public class FrameRow : ProfileRowBase
        {
            internal FrameRow(DataRowBuilder builder) : base(builder) { }

            public int FrameId { get { return Get<int>(); } set { Set(value); } }
            public byte ShapeType { get { return Get<byte>(); } set { Set(value); } }
            public byte Priority { get { return Get<byte>(); } set { Set(value); } }
            public byte Event { get { return Get<byte>(); } set { Set(value); } }
            public double X1 { get { return Get<double>(); } set { Set(value); } }
            public double Y1 { get { return Get<double>(); } set { Set(value); } }
            public double X2 { get { return Get<double>(); } set { Set(value); } }
            public double Y2 { get { return Get<double>(); } set { Set(value); } }
        }

        public class GPRSDataTable : TableBase<GPRSRow>
        {
            public GPRSDataTable() : base("GPRS", b => new GPRSRow(b))
            {
                Add("ProfileNumber", typeof(int));
                // One row per profile. None of these columns has a default, so each starts as
                // DBNull.
                Add("Enable", typeof(byte));
                // The reply's dialnumber field: no code sets it, it is sent back empty.
                Add("DialNumber", typeof(string));
                Add("Apn", typeof(string));
                Add("UserName", typeof(string));
                Add("Password", typeof(string));
                Add("TargetServerIp", typeof(string));
                // Is a ushort, so a port from 0 to 65535 fits. A larger value cannot be stored in
                // the column.
                Add("TargetServerPort", typeof(ushort));
                Add("Protocol", typeof(byte));
                Add("DataLimitInHome", typeof(int));
                Add("SendSmsNumberHome", typeof(byte));
                Add("DataLimitInRoaming", typeof(int));
                Add("SendSmsNumberRoaming", typeof(byte));
                Key("ProfileNumber");
            }

            public GPRSRow NewGPRSRow() { return (GPRSRow)NewRow(); }
            public void AddGPRSRow(GPRSRow row) { Rows.Add(row); }
        }

        public class GPRSRow : ProfileRowBase
        {
            internal GPRSRow(DataRowBuilder builder) : base(builder) { }

            public byte Enable { get { return Get<byte>(); } set { Set(value); } }
            public string Apn { get { return Get<string>(); } set { Set(value); } }
            public string UserName { get { return Get<string>(); } set { Set(value); } }
            public string Password { get { return Get<string>(); } set { Set(value); } }
            public string TargetServerIp { get { return Get<string>(); } set { Set(value); } }
            public ushort TargetServerPort { get { return Get<ushort>(); } set { Set(value); } }
            public byte Protocol { get { return Get<byte>(); } set { Set(value); } }
            public int DataLimitInHome { get { return Get<int>(); } set { Set(value); } }
            public byte SendSmsNumberHome { get { return Get<byte>(); } set { Set(value); } }
            public int DataLimitInRoaming { get { return Get<int>(); } set { Set(value); } }
            public byte SendSmsNumberRoaming { get { return Get<byte>(); } set { Set(value); } }
        }

        public class SSMSWTimeDataTable : TableBase<SSMSWTimeRow>
        {
            public SSMSWTimeDataTable() : base("SSMSWTime", b => new SSMSWTimeRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("WeekTime", typeof(string));
                Key("ProfileNumber");
            }

            public SSMSWTimeRow NewSSMSWTimeRow() { return (SSMSWTimeRow)NewRow(); }
            public void AddSSMSWTimeRow(SSMSWTimeRow row) { Rows.Add(row); }
        }

        public class SSMSWTimeRow : ProfileRowBase
        {
            internal SSMSWTimeRow(DataRowBuilder builder) : base(builder) { }

            public string WeekTime { get { return Get<string>(); } set { Set(value); } }
        }

        public class SmsDataTable : TableBase<SmsRow>
        {
            public SmsDataTable() : base("Sms", b => new SmsRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("SmsEnable", typeof(byte));
                Add("SmsLogin", typeof(string));
                Add("SmsPassword", typeof(string));
                Key("ProfileNumber");
            }

            public SmsRow NewSmsRow() { return (SmsRow)NewRow(); }
            public void AddSmsRow(SmsRow row) { Rows.Add(row); }
        }

        public class SmsRow : ProfileRowBase
        {
            internal SmsRow(DataRowBuilder builder) : base(builder) { }

            public byte SmsEnable { get { return Get<byte>(); } set { Set(value); } }
            public string SmsLogin { get { return Get<string>(); } set { Set(value); } }
            public string SmsPassword { get { return Get<string>(); } set { Set(value); } }
        }

        public class ScenariosDataTable : TableBase<ScenariosRow>
        {
            public ScenariosDataTable() : base("Scenarios", b => new ScenariosRow(b))
            {
                Add("ProfileNumber", typeof(int));
                // None of the columns in this table has a default. Each must be set before it is
                // read back through its property.
                Add("EcoDriving", typeof(byte));
                Add("MaxAllowedSpeed", typeof(ushort));
                Add("MaxAccelerationForce", typeof(ushort));
                Add("MaxBrakingForce", typeof(ushort));
                Add("MaxCorneringAngle", typeof(ushort));
                Add("AccelerationDetectionSensitivity", typeof(ushort));
                Add("BreakingDetectionSensitivity", typeof(ushort));
                Add("CorneringDetectionSensitivity", typeof(ushort));
                Add("AccelerationActiveOutputDuration", typeof(ushort));
                Add("BrakingActiveOutputDuration", typeof(ushort));
                Add("CorneringActiveOutputDuration", typeof(ushort));
                Add("Out2scenario", typeof(byte));
                Add("Overspeeding", typeof(byte));
                Add("Reserved1", typeof(byte));
                Key("ProfileNumber");
            }

            public ScenariosRow NewScenariosRow() { return (ScenariosRow)NewRow(); }
            public void AddScenariosRow(ScenariosRow row) { Rows.Add(row); }
        }

        public class ScenariosRow : ProfileRowBase
        {
            internal ScenariosRow(DataRowBuilder builder) : base(builder) { }

            public byte EcoDriving { get { return Get<byte>(); } set { Set(value); } }
            public ushort MaxAllowedSpeed { get { return Get<ushort>(); } set { Set(value); } }
            public ushort MaxAccelerationForce { get { return Get<ushort>(); } set { Set(value); } }
            public ushort MaxBrakingForce { get { return Get<ushort>(); } set { Set(value); } }
            public ushort MaxCorneringAngle { get { return Get<ushort>(); } set { Set(value); } }
            public ushort AccelerationDetectionSensitivity { get { return Get<ushort>(); } set { Set(value); } }
            public ushort BreakingDetectionSensitivity { get { return Get<ushort>(); } set { Set(value); } }
            public ushort CorneringDetectionSensitivity { get { return Get<ushort>(); } set { Set(value); } }
            public ushort AccelerationActiveOutputDuration { get { return Get<ushort>(); } set { Set(value); } }
            public ushort BrakingActiveOutputDuration { get { return Get<ushort>(); } set { Set(value); } }
            public ushort CorneringActiveOutputDuration { get { return Get<ushort>(); } set { Set(value); } }
            public byte Out2scenario { get { return Get<byte>(); } set { Set(value); } }
            public byte Overspeeding { get { return Get<byte>(); } set { Set(value); } }
            public byte Reserved1 { get { return Get<byte>(); } set { Set(value); } }
        }

        public class TripDataTable : TableBase<TripRow>
        {
            public TripDataTable() : base("Trip", b => new TripRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("Enable", typeof(byte));
                Add("StartStopSpeed", typeof(byte));
                Add("Timeout", typeof(ushort));
                Add("ContinuousCounting", typeof(byte));
                // This Reserved1 is a uint, while the Reserved columns of the other tables are
                // bytes.
                Add("Reserved1", typeof(uint));
                Key("ProfileNumber");
            }

            public TripRow NewTripRow() { return (TripRow)NewRow(); }
            public void AddTripRow(TripRow row) { Rows.Add(row); }
        }

        public class TripRow : ProfileRowBase
        {
            internal TripRow(DataRowBuilder builder) : base(builder) { }

            public byte Enable { get { return Get<byte>(); } set { Set(value); } }
            public byte StartStopSpeed { get { return Get<byte>(); } set { Set(value); } }
            public ushort Timeout { get { return Get<ushort>(); } set { Set(value); } }
            public byte ContinuousCounting { get { return Get<byte>(); } set { Set(value); } }
            public uint Reserved1 { get { return Get<uint>(); } set { Set(value); } }
        }

        public class IButtonListDataTable : TableBase<IButtonListRow>
        {
            public IButtonListDataTable() : base("IButtonList", b => new IButtonListRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("IButtonListId", typeof(int));
                // Sent with (string)row[column]: every non-key column here must be a string.
                Add("IButtonId", typeof(string));
                // Several iButton rows per profile. IButtonListId must be unique within a profile.
                Key("IButtonListId", "ProfileNumber");
            }

            public IButtonListRow NewIButtonListRow() { return (IButtonListRow)NewRow(); }
            public void AddIButtonListRow(IButtonListRow row) { Rows.Add(row); }
        }

        public class IButtonListRow : ProfileRowBase
        {
            internal IButtonListRow(DataRowBuilder builder) : base(builder) { }

            public int IButtonListId { get { return Get<int>(); } set { Set(value); } }
            public string IButtonId { get { return Get<string>(); } set { Set(value); } }
        }

        public class SecurnumDataTable : TableBase<SecurnumRow>
        {
            public SecurnumDataTable() : base("Securnum", b => new SecurnumRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("SecurnumId", typeof(int));
                Add("AuthPhoneNum", typeof(string));
                // Several authorised numbers per profile, one row per SecurnumId within each
                // profile.
                Key("SecurnumId", "ProfileNumber");
            }

            public SecurnumRow NewSecurnumRow() { return (SecurnumRow)NewRow(); }
            public void AddSecurnumRow(SecurnumRow row) { Rows.Add(row); }
        }

        public class SecurnumRow : ProfileRowBase
        {
            internal SecurnumRow(DataRowBuilder builder) : base(builder) { }

            public int SecurnumId { get { return Get<int>(); } set { Set(value); } }
            public string AuthPhoneNum { get { return Get<string>(); } set { Set(value); } }
        }

        public class AutoGeofencingDataTable : TableBase<AutoGeofencingRow>
        {
            public AutoGeofencingDataTable() : base("AutoGeofencing", b => new AutoGeofencingRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("DeactivateBy", typeof(byte));
                Add("Active", typeof(byte));
                Add("ActivationTimeout", typeof(ushort));
                Add("Priority", typeof(byte));
                Add("Event", typeof(byte));
                // Radius is a uint with no default, like every column in this table.
                Add("Radius", typeof(uint));
                Add("Reserved1", typeof(byte));
                Add("Reserved2", typeof(byte));
                Key("ProfileNumber");
            }

            public AutoGeofencingRow NewAutoGeofencingRow() { return (AutoGeofencingRow)NewRow(); }
            public void AddAutoGeofencingRow(AutoGeofencingRow row) { Rows.Add(row); }
        }

        public class AutoGeofencingRow : ProfileRowBase
        {
            internal AutoGeofencingRow(DataRowBuilder builder) : base(builder) { }

            public byte DeactivateBy { get { return Get<byte>(); } set { Set(value); } }
            public byte Active { get { return Get<byte>(); } set { Set(value); } }
            public ushort ActivationTimeout { get { return Get<ushort>(); } set { Set(value); } }
            public byte Priority { get { return Get<byte>(); } set { Set(value); } }
            public byte Event { get { return Get<byte>(); } set { Set(value); } }
            public uint Radius { get { return Get<uint>(); } set { Set(value); } }
            public byte Reserved1 { get { return Get<byte>(); } set { Set(value); } }
            public byte Reserved2 { get { return Get<byte>(); } set { Set(value); } }
        }

        public class GsmDataTable : TableBase<GsmRow>
        {
            public GsmDataTable() : base("Gsm", b => new GsmRow(b))
            {
                Add("ProfileNumber", typeof(int));
                // Add converts the defaults, so ServerResponseTmo becomes the short 300 and
                // TransferProtocol becomes the byte 0.
                Add("ServerResponseTmo", typeof(short), 300);
                Add("TransferProtocol", typeof(byte), 0);
                Key("ProfileNumber");
            }

            public GsmRow NewGsmRow() { return (GsmRow)NewRow(); }
            public void AddGsmRow(GsmRow row) { Rows.Add(row); }
        }

        public class GsmRow : ProfileRowBase
        {
            internal GsmRow(DataRowBuilder builder) : base(builder) { }

            public short ServerResponseTmo { get { return Get<short>(); } set { Set(value); } }
            public byte TransferProtocol { get { return Get<byte>(); } set { Set(value); } }
        }

        public class IODataTable : TableBase<IORow>
        {
            public IODataTable() : base("IO", b => new IORow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("IOId", typeof(int));
                Add("Enable", typeof(byte), 0);
                Add("Priority", typeof(byte), 0);
                Add("HighLevel", typeof(int), 0);
                Add("LowLevel", typeof(int), 0);
                // A new IO row starts disabled, with priority 0, both levels at 0, GenerateEvent 3
                // and AvgCounter 10u.
                Add("GenerateEvent", typeof(byte), 3);
                Add("AvgCounter", typeof(uint), 10);
                // Rows come back from Select in key order, that is by IOId, then by profile.
                Key("IOId", "ProfileNumber");
            }

            public IORow NewIORow() { return (IORow)NewRow(); }
            public void AddIORow(IORow row) { Rows.Add(row); }
        }

        public class IORow : ProfileRowBase
        {
            internal IORow(DataRowBuilder builder) : base(builder) { }

            public int IOId { get { return Get<int>(); } set { Set(value); } }
            public byte Enable { get { return Get<byte>(); } set { Set(value); } }
            public byte Priority { get { return Get<byte>(); } set { Set(value); } }
            public int HighLevel { get { return Get<int>(); } set { Set(value); } }
            public int LowLevel { get { return Get<int>(); } set { Set(value); } }
            public byte GenerateEvent { get { return Get<byte>(); } set { Set(value); } }
            public uint AvgCounter { get { return Get<uint>(); } set { Set(value); } }
        }

        public class CANConfigDataTable : TableBase<CANConfigRow>
        {
            public CANConfigDataTable() : base("CANConfig", b => new CANConfigRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("CANConfigId", typeof(int));
                Add("ID_type", typeof(byte), 0);
                // Output_Data_Mask and CAN_ID are kept as text with no default. Only ID_type and
                // Enabled default to 0.
                Add("Output_Data_Mask", typeof(string));
                Add("CAN_ID", typeof(string));
                Add("Enabled", typeof(byte), 0);
                Key("CANConfigId", "ProfileNumber");
            }

            public CANConfigRow NewCANConfigRow() { return (CANConfigRow)NewRow(); }
            public void AddCANConfigRow(CANConfigRow row) { Rows.Add(row); }
        }

        public class CANConfigRow : ProfileRowBase
        {
            internal CANConfigRow(DataRowBuilder builder) : base(builder) { }

            public int CANConfigId { get { return Get<int>(); } set { Set(value); } }
            public byte ID_type { get { return Get<byte>(); } set { Set(value); } }
            public string Output_Data_Mask { get { return Get<string>(); } set { Set(value); } }
            public string CAN_ID { get { return Get<string>(); } set { Set(value); } }
            public byte Enabled { get { return Get<byte>(); } set { Set(value); } }
        }

        public class OperatorsListDataTable : TableBase<OperatorsListRow>
        {
            public OperatorsListDataTable() : base("OperatorsList", b => new OperatorsListRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("OperatorId", typeof(int));
                Add("Code", typeof(string));
                // Several operator codes per profile, one row per OperatorId within each profile.
                Key("OperatorId", "ProfileNumber");
            }

            public OperatorsListRow NewOperatorsListRow() { return (OperatorsListRow)NewRow(); }
            public void AddOperatorsListRow(OperatorsListRow row) { Rows.Add(row); }
        }

        public class OperatorsListRow : ProfileRowBase
        {
            internal OperatorsListRow(DataRowBuilder builder) : base(builder) { }

            public int OperatorId { get { return Get<int>(); } set { Set(value); } }
            public string Code { get { return Get<string>(); } set { Set(value); } }
        }

        public class OperatorTimeStepDataTable : TableBase<OperatorTimeStepRow>
        {
            public OperatorTimeStepDataTable() : base("OperatorTimeStep", b => new OperatorTimeStepRow(b))
            {
                Add("ProfileNumber", typeof(int));
                // One row per profile, holding a single uint with no default.
                Add("TimeStep", typeof(uint));
                Key("ProfileNumber");
            }

            public OperatorTimeStepRow NewOperatorTimeStepRow() { return (OperatorTimeStepRow)NewRow(); }
            public void AddOperatorTimeStepRow(OperatorTimeStepRow row) { Rows.Add(row); }
        }

        public class OperatorTimeStepRow : ProfileRowBase
        {
            internal OperatorTimeStepRow(DataRowBuilder builder) : base(builder) { }

            public uint TimeStep { get { return Get<uint>(); } set { Set(value); } }
        }

        public class FMSDataTable : TableBase<FMSRow>
        {
            public FMSDataTable() : base("FMS", b => new FMSRow(b))
            {
                Add("ProfileNumber", typeof(int));
                Add("FMSId", typeof(int));
                Add("SendData", typeof(byte), 0);
                Add("DataAcquisition", typeof(byte), 0);
                // Add converts the int 0 default to 0m for both decimal columns.
                Add("Low", typeof(decimal), 0);
                Add("High", typeof(decimal), 0);
                // One row per FMSId within each profile.
                Key("FMSId", "ProfileNumber");
            }

            public FMSRow NewFMSRow() { return (FMSRow)NewRow(); }
            public void AddFMSRow(FMSRow row) { Rows.Add(row); }
        }

        public class FMSRow : ProfileRowBase
        {
            internal FMSRow(DataRowBuilder builder) : base(builder) { }

            public int FMSId { get { return Get<int>(); } set { Set(value); } }
            public byte SendData { get { return Get<byte>(); } set { Set(value); } }
            public byte DataAcquisition { get { return Get<byte>(); } set { Set(value); } }
            public decimal Low { get { return Get<decimal>(); } set { Set(value); } }
            public decimal High { get { return Get<decimal>(); } set { Set(value); } }
        }

        /// <summary>
        /// The device's global parameters, one row per GlobalType, keyed by the GlobalType number
        /// as invariant text and kept in that order.
        /// </summary>
        public class GlobalParametersDataTable : TableBase<GlobalParametersRow>
        {
            /// <summary>
            /// One set command per section, mirroring the S:get_param reply; {n} is the value of
            /// the row with Id n.
            /// </summary>
            private static readonly string[] RequestFormats =
            {
                "S:PrChOnEvent:{1}", "S:Voice:{2},{3}", "S:Call:{4},{5},{6},{7}", "S:Ain:{8},{9}",
                "S:StatNav:{10}", "S:Records:{11},{12}", "S:GNSS:{13}", "S:Axl:{14},{15}",
                "S:COM1:{16},{17}", "S:COM2:{18},{19},{20},{21},{22},{23},{24}", "S:Odometer:{25},{26}",
                "S:Garmin:{27},{28},{29},{30},{31},{32},{33}", "S:NetworkPing:{34}", "S:LLS_Mode:{38}",
                "S:BackupProfileMode:{39}", "S:TSensor:{35},{36},{37}", "S:DismissTS:{40}"
            };

            public GlobalParametersDataTable() : base("GlobalParameters", b => new GlobalParametersRow(b))
            {
                // Id is a string, so lookups use the invariant decimal text of the GlobalType
                // number, for example "3" rather than 3.
                Add("Id", typeof(string));
                Add("Value", typeof(string));
                Key("Id");
            }

            public GlobalParametersRow NewGlobalParametersRow() { return (GlobalParametersRow)NewRow(); }

            /// <summary>
            /// Searches on the primary key set by Key("Id"). It returns null when no row has that
            /// Id.
            /// </summary>
            public GlobalParametersRow FindById(string id) { return (GlobalParametersRow)Rows.Find(id); }

            public void AddGlobalParameter(GlobalType type, string value)
            {
                var row = NewGlobalParametersRow();
                // SpeakerLvl, for example, is stored under Id "3". Adding the same GlobalType
                // twice throws ConstraintException from the key.
                row.Id = ((int)type).ToString(CultureInfo.InvariantCulture);
                row.Value = value;
                Rows.Add(row);
            }

            /// <summary>
            /// The set commands, each with the request end token; a missing value is sent empty.
            /// </summary>
            public IEnumerable<string> GetRequestStrings()
            {
                // GlobalType has 40 members, so the array has 41 slots. Slot 0 stays null and no
                // format refers to it, so slot n lines up with placeholder {n} up to {40}.
                var values = new object[Enum.GetValues(typeof(GlobalType)).Length + 1];
                for (var id = 1; id < values.Length; id++)
                {
                    var row = FindById(id.ToString(CultureInfo.InvariantCulture));
                    // A missing row or a DBNull value both become empty. With row "2" set to "5"
                    // and no row "3", the Voice command becomes "S:Voice:5,".
                    values[id] = row == null || row.IsNull("Value") ? string.Empty : row.Value;
                }
                // values is passed as the params array, so {n} reads values[n]. The commands come
                // out in RequestFormats order, which puts LLS_Mode and BackupProfileMode ahead of
                // TSensor, not in Id order. ToList fixes the strings at call time, so later table
                // edits do not change them.
                return RequestFormats.Select(f => string.Format(CultureInfo.InvariantCulture, f, values) + "\n").ToList();
            }
        }

        /// <summary>
        /// Has no ProfileNumber column, so it derives from RowBase instead of ProfileRowBase.
        /// </summary>
        public class GlobalParametersRow : RowBase
        {
            internal GlobalParametersRow(DataRowBuilder builder) : base(builder) { }

            public string Id { get { return Get<string>(); } set { Set(value); } }
            public string Value { get { return Get<string>(); } set { Set(value); } }
        }

        public class FMSDatDataTable : TableBase<FMSDatRow>
        {
            public FMSDatDataTable() : base("FMSDat", b => new FMSDatRow(b))
            {
                // Keyed by FMSDatId alone, so these rows are not split per profile.
                Add("FMSDatId", typeof(int));
                Add("Value", typeof(string));
                Key("FMSDatId");
            }

            public FMSDatRow NewFMSDatRow() { return (FMSDatRow)NewRow(); }
            public void AddFMSDatRow(FMSDatRow row) { Rows.Add(row); }
        }

        public class FMSDatRow : RowBase
        {
            internal FMSDatRow(DataRowBuilder builder) : base(builder) { }

            public int FMSDatId { get { return Get<int>(); } set { Set(value); } }
            public string Value { get { return Get<string>(); } set { Set(value); } }
        }
    }
}
