/*
 * Describes a profile write request: its command prefix, the values it sends, equality comparers
 * keyed by value type (like the decimal, float and string comparers here), and the regex a reply
 * must match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol
{
    public interface ISetProfileRequest
    {
        string Prefix { get; }
        IList<object> RequestValues { get; }
        Dictionary<Type, IEqualityComparer> EqualityComparers { get; }
        Regex ResponseRegex { get; }
    }
}
