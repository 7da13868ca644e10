/*
 * Runs LM8.exe under mono as a separate process and checks its console output and exit code
 * against a stub API server. ApiStub starts the stub's executable from the same build
 * configuration as the tests and polls until the server answers. Through the "api" collection
 * fixture, xUnit creates one stub for all tests in that collection and runs those tests one at a
 * time. Lm8JobTests covers the band and FDC listings, the error exit codes, channel ranking by
 * site or coordinates, and assignment from a stations file to a CSV.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ICSRRL.Classes;
using Xunit;

namespace SuiteTests
{
    /// <summary>
    /// The API server stub, started as its README command does, on the address of LM8's config.
    /// </summary>
    public class ApiStub : IDisposable
    {
        public const string Link = "http://localhost:8765/api";
        /// <summary>
        /// Takes the build configuration from the test output path. For example,
        /// ".../bin/Debug/net48/" is trimmed to ".../bin/Debug/net48"; its directory is
        /// ".../bin/Debug", whose name is "Debug".
        /// </summary>
        private static readonly string configuration = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')));
        private Process stub;

        public ApiStub()
        {
            Start();
        }

        public void Start()
        {
            stub = Process.Start(new ProcessStartInfo("mono", Ui.Repo("stubs/ApiServerStub/bin/" + configuration + "/net48/ApiServerStub.exe")) { UseShellExecute = false, RedirectStandardOutput = true });
            // Polls the SITE endpoint up to 100 times at 100 ms intervals, about ten seconds in
            // all. If the stub never answers, the tests still go ahead.
            for (int i = 0; i < 100 && JSON_TEST.GET(Link + "/SITE") == null; i++)
                Thread.Sleep(100);
        }

        /// <summary>
        /// Kills the stub if it is still running and waits for it to exit. Start can then be called
        /// again to replace it, as the band listing test does.
        /// </summary>
        public void Dispose()
        {
            if (!stub.HasExited)
                stub.Kill();
            stub.WaitForExit();
        }

        /// <summary>
        /// Runs LM8.exe as its user does; returns its exit code (as the shell sees it) and output.
        /// </summary>
        public static Tuple<int, string> Lm8(string workingDirectory, params string[] args)
        {
            // The executable path is quoted, but the arguments are joined with single spaces
            // unquoted, so no single argument may contain a space.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Ui.Repo("001_LM8/bin/" + configuration + "/net48/LM8.exe") + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = workingDirectory ?? Path.GetTempPath()
            };
            using (Process lm8 = Process.Start(start))
            {
                // Reads all output before WaitForExit, so a full output pipe cannot block the
                // child while the test waits for it.
                string output = lm8.StandardOutput.ReadToEnd();
                lm8.WaitForExit();
                return Tuple.Create(lm8.ExitCode, output);
            }
        }
    }

    /// <summary>
    /// Gives every class in the "api" collection the same ApiStub instance and keeps those classes
    /// from running in parallel with each other.
    /// </summary>
    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiStub>
    {
    }

    [Collection("api")]
    public class Lm8JobTests
    {
        private readonly ApiStub stub;

        public Lm8JobTests(ApiStub stub)
        {
            this.stub = stub;
        }

        private static Tuple<int, string> Lm8(params string[] args)
        {
            return ApiStub.Lm8(null, args);
        }

        [Fact]
        public void BandListingPrintsTheServersBandsOrConnectionError()
        {
            var run = Lm8("--bandList", "all");
            Assert.Equal(0, run.Item1);
            Assert.Contains("ID: 1 LM8 ID: 2 Desc: UHF 450-450.125 MHz paired with 460-460.125 MHz, 12.5 kHz From: 450.00625 To: 460.13125", run.Item2);
            // The stub serves three bands, so exactly three lines start with "ID: ".
            Assert.Equal(3, run.Item2.Split('\n').Count(l => l.StartsWith("ID: ")));

            // Stops the stub to see the connection error; the finally block restarts it so the
            // rest of the collection still has a server.
            stub.Dispose();
            try
            {
                Assert.Equal("Connection Error", Lm8("--bandList", "all").Item2.Trim());
            }
            finally
            {
                stub.Start();
            }
        }

        [Fact]
        public void FdcListingPrintsEveryRuleSet()
        {
            var run = Lm8("--fdcList", "all");
            Assert.Equal(new[] { "ID: 1: VHF 12.5 kHz land mobile", "ID: 2: UHF 12.5 kHz land mobile", "ID: 3: UHF 25 kHz trunked" },
                         run.Item2.Trim().Split('\n'));
        }

        [Fact]
        public void UnknownSiteOrBandAndMissingIdsEndTheRun()
        {
            // Exit codes: 253 for an unknown site, 254 for a band without TX or RX channels, and
            // 255 when the band or FDC id is missing.
            var run = Lm8("-s", "999", "-b", "1", "-c", "2");
            Assert.Equal(253, run.Item1);
            Assert.Equal("No site records with matching ID", run.Item2.Trim());
            run = Lm8("-s", "101", "-b", "99", "-c", "2");
            Assert.Equal(254, run.Item1);
            Assert.Equal(new[] { "Selected band segment: ", "No TX or RX channels in the channel plan of band 99" }, run.Item2.Trim().Split('\n'));
            Assert.Equal(255, Lm8("-s", "101", "-c", "2").Item1);
            Assert.Equal(255, Lm8("-s", "101", "-b", "1").Item1);
        }

        [Fact]
        public void RankingBySiteOrCoordinatesListsTheBestChannelsFirst()
        {
            var site = Lm8("-s", "101", "-b", "1", "-c", "2", "-v");
            // A completed ranking exits with code 1.
            Assert.Equal(1, site.Item1);
            string[] lines = site.Item2.Split('\n');
            Assert.Contains("Selected band segment: UHF 450-450.125 MHz paired with 460-460.125 MHz, 12.5 kHz", lines[0]);
            Assert.Contains("FDC Rules applied: UHF 12.5 kHz land mobile", site.Item2);
            // Ten devices lie inside 80 km and the band's window; every Rx has its power.
            Assert.Contains("Total devices within cull: 10", site.Item2);
            Assert.Contains("#1: ACN:10, TX/RX: 450.125/460.125 MHz, 80 km, FDC: 0, withinCull: 4,IMP3: 0,IMP5: 0", site.Item2);
            Assert.Contains("#5: ACN:2, TX/RX: 450.025/460.025 MHz, 0.15 km, FDC: 2, withinCull: 4,IMP3: 0,IMP5: 0", site.Item2);
            Assert.Equal(5, lines.Count(l => l.StartsWith("#")));

            // The "=" form keeps the negative latitude from being read as a flag. These are the
            // coordinates of site 101, so the output matches the site run exactly.
            var coordinates = Lm8("--lat=-33.8688", "--lon", "151.2093", "-b", "1", "-c", "2", "-v");
            Assert.Equal(site.Item2, coordinates.Item2);

            // -n 10 prints ten ranked channels instead of the default five.
            var far = Lm8("-s", "102", "-b", "1", "-c", "2", "-n", "10");
            Assert.Contains("#1: ACN:1, TX/RX: 450.0125/460.0125 MHz, 80 km, FDC: 0, withinCull: 0,IMP3: 0,IMP5: 0", far.Item2);
            Assert.Equal(10, far.Item2.Split('\n').Count(l => l.StartsWith("#")));
        }

        [Fact]
        public void AssignmentGivesEachRadioAChannelAndWritesAssignedCsv()
        {
            // A fresh directory, so the relative stations.csv and the default Assigned.csv do not
            // clash with other runs.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.Copy(Ui.Repo("001_LM8/examples/stations.csv"), Path.Combine(dir, "stations.csv"));
            var run = ApiStub.Lm8(dir, "-f", "stations.csv", "-b", "1", "-c", "2");
            Assert.Equal(1, run.Item1);
            // The header line and a malformed line are each reported and skipped.
            Assert.Contains("Ignoring line ->name,count,lat,lon,eirp,bandwidth", run.Item2);
            Assert.Contains("Ignoring line ->Broken,1,-33.70", run.Item2);
            Assert.Contains("#HarbourHill_1: ACN:10, TX/RX: 450.125/460.125 MHz", run.Item2);
            string[] csv = File.ReadAllLines(Path.Combine(dir, "Assigned.csv"));
            Assert.Equal("LIC_NO,TX_FREQUENCY (Hz),RX_FREQUENCY (Hz),BANDWIDTH (Hz),EIRP(W),LAT,LON,DEVICE_TYPE,FDC Violations", csv[0]);
            Assert.Equal(new[] { "HarbourHill_1", "HarbourHill_2", "NorthRidge_1" }, csv.Skip(1).Select(l => l.Split(',')[0]));
            // The frequencies and bandwidth are written in Hz: 450.125 MHz becomes 450125000.
            Assert.Equal("HarbourHill_1,450125000,460125000,12500,25,-33.8688,151.2093,Duplex,0", csv[1]);

            // -o writes the same rows to the given file instead of Assigned.csv.
            Assert.Equal(1, ApiStub.Lm8(dir, "-f", "stations.csv", "-b", "1", "-c", "2", "-o", "out.csv").Item1);
            Assert.Equal(csv, File.ReadAllLines(Path.Combine(dir, "out.csv")));

            // A missing stations file ends the run with code 255.
            var missing = ApiStub.Lm8(dir, "-f", "missing.csv", "-b", "1", "-c", "2");
            Assert.Equal(255, missing.Item1);
            Assert.Contains("The file could not be read. Close it and try again.", missing.Item2);
        }
    }
}
