/*
 * Dispatches each raw profile reply to the parser registered for its ID and folds the results into
 * one Profile. The constructor discovers parsers by reflection once. Fill then walks the caller's
 * responses and lets each parser add rows. It reports whether every parser produced data and
 * whether every reply was accepted as supplied, and it lists the replies that were replaced by
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FM5XXXConfigurator.Common;
using Jalterex.Logging;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ProfileParseInvoker
    {
        /// <summary>
        /// Keyed by each parser's ID. Fill looks parsers up with the keys of the caller's responses
        /// dictionary, and an ID with no entry here throws KeyNotFoundException.
        /// </summary>
        private Dictionary<Int16, IProfileParser> parsers = new Dictionary<Int16, IProfileParser>();

        private ILog _log = LogManager.GetLogger("GpsSerialPort");

        public ProfileParseInvoker()
        {
            // Any failure ends the scan, such as a matching type with no parameterless constructor
            // (a null constructor) or two parsers sharing an ID (Add throws). Parsers registered
            // before the failure stay usable.
            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                foreach (var type in assembly.GetTypes())
                {
                    if (type.FullName.StartsWith("FM5XXXConfigurator.Protocol.Parsing.ProfileParser"))
                    {
                        var constructor = type.GetConstructor(new Type[] { });

                        var instance = (IProfileParser)constructor.Invoke(new object[] { });
                        parsers.Add(instance.ID, instance);
                    }
                }
            }
            catch (Exception ex)
            {
                if (_log.IsDebugEnabled) _log.ErrorFormat("ProfileParseInvoker().", ex);
            }
        }

        public Boolean Fill(Dictionary<Int16, IResponsePacket> responses, Profile profile, Int32 profileNumber, out bool suppliedInputParsed, out Dictionary<string,string> validatedResponses)
        {
            foreach (var id in responses.Keys)
            {
                _log.DebugFormat("response [{0}]={1} {2}", id, responses[id].Response, responses[id].IsValid ? "VALID" : "INVALID");
            }

            suppliedInputParsed = true;
            bool suppliedResponseParsed;
            validatedResponses = new Dictionary<string, string>();
            var retVal = true;
            // Worked case: two replies, one rejected but with its default parsed, give a return of
            // true, suppliedInputParsed false and one entry in validatedResponses. With no replies
            // the result is true, true and an empty map.
            foreach (var id in responses.Keys)
            {
                var parseResult = parsers[id].Fill(responses[id].Response, profile, profileNumber,
                    out suppliedResponseParsed);
                suppliedInputParsed = suppliedInputParsed & suppliedResponseParsed;
                retVal &= parseResult;
                if (!suppliedResponseParsed)
                {
                    // Maps each rejected reply to the default used in its place; a reply already
                    // mapped keeps its first default.
                    if (!validatedResponses.ContainsKey(responses[id].Response))
                        validatedResponses.Add(responses[id].Response, parsers[id].DefaultValue);
                }
                _log.DebugFormat("{1} - PARSING PACKET: {0}", responses[id].Response, parseResult? "OK":"FAILED");
                _log.DebugFormat("suppliedResponseParsed {0}, parsers[id].DefaultValue={1}", suppliedResponseParsed? "OK":"FAILED", parsers[id].DefaultValue);
            }
            return retVal;
        }
    }
}
