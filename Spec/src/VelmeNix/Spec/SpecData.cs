using System;
using System.Collections;

namespace VelmeNix.Spec
{
    /// <summary>
    /// Creates an multi-dim array consisting of (profile, dimension, quality, weight, price, length) to where the 
    /// array is updated every time and entry is fed through either ParseWithTable(), ParseWithFormulas() OR ParseStatic(). 
    /// However, only one array is created so that when next entry comes up to where an existing array entry has a match i.e. 
    /// profile, dimension and quality are the same, then the existing array entry is updated and no new array entry is 
    /// created. On the other hand, if the next entry fails to match (even if any of the indexItem does match), then a new 
    /// array index is created.
    /// </summary>
	public class SpecData
	{
        private string[,] theTempSArray;
        private string[,] theStringArray;
        private float[,] theTempFArray;
        private float[,] theFloatArray;
        private string[,] theCutInfo;

        int lastIndex;//is used by getIndexOf to remember the index to start searching at

        ArrayList optList = new ArrayList();

        ArrayList wasteList = new ArrayList();

        ArrayList cutList = new ArrayList();

        ArrayList theOptGroupsAry = new ArrayList();

        public int totalWasteMm;
        public float totalWasteCost;

        public float[] miscCost = new float[15];
        public float[] miscActivity = new float[15];


        public float[] increase = new float[6];

        public float[,] result = new float[6, 2];


        public SpecData(int arraySize)
		{
            theTempSArray = new string[arraySize, 3];
            theTempFArray = new float[arraySize, 9];
            theCutInfo = new string[arraySize, 2];
        }// END OF SpecData(arraySize)


        public SpecData()
        {
        }// END OF new SpecData()


        /// <summary>
        /// Retrieves the Index of the item with profile, dimension and quality.
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="dimension"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        private int getIndexOf(string profile, string dimension, string quality)
        {
            // Starts at the next free row, so a key with no match gets a new row at lastIndex.
            int theIndex = lastIndex;
            for (int i = 0; i <= theTempSArray.GetUpperBound(0); i++)
            {
                // Rows fill in order, so the first empty profile marks the end of the used rows.
                if (theTempSArray[i, 0] == null) { break; }
                if (theTempSArray[i, 0] == profile && theTempSArray[i, 1] == dimension
                    && theTempSArray[i, 2] == quality)
                {
                    theIndex = i;
                }
            }
            // lastIndex grows only when a new row was taken. A match on an existing row leaves it
            // as it is, so it is always the count of used rows.
            if (lastIndex <= theIndex)
            { lastIndex = theIndex + 1; }   //the plus one is added to lastIndex only 
            // when there is either a totally new entry OR when the index has to be updated.

            return theIndex;
        }// END OF getIndexOf(profile, dimension, quality)


        public void addToArray(string profile, string dimension, string quality,
            float weight, float price, double cutPrice, float length, string theUnit,
            string supplier, float quantity)
        {

            // Lines with the same profile, dimension and quality share one row. Weight, length and
            // quantity add up there, and the price is replaced by the latest one.
            int theIndex = getIndexOf(profile, dimension, quality);

            theTempSArray[theIndex, 0] = profile;
            theTempSArray[theIndex, 1] = dimension;
            theTempSArray[theIndex, 2] = quality;
            theTempFArray[theIndex, 0] += weight;
            theTempFArray[theIndex, 1] = price;
            theTempFArray[theIndex, 2] += length;
            theTempFArray[theIndex, 3] += quantity;
            // Columns 4 to 8 hold the pricing results. They are cleared on every add, and
            // updateArray fills them on the trimmed array.
            theTempFArray[theIndex, 4] = 0;
            theTempFArray[theIndex, 5] = 0;
            theTempFArray[theIndex, 6] = 0;
            theTempFArray[theIndex, 7] = 0;
            theTempFArray[theIndex, 8] = 0;
        }// END OF addToArray()


        public void updateArray(string profile, string dimension, string quality, float addition, float qdiscount,
            float finalPrice, float totalPrice, float discount)
        {
            // This writes to theFloatArray, which exists only after trimArray. Before that, or for
            // a key not found within the array, the exception is swallowed and nothing is stored.
            try
            {
                int theIndex = getIndexOf(profile, dimension, quality);
                theFloatArray[theIndex, 4] = addition;
                theFloatArray[theIndex, 5] = qdiscount;
                theFloatArray[theIndex, 6] = finalPrice;
                theFloatArray[theIndex, 7] = totalPrice;
                theFloatArray[theIndex, 8] = discount;
            }
            catch (Exception)
            { }
        }// END OF updateArray()


        /// <summary>
        /// Copies only the lastIndex used rows into exact-size arrays. getTotal and the two getters
        /// read these copies, so later addToArray calls do not show up until this runs again.
        /// </summary>
        public void trimArray()
        {
            theStringArray = new string[lastIndex, 3];
            theFloatArray = new float[lastIndex, 9];

            for (int i = 0; i < lastIndex; i++)
            {
                theStringArray[i, 0] = theTempSArray[i, 0];
                theStringArray[i, 1] = theTempSArray[i, 1];
                theStringArray[i, 2] = theTempSArray[i, 2];
                theFloatArray[i, 0] = theTempFArray[i, 0];
                theFloatArray[i, 1] = theTempFArray[i, 1];
                theFloatArray[i, 2] = theTempFArray[i, 2];
                theFloatArray[i, 3] = theTempFArray[i, 3];
                theFloatArray[i, 4] = theTempFArray[i, 4];
                theFloatArray[i, 5] = theTempFArray[i, 5];
                theFloatArray[i, 6] = theTempFArray[i, 6];
                theFloatArray[i, 7] = theTempFArray[i, 7];
                theFloatArray[i, 8] = theTempFArray[i, 8];
            }
        }// END OF trimArray()


        public string[,] getTheStringArray()
        {
            return theStringArray;

        }// END OF getTheStringArray()


        public float[,] getTheFloatArray()
        {
            return theFloatArray;

        }// END OF getTheFloatArray()


        public float getTotal()
        {
            // Adds up column 7, the total price of each row, and keeps the sum in result[0,0] for
            // getTotalIncrease and getFinalResult.
            float total = 0;
            for (int i = 0; i <= theFloatArray.GetUpperBound(0); i++)
            {
                total += theFloatArray[i, 7];
            }
            result[0, 0] = total;
            return total;
        }


        public float getTotalIncrease()
        {
            // Needs getTotal to have run first. increase[0] is a percentage, e.g. a total of 2000
            // with increase[0] = 5 gives 100.
            float theTotal = result[0,0];
            float theIncrease = (theTotal * increase[0])/100;
            result[0,1] = theIncrease;
            return theIncrease;
        }


        public float getMiscCost()
        {
            // Adds up all 15 miscCost slots, and unused slots count as 0. The sum goes in
            // result[5,0].
            float theTotalMisc = 0;
            for (int i = 0; i < 15; i++)
            {
                theTotalMisc += miscCost[i];
            }
            result[5, 0] = theTotalMisc;
            return theTotalMisc;
        }


        public float getFinalResult()
        {
            // Adds up both columns of all six result rows. Each row only counts if its getter has
            // already stored a value, otherwise it adds 0.
            float theFinalResult = 0;
            for (int i = 0; i < 6; i++)
            {
                theFinalResult += result[i,0];
                theFinalResult += result[i,1];
            }
            return theFinalResult;
        }


        public void addOptGroups(ArrayList theAryLst)
        {
            theOptGroupsAry = theAryLst;

        }
        public ArrayList getOptGroups()
        {
            return theOptGroupsAry;
        }
             
        public ArrayList getWasteArray()
        {
            return wasteList;
        }


        public void addWasteArrayList(ArrayList theArr)
        {
            wasteList = theArr;
        }

        public void addCutArrayList(ArrayList theArr)
        {
            cutList = theArr;
        }

        public void addOptArrayList(ArrayList theArr)
        {
            optList = theArr;
        }


        /// <summary>
        /// index must be below the arraySize given to the constructor. The price is kept as text
        /// and parsed back in getCutTablePrice, so both steps use the current culture's number
        /// format.
        /// </summary>
        public void addCutInfo(string cutType, double cutPrice, int index)
        {
            theCutInfo[index,0] = cutType;
            theCutInfo[index,1] = cutPrice.ToString();
        }

        public double getCutTablePrice(string typ)
        {
            float cutType = 0;
            // If a price cannot be parsed, the exception ends the loop and the sum gathered so far
            // is returned.
            try
            {
                // "A" adds up only the "A" rows. Any other type adds up every row that is neither
                // "A" nor "PA", including rows with no type set.
                if (typ == "A")
                {
                    for (int i = 0; i <= theCutInfo.GetUpperBound(0); i++)
                    {
                    if (theCutInfo[i,0]=="A")
                       cutType += float.Parse(theCutInfo[i,1]);
                    }
                }
                else
                {
                    for (int i = 0; i <= theCutInfo.GetUpperBound(0); i++)
                    {
                        if (theCutInfo[i, 0] != "A" && theCutInfo[i, 0] != "PA")
                            cutType += float.Parse(theCutInfo[i, 1]);
                    }
                }
            }
            catch (Exception)
            {}
            return cutType;
        }

	}// END OF class SpecData
}// END OF namespace Spec
