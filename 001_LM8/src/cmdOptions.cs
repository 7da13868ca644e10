/*
 * Declares the command-line options that LM8 reads through the CommandLineParser attributes; each
 * property is filled from its short or long flag. Most values stay strings, so any numeric
 * conversion is left to the code that reads them. Only the two spacing options carry a Default and
 * a double type.
 */
using CommandLine;

namespace LM8
{
    /// <summary>
    /// Command line options of LM8.
    /// </summary>
    class cmdOptions
    {
        /// <summary>
        /// Any value turns the listing on; the tests pass "all".
        /// </summary>
        [Option('l', "bandList", HelpText = "List the band plans (give any value, e.g. --bandList all).")]
        public string bandList { get; set; }

        [Option('r', "fdcList", HelpText = "List the FDC rule sets (give any value, e.g. --fdcList all).")]
        public string fdcList { get; set; }

        [Option('v', "verbose", HelpText = "Print the intermediate counts.")]
        public bool Verbose { get; set; }

        [Option('f', "btsFile", HelpText = "Stations file to assign, lines: name,count,lat,lon,eirp(W),bandwidth(Hz).")]
        public string btsFile { get; set; }

        [Option('o', "output", HelpText = "Assignment output file (default: Assigned.csv beside the stations file).")]
        public string OutputFile { get; set; }

        [Option('s', "siteId", HelpText = "Site id of the proposal site.")]
        public string AcmaSiteId { get; set; }

        /// <summary>
        /// Has no short name; the tests write a negative value as "--lat=-33.8688" so that the
        /// parser does not take the minus sign for another option.
        /// </summary>
        [Option("lat", HelpText = "Latitude of the proposal site (decimal degrees).")]
        public string Lat { get; set; }

        [Option("lon", HelpText = "Longitude of the proposal site (decimal degrees).")]
        public string Lon { get; set; }

        [Option('b', "bandId", HelpText = "Band id (see --bandList).")]
        public string BandID { get; set; }

        [Option('c', "fdcId", HelpText = "FDC rule set id (see --fdcList).")]
        public string FdcID { get; set; }

        [Option('n', "channels", HelpText = "Number of ranked channels to print (default 5).")]
        public string Nchannels { get; set; }

        [Option('w', "propBw", HelpText = "Proposed channel bandwidth in kHz (default 12.5).")]
        public string PropBwKHz { get; set; }

        /// <summary>
        /// The Default applies when the flag is absent. As a double, a value that cannot be parsed
        /// as a number is rejected by the parser, not by LM8.
        /// </summary>
        [Option("freqSpacing", Default = 25.0, HelpText = "Minimum frequency spacing between assigned radios, kHz.")]
        public double freqSpacing { get; set; }

        /// <summary>
        /// Radios farther apart than this are not co-sited, so the freqSpacing check does not apply
        /// to them.
        /// </summary>
        [Option("coSiteDis", Default = 1.0, HelpText = "Distance within which assigned radios count as co-sited, km.")]
        public double coSiteDis { get; set; }
    }
}
