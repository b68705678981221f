/*
 * Builds the editable grids and the price summary for a steel specification. Each grid is filled
 * either from the settings database (a fresh specification) or from the arrays already held in
 * _theSpecObject (a loaded one). The choice depends on _isLoaded, which ContinueFromSpecLoad sets
 * before the fill methods run. All grid tables live in the shared _dsResult DataSet, and edits to
 * the increase grid flow back through ModifiedIncrease into UpdateResult, which recomputes the
 * per-category surcharges and totals. SaveObjToFile writes the object to disk, switching a new
 * specification into revise mode after its first save, and FillSpec copies a loaded object's
 * settings back onto the form controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using VelmeNix.SpecObject;
using NLog;
using Util;

namespace Spec {
	public partial class SpecControl : UserControl {
		#region interna funktioner
		/// <summary>
		/// Builds a three-column table (text, quantity, cost), fills it, binds it to dgMiscActivity
		/// through _dsResult, and for a fresh specification also copies the rows into
		/// _theSpecObject's activity arrays.
		/// </summary>
		private void FillMiscActivityGrid()
		{
			DataTable theActivityTable = new DataTable("theActivityTable");
			theActivityTable.Columns.Add("activity");
			theActivityTable.Columns.Add("time");
			theActivityTable.Columns.Add("cost");

			DataGridTextBoxColumn theActivityName = new DataGridTextBoxColumn
			{
				Width = 204,
				MappingName = "activity",
				HeaderText = "Produkt/tjänst",
				ReadOnly = false,
				NullText = ""
			};
			DataGridTextBoxColumn theActivityTimes = new DataGridTextBoxColumn
			{
				Width = 60,
				MappingName = "time",
				HeaderText = "Antal",
				ReadOnly = false,
				NullText = ""
			};
			DataGridTextBoxColumn theActivityCost = new DataGridTextBoxColumn
			{
				Width = 60,
				MappingName = "cost",
				HeaderText = "Kostnad",
				Format = "0:N2",
				ReadOnly = false,
				NullText = ""
			};

			// A fresh specification reads the defaults from the settings database; a loaded one
			// shows what its own arrays already hold.
			if (!_isLoaded)
			{
				try
				{
					var cmd =
						new OleDbCommand("SELECT * FROM Aktiviteter",
							theSettingsConnection);
					// The settings connection is shared and may already be open, so it is opened
					// only when closed.
					if (theSettingsConnection.State == ConnectionState.Closed)
					{
						theSettingsConnection.Open();
					}
					var readerAct = cmd.ExecuteReader();
					// The row counter indexes the fixed-size activity arrays. If the table has
					// more rows than the arrays hold, the write throws and the catch below logs it
					// and closes the connections.
					var cActInt = 0;
					if (readerAct != null)
					{
						while (readerAct.Read())
						{
							_theSpecObject.miscActivityTxt[cActInt] = readerAct[1].ToString();
							// Prefixing "0" turns an empty or DBNull column into "0", which parses
							// to zero, while "12.5" becomes "012.5" with the same value.
							_theSpecObject.miscActivityTime[cActInt] =
								Parse.StringToFloat("0" + readerAct[2]);
							_theSpecObject.miscActivityVal[cActInt] =
								Parse.StringToFloat("0" + readerAct[3]);

							// A zero quantity or cost is shown as an empty cell rather than "0".
							theActivityTable.Rows.Add(new object[]
							{
								_theSpecObject.miscActivityTxt[cActInt],
								_theSpecObject.miscActivityTime[cActInt] == 0
									? ""
									: _theSpecObject.miscActivityTime[cActInt].ToString(),
								_theSpecObject.miscActivityVal[cActInt] == 0
									? ""
									: _theSpecObject.miscActivityVal[cActInt].ToString()
							});
							cActInt++;
						}
						readerAct.Close();
					}
					else
					{
						_theLogger.Info("reader was null in FillMiscActivityGrid", "1.2");
					}
				}
				catch (Exception ex)
				{
					_theLogger.Debug(ex, Application.ProductVersion);
					// A failed read closes the shared connections, but the grid is still bound
					// below with whatever rows were added before the error.
					CloseConnections();
				}
			}
			else if (_isLoaded)
			{
				// Emits one row per array slot, including empty slots, so the grid always shows
				// the full capacity of the arrays.
				for (var c = 0; c <= _theSpecObject.miscActivityTxt.GetUpperBound(0); c++)
				{
					string coposit;
					// Cost is blanked when it is zero or when the row has no text, so empty slots
					// appear as fully empty rows.
					if ((_theSpecObject.miscActivityVal[c] == 0) ||
					    (string.IsNullOrWhiteSpace(_theSpecObject.miscActivityTxt[c])))
					{
						coposit = "";
					}
					else
					{
						coposit = _theSpecObject.miscActivityVal[c].ToString();
					}
					string cotime;
					if ((_theSpecObject.miscActivityTime[c] == 0) ||
					    (string.IsNullOrWhiteSpace(_theSpecObject.miscActivityTxt[c])))
					{
						cotime = "";
					}
					else
					{
						cotime = _theSpecObject.miscActivityTime[c].ToString();
					}

					theActivityTable.Rows.Add(new object[]
					{
						_theSpecObject.miscActivityTxt[c],
						cotime,
						coposit
					});
				}
			}

			DataGridTableStyle dataGridTableStyle1 = new DataGridTableStyle();
			dataGridTableStyle1.GridColumnStyles.Add(theActivityName);
			dataGridTableStyle1.GridColumnStyles.Add(theActivityTimes);
			dataGridTableStyle1.GridColumnStyles.Add(theActivityCost);
			// The style's MappingName must equal the DataTable name, or the grid ignores the
			// column widths and headers.
			dataGridTableStyle1.MappingName = "theActivityTable";
			dataGridTableStyle1.AllowSorting = false;
			dataGridTableStyle1.PreferredRowHeight = 16;
			dataGridTableStyle1.RowHeadersVisible = false;
			// The table is registered under the name "theActivityTable" in the shared DataSet, and
			// DataMember below selects it by that name.
			_dsResult.Tables.Add(theActivityTable);

			try
			{
				dgMiscActivity.TableStyles.Clear();
				dgMiscActivity.TableStyles.Add(dataGridTableStyle1);
				dgMiscActivity.DataMember = "theActivityTable";
				dgMiscActivity.DataSource = _dsResult;
			}
			catch (Exception ex)
			{
				_theLogger.Debug(ex, Application.ProductVersion);
			}
		}

		/// <summary>
		/// Works like FillMiscActivityGrid with two columns (text, cost). When reading from the
		/// database, it also mirrors each cost into _theSpecData.miscCost.
		/// </summary>
		private void FillMiscCostGrid()
		{
			// If the grid is already bound to "theMiscTable", the method returns, because adding a
			// second table with that name to _dsResult would throw.
			if (dgMiscCost.DataMember == "theMiscTable")
			{
				_theLogger.Info("MiscCostGrid already filled!");
				return;
			}
			var theTable = new DataTable("theMiscTable");
			theTable.Columns.Add("egnakostnader");
			theTable.Columns.Add("kostnad");

			var miscType = new DataGridTextBoxColumn
			{
				Width = 200,
				MappingName = "egnakostnader",
				HeaderText = "Produkt/Tjänst",
				ReadOnly = false,
				NullText = ""
			};
			var miscCost = new DataGridTextBoxColumn
			{
				Width = 60,
				MappingName = "kostnad",
				HeaderText = "Kostnad",
				ReadOnly = false,
				NullText = ""
			};
			DataGridTableStyle dataGridTableStyle2;

			if (!_isLoaded)
			{
				try
				{
					var cmd =
						new OleDbCommand("SELECT * FROM Egnakostnader",
							theSettingsConnection);
					if (theSettingsConnection.State == ConnectionState.Closed)
					{
						theSettingsConnection.Open();
					}
					var reader = cmd.ExecuteReader();
					int i = 0;
					if (reader != null)
					{
						while (reader.Read())
						{
							// Column 1 holds the cost text and column 2 the amount; column 0 is
							// not used.
							_theSpecObject.miscCostTxt[i] = reader[1].ToString();
							_theSpecObject.miscCostVal[i] =
								Parse.StringToFloat("0" + reader[2]);
							_theSpecData.miscCost[i] = _theSpecObject.miscCostVal[i];
							Console.WriteLine(reader[2].ToString());
							// The grid gets the raw database strings, so a zero cost shows as
							// stored rather than blanked as in the loaded branch.
							theTable.Rows.Add(new object[]
							{
								reader[1].ToString(),
								reader[2].ToString()
							});
							i++;
						}
						reader.Close();
					}
					else
					{
						_theLogger.Info("reader was null in FilMiscCostGrid", "1.2");
					}
				}
				catch (Exception ex)
				{
					_theLogger.Debug(ex, Application.ProductVersion);
					CloseConnections();
				}
			}
			else if (_isLoaded)
			{
				try
				{
					Console.WriteLine("IS LOADED");
					// All slots of miscCostTxt are emitted, so miscCostVal must be at least as
					// long.
					for (var i = 0; i < _theSpecObject.miscCostTxt.Length; i++)
					{
						string theStrVal;
						if (_theSpecObject.miscCostVal[i] == 0.0f)
						{
							theStrVal = "";
						}
						else
						{
							theStrVal = _theSpecObject.miscCostVal[i].ToString();
						}
						theTable.Rows.Add(new object[]
						{
							_theSpecObject.miscCostTxt[i],
							theStrVal
						});
					}
				}
				catch (Exception ex)
				{
					_theLogger.Debug(ex, Application.ProductVersion);
				}
			}

			dataGridTableStyle2 = new DataGridTableStyle();
			dataGridTableStyle2.GridColumnStyles.Add(miscType);
			dataGridTableStyle2.GridColumnStyles.Add(miscCost);
			dataGridTableStyle2.MappingName = "theMiscTable";
			dataGridTableStyle2.AllowSorting = false;
			dataGridTableStyle2.PreferredRowHeight = 16;
			dataGridTableStyle2.RowHeadersVisible = false;
			_dsResult.Tables.Add(theTable);
			try
			{
				dgMiscCost.TableStyles.Clear();
				dgMiscCost.TableStyles.Add(dataGridTableStyle2);
				dgMiscCost.DataMember = "theMiscTable";
				dgMiscCost.DataSource = _dsResult;
			}
			catch (Exception ex)
			{
				_theLogger.Debug(ex, Application.ProductVersion);
			}
		}

		/// <summary>
		/// Builds the six-row surcharge-percentage grid. Row order fixes which priceIncrease index
		/// each row edits, and ModifiedIncrease reads the rows back by position.
		/// </summary>
		private void FillIncreaseGrid()
		{
			try
			{
				var theTable = new DataTable("theIncreaseTable");
				{
					// Only the percent column is editable; the category names are fixed labels.
					theTable.Columns.Add("increase").ReadOnly = true;
					theTable.Columns.Add("percent").ReadOnly = false;
				}

				// Also re-reads from the database for a loaded specification when the user chose
				// to update prices (_updatePrices).
				if (!_isLoaded || _updatePrices)
				{
					var cmd = new OleDbCommand("SELECT * FROM Timkostnader",
						theSettingsConnection);
					if (theSettingsConnection.State == ConnectionState.Closed)
					{
						theSettingsConnection.Open();
					}
					var reader = cmd.ExecuteReader();
					if (reader != null)
					{
						// Only the first row of Timkostnader is read. Columns 1–3 feed hour-cost
						// slots 3–5, and columns 6–11 feed priceIncrease[0]–[5]; columns 4 and 5
						// are skipped.
						reader.Read();
						_theSpecObject.SetTheHourCostAry(3, reader[1].ToString());
						_theSpecObject.SetTheHourCostAry(4, reader[2].ToString());
						_theSpecObject.SetTheHourCostAry(5, reader[3].ToString());

						_theSpecObject.priceIncrease[0] = Parse.StringToFloat(reader[6].ToString());
						_theSpecObject.priceIncrease[1] = Parse.StringToFloat(reader[7].ToString());
						_theSpecObject.priceIncrease[2] = Parse.StringToFloat(reader[8].ToString());
						_theSpecObject.priceIncrease[3] = Parse.StringToFloat(reader[9].ToString());
						_theSpecObject.priceIncrease[4] = Parse.StringToFloat(reader[10].ToString());
						_theSpecObject.priceIncrease[5] = Parse.StringToFloat(reader[11].ToString());
						reader.Close();
					}
					else
					{
						_theLogger.Info("reader was null in fillIncreaseGrid", "1.2");
					}
					// Arrays are reference types, so this makes _theSpecData.increase and
					// priceIncrease the same array, and later edits to one show in the other.
					_theSpecData.increase = _theSpecObject.priceIncrease;
				}
				// Row index equals priceIncrease index: 0 steel, 1 cutting, 2 painting, 3 workshop
				// time, 4 mounting, 5 other.
				theTable.Rows.Add(new object[] { "Stålmaterial", _theSpecObject.priceIncrease[0] });
				theTable.Rows.Add(new object[] { "Kapning", _theSpecObject.priceIncrease[1] });
				theTable.Rows.Add(new object[] { "Målning", _theSpecObject.priceIncrease[2] });
				theTable.Rows.Add(new object[] { "Verkstadstid", _theSpecObject.priceIncrease[3] });
				theTable.Rows.Add(new object[] { "Montage", _theSpecObject.priceIncrease[4] });
				theTable.Rows.Add(new object[] { "Övrigt", _theSpecObject.priceIncrease[5] });

				var increaseType = new DataGridTextBoxColumn
				{
					Width = 110,
					MappingName = "increase",
					HeaderText = "Typ",
					ReadOnly = true
				};
				var increasePercent = new DataGridTextBoxColumn
				{
					Width = 45,
					MappingName = "percent",
					HeaderText = "%",
					ReadOnly = false
				};
				DataGridTableStyle dataGridTableStyle10 = new DataGridTableStyle();
				dataGridTableStyle10.GridColumnStyles.Add(increaseType);
				dataGridTableStyle10.GridColumnStyles.Add(increasePercent);
				dataGridTableStyle10.MappingName = "theIncreaseTable";
				dataGridTableStyle10.PreferredRowHeight = 16;
				dataGridTableStyle10.RowHeadersVisible = false;
				// Clearing the tables lets the method run again without a duplicate-name error for
				// "theIncreaseTable". It also removes any tables the other fill methods added to
				// _dsResult.
				_dsResult.Tables.Clear();
				_dsResult.Tables.Add(theTable);
				try
				{
					dgIncrease.TableStyles.Clear();
					dgIncrease.TableStyles.Add(dataGridTableStyle10);
					dgIncrease.DataMember = "theIncreaseTable";
					dgIncrease.DataSource = _dsResult;
				}
				catch (Exception ex)
				{
					_theLogger.Debug(ex, Application.ProductVersion);
				}
			}
			catch (Exception ex)
			{
				_theLogger.Debug(ex, Application.ProductVersion);
				CloseConnections();
			}
		}

		/// <summary>
		/// Called after an edit in the increase grid. It copies all six percentages from the bound
		/// table back into priceIncrease and _theSpecData.increase, then recomputes the summary.
		/// </summary>
		private void ModifiedIncrease()
		{
			// Only the six data rows count; an edit on the grid's new-row line skips the copy but
			// still refreshes the result.
			if (dgIncrease.CurrentCell.RowNumber < 6)
			{
				for (int t = 0; t < 6; t++)
				{
					_theSpecObject.priceIncrease[t] =
						Parse.StringToFloat(String.Format("0{0}", _dsResult.Tables["theIncreaseTable"].Rows[t][1]));
					_theSpecData.increase[t] = _theSpecObject.priceIncrease[t];
				}
			}
			// Runs even when the copy is skipped, so the labels are always refreshed after an
			// edit.
			UpdateResult();
		}

		/// <summary>
		/// Shows each cost category in its summary label and computes that category's surcharge as
		/// result × percent / 100, storing it as the result addition. It then sums the labels into
		/// slot 9 and shows the subtotals. Nothing happens when price calculation is off.
		/// </summary>
		private void UpdateResult()
		{
			if (!_theSpecObject.PriceCalculation)
			{
				return;
			}
			float resultSteel, resultTbPosition, result;

			try
			{
				// A category whose result is null is skipped, so its labels keep their previous
				// text, and that text still enters the totals below.
				if (_theSpecObject.GetTheResult(0) != null)
				{
					//steel
					lblSummarySteelPrice.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(0)));
					// Example: a steel result of 1000 with priceIncrease[0] = 5 gives an addition
					// of 1000 × 5 / 100 = 50.
					_theSpecObject.SetTheResultAddition(0,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(0))*
						 _theSpecObject.priceIncrease[0]/100).ToString());
					lblIncreaseSteel.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(0)));
				}
				if (_theSpecObject.GetTheResult(8) != null)
				{
					//self cost
					lblSummaryMisc.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(8)));
					// The self-cost category (slot 8) uses the "other" percentage,
					// priceIncrease[5].
					_theSpecObject.SetTheResultAddition(8,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(8))*
						 _theSpecObject.priceIncrease[5]/100).ToString());
					lblIncreaseMisc.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(8)));
					lblSumMiscCost.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(8)));
				}
				if (_theSpecObject.GetTheResult(1) != null)
				{
					//machine
					lblSummaryMachineCost.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(1)));
					// Machine (slot 1) and cutting (slot 2) both use priceIncrease[1].
					_theSpecObject.SetTheResultAddition(1,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(1))*
						 _theSpecObject.priceIncrease[1]/100).ToString());
					lblIncreaseMachine.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(1)));
				}
				if (_theSpecObject.GetTheResult(2) != null)
				{
					//cut
					lblSummaryCuttingCost.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(2)));
					_theSpecObject.SetTheResultAddition(2,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(2))*
						 _theSpecObject.priceIncrease[1]/100).ToString());
					lblIncreaseCutting.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(2)));
				}
				if (_theSpecObject.GetTheResult(7) != null)
				{
					//spill
					lblSummarySpill.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(7)));
					// Spill (slot 7) and shipping (slot 6) both use the steel percentage,
					// priceIncrease[0].
					_theSpecObject.SetTheResultAddition(7,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(7))*
						 _theSpecObject.priceIncrease[0]/100).ToString());
					lblIncreaseSpill.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(7)));
				}
				if (_theSpecObject.GetTheResult(3) != null)
				{
					//paint
					lblSummaryPaintCost.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(3)));
					_theSpecObject.SetTheResultAddition(3,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(3))*
						 _theSpecObject.priceIncrease[2]/100).ToString());
					lblIncreasePaint.Text =
						string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(3)));
				}
				if (_theSpecObject.GetTheResult(4) != null)
				{
					// workshop
					lblSummaryWorkshopCost.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(4)));
					_theSpecObject.SetTheResultAddition(4,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(4))*
						 _theSpecObject.priceIncrease[3]/100).ToString());
					lblIncreaseWorkshop.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(4)));
				}
				if (_theSpecObject.GetTheResult(5) != null)
				{
					//mounting
					lblSummaryMounting.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(5)));
					_theSpecObject.SetTheResultAddition(5,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(5))*
						 _theSpecObject.priceIncrease[4]/100).ToString());
					lblIncreaseMounting.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(5)));
				}
				if (_theSpecObject.GetTheResult(6) != null)
				{
					//shipping
					lblSummaryShipping.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(6)));
					_theSpecObject.SetTheResultAddition(6,
						(Parse.StringToFloat(_theSpecObject.GetTheResult(6))*
						 _theSpecObject.priceIncrease[0]/100).ToString());
					lblIncreaseShipping.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(6)));
				}
				// Slot 10 gets no surcharge computed here; its existing addition is only
				// displayed.
				if (_theSpecObject.GetTheResult(10) != null)
				{
					lblSummaryOwn.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(10)));
					lblIncreaseOwn.Text =
						String.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResultAddition(10)));
				}
			}
			catch (Exception ex)
			{
				_theLogger.Debug(ex, Application.ProductVersion);
			}
			// Zeroing the totals first means a failure in the summing block shows zeros rather
			// than partial sums.
			resultSteel = 0;
			resultTbPosition = 0;
			result = 0;

			try
			{
				// The totals are summed from the label texts, not from the stored results, so each
				// label must hold a value Parse.StringToFloat can read back.
				resultSteel = Parse.StringToFloat(lblSummarySteelPrice.Text) +
					Parse.StringToFloat(lblSummaryMachineCost.Text) +
					Parse.StringToFloat(lblSummaryCuttingCost.Text) +
					Parse.StringToFloat(lblSummaryPaintCost.Text) +
					Parse.StringToFloat(lblSummaryWorkshopCost.Text) +
					Parse.StringToFloat(lblSummaryMounting.Text) +
					Parse.StringToFloat(lblSummaryShipping.Text) +
					Parse.StringToFloat(lblSummarySpill.Text) +
					Parse.StringToFloat(lblSummaryMisc.Text) +
					Parse.StringToFloat(lblSummaryOwn.Text);
				_theSpecObject.SetTheResult(9, resultSteel.ToString());

				//increases

				resultTbPosition = Parse.StringToFloat(lblIncreaseSteel.Text) +
					Parse.StringToFloat(lblIncreaseMachine.Text) +
					Parse.StringToFloat(lblIncreaseCutting.Text) +
					Parse.StringToFloat(lblIncreasePaint.Text) +
					Parse.StringToFloat(lblIncreaseWorkshop.Text) +
					Parse.StringToFloat(lblIncreaseMounting.Text) +
					Parse.StringToFloat(lblIncreaseShipping.Text) +
					Parse.StringToFloat(lblIncreaseSpill.Text) +
					Parse.StringToFloat(lblIncreaseMisc.Text) +
					Parse.StringToFloat(lblIncreaseOwn.Text);
				_theSpecObject.SetTheResultAddition(9, resultTbPosition.ToString());
				// Example: a base total of 1000 plus surcharges of 50 gives 1050, shown without
				// decimals by the N0 labels.
				result = resultSteel + resultTbPosition;
			}
			catch (Exception ex)
			{
				_theLogger.Debug(ex, Application.ProductVersion);
			}
			lblSubTotalStd.Text = String.Format("{0:N0}", resultSteel);
			lblSubTotalTb.Text = String.Format("{0:N0}", resultTbPosition);
			lblSummaryResult.Text = String.Format("{0:N0}", result);
		}
		// this method also changes the fileMode from create to revise
		/// <summary>
		/// Sparar SpecificationObject till fil.
		/// </summary>
		private bool SaveObjToFile(bool invokeDelegate, bool saveAs = false)
		{
			// A new specification, or an explicit save-as, asks for a file name. Otherwise the
			// object is written straight back to fileHistory1.FilePath, and exceptions from that
			// write reach the caller.
			if (specMode == SpecFileMode.Create || saveAs)
			{
				SaveFileDialog sf = new SaveFileDialog
				{
					DefaultExt = "euro",
					InitialDirectory = specificationFilePath,
					Filter =
						"VelmeNix specifikationsfiler (*.euro)|*.eur*|VelmeNix xml-filer (*.xml)|*.xml"
				};
				// The object name is offered as the default file name only when it is usable as
				// one.
				if (Validation.IsValidFileName(_theSpecObject.ObjectName))
				{
					sf.FileName = _theSpecObject.ObjectName;
				}
				if (sf.ShowDialog() == DialogResult.OK)
				{
					_hasSaved = true;
					try
					{
						var serverPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
						var sfWriter = new ObreTraFileControl.FileWriter();
						sfWriter.SaveFile(sf.FileName, serverPath, _theSpecObject);
						var tmpSpecPath = sf.FileName;
						// Keeps the directory part, separator included; for example,
						// "C:\specs\a.euro" becomes "C:\specs\".
						tmpSpecPath = tmpSpecPath.Substring(0, tmpSpecPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
						UpdateFilePath(tmpSpecPath);
						_hasSaved = true;
						_globalFileName = sf.FileName;
						// After the first successful save, later saves take the else branch and
						// skip the dialog.
						specMode = SpecFileMode.Revise;
						fileHistory1.FilePath = sf.FileName;

						(new System.Threading.Thread(() =>
						{
							// The upload runs on its own thread so the save returns without
							// waiting for the transfer; the lambda reads _globalFileName when the
							// thread runs.
							UploadSpecFile(_globalFileName);
						})).Start();

						// On success the caller's invokeDelegate flag is passed back; only a
						// failed write returns false.
						return invokeDelegate;
					}
					catch (Exception ex)
					{
						_theLogger.Debug(ex, Application.ProductVersion);
						_hasSaved = false;
						MessageBox.Show(this, "Ett fel upstod vid sparandet av filen", "Spara", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
				// A cancelled dialog clears _hasSaved but still falls through to return
				// invokeDelegate.
				_hasSaved = false;
			}
			else
			{
				ObreTraFileControl.FileWriter sfWriter = new ObreTraFileControl.FileWriter();
				var serverPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
				sfWriter.SaveFile(fileHistory1.FilePath, serverPath, _theSpecObject);
				_hasSaved = true;
			}
			return invokeDelegate;
		}

		private void UploadSpecFile(string fullFilePath)
		{
			// The name sent with the upload is the text after the last backslash; a path without
			// one is used whole.
			string fileName = fullFilePath.Substring(fullFilePath.LastIndexOf("\\") + 1);
			Http.UploadFiles("http://www.uploads.example/report/uploadscefile.php", new List<string> { fullFilePath }, fileName);
		}

		/// <summary>
		/// Den här metoden körs efter att file har valts i opensceDialog
		/// </summary>
		private void ContinueFromSpecLoad(string theFile)
		{
			// Continues after a file is chosen. An empty choice shows a warning, review mode shows
			// the preview panel, and otherwise the loaded object is shown either as editable data
			// or as the result page.
			if (string.IsNullOrWhiteSpace(theFile))
			{
				MessageBox.Show(this, "Du måste ange en fil som ska användas." + "\r\n" +
					"Klicka på \"Bläddra\" eller välj en fil i listan över Senaste Filer.",
					"Revideringsfel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//if it's open in review mode - continue from here
			if (specMode == SpecFileMode.Review)
			{
				try
				{
					panelOpenPreview.Dock = DockStyle.Fill;
					panelOpenPreview.BringToFront();
					panelOpenPreview.Visible = true;
				}
				catch (Exception ex)
				{
					_theLogger.Debug(ex, Application.ProductVersion);
				}

			}
			else
			{
				// if it's not open in review mode it continues here...
				try
				{
					// Both flags must be set before the fill calls, so the grid fills take their
					// loaded branch and FillIncreaseGrid re-reads prices only if the user asked
					// for it.
					_updatePrices = chkUpdatePrice.Checked;
					_isLoaded = true;
					panelOpenSpec.SendToBack();
					// If neither radio button is checked, only the open panel is moved back and
					// nothing is filled.
					if (rbToSpecData.Checked)
					{
						FillSpec();
						panelTabCtrl.BringToFront();
					}
					else if (rbToResult.Checked)
					{
						CreateTheDataSet();
						AddToSpecData();

						ShowResult();
						panelResult.Visible = true;
						panelTabCtrl.SendToBack();
						panelResult.BringToFront();
						if (_updatePrices) PrepareSandFdata();
					}
				}
				catch (Exception exc)
				{
					_theLogger.Debug(exc, Application.ProductVersion);
				}
			}
		}

		/// <summary>
		/// Copies the loaded object's settings onto the form controls, mapping each stored numeric
		/// code to its radio button.
		/// </summary>
		private void FillSpec()
		{
			//General information page			
			txtObjectName.Text = _theSpecObject.ObjectName;
			txtObjectInfo.Text = _theSpecObject.ObjectInfo;

			//Cutting tab
			{
				int cut = _theSpecObject.CuttingStandard;
				// Codes 1–3 select a cutting method; any other value selects no cutting.
				switch (cut)
				{
					case 1:
						rbCutStraight.Checked = true;
						break;
					case 2:
						rbCutDiagonal.Checked = true;
						break;
					case 3:
						rbCutManual.Checked = true;
						break;
					default:
						rbCutNo.Checked = true;
						break;
				}
			}
			chkCutList.Checked = _theSpecObject.CutList;
			chkCutStatedInDegrees.Checked = _theSpecObject.CutAngleInDegrees;

			//Price Tab
			if (_theSpecObject.PriceCalculation)
			{
				rbPriceCalcYes.Checked = true;
			}
			else if (!_theSpecObject.PriceCalculation)
			{
				rbPriceCalcNo.Checked = true;
			}
			if (_theSpecObject.Montage)
			{
				rbMontageYes.Checked = true;
			}
			else if (!_theSpecObject.Montage)
			{
				rbMontageNo.Checked = true;
			}
			{
				// Price indexes 1–4 have their own buttons; any other value selects no index.
				int priceIndex = _theSpecObject.PriceIndex;
				switch (priceIndex)
				{
					case 1:
						rbPrisIndex1.Checked = true;
						break;
					case 2:
						rbPrisIndex2.Checked = true;
						break;
					case 3:
						rbPrisIndex3.Checked = true;
						break;
					case 4:
						rbPrisIndex4.Checked = true;
						break;
					default:
						rbPriceIndexNo.Checked = true;
						break;
				}
			}
			{
				int load = _theSpecObject.WasteCalculation;
				// Code 1 means waste is computed by the application and 0 means disabled. Any
				// other value selects a fixed percentage and also shows the stored percent and
				// cost.
				switch (load)
				{
					case 1:
						rbWasteCalcByApp.Checked = true;
						break;
					case 0:
						rbWasteCalcDisabeled.Checked = true;
						break;
					default:
						rbWastePercent.Checked = true;
						txtWastePercent.Text = _theSpecObject.WastePercent;
						txtWasteCost.Text = _theSpecObject.WasteCost;
						break;
				}
			}
			{
				int paintSystem = _theSpecObject.PaintSystem;
				// Only codes 0, 1 and 2 are handled; any other value leaves the paint radio
				// buttons as they were.
				switch (paintSystem)
				{
					case 1:
						rbPaintSys1.Checked = true;
						break;
					case 0:
						rbPaintManual.Checked = true;
						break;
					case 2:
						rbPaintNo.Checked = true;
						break;
				}
			}

			string supplier = _theSpecObject.Supplier;
			// One stored supplier name is shown under a different name in the combo box.
			if (supplier == "Bröderna Edstrand AB") supplier = "BE Group Sverige AB";

			cboSupplier.Text = supplier;
			chkSteelPriceKrPerM.Checked = _theSpecObject.SteelPriceKrm;

			txtDiscount.Text = _theSpecObject.Discount.ToString();
			txtSpecText.Text = _theSpecObject.Notes;

			lbPaint.Items.Clear();
			float[] theKrKgArray = _theSpecObject.GetpaintKrKg();
			string[] theSpecTxtAry = _theSpecObject.GetPaintingSet();
			// Shows at most 15 paint entries and stops at the first zero price, so the arrays need
			// 15 entries unless a zero comes first.
			for (int i = 0; i < 15; i++)
			{
				if (theKrKgArray[i] == 0) break;
				// A leading "*" in the painting text marks a per-kilogram price; any other entry
				// is priced per square metre.
				string krs = (theSpecTxtAry[i].StartsWith("*") ? "kr/kg" : "kr/m²");

				lbPaint.Items.Add(theSpecTxtAry[i] + " " + theKrKgArray[i] + " " + krs);
			}
		}
		#endregion
	}
}
