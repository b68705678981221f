/*
 * Builds a printable cost summary from the spec object held in `_theSpecObject` and the file path
 * in `_path`. The sections are filled in a fixed order: steel material, own profiles, machines,
 * processing, manufacturing, mounting, paint and misc costs. Each section is filled the same way:
 * item rows are added first, then addon rows (discounts, fees and percentage markups), and these
 * are computed from the section's `ItemsSum`. Because of that, each section's items must be
 * complete before its addons are built. Values come from typed fields on the spec object and from
 * string arrays that are parsed with `Util.Parse.StringToFloat`.
 */
using Spec.Models;
using VelmeNix.SpecObject;
using System;
using System.Windows.Forms;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        #region Report stuff

        /// <summary>
        /// Creates a new report on every call and only reads the spec object. Several addons repeat
        /// the same `GetTheResult`/`GetTheProcessingAry` lookups instead of reusing the values
        /// computed earlier.
        /// </summary>
        private SummaryReport BuildReport()
        {
            SummaryReport result = new SummaryReport
            {
                FileName = _path,
                Company = _theSpecObject.CompanyName,
                ObjectName = _theSpecObject.ObjectName,
                Description = _theSpecObject.ObjectInfo,
                Date = DateTime.Now.ToShortDateString()
            };

            /* Material */
            result.ProductSection.Name = "Stålmaterial";
            // The same `SteelPriceKrm` flag also chooses the cost formula for each row in the loop
            // below, so the displayed pricing basis and the computed costs always agree.
            result.ProductSection.PriceBasedOnLength = _theSpecObject.SteelPriceKrm;
            // `ResultStrings` and `ResultFloats` are two-dimensional and read with the same row
            // index `i`. `ResultFloats` therefore needs at least as many rows as `ResultStrings`,
            // which sets the loop bound.
            var productList = _theSpecObject.ResultStrings;
            var productListVal = _theSpecObject.ResultFloats;

            // `GetUpperBound(0) + 1` is the row count, so an empty result produces no items.
            for (var i = 0; i < productList.GetUpperBound(0) + 1; i++)
            {
                // Length is the stored value divided by 1000, e.g. 6000 becomes 6. Cost is price
                // times that length when `SteelPriceKrm` is set (price 50, length 6000 gives 300);
                // otherwise it is weight times price (weight 120, price 12 gives 1440).
                result.ProductSection.Items.Add(new ProductItem
                {
                    Name = productList[i, 0],
                    Dimension = productList[i, 1],
                    Quality = productList[i, 2],
                    Weight = productListVal[i, 0],
                    Length = productListVal[i, 2] / 1000,
                    Price = productListVal[i, 6],
                    Cost = _theSpecObject.SteelPriceKrm ? productListVal[i, 6] * productListVal[i, 2] / 1000 : productListVal[i, 0] * productListVal[i, 6]
                });
            }

            // Sorting happens before the addons below read `ItemsSum`.
            result.ProductSection.Sort();

            // Holds the signed discount so the material markup further down can include it. It
            // stays 0 when the wholesaler price branch applies or when there is no discount.
            var calcDiscount = 0f;

            // Only one of these three branches runs. A positive wholesaler price takes precedence
            // over a percentage discount, which takes precedence over a fixed order discount.
            if (_theSpecObject.grossistPrice > 0)
            {
                result.ProductSection.Addons.Add(new ProductExtra
                {
                    FixedPrice = true,
                    Name = "Pris från grossist",
                    Cost = _theSpecObject.grossistPrice
                });
            }
            else if (_theSpecObject.Discount > 0)
            {
                // Percentage discount, negated: `ItemsSum` 10000 with `Discount` 5 gives -500.
                calcDiscount = (result.ProductSection.ItemsSum * _theSpecObject.Discount / 100) * -1;

                result.ProductSection.Addons.Add(new ProductExtra
                {
                    Name = "Orderrabatt",
                    Percentage = _theSpecObject.Discount,
                    OfValue = result.ProductSection.ItemsSum,
                    Cost = calcDiscount
                });
            }
            else if (_theSpecObject.OrderDiscount > 0f)
            {
                // Fixed discount, negated: `OrderDiscount` 250 gives -250.
                calcDiscount = _theSpecObject.OrderDiscount * -1;

                result.ProductSection.Addons.Add(new ProductExtra
                {
                    Name = "Orderrabatt",
                    Cost = _theSpecObject.OrderDiscount * -1
                });
            }

            // The waste row appears only when `GetTheResult(7)` parses to a positive value.
            if (Util.Parse.StringToFloat(_theSpecObject.GetTheResult(7)) > 0)
            {
                result.ProductSection.Addons.Add(new ProductExtra
                {
                    Name = "Spill",
                    Cost = Util.Parse.StringToFloat(_theSpecObject.GetTheResult(7))
                });
            }

            // The freight row appears only when `GetTheResult(6)` parses to a positive value.
            if (Util.Parse.StringToFloat(_theSpecObject.GetTheResult(6)) > 0)
            {
                result.ProductSection.Addons.Add(new ProductExtra
                {
                    Name = "Fraktkostnad",
                    Cost = Util.Parse.StringToFloat(_theSpecObject.GetTheResult(6))
                });
            }

            // The markup covers items plus freight plus waste plus the signed discount. For
            // example, (10000 + 500 + 200 − 500) × 10 / 100 = 1020. The wholesaler price is not
            // included, because `calcDiscount` stays 0 in that branch.
            if (_theSpecObject.priceIncrease[0] > 0)
            {
                result.ProductSection.Addons.Add(new ProductExtra
                {
                    Addon = true,
                    Name = "Påslag",
                    Percentage = _theSpecObject.priceIncrease[0],
                    Cost = (result.ProductSection.ItemsSum + Util.Parse.StringToFloat(_theSpecObject.GetTheResult(6)) +
                    Util.Parse.StringToFloat(_theSpecObject.GetTheResult(7)) + calcDiscount) * _theSpecObject.priceIncrease[0] / 100
                });
            }

            /* Own profiles */
            result.OwnProductSection.Name = "Egna profiler";

            // The outer loop walks thing groups by index. The inner loop stops when `j` equals the
            // group's own-profile count, so a group with no own profiles adds nothing.
            for (var i = 0; i != _theSpecObject.CountThingGroups; i++)
            {
                for (var j = 0; _theSpecObject.getThingGroup(i).theOwns.Count != j; j++)
                {
                    if (_theSpecObject.getThingGroup(i).theOwns.Count != 0)
                    {
                        var own = _theSpecObject.getThingGroup(i).getOwn(j);
                        // `int.Parse` throws a `FormatException` on an amount that is not an
                        // integer, which aborts the whole report. The row addition percent is
                        // `rowAddition / rowPrice * 100`, e.g. 50 / 1000 × 100 = 5.
                        result.OwnProductSection.Items.Add(new OwnProductItem
                        {
                            Name = own.profile,
                            Dimension = own.dimension,
                            Quality = own.quality,
                            Quantity = int.Parse(own.amount),
                            Length = Util.Parse.StringToFloat(own.length),
                            Weight = Util.Parse.StringToFloat(own.weight),
                            UnitPrice = own.unitPrice,
                            RowPrice = own.rowPrice,
                            RowAddition = own.rowAddition,
                            RowAdditionPercent = own.rowAddition / own.rowPrice * 100,
                            Cost = own.rowPrice
                        });
                    }
                }
            }

            // Sorts the own profiles before the report is returned; this section gets no addons.
            result.OwnProductSection.Sort();

            /* Machines */
            result.MachineSection.Name = "Maskinkostnader";
            // Machines are collected across every thing group, in group order.
            foreach (ThingGroup thingGroup in _theSpecObject.thingGroups)
            {
                foreach (Machine machine in thingGroup.theMachines)
                {
                    // The set, set-in-operation and operation costs are per unit and are
                    // multiplied by `amount`. For example, (100 + 50 + 200) × 3 = 1050 as the row
                    // cost.
                    result.MachineSection.Items.Add(new MachineItem
                    {
                        Name = machine.machineName,
                        Notes = machine.notes,
                        Quantity = machine.amount,
                        SetTime = machine.putTime1,
                        SetFee = machine.hourPutCost1Price,
                        SetCost = machine.mPutCost1 * machine.amount,
                        SetInOperationTime = machine.putTime2,
                        SetInOperationFee = machine.hourPutCost2Price,
                        SetInOperationCost = machine.mPutCost2 * machine.amount,
                        OperationTime = machine.machineTime,
                        OperationFee = machine.hourCostPrice,
                        OperationCost = machine.mCost * machine.amount,
                        Cost = (machine.mPutCost1 + machine.mPutCost2 + machine.mCost) * machine.amount
                    });
                }
            }

            // The machine markup is added even when `priceIncrease[1]` is 0, in which case the row
            // carries zero cost. The same index is used again for the processing markup.
            result.MachineSection.Addons.Add(new ProductExtra
            {
                Addon = true,
                Name = "Påslag",
                Percentage = _theSpecObject.priceIncrease[1],
                Cost = (result.MachineSection.ItemsSum * _theSpecObject.priceIncrease[1]) / 100
            });

            /* Processing */
            result.ProcessingSection.Name = "Kapning";

            // Processing array indices come in groups across the three rows: 0/1/2 are set costs,
            // 6/7/8 are operation costs and 3/4/5 are set-in-operation costs.
            var cutSetCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(0));
            var cutPullCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(6));
            var cutPutsCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(3));
            var cutCost = cutSetCost + cutPullCost + cutPutsCost;
            // Straight cutting appears only when the sum of its three parts is positive.
            if (cutCost > 0)
            {
                result.ProcessingSection.Items.Add(new ProcessingItem
                {
                    Name = "Rakkapning",
                    SetCost = cutSetCost,
                    OperationCost = cutPullCost,
                    SetInOperationCost = cutPutsCost,
                    Cost = cutCost
                });
            }

            // Angled cutting uses indices 1, 7 and 4 and is added under the same positive-sum
            // rule.
            var cutLongSetCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(1));
            var cutLongPullCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(7));
            var cutLongPutsCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(4));
            var cutLognCost = cutLongSetCost + cutLongPullCost + cutLongPutsCost;
            if (cutLognCost > 0)
            {
                result.ProcessingSection.Items.Add(new ProcessingItem
                {
                    Name = "Snedkapning",
                    SetCost = cutLongSetCost,
                    OperationCost = cutLongPullCost,
                    SetInOperationCost = cutLongPutsCost,
                    Cost = cutLognCost
                });
            }

            // Other processing uses indices 2, 8 and 5 and is added under the same positive-sum
            // rule.
            var processingSetCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(2));
            var processingPullCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(8));
            var processingPutsCost = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(5));
            var processingCost = processingSetCost + processingPullCost + processingPutsCost;
            if (processingCost > 0)
            {
                result.ProcessingSection.Items.Add(new ProcessingItem
                {
                    Name = "Övrig bearbetning",
                    SetCost = processingSetCost,
                    OperationCost = +processingPullCost,
                    SetInOperationCost = processingPutsCost,
                    Cost = processingCost
                });
            }

            // Holds the signed processing discount so the processing markup can subtract it; it
            // stays 0 when no discount applies.
            var calcExtraDiscount = 0f;

            // The check is a plain string comparison, so any text other than exactly `"0"` enters
            // this branch and is then parsed.
            if (_theSpecObject.GetTheProcessingAry(9) != "0")
            {
                var proExtraDiscount = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(9));
                // For example, `ItemsSum` 2000 with a discount of 10 gives -200.
                calcExtraDiscount = (result.ProcessingSection.ItemsSum * proExtraDiscount) / 100 * -1;

                result.ProcessingSection.Addons.Add(new ProductExtra
                {
                    Name = "Rabatt",
                    Percentage = Util.Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(9)),
                    Cost = calcExtraDiscount
                });
            }

            // The markup is taken after the discount: (2000 − 200) × 15 / 100 = 270.
            result.ProcessingSection.Addons.Add(new ProductExtra
            {
                Addon = true,
                Name = "Påslag",
                Percentage = _theSpecObject.priceIncrease[1],
                Cost = ((result.ProcessingSection.ItemsSum + calcExtraDiscount) * _theSpecObject.priceIncrease[1]) / 100
            });

            /* Manufacturing */
            result.ManufacuringSection.Name = "Tillverkningskostnad";

            // The workshop row is shown when `GetTheResult(4)` is not the text `"0"`. Its time and
            // rate come from hour-cost indices 0 and 3, but its cost is taken from
            // `GetTheResult(4)` as is, not from time times rate.
            if (_theSpecObject.GetTheResult(4) != "0")
            {
                result.ManufacuringSection.Items.Add(new ServiceItem
                {
                    Name = "Verkstadstid",
                    OperationTime = Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(0)),
                    OperationFee = Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(3)),
                    Cost = Util.Parse.StringToFloat(_theSpecObject.GetTheResult(4))
                });
            }

            // This markup is added even when the workshop row was skipped, and it uses
            // `GetTheResult(4)` directly.
            result.ManufacuringSection.Addons.Add(new ProductExtra
            {
                Addon = true,
                Name = "Påslag",
                Percentage = _theSpecObject.priceIncrease[3],
                Cost = Util.Parse.StringToFloat(_theSpecObject.GetTheResult(4)) * _theSpecObject.priceIncrease[3] / 100
            });

            /* Mounting */
            result.MountingSection.Name = "Montage";
            // The mounting cost is rate (hour-cost index 4) times time (index 1), e.g. 500 × 8 =
            // 4000. A missing value that parses to 0 suppresses the row.
            var mountCost = Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(4)) *
                            Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(1));

            if (mountCost > 0)
            {
                result.MountingSection.Items.Add(new ServiceItem
                {
                    Name = "Montagetid",
                    OperationTime = Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(1)),
                    OperationFee = Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(4)),
                    Cost = mountCost
                });
            }

            // The mounting markup is based on `GetTheResult(5)`, not on the `mountCost` computed
            // above.
            result.MountingSection.Addons.Add(new ProductExtra
            {
                Addon = true,
                Name = "Påslag",
                Percentage = _theSpecObject.priceIncrease[4],
                Cost = Util.Parse.StringToFloat(_theSpecObject.GetTheResult(5)) * _theSpecObject.priceIncrease[4] / 100
            });

            /* Paint */
            result.PaintSection.Name = "Målning";
            // `paintKrKgTemp` is indexed by the same row as `paintGridContents`, so it must have
            // at least as many entries as the grid has rows.
            var paintKrKgTemp = _theSpecObject.GetpaintKrKg(); // get the prices

            for (var i = 0; i < _theSpecObject.paintGridContents.GetLength(0); i++)
            {
                // Grid rows whose column 1 is null are skipped entirely.
                if (_theSpecObject.paintGridContents[i, 1] != null)
                {
                    float sqmCount = Util.Parse.StringToFloat(_theSpecObject.paintGridContents[i, 1]);
                    float paintCost = paintKrKgTemp[i] * sqmCount;

                    // A name starting with `"*"` takes its quantity from column 2 instead of
                    // column 1, e.g. price 40 × 3.5 = 140. Column 0 must be non-null here, or
                    // `StartsWith` throws.
                    if (_theSpecObject.paintGridContents[i, 0].StartsWith("*"))
                    {
                        sqmCount = Util.Parse.StringToFloat(_theSpecObject.paintGridContents[i, 2]);
                        paintCost = paintKrKgTemp[i] * sqmCount;
                    }

                    result.PaintSection.Items.Add(new ServiceItem
                    {
                        Name = _theSpecObject.paintGridContents[i, 0],
                        OperationTime = sqmCount,
                        OperationFee = paintKrKgTemp[i],
                        Cost = paintCost,
                    });
                }
            }

            // The labor addon shows hour-cost indices 7 and 5 as quantity and price, but its cost
            // is `PaintTotalHourCost`.
            result.PaintSection.Addons.Add(new ProductExtra
            {
                Name = "Arbetskostnad",
                Quantity = Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(7)),
                Price = Util.Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(5)),
                Cost = _theSpecObject.PaintTotalHourCost
            });

            // The paint markup applies to the paint items plus the labor cost.
            result.PaintSection.Addons.Add(new ProductExtra
            {
                Addon = true,
                Name = "Påslag",
                Percentage = _theSpecObject.priceIncrease[2],
                Cost = (result.PaintSection.ItemsSum + _theSpecObject.PaintTotalHourCost) * _theSpecObject.priceIncrease[2] / 100
            });

            /* Misc costs */
            result.MiscSection.Name = "Övriga kostnader";

            // The loop reads fixed slots 0 to 14, so the misc cost arrays need at least 15
            // entries. Only positive costs are listed.
            for (var i = 0; i <= 14; i++)
            {
                if (_theSpecObject.miscCostVal[i] > 0)
                {
                    result.MiscSection.Items.Add(new MiscItem
                    {
                        Name = _theSpecObject.miscCostTxt[i],
                        Cost = _theSpecObject.miscCostVal[i]
                    });
                }
            }

            for (var i = 0; i <= 14; i++)
            {
                // An activity is listed only when both its rate and its time are positive. Its
                // cost is time times rate, e.g. 2.5 × 400 = 1000.
                if (_theSpecObject.miscActivityVal[i] > 0 && _theSpecObject.miscActivityTime[i] > 0)
                {
                    result.MiscSection.Items.Add(new MiscItem
                    {
                        Name = _theSpecObject.miscActivityTxt[i],
                        Quantity = _theSpecObject.miscActivityTime[i],
                        Price = _theSpecObject.miscActivityVal[i],
                        Cost = _theSpecObject.miscActivityTime[i] * _theSpecObject.miscActivityVal[i]
                    });
                }
            }

            // The misc markup covers the misc cost rows and the activity rows together.
            result.MiscSection.Addons.Add(new ProductExtra
            {
                Addon = true,
                Name = "Påslag",
                Percentage = _theSpecObject.priceIncrease[5],
                Cost = result.MiscSection.ItemsSum * _theSpecObject.priceIncrease[5] / 100
            });

            // The caller gets the fully populated report; nothing is stored on the control here.
            return result;
        }

        #endregion

    }
}
