namespace FM5XXXConfigurator.Protocol
{
    using System;
    using System.IO.Ports;
    using System.Text;

    /// <summary>
    /// Provides serial port settings, timeouts and attempt counts.
    /// </summary>
    internal class GpsSerialPortConstants
    {
        #region Constants

        /// <summary>
        /// Gets the read FMS attempts count.
        /// </summary>
        /// <value>The read FMS attempts count.</value>
        public const int FMS_READ_ATTEMPTS = 5;

        /// <summary>
        /// Gets the read profile attempts count.
        /// </summary>
        /// <value>The read profile attempts count.</value>
        public const int PROFILE_READ_ATTEMPS = 4;

        /// <summary>
        /// Gets encoding.
        /// </summary>
        /// <value>ASCII encoding.</value>
        public static readonly Encoding Encoding = Encoding.ASCII;

        /// <summary>
        /// Gets data bits.
        /// </summary>
        /// <value>Data bits.</value>
        public static readonly int DataBits = 8;

        /// <summary>
        /// Gets baud rate.
        /// </summary>
        /// <value>Baud rate.</value>
        public static readonly int BaudRate = 115200;

        /// <summary>
        /// Gets parity.
        /// </summary>
        /// <value>Parity.</value>
        public static readonly Parity Parity = Parity.None;

        /// <summary>
        /// Gets stop bits.
        /// </summary>
        /// <value>Stop bits.</value>
        public static readonly StopBits StopBits = StopBits.One;

        /// <summary>
        /// Gets handshake.
        /// </summary>
        /// <value>Handshake.</value>
        public static readonly Handshake Handshake = Handshake.None;

        /// <summary>
        /// Gets wait ping timeout.
        /// </summary>
        /// <value>Wait ping timeout.</value>
        public static readonly int WaitPingTimeout = 1000;

        /// <summary>
        /// Gets read profile timeout.
        /// </summary>
        /// <value>Read profile timeout.</value>
        public static readonly int ReadProfileTimeout = 3000;

        /// <summary>
        /// Gets the after packet sent timeout.
        /// </summary>
        /// <value>The after packet sent timeout.</value>
        public static readonly int AfterPacketSentTimeout = 1500;

        /// <summary>
        /// Gets the after profile sent timeout.
        /// </summary>
        /// <value>The after profile sent timeout.</value>
        public static readonly int AfterProfileSentTimeout = 250;

        /// <summary>
        /// Gets the device flashing timeout.
        /// </summary>
        /// <value>The device flashing timeout.</value>
        public static readonly int DeviceFlashingTimeout = 10000;

        /// <summary>
        /// Gets the wait IMEI timeout.
        /// </summary>
        /// <value>The wait IMEI timeout.</value>
        public static readonly int WaitImeiTimeout = 2000;

        /// <summary>
        /// Gets the wait Version timeout.
        /// </summary>
        /// <value>The wait Version timeout.</value>
        public static readonly int WaitVersionTimeout = 2000;

        /// <summary>
        /// Gets the wait SIM PIN state timeout.
        /// </summary>
        /// <value>The wait SIM PIN state timeout.</value>
        public static readonly int WaitSimPinStateTimeout = 2000;

        /// <summary>
        /// Gets the wait SIM PIN registration timeout.
        /// </summary>
        /// <value>The wait SIM PIN registration timeout.</value>
        public static readonly int WaitRegSimPinTimeout = 2000;

        /// <summary>
        /// Gets the wait cfg.addkeyword response timeout.
        /// </summary>
        /// <value>The wait cfg.addkeyword response timeout.</value>
        public static readonly int WaitAddKeywordResponseTimeout = 7000;

        /// <summary>
        /// Gets the wait code timeout.
        /// </summary>
        /// <value>The wait code timeout.</value>
        public static readonly int WaitCodeTimeout = 1000;

        /// <summary>
        /// Gets wait LLS write response timeout.
        /// </summary>
        /// <value>Wait LLS write response timeout.</value>
        public static readonly int WaitLlsWriteResponseTimeout = 200;

        /// <summary>
        /// Gets wait reset notice timeout.
        /// </summary>
        /// <value>Wait reset notice timeout.</value>
        public static readonly int WaitResetInitiatedTimeout = 800;

        /// <summary>
        /// Gets after reset notice timeout.
        /// </summary>
        /// <value>After reset notice timeout.</value>
        public static readonly int AfterResetInitiatedTimeout = 20000;

        /// <summary>
        /// Gets the wait read info timeout.
        /// </summary>
        /// <value>The wait read info timeout.</value>
        public static readonly int WaitReadInfoTimeout = 1000;

        /// <summary>
        /// Gets the wait unlock timeout.
        /// </summary>
        /// <value>The wait unlock timeout.</value>
        public static readonly int WaitUnlockTimeout = 3000;

        /// <summary>
        /// Gets the number of attempts to connect.
        /// </summary>
        /// <value>The number of attempts to connect.</value>
        public static readonly int ConnectionAttempts = 3;

        /// <summary>
        /// Gets the wait connect timeout.
        /// </summary>
        /// <value>The wait connect timeout.</value>
        public static readonly int WaitConnectTimeout = 1500;

        /// <summary>
        /// Gets the read actual profile timeout.
        /// </summary>
        /// <value>The read actual profile timeout.</value>
        public static readonly int ReadActualProfileTimeout = 2000;

        /// <summary>
        /// Gets the read parameters timeout.
        /// </summary>
        /// <value>The read parameters timeout.</value>
        public static readonly int ReadParametersTimeout = 1000;

        /// <summary>
        /// Gets the write params timeout.
        /// </summary>
        /// <value>The write params timeout.</value>
        public static readonly int WriteParametersTimeout = 5000;

        /// <summary>
        /// Gets the modem setup timeout.
        /// </summary>
        /// <value>The modem setup timeout.</value>
        public static readonly int ModemSetupTimeout = 60000;

        /// <summary>
        /// Gets the wait UART bootloader mode timeout.
        /// </summary>
        /// <value>The wait UART bootloader mode timeout.</value>
        public static readonly int WaitUARTBootModeTimeout = 10000;

        /// <summary>
        /// Gets the wait packet reception timeout.
        /// </summary>
        /// <value>The wait packet reception timeout.</value>
        public static readonly int WaitYModemPacketTimeout = 10000;

        /// <summary>
        /// Gets the read FMS params timeout.
        /// </summary>
        /// <value>The read FMS params timeout.</value>
        public static readonly int ReadFMSParametersTimeout = 2000;

        /// <summary>
        /// Gets the wait records info timeout.
        /// </summary>
        /// <value>The wait records info timeout.</value>
        public static readonly int WaitRecordsInfoTimeout = 2000;

        /// <summary>
        /// Gets the wait records data timeout.
        /// </summary>
        /// <value>The wait records data timeout.</value>
        public static readonly int WaitRecordsDataTimeout = 5000;

        /// <summary>
        /// Gets the wait flash manufacturer.
        /// </summary>
        /// <value>The wait flash manufacturer.</value>
        public static readonly int WaitFlashManufacturer = 5000;

        /// <summary>
        /// Gets the backup profile timeout.
        /// </summary>
        /// <value>The backup profile timeout.</value>
        public static readonly int BackupProfileTimeout = 5000;

        /// <summary>
        /// Gets the backup restore timeout.
        /// </summary>
        /// <value>The backup restore timeout.</value>
        public static readonly int RestoreProfileTimeout = 10000;

        #endregion
    }
}
