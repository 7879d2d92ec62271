/*
 * Case-insensitive, invariant-culture equality for boxed strings. Inside this namespace its name
 * hides System.StringComparer, and a null first argument throws.
 */
using System;
using System.Collections;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class StringComparer : IEqualityComparer
    {
        public bool Equals(object x, object y)
        {
            string value1 = (string)x;
            string value2 = (string)y;
            
            return value1.Equals(value2, StringComparison.InvariantCultureIgnoreCase);
        }

        public int GetHashCode(object obj)
        {
            return obj.GetHashCode();
        }

    }
}
