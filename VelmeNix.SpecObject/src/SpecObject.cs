/*
 * Holds a serializable model of a specification: groups of rows, machines and own items, cut
 * optimizations, and painting, pricing and result settings. Specification is the root. It keeps a
 * list of ThingGroup objects, and its add methods scan the whole list and act on every group whose
 * GroupName matches. Within a ThingGroup, AddRowToList creates a SpecRow and makes it the current
 * row, and the group's row properties then read and write that row, so a row must be added before
 * its fields are set. Most fill steps swallow exceptions, which can leave objects partly filled.
 */
using System;
using System.Collections;

namespace VelmeNix.SpecObject
{
    /// <summary>
    /// Machine holds one machine entry of a thing group: text and time fields filled from strings
    /// by addMachineInfo, and cost fields filled from floats by addMachineCosts.
    /// </summary>
    [Serializable()]
    public class Machine
    {
        public int amount;
        public int machineTime;
        public int putTime1;
        public int putTime2;
        public float mCost;
        public float mPutCost1;
        public float mPutCost2;
        public float mCostPrice;
        public float mPutCost1Price;
        public float mPutCost2Price;
        public float hourCostPrice;
        public float hourPutCost1Price;
        public float hourPutCost2Price;
        public string machineName = "";
        public string notes = "";


        public Machine()
        {
        }
        /// <summary>
        /// Fills the fields from a six-element array in the order name, machine time, amount, put
        /// time 1, put time 2, notes. Any exception, such as from a short array or non-numeric
        /// text, is swallowed. Fields assigned before the failure keep their new values, and later
        /// fields keep their previous values.
        /// </summary>
        public void addMachineInfo(string[] mInfo)
        {
            try
            {
                machineName = mInfo[0];
                // The "0" prefix lets an empty entry parse as 0: "" becomes "0" and gives 0, and
                // "12" becomes "012" and gives 12. Negative text such as "-5" becomes "0-5", which
                // fails to parse and stops the fill here.
                machineTime = int.Parse("0" + mInfo[1]);
                amount = int.Parse("0" + mInfo[2]);
                putTime1 = int.Parse("0" + mInfo[3]);
                putTime2 = int.Parse("0" + mInfo[4]);
                notes = mInfo[5];

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Copies the first six entries in a fixed order: cost, put cost 1, put cost 2, then the
        /// three hourly prices. Nothing is caught, so an array shorter than six throws
        /// IndexOutOfRangeException after the earlier fields are already set. mCostPrice,
        /// mPutCost1Price and mPutCost2Price are not set here.
        /// </summary>
        public void addMachineCosts(float[] costs)
        {
            mCost = costs[0];
            mPutCost1 = costs[1];
            mPutCost2 = costs[2];
            hourCostPrice = costs[3];
            hourPutCost1Price = costs[4];
            hourPutCost2Price = costs[5];
        }
    }
    /// <summary>
    /// Optimization stores one optimization result. Specification.addOptimization matches it by
    /// Profile, Dimension and Quality. Arrays and CutResult are stored by reference, so a caller
    /// who later changes those arrays changes what this object returns.
    /// </summary>
    [Serializable()]
    public class Optimization
    {
        private int overMeasure;
        private string profile;
        private string quality;
        private string dimension;
        private int sawWidth;
        private int[,] beamSet;
        private int[,] waste;
        private int totalWaste;

        private CutResultClass cutResult;

        public Optimization()
        {
        }
        public CutResultClass CutResult
        {
            get { return cutResult; }
            set { cutResult = value; }
        }
        public int[,] Waste
        {
            get { return waste; }
            set { waste = value; }
        }
        public int[,] BeamSet
        {
            get { return beamSet; }
            set { beamSet = value; }
        }
        public int TotalWaste
        {
            get { return totalWaste; }
            set { totalWaste = value; }
        }
        public int OverMeasure
        {
            get { return overMeasure; }
            set { overMeasure = value; }
        }
        public int SawWidth
        {
            get { return sawWidth; }
            set { sawWidth = value; }
        }
        public string Dimension
        {
            get { return dimension; }
            set { dimension = value; }
        }
        public string Profile
        {
            get { return profile; }
            set { profile = value; }
        }
        public string Quality
        {
            get { return quality; }
            set { quality = value; }
        }


    }
    /// <summary>
    /// Own holds one own-item row, mostly as text, with three float price fields.
    /// </summary>
    [Serializable()]
    public class Own
    {

        public string profile = "";
        public string dimension = "";
        public string length = "";
        public string amount = "";
        public string quality = "";
        public string weight = "";
        public string surface = "";
        public string note = "";
        public float unitPrice;
        public float rowPrice;
        public float rowAddition;

        public Own()
        {
        }
        /// <summary>
        /// Reads up to twelve entries: text fields are copied as given, and the last three are
        /// parsed as floats. Any exception stops the fill at that point and is swallowed. For
        /// example, a nine-element array fills the text fields but leaves all three prices at their
        /// previous values.
        /// </summary>
        public void addOwnInfo(String[] oInfo)
        {

            try
            {
                profile = oInfo[0];
                dimension = oInfo[1];
                length = oInfo[2];
                amount = oInfo[3];
                quality = oInfo[4];
                weight = oInfo[5];
                surface = oInfo[6];
                amount = oInfo[7];
                note = oInfo[8];
                // Unlike Machine, there is no "0" prefix here, so an empty string throws.
                // float.Parse uses the current culture's decimal separator.
                unitPrice = float.Parse(oInfo[9]);
                rowPrice = float.Parse(oInfo[10]);
                rowAddition = float.Parse(oInfo[11]);


            }
            catch (Exception)
            {


            }
        }
    }


    /// <summary>
    /// CutResultClass stores the data for each cut in six parallel arrays indexed by [beam, pos].
    /// All six arrays share the same size, set once in the constructor, and every method indexes
    /// them with the same pair.
    /// </summary>
    [Serializable]
    public class CutResultClass
    {
        private readonly string[,] _cutType;
        private readonly string[,] _cutAngle;
        private readonly int[,] _cutAngleA;
        private readonly int[,] _cutAngleB;
        private readonly string[,] _theLittra;
        private readonly string[,] _externalData;

        /// <summary>
        /// The arrays are readonly and cannot be resized. Constructed with (3, 4), valid indexes
        /// are beam 0 to 2 and pos 0 to 3. Unset slots read as null for strings and 0 for angles.
        /// </summary>
        public CutResultClass(int boundA, int boundB)
        {
            OverMeasure = 0;
            SawWidth = 0;
            _cutType = new string[boundA, boundB];
            _cutAngle = new string[boundA, boundB];
            _cutAngleA = new int[boundA, boundB];
            _cutAngleB = new int[boundA, boundB];
            _theLittra = new string[boundA, boundB];
            _externalData = new string[boundA, boundB];
        }
        /// <summary>
        /// Takes the bounds from _cutType alone, which holds for all six arrays because they are
        /// created with the same sizes. With (3, 4), GetUpperBound(0) returns 2 and
        /// GetUpperBound(1) returns 3.
        /// </summary>
        public int GetUpperBound(int dimension)
        {
            return _cutType.GetUpperBound(dimension);
        }

        /// <summary>
        /// Overwrites one slot in all six arrays. An out-of-range pair throws on the first
        /// assignment, so no array is partly written.
        /// </summary>
        public void SetCut(string type, string scale, int angleA, int angleB, int beam, int pos, string littra, string external_data)
        {
            _cutType[beam, pos] = type;
            _cutAngle[beam, pos] = scale;
            _cutAngleA[beam, pos] = angleA;
            _cutAngleB[beam, pos] = angleB;
            _theLittra[beam, pos] = littra;
            _externalData[beam, pos] = external_data;
        }
        /// <summary>
        /// This getter and the similar ones below throw IndexOutOfRangeException for an
        /// out-of-range pair, unlike GetExternalData.
        /// </summary>
        public int GetCutAngleB(int beam, int pos)
        {
            return _cutAngleB[beam, pos];
        }
        public int GetCutAngleA(int beam, int pos)
        {
            return _cutAngleA[beam, pos];
        }
        public string GetLittra(int beam, int pos)
        {
            return _theLittra[beam, pos];
        }

        /// <summary>
        /// Returns "" instead of throwing when beam or pos is above the upper bound. With bounds
        /// (3, 4), GetExternalData(5, 0) returns "". A negative index passes the check and still
        /// throws.
        /// </summary>
        public string GetExternalData(int beam, int pos)
        {
            if (this._externalData != null && this._externalData.GetUpperBound(0) >= beam && this._externalData.GetUpperBound(1) >= pos)
                return _externalData[beam, pos];
            else
                return "";
        }

        public string GetCutType(int beam, int pos)
        {
            return _cutType[beam, pos];
        }
        public string GetCutAngle(int beam, int pos)
        {
            return _cutAngle[beam, pos];
        }
        /// <summary>
        /// Copies each array's value from the source slot to the target, then resets the source to
        /// 0 or null so it reads like an unset slot. Any existing value at the target is
        /// overwritten. If the source and target are the same slot, each copy is followed by a
        /// reset, so that slot ends up cleared.
        /// </summary>
        public void Move(int fromBeam, int fromPos, int toBeam, int toPos)
        {
            _cutAngleA[toBeam, toPos] = _cutAngleA[fromBeam, fromPos];
            _cutAngleA[fromBeam, fromPos] = 0;

            _cutAngleB[toBeam, toPos] = _cutAngleB[fromBeam, fromPos];
            _cutAngleB[fromBeam, fromPos] = 0;

            _cutAngle[toBeam, toPos] = _cutAngle[fromBeam, fromPos];
            _cutAngle[fromBeam, fromPos] = null;

            _theLittra[toBeam, toPos] = _theLittra[fromBeam, fromPos];
            _theLittra[fromBeam, fromPos] = null;

            _externalData[toBeam, toPos] = _externalData[fromBeam, fromPos];
            _externalData[fromBeam, fromPos] = null;

            _cutType[toBeam, toPos] = _cutType[fromBeam, fromPos];
            _cutType[fromBeam, fromPos] = null;

        }

        /// <summary>
        /// Both are set to 0 by the constructor and are otherwise written only by callers.
        /// </summary>
        public int SawWidth { get; set; }

        public int OverMeasure { get; set; }
    }
    /// <summary>
    /// Specification is the root object. It holds the thing groups and optimizations, a fixed-size
    /// painting set, and many pricing, settings and result fields that are read and written through
    /// plain properties.
    /// </summary>
    [Serializable()]
    public class Specification
    {

        /// <summary>
        /// purchaseList has no initializer and stays null until assigned elsewhere. The other lists
        /// start empty.
        /// </summary>
        public ArrayList purchaseList;
        public ArrayList thingGroups = new ArrayList();
        public ArrayList optimizationsList = new ArrayList();
        public ThingGroup theThingGroup;
        /// <summary>
        /// addOptimization sets this to each newly created optimization, and removeAllOptimizations
        /// clears it. Updating an existing optimization leaves it unchanged.
        /// </summary>
        public Optimization theOptimization;
        private string companyName;
        private string objectName;
        private string objectInfo;
        private int cuttingStandard;
        private bool fbCutting;
        private bool cutList;
        private bool cutAngleInDegrees;//false == angles in scale
        private int priceIndex;
        private int wasteCalculation;
        private string wastePercent;
        private string wasteCost;
        private int paintSystem;
        private bool paintIndex;
        private string supplier;
        private bool steelPriceKrm;
        private bool priceCalculation;
        private bool montage;
        private int discount;
        private float orderdiscount;
        private string notes;
        private float totalWeight;
        private float totalSurface;
        public string[] cutsCompleted;
        public string[] cutsNotCompleted;
        /// <summary>
        /// paintKrKg and paintingSet are parallel arrays with 15 slots. A price of 0 marks a slot
        /// as free.
        /// </summary>
        private float[] paintKrKg = new float[15];
        private string[] paintingSet = new string[15];
        public ArrayList theResultAryList = new ArrayList();
        public float grossistPrice;
        private string[,] resultStrings;
        private float[,] resultFloats;
        public string[,] paintGridContents;
        private float paintDiscount;
        private float paintTotalHourCost;
        private float paintTotalCost;
        public float[] priceIncrease = new float[6];//index: 0:style, 1:montage, 2:TW, 3:protect_return,4:TS_red,5:ExchMetal
        public float[] miscCostVal = new float[15];
        public string[] miscCostTxt = new string[15];
        public float[] miscActivityVal = new float[15];
        public float[] miscActivityTime = new float[15];
        public string[] miscActivityTxt = new string[15];
        /// <summary>
        /// These arrays have fixed sizes: 11, 11, 10 and 8. Their getters turn a null slot into
        /// "0".
        /// </summary>
        private string[] theResult = new string[11];
        private string[] theResultAddition = new string[11];
        private string[] theProcessingAry = new string[10];
        private string[] theHourCostAry = new string[8];
        public Specification()
        {
        }
        /// <summary>
        /// Stores the pair in the first slot whose price is 0. If all 15 prices are nonzero,
        /// nothing is added and no error is raised. A paintPrice of 0 is stored, but its slot still
        /// counts as free, so the next call overwrites it.
        /// </summary>
        public void AddToPaintingSet(string paintName, float paintPrice)
        {
            for (int ind = 0; ind < 15; ind++)
            {
                if (paintKrKg[ind] == 0)
                {
                    paintKrKg[ind] = paintPrice;
                    paintingSet[ind] = paintName;
                    break;
                }
            }
        }
        /// <summary>
        /// Resets every price to 0 and every name to null, which frees all 15 slots.
        /// </summary>
        public void ClearPaintingStuff()
        {
            Array.Clear(paintKrKg, 0, paintKrKg.Length);
            Array.Clear(paintingSet, 0, paintingSet.Length);
        }
        /// <summary>
        /// Zeroes the price at index, then bubble-sorts both arrays together by descending price,
        /// which moves zero-priced slots to the end. Example: prices [5, 3, 8, 0…] with index 1
        /// become [5, 0, 8, 0…]. The first pass gives [5, 8, 0…] and the second gives [8, 5, 0…].
        /// The order therefore changes to descending price, not insertion order. An index outside 0
        /// to 14 throws.
        /// </summary>
        public void RemoveFromPaintingSet(int index)
        {
            bool swapping = true;
            float tempFloat = 0;
            String tempString;
            paintKrKg[index] = 0;
            // Full passes repeat until a pass makes no swap.
            while (swapping)
            {
                swapping = false;
                for (int ind = 0; ind < 14; ind++)
                {
                    if (paintKrKg[ind] < paintKrKg[ind + 1])
                    {
                        tempFloat = paintKrKg[ind];
                        paintKrKg[ind] = paintKrKg[ind + 1];
                        paintKrKg[ind + 1] = tempFloat;
                        tempString = paintingSet[ind];
                        paintingSet[ind] = paintingSet[ind + 1];
                        paintingSet[ind + 1] = tempString;
                        swapping = true;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the internal array itself, so a caller who writes to it changes this object's
        /// state.
        /// </summary>
        public float[] GetpaintKrKg()
        {
            return paintKrKg;
        }
        /// <summary>
        /// Trims names in place, stopping at the first null, and returns the internal array. Names
        /// after a null slot are not trimmed.
        /// </summary>
        public string[] GetPaintingSet()
        {
            for (int ind = 0; ind <= paintingSet.GetUpperBound(0); ind++)
            {
                if (paintingSet[ind] == null)
                    break;
                else
                    paintingSet[ind] = paintingSet[ind].Trim();
            }
            return paintingSet;
        }
        public int CountThingGroups
        {
            get { return thingGroups.Count; }
        }
        /// <summary>
        /// Sums the machine count of every group.
        /// </summary>
        public int CountMachines
        {
            get
            {
                int theMachines = 0;
                foreach (ThingGroup thing in thingGroups)
                    theMachines += thing.theMachines.Count;
                return theMachines;
            }
        }
        public int CountOptimizations
        {
            get { return optimizationsList.Count; }
        }
        /// <summary>
        /// Sums the row count of every group.
        /// </summary>
        public int CountRowsInSpec()
        {
            int rowsInBasic = 0;
            foreach (ThingGroup thing in thingGroups)
                rowsInBasic += thing.theRowList.Count;
            return rowsInBasic;
        }
        public ArrayList thingGroupsArray
        {
            get { return thingGroups; }
        }
        public ArrayList optimizationsArray
        {
            get { return optimizationsList; }
        }
        /// <summary>
        /// Appends a new group without checking the name, so two groups can share a name. Later add
        /// calls then act on both groups.
        /// </summary>
        public void createThingGroup(string groupName, bool isLoaded)
        {
            ThingGroup aThingGroup = new ThingGroup();
            aThingGroup.GroupName = groupName;
            thingGroupsArray.Add(aThingGroup);
        }
        /// <summary>
        /// Each group whose name matches gets its own new Machine built from the same array. If no
        /// group matches, nothing happens and no error is raised.
        /// </summary>
        public void addMachineToObject(string groupName, String[] machineInfo)
        {
            ThingGroup thingGroup;
            for (int posii = 0; posii < thingGroups.Count; posii++)
            {
                thingGroup = (ThingGroup)thingGroups[posii];

                if (thingGroup.GroupName == groupName)
                {
                    try
                    {
                        thingGroup.AddMachineToList(machineInfo);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Each group whose name matches gets its own new Own built from the same array. If no
        /// group matches, nothing is added.
        /// </summary>
        public void addOwnToObject(string groupName, string[] ownInfo)
        {
            ThingGroup thingGroup;
            for (int posii = 0; posii < thingGroups.Count; posii++)
            {
                thingGroup = (ThingGroup)thingGroups[posii];

                if (thingGroup.GroupName == groupName)
                {
                    try
                    {
                        thingGroup.AddOwnToList(ownInfo);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// For each matching group, adds a new current row and fills it from columns 0 to 15 in
        /// order. A parse failure stops the fill, but the row stays in the list. For example, if
        /// column 3 holds "abc", the row keeps only Littra, Profile and Dimension. A row with only
        /// 15 columns gets every field except ExternalData, because Category is set before column
        /// 15 is read.
        /// </summary>
        public void addThingToGroup(string groupName, System.Data.DataRow theRow, string category)
        {
            ThingGroup thingGroup;
            for (int posii = 0; posii < thingGroups.Count; posii++)
            {
                thingGroup = (ThingGroup)thingGroups[posii];

                if (thingGroup.GroupName == groupName)
                {
                    // This call must come before the setters below, because the group's row
                    // properties write to the row it has just created.
                    thingGroup.AddRowToList();
                    try
                    {
                        thingGroup.Littra = theRow[0].ToString();
                        thingGroup.Profile = theRow[1].ToString();
                        thingGroup.Dimension = theRow[2].ToString();
                        // There is no "0" prefix here, so an empty cell throws and ends the fill.
                        thingGroup.Length = int.Parse(theRow[3].ToString());
                        thingGroup.Quantity = int.Parse(theRow[4].ToString());
                        thingGroup.KT = theRow[5].ToString();
                        thingGroup.KMA = int.Parse(theRow[6].ToString());
                        thingGroup.KMB = int.Parse(theRow[7].ToString());
                        thingGroup.V = theRow[8].ToString();
                        thingGroup.M = theRow[9].ToString();
                        thingGroup.C = theRow[10].ToString();
                        thingGroup.Quality = theRow[11].ToString();
                        thingGroup.Weight = float.Parse(theRow[12].ToString());
                        thingGroup.Surface = float.Parse(theRow[13].ToString());
                        thingGroup.Remark = theRow[14].ToString();
                        thingGroup.Category = category;
                        thingGroup.ExternalData = theRow[15].ToString();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same order and failure behaviour as the DataRow overload. A null text entry is
        /// stored as null, while a null numeric entry throws ArgumentNullException and ends the
        /// fill.
        /// </summary>
        public void addThingToGroup(string groupName, string[] theRow, string category)
        {
            ThingGroup thingGroup;
            for (int posii = 0; posii < thingGroups.Count; posii++)
            {
                thingGroup = (ThingGroup)thingGroups[posii];

                if (thingGroup.GroupName == groupName)
                {
                    thingGroup.AddRowToList();
                    try
                    {
                        thingGroup.Littra = theRow[0];
                        thingGroup.Profile = theRow[1];
                        thingGroup.Dimension = theRow[2];
                        thingGroup.Length = int.Parse(theRow[3]);
                        thingGroup.Quantity = int.Parse(theRow[4]);
                        thingGroup.KT = theRow[5];
                        thingGroup.KMA = int.Parse(theRow[6]);
                        thingGroup.KMB = int.Parse(theRow[7]);
                        thingGroup.V = theRow[8];
                        thingGroup.M = theRow[9];
                        thingGroup.C = theRow[10];
                        thingGroup.Quality = theRow[11];
                        thingGroup.Weight = float.Parse(theRow[12]);
                        thingGroup.Surface = float.Parse(theRow[13]);
                        thingGroup.Remark = theRow[14];
                        thingGroup.Category = category;
                        thingGroup.ExternalData = theRow[15];
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Returns false for an index outside the list instead of throwing, and true when an entry
        /// was removed.
        /// </summary>
        public bool removeOpt(int poss)
        {
            try
            {
                optimizationsList.RemoveAt(poss);

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Throws for an index outside the list.
        /// </summary>
        public ThingGroup getThingGroup(int poss)
        {
            return (ThingGroup)thingGroups[poss];
        }
        /// <summary>
        /// Updates every existing optimization whose profile, dimension and quality all match,
        /// using case-sensitive string equality. Updated entries keep their TotalWaste. If none
        /// match, a new entry is created, stored in theOptimization and appended.
        /// </summary>
        public void addOptimization(string profile, string dimension, string quality,
            int[,] beamSet, int[,] waste, CutResultClass cutResult, int sWidth, int oMeasure)
        {
            bool found = false;
            foreach (Optimization theOpt in optimizationsArray)
            {
                if (theOpt.Profile == profile && theOpt.Dimension == dimension && theOpt.Quality == quality)
                {
                    theOpt.BeamSet = beamSet;
                    theOpt.Waste = waste;
                    theOpt.CutResult = cutResult;
                    theOpt.SawWidth = sWidth;
                    theOpt.OverMeasure = oMeasure;
                    found = true;
                }
            }
            if (!found)
            {
                theOptimization = new Optimization();
                theOptimization.OverMeasure = oMeasure;
                theOptimization.SawWidth = sWidth;
                theOptimization.Profile = profile;
                theOptimization.Dimension = dimension;
                theOptimization.Quality = quality;
                theOptimization.BeamSet = beamSet;
                theOptimization.Waste = waste;
                theOptimization.CutResult = cutResult;
                optimizationsArray.Add(theOptimization);
            }
        }
        /// <summary>
        /// Returns the number of entries removed; for example, 3 entries give 3. Returns 0 when the
        /// list was already empty.
        /// </summary>
        public int removeAllOptimizations()
        {
            int tmpCount = optimizationsArray.Count;
            optimizationsArray.Clear();
            theOptimization = null;
            return tmpCount;
        }
        /// <summary>
        /// Stores the array reference, not a copy.
        /// </summary>
        public void addResultListView(string[] resultListView)
        {
            theResultAryList.Add(resultListView);
        }
        public void SetTheResult(int index, string theValue)
        {
            theResult[index] = theValue;
        }
        /// <summary>
        /// A null slot is replaced by "0" and stored, so this getter changes state. An index
        /// outside 0 to 10 throws.
        /// </summary>
        public string GetTheResult(int index)
        {
            if (theResult[index] == null)
            {
                theResult[index] = "0";
            }
            return theResult[index];
        }
        public void SetTheResultAddition(int index, string theValue)
        {
            theResultAddition[index] = theValue;
        }
        /// <summary>
        /// Uses the same null-to-"0" rule as GetTheResult on an 11-slot array.
        /// </summary>
        public string GetTheResultAddition(int index)
        {
            if (theResultAddition[index] == null)
            {
                theResultAddition[index] = "0";
            }
            return theResultAddition[index];
        }
        public void SetTheProcessingAry(int index, string theValue)
        {
            theProcessingAry[index] = theValue;
        }
        /// <summary>
        /// Uses the same null-to-"0" rule on a 10-slot array.
        /// </summary>
        public string GetTheProcessingAry(int index)
        {
            if (theProcessingAry[index] == null)
            {
                theProcessingAry[index] = "0";
            }
            return theProcessingAry[index];
        }
        /// <summary>
        /// Stores dots as commas, so "12.5" is stored as "12,5". A null value throws
        /// NullReferenceException. The index must be between 0 and 7.
        /// </summary>
        public void SetTheHourCostAry(int index, string theValue)
        {
            theHourCostAry[index] = theValue.Replace(".", ",");
        }
        /// <summary>
        /// An unset slot becomes "0". The returned text has every dot turned into a comma.
        /// </summary>
        public string GetTheHourCostAry(int index)
        {
            if (theHourCostAry[index] == null)
            {
                theHourCostAry[index] = "0";
            }
            return theHourCostAry[index].Replace(".", ",");
        }
        public ArrayList ResultListView
        {
            get { return theResultAryList; }
        }
        public string ObjectName
        {
            get { return objectName; }
            set { objectName = value; }
        }
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
        public string ObjectInfo
        {
            get { return objectInfo; }
            set { objectInfo = value; }
        }
        public int CuttingStandard
        {
            get { return cuttingStandard; }
            set { cuttingStandard = value; }
        }
        public bool FbCutting
        {
            get { return fbCutting; }
            set { fbCutting = value; }
        }
        public bool CutList
        {
            get { return cutList; }
            set { cutList = value; }
        }
        //false == angles in scale
        public bool CutAngleInDegrees
        {
            get { return cutAngleInDegrees; }
            set { cutAngleInDegrees = value; }
        }

        public int PriceIndex
        {
            get { return priceIndex; }
            set { priceIndex = value; }
        }

        public int WasteCalculation
        {
            get { return wasteCalculation; }
            set { wasteCalculation = value; }
        }
        public string WastePercent
        {
            get { return wastePercent; }
            set { wastePercent = value; }
        }
        public string WasteCost
        {
            get { return wasteCost; }
            set { wasteCost = value; }
        }
        public int PaintSystem
        {
            get { return paintSystem; }
            set { paintSystem = value; }
        }
        public bool PaintIndex
        {
            get { return paintIndex; }
            set { paintIndex = value; }
        }
        public string Supplier
        {
            get { return supplier; }
            set { supplier = value; }
        }
        public bool SteelPriceKrm
        {
            get { return steelPriceKrm; }
            set { steelPriceKrm = value; }
        }
        public bool PriceCalculation
        {
            get { return priceCalculation; }
            set { priceCalculation = value; }
        }
        public bool Montage
        {
            get { return montage; }
            set { montage = value; }
        }
        public int Discount
        {
            get { return discount; }
            set { discount = value; }
        }
        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }
        public string[,] ResultStrings
        {
            get { return resultStrings; }
            set { resultStrings = value; }
        }
        public float[,] ResultFloats
        {
            get { return resultFloats; }
            set { resultFloats = value; }
        }
        public float TotalWeight
        {
            get { return totalWeight; }
            set { totalWeight = value; }
        }
        public float TotalSurface
        {
            get { return totalSurface; }
            set { totalSurface = value; }
        }
        public float PaintDiscount
        {
            get { return paintDiscount; }
            set { paintDiscount = value; }
        }
        public float PaintTotalHourCost
        {
            get { return paintTotalHourCost; }
            set { paintTotalHourCost = value; }
        }
        public float PaintTotalCost
        {
            get { return paintTotalCost; }
            set { paintTotalCost = value; }
        }
        public float OrderDiscount
        {
            get { return orderdiscount; }
            set { orderdiscount = value; }
        }

    }
    /// <summary>
    /// SpecRow is a Thing with an added Quantity. ThingGroup keeps its rows as SpecRow objects.
    /// </summary>
    [Serializable()]
    public class SpecRow : Thing
    {
        private int quantity;
        public SpecRow()
        {
        }
        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
    }
    /// <summary>
    /// StockThing holds a stock length and a list of the things added to it.
    /// </summary>
    [Serializable()]
    public class StockThing
    {
        private int length;
        private readonly int[] things;
        public ArrayList thingsList = new ArrayList();
        public StockThing()
        {
            things = new int[50];
        }
        /// <summary>
        /// Appends the reference to thingsList. Length is not changed.
        /// </summary>
        public void CutFromStockBeam(Thing theThing)
        {
            try
            {
                thingsList.Add(theThing);
            }
            catch (Exception)
            {
            }
        }
        public ArrayList ThingList
        {
            get { return thingsList; }
        }
        public int[] GetThings()
        {
            return things;
        }
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
    }
    /// <summary>
    /// Thing is a property bag for one specification row. Profile reads and writes the itemName
    /// field and K the kt field; ThingGroup exposes K under the name KT.
    /// </summary>
    [Serializable()]
    public class Thing
    {
        private string header;
        private string littra;
        private string itemName;
        private string category;
        private string dimension;
        private int length;
        private string quality;
        private int paintSystem;
        private string kt;
        private int kma;
        private int kmb;
        private string v;
        private string m;
        private string c;
        private string pb;
        private float weight;
        private float surface;
        private string s;
        private string remark;


        public Thing()
        {
        }
        public string Header
        {
            get { return header; }
            set { header = value; }
        }
        public string Littra
        {
            get { return littra; }
            set { littra = value; }
        }
        public string Profile
        {
            get { return itemName; }
            set { itemName = value; }
        }
        public string Category
        {
            get { return category; }
            set { category = value; }
        }
        public string Dimension
        {
            get { return dimension; }
            set { dimension = value; }
        }
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        public string Quality
        {
            get { return quality; }
            set { quality = value; }
        }
        public int PaintSystem
        {
            get { return paintSystem; }
            set { paintSystem = value; }
        }
        public string C
        {
            get { return c; }
            set { c = value; }
        }
        public string K
        {
            get { return kt; }
            set { kt = value; }
        }
        public int KMA
        {
            get { return kma; }
            set { kma = value; }
        }
        public int KMB
        {
            get { return kmb; }
            set { kmb = value; }
        }
        public string V
        {
            get { return v; }
            set { v = value; }
        }
        public string Pb
        {
            get { return pb; }
            set { pb = value; }
        }
        public float Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        public float Surface
        {
            get { return surface; }
            set { surface = value; }
        }
        public string S
        {
            get { return s; }
            set { s = value; }
        }
        public string M
        {
            get { return m; }
            set { m = value; }
        }
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        public string ExternalData { get; set; }
    }
    /// <summary>
    /// ThingGroup holds rows, machines and own items in three lists. theSpecRow, theMachine and
    /// theOwn point at the most recently created item of each kind, and the row properties below
    /// act on theSpecRow.
    /// </summary>
    [Serializable()]
    public class ThingGroup
    {
        public SpecRow theSpecRow;
        public Machine theMachine;
        public Own theOwn;
        public ArrayList theRowList = new ArrayList();
        public ArrayList theMachines = new ArrayList();
        public ArrayList theOwns = new ArrayList();
        private string groupName;

        public ThingGroup()
        {
        }
        /// <summary>
        /// Replaces the current row with a new empty SpecRow and appends it. Earlier rows stay in
        /// the list but are no longer reachable through the row properties.
        /// </summary>
        public void AddRowToList()
        {
            try
            {
                theSpecRow = new SpecRow();
                theRowList.Add(theSpecRow);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// addMachineInfo swallows its own errors, so a machine is added even when its info is
        /// incomplete or invalid.
        /// </summary>
        public void AddMachineToList(String[] machineInfo)
        {
            try
            {
                theMachine = new Machine();
                theMachine.addMachineInfo(machineInfo);
                theMachines.Add(theMachine);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// addOwnInfo swallows its own errors, so the item is added even when its info is only
        /// partly read.
        /// </summary>
        public void AddOwnToList(String[] ownInfo)
        {
            try
            {
                theOwn = new Own();
                theOwn.addOwnInfo(ownInfo);
                theOwns.Add(theOwn);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// TrimToSize only shrinks the list's capacity; the count returned is unchanged.
        /// </summary>
        public int CountSpecRowsInList()
        {
            theRowList.TrimToSize();
            return theRowList.Count;
        }
        public int CountMachinesInList()
        {
            theMachines.TrimToSize();
            return theMachines.Count;
        }
        /// <summary>
        /// Throws for an index outside the list.
        /// </summary>
        public SpecRow getThing(int poss)
        {
            return (SpecRow)theRowList[poss];
        }
        public Machine getMachine(int poss)
        {
            return (Machine)theMachines[poss];
        }
        public Own getOwn(int pos)
        {
            return (Own)theOwns[pos];
        }
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
        /// <summary>
        /// The row getters return null or 0 before any row exists. The setters dereference
        /// theSpecRow and throw NullReferenceException until AddRowToList has run.
        /// </summary>
        public string Littra
        {
            get { return theSpecRow?.Littra; }
            set { theSpecRow.Littra = value; }
        }
        public string Profile
        {
            get { return theSpecRow?.Profile; }
            set { theSpecRow.Profile = value; }
        }
        public string Category
        {
            get { return theSpecRow?.Category; }
            set { theSpecRow.Category = value; }
        }
        public string Dimension
        {
            get { return theSpecRow?.Dimension; }
            set { theSpecRow.Dimension = value; }
        }
        public int Length
        {
            get
            {
                if (theSpecRow == null)
                    return 0;
                return theSpecRow.Length;
            }
            set { theSpecRow.Length = value; }
        }
        public int Quantity
        {
            get
            {
                if (theSpecRow == null)
                    return 0;
                return theSpecRow.Quantity;
            }
            set { theSpecRow.Quantity = value; }
        }
        /// <summary>
        /// Maps to the row's K property.
        /// </summary>
        public string KT
        {
            get { return theSpecRow?.K; }
            set { theSpecRow.K = value; }
        }
        public int KMA
        {
            get
            {
                if (theSpecRow == null)
                    return 0;
                return theSpecRow.KMA;
            }
            set { theSpecRow.KMA = value; }
        }
        public int KMB
        {
            get
            {
                if (theSpecRow == null)
                    return 0;
                return theSpecRow.KMB;
            }
            set { theSpecRow.KMB = value; }
        }
        public string V
        {
            get { return theSpecRow?.V; }
            set { theSpecRow.V = value; }
        }
        public string M
        {
            get { return theSpecRow?.M; }
            set { theSpecRow.M = value; }
        }
        public string C
        {
            get { return theSpecRow?.C; }
            set { theSpecRow.C = value; }
        }
        public string Quality
        {
            get { return theSpecRow?.Quality; }
            set { theSpecRow.Quality = value; }
        }
        public float Weight
        {
            get
            {
                if (theSpecRow == null)
                    return 0;
                return theSpecRow.Weight;
            }
            set { theSpecRow.Weight = value; }
        }
        public float Surface
        {
            get
            {
                if (theSpecRow == null)
                    return 0;
                return theSpecRow.Surface;
            }
            set { theSpecRow.Surface = value; }
        }
        public string Remark
        {
            get { return theSpecRow?.Remark; }
            set { theSpecRow.Remark = value; }
        }
        public string ExternalData
        {
            get { return theSpecRow?.ExternalData; }
            set { theSpecRow.ExternalData = value; }
        }
    }
}
