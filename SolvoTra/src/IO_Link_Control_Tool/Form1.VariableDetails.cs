/*
 * Fills one of eight parameter grids with the details of the variable whose index is selected in
 * the matching tree view. The zero-based port number picks which set of controls is used: the P1
 * tree view, grid and device selector for 0, up to the P8 set for 7. The index is parsed from the
 * selected node's text and the grid is cleared. The variable is then looked up, first among
 * standard variables for indices up to 0x30 and then among the device's own variables. Records and
 * arrays are shown as a header row followed by one row per element, and simple types as one row.
 * Types with named single values get a drop-down value cell, and elements that cannot be reached
 * singly are tinted IndianRed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IODD_PARSER_V2;
using ObdaNia;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.IO.Compression;
using Microsoft.VisualBasic;

namespace IO_Link_Control_Tool
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Has no return value; its only effect is the rows it writes into the grid for the given
		/// port. A port outside 0 to 7 matches no branch, so variable stays null and no grid is
		/// touched at all. Every later step repeats the same eight-way port test, so the port
		/// number also decides which grid receives each row.
		/// </summary>
		private void showVariableDetails(int port)
		{
			// Holds the object index from the tree node. As a ushort it covers exactly the four
			// hexadecimal digits read below, 0x0000 to 0xFFFF.
			ushort index = 0;
			Variable_t_v11 variable = null;
			// Stays non-null only when the standard-variable lookup succeeds, which can only
			// happen for indices up to 0x30. The branches below test it to decide whether to take
			// default values and single values from the standard entry instead of the device
			// variable.
			StdVariable_v11_t stdVariable = null;
			

			if (port == 0) {
				// Reads the four characters starting at position 3 of the node text and parses
				// them as hexadecimal. For example, characters 3 to 6 of "0018" give index 0x18,
				// which is 24. A node must be selected, and its text must be at least seven
				// characters long with hex digits in that place. Otherwise SelectedNode, Substring
				// or Convert.ToUInt16 throws before the grid is cleared.
				index = Convert.ToUInt16(treeViewParametersP1.SelectedNode.Text.Substring(3, 4), 16);
				// The grid is emptied before the lookup, so an index with no matching variable
				// leaves an empty grid instead of the rows of the previously selected variable.
				dataGridViewParametersP1.Rows.Clear();
				// Indices from 0x31 upward skip the standard table entirely. stdVariable then
				// stays null, and every later choice between standard and device data goes to the
				// device side.
				if (index <= 0x30) {
					// The standard entry carries the variable itself in std_variable. Its own
					// singlevalues and stdrecorditemrefs are read again further down, when value
					// cells are filled.
					stdVariable = deviceSelectorP1.GetV11StdVariableByIndexes(index);

					if (stdVariable != null) {
						variable = stdVariable.std_variable;
					}
				}

				// An index up to 0x30 that has no standard entry falls back to the device-specific
				// variable lookup.
				if (variable == null) {
					variable = deviceSelectorP1.GetV11VariableByIndexes(index);
				}
			} else if (port == 1) {
				// Ports 1 to 7 repeat the port 0 steps exactly, each against its own tree view,
				// grid and device selector. A change to the parsing, clearing or lookup must be
				// made in all eight branches to keep the ports consistent.
				index = Convert.ToUInt16(treeViewParametersP2.SelectedNode.Text.Substring(3, 4), 16);
				dataGridViewParametersP2.Rows.Clear();
				// As on port 1, an index up to 0x30 without a standard entry falls back to the
				// device-specific lookup.
				if (index <= 0x30) {
					stdVariable = deviceSelectorP2.GetV11StdVariableByIndexes(index);
					if (stdVariable != null) variable = stdVariable.std_variable;
				}
				if (variable == null) {
					variable = deviceSelectorP2.GetV11VariableByIndexes(index);
				}
			} else if (port == 2) {
				index = Convert.ToUInt16(treeViewParametersP3.SelectedNode.Text.Substring(3, 4), 16);
				dataGridViewParametersP3.Rows.Clear();
				if (index <= 0x30) {
					stdVariable = deviceSelectorP3.GetV11StdVariableByIndexes(index);
					if (stdVariable != null) variable = stdVariable.std_variable;
				}
				if (variable == null) {
					variable = deviceSelectorP3.GetV11VariableByIndexes(index);
				}
			} else if (port == 3) {
				index = Convert.ToUInt16(treeViewParametersP4.SelectedNode.Text.Substring(3, 4), 16);
				dataGridViewParametersP4.Rows.Clear();
				if (index <= 0x30) {
					stdVariable = deviceSelectorP4.GetV11StdVariableByIndexes(index);
					if (stdVariable != null) variable = stdVariable.std_variable;
				}
				if (variable == null) {
					variable = deviceSelectorP4.GetV11VariableByIndexes(index);
				}
			} else if (port == 4) {
				index = Convert.ToUInt16(treeViewParametersP5.SelectedNode.Text.Substring(3, 4), 16);
				dataGridViewParametersP5.Rows.Clear();
				if (index <= 0x30) {
					stdVariable = deviceSelectorP5.GetV11StdVariableByIndexes(index);
					if (stdVariable != null) variable = stdVariable.std_variable;
				}
				if (variable == null) {
					variable = deviceSelectorP5.GetV11VariableByIndexes(index);
				}
			} else if (port == 5) {
				index = Convert.ToUInt16(treeViewParametersP6.SelectedNode.Text.Substring(3, 4), 16);
				dataGridViewParametersP6.Rows.Clear();
				if (index <= 0x30) {
					stdVariable = deviceSelectorP6.GetV11StdVariableByIndexes(index);
					if (stdVariable != null) variable = stdVariable.std_variable;
				}
				if (variable == null) {
					variable = deviceSelectorP6.GetV11VariableByIndexes(index);
				}
			} else if (port == 6) {
				index = Convert.ToUInt16(treeViewParametersP7.SelectedNode.Text.Substring(3, 4), 16);
				dataGridViewParametersP7.Rows.Clear();
				if (index <= 0x30) {
					stdVariable = deviceSelectorP7.GetV11StdVariableByIndexes(index);
					if (stdVariable != null) variable = stdVariable.std_variable;
				}
				if (variable == null) {
					variable = deviceSelectorP7.GetV11VariableByIndexes(index);
				}
			} else if (port == 7) {
				index = Convert.ToUInt16(treeViewParametersP8.SelectedNode.Text.Substring(3, 4), 16);
				dataGridViewParametersP8.Rows.Clear();
				if (index <= 0x30) {
					stdVariable = deviceSelectorP8.GetV11StdVariableByIndexes(index);
					if (stdVariable != null) variable = stdVariable.std_variable;
				}
				if (variable == null) {
					variable = deviceSelectorP8.GetV11VariableByIndexes(index);
				}
			}
			
			// Everything below runs only when one of the two lookups produced a variable. An index
			// found in neither table ends the method with the grid already cleared.
			if (variable != null) {
				ushort subindex = 0;
				// A variable without a name element is listed with "-". Record items and single
				// values without names use the same placeholder.
				string name = "-";
				if (variable.name != null)
					name = variable.name.name;
				AccessRights_t accessrights = variable.accessRights;
				string rw = "";
				rw += accessrights.read ? "R" : "";
				rw += accessrights.write ? "W" : "";
				// The "O" is appended only when exactly one letter was set. Read-only access gives
				// "RO", write-only gives "WO", read and write gives "RW", and neither leaves an
				// empty string in the access column.
				rw += (rw.Length == 1) ? "O" : "";
				string datatype = "";
				// Only the COMPLEX and SIMPLE data type kinds add rows. Any other kind falls
				// through both cases and leaves the grid empty.
				switch (variable.data_type.datatype) {
					case E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX:
						// Of the complex kinds, only records and arrays are handled. Another
						// complex kind adds nothing and reaches the break after this inner switch.
						switch (variable.data_type.complexdatatypet.complexdatatype) {
							case E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT:
								//# Write structure header
								datatype = "RecordT";
								// Subindex 0 marks the header row for the whole record. Its "D2"
								// format pads it to two digits, so it shows as "00", while an item
								// with subindex 12 shows as "12".
								subindex = 0;
								if (index >= 0) {
									if (port == 0) {
										// The header row shows "-" as its value. Its value cell is
										// made read-only, so only the item rows below it can be
										// edited in the value column.
										this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4].ReadOnly = true;
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4].ReadOnly = true;
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4].ReadOnly = true;
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4].ReadOnly = true;
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4].ReadOnly = true;
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4].ReadOnly = true;
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4].ReadOnly = true;
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
										this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4].ReadOnly = true;
									}
								}

								//# Write structure content
								for (int j = 0; j <= variable.data_type.complexdatatypet.recordt.record_item.Count - 1; j++) {
									// Item rows take the subindex stored with the record item
									// rather than the loop position. Subindices therefore appear
									// exactly as the device description gives them, even if they
									// skip numbers or are out of order.
									subindex = variable.data_type.complexdatatypet.recordt.record_item[j].subindex;
									// An item without a name element is shown as "-", just as an
									// unnamed variable is.
									if (variable.data_type.complexdatatypet.recordt.record_item[j].name != null)
										name = variable.data_type.complexdatatypet.recordt.record_item[j].name.name;
									else
										name = "-";
									// Maps the item's simple type to the label shown in the type
									// column. These record-item labels use the spellings
									// "OctetStringT", "TimeSpanT" and "Float32T".
									switch (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.simpledatatype) {
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
											datatype = "BooleanT";
											break;
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
											datatype = "UIntegerT";
											break;
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
											datatype = "IntegerT";
											break;
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
											datatype = "Float32T";
											break;
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
											datatype = "OctetStringT";
											break;
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
											datatype = "StringT";
											break;
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
											datatype = "TimeT";
											break;
										case IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
											datatype = "TimeSpanT";
											break;
									}
									// "0" is the value shown only when standard item references
									// exist but none of them has this item's subindex. Every other
									// path overwrites it.
									string val = "0";
									// For a standard variable with item references, the value
									// shown is the reference's default value, not the item's
									// current value. Device variables, and standard ones without
									// references, take the current value from the item's simple
									// type instead.
									if (stdVariable != null && stdVariable.stdrecorditemrefs.Count > 0) {
										for (int stdi = 0; stdi <= stdVariable.stdrecorditemrefs.Count - 1; stdi++) {
											// Compares the reference's subindex string with the
											// item's subindex as a string, so item 3 matches "3"
											// but not "03". The loop has no break, so if several
											// references share the subindex, the last one wins.
											if (stdVariable.stdrecorditemrefs[stdi].subindex == variable.data_type.complexdatatypet.recordt.record_item[j].subindex.ToString()) {
												val = stdVariable.stdrecorditemrefs[stdi].defaultvalue;
											}
										}
									} else {
										// The text of the value column comes straight from
										// GetStringCurrentValue on the item's simple type. The
										// drop-down selection further down compares against this
										// same string.
										val = variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.GetStringCurrentValue();
									}
									// The row goes to the grid for the port. The combo-box and
									// colouring steps that follow assume this row is now the last
									// row of that grid.
									if (port == 0) {
										this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									}
									// Only an unsigned-integer item with at least one single value
									// gets a drop-down. The count check also guarantees that
									// Items[0], used below, exists.
									if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.simpledatatype == IODD_PARSER_V2.E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT && variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.uintegert.singlevalues.Count > 0) {
										DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
										for (int sv = 0; sv <= variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.uintegert.singlevalues.Count - 1; sv++) {
											string spval = "-";
											if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.uintegert.singlevalues[sv].name != null)
												spval = variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.uintegert.singlevalues[sv].name.name;
											// Each entry has the form "(value) name". For example,
											// a single value 2 named High becomes "(2) High", and
											// an unnamed value 5 becomes "(5) -".
											dataGridViewComboBoxCell.Items.Add("(" + variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.uintegert.singlevalues[sv].value.ToString() + ") " + spval);
										}
										dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
										// Presetting the first entry means the cell always shows
										// an entry, even when the loop below finds no entry
										// matching val.
										dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

										//# select current value
										
	for (int js = 0; js < dataGridViewComboBoxCell.Items.Count; js++) {
											// Splitting on both parentheses turns "(2) High" into
											// three parts: "", "2" and " High". The value sits in
											// part 1.
											string[] splits = dataGridViewComboBoxCell.Items[js].ToString().Split(new char[] {
											    '(',
											    ')'
											});
											// The match is an exact string comparison between the
											// value inside the parentheses and val. So val "2"
											// selects "(2) High", while "02" would leave the first
											// entry selected. The break keeps the first matching
											// entry when two single values share a value.
											if ((splits.Length > 2) && (splits[1] == val)) {
												dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[js];
												break;
											}
										}

										if (port == 0) {
											// Replacing cell 4 of the last row swaps the plain
											// text value cell of the row just added for this item
											// for the drop-down. The text in val is then shown
											// only through the selected entry.
											this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 1) {
											this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 2) {
											this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 3) {
											this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 4) {
											this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 5) {
											this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 6) {
											this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 7) {
											this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										}
									} else if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT && variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.integert.singlevalues.Count > 0) {
										// Signed-integer items build their drop-down the same way
										// as unsigned ones. However, this branch has no loop
										// comparing entries with val, so the first single value
										// stays selected whatever the item's current value is.
										DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
										for (int sv = 0; sv <= variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.integert.singlevalues.Count - 1; sv++) {
											var spval = "-";
											if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.integert.singlevalues[sv].name != null)
												spval = variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.integert.singlevalues[sv].name.name;
											dataGridViewComboBoxCell.Items.Add("(" + variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.integert.singlevalues[sv].value.ToString() + ") " + spval);
										}
										dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
										dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

										if (port == 0) {
											this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 1) {
											this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 2) {
											this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 3) {
											this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 4) {
											this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 5) {
											this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 6) {
											this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 7) {
											this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										}
									} else if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T && variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.float32t.singlevalues.Count > 0) {
										// Float items get a drop-down built the same way. As in
										// the signed-integer branch, the first entry stays
										// selected, since val is not compared with the entries.
										DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
										for (int sv = 0; sv <= variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.float32t.singlevalues.Count - 1; sv++) {
											var spval = "-";
											if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.float32t.singlevalues[sv].name != null)
												spval = variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.float32t.singlevalues[sv].name.name;
											dataGridViewComboBoxCell.Items.Add("(" + variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.float32t.singlevalues[sv].value.ToString() + ") " + spval);
										}
										dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
										dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

										if (port == 0) {
											this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 1) {
											this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 2) {
											this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 3) {
											this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 4) {
											this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 5) {
											this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 6) {
											this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 7) {
											this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										}
									} else if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT && variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.booleant.singlevalues.Count > 0) {
										// Boolean items with single values get the same kind of
										// drop-down, also with the first entry selected regardless
										// of val.
										DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
										for (int sv = 0; sv <= variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.booleant.singlevalues.Count - 1; sv++) {
											var spval = "-";
											if (variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.booleant.singlevalues[sv].name != null)
												spval = variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.booleant.singlevalues[sv].name.name;
											dataGridViewComboBoxCell.Items.Add("(" + variable.data_type.complexdatatypet.recordt.record_item[j].simpledatatype.booleant.singlevalues[sv].value.ToString() + ") " + spval);
										}
										dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
										dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

										if (port == 0) {
											this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 1) {
											this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 2) {
											this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 3) {
											this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 4) {
											this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 5) {
											this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 6) {
											this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										} else if (port == 7) {
											this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										}
									}
									// When the record cannot be read or written item by item, each
									// item row whose subindex is above 0 gets an IndianRed
									// background. The header row, with subindex 0, is never
									// tinted.
									if (!variable.data_type.complexdatatypet.recordt.subindexaccesssupported && subindex > 0) {
										if (port == 0) {
											this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 1) {
											this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 2) {
											this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 3) {
											this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 4) {
											this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 5) {
											this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 6) {
											this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 7) {
											this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										}
									}
								}
								break;
							// Arrays get a header row like records. Their element rows, however,
							// are generated from the element count instead of a list of named
							// items.
							case E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_ARRAYT:
								datatype = "ArrayT";
								if (variable.name != null)
									name = variable.name.name;
								accessrights = variable.accessRights;
								rw = "";
								rw += accessrights.read ? "R" : "";
								rw += accessrights.write ? "W" : "";
								rw += (rw.Length == 1) ? "O" : "";
								datatype = "ArrayT";
								subindex = 0;
								// These port tests are separate if statements rather than an
								// else-if chain. Because they compare the same port value, at most
								// one of them still matches, so exactly one header row is added
								// for a valid port.
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}
								if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}
								if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}
								if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}
								if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}
								if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}
								if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}
								if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, "-");
									this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4].ReadOnly = true;
								}

								// arrayt.count decides how many element rows follow the header. A
								// count of 0 leaves only the header row.
								for (int j = 0; j <= variable.data_type.complexdatatypet.arrayt.count - 1; j++) {
									// Element rows are numbered from 1, so element j gets subindex
									// j + 1. The byte cast wraps above 255: for j = 255, (byte)256
									// is 0, and that row shows "00".
									subindex = (byte)(j + 1);
									// Elements have no names of their own, so they are labelled by
									// position: the first is "1. item", the tenth "10. item".
									name = (j + 1).ToString() + ". item";
									// Every element shares the array's single simple type, so
									// every element row gets the same label. Here two labels are
									// spelled "OctetstringT" and "TimespanT", unlike the
									// record-item labels.
									switch (variable.data_type.complexdatatypet.arrayt.simpledatatype.simpledatatype) {
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
											datatype = "BooleanT";
											break;
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
											datatype = "UIntegerT";
											break;
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
											datatype = "IntegerT";
											break;
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
											datatype = "StringT";
											break;
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
											datatype = "OctetstringT";
											break;
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
											datatype = "Float32T";
											break;
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
											datatype = "TimespanT";
											break;
										case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
											datatype = "TimeT";
											break;
									}
									// Reads the current value of element j, so currentValue must
									// hold at least count entries or the indexer throws partway
									// through filling the grid. Array element rows never get a
									// drop-down, even when the element type has single values.
									string val = Convert.ToString(variable.data_type.complexdatatypet.arrayt.currentValue[j]);
									if (port == 0) {
										this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
									}
									// With no subindex access, every element row with a nonzero
									// subindex is tinted, which covers all elements numbered 1 to
									// 255. The header row is added before this loop and stays
									// untinted.
									if (!variable.data_type.complexdatatypet.arrayt.subindexaccesssupported && subindex > 0) {
										if (port == 0) {
											this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 1) {
											this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 2) {
											this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 3) {
											this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 4) {
											this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 5) {
											this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 6) {
											this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										} else if (port == 7) {
											this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].DefaultCellStyle.BackColor = Color.IndianRed;
										}
									}
								}
								break;
						}
						break;
					// Simple variables produce a single row with subindex "00". Types with single
					// values then have that row's value cell replaced by a drop-down.
					case E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE:
						switch (variable.data_type.simpledatatypet.simpledatatype) {
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
								datatype = "UIntegerT";
								subindex = 0;
								// val is declared in this case section but, by C# switch scoping,
								// is visible in the later sections too. That is why the following
								// cases assign val without declaring it again.
								string val = variable.data_type.simpledatatypet.GetStringCurrentValue();
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								}
								// For unsigned integers, the drop-down list joins two sources. The
								// device variable's single values come first, followed by any from
								// the standard entry. For example, two device values and three
								// standard values give five entries in that order.
								List<SingleValue_t> singleValues = new List<SingleValue_t>();

								for (int j = 0; j <= variable.data_type.simpledatatypet.uintegert.singlevalues.Count - 1; j++)
									singleValues.Add(variable.data_type.simpledatatypet.uintegert.singlevalues[j]);

								// Unlike the signed, float and boolean cases, which use one source
								// or the other, this case adds the standard single values to the
								// device's list. Any value present in both sources appears twice.
								if (stdVariable != null && stdVariable.singlevalues.Count > 0) {
									for (int j = 0; j <= stdVariable.singlevalues.Count - 1; j++)
										singleValues.Add(stdVariable.singlevalues[j]);
								}

								// The drop-down is only built when the joined list has at least
								// one entry. Otherwise the row keeps the plain text value from
								// GetStringCurrentValue.
								if (singleValues.Count > 0) {
									DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
									for (int sv = 0; sv <= singleValues.Count - 1; sv++) {
										string spval = "-";
										if (singleValues[sv].name != null)
											spval = singleValues[sv].name.name;
										// Entries use the same "(value) name" form as the record
										// items, so a standard value 1 named On becomes "(1) On".
										dataGridViewComboBoxCell.Items.Add("(" + singleValues[sv].value.ToString() + ") " + spval);
									}
									dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
									dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

									//# Select current Value
									if (port == 0) {
										// The cell is put into the grid first and then read back
										// from it for selectCurrentSingleValue. Reversing these
										// two lines would pass whatever cell was in column 4
										// before the swap.
										this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4]), val);
									}
								}

								break;
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
								datatype = "IntegerT";
								subindex = 0;
								// Here val is only assigned, not declared, because it was declared
								// in the unsigned-integer section of the same switch block. Each
								// section assigns it before use, so no stale value carries over.
								val = variable.data_type.simpledatatypet.GetStringCurrentValue();
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								}
								singleValues = null;
								// For signed integers, a non-empty standard list replaces the
								// device list entirely rather than joining it. The device's
								// integer single values are only used when there is no standard
								// entry or its list is empty.
								if (stdVariable != null && stdVariable.singlevalues.Count > 0) {
									singleValues = stdVariable.singlevalues;
								} else {
									singleValues = variable.data_type.simpledatatypet.integert.singlevalues;
								}
								// Either source may be empty, so the count check keeps Items[0]
								// from being read on an empty drop-down. It leaves the plain text
								// value in place instead.
								if (singleValues.Count > 0) {
									DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
									for (int sv = 0; sv <= singleValues.Count - 1; sv++) {
										var spval = "-";
										if (singleValues[sv].name != null)
											spval = singleValues[sv].name.name;
										dataGridViewComboBoxCell.Items.Add("(" + singleValues[sv].value.ToString() + ") " + spval);
									}
									dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
									dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

									//# Select current Value
									if (port == 0) {
										this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										// As in the unsigned case, the cell is placed in the grid
										// before being read back and handed to
										// selectCurrentSingleValue together with val.
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4]), val);
									}
								}
								break;
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
								// Simple float variables are labelled "FloatT". Float record items
								// use "Float32T", so code that reads the type column sees two
								// spellings for the same type.
								datatype = "FloatT";
								subindex = 0;
								val = variable.data_type.simpledatatypet.GetStringCurrentValue();
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								}
								singleValues = null;
								// Float single values follow the signed-integer rule: a non-empty
								// standard list is used alone, and otherwise the device's float32
								// list is used.
								if (stdVariable != null && stdVariable.singlevalues.Count > 0) {
									singleValues = stdVariable.singlevalues;
								} else {
									singleValues = variable.data_type.simpledatatypet.float32t.singlevalues;
								}
								if (singleValues.Count > 0) {
									DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
									for (int sv = 0; sv <= singleValues.Count - 1; sv++) {
										var spval = "-";
										if (singleValues[sv].name != null)
											spval = singleValues[sv].name.name;
										dataGridViewComboBoxCell.Items.Add("(" + singleValues[sv].value.ToString() + ") " + spval);
									}
									dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
									dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

									//# Select current Value
									if (port == 0) {
										this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										// Selection goes through selectCurrentSingleValue with val
										// here, unlike float record items, where the first entry
										// simply stays selected.
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4]), val);
									}
								}
								break;
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
								// Boolean variables follow the same pattern: one row, then an
								// optional drop-down of single values.
								datatype = "BooleanT";
								subindex = 0;
								val = variable.data_type.simpledatatypet.GetStringCurrentValue();
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								}
								singleValues = null;
								// A non-empty standard list is again used alone, and otherwise the
								// device's boolean single values fill the drop-down.
								if (stdVariable != null && stdVariable.singlevalues.Count > 0) {
									singleValues = stdVariable.singlevalues;
								} else {
									singleValues = variable.data_type.simpledatatypet.booleant.singlevalues;
								}
								if (singleValues.Count > 0) {
									DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
									for (int sv = 0; sv <= singleValues.Count - 1; sv++) {
										var spval = "-";
										if (singleValues[sv].name != null)
											spval = singleValues[sv].name.name;
										dataGridViewComboBoxCell.Items.Add("(" + singleValues[sv].value.ToString() + ") " + spval);
									}
									dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
									dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

									//# Select current Value
									if (port == 0) {
										this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										// The current value string val is handed to
										// selectCurrentSingleValue only after the cell is in place
										// in the grid.
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4]), val);
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
										selectCurrentSingleValue(((DataGridViewComboBoxCell)this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4]), val);
									}
								}
								break;
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
								// Time values take single values only from the standard entry.
								// There is no device-side list to fall back on here.
								datatype = "TimeT";
								subindex = 0;
								val = variable.data_type.simpledatatypet.GetStringCurrentValue();
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								}
								singleValues = null;
								if (stdVariable != null && stdVariable.singlevalues.Count > 0) {
									singleValues = stdVariable.singlevalues;
								}
								// The null test is needed here, unlike in the integer, float and
								// boolean cases. Without a standard entry, singleValues is still
								// null, since no device list is assigned in its place.
								if (singleValues != null && singleValues.Count > 0) {
									DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
									for (int sv = 0; sv <= singleValues.Count - 1; sv++) {
										var spval = "-";
										if (singleValues[sv].name != null)
											spval = singleValues[sv].name.name;
										dataGridViewComboBoxCell.Items.Add("(" + singleValues[sv].value.ToString() + ") " + spval);
									}
									dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
									dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

									if (port == 0) {
										// No selectCurrentSingleValue call follows in this case,
										// so a time drop-down always shows its first entry,
										// whatever val holds.
										this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									}
								}
								break;
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
								// Time spans are handled exactly like time values: one row, with a
								// drop-down only when the standard entry supplies single values.
								datatype = "TimeSpanT";
								subindex = 0;
								val = variable.data_type.simpledatatypet.GetStringCurrentValue();
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								}
								singleValues = null;
								if (stdVariable != null && stdVariable.singlevalues.Count > 0) {
									singleValues = stdVariable.singlevalues;
								}
								// Again singleValues is null unless a non-empty standard list was
								// found, so both checks are needed before Items[0] is read.
								if (singleValues != null && singleValues.Count > 0) {
									DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
									for (int sv = 0; sv <= singleValues.Count - 1; sv++) {
										var spval = "-";
										if (singleValues[sv].name != null)
											spval = singleValues[sv].name.name;
										dataGridViewComboBoxCell.Items.Add("(" + singleValues[sv].value.ToString() + ") " + spval);
									}
									dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
									dataGridViewComboBoxCell.Value = dataGridViewComboBoxCell.Items[0];

									if (port == 0) {
										// As for TimeT, the cell is inserted without a selection
										// step, so the first single value is what the grid shows.
										this.dataGridViewParametersP1.Rows[(this.dataGridViewParametersP1.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 1) {
										this.dataGridViewParametersP2.Rows[(this.dataGridViewParametersP2.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 2) {
										this.dataGridViewParametersP3.Rows[(this.dataGridViewParametersP3.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 3) {
										this.dataGridViewParametersP4.Rows[(this.dataGridViewParametersP4.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 4) {
										this.dataGridViewParametersP5.Rows[(this.dataGridViewParametersP5.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 5) {
										this.dataGridViewParametersP6.Rows[(this.dataGridViewParametersP6.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 6) {
										this.dataGridViewParametersP7.Rows[(this.dataGridViewParametersP7.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									} else if (port == 7) {
										this.dataGridViewParametersP8.Rows[(this.dataGridViewParametersP8.Rows.Count - 1)].Cells[4] = dataGridViewComboBoxCell;
									}
								}
								break;
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
								// Strings never get a drop-down: the row shows a single text
								// value.
								datatype = "StringT";
								subindex = 0;
								val = "-";
								// With a standard entry, the text is read through
								// stdVariable.std_variable. When the standard lookup succeeded,
								// variable normally refers to that same object, so both arms
								// usually read the same value.
								if (stdVariable != null) {
									val = stdVariable.std_variable.data_type.simpledatatypet.GetStringCurrentValue();
								} else {
									val = variable.data_type.simpledatatypet.GetStringCurrentValue();
								}
								// This text cell stays editable, since only the record and array
								// header rows are made read-only.
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, val);
								}
								break;
							case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
								// sval plays the role that val plays in the other cases. It is
								// declared here as a separate local, initialised to "-", and is
								// overwritten by one of the two arms below.
								datatype = "OctetStringT";
								subindex = 0;
								string sval = "-";
								// As with strings, the standard entry's own variable is read when
								// one was found, and otherwise the device variable's current value
								// is shown.
								if (stdVariable != null) {
									sval = stdVariable.std_variable.data_type.simpledatatypet.GetStringCurrentValue();
								} else {
									sval = variable.data_type.simpledatatypet.GetStringCurrentValue();
								}
								// Octet strings, like strings, get one editable text row and no
								// single-value drop-down.
								if (port == 0) {
									this.dataGridViewParametersP1.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								} else if (port == 1) {
									this.dataGridViewParametersP2.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								} else if (port == 2) {
									this.dataGridViewParametersP3.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								} else if (port == 3) {
									this.dataGridViewParametersP4.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								} else if (port == 4) {
									this.dataGridViewParametersP5.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								} else if (port == 5) {
									this.dataGridViewParametersP6.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								} else if (port == 6) {
									this.dataGridViewParametersP7.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								} else if (port == 7) {
									this.dataGridViewParametersP8.Rows.Add(subindex.ToString(("D2")), name, rw, datatype, sval);
								}
								break;
						}
						// Ends the simple-type case. A simple type not listed above, for example
						// one added to the enumeration later, adds no row, leaving the grid empty
						// after the clear.
						break;
				}
			}
		}
	}
}
