/*
 * Models a cut list as a three-level tree: a CutList owns ListGroups, and each ListGroup owns
 * ListRows, all held in public fields. It is built by calling AddGroup, then AddRow, and filling
 * the newest objects through TheCurrentGroup and TheCurrentRow, which point at the last item
 * appended. Header text sits on the CutList, per-group settings on each ListGroup, and per-row cut
 * data on each ListRow.
 */
using System.Collections.Generic;

namespace Optimization
{
    public class CutList
    {
        #region Member Variables

        /// <summary>
        /// Null until the first AddGroup call, so reading fields through it before then throws.
        /// </summary>
        public ListGroup TheCurrentGroup;

        /// <summary>
        /// Holds ListGroup objects in insertion order.
        /// </summary>
        public List<ListGroup> TheListGroups = new List<ListGroup>();
        public int TotalLength;

        public string Company;
        public string WorkOrder;
        public string DeliveryTime;
        public string Customer;
        public string Note;

        #endregion

        #region Constructor

        public CutList()
        {
        }

        #endregion

        #region Properties

        #endregion

        #region Methods

        /// <summary>
        /// The new group is appended at the end and becomes current; earlier groups stay in the
        /// list unchanged.
        /// </summary>
        public void AddGroup()
        {
            TheCurrentGroup = new ListGroup();
            TheListGroups.Add(TheCurrentGroup);
        }

        public void TestPrint()
        {
        }

        #endregion
    }

    public class ListGroup
    {
        #region Member Variables

        public ListRow TheCurrentRow;
        public bool PageBreak;
        public bool Printed;
        public bool Resume;

        public List<ListRow> TheListRows = new List<ListRow>();

        public int Amount;
        public string Profile;
        public string Dimension;
        public string Quality;
        public int StoredBeam;

        public int SawWidth;
        public int OverMeasure;
        public int WastePart;

        #endregion

        #region Constructor

        public ListGroup()
        {
        }

        #endregion

        #region Properties

        #endregion

        #region Methods

        /// <summary>
        /// Works like CutList.AddGroup: the new row is appended and becomes TheCurrentRow, which is
        /// null before the first call.
        /// </summary>
        public void AddRow()
        {
            TheCurrentRow = new ListRow();
            TheListRows.Add(TheCurrentRow);
        }

        #endregion
    }

    public class ListRow
    {
        #region Member Variables

        public bool PageBreak;
        public bool Printed;
        public bool Resume;

        public string Littra;
        public int Amount;
        public int Total;
        public int Length;
        public string Angle;
        public string CutType;
        public double Kma;
        public double Kmb;

        public int ImgLeft;
        public int ImgMiddle;
        public int ImgRight;

        public string Comment;
        public string ExternalData;

        #endregion

        #region Constructors

        public ListRow()
        {
        }

        #endregion
    }
}
