namespace ICSRRL.Classes
{
    /// <summary>
    /// A row of the API's ASSIGNMENT_CHANNELS table: one channel of a band's plan.
    /// </summary>
    public class ASSIGNMENT_CHANNELS
    {
        /// <summary>Channel number; the Tx and Rx channels of a pair share it.</summary>
        public int ACN_int { get; set; }
        /// <summary>Hz.</summary>
        public long Centre_frequency_int64 { get; set; }
        /// <summary>"1" Tx, "0" Rx, anything else both.</summary>
        public string Parity { get; set; }

        public ASSIGNMENT_CHANNELS(dynamic row)
        {
            ACN_int = (int)row.ACN;
            Centre_frequency_int64 = (long)row.CENTRE_FREQUENCY;
            Parity = (string)row.PARITY;
        }
    }
}
