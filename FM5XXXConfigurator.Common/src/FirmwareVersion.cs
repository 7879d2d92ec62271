/*
 * Holds a three-part firmware version and converts it to and from dotted text. TryParse reads text
 * without throwing, and ToString writes each part zero-padded to two digits, so " 3.25.4 " reads
 * as 3, 25, 4 and prints as "03.25.04".
 */
using System;
using System.Globalization;

namespace FM5XXXConfigurator.Common
{
    /// <summary>
    /// Device firmware version as the device reports it, e.g. "03.25.04".
    /// </summary>
    public struct FirmwareVersion
    {
        public FirmwareVersion(int major, int minor, int revision)
        {
            Major = major;
            Minor = minor;
            Revision = revision;
        }

        public int Major { get; private set; }
        public int Minor { get; private set; }
        public int Revision { get; private set; }

        /// <summary>
        /// Accepts three dot-separated numbers; surrounding white space is ignored.
        /// </summary>
        public static bool TryParse(string s, out FirmwareVersion version)
        {
            version = default(FirmwareVersion);
            // Null becomes the empty string, which splits into one part and fails the count check,
            // so version stays at its zeroed default.
            var parts = (s ?? string.Empty).Trim().Split('.');
            int major, minor, revision;
            // NumberStyles.None takes digits only, so these all fail: signs, spaces inside the
            // text, empty parts such as "3..4", and values above int.MaxValue.
            if (parts.Length != 3
                || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out major)
                || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out minor)
                || !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out revision))
            {
                return false;
            }
            version = new FirmwareVersion(major, minor, revision);
            return true;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:D2}.{1:D2}.{2:D2}", Major, Minor, Revision);
        }
    }
}
