using System;
using System.Globalization;

namespace ICSRRL.Classes
{
    /// <summary>
    /// Settings of the current analysis: band, FDC rule set, proposal site and cull window.
    /// GlobalConfig.ResetAll sets their defaults.
    /// </summary>
    public static class CullConfig
    {
        public static long band_id;
        public static int freq_dist_combo_id;
        /// <summary>Number of ranked channels printed.</summary>
        public static int ch_number_limit;
        /// <summary>Bandwidth of the proposed channel, Hz.</summary>
        public static double prop_channel_bw;
        /// <summary>The proposal site.</summary>
        public static MOB_STATION propSite;
        /// <summary>Cull radius, km.</summary>
        public static double cull_radius;
        /// <summary>Cull frequency range, Hz.</summary>
        public static double cull_freq_range;

        private static long lowDuplexTx, lowDuplexRx, highDuplexTx, highDuplexRx;

        public static void SetBandId(long id)
        {
            band_id = id;
        }

        public static void setLatLon(double lat, double lon)
        {
            propSite.LAT = lat.ToString(CultureInfo.InvariantCulture);
            propSite.LON = lon.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetCullRadius(double km)
        {
            cull_radius = km;
        }

        public static void SetCullFreqRange(double hz)
        {
            cull_freq_range = hz;
        }

        /// <summary>
        /// The band's lowest channel pair (Tx and Rx in Hz, and its ACN).
        /// </summary>
        public static void SetLowDuplex(long tx, long rx, int acn)
        {
            lowDuplexTx = tx;
            lowDuplexRx = rx;
        }

        /// <summary>
        /// The band's highest channel pair (Tx and Rx in Hz, and its ACN).
        /// </summary>
        public static void SetHighDuplex(long tx, long rx, int acn)
        {
            highDuplexTx = tx;
            highDuplexRx = rx;
        }

        /// <summary>
        /// Lowest of the band's edge frequencies, Hz.
        /// </summary>
        public static long getLowFreq()
        {
            return Math.Min(Math.Min(lowDuplexTx, lowDuplexRx), Math.Min(highDuplexTx, highDuplexRx));
        }

        /// <summary>
        /// Highest of the band's edge frequencies, Hz.
        /// </summary>
        public static long getHigherFreq()
        {
            return Math.Max(Math.Max(lowDuplexTx, lowDuplexRx), Math.Max(highDuplexTx, highDuplexRx));
        }
    }
}
