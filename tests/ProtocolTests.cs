/*
 * Runs canned device replies through the protocol parsers and checks the tables they fill.
 * ReadProfile joins the 18 profile packets and lets ProfileResponseBuilder split them again. It
 * numbers the packets from 1 and passes them to ProfileParseInvoker.Fill for profile 1. Fill
 * reports whether all input parsed and returns a map from each rejected packet to the default text
 * that replaced it. The tests compare the requests from SetProfileDataInvoker with the reply
 * lines, damage or stretch single sections, check that global parameters come back out as the
 * lines they were read from, and check the FMSDAT field count and a sensor reading.
 */
using System.Collections.Generic;
using System.Linq;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol;
using FM5XXXConfigurator.Protocol.Parsing;
using FM5XXXConfigurator.Protocol.Requesting;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Joins copies with commas: Rep("1,0", 2) gives "1,0,1,0".
        /// </summary>
        private static string Rep(string item, int count) => string.Join(",", Enumerable.Repeat(item, count));

        // The 18 reply packets of P:get_profile1, in the order the device sends them.
        private static readonly string[] ProfileReply =
        {
            "P:Start_Profile:1\r",
            "P:SSystem:1,60,0,0,0,0,1,30000,14000,abc\r",
            "P:SDataAcquisition:30,5,10,2,60,127," + Rep("255", 19) + "\r",
            "P:SGeofence:1000," + Rep("1,2,1,54.5,25.25,-1.5,0.75", 20) + "\r",
            "P:SGsm:300,1\r",
            "P:SGprs:1,,internet,user,pass,example.org,12050,0,100,1,10,0\r",
            "P:SSms:1,login,password\r",
            "P:SSecurnum:+37060000000,,,,,,,,,\r",
            "P:SSMSWTime:127," + Rep("0", 19) + "\r",
            "P:SOperator:24601," + Rep("0", 49) + ",360000\r",
            "P:STrip:1,5,60,1,0\r",
            "P:SAutogeofence:0,1,60,1,2,100,0,0\r",
            "P:SScenarios:1,90,22,25,21,8,8,8,1,1,1,0,0,0\r",
            "P:SIbuttons:" + Rep("0123456789ABCDEF", 50) + "\r",
            "P:IO:" + Rep("1,0,-5,10,3,10", 37) + "\r",
            "P:CAN:250,1," + Rep("1,1A2B,FF00,3", 10) + "\r",
            // Negative FMS limits: DecimalToString used to send them as 0.
            "P:FMS:250,1," + Rep("1,2,-5,100", 53) + "\r",
            "P:Version:1.00\r"
        };

        // As GpsSerialPort.CollectProfileResponses and AppendProfile join them.
        private static Profile ReadProfile(string[] reply, out bool suppliedInputParsed, out Dictionary<string, string> validated)
        {
            var builder = new ProfileResponseBuilder();
            Assert.True(builder.TryBuild(string.Concat(reply)));
            var responses = new Dictionary<short, IResponsePacket>();
            // Pre-increment numbers the first packet 1.
            short id = 0;
            while (builder.HasProfileResponse)
                responses.Add(++id, builder.GetProfileResponse());
            // One response per entry of the reply array.
            Assert.Equal(18, responses.Count);

            var profile = new Profile();
            Assert.True(new ProfileParseInvoker().Fill(responses, profile, 1, out suppliedInputParsed, out validated));
            return profile;
        }

        [Fact]
        public void ProfileReadFillsEveryTableAndWritesTheSameSectionsBack()
        {
            var profile = ReadProfile(ProfileReply, out var parsed, out var validated);
            Assert.True(parsed);
            Assert.Empty(validated);
            Assert.True(profile.HasOneProfileData);
            // GlobalParameters and FMSDat are the only tables allowed to stay empty after a
            // profile read.
            foreach (System.Data.DataTable table in profile.Tables)
                if (table.TableName != "GlobalParameters" && table.TableName != "FMSDat")
                    Assert.True(table.Rows.Count > 0, table.TableName + " is empty");

            // Requests end in '\n' and reply lines end in '\r'. Both are trimmed and sorted, so
            // order is ignored, but each section must be written back as the same text.
            // Skip(1).Take(16) drops Start_Profile and Version.
            var sent = new SetProfileDataInvoker(profile, 1).Packets.Select(p => p.Request.TrimEnd('\n')).OrderBy(s => s);
            var read = ProfileReply.Skip(1).Take(16).Select(s => s.TrimEnd('\r')).OrderBy(s => s);
            Assert.Equal(read, sent);
        }

        [Fact]
        public void GarbledSectionsAreReplacedByTheirDefaultsAndReported()
        {
            var reply = (string[])ProfileReply.Clone();
            // Two fields where the full packet has 25; the Gsm line below has a non-numeric field,
            // and the SIbuttons line has two entries instead of 50.
            reply[2] = "P:SDataAcquisition:30,5\r";
            reply[4] = "P:SGsm:x\r";
            reply[13] = "P:SIbuttons:0,0\r";

            var profile = ReadProfile(reply, out var parsed, out var validated);
            Assert.False(parsed);
            // The keys are the rejected packets, in this order, and each value is the default line
            // that was used in its place.
            Assert.Equal(new[] { reply[2], reply[4], reply[13] }, validated.Keys);
            Assert.Equal("P:SGsm:300,0\r", validated[reply[4]]);
            Assert.Single(profile.sModes.Rows);
            // 300 is the first field of the default Gsm line.
            Assert.Equal((short)300, profile.Gsm[0].ServerResponseTmo);
            // The defaults give 50 iButton rows, the same count as the full packet.
            Assert.Equal(50, profile.IButtonList.Rows.Count);
        }

        // Both patterns allow these: an empty operator code and a comma after the last CAN entry.
        [Fact]
        public void EmptyOperatorCodesAndATrailingCanCommaAreRead()
        {
            var reply = (string[])ProfileReply.Clone();
            // An empty second code followed by 48 zeros keeps the total at 50 codes, the same as
            // the original 1 plus 49.
            reply[9] = "P:SOperator:24601,," + Rep("0", 48) + ",360000\r";
            reply[15] = "P:CAN:250,1," + Rep("1,1A2B,FF00,3", 10) + ",\r";

            var profile = ReadProfile(reply, out var parsed, out _);
            Assert.True(parsed);
            // The empty code is kept as an empty string, not skipped.
            Assert.Equal(new[] { "24601", "", "0" }, profile.OperatorsList.Take(3).Select(r => r.Code));
            Assert.Equal(10, profile.CANConfig.Rows.Count);
        }

        [Fact]
        public void GlobalParametersReplyFillsTheRowsAndGivesTheWriteBackLines()
        {
            // The lines end in '\r', '\r\n' or a doubled '\r', which the parser must all accept.
            const string reply = "S:PrChOnEvent:1\rS:Voice:5,6\rS:Call:+37060000000,0,1,3\rS:Ain:0,1\rS:StatNav:0\rS:Records:0,30\rS:GNSS:2\rS:Axl:10,3\r"
                + "S:COM1:0,4\r\nS:COM2:-1,5,0,10,0,,7\r\nS:Odometer:0,100\r\nS:Garmin:0,1,0,,,,\r\nS:NetworkPing:60\r\nS:LLS_Mode:1\r\nS:BackupProfileMode:0\r\n"
                + "S:TSensor:0,1,2\rS:DismissTS:1\r\r";

            var response = new GetGlobalParametersResponse(reply);
            Assert.True(response.IsValid);
            var globals = response.Profile.GlobalParameters;
            // 40 is the number of comma-separated fields across the 17 lines, empty ones included;
            // for example, COM2 and Garmin give seven fields each.
            Assert.Equal(40, globals.Rows.Count);
            Assert.Equal("+37060000000", globals.FindById(((int)GlobalType.CallNumber).ToString()).Value);

            // Splitting on both characters and dropping empty entries yields the 17 lines, each
            // expected back with a '\n' ending and in reply order.
            var lines = reply.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries).Select(l => l + "\n");
            Assert.Equal(lines, globals.GetRequestStrings());
        }

        [Fact]
        public void FmsFieldCountAndSensorReadingsAreChecked()
        {
            var fms = new FmsDataResponse();
            // 38 fields give 83 CanData entries; 39 fields are rejected and leave IsValid false.
            Assert.True(fms.Fill("P:FMSDAT:" + Rep("1", 38) + "\r"));
            Assert.Equal(83, fms.CanData.Count);
            Assert.False(fms.Fill("P:FMSDAT:" + Rep("1", 39) + "\r"));
            Assert.False(fms.IsValid);

            var sensors = new SensorsResponse("S:TSensorRam:0.0000,-1.5000,28.9375\r");
            Assert.True(sensors.IsValid);
            // Response keeps only the text after the "S:TSensorRam:" prefix, without the '\r'.
            Assert.Equal("0.0000,-1.5000,28.9375", sensors.Response);
        }
    }
}
