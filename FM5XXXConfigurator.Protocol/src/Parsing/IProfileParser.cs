/*
 * Contract for parsers that fill a Profile for one profile number from reply text. Each parser has
 * a default value and a short ID.
 */
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal interface IProfileParser
    {
        bool Fill(string input, Profile profile, int ProfileNumber, out bool suppliedInputParsed);
        string DefaultValue { get; }
        short ID { get; }
    }
}
