/*
 * Drives in-place editing and coloring for the parameter tree list view. The cell-edit-starting
 * handler decides from the column header text and the row model's type whether a cell may be
 * edited. It then supplies the editor: a combo box for rows with single values, a text box for
 * other editable rows, or a control from SetupTreeView for expandable variables and data storage
 * values. It shares the needUpdate field with the cell-edit-finishing handler, which cancels the
 * commit when a combo box was the editor. The format handler picks colors from value and data
 * storage states, and IsOnline reports whether the on-the-fly option is checked while the port is
 * in an active mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO.Ports;
using System.Media;
using CT;
using CT.Log;
using IODD_PARSER_V2;
using BrightIdeasSoftware;
using PortTabPage;

namespace PortTabPage.Forms
{
	public partial class ParameterPDForm : DockContent
	{
		/// <summary>
		/// needUpdate is reset to true at the start of every edit, so only the combo-box branches
		/// leave it false for treeview_CellEditFinishing to read.
		/// </summary>
		private void treeListView_CellEditStarting(object sender, CellEditEventArgs e)
		{
			this.needUpdate = true;
			// The "Raw Value" column fills combo boxes from GetSingleValues, while the "Value"
			// column below uses GetFormattedSingleValues.
			if (e.Column.Text == "Raw Value")
			{
				// Menu rows are group headers and are never editable in any value column.
				if (e.RowObject is MenuModel_t)
				{
					e.Cancel = true;
					return;
				}
				if (e.RowObject is VariableModel_t)
				{
					VariableModel_t variableModel = (VariableModel_t)e.RowObject;
					// Expandable variables get their editor from SetupTreeView with false, while
					// the "Data Storage Value" column passes true.
					if (variableModel.CanExpand())
					{
						e.Control = this.SetupTreeView(variableModel, e, false);
					}
					else
					{
						if (variableModel.IsReadOnly())
						{
							e.Cancel = true;
						}
						// Checking e.Cancel after the read-only test also honors a cancel that was
						// already set on the event before this handler ran.
						if (e.Cancel)
						{
							return;
						}
						if (variableModel.HasSingleValues())
						{
							// Clearing needUpdate makes treeview_CellEditFinishing cancel the edit
							// after refreshing the row.
							this.needUpdate = false;
							List<string> singleValues = variableModel.GetSingleValues();
							ComboBox comboBox = new ComboBox();
							comboBox.Bounds = e.CellBounds;
							comboBox.Font = ((ObjectListView)sender).Font;
							comboBox.DropDownStyle = ComboBoxStyle.DropDown;
							comboBox.Items.AddRange(singleValues.ToArray());
							// The current cell text is matched exactly against the list. For
							// example, a cell showing "7" with list {"0","1"} gives -1, so entry 0
							// is selected. With an empty list, index 0 is out of range for
							// SelectedIndex, which throws.
							int num = singleValues.FindIndex(value => value == e.Value.ToString());
							if (num == -1)
							{
								num = 0;
							}
							this.DropDownWidth(comboBox);
							comboBox.SelectedIndex = num;
							// DropDown style lets the user type text that is not in the list, so
							// the box's Text (typed or selected) is copied into NewValue when
							// focus leaves.
							comboBox.LostFocus += (s, args) => e.NewValue = comboBox.Text;
							e.Control = comboBox;
							return;
						}
						// Editable variables without single values get a plain text box prefilled
						// with the current cell text.
						TextBox textBox = new TextBox();
						textBox.Bounds = e.CellBounds;
						textBox.Font = ((ObjectListView)sender).Font;
						textBox.BorderStyle = BorderStyle.Fixed3D;
						textBox.Text = e.Value.ToString();
						e.Control = textBox;
						return;
					}
				}
				else if (e.RowObject is RecordItemModel_t)
				{
					// A record item is editable only when the item itself is not read-only and its
					// parent variable is writable; either check alone cancels.
					RecordItemModel_t recordItemModel = (RecordItemModel_t)e.RowObject;
					if (recordItemModel.IsReadOnly())
					{
						e.Cancel = true;
					}
					if (!recordItemModel.VariableIsWritable())
					{
						e.Cancel = true;
					}
					if (e.Cancel)
					{
						return;
					}
					if (recordItemModel.HasSingleValues())
					{
						this.needUpdate = false;
						List<string> singleValues2 = recordItemModel.GetSingleValues();
						ComboBox comboBox = new ComboBox();
						comboBox.Bounds = e.CellBounds;
						comboBox.Font = ((ObjectListView)sender).Font;
						comboBox.DropDownStyle = ComboBoxStyle.DropDown;
						comboBox.Items.AddRange(singleValues2.ToArray());
						this.DropDownWidth(comboBox);
						int num = singleValues2.FindIndex(value => value == e.Value.ToString());
						if (num == -1)
						{
							num = 0;
						}
						this.DropDownWidth(comboBox);
						comboBox.SelectedIndex = num;
						comboBox.LostFocus += (s, args) => e.NewValue = comboBox.Text;
						e.Control = comboBox;
						return;
					}
					TextBox textBox2 = new TextBox();
					textBox2.Bounds = e.CellBounds;
					textBox2.Font = ((ObjectListView)sender).Font;
					textBox2.BorderStyle = BorderStyle.Fixed3D;
					textBox2.Text = e.Value.ToString();
					e.Control = textBox2;
					return;
				}
			}
			else if (e.Column.Text == "Value")
			{
				// Same rules as the "Raw Value" column, except that expandable variables are
				// refused here instead of getting a tree editor.
				if (e.RowObject is MenuModel_t)
				{
					e.Cancel = true;
					return;
				}
				if (e.RowObject is VariableModel_t)
				{
					VariableModel_t variableModel = (VariableModel_t)e.RowObject;
					if (variableModel.CanExpand())
					{
						e.Cancel = true;
						return;
					}
					if (variableModel.IsReadOnly())
					{
						e.Cancel = true;
					}
					if (e.Cancel)
					{
						return;
					}
					if (variableModel.HasSingleValues())
					{
						this.needUpdate = false;
						List<string> formattedSingleValues = variableModel.GetFormattedSingleValues();
						ComboBox comboBox = new ComboBox();
						comboBox.Bounds = e.CellBounds;
						comboBox.Font = ((ObjectListView)sender).Font;
						comboBox.DropDownStyle = ComboBoxStyle.DropDown;
						comboBox.Items.AddRange(formattedSingleValues.ToArray());
						int num = formattedSingleValues.FindIndex(value => value == e.Value.ToString());
						if (num == -1)
						{
							num = 0;
						}
						this.DropDownWidth(comboBox);
						comboBox.SelectedIndex = num;
						comboBox.LostFocus += (s, args) => e.NewValue = comboBox.Text;
						e.Control = comboBox;
						return;
					}
					TextBox textBox3 = new TextBox();
					textBox3.Bounds = e.CellBounds;
					textBox3.Font = ((ObjectListView)sender).Font;
					textBox3.BorderStyle = BorderStyle.Fixed3D;
					textBox3.Text = e.Value.ToString();
					e.Control = textBox3;
					return;
				}
				else if (e.RowObject is RecordItemModel_t)
				{
					RecordItemModel_t recordItemModel = (RecordItemModel_t)e.RowObject;
					if (recordItemModel.IsReadOnly())
					{
						e.Cancel = true;
					}
					if (!recordItemModel.VariableIsWritable())
					{
						e.Cancel = true;
					}
					if (e.Cancel)
					{
						return;
					}
					if (recordItemModel.HasSingleValues())
					{
						this.needUpdate = false;
						List<string> formattedSingleValues2 = recordItemModel.GetFormattedSingleValues();
						ComboBox comboBox = new ComboBox();
						comboBox.Bounds = e.CellBounds;
						comboBox.Font = ((ObjectListView)sender).Font;
						comboBox.DropDownStyle = ComboBoxStyle.DropDown;
						comboBox.Items.AddRange(formattedSingleValues2.ToArray());
						int num = formattedSingleValues2.FindIndex(value => value == e.Value.ToString());
						if (num == -1)
						{
							num = 0;
						}
						this.DropDownWidth(comboBox);
						comboBox.SelectedIndex = num;
						comboBox.LostFocus += (s, args) => e.NewValue = comboBox.Text;
						e.Control = comboBox;
						return;
					}
					TextBox textBox4 = new TextBox();
					textBox4.Bounds = e.CellBounds;
					textBox4.Font = ((ObjectListView)sender).Font;
					textBox4.BorderStyle = BorderStyle.Fixed3D;
					textBox4.Text = e.Value.ToString();
					e.Control = textBox4;
					return;
				}
			}
			else if (e.Column.Text == "Index")
			{
				// Index and Subindex can be typed only on CustomVariableModel_t rows; every other
				// row cancels.
				if (e.RowObject is CustomVariableModel_t)
				{
					TextBox textBox5 = new TextBox();
					textBox5.Bounds = e.CellBounds;
					textBox5.Font = ((ObjectListView)sender).Font;
					textBox5.BorderStyle = BorderStyle.Fixed3D;
					textBox5.Text = e.Value.ToString();
					e.Control = textBox5;
					return;
				}
				e.Cancel = true;
				return;
			}
			else if (e.Column.Text == "Subindex")
			{
				if (e.RowObject is CustomVariableModel_t)
				{
					TextBox textBox6 = new TextBox();
					textBox6.Bounds = e.CellBounds;
					textBox6.Font = ((ObjectListView)sender).Font;
					textBox6.BorderStyle = BorderStyle.Fixed3D;
					textBox6.Text = e.Value.ToString();
					e.Control = textBox6;
					return;
				}
				e.Cancel = true;
				return;
			}
			else
			{
				if (e.Column.Text == "Data Storage Value")
				{
					if (e.RowObject is VariableModel_t)
					{
						VariableModel_t variableModel_t = (VariableModel_t)e.RowObject;
						// A data storage value can be edited only while the variable's data
						// storage state is DS_AVAILABLE; all other rows and any unlisted column
						// are cancelled.
						if (variableModel_t.ReferencedVariable.DataStorageState.E_DS_State == E_DS_STATE_t.DS_AVAILABLE)
						{
							e.Control = this.SetupTreeView(variableModel_t, e, true);
							return;
						}
						e.Cancel = true;
						return;
					}
					else
					{
						e.Cancel = true;
					}
				}
				else
				{
					e.Cancel = true;
				}
				return;
			}
		}

		/// <summary>
		/// Colors are applied in order: foreground by column, then a gray background for menu rows,
		/// then a dimmed foreground for record items without subindex access, which overrides the
		/// earlier foreground.
		/// </summary>
		private void treeListViewStandards_FormatCell(object sender, FormatCellEventArgs e)
		{
			if (e.ColumnIndex == this.olvColumnDSValue.Index)
			{
				if (e.Model is AbstractMenuModel && ((AbstractMenuModel)e.Model).IsDSAvailable())
				{
					AbstractMenuModel abstarctMenuModel = (AbstractMenuModel)e.Model;
					// Only the DCV value state is drawn red; other states keep the default color
					// while data storage is available.
					if (abstarctMenuModel.ReferencedVariable.DataStorageState.E_DS_ValueState == E_DS_VALUE_STATE_t.DCV)
					{
						e.SubItem.ForeColor = Color.Red;
					}
				}
				else
				{
					// Models that are not AbstractMenuModel, or whose data storage is unavailable,
					// are grayed in this column.
					e.SubItem.ForeColor = Color.Gray;
				}
			}
			else if ((e.ColumnIndex == this.olvColumnRawValue.Index || e.ColumnIndex == this.olvColumnFormattedValue.Index) && e.Model is AbstractMenuModel)
			{
				if (e.Model is VariableModel_t)
				{
					// Variable value states map to colors: Changed is blue, INACCESSIBLE is gray,
					// VALID is green and INVALID is red; any other state keeps the default color.
					E_VALUE_STATE_t valueState4 = ((VariableModel_t)e.Model).ReferencedVariable.ValueState;
					if (valueState4 == E_VALUE_STATE_t.Changed)
					{
						e.SubItem.ForeColor = Color.Blue;
					}
					else if (valueState4 == E_VALUE_STATE_t.INACCESSIBLE)
					{
						e.SubItem.ForeColor = Color.Gray;
					}
					else if (valueState4 == E_VALUE_STATE_t.VALID)
					{
						e.SubItem.ForeColor = Color.Green;
					}
					else if (valueState4 == E_VALUE_STATE_t.INVALID)
					{
						e.SubItem.ForeColor = Color.Red;
					}
				}
				else if (e.Model is RecordItemModel_t)
				{
					// When the parent variable is VALID, the record item is green whatever its own
					// state. The early return also skips the background and subindex-access steps
					// below.
					if (((RecordItemModel_t)e.Model).ReferencedVariable.ValueState == E_VALUE_STATE_t.VALID)
					{
						e.SubItem.ForeColor = Color.Green;
						return;
					}
					// Otherwise the record item's own state is mapped with the same four colors as
					// variables.
					E_VALUE_STATE_t valueState5 = ((RecordItemModel_t)e.Model).ReferencedRecordItem.State.ValueState;
					if (valueState5 == E_VALUE_STATE_t.Changed)
					{
						e.SubItem.ForeColor = Color.Blue;
					}
					else if (valueState5 == E_VALUE_STATE_t.INACCESSIBLE)
					{
						e.SubItem.ForeColor = Color.Gray;
					}
					else if (valueState5 == E_VALUE_STATE_t.VALID)
					{
						e.SubItem.ForeColor = Color.Green;
					}
					else if (valueState5 == E_VALUE_STATE_t.INVALID)
					{
						e.SubItem.ForeColor = Color.Red;
					}
				}
			}
			// This runs for every column, including the data storage column.
			if (e.Model is MenuModel_t)
			{
				e.SubItem.BackColor = Color.LightGray;
			}
			if (e.Model is RecordItemModel_t)
			{
				RecordItemModel_t recordItemModel_t = (RecordItemModel_t)e.Model;
				// Items whose subindex access is unsupported take the ControlDark foreground,
				// replacing any state color set above.
				if (!recordItemModel_t.SubindexAccessSupported)
				{
					e.SubItem.ForeColor = SystemColors.ControlDark;
				}
			}
		}

		/// <summary>
		/// Only the two value columns are handled; edits in other columns finish without any action
		/// here.
		/// </summary>
		private void treeview_CellEditFinishing(object sender, CellEditEventArgs e)
		{
			if (e.Column.Text == "Raw Value" || e.Column.Text == "Value")
			{
				((ObjectListView)sender).RefreshItem(e.ListViewItem);
				// needUpdate is false only when CellEditStarting built a combo box, so those edits
				// are cancelled after the row is redrawn.
				if (!this.needUpdate)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// The port's mode is read from the OperatingModes array indexed by this tab's port number.
		/// Online means the on-the-fly menu item is checked and that mode is OPERATE or
		/// CONFIGURATION.
		/// </summary>
		private bool IsOnline()
		{
			return this.onTheFlyToolStripMenuItem.Checked && (CT.SerialInterface.OperatingModes[(int)this._portTabPage.port] == CT.SerialInterface.E_OPERATINGMODE_t.OPERATE || CT.SerialInterface.OperatingModes[(int)this._portTabPage.port] == CT.SerialInterface.E_OPERATINGMODE_t.CONFIGURATION);
		}
	}
}
