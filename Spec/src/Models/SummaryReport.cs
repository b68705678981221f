/*
 * Collects a report's header text and eight typed sections, and derives its totals from them on
 * each read. TotalCost adds every section's TotalCost plus each own-product row's RowAddition.
 * TotalAddons adds only the extras flagged Addon, together with those same RowAdditions. Reset
 * rewinds each section's Index and clears its header and add-on printed flags so output can start
 * again from the first row. It leaves items and extras untouched.
 */
using System;
using System.Linq;

namespace Spec.Models
{
    public class SummaryReport
    {
        public string Date { get; set; }
        public string Company { get; set; }
        public string ObjectName { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public float TotalCost
        {
            get
            {
                // RowAddition is not part of OwnProductSection.TotalCost, so it is added here; for
                // example, section costs of 1000 with row additions of 20 and 30 give 1050.
                return ProductSection.TotalCost 
                    + OwnProductSection.TotalCost + OwnProductSection.Items.Sum(x => x.RowAddition)
                    + MachineSection.TotalCost 
                    + ProcessingSection.TotalCost 
                    + ManufacuringSection.TotalCost 
                    + MountingSection.TotalCost 
                    + PaintSection.TotalCost 
                    + MiscSection.TotalCost;
            }
        }
        public float TotalAddons
        {
            get
            {
                // Unlike TotalCost, this skips extras not flagged Addon. A fixed-price section
                // still counts its Addon extras here, even though its items add 0 to TotalCost.
                return ProductSection.Addons.Where(x => x.Addon).Sum(x => x.Cost)
                    + OwnProductSection.Items.Sum(x => x.RowAddition)
                    + MachineSection.Addons.Where(x => x.Addon).Sum(x => x.Cost)
                    + ProcessingSection.Addons.Where(x => x.Addon).Sum(x => x.Cost)
                    + ManufacuringSection.Addons.Where(x => x.Addon).Sum(x => x.Cost)
                    + MountingSection.Addons.Where(x => x.Addon).Sum(x => x.Cost)
                    + PaintSection.Addons.Where(x => x.Addon).Sum(x => x.Cost)
                    + MiscSection.Addons.Where(x => x.Addon).Sum(x => x.Cost);
            }
        }

        /// <summary>
        /// The sections are public fields created along with the report, so none is null unless a
        /// caller replaces it.
        /// </summary>
        public ReportSection<ProductItem> ProductSection = new ReportSection<ProductItem>();
        public ReportSection<OwnProductItem> OwnProductSection = new ReportSection<OwnProductItem>();
        public ReportSection<MachineItem> MachineSection = new ReportSection<MachineItem>();
        public ReportSection<ProcessingItem> ProcessingSection = new ReportSection<ProcessingItem>();
        public ReportSection<ServiceItem> ManufacuringSection = new ReportSection<ServiceItem>();
        public ReportSection<ServiceItem> MountingSection = new ReportSection<ServiceItem>();
        public ReportSection<ServiceItem> PaintSection = new ReportSection<ServiceItem>();
        public ReportSection<MiscItem> MiscSection = new ReportSection<MiscItem>();

        /// <summary>
        /// Zeroing Index makes Printed false again for every section that has items.
        /// </summary>
        internal void Reset()
        {
            ProductSection.Index = 0;
            ProductSection.HeaderPrinted = false;
            ProductSection.AddonsPrinted = false;

            OwnProductSection.Index = 0;
            OwnProductSection.HeaderPrinted = false;
            OwnProductSection.AddonsPrinted = false;

            MachineSection.Index = 0;
            MachineSection.HeaderPrinted = false;
            MachineSection.AddonsPrinted = false;

            ProcessingSection.Index = 0;
            ProcessingSection.HeaderPrinted = false;
            ProcessingSection.AddonsPrinted = false;

            ManufacuringSection.Index = 0;
            ManufacuringSection.HeaderPrinted = false;
            ManufacuringSection.AddonsPrinted = false;

            MountingSection.Index = 0;
            MountingSection.HeaderPrinted = false;
            MountingSection.AddonsPrinted = false;

            PaintSection.Index = 0;
            PaintSection.HeaderPrinted = false;
            PaintSection.AddonsPrinted = false;

            MiscSection.Index = 0;
            MiscSection.HeaderPrinted = false;
            MiscSection.AddonsPrinted = false;
        }
    }
}
