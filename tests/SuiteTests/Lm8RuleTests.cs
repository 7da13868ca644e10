/*
 * Exercises LM8's rule classes in-process against the same stub API: the station query by radius
 * and frequency window, Rx power taken from the licence's Tx, the frequency-distance check, and
 * FDC table lookups. It also covers per-channel analysis and the ranking sort. The last two tests
 * run LM8.exe, for channels of other parity and for the spacing check between assigned radios. The
 * constructor points GlobalConfig at the stub before each test, since xUnit builds a new instance
 * per test. Station and Channel build the inputs from plain values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSRRL.Classes;
using ICSRRLPlugin.Classes;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SuiteTests
{
    [Collection("api")]
    public class Lm8RuleTests
    {
        public Lm8RuleTests()
        {
            // Resets the shared configuration so that state left by an earlier test does not leak
            // into this one.
            GlobalConfig.ResetAll(ApiStub.Link);
        }

        private static MOB_STATION Station(string licence, string type, double lat, double lon, double freq, string eirp)
        {
            // The numbers become strings in the current culture before they are passed to
            // MOB_STATION.
            return new MOB_STATION(freq.ToString(), lat.ToString(), lon.ToString(), eirp, "12500", "1", type) { LICENCE_NO = licence };
        }

        private static ASSIGNMENT_CHANNELS Channel(int acn, long freq, string parity)
        {
            // Builds the channel from a JSON object with just ACN, CENTRE_FREQUENCY and PARITY.
            return new ASSIGNMENT_CHANNELS(JObject.FromObject(new { ACN = acn, CENTRE_FREQUENCY = freq, PARITY = parity }));
        }

        [Fact]
        public void StationQueryKeepsTheRadiusAndTheFrequencyWindow()
        {
            MOB_STATION site = Station("site", "T", -33.8688, 151.2093, 0, null);
            basestations wide = new basestations("30");
            // The window runs from 449.9625 to 460.175 MHz around the site, with radius 80e3.
            wide.executeQueryByRadius(Constants.WebRequestMode.BasicData, "449962500", "460175000", site, 80e3);
            // Distinct is needed because the ten returned records belong to six licences.
            Assert.Equal(new[] { "L1001", "L1002", "L1003", "L1004", "L1008", "L1009" }, wide.getBtsList().Select(s => s.LICENCE_NO).Distinct());
            Assert.Equal(10, wide.getBtsListCount());

            basestations near = new basestations("30");
            near.executeQueryByRadius(Constants.WebRequestMode.BasicData, "449962500", "460175000", site, 1e3);
            // At radius 1e3 only licence L1001's two records remain.
            Assert.Equal(new[] { "L1001", "L1001" }, near.getBtsList().Select(s => s.LICENCE_NO));

            basestations narrow = new basestations("30");
            narrow.executeQueryByRadius(Constants.WebRequestMode.BasicData, "450025000", "450050000", site, 80e3);
            // Both window edges are returned, so the frequency window includes its limits.
            Assert.Equal(new[] { "450025000", "450050000" }, narrow.getBtsList().Select(s => s.FREQUENCY));
        }

        [Fact]
        public void RxPowerComesFromTheTxOfItsLicence()
        {
            basestations stations = new basestations("30");
            stations.addDevicesToList(new List<MOB_STATION>
            {
                Station("A", "R", 0, 0, 460e6, null),
                Station("A", "T", 0, 0, 450e6, "30"),
                Station("B", "R", 0, 0, 460e6, "2"),
                Station("B", "T", 0, 0, 450e6, "40"),
                Station("C", "R", 0, 0, 460e6, ""),
            });
            // A's Rx has no EIRP of its own and takes 30 from A's Tx. B's Rx keeps its own 2. C
            // has no Tx, so its empty value stays.
            stations.updateRxPowerFromTxPower();
            Assert.Equal(new[] { "30", "30", "2", "40", "" }, stations.getBtsList().Select(s => s.EIRP));
        }

        [Fact]
        public void IsWithinFdNeedsBothTheFrequencyAndTheDistance()
        {
            MOB_STATION a = Station("A", "T", -33.0, 151.0, 450000000, "1");
            MOB_STATION b = Station("B", "T", -33.01, 151.0, 450012500, "1");
            // The two stations are 0.01 degrees of latitude apart, about 1.11 km.
            double km = a.distanceKm(b);
            Assert.InRange(km, 1.10, 1.12);
            // The 12500 Hz offset must be strictly below the limit, so 12501 passes and 12500
            // fails. The distance limit must be at least the real distance, so km passes and km -
            // 0.001 fails.
            Assert.True(a.isWithinFD(b, 12501, km));
            Assert.False(a.isWithinFD(b, 12500, km));
            Assert.False(a.isWithinFD(b, 12501, km - 0.001));
        }

        [Fact]
        public void FdcTableLooksUpTheOffsetRowAndThePowerClass()
        {
            FrequencyDistanceConstraint fdc = new FrequencyDistanceConstraint(2);
            // Stations at or below 10 W count as low power and those at or below 2.1 W as ultra
            // low power, per the lookups below.
            fdc.setLowPower(10);
            fdc.setUltraLowPower(2.1);
            Assert.Equal(80, fdc.getRequiredDistanceKm(0, 50));
            // An unknown power (NaN) gets the full-power distance, 80 km at a 6250 Hz offset, the
            // same as 50 W at offset 0.
            Assert.Equal(80, fdc.getRequiredDistanceKm(6250, double.NaN));
            // 6251 Hz falls into the next offset row, 35 km.
            Assert.Equal(35, fdc.getRequiredDistanceKm(6251, 50));
            Assert.Equal(45, fdc.getRequiredDistanceKm(6250, 10));
            Assert.Equal(20, fdc.getRequiredDistanceKm(6250, 2.1));
            // Beyond the table's 50000 Hz cull frequency no distance is required.
            Assert.Equal(0, fdc.getRequiredDistanceKm(50001, 50));
            Assert.Equal(80, fdc.getBandCullDistance());
            Assert.Equal(50000, fdc.getBandCullFreq());

            // Set 9 has no table, so every lookup gives 0.
            FrequencyDistanceConstraint none = new FrequencyDistanceConstraint(9);
            Assert.Equal(0, none.getBandCullDistance());
            Assert.Equal(0, none.getRequiredDistanceKm(0, 50));
        }

        [Fact]
        public void AnalysisPairsByAcnAndCountsViolationsCullAndIntermod()
        {
            // CullConfig is static, so this centre, radius and frequency range apply to the
            // analysis below.
            CullConfig.setLatLon(-33.0, 151.0);
            CullConfig.SetCullRadius(80);
            CullConfig.SetCullFreqRange(50000);
            FrequencyDistanceConstraint fdc = new FrequencyDistanceConstraint(2);
            fdc.setLowPower(10);
            fdc.setUltraLowPower(2.1);
            // ACN 1 and 2 have parity 1 and ACN 3 has parity 2. Rx channels are matched by ACN,
            // not by list order, and ACN 3, which has no Rx entry, uses its own 451 MHz as Rx.
            var tx = new List<ASSIGNMENT_CHANNELS> { Channel(1, 450000000, "1"), Channel(2, 450100000, "1"), Channel(3, 451000000, "2") };
            var rx = new List<ASSIGNMENT_CHANNELS> { Channel(2, 460100000, "0"), Channel(1, 460000000, "0") };
            var stations = new List<MOB_STATION>
            {
                Station("co", "T", -33.1, 151.0, 450000000, "50"),          // 11 km, co-channel of ACN 1: a violation
                Station("low", "R", -33.1, 151.0, 460112500, "5"),          // 12.5 kHz off ACN 2's Rx, low power needs 20 km
                Station("im3", "T", -33.5, 151.0, 455000000, "1"),          // 2*455-450 = 460 MHz, ACN 1's Rx
                Station("im5", "T", -33.5, 151.0, 453333333, "1"),          // 3*453.33-2*450 = 460 MHz
            };
            fdcAnalysis analysis = new fdcAnalysis();
            analysis.FdcAnalysisComputation(tx, rx, stations, fdc);
            analysis.batchIntermodAnalysis(null);

            var byAcn = analysis.fdcAnalysisList.ToDictionary(r => r.acn);
            Assert.Equal(460000000, byAcn[1].rx_freq_hz);
            Assert.Equal(460100000, byAcn[2].rx_freq_hz);
            Assert.Equal(451000000, byAcn[3].rx_freq_hz);
            Assert.Equal(1, byAcn[1].fdcViolations);
            // The nearest co-channel distance is rounded to two decimals.
            Assert.Equal(11.12, byAcn[1].nearestCoChannel_km);
            Assert.Equal(1, byAcn[1].stnWithinCullRange);
            Assert.Equal(1, byAcn[1].thirdOrderTxImp);
            Assert.Equal(1, byAcn[1].fifthOrderTxImp);
            Assert.Equal(1, byAcn[2].fdcViolations);
            // ACN 2 has no co-channel station, and its value is the 80 km cull radius.
            Assert.Equal(80, byAcn[2].nearestCoChannel_km);
            Assert.Equal(0, byAcn[2].thirdOrderTxImp + byAcn[2].fifthOrderTxImp);
            Assert.Equal(0, byAcn[3].fdcViolations + byAcn[3].stnWithinCullRange);
        }

        [Fact]
        public void SortPutsFewestViolationsThenIntermodThenCullThenFarthestCoChannelFirst()
        {
            fdcAnalysis analysis = new fdcAnalysis();
            analysis.fdcAnalysisList = new List<fdcChannelResult>
            {
                new fdcChannelResult { acn = 1, fdcViolations = 1 },
                new fdcChannelResult { acn = 2, thirdOrderTxImp = 1 },
                new fdcChannelResult { acn = 3, stnWithinCullRange = 2 },
                new fdcChannelResult { acn = 4, stnWithinCullRange = 1, nearestCoChannel_km = 5 },
                new fdcChannelResult { acn = 5, stnWithinCullRange = 1, nearestCoChannel_km = 9 },
                new fdcChannelResult { acn = 6, fifthOrderTxImp = 2 },
            };
            analysis.sortFdcAnalysis();
            // Trace: 5 and 4 have no violations or intermod and one station in cull, and 5 is
            // first with its 9 km co-channel. 3 has two in cull but no intermod, so it beats 2
            // (one product) and 6 (two products). 1, with a violation, is last.
            Assert.Equal(new[] { 5, 4, 3, 2, 6, 1 }, analysis.fdcAnalysisList.Select(r => r.acn));
        }

        [Fact]
        public void ChannelsOfOtherParityServeAsBothTxAndRx()
        {
            var run = ApiStub.Lm8(null, "--lat=-31.9505", "--lon", "141.4533", "-b", "2", "-c", "1", "-v");
            // Band 2 with FDC set 1 has four channels, each used both as TX and RX.
            Assert.Contains("TX channels: 4 RX channels: 4", run.Item2);
            Assert.Contains("#1: ACN:1, TX/RX: 148.0125/148.0125 MHz", run.Item2);
        }

        [Fact]
        public void SpacingCheckMovesASecondCoSitedRadioOffTheFirstOnesNeighbour()
        {
            // No FDC set 9: the ranking alone would put the second radio on ACN 2, next to the first.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllLines(Path.Combine(dir, "pair.csv"), new[] { "Outback,2,-31.9505,141.4533,5,12500" });
            // Both Outback radios are at one site, and ACN 2 lies 12.5 kHz from ACN 1, inside the
            // default 25 kHz spacing. The second radio therefore moves on to ACN 3, 25 kHz away.
            var spaced = ApiStub.Lm8(dir, "-f", "pair.csv", "-b", "1", "-c", "9", "-v");
            Assert.Contains("#Outback_1: ACN:1,", spaced.Item2);
            Assert.Contains("ACN:2 doesnt fullfill minimum freq/dis seperation for 'Outback_2'. Trying next frequency...", spaced.Item2);
            Assert.Contains("#Outback_2: ACN:3,", spaced.Item2);

            // With 10 kHz spacing the 12.5 kHz neighbour is allowed.
            var close = ApiStub.Lm8(dir, "-f", "pair.csv", "-b", "1", "-c", "9", "--freqSpacing", "10");
            Assert.Contains("#Outback_2: ACN:2,", close.Item2);

            // A radio 2 km away is not co-sited within the default 1 km, so it may share ACN 1.
            File.WriteAllLines(Path.Combine(dir, "apart.csv"), new[] { "Outback,1,-31.9505,141.4533,5,12500", "Ridge,1,-31.9685,141.4533,5,12500" });
            // Ridge lies 0.018 degrees south, about 2 km away. It is outside the 1 km co-site
            // distance and may share ACN 1; with --coSiteDis 3 it is co-sited and takes ACN 3.
            Assert.Contains("#Ridge_1: ACN:1,", ApiStub.Lm8(dir, "-f", "apart.csv", "-b", "1", "-c", "9").Item2);
            Assert.Contains("#Ridge_1: ACN:3,", ApiStub.Lm8(dir, "-f", "apart.csv", "-b", "1", "-c", "9", "--coSiteDis", "3").Item2);
        }
    }
}
