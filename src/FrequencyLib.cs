using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Frequency rules: the scanner's receive bands in Hz, and MHz text to Hz.
    /// </summary>
    public static class FrequencyLib
    {
        // Receive bands, as the default band table (pf_BandDefaults) lists them.
        private static readonly uint[,] Bands = new uint[,] {
            {   25000000,  520000000 },
            {  758000000,  960000000 },
            { 1240000000, 1300000000 },
        };

        /// <summary>
        /// MHz to Hz, rounded to the nearest Hz. A value that no uint can hold, negative or too
        /// large, gives uint.MaxValue, which lies in no band.
        /// </summary>
        public static uint ToUInt32(decimal Frequency)
        {
            decimal hz = Math.Round(Frequency * 1000000m);
            if (hz < 0 || hz > uint.MaxValue)
            {
                return uint.MaxValue;
            }
            return (uint)hz;
        }

        /// <summary>
        /// True when the frequency (Hz) lies in a receive band, or is 0 where 0 MHz is accepted.
        /// </summary>
        public static bool IsValidated(uint Frequency, bool Accept0MHz)
        {
            if (Frequency == 0)
            {
                return Accept0MHz;
            }
            for (int i = 0; i < Bands.GetLength(0); i++)
            {
                if (Bands[i, 0] <= Frequency && Frequency <= Bands[i, 1])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same check on MHz text; text that is not a number is refused.
        /// </summary>
        public static bool IsValidated(string Frequency, bool Accept0MHz)
        {
            decimal value;
            if (!decimal.TryParse(Frequency, out value))
            {
                return false;
            }
            return IsValidated(ToUInt32(value), Accept0MHz);
        }

        /// <summary>
        /// True when the MHz text lies between the lowest and the highest receive frequency, gaps
        /// between the bands included (band plan base frequencies).
        /// </summary>
        public static bool IsInRange(string Frequency, bool Accept0MHz)
        {
            decimal value;
            if (!decimal.TryParse(Frequency, out value))
            {
                return false;
            }
            uint hz = ToUInt32(value);
            if (hz == 0)
            {
                return Accept0MHz;
            }
            return Bands[0, 0] <= hz && hz <= Bands[Bands.GetLength(0) - 1, 1];
        }
    }
}
