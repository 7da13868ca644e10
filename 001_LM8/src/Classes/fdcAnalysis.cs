using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ICSRRL.Classes;

namespace ICSRRLPlugin.Classes
{
    /// <summary>
    /// The analysis of one channel pair of the plan at the proposal site.
    /// </summary>
    public class fdcChannelResult
    {
        public int acn;
        public long tx_freq_hz;
        public long rx_freq_hz;
        /// <summary>Nearest station within half a channel of tx or rx, at most the cull radius.</summary>
        public double nearestCoChannel_km;
        /// <summary>Stations nearer to the site than the FDC table requires.</summary>
        public int fdcViolations;
        /// <summary>Stations inside the cull radius and frequency range.</summary>
        public int stnWithinCullRange;
        public int thirdOrderTxImp;
        public int fifthOrderTxImp;
    }

    /// <summary>
    /// Ranks the channels of a plan for the proposal site (CullConfig.propSite) against the
    /// stations around it.
    /// </summary>
    public class fdcAnalysis
    {
        /// <summary>One entry per Tx channel.</summary>
        public List<fdcChannelResult> fdcAnalysisList = new List<fdcChannelResult>();
        private List<double> stationTxFreqs = new List<double>();

        /// <summary>
        /// Fills the list: each Tx channel is paired with the Rx channel of the same ACN (a
        /// simplex channel with itself) and checked against every station.
        /// </summary>
        public void FdcAnalysisComputation(List<ASSIGNMENT_CHANNELS> txList, List<ASSIGNMENT_CHANNELS> rxList, List<MOB_STATION> stations, FrequencyDistanceConstraint fdc)
        {
            double halfBw = CullConfig.prop_channel_bw / 2;
            fdcAnalysisList = new List<fdcChannelResult>();
            stationTxFreqs = stations.Where(s => s.DEVICE_TYPE == "T").Select(s => MOB_STATION.toDouble(s.FREQUENCY)).ToList();

            // Each station's distance to the site, frequency and EIRP (NaN when unknown), once.
            var measured = stations.Select(s =>
            {
                double eirp;
                if (!double.TryParse(s.EIRP, NumberStyles.Float, CultureInfo.InvariantCulture, out eirp))
                    eirp = double.NaN;
                return new { km = CullConfig.propSite.distanceKm(s), freq = MOB_STATION.toDouble(s.FREQUENCY), eirp };
            }).ToList();

            foreach (ASSIGNMENT_CHANNELS tx in txList)
            {
                ASSIGNMENT_CHANNELS rx = rxList.FirstOrDefault(r => r.ACN_int == tx.ACN_int) ?? tx;
                fdcChannelResult result = new fdcChannelResult { acn = tx.ACN_int, tx_freq_hz = tx.Centre_frequency_int64, rx_freq_hz = rx.Centre_frequency_int64, nearestCoChannel_km = CullConfig.cull_radius };
                foreach (var station in measured)
                {
                    double offset = Math.Min(Math.Abs(station.freq - result.tx_freq_hz), Math.Abs(station.freq - result.rx_freq_hz));
                    if (offset < halfBw)
                        result.nearestCoChannel_km = Math.Min(result.nearestCoChannel_km, Math.Round(station.km, 2));
                    if (station.km < fdc.getRequiredDistanceKm(offset, station.eirp))
                        result.fdcViolations++;
                    if (station.km <= CullConfig.cull_radius && offset <= CullConfig.cull_freq_range)
                        result.stnWithinCullRange++;
                }
                fdcAnalysisList.Add(result);
            }
        }

        /// <summary>
        /// Counts, for each channel, the products 2a-b and 3a-2b of its Tx with the stations' Tx
        /// frequencies that land within half a channel of its Rx.
        /// </summary>
        /// <param name="worker">reports the progress in percent; null for no report</param>
        public void batchIntermodAnalysis(BackgroundWorker worker)
        {
            double halfBw = CullConfig.prop_channel_bw / 2;
            for (int i = 0; i < fdcAnalysisList.Count; i++)
            {
                fdcChannelResult result = fdcAnalysisList[i];
                double a = result.tx_freq_hz, rx = result.rx_freq_hz;
                result.thirdOrderTxImp = 0;
                result.fifthOrderTxImp = 0;
                foreach (double b in stationTxFreqs)
                {
                    if (Math.Abs(2 * a - b - rx) < halfBw) result.thirdOrderTxImp++;
                    if (Math.Abs(2 * b - a - rx) < halfBw) result.thirdOrderTxImp++;
                    if (Math.Abs(3 * a - 2 * b - rx) < halfBw) result.fifthOrderTxImp++;
                    if (Math.Abs(3 * b - 2 * a - rx) < halfBw) result.fifthOrderTxImp++;
                }
                if (worker != null)
                    worker.ReportProgress(100 * (i + 1) / fdcAnalysisList.Count);
            }
        }

        /// <summary>
        /// Orders the list best first: fewest FDC violations, then fewest intermod products, then
        /// fewest stations within the cull, then the farthest co-channel station.
        /// </summary>
        public void sortFdcAnalysis()
        {
            fdcAnalysisList = fdcAnalysisList.OrderBy(r => r.fdcViolations)
                                             .ThenBy(r => r.thirdOrderTxImp + r.fifthOrderTxImp)
                                             .ThenBy(r => r.stnWithinCullRange)
                                             .ThenByDescending(r => r.nearestCoChannel_km)
                                             .ToList();
        }
    }
}
