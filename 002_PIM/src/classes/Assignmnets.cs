using System.Collections.Generic;

namespace classes
{
    /// <summary>
    /// A candidate plan: the existing channels with the candidate last, and its hits by order.
    /// </summary>
    public class Assignmnets
    {
        public List<TxRxPair> channelList;
        /// <summary>Hits indexed by order, 3 to 7.</summary>
        public int[] hitCounter = new int[8];

        public Assignmnets(List<TxRxPair> channelList)
        {
            this.channelList = channelList;
        }
    }
}
