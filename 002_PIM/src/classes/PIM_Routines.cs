using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace classes
{
    /// <summary>
    /// Passive intermodulation of a channel plan's Tx frequencies.
    /// </summary>
    public class PIM_Routines
    {
        private const int minOrder = 3;
        private const int maxOrder = 7;

        /// <summary>
        /// The intermod products sum(k_i * tx_i) of the channels' distinct Tx frequencies, of order
        /// sum|k_i| from 3 to 7 (4 and 6 only with evenOrders), over 2 to maxFreqs frequencies, that
        /// are hits: within a channel's tolerance of that channel's Rx. Products that are no hit
        /// are not kept. The work is shared over the machine's cores.
        /// </summary>
        /// <param name="mustIncludeTx">when given, only products that include this Tx frequency</param>
        public List<IMP> PIMCalcV2MultiThread(List<TxRxPair> channels, bool evenOrders, int maxFreqs, double? mustIncludeTx = null)
        {
            double[] freqs = channels.Select(c => c.tx).Distinct().OrderBy(f => f).ToArray();
            int mustIndex = mustIncludeTx.HasValue ? Array.IndexOf(freqs, mustIncludeTx.Value) : -1;
            List<IMP> hits = new List<IMP>();
            if (mustIncludeTx.HasValue && mustIndex < 0)
                return hits;

            // Each worker takes the subsets whose lowest frequency is freqs[first].
            Parallel.For(0, freqs.Length, first =>
            {
                List<IMP> found = new List<IMP>();
                int[] subset = new int[Math.Min(maxFreqs, maxOrder)];
                subset[0] = first;
                new Search(freqs, channels, evenOrders, mustIndex, subset, found).Subsets(1);
                lock (hits)
                    hits.AddRange(found);
            });
            return hits.OrderBy(i => i.product).ThenBy(i => i.source).ToList();
        }

        /// <summary>
        /// One worker's enumeration of frequency subsets and their coefficients.
        /// </summary>
        private class Search
        {
            private readonly double[] freqs, rx, tolerance;
            private readonly bool evenOrders;
            private readonly int mustIndex;
            private readonly int[] subset, coefficients;
            private readonly List<IMP> found;

            public Search(double[] freqs, List<TxRxPair> channels, bool evenOrders, int mustIndex, int[] subset, List<IMP> found)
            {
                this.freqs = freqs;
                rx = channels.Select(c => c.rx).ToArray();
                tolerance = channels.Select(c => c.tolerance).ToArray();
                this.evenOrders = evenOrders;
                this.mustIndex = mustIndex;
                this.subset = subset;
                coefficients = new int[subset.Length];
                this.found = found;
            }

            /// <summary>
            /// Every subset that extends subset[0..size-1] with higher frequencies.
            /// </summary>
            public void Subsets(int size)
            {
                if (size >= 2 && (mustIndex < 0 || Array.IndexOf(subset, mustIndex, 0, size) >= 0))
                    Products(size, 0, 0);
                if (size < subset.Length)
                    for (int next = subset[size - 1] + 1; next < freqs.Length; next++)
                    {
                        subset[size] = next;
                        Subsets(size + 1);
                    }
            }

            /// <summary>
            /// Every non-zero coefficient of the position-th frequency and those after it.
            /// </summary>
            private void Products(int size, int position, int order)
            {
                if (position == size)
                {
                    if (order >= minOrder && (evenOrders || order % 2 == 1))
                        Check(size, order);
                    return;
                }
                for (int magnitude = 1; order + magnitude + (size - position - 1) <= maxOrder; magnitude++)
                {
                    coefficients[position] = magnitude;
                    Products(size, position + 1, order + magnitude);
                    coefficients[position] = -magnitude;
                    Products(size, position + 1, order + magnitude);
                }
            }

            /// <summary>
            /// Keeps the product when it is a hit. Of a product and its negative only the positive
            /// one counts.
            /// </summary>
            private void Check(int size, int order)
            {
                double product = 0;
                for (int i = 0; i < size; i++)
                    product += coefficients[i] * freqs[subset[i]];
                product = Math.Round(product, 6);
                if (product <= 0)
                    return;

                for (int c = 0; c < rx.Length; c++)
                    if (Math.Abs(product - rx[c]) < tolerance[c])
                    {
                        // The positive terms first, e.g. 2*450.5-450.3.
                        string source = "";
                        foreach (int i in Enumerable.Range(0, size).OrderBy(i => coefficients[i] < 0))
                        {
                            int k = coefficients[i];
                            source += (k < 0 ? "-" : source.Length > 0 ? "+" : "") + (Math.Abs(k) > 1 ? Math.Abs(k) + "*" : "") + freqs[subset[i]].ToString(CultureInfo.InvariantCulture);
                        }
                        found.Add(new IMP
                        {
                            product = product,
                            source = source,
                            order = order,
                            nbrFreq = size,
                            hit = true,
                            freqList = Enumerable.Range(0, size).Select(i => freqs[subset[i]]).ToList()
                        });
                        return;
                    }
            }
        }
    }
}
