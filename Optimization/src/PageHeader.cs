using System.Collections.Generic;
using System.Drawing;
using Optimization.DrawingObjects;

namespace Optimization
{
    /// <summary>
    /// The header box of the printed cut list: work order and delivery time on the first line,
    /// the customer on the next and the work order description below them.
    /// </summary>
    public class PageHeader
    {
        public HeaderField WorkOrder;
        public HeaderField DeliveryTime;
        public HeaderField Customer;
        public TextArea WorkOrderDescription;

        public PageHeader(Graphics graphics)
        {
            WorkOrder = new HeaderField(graphics);
            DeliveryTime = new HeaderField(graphics);
            Customer = new HeaderField(graphics);
            WorkOrderDescription = new TextArea(graphics);
        }

        public bool ShowHeader
        {
            get { return WorkOrder.HasValue || DeliveryTime.HasValue || Customer.HasValue || WorkOrderDescription.HasValue; }
        }

        /// <summary>Rows of 25 units that the header box takes.</summary>
        public int TotalRowsUsed()
        {
            int rows = WorkOrder.HasValue || DeliveryTime.HasValue ? 1 : 0;
            if (Customer.HasValue)
                rows++;
            return rows + WorkOrderDescription.RowsUsed(25);
        }
    }
}

namespace Optimization.DrawingObjects
{
    public class HeaderField
    {
        protected readonly Graphics Graphics;
        protected static readonly Font TextFont = new Font("Arial", 11);

        public string Title;

        public HeaderField(Graphics graphics)
        {
            Graphics = graphics;
        }

        public bool HasValue
        {
            get { return !string.IsNullOrWhiteSpace(Title); }
        }

        /// <summary>The printed width of the title.</summary>
        public float Length
        {
            get { return HasValue ? Graphics.MeasureString(Title, TextFont).Width : 0; }
        }
    }

    /// <summary>
    /// A text of several lines, broken into rows that fit the page width.
    /// </summary>
    public class TextArea : HeaderField
    {
        /// <summary>The distance between the printed rows.</summary>
        private const int RowHeight = 12;

        public int PageWidth;

        public TextArea(Graphics graphics) : base(graphics)
        {
        }

        public IEnumerable<string> TextAreaRows
        {
            get
            {
                var rows = new List<string>();
                if (!HasValue)
                    return rows;
                foreach (string line in Title.Replace("\r", "").Split('\n'))
                {
                    string row = "";
                    foreach (string word in line.Split(' '))
                    {
                        string longer = row.Length == 0 ? word : row + " " + word;
                        if (row.Length > 0 && Graphics.MeasureString(longer, TextFont).Width > PageWidth)
                        {
                            rows.Add(row);
                            longer = word;
                        }
                        row = longer;
                    }
                    rows.Add(row);
                }
                return rows;
            }
        }

        /// <summary>How many rows of the given height the text takes.</summary>
        public int RowsUsed(int rowHeight)
        {
            int count = new List<string>(TextAreaRows).Count;
            return (count * RowHeight + rowHeight - 1) / rowHeight;
        }
    }
}
