using System;
using System.Linq;

namespace Optimization
{
    /// <summary>
    /// The input of one optimization group (profile, dimension and quality): the wanted lengths
    /// with their quantities and cut data, one position per spec row, plus the stock lengths and
    /// the leftovers to cut them from.
    /// </summary>
    public class OptimizationData
    {
        public string Profile;
        public string Dimension;
        public string Quality;
        public string Category;
        public bool Optimizable;
        public bool FailedOptimization;
        public int OverMeasure;
        public int SawWidth;

        /// <summary>Stock lengths in mm, longest first.</summary>
        public int[] availableLengths;

        /// <summary>Leftover bars: [n,0] length in mm, [n,1] number of bars.</summary>
        public int[,] leftoverStock = new int[5, 2];

        public CutInfo cInfo;

        private readonly int[] _length;
        private readonly int[] _quantity;
        private readonly int[] _specRow;
        private readonly string[] _thingGroup;
        private int _possition;

        public OptimizationData(int size)
        {
            _length = new int[size];
            _quantity = new int[size];
            _specRow = new int[size];
            _thingGroup = new string[size];
            cInfo = new CutInfo(size);
        }

        public void setLength(int length) { _length[_possition] = length; }
        public void setQuantity(int quantity) { _quantity[_possition] = quantity; }
        public void setSpecRow(int row) { _specRow[_possition] = row; }
        public void setThingGroup(string group) { _thingGroup[_possition] = group; }
        public int getPossition() { return _possition; }
        public void nextPossition() { _possition++; }

        /// <summary>The wanted lengths, one per position used.</summary>
        public int[] getLength() { return _length.Take(_possition).ToArray(); }

        public int getQuantity(int position) { return _quantity[position]; }

        public void clearLeftovers()
        {
            Array.Clear(leftoverStock, 0, leftoverStock.Length);
        }

        /// <summary>
        /// Moves the leftovers with a length to the front, longest first.
        /// </summary>
        public void sortLeftovers()
        {
            var rows = Enumerable.Range(0, leftoverStock.GetLength(0))
                .Select(n => new[] { leftoverStock[n, 0], leftoverStock[n, 1] })
                .Where(r => r[0] > 0).OrderByDescending(r => r[0]).ToList();
            clearLeftovers();
            for (int n = 0; n < rows.Count; n++)
            {
                leftoverStock[n, 0] = rows[n][0];
                leftoverStock[n, 1] = rows[n][1];
            }
        }

        /// <summary>
        /// Sorts the positions by length, longest first; quantities and cut data follow.
        /// </summary>
        public void sortThings()
        {
            int[] order = Enumerable.Range(0, _possition).OrderByDescending(p => _length[p]).ToArray();
            Reorder(_length, order);
            Reorder(_quantity, order);
            Reorder(_specRow, order);
            Reorder(_thingGroup, order);
            cInfo.Reorder(order);
        }

        internal static void Reorder<T>(T[] items, int[] order)
        {
            T[] copy = order.Select(p => items[p]).ToArray();
            Array.Copy(copy, items, copy.Length);
        }
    }

    /// <summary>
    /// The cut data (cut type, angle unit, angles A and B, littra and comment) of each position of
    /// an OptimizationData.
    /// </summary>
    public class CutInfo
    {
        public readonly string[] K;
        public readonly string[] V;
        public readonly int[] KMA;
        public readonly int[] KMB;
        public readonly string[] Littra;
        public readonly string[] ExternalData;

        public CutInfo(int size)
        {
            K = new string[size];
            V = new string[size];
            KMA = new int[size];
            KMB = new int[size];
            Littra = new string[size];
            ExternalData = new string[size];
        }

        public void SetCut(string k, string v, int kma, int kmb, int position, string littra, string externalData)
        {
            K[position] = k;
            V[position] = v;
            KMA[position] = kma;
            KMB[position] = kmb;
            Littra[position] = littra;
            ExternalData[position] = externalData;
        }

        internal void Reorder(int[] order)
        {
            OptimizationData.Reorder(K, order);
            OptimizationData.Reorder(V, order);
            OptimizationData.Reorder(KMA, order);
            OptimizationData.Reorder(KMB, order);
            OptimizationData.Reorder(Littra, order);
            OptimizationData.Reorder(ExternalData, order);
        }
    }
}
