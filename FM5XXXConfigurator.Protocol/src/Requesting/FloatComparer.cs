/*
 * Treats two boxed doubles as equal when they agree to about seven significant digits. Each value
 * keeps as many decimals as remain after its integer digits, and the hash uses the same rounding.
 */
using System;
using System.Collections;
using System.Globalization;


namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class FloatComparer : IEqualityComparer
    {
        /// <summary>
        /// Total significant digits kept: integer digits plus decimals.
        /// </summary>
        private const int Precision = 7;

        public bool Equals(object x, object y)
        {
            double value1 = (double)x;
            double value2 = (double)y;

            int precision1, precision2;

            // Example: 123.456789 rounds to 123, which has three digits, so four decimals remain
            // and the value becomes 123.4568. 12345678.9 has eight digits, so no decimals are
            // kept.
            precision1 = Math.Abs(Math.Round(value1, 0)).ToString(CultureInfo.InvariantCulture).Length;
            precision1 = precision1 >= Precision ? 0 : Precision - precision1;
            precision2 = Math.Abs(Math.Round(value2, 0)).ToString(CultureInfo.InvariantCulture).Length;
            precision2 = precision2 >= Precision ? 0 : Precision - precision2;

            double rounded1 = Math.Round(value1 * Math.Pow(10, precision1)) / Math.Pow(10, precision1);
            double rounded2 = Math.Round(value2 * Math.Pow(10, precision2)) / Math.Pow(10, precision2);

            return rounded1.Equals(rounded2);
        }

        public int GetHashCode(object obj)
        {
            double value = (double)obj;
            int precision = Math.Abs(Math.Round(value, 0)).ToString(CultureInfo.InvariantCulture).Length;
            precision = precision >= Precision ? 0 : Precision - precision;
            double rounded = Math.Round(value * Math.Pow(10, precision)) / Math.Pow(10, precision);
            // A rounded zero, including negative zero, always hashes to 0.
            return rounded == 0 ? 0 : rounded.GetHashCode();
        }

    }
}
