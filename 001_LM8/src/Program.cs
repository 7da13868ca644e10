/*
 * Parses the command-line options into the shared static CullConfig, then runs one of three modes:
 * printing the band list, printing the FrequencyDistanceConstraint modes, or analysing the
 * channels of one band. The analysis loads the band's channel plan split into TX and RX lists and
 * sets the cull radius and frequency range from the chosen FrequencyDistanceConstraint. It then
 * queries the surrounding stations and ranks the channels with fdcAnalysis. Without a station file
 * it prints the top-ranked channels for one site. With a file it assigns channels to the file's
 * stations one after another, feeds each assignment into the next station's analysis, and writes
 * the TX records to a CSV. CullConfig is read and written throughout, so parsing must finish
 * before channels load, and the duplex and cull settings must be set before any station query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using ICSRRL.Classes;
using CommandLine;
using Newtonsoft.Json;
using ICSRRLPlugin.Classes;


namespace LM8
{
    class Program
    {
        /// <summary>
        /// Returns 0 after a listing mode and 1 after an analysis. Failures give negative values:
        /// -1 for bad options, an unreadable station file or an unwritable output file, -2 for an
        /// empty channel plan, -3 from a failed site lookup, or the negative code
        /// getChannelPlanList returned.
        /// </summary>
        static int Main(string[] args)
        {
            GlobalConfig.ResetAll("");

            //grab the cmd args
            cmdOptions o = null;
            // o is assigned only when parsing succeeds, so the negative check below has to run
            // before o is used.
            int errReturn = commandLineParsing(ref o);

            List<ASSIGNMENT_BANDS> bandList = new List<ASSIGNMENT_BANDS>();

            if (errReturn < 0)
                return errReturn;
            else if (o.bandList != null)
            {
                bandList = new List<ASSIGNMENT_BANDS>();
                // getBandPlanList returns -1 when the request gives no response and otherwise the
                // number of bands read, so zero means the server answered with an empty list.
                int count = getBandPlanList(bandList);
                if (count < 0)
                    Console.WriteLine("Connection Error");
                else if (count == 0)
                    Console.WriteLine("No results found");
                else
                    foreach (var i in bandList)
                        Console.WriteLine("ID: {0} LM8 ID: {1} Desc: {2} From: {3} To: {4}", i.ID, i.LM8BandIndex, i.Description, i.Start_freq / 1e6, i.Stop_freq / 1e6);
                errReturn = 0;
            }
            else if (o.fdcList != null)
            {
                var fdc = new FrequencyDistanceConstraint(0);
                Dictionary<int, string> modeList = fdc.getModes();
                foreach (var m in modeList)
                {
                    Console.WriteLine(string.Format("ID: {0}: {1}", m.Key, m.Value));
                }
                errReturn = 0;
            }
            else
            {
                List<ASSIGNMENT_CHANNELS> ChannelListRx = new List<ASSIGNMENT_CHANNELS>();
                List<ASSIGNMENT_CHANNELS> ChannelListTx = new List<ASSIGNMENT_CHANNELS>();

                //Get the channel plan records
                errReturn = getChannelPlanList(CullConfig.band_id.ToString(), ChannelListRx, ChannelListTx);
                // The channel-plan result held in errReturn is checked only after the band
                // description is printed. If no band matches the ID, FirstOrDefault yields null,
                // the ?. passes it on, and an empty description is printed.
                if (getBandPlanList(bandList) > 0)
                    Console.WriteLine("Selected band segment: {0}", bandList.Where(i => i.ID == Convert.ToInt32(CullConfig.band_id)).FirstOrDefault()?.Description);
                else
                    Console.WriteLine("Unable to access band list");

                if (errReturn < 0)
                    return errReturn;
                // The First() and Last() calls that set the duplex pairs below would throw on an
                // empty list, so both directions must hold channels before the analysis goes on.
                if (ChannelListRx.Count > 0 && ChannelListTx.Count > 0)
                {
                    if (o.Verbose)
                    {
                        Console.WriteLine("TX channels: {0} RX channels: {1}", ChannelListTx.Count, ChannelListRx.Count);
                    }
                }
                else
                {
                    Console.WriteLine("No TX or RX channels in the channel plan of band {0}", CullConfig.band_id);
                    return -2;
                }
                //lets keep the project stations into the station list variable - because this list will be refresh by CULL radius
                List<MOB_STATION> projectStations = new List<MOB_STATION>();

                //import bts file
                if (!string.IsNullOrEmpty(o.btsFile))
                {
                    // Station file lines are comma-separated. Field 0 is a name prefix, field 1 is
                    // a count, and fields 2 to 5 go to the MOB_STATION constructor. A line
                    // starting "SITE,3," expands to three identical stations named SITE_1, SITE_2
                    // and SITE_3. A line whose count isn't an integer, such as a header row, or
                    // whose count is positive but which has fewer than six fields, throws inside
                    // the inner try and is skipped with a message. The outer catch only handles
                    // failure to open or read the file.
                    try
                    {
                        using (StreamReader sr = new StreamReader(o.btsFile))
                        {
                            while (!sr.EndOfStream)
                            {
                                string line = sr.ReadLine();
                                string[] fields = line.Split(new char[] { ',' });
                                try
                                {
                                    int Nnodes = Convert.ToInt32(fields[1]);
                                    for (int i = 0; i < Nnodes; i++)
                                    {
                                        var node = new MOB_STATION("0", fields[2], fields[3], fields[4], fields[5], "N/A", "T");
                                        // Numbering starts at 1, and these licence numbers are
                                        // what identify the stations in the console output and the
                                        // CSV rows.
                                        node.LICENCE_NO = string.Format("{0}_{1}", fields[0], i + 1);

                                        projectStations.Add(node);
                                    }
                                }
                                catch (Exception)
                                {
                                    Console.WriteLine("Ignoring line ->" + line);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("The file could not be read. Close it and try again.");
                        Console.WriteLine(e.Message);
                        return -1;
                    }
                }

                //set the FDC parameters:
                FrequencyDistanceConstraint fdc = new FrequencyDistanceConstraint(CullConfig.freq_dist_combo_id);
                // fdc is used twice from here on: its cull distance and cull frequency range go
                // into CullConfig now, and the whole object is passed to every fdcAnalysis run.
                Console.WriteLine("FDC Rules applied: {0}", fdc.getLM8BandDescription());
                fdc.setLowPower(10);
                fdc.setUltraLowPower(2.1);
                // The verbose output labels this distance in km, and the station queries pass it
                // multiplied by 1e3, so a 40 km cull is sent as 40000.
                CullConfig.SetCullRadius(fdc.getBandCullDistance());
                CullConfig.SetCullFreqRange(fdc.getBandCullFreq());

                // Both channel lists are non-empty (checked above) and sorted by ACN.
                CullConfig.SetLowDuplex(ChannelListTx.First().Centre_frequency_int64, ChannelListRx.First().Centre_frequency_int64, ChannelListTx.First().ACN_int);
                CullConfig.SetHighDuplex(ChannelListTx.Last().Centre_frequency_int64, ChannelListRx.Last().Centre_frequency_int64, ChannelListTx.Last().ACN_int);


                //get the base station list for analysis:
                if (projectStations.Count == 0)
                {
                    // Without a station file the single site from the options is analysed. The
                    // query spans getLowFreq to getHigherFreq, widened by cull_freq_range on each
                    // side: if getLowFreq is 400e6 and the range is 1e6, the lower bound sent is
                    // 399000000.
                    basestations basestations = new basestations("30");
                    basestations.executeQueryByRadius(Constants.WebRequestMode.BasicData,
                                                        (CullConfig.getLowFreq() - CullConfig.cull_freq_range).ToString(),
                                                        (CullConfig.getHigherFreq() + CullConfig.cull_freq_range).ToString(),
                                                        CullConfig.propSite,
                                                        CullConfig.cull_radius * 1e3);
                    basestations.updateRxPowerFromTxPower();

                    if (o.Verbose)
                        Console.WriteLine("Total devices within cull: {0}", basestations.getBtsListCount());

                    if (o.Verbose)
                        Console.WriteLine("Prop BW: {0} Hz, Freq cull: {1} Hz", CullConfig.prop_channel_bw, fdc.getBandCullFreq());

                    // The computation fills fdcAnalysisList, and the intermodulation pass and the
                    // sort then work on it. The same three calls run in the same order in the
                    // station loop below, so both modes rank channels alike.
                    fdcAnalysis analysisByPWAfreqs = new fdcAnalysis();
                    analysisByPWAfreqs.FdcAnalysisComputation(ChannelListTx, ChannelListRx, basestations.getBtsList(), fdc);
                    analysisByPWAfreqs.batchIntermodAnalysis(null);
                    analysisByPWAfreqs.sortFdcAnalysis();

                    if (o.Verbose)
                        Console.WriteLine("Total channels examined: {0}, top five: ", analysisByPWAfreqs.fdcAnalysisList.Count);

                    // The print count is clamped to the TX channel count by changing
                    // CullConfig.ch_number_limit itself, so the lowered value stays in the shared
                    // config.
                    if (ChannelListTx.Count < CullConfig.ch_number_limit) CullConfig.ch_number_limit = ChannelListTx.Count;
                    for (int i = 0; i < CullConfig.ch_number_limit; i++)
                    {
                        Console.WriteLine("#{0}: ACN:{1}, TX/RX: {2}/{3} MHz, {4} km, FDC: {5}, withinCull: {6},IMP3: {7},IMP5: {8}",
                                            i + 1, analysisByPWAfreqs.fdcAnalysisList[i].acn,
                                             analysisByPWAfreqs.fdcAnalysisList[i].tx_freq_hz / 1e6, analysisByPWAfreqs.fdcAnalysisList[i].rx_freq_hz / 1e6,
                                             analysisByPWAfreqs.fdcAnalysisList[i].nearestCoChannel_km, analysisByPWAfreqs.fdcAnalysisList[i].fdcViolations, analysisByPWAfreqs.fdcAnalysisList[i].stnWithinCullRange,
                                             analysisByPWAfreqs.fdcAnalysisList[i].thirdOrderTxImp, analysisByPWAfreqs.fdcAnalysisList[i].fifthOrderTxImp);
                    }
                }

                //lets start assigning the devices
                List<MOB_STATION> assignedStations = new List<MOB_STATION>();
                // Stations are served greedily in file order. Each one gets the first channel in
                // its own ranked list that keeps the required separation from every station
                // already assigned, so earlier lines in the file get priority. A station for which
                // no channel passes gets no record and does not appear in the CSV.
                for (int i = 0; i < projectStations.Count; i++)
                {
                    MOB_STATION node = projectStations[i];

                    //for each node lets get all its station within the radius plus his cull radius + all already assigned station
                    //do an offset in location from original node first
                    CullConfig.setLatLon(Convert.ToDouble(node.LAT), Convert.ToDouble(node.LON));
                    CullConfig.prop_channel_bw = Convert.ToDouble(node.BANDWIDTH);

                    basestations basestations = new basestations("30");
                    basestations.executeQueryByRadius(Constants.WebRequestMode.BasicData,
                                                        (CullConfig.getLowFreq() - CullConfig.cull_freq_range).ToString(),
                                                        (CullConfig.getHigherFreq() + CullConfig.cull_freq_range).ToString(),
                                                        CullConfig.propSite,
                                                        CullConfig.cull_radius * 1e3);
                    basestations.updateRxPowerFromTxPower();
                    // Both the TX and RX records of earlier assignments are appended, so the
                    // analysis for this node counts them as existing stations alongside the
                    // queried ones.
                    basestations.addDevicesToList(assignedStations);

                    if (o.Verbose)
                        Console.WriteLine("Total devices within cull including achieved assignment: {0}", basestations.getBtsListCount());

                    if (o.Verbose)
                    {
                        Console.WriteLine("Prop BW: {0} Hz, Freq cull: {1} Hz", CullConfig.prop_channel_bw, fdc.getBandCullFreq());
                        Console.WriteLine("Coordination distance: {0} km, Band: {1}", fdc.getBandCullDistance(), fdc.getLM8BandDescription());
                    }

                    fdcAnalysis analysisByPWAfreqs = new fdcAnalysis();
                    analysisByPWAfreqs.FdcAnalysisComputation(ChannelListTx, ChannelListRx, basestations.getBtsList(), fdc);
                    analysisByPWAfreqs.batchIntermodAnalysis(null);
                    analysisByPWAfreqs.sortFdcAnalysis();

                    if (o.Verbose)
                        Console.WriteLine("Total channels examined: {0}, top one: ", analysisByPWAfreqs.fdcAnalysisList.Count);

                    // One TX and one RX record are built per station with the same site data.
                    // FREQUENCY and PFREQUENCY are swapped between them, so each holds its own
                    // frequency first and its pair second. They are refilled for each candidate
                    // but added only on the candidate that passes, so the stored frequencies are
                    // that candidate's.
                    MOB_STATION nodeTx = new MOB_STATION();
                    MOB_STATION nodeRx = new MOB_STATION();
                    nodeTx.DEVICE_TYPE = "T";
                    nodeTx.LAT = projectStations[i].LAT;
                    nodeTx.LON = projectStations[i].LON;
                    nodeTx.SITE_ID = projectStations[i].SITE_ID;
                    nodeTx.EIRP = projectStations[i].EIRP;
                    nodeTx.BANDWIDTH = projectStations[i].BANDWIDTH;
                    nodeTx.LICENCE_NO = projectStations[i].LICENCE_NO;
                    nodeRx.DEVICE_TYPE = "R";
                    nodeRx.LAT = projectStations[i].LAT;
                    nodeRx.LON = projectStations[i].LON;
                    nodeRx.SITE_ID = projectStations[i].SITE_ID;
                    nodeRx.EIRP = projectStations[i].EIRP;
                    nodeRx.BANDWIDTH = projectStations[i].BANDWIDTH;
                    nodeRx.LICENCE_NO = projectStations[i].LICENCE_NO;

                    for (int j = 0; j < analysisByPWAfreqs.fdcAnalysisList.Count; j++)
                    {
                        nodeTx.FREQUENCY = analysisByPWAfreqs.fdcAnalysisList[j].tx_freq_hz.ToString();
                        nodeTx.PFREQUENCY = analysisByPWAfreqs.fdcAnalysisList[j].rx_freq_hz.ToString();
                        nodeRx.FREQUENCY = analysisByPWAfreqs.fdcAnalysisList[j].rx_freq_hz.ToString();
                        nodeRx.PFREQUENCY = analysisByPWAfreqs.fdcAnalysisList[j].tx_freq_hz.ToString();
                        bool isFreePlace = true;
                        // Only the candidate's RX record is tested, against every assigned record,
                        // with the spacing option multiplied by 1000 and the co-site distance
                        // option passed unchanged. A single clash rejects the candidate.
                        foreach (var station in assignedStations)
                            if (station.isWithinFD(nodeRx, o.freqSpacing * 1e3, o.coSiteDis))
                                isFreePlace = false;

                        if (isFreePlace)
                        {
                            Console.WriteLine("#{0}: ACN:{1}, TX/RX: {2}/{3} MHz, Nearest co-chanel: {4} km, FDC: {5}, withinCull: {6},IMP3: {7},IMP5: {8}",
                                                    nodeTx.LICENCE_NO, analysisByPWAfreqs.fdcAnalysisList[j].acn,
                                                     analysisByPWAfreqs.fdcAnalysisList[j].tx_freq_hz / 1e6,
                                                     analysisByPWAfreqs.fdcAnalysisList[j].rx_freq_hz / 1e6,
                                                     analysisByPWAfreqs.fdcAnalysisList[j].nearestCoChannel_km,
                                                     analysisByPWAfreqs.fdcAnalysisList[j].fdcViolations,
                                                     analysisByPWAfreqs.fdcAnalysisList[j].stnWithinCullRange,
                                                     analysisByPWAfreqs.fdcAnalysisList[j].thirdOrderTxImp,
                                                     analysisByPWAfreqs.fdcAnalysisList[j].fifthOrderTxImp);

                            // LICENCE_CATEGORY_NAME carries the chosen channel's violation count
                            // into the last CSV column, and only the TX record gets it.
                            nodeTx.LICENCE_CATEGORY_NAME = analysisByPWAfreqs.fdcAnalysisList[j].fdcViolations.ToString();

                            assignedStations.Add(nodeTx);
                            assignedStations.Add(nodeRx);
                            // The search stops at the first passing channel, so the order left by
                            // sortFdcAnalysis decides which channel is assigned.
                            break;
                        }
                        else
                        {
                            if (o.Verbose)
                                Console.WriteLine("ACN:{0} doesnt fullfill minimum freq/dis seperation for '{1}'. Trying next frequency...", analysisByPWAfreqs.fdcAnalysisList[j].acn, nodeTx.LICENCE_NO);
                        }
                    }
                }

                //check if we could save the file
                if (assignedStations.Count > 0 && !string.IsNullOrEmpty(o.btsFile))
                {
                    // save file
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", "LIC_NO", "TX_FREQUENCY (Hz)", "RX_FREQUENCY (Hz)", "BANDWIDTH (Hz)", "EIRP(W)", "LAT", "LON", "DEVICE_TYPE", "FDC Violations"));
                    foreach (MOB_STATION node in assignedStations)
                    {
                        // Only TX records become rows, one per assigned station, because each row
                        // already carries both frequencies. The summary printed after saving
                        // reports assignedStations.Count, which holds two records per station.
                        if (node.DEVICE_TYPE.ToUpper() != "T")
                            continue;

                        //Common formatting:
                        string dpxType = node.FREQUENCY == node.PFREQUENCY ? "Simplex" : "Duplex";

                        // The eighth column, headed DEVICE_TYPE, receives the Simplex/Duplex
                        // label, which is chosen by comparing the two frequency strings.
                        string newLine = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", node.LICENCE_NO, node.FREQUENCY, node.PFREQUENCY, node.BANDWIDTH, node.EIRP, node.LAT, node.LON, dpxType, node.LICENCE_CATEGORY_NAME);

                        sb.AppendLine(newLine);
                    }

                    string save_file = string.Empty;
                    // Without an output option, the results go to Assigned.csv beside the station
                    // file. A bare file name has an empty directory part, so in that case the file
                    // lands in the working directory.
                    if (!string.IsNullOrEmpty(o.OutputFile))
                        save_file = o.OutputFile;
                    else
                        save_file = Path.Combine(Path.GetDirectoryName(o.btsFile), "Assigned.csv");
                    try
                    {
                        File.WriteAllText(save_file, sb.ToString());
                        Console.WriteLine(string.Format("Frequencies assigned: {0}, find assignment results at {1}", assignedStations.Count, save_file));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        return -1;
                    }
                }

                // This is reached after either analysis mode, including when no station could be
                // assigned and nothing was written.
                errReturn = 1;
            }

            return errReturn;
        }

        /// <summary>
        /// controller for command line arguments.
        /// This method returns a negative vale to signal exception script can implement to stop the progress and ideally give a informative flag to the caller
        /// </summary>
        /// <param name="myOptions">parsed command line options</param>
        /// <returns></returns>
        static int commandLineParsing(ref cmdOptions myOptions)
        {
            string[] args = Environment.GetCommandLineArgs();
            cmdOptions option = new cmdOptions();

            // The two listing options are checked first, so they need no location, band or FdcID.
            // Otherwise a location must come from a site ID, from both Lat and Lon, or from a
            // station file, and BandID and FdcID are both required. Any missing value returns -1
            // without a message.
            if (CommandLine.Parser.Default.ParseArguments(() => option, args).Tag == ParserResultType.Parsed)
            {
                //if querying band plan or SAS plan, set the return methods directly to those
                if (option.bandList != null)
                {
                    myOptions = option;
                    return 1;
                }
                else if (option.fdcList != null)
                {
                    myOptions = option;
                    return 1;
                }
                else if (option.AcmaSiteId == null && (option.Lat == null || option.Lon == null) && option.btsFile == null)
                    return -1;
                else if (option.BandID == null)
                    return -1;
                else if (option.FdcID == null)
                    return -1;
                else
                {
                    // When a site ID and both coordinates are given, the lookup runs first and the
                    // explicit Lat and Lon then replace its result. A failed lookup returns its
                    // own code, -1 or -3.
                    if (option.AcmaSiteId != null)
                    {
                        int ret = getLatLonFromSiteID(option.AcmaSiteId);
                        if (ret < 0)
                            return ret;
                    }

                    if (option.Lat != null && option.Lon != null)
                        CullConfig.setLatLon(Convert.ToDouble(option.Lat), Convert.ToDouble(option.Lon));
                    // BandID and FdcID were already required above, so these two checks always
                    // pass here.
                    if (option.BandID != null)
                        CullConfig.SetBandId(Convert.ToInt64(option.BandID));
                    if (option.FdcID != null)
                        CullConfig.freq_dist_combo_id = Convert.ToInt32(option.FdcID);
                    if (option.Nchannels != null)
                        CullConfig.ch_number_limit = Convert.ToInt32(option.Nchannels);
                    // The option is given in kHz and CullConfig stores Hz, so 12.5 becomes 12500.
                    if (option.PropBwKHz != null)
                        CullConfig.prop_channel_bw = Convert.ToDouble(option.PropBwKHz) * 1000;

                    myOptions = option;
                    return 1;
                }
            }
            else
            {
                //the Parser if fails will print the error message to the consoloe already so no need to do it here again.
                return -1;
            }
        }

        /// <summary>
        /// grab the channel plan list of a band from the server
        /// </summary>
        /// <param name="band_id"></param>
        /// <param name="ChannelListRx"></param>
        /// <param name="ChannelListTx"></param>
        /// <returns></returns>
        static int getChannelPlanList(string band_id, List<ASSIGNMENT_CHANNELS> ChannelListRx, List<ASSIGNMENT_CHANNELS> ChannelListTx)
        {
            // The duplex pairs are zeroed before anything else, so an early return leaves no
            // values from an earlier band. Main sets them again from the sorted lists.
            CullConfig.SetLowDuplex(0, 0, 0);
            CullConfig.SetHighDuplex(0, 0, 0);

            int number;
            // A band ID that doesn't parse as Int32 skips the request and still returns 1 with
            // both lists untouched. Main then finds empty lists, reports an empty plan and returns
            // -2.
            if (Int32.TryParse(band_id, out number))
            {
                CullConfig.SetBandId(number);
                string url = GlobalConfig.apiMainLink + "/ASSIGNMENT_CHANNELS?transform=1&filter=BAND_ID,eq," + band_id;
                string json = JSON_TEST.GET(url);

                if (json == null)
                    return -1;

                var resJson = JsonConvert.DeserializeObject<dynamic>(json);
                List<ASSIGNMENT_CHANNELS> result = new List<ASSIGNMENT_CHANNELS>();
                foreach (var post in resJson.ASSIGNMENT_CHANNELS)
                {
                    result.Add(new ASSIGNMENT_CHANNELS(post));
                }

                ChannelListRx.Clear();
                ChannelListTx.Clear();

                foreach (var i in result)
                {
                    try
                    {
                        // Parity "0" marks an RX channel and "1" a TX channel. Any other value
                        // puts the channel in both lists.
                        if (i.Parity == "0")
                            ChannelListRx.Add(i);
                        else if (i.Parity == "1")
                            ChannelListTx.Add(i);
                        else
                        {
                            ChannelListRx.Add(i);
                            ChannelListTx.Add(i);
                        }

                    }
                    catch (ArgumentException)
                    {
                        return -2;
                    }
                }

                //sort the entire set to sort by default frequency order good for the analysis
                List<ASSIGNMENT_CHANNELS> sortedRx = ChannelListRx.OrderBy(o => o.ACN_int).ToList();
                List<ASSIGNMENT_CHANNELS> sortedTx = ChannelListTx.OrderBy(o => o.ACN_int).ToList();
                // The passed-in lists are refilled instead of replaced, which is how Main sees the
                // ascending ACN_int order. Main's First() and Last() rely on that order for the
                // low and high duplex channels.
                ChannelListRx.Clear();
                ChannelListRx.AddRange(sortedRx);
                ChannelListTx.Clear();
                ChannelListTx.AddRange(sortedTx);


                return 1;

            }
            else return 1;
        }

        static int getBandPlanList(List<ASSIGNMENT_BANDS> bandList)
        {
            // The caller's list is emptied before being refilled, so the count returned covers
            // only this response.
            if (bandList == null)
                bandList = new List<ASSIGNMENT_BANDS>();
            else bandList.Clear();

            string url = GlobalConfig.apiMainLink + "/ASSIGNMENT_BANDS?transform=1";
            string json = JSON_TEST.GET(url);

            if (json == null)
                return -1;

            var resJson = JsonConvert.DeserializeObject<dynamic>(json);
            foreach (var post in resJson.ASSIGNMENT_BANDS)
            {
                bandList.Add(new ASSIGNMENT_BANDS(post));
            }

            // This returns the band count, or -1 above when no response arrived. Callers can
            // therefore tell a failure (negative) from an empty plan (zero).
            return bandList.Count();
        }

        /// <summary>
        /// given a site id, return Lat and Lon from db
        /// </summary>
        /// <param name="site_id"></param>
        /// <returns></returns>
        static int getLatLonFromSiteID(string site_id)
        {
            string url = GlobalConfig.apiMainLink + "/SITE?transform=1&filter=SITE_ID,eq," + site_id;
            string json = JSON_TEST.GET(url);

            if (json == null)
            {
                Console.WriteLine("API server is momentarily unavailable. Check your connection and try again");
                return -1;
            }

            var resJson = JsonConvert.DeserializeObject<dynamic>(json);
            try
            {
                string lat = resJson.SITE[0].LATITUDE.ToString();
                string lon = resJson.SITE[0].LONGITUDE.ToString();
                CullConfig.setLatLon(
                            Convert.ToDouble(lat.Substring(0, Math.Min(12, lat.Length))),
                            Convert.ToDouble(lon.Substring(0, Math.Min(12, lon.Length))));
            }
            catch (Exception)
            {
                Console.WriteLine("No site records with matching ID");
                return -3;
            }

            return 1;
        }


    }
}
