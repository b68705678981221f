using System;
using System.Collections.Generic;
using System.Linq;
using Optimization;
using VelmeNix.SpecObject;

namespace Optimizing
{
    public class OptimizationException : Exception
    {
        public OptimizationException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Packs the wanted lengths of one group into bars, longest pieces first: the leftovers are
    /// used first, then each new bar takes the stock length that its pieces fill best. A bar of
    /// length L holds L + OverMeasure - SawWidth mm, and every piece takes its length plus one saw
    /// width, so no bar is ever overfilled.
    /// </summary>
    public class Packer
    {
        private readonly OptimizationData _data;
        private int[,] _waste = new int[1, 2];
        private CutResultClass _cutResult = new CutResultClass(1, 1);

        public Packer(OptimizationData data)
        {
            _data = data;
        }

        /// <summary>
        /// Returns the plan: one row per bar with its piece lengths, longest first, and at least
        /// one row and one column of zeros after the used ones. Returns null when a piece is
        /// longer than every stock length.
        /// </summary>
        public int[,] optimize()
        {
            int[] lengths = _data.getLength();
            List<int> pieces = Enumerable.Range(0, lengths.Length)
                .Where(p => lengths[p] > 0)
                .SelectMany(p => Enumerable.Repeat(p, _data.getQuantity(p)))
                .OrderByDescending(p => lengths[p]).ToList();
            if (pieces.Count == 0)
                throw new OptimizationException("Inga längder att optimera");

            int total = pieces.Count;
            int saw = _data.SawWidth;
            int[] stock = (_data.availableLengths ?? new int[0]).Where(l => l > 0).ToArray();
            if (stock.Length == 0 || lengths[pieces[0]] + saw > stock.Max() + _data.OverMeasure - saw)
                return null;

            var bars = new List<KeyValuePair<int, List<int>>>();
            for (int n = 0; n <= _data.leftoverStock.GetUpperBound(0); n++)
            {
                for (int count = 0; count < _data.leftoverStock[n, 1] && _data.leftoverStock[n, 0] > 0; count++)
                {
                    List<int> bar = Fill(_data.leftoverStock[n, 0], pieces, lengths);
                    if (bar.Count == 0)
                        break;
                    bars.Add(new KeyValuePair<int, List<int>>(_data.leftoverStock[n, 0], bar));
                }
            }

            while (pieces.Count > 0)
            {
                KeyValuePair<int, List<int>> best = stock
                    .Select(l => new KeyValuePair<int, List<int>>(l, Fill(l, pieces.ToList(), lengths)))
                    .Where(b => b.Value.Count > 0)
                    .OrderBy(b => (double)(Capacity(b.Key) - Used(b.Value, lengths)) / b.Key).First();
                Fill(best.Key, pieces, lengths);
                bars.Add(best);
            }

            // Room for as many of the shortest piece as the longest bar holds, so pieces can be
            // moved between bars, and for one bar per piece.
            int longest = Math.Max(stock.Max(), bars.Select(b => b.Key).DefaultIfEmpty(0).Max());
            int columns = Math.Min(total, Capacity(longest) / (lengths.Where(l => l > 0).Min() + saw)) + 1;
            int rows = total + 1;
            var plan = new int[rows, columns];
            _waste = new int[rows, 2];
            _cutResult = new CutResultClass(rows, columns);
            CutInfo cut = _data.cInfo;
            for (int r = 0; r < bars.Count; r++)
            {
                for (int c = 0; c < bars[r].Value.Count; c++)
                {
                    int p = bars[r].Value[c];
                    plan[r, c] = lengths[p];
                    _cutResult.SetCut(cut.K[p], cut.V[p], cut.KMA[p], cut.KMB[p], r, c, cut.Littra[p], cut.ExternalData[p]);
                }
                _waste[r, 1] = Capacity(bars[r].Key);
                _waste[r, 0] = _waste[r, 1] - Used(bars[r].Value, lengths);
            }
            return plan;
        }

        /// <summary>[row,0] the waste of each bar in mm, [row,1] its length + OverMeasure - SawWidth.</summary>
        public int[,] getWasteArray()
        {
            return _waste;
        }

        public CutResultClass getCutResult()
        {
            return _cutResult;
        }

        private int Capacity(int stockLength)
        {
            return stockLength + _data.OverMeasure - _data.SawWidth;
        }

        private int Used(List<int> bar, int[] lengths)
        {
            return bar.Sum(p => lengths[p] + _data.SawWidth);
        }

        /// <summary>
        /// Takes from the pieces, longest first, every piece that still fits on a bar of the given
        /// length, and returns them.
        /// </summary>
        private List<int> Fill(int stockLength, List<int> pieces, int[] lengths)
        {
            var bar = new List<int>();
            int free = Capacity(stockLength);
            for (int i = 0; i < pieces.Count; i++)
            {
                if (lengths[pieces[i]] + _data.SawWidth <= free)
                {
                    free -= lengths[pieces[i]] + _data.SawWidth;
                    bar.Add(pieces[i]);
                    pieces.RemoveAt(i--);
                }
            }
            return bar;
        }
    }
}
