namespace ICSRRL.Classes
{
    /// <summary>
    /// A row of the API's ASSIGNMENT_BANDS table: a band segment of the channel plans.
    /// </summary>
    public class ASSIGNMENT_BANDS
    {
        public int ID { get; set; }
        /// <summary>The FDC rule set suited to the band.</summary>
        public int LM8BandIndex { get; set; }
        public string Description { get; set; }
        /// <summary>Hz.</summary>
        public double Start_freq { get; set; }
        /// <summary>Hz.</summary>
        public double Stop_freq { get; set; }

        public ASSIGNMENT_BANDS(dynamic row)
        {
            ID = (int)row.ID;
            LM8BandIndex = (int)row.LM8_BAND_INDEX;
            Description = (string)row.DESCRIPTION;
            Start_freq = (double)row.START_FREQ;
            Stop_freq = (double)row.STOP_FREQ;
        }
    }
}
