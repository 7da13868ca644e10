using System.Collections.Generic;
using System.Linq;

namespace ICSRRLPlugin.Classes
{
    /// <summary>
    /// The frequency-distance constraint (FDC) rule sets. Each set is a table of frequency offset
    /// against the separation required from a high-power, a low-power and an ultra-low-power
    /// station. The figures are sample figures, not those of any regulator.
    /// </summary>
    public class FrequencyDistanceConstraint
    {
        private static readonly Dictionary<int, string> descriptions = new Dictionary<int, string>
        {
            { 1, "VHF 12.5 kHz land mobile" },
            { 2, "UHF 12.5 kHz land mobile" },
            { 3, "UHF 25 kHz trunked" },
        };

        // Rows in ascending offset: offset (Hz), then km from a high, a low and an ultra-low power
        // station. A row applies to offsets up to its own.
        private static readonly Dictionary<int, double[,]> tables = new Dictionary<int, double[,]>
        {
            { 1, new double[,] { { 6250, 100, 60, 30 }, { 12500, 45, 25, 12 }, { 25000, 15, 8, 4 }, { 50000, 5, 2, 1 } } },
            { 2, new double[,] { { 6250, 80, 45, 20 }, { 12500, 35, 20, 8 }, { 25000, 12, 6, 3 }, { 50000, 4, 2, 1 } } },
            { 3, new double[,] { { 12500, 120, 70, 35 }, { 25000, 60, 35, 15 }, { 50000, 20, 10, 5 }, { 100000, 6, 3, 1 } } },
        };

        private readonly int id;
        private readonly double[,] table;
        private double lowPowerW;
        private double ultraLowPowerW;

        public FrequencyDistanceConstraint(int id)
        {
            this.id = id;
            if (!tables.TryGetValue(id, out table))
                table = new double[0, 4];
        }

        /// <summary>
        /// Id and description of every rule set.
        /// </summary>
        public Dictionary<int, string> getModes()
        {
            return new Dictionary<int, string>(descriptions);
        }

        public string getLM8BandDescription()
        {
            string description;
            return descriptions.TryGetValue(id, out description) ? description : "no FDC rule set with id " + id;
        }

        /// <summary>
        /// Stations of at most this EIRP (W) are low power.
        /// </summary>
        public void setLowPower(double eirpW)
        {
            lowPowerW = eirpW;
        }

        /// <summary>
        /// Stations of at most this EIRP (W) are ultra-low power.
        /// </summary>
        public void setUltraLowPower(double eirpW)
        {
            ultraLowPowerW = eirpW;
        }

        /// <summary>
        /// The table's largest distance, km.
        /// </summary>
        public double getBandCullDistance()
        {
            return Enumerable.Range(0, table.GetLength(0)).Select(r => table[r, 1]).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// The table's largest frequency offset, Hz.
        /// </summary>
        public double getBandCullFreq()
        {
            return Enumerable.Range(0, table.GetLength(0)).Select(r => table[r, 0]).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// The separation (km) required from a station offsetHz away of that EIRP (W); 0 beyond
        /// the table's largest offset. A station of unknown EIRP counts as high power.
        /// </summary>
        public double getRequiredDistanceKm(double offsetHz, double eirpW)
        {
            int column = eirpW <= ultraLowPowerW ? 3 : eirpW <= lowPowerW ? 2 : 1;
            for (int r = 0; r < table.GetLength(0); r++)
                if (offsetHz <= table[r, 0])
                    return table[r, column];
            return 0;
        }
    }
}
