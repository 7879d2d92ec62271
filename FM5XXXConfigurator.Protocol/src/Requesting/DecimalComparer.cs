/*
 * Equality comparer for boxed decimals. Values compare numerically, so 1.0m equals 1.00m, and a
 * non-decimal argument makes the cast throw InvalidCastException.
 */
using System;
using System.Collections;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class DecimalComparer : IEqualityComparer
    {
        public bool Equals(object x, object y)
        {
            decimal value1 = (decimal)x;
            decimal value2 = (decimal)y;

            return value1.Equals(value2);
        }

        public int GetHashCode(object obj)
        {
            return obj.GetHashCode();
        }

    }
}
