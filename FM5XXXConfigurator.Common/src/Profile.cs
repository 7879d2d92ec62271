/*
 * Holds a whole device configuration as a typed data set: a Profile table whose rows are found by
 * profile number, one table per settings group, and relations between them. The constructor builds
 * the set by calling InitClass between BeginInit and EndInit, and the read-only properties hand
 * out the tables it holds. Parsers check HasOneProfileData or HasFourProfileData to tell a
 * single-profile reply from a full configuration. The Id methods count a profile's rows in a
 * many-rows table to give the index of the next row to add.
 */
using System.Data;

namespace FM5XXXConfigurator.Common
{
    // The rest of the typed data set beside Profile.Designer.cs: fields, constructor, table
    // properties and the members the parsers and panels call. No qualified "System." expression
    // may stand in this class, because the simple name System binds to the System table property.
    public partial class Profile
    {
        /// <summary>
        /// Backing fields of the table properties below; each property returns its field with no
        /// check, so a caller gets whatever construction stored there.
        /// </summary>
        private ProfileDataTable tableProfile;
        private SystemDataTable tableSystem;
        private sModesDataTable tablesModes;
        private GeofencingDataTable tableGeofencing;
        private FrameDataTable tableFrame;
        private GPRSDataTable tableGPRS;
        private SSMSWTimeDataTable tableSSMSWTime;
        private SmsDataTable tableSms;
        private ScenariosDataTable tableScenarios;
        private TripDataTable tableTrip;
        private IButtonListDataTable tableIButtonList;
        private SecurnumDataTable tableSecurnum;
        private AutoGeofencingDataTable tableAutoGeofencing;
        private GsmDataTable tableGsm;
        private IODataTable tableIO;
        private CANConfigDataTable tableCANConfig;
        private OperatorsListDataTable tableOperatorsList;
        private OperatorTimeStepDataTable tableOperatorTimeStep;
        private FMSDataTable tableFMS;
        private GlobalParametersDataTable tableGlobalParameters;
        private FMSDatDataTable tableFMSDat;

        private DataRelation relationFK_Profile_System;
        private DataRelation relationFK_Profile_sModes;
        private DataRelation relationFK_Profile_Geofence;
        private DataRelation relationFK_Geofencing_Frame;
        private DataRelation relationFK_Profile_Gprs;
        private DataRelation relationFK_Profile_SmsWTime;
        private DataRelation relationFK_Profile_Sms;
        private DataRelation relationFK_Profile_Scenarios;
        private DataRelation relationFK_Profile_Trip;
        private DataRelation relationFK_Profile_IButton;
        private DataRelation relationFK_Profile_Securnum;
        private DataRelation relationProfile_AutoGeofence;
        private DataRelation relationFK_Profile_Gsm;
        private DataRelation relationFK_Profile_IO;
        private DataRelation relationFK_Profile_CANConfig;
        private DataRelation relationFK_Profile_OperatorsList;
        private DataRelation relationFK_Profile_OperatorTimeStep;
        private DataRelation relationFK_Profile_FMS;

        /// <summary>
        /// InitClass runs inside BeginInit and EndInit, so the set is in its initializing state the
        /// whole time InitClass runs.
        /// </summary>
        public Profile()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>
        /// Each property returns the stored table object itself, not a copy, so a change made
        /// through one reader is seen by every other reader of that property.
        /// </summary>
        public ProfileDataTable _Profile { get { return tableProfile; } }
        public SystemDataTable System { get { return tableSystem; } }
        public sModesDataTable sModes { get { return tablesModes; } }
        public GeofencingDataTable Geofencing { get { return tableGeofencing; } }
        public FrameDataTable Frame { get { return tableFrame; } }
        public GPRSDataTable GPRS { get { return tableGPRS; } }
        public SSMSWTimeDataTable SSMSWTime { get { return tableSSMSWTime; } }
        public SmsDataTable Sms { get { return tableSms; } }
        public ScenariosDataTable Scenarios { get { return tableScenarios; } }
        public TripDataTable Trip { get { return tableTrip; } }
        public IButtonListDataTable IButtonList { get { return tableIButtonList; } }
        public SecurnumDataTable Securnum { get { return tableSecurnum; } }
        public AutoGeofencingDataTable AutoGeofencing { get { return tableAutoGeofencing; } }
        public GsmDataTable Gsm { get { return tableGsm; } }
        public IODataTable IO { get { return tableIO; } }
        public CANConfigDataTable CANConfig { get { return tableCANConfig; } }
        public OperatorsListDataTable OperatorsList { get { return tableOperatorsList; } }
        public OperatorTimeStepDataTable OperatorTimeStep { get { return tableOperatorTimeStep; } }
        public FMSDataTable FMS { get { return tableFMS; } }
        public GlobalParametersDataTable GlobalParameters { get { return tableGlobalParameters; } }
        public FMSDatDataTable FMSDat { get { return tableFMSDat; } }

        /// <summary>
        /// Holds one profile, as a single get_profile reply leaves it.
        /// </summary>
        public bool HasOneProfileData
        {
            // True for exactly one row, whatever its profile number: a set holding only profile 3
            // counts, and so does one holding only profile 1.
            get { return tableProfile.Rows.Count == 1; }
        }

        /// <summary>
        /// Holds profiles 1 to 4, a whole device configuration.
        /// </summary>
        public bool HasFourProfileData
        {
            get
            {
                // The count test comes first, so profiles 1 to 4 plus a fifth row fail here.
                // Exactly four rows can still fail below if a number is missing: with rows 1, 2, 3
                // and 5, Find(4) returns null.
                if (tableProfile.Rows.Count != 4)
                {
                    return false;
                }
                for (var profileNumber = 1; profileNumber <= 4; profileNumber++)
                {
                    // Rows.Find looks up by the table's primary key, so the Profile table needs
                    // one on the profile number for this test to work; without a primary key Find
                    // throws.
                    if (tableProfile.Rows.Find(profileNumber) == null)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        // The next 0-based index of a many-rows table within one profile: the number of rows the
        // profile already has there.
        public int FrameId(int profileNumber) { return NextId(tableFrame, profileNumber); }
        public int SecurnumId(int profileNumber) { return NextId(tableSecurnum, profileNumber); }
        public int IButtonListId(int profileNumber) { return NextId(tableIButtonList, profileNumber); }
        public int OperatorListId(int profileNumber) { return NextId(tableOperatorsList, profileNumber); }
        public int IOId(int profileNumber) { return NextId(tableIO, profileNumber); }
        public int CanConfigId(int profileNumber) { return NextId(tableCANConfig, profileNumber); }
        public int FMSId(int profileNumber) { return NextId(tableFMS, profileNumber); }

        /// <summary>
        /// Counts the current rows whose ProfileNumber equals the given number; rows of other
        /// profiles and rows marked deleted are left out. For example, profile 2 with three Frame
        /// rows gives 3, and a profile with no rows gives 0. The filter text is built from an int,
        /// so no quoting is needed.
        /// </summary>
        private static int NextId(DataTable table, int profileNumber)
        {
            return table.Select("ProfileNumber=" + profileNumber).Length;
        }
    }
}
