/*
 * Checks PIM_Routines.PIMCalcV2MultiThread on small channel plans whose Rx frequencies are placed
 * on chosen intermodulation products, and verifies which products it reports. Each test builds a
 * plan with Plan, then runs the search with the even-order flag, a number of frequencies and
 * sometimes a frequency every product must include. It then inspects source, order, nbrFreq,
 * product and freqList of the hits.
 */
using System.Collections.Generic;
using System.Linq;
using classes;
using Xunit;

namespace SuiteTests
{
    public class PimRoutinesTests
    {
        private static readonly PIM_Routines routines = new PIM_Routines();

        /// <summary>
        /// Channels on the given Tx frequencies whose Rx frequencies sit at the given products.
        /// </summary>
        private static List<TxRxPair> Plan(double[] tx, double[] rx, double tolerance = 0.01)
        {
            // Pairs tx[i] with rx[i] by index, so rx must be at least as long as tx, and every
            // pair gets the same tolerance.
            return Enumerable.Range(0, tx.Length).Select(i => new TxRxPair(tx[i], rx[i], tolerance, "ch" + i, 1, i + 1)).ToList();
        }

        [Fact]
        public void OddOrdersThreeToSevenHitTheirRx()
        {
            // 2a-b = 99 (3rd), 3a-2b = 98 (5th), 4a-3b = 97 (7th), 5a-4b = 96 (9th: too high).
            var hits = routines.PIMCalcV2MultiThread(Plan(new[] { 100.0, 101, 120, 130, 140 }, new[] { 99.0, 98, 97, 96, 300 }), false, 2);
            // Assert.Equal compares whole sequences, so the hits built from 100 and 101 must also
            // come out with the highest order first.
            Assert.Equal(new[] { "4*100-3*101:7", "3*100-2*101:5", "2*100-101:3" },
                         hits.Where(h => h.freqList.SequenceEqual(new[] { 100.0, 101 })).Select(h => h.source + ":" + h.order));
            Assert.DoesNotContain(hits, h => h.product == 96);
            Assert.All(hits, h => Assert.True(h.hit && h.nbrFreq == 2));
        }

        [Fact]
        public void EvenOrdersCountOnlyWhenAsked()
        {
            // 3a-b = 199 is of 4th order.
            var plan = Plan(new[] { 100.0, 101, 170 }, new[] { 199.0, 777.77, 777.77 });
            // 3*100-101 has coefficients summing to 4, so it is of even order and is reported only
            // when the flag is true.
            Assert.Contains(routines.PIMCalcV2MultiThread(plan, true, 2), h => h.source == "3*100-101" && h.order == 4);
            Assert.Empty(routines.PIMCalcV2MultiThread(plan, false, 2));
        }

        [Fact]
        public void NumberOfFrequenciesAndMustIncludeLimitTheProducts()
        {
            // 97.5 is made by 2*100-102.5, by 100+101-103.5 and by 2*101+102.5-2*103.5.
            var plan = Plan(new[] { 100.0, 101, 102.5, 103.5 }, new[] { 97.5, 777.77, 777.77, 777.77 });
            Assert.Equal(new[] { "2*100-102.5" }, routines.PIMCalcV2MultiThread(plan, true, 2).Select(h => h.source));
            var three = routines.PIMCalcV2MultiThread(plan, true, 3);
            Assert.Contains(three, h => h.source == "100+101-103.5" && h.nbrFreq == 3 && h.order == 3);
            // The third hit is 2*101+102.5-2*103.5 = 97.5, which is of 5th order over three
            // frequencies.
            Assert.Equal(3, three.Count);
            var with101 = routines.PIMCalcV2MultiThread(plan, true, 3, 101);
            // Requiring 101 drops 2*100-102.5 and keeps the other two hits.
            Assert.Equal(2, with101.Count);
            Assert.All(with101, h => Assert.Contains(101.0, h.freqList));
        }

        [Fact]
        public void ToleranceEdgeIsNoHit()
        {
            // 2*100-101 = 99 lies exactly 0.5 from the Rx 99.5.
            Assert.Empty(routines.PIMCalcV2MultiThread(Plan(new[] { 100.0, 101 }, new[] { 99.5, 500 }, 0.5), false, 2));
            // A hit needs the distance to be strictly below the tolerance.
            Assert.Single(routines.PIMCalcV2MultiThread(Plan(new[] { 100.0, 101 }, new[] { 99.5, 500 }, 0.5001), false, 2));
        }
    }
}
