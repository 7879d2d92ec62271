/*
 * Checks ProfileReader.ReadFile against XML files that Profile.WriteXml saves into a temporary
 * directory; the constructor creates that directory and Dispose deletes it. MakeProfile builds a
 * Profile with the requested number of profiles, where each profile gets _Profile, System,
 * Geofencing, two Frame and one FMS rows, plus two global parameters for the whole set. Write
 * saves a profile under a file name and returns its path. One reader is used for a schema-breaking
 * file, a four-profile file, a three-profile file and an empty profile, in that order, followed by
 * a missing path.
 */
using System;
using System.IO;
using FM5XXXConfigurator.Common;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    public class ProfileReaderTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each test instance writes to a
        /// directory of its own.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ProfileReaderTests" + Guid.NewGuid().ToString("N"));

        public ProfileReaderTests() { Directory.CreateDirectory(_dir); }

        /// <summary>
        /// The delete is recursive, so the XML files written by the tests go with the directory.
        /// </summary>
        public void Dispose() { Directory.Delete(_dir, true); }

        // A profile set with rows in a one-row table, a nested many-rows table and the globals.
        private static Profile MakeProfile(int profileCount)
        {
            var profile = new Profile();
            for (var n = 1; n <= profileCount; n++)
            {
                var row = profile._Profile.NewProfileRow();
                row.ProfileNumber = n;
                row.Version = "0";
                profile._Profile.AddProfileRow(row);
                var system = profile.System.NewSystemRow();
                system.ProfileNumber = n;
                // SleepTmo is 60, 120, 180 and 240 for four profiles, so rows put under the wrong
                // profile number would change the XML comparison.
                system.SleepTmo = (short)(60 * n);
                system.Reserved5 = "abc";
                profile.System.AddSystemRow(system);
                var geofencing = profile.Geofencing.NewGeofencingRow();
                geofencing.ProfileNumber = n;
                geofencing.FrameBorderSize = 1000;
                profile.Geofencing.AddGeofencingRow(geofencing);
                for (var i = 0; i < 2; i++)
                {
                    var frame = profile.Frame.NewFrameRow();
                    frame.ProfileNumber = n;
                    frame.FrameId = profile.FrameId(n);
                    // X1 is 54.5 and 55.5, so the two frames of one profile differ.
                    frame.X1 = 54.5 + i;
                    profile.Frame.AddFrameRow(frame);
                }
                var fms = profile.FMS.NewFMSRow();
                fms.ProfileNumber = n;
                fms.FMSId = profile.FMSId(n);
                // A negative value with two decimal places, read back on the fourth profile after
                // the round trip.
                fms.Low = -5.25m;
                profile.FMS.AddFMSRow(fms);
            }
            profile.GlobalParameters.AddGlobalParameter(GlobalType.PrChOnEvent, "1");
            profile.GlobalParameters.AddGlobalParameter(GlobalType.CallNumber, "+37060000000");
            return profile;
        }

        private string Write(Profile profile, string name)
        {
            var path = Path.Combine(_dir, name);
            profile.WriteXml(path);
            return path;
        }

        [Fact]
        public void ReadFile_FourProfilesRoundTrip_FewerGiveNoData_SchemaBreakGivesNotValid()
        {
            var written = MakeProfile(4);
            var good = Write(written, "four.xml");
            var three = Write(MakeProfile(3), "three.xml");
            // An element the schema does not declare; on a three-profile file, so that an invalid
            // file is reported as such before the missing data.
            var broken = Path.Combine(_dir, "broken.xml");
            // Replace changes the Version element of every one of the three profiles.
            File.WriteAllText(broken, File.ReadAllText(three).Replace("<Version>0</Version>", "<Revision>0</Revision>"));

            using (var reader = new ProfileReader())
            {
                Assert.Equal(ProfileReaderResult.FileNotValid, reader.ReadFile(broken));
                // The same reader after a failure: the earlier validation event must not carry over.
                Assert.Equal(ProfileReaderResult.Ok, reader.ReadFile(good));
                // GetXml of the written and read profiles must match exactly, so every table and
                // value has to survive the round trip.
                Assert.Equal(written.GetXml(), reader.Profile.GetXml());
                // FMS[3] is the fourth FMS row, the one added for profile 4.
                Assert.Equal(-5.25m, reader.Profile.FMS[3].Low);
                // FindById takes the enum's numeric value as a string.
                Assert.Equal("+37060000000", reader.Profile.GlobalParameters.FindById(((int)GlobalType.CallNumber).ToString()).Value);
                // Three valid profiles and an empty profile both give NoData, not FileNotValid.
                Assert.Equal(ProfileReaderResult.NoData, reader.ReadFile(three));
                Assert.Equal(ProfileReaderResult.NoData, reader.ReadFile(Write(new Profile(), "empty.xml")));
            }
        }

        [Fact]
        public void ReadFile_MissingFile_Throws()
        {
            using (var reader = new ProfileReader())
            {
                // Assert.Throws requires exactly ArgumentException, so a derived exception type
                // would fail the test.
                Assert.Throws<ArgumentException>(() => reader.ReadFile(Path.Combine(_dir, "none.xml")));
            }
        }
    }
}
