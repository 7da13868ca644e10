using System.Collections.Generic;

namespace classes
{
    /// <summary>
    /// An intermodulation product.
    /// </summary>
    public class IMP
    {
        /// <summary>MHz.</summary>
        public double product;
        /// <summary>Its terms, e.g. 2*450.1-450.3.</summary>
        public string source;
        /// <summary>Sum of the coefficients' magnitudes.</summary>
        public int order;
        /// <summary>Number of distinct frequencies.</summary>
        public int nbrFreq;
        /// <summary>True when it lies within a channel's tolerance of that channel's Rx.</summary>
        public bool hit;
        /// <summary>The Tx frequencies it is made of.</summary>
        public List<double> freqList;
    }
}
