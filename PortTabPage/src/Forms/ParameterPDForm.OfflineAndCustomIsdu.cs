/*
 * Runs the parameter form's error animations on the tree list, offline parametrisation, text
 * filtering, DataStorage refresh and hand-entered ISDU read and write requests. Offline
 * parametrisation keeps _offlineChangedObjects as an ordered list: StartOfflineParametrisation
 * fills it and issues one write per entry, and each OfflineParameterWritten call drops the head.
 * Methods that may run off the UI thread check InvokeRequired and defer control updates with
 * BeginInvoke. The custom ISDU handlers parse index, subindex and data from text boxes, queue a
 * request on this port's ISDU queue and set _customRW before SendRequest. The Custom ISDU toggle
 * swaps table layout column widths and hides or restores the regular toolbar buttons.
 */
using System;
using System.Windows.Forms;
using IODD_PARSER_V2;
using System.Linq;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using System.Text;
using System.Drawing;
using CT.SerialInterface;
using CT_ClassLibrary;
using BrightIdeasSoftware;
using System.Threading.Tasks;
using PortTabPage.Classes;
using PortTabPage.Properties;

namespace PortTabPage.Forms
{
    public partial class ParameterPDForm : DockContent
    {
        #region TreeListView Animation

        /// <summary>
        /// Shows an error in two layers: a message and error icon that slide to the bottom-left
        /// corner and fade out over five seconds, and a red blink over the row of writedModel. The
        /// sprites are built on the calling thread; only the Start calls move to the UI thread when
        /// needed.
        /// </summary>
        public void SetupErrorAnimation(string errorMessage,object writedModel)
        {
            AnimatedDecoration errorTextAnimation = new AnimatedDecoration(treeListView1);
            // The text animation is kept in _errorAnimation while the row blink stays local; each
            // call replaces the field.
            _errorAnimation = errorTextAnimation.Animation;

            // Bound to writedModel, so this decoration is drawn over that row rather than the
            // whole list.
            AnimatedDecoration errorColorAnimation = new AnimatedDecoration(treeListView1,writedModel);

            // Red outline with a translucent red fill (alpha 60 of 255); opacity starts at 0, so
            // nothing shows until the blink effect drives it.
            ShapeSprite backColoringSprite = ShapeSprite.RoundedRectangle(0.0f, Color.Red, Color.FromArgb(60, Color.Red));
            backColoringSprite.Opacity = 0.0f;
            backColoringSprite.CornerRounding = 0.0f;
            backColoringSprite.FixedBounds = Locators.AnimationBounds(1, 1);
            
            // A single blink spread over the first 1500 ms.
            backColoringSprite.Add(0, 1500, Effects.Blink(1));

            errorColorAnimation.Animation.Add(0, backColoringSprite);

            ImageSprite sprite1 = new ImageSprite(Properties.Resources.dialog_error);
            // The move runs from 0 to 500 ms while the fade runs from 0 to 5000 ms, fully opaque
            // to transparent, so the icon settles in the corner quickly and then fades slowly.
            sprite1.Add(0, 500, Effects.Move(Corner.BottomLeft, Corner.BottomLeft));
            sprite1.Add(0, 5000, Effects.Fade(1, 0));


            // The six leading spaces push the message right so it does not start under the icon
            // anchored at the same corner.
            TextSprite textSprite1= new TextSprite("      "+errorMessage, new Font("Tahoma", 12), Color.Red,Color.Transparent,Color.Transparent,1);
            textSprite1.Add(0, 500, Effects.Move(Corner.BottomLeft, Corner.BottomLeft));
            textSprite1.Add(0, 5000, Effects.Fade(1, 0));
            _errorAnimation.Add(0, textSprite1);
            _errorAnimation.Add(0, sprite1);

            // The queued delegate reads _errorAnimation when it runs, not when it is queued.
            if (this.InvokeRequired)
            {
                treeListView1.BeginInvoke((Action)delegate ()
                {
                    _errorAnimation.Start();
                    errorColorAnimation.Animation.Start();
                });
            }
            else
            {
                _errorAnimation.Start();
                errorColorAnimation.Animation.Start();
            }
        }

        /// <summary>
        /// Same message and icon animation as SetupErrorAnimation but with no row highlight, for
        /// errors not tied to one parameter.
        /// </summary>
        public void SetupGeneralErrorAnimation(string errorMessage)
        {
            AnimatedDecoration errorTextAnimation = new AnimatedDecoration(treeListView1);
            _errorAnimation = errorTextAnimation.Animation;

            ImageSprite sprite1 = new ImageSprite(Properties.Resources.dialog_error);
            sprite1.Add(0, 500, Effects.Move(Corner.BottomLeft, Corner.BottomLeft));
            sprite1.Add(0, 5000, Effects.Fade(1, 0));


            TextSprite textSprite1 = new TextSprite("      " + errorMessage, new Font("Tahoma", 12), Color.Red, Color.Transparent, Color.Transparent, 1);
            textSprite1.Add(0, 500, Effects.Move(Corner.BottomLeft, Corner.BottomLeft));
            textSprite1.Add(0, 5000, Effects.Fade(1, 0));
            _errorAnimation.Add(0, textSprite1);
            _errorAnimation.Add(0, sprite1);

            if (this.InvokeRequired)
            {
                treeListView1.BeginInvoke((Action)delegate ()
                {
                    _errorAnimation.Start();
                });
            }
            else
            {
                _errorAnimation.Start();
            }
        }

        /// <summary>
        /// The stop of the busy animation is moved to the UI thread, but _isOfflineParametrisation
        /// is cleared straight away, before a deferred Stop has run.
        /// </summary>
        public void StopProgress()
        {
            if (this.InvokeRequired)
            {
                treeListView1.BeginInvoke((Action)delegate ()
                {
                    _inProgressAnimation.Stop();
                });
            }
            else
            {
                _inProgressAnimation.Stop();
            }
            _isOfflineParametrisation = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            StopProgress();
        }
        #endregion


        #region Offline Parametrisation

        /// <summary>
        /// Records a row to be written in offline mode, once per object: the Exists check compares
        /// references, so the same model object is not queued twice.
        /// </summary>
        private void AddOfflineParameter(object rowObject)
        {
            if (!_offlineChangedObjects.Exists(object1 => object1 == rowObject))
            {
                //don't add non-supported subindex
                if (rowObject is RecordItemModel_t)
                {
                    var palb = (RecordItemModel_t)rowObject;
                    // A record item whose subindex can't be accessed alone is replaced by its
                    // parent VariableModel, so the whole variable is written; the recursion runs
                    // the duplicate check on the parent too, so several such items of one record
                    // yield a single entry.
                    if (!palb.SubindexAccessSupported)
                    {
                        AddOfflineParameter(palb.VariableModel);
                    }
                    else
                    {
                        _offlineChangedObjects.Add(rowObject);
                    }
                }
                else
                {
                    _offlineChangedObjects.Add(rowObject);
                }
            }
        }


        /// <summary>
        /// Set Parameters tree mode = Online - decorations will be built on the fly
        /// </summary>
        public void SetOnlineMode()
        {
            if (this.InvokeRequired)
            {
                this.toolStrip1.BeginInvoke((Action)delegate
                {
                    onTheFlyToolStripMenuItem.Enabled = true;
                    toolStripMenuItemParametrisationOnline.Enabled = true;
                });
            }
            else
            {
                onTheFlyToolStripMenuItem.Enabled = true;
                toolStripMenuItemParametrisationOnline.Enabled = true;
            }
        }

        /// <summary>
        /// Set Parameters tree mode = Offline - decorations can't be built on the fly - ObjectListView knownissues
        /// </summary>
        public void SetOfflineMode()
        {
            // SetOffline runs inside the same UI-thread block, after both menu items are disabled.
            if (this.InvokeRequired)
            {
                this.toolStrip1.BeginInvoke((Action)delegate
                {
                    onTheFlyToolStripMenuItem.Enabled = false;
                    toolStripMenuItemParametrisationOnline.Enabled = false;
                    SetOffline();
                });
            }
            else
            {
                onTheFlyToolStripMenuItem.Enabled = false;
                toolStripMenuItemParametrisationOnline.Enabled = false;
                SetOffline();
            }
        }

        /// <summary>
        /// Rebuilds the offline write list and writes every entry. When NeedBlockParametrisation
        /// asks for a block for this many entries, the writes are bracketed by a system command
        /// with start true before and start false after, which with the READ direction become data
        /// bytes 0x03 and 0x04.
        /// </summary>
        public void StartOfflineParametrisation()
        {
            richTextBoxParametersStatusP1.ResetText();
            // Replaces any earlier list, so entries from a previous run that were never confirmed
            // are dropped.
            _offlineChangedObjects = ConstructWritableParametersOffline();
            if (_offlineChangedObjects.Count > 0)
            {
                var needBlockParametrisation = NeedBlockParametrisation(false, _offlineChangedObjects.Count);
                if (needBlockParametrisation)
                {
                    SendSystemCommand((byte)_portTabPage.port, E_ISDUDIRECTION_t.ENUM_ISDUDIRECTION_READ,needBlockParametrisation);
                }
                // Set before the first WriteSelected call, so the flag is already true while the
                // writes are issued; StopProgress clears it.
                _isOfflineParametrisation = true;
                foreach (var offlineChangedObject in _offlineChangedObjects)
                {
                    // Each write is issued with unblockParametrisation false; the block, if one
                    // was opened, is closed once by the command after the loop.
                    WriteSelected(offlineChangedObject, unblockParametrisation: false);
                }

                if (needBlockParametrisation)
                {
                    // Inside this branch !needBlockParametrisation is always false, so this is the
                    // closing command with start false.
                    SendSystemCommand((byte)_portTabPage.port, E_ISDUDIRECTION_t.ENUM_ISDUDIRECTION_READ,  !needBlockParametrisation);
                }
            }
        }

        private void onTheFlyToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked transition starts a write run; unchecking does nothing here.
            if (onTheFlyToolStripMenuItem.Checked)
            {
                StartOfflineParametrisation();
            }
        }
         

        private void checkBoxShowLog_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Consumes the list as a FIFO: each call removes the oldest entry, so calls must arrive in
        /// the order the writes were issued; on an empty list it does nothing.
        /// </summary>
        public void OfflineParameterWritten()
        {
            if (_offlineChangedObjects.Count > 0)
            {
                _offlineChangedObjects.RemoveAt(0);
            }
        }

        #endregion

        #region Tools

        /// <summary>
        /// Shorthand for a contains match (matchKind 0).
        /// </summary>
        private void Filter(ObjectListView olv, String txt)
        {
            this.Filter(olv, txt, 0);
        }

        /// <summary>
        /// Applies a text filter to olv and highlights matches. matchKind 0 is contains, 1 prefix,
        /// 2 regex; empty text or any other matchKind leaves filter null, which removes the
        /// highlighting renderer and AdditionalFilter so all rows show again.
        /// </summary>
        private void Filter(ObjectListView olv, String txt, int matchKind)
        {
            TextMatchFilter filter = null;

            if (!String.IsNullOrEmpty(txt))
            {
                switch (matchKind)
                {
                    case 0:
                        filter = TextMatchFilter.Contains(olv, txt);
                        break;
                    case 1:
                        filter = TextMatchFilter.Prefix(olv, txt);
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(olv, txt);
                        break;
                }
            }

            // Text highlighting requires a custom renderer
            if (filter == null)
                olv.DefaultRenderer = null;
            else
                olv.DefaultRenderer = new HighlightTextRenderer(filter);

            // Some lists have multiple renderer's, so they all need to use the same filter
            var highlightingRenderer = olv.GetColumn(0).Renderer as HighlightTextRenderer;
            // Only column 0's renderer is checked; when it is not a HighlightTextRenderer it is
            // left as it is.
            if (highlightingRenderer != null) highlightingRenderer.Filter = filter;

            // Also pass the filter to the control itself, so it can  draw filter information
            olv.AdditionalFilter = filter;
        }
        #endregion

        /// <summary>
        /// Handles the end of a DataStorage upload. The item lookup runs on a background task and
        /// the UI update is posted back with BeginInvoke, while StopProgressBar runs at once, so
        /// the progress bar is hidden before the lists are refreshed.
        /// </summary>
        public void SetDataStorageValue(byte[] data)
        {
            _waitForDS = false; // data received

            // refresh variables after received data
            var updateVariables = Task.Factory.StartNew(delegate ()
            {
                // select data from whole DataStorage
                var dataStorageCollection = _portTabPage.IoLinkDevice.GetDataStorage();
                // Each item's Value is reset to null first, so unset items end with no value
                // instead of one left from an earlier upload.
                foreach (DataStorageItem_t x in dataStorageCollection.DataStorageItemList)
                {
                    x.Value = null;
                    if (x.isValueUnset() == false)
                        x.Value = _portTabPage.deviceSelectorP1.IODD.GetVariableFormID(x.VID);
                }
                // The control updates are posted back to the form's thread because this code runs
                // inside the task.
                this.BeginInvoke((Action)delegate ()
                {
                    // Restores the upload button to its idle image and text.
                    buttonDSUploadP1.Image = Resources.start;
                    buttonDSUploadP1.Text = "DS Upload";

                    _portTabPage.deviceSelectorP1.DataStorageTreeListViewP1.SetObjects(dataStorageCollection.DataStorageItemList);
                    // refresh parameter treelistview
                    _portTabPage.deviceSelectorP1.ParameterTreeListViewP1.RefreshData();
                });


             });

            StopProgressBar();
        }

        /// <summary>
        /// Also clears _waitForDS, so it can be called on its own; the progress bar is hidden on
        /// the UI thread.
        /// </summary>
        private void StopProgressBar()
        {
            _waitForDS = false;
            if (this.InvokeRequired)
            {
                this.toolStrip1.BeginInvoke((Action)delegate
                {
                    progressBarDSDownload.Visible = false;
                });
            }
            else
            {
                progressBarDSDownload.Visible = false;
            }
        }

        /// <summary>
        /// Text equal to SEARCH_TEXT is skipped, so that text never filters; clearing the box
        /// passes an empty string, which removes the filter.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (!toolStripTextBox1.Text.Equals(SEARCH_TEXT))
            {
                Filter(treeListView1, toolStripTextBox1.Text);
            }
        }

        public void ClearOfflineParameters()
        {
            _offlineChangedObjects.Clear();
        }

        /// <summary>
        /// Called after DS_Readfromdevice - reads condition value of first variableid in collection from specified index and subindex
        /// then loops through all possible condition values of all events
        /// when condition value matches desired variable value, loops out of cycle and return index of that event
        /// </summary>
        /// <returns>index of required event in selection "Id of Event"</returns>
        public int CheckProcessDataCollection()
        {
            // Returns 0 unless there are at least two entries, the first has a condition and an
            // IODD is loaded; 0 is also returned when no entry matches, which looks the same as a
            // match on the first entry.
            if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata.Count > 1 && _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[0].condition != null && _portTabPage.deviceSelectorP1.IODD != null)
            {
                var condition = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[0].condition; //condition of first event in collection

                SimpleDatatypeT_t condart = null;
                var var = _portTabPage.deviceSelectorP1.IODD.GetVariableFormID((condition.variableid));
                int index_cond = 0;
                // The current value is read from the variable named by the first entry's
                // condition, at that variable's index and the condition's subindex; every entry is
                // compared with this one value.
                condart = (SimpleDatatypeT_t)_portTabPage.deviceSelectorP1.GetVariableSimpleDatatype(Convert.ToUInt16(var.index), condition.subindex);

                for (int i = 0; i < _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata.Count; i++)
                {
                    // Case-insensitive string match. Example: condition values "1", "2", "3" and a
                    // current value of "2" give index 1.
                    if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[i].condition.value.Equals(condart.GetStringCurrentValue(), StringComparison.OrdinalIgnoreCase))
                    {
                        index_cond = i;
                        break;
                    }
                }
                return index_cond;
            }
            else
            {
                return 0;
            }
        }

        #region CustomISDU

        /// <summary>
        /// Builds a one-byte system command and queues it as a custom write to index 0x02, subindex
        /// 0. The byte encodes direction and start: WRITE start 0x01, WRITE stop 0x02, READ start
        /// 0x03, READ stop 0x04; the request itself goes out as ISDUDirection_t.Write in every
        /// case.
        /// </summary>
        private void SendSystemCommand(byte port, E_ISDUDIRECTION_t e_isdudirection, bool start)
        {
            byte[] data = new byte[1] { 0 };

            if (e_isdudirection == E_ISDUDIRECTION_t.ENUM_ISDUDIRECTION_WRITE)
            {
                if (start)
                {
                    //data
                    data[0] = 0x01;
                }
                else
                {
                    //data
                    data[0] = 0x02;
                }
            }
            else
            {
                if (start)
                {
                    //data
                    data[0] = 0x03;
                }
                else
                {
                    //data
                    data[0] = 0x04;
                }
            }
            // A new CustomVariableModel_t with IgnoreAnimation set is added to
            // _parametersReadWrite before the request is queued, so this command has an entry
            // there without a row animation.
            CustomVariableModel_t variable = new CustomVariableModel_t();
            variable.IgnoreAnimation = true;
            _parametersReadWrite.Add(variable);
            _portTabPage.Properties._isduqueue[_portTabPage.port].ISDURequest(0x02, 0, (byte[])data, ISDUDirection_t.Write, ISDUReqType_t.Custom);
        }
        #endregion

        /// <summary>
        /// Toggles the Custom ISDU panel; the current Checked state picks the direction and
        /// ShowCustomISDU or HideCustomISDU flips it. SizeType is set to Percent first so the
        /// widths set there act as percentages.
        /// </summary>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            tlpCustom.ColumnStyles[1].SizeType = SizeType.Percent;
            if (!toolStripMenuItem9.Checked)
            {
                ShowCustomISDU();
            }
            else
            {
                HideCustomISDU();
            }
        }

        /// <summary>
        /// Gives column 1 the full width, collapses column 0, and hides the DS upload, read all,
        /// read and write buttons with their separators.
        /// </summary>
        private void ShowCustomISDU()
        {
            tlpCustom.ColumnStyles[1].Width = 100;
            tlpCustom.ColumnStyles[0].Width = 0;
            toolStripMenuItem9.Checked = true;
            buttonDSUploadP1.Visible = false;
            btnReadAll.Visible = false;
            buttonParameterReadP1.Visible = false;
            buttonParameterWriteP1.Visible = false;
            toolStripSeparator2.Visible = false;
            toolStripSeparator16.Visible = false;
            toolStripSeparator17.Visible = false;
            toolStripSeparator18.Visible = false;
        }
        /// <summary>
        /// Exact inverse of ShowCustomISDU.
        /// </summary>
        private void HideCustomISDU()
        {
            tlpCustom.ColumnStyles[1].Width = 0;
            tlpCustom.ColumnStyles[0].Width = 100;
            toolStripMenuItem9.Checked = false;
            buttonDSUploadP1.Visible = true;
            btnReadAll.Visible = true;
            buttonParameterReadP1.Visible = true;
            buttonParameterWriteP1.Visible = true;
            toolStripSeparator2.Visible = true;
            toolStripSeparator16.Visible = true;
            toolStripSeparator17.Visible = true;
            toolStripSeparator18.Visible = true;
        }

        /// <summary>
        /// Sends a hand-entered ISDU write. Index and subindex are parsed as hex when the text
        /// contains x or X (Convert accepts a 0x prefix with base 16) and as decimal otherwise:
        /// "0x10" and "16" both give 16.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            byte[] subindex_val = new byte[132];

            byte subindex_length = 0;
            ushort idx = 0;
            byte subidx = 0;
            richTextBoxParametersStatusP1.ResetText();
            bool rw = false;

            try
            {
                if (textBoxParameterCustomIndexP1.Text.Contains('X') || textBoxParameterCustomIndexP1.Text.Contains('x'))
                    idx = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 16);
                else
                    idx = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 10);
                if (textBoxParameterCustomSubIndexP1.Text.Contains('X') || textBoxParameterCustomSubIndexP1.Text.Contains('x'))
                    subidx = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 16);
                else
                    subidx = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 10);

                // Data is split on spaces and commas, and empty pieces from doubled separators are
                // dropped. Each token is hex if it has an x, binary if it has a b before or after
                // the digits, else decimal: "0x0A, b101 7" gives { 10, 5, 7 }.
                string[] tempSplit = textBoxParameterCustomDataP1.Text.Split(new char[] { ' ', ',' });
                List<string> tempList = new List<string>();
                for (int i = 0; i < tempSplit.Length; i++)
                {
                    if (tempSplit[i].Length > 0)
                        tempList.Add(tempSplit[i]);
                }
                subindex_val = new byte[tempList.Count];
                for (int i = 0; i < tempList.Count; i++)
                {
                    if (tempList[i].Contains('X') || tempList[i].Contains('x'))
                        subindex_val[i] = Convert.ToByte(tempList[i], 16);
                    else if (tempList[i].Contains('b'))
                    {
                        if (tempList[i][0] == 'b')
                            subindex_val[i] = Convert.ToByte(tempList[i].Split(new char[] { 'b' })[1], 2);
                        else
                            subindex_val[i] = Convert.ToByte(tempList[i].Split(new char[] { 'b' })[0], 2);
                    }
                    else if (tempList[i].Length > 0)
                        subindex_val[i] = Convert.ToByte(tempList[i], 10);
                }
                // An empty data field sends 132 zero bytes rather than an empty array.
                if (tempList.Count == 0)
                {
                    subindex_val = new byte[132];
                }
            }
            catch
            {
                // Any parse or range failure, such as "256" for a byte, ends here before anything
                // is queued.
                richTextBoxParametersStatusP1.AppendText("✕ Write ISDU request not sent: invalid index, subindex or data\n");
                return;
            }

            // The length is cast to byte for the log loop; 132 fits.
            subindex_length = (byte)subindex_val.Length;
            if (idx > 1)
            {
                _portTabPage.Properties._isduqueue[_portTabPage.port].ISDURequest(idx, (ushort)subidx, subindex_val, ISDUDirection_t.Write, ISDUReqType_t.Custom);
            }
            else
                _portTabPage.Properties._isduqueue[_portTabPage.port].ISDURequest(idx, (ushort)subidx, subindex_val, ISDUDirection_t.Write, ISDUReqType_t.Custom);
            // Set before SendRequest, so the flag is already true by the time the request is sent.
            _customRW = true;
            // A false result is reported as deferred until the ongoing transfer finishes.
            rw = _portTabPage.Properties._isduqueue[_portTabPage.port].SendRequest();
            if (rw)
            {
                richTextBoxParametersStatusP1.AppendText("✓ Write ISDU requested on index: " + idx + ", and subindex: " + subidx + "\n");
                // The data is logged twice: decoded as UTF-8 text and as hex bytes without leading
                // zeros (0x5, not 0x05).
                richTextBoxParametersStatusP1.AppendText("     Data: " + Encoding.UTF8.GetString(subindex_val, 0, subindex_val.Length));
                richTextBoxParametersStatusP1.AppendText(" ( ");
                for (int i = 0; i < subindex_length; i++)
                {
                    richTextBoxParametersStatusP1.AppendText("0x" + subindex_val[i].ToString("x") + " ");
                }
                richTextBoxParametersStatusP1.AppendText(" )\n");
            }
            else
            {
                richTextBoxParametersStatusP1.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
            }
        }

        /// <summary>
        /// Sends a hand-entered ISDU read, parsing index, subindex and data the same way as the
        /// write handler; the data bytes go along with the read request and are logged.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            byte[] subindex_val = new byte[132];

            byte subindex_length = 0;
            ushort idx = 0;
            byte subidx = 0;
            bool rw = false;
            richTextBoxParametersStatusP1.ResetText();
            try
            {
                if (textBoxParameterCustomIndexP1.Text.Contains('X') || textBoxParameterCustomIndexP1.Text.Contains('x'))
                    idx = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 16);
                else
                    idx = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 10);

                if (textBoxParameterCustomSubIndexP1.Text.Contains('X') || textBoxParameterCustomSubIndexP1.Text.Contains('x'))
                    subidx = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 16);
                else
                    subidx = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 10);

                var tempSplit = textBoxParameterCustomDataP1.Text.Split(new char[] { ' ', ',' });
                // Unlike the write handler, empty pieces are not removed, so the array has one
                // slot per split piece.
                subindex_val = new byte[tempSplit.Length];
                for (int i = 0; i < tempSplit.Length; i++)
                {
                    if (tempSplit[i].Contains('X') || tempSplit[i].Contains('x'))
                        subindex_val[i] = Convert.ToByte(tempSplit[i], 16);
                    else if (tempSplit[i].Contains('b'))
                    {
                        if (tempSplit[i][0] == 'b')
                            subindex_val[i] = Convert.ToByte(tempSplit[i].Split(new char[] { 'b' })[1], 2);
                        else
                            subindex_val[i] = Convert.ToByte(tempSplit[i].Split(new char[] { 'b' })[0], 2);
                    }
                    else
                        subindex_val[i] = Convert.ToByte(tempSplit[i], 10);
                }
            }
            catch
            {

            }

            subindex_length = (byte)subindex_val.Length;
            if (idx > 1)
            {
                _portTabPage.Properties._isduqueue[_portTabPage.port].ISDURequest(idx, (ushort)subidx, subindex_val, ISDUDirection_t.Read, ISDUReqType_t.Custom);
            }
            else
                _portTabPage.Properties._isduqueue[_portTabPage.port].ISDURequest(idx, (ushort)subidx, subindex_val, ISDUDirection_t.Read, ISDUReqType_t.Custom);
            _customRW = true;
            // As for the write, a false result is reported as waiting for the ongoing transfer.
            rw = _portTabPage.Properties._isduqueue[_portTabPage.port].SendRequest();

            if (rw)
            {
                richTextBoxParametersStatusP1.AppendText("✓ Read ISDU requested on index: " + idx + ", and subindex: " + subidx + "\n");
                richTextBoxParametersStatusP1.AppendText("     Data: " + Encoding.UTF8.GetString(subindex_val, 0, subindex_val.Length));
                richTextBoxParametersStatusP1.AppendText(" ( ");
                for (int i = 0; i < subindex_length; i++)
                {
                    richTextBoxParametersStatusP1.AppendText("0x" + subindex_val[i].ToString("x") + " ");
                }
                richTextBoxParametersStatusP1.AppendText(" )\n");
            }
            else
            {
                richTextBoxParametersStatusP1.AppendText("✕ Read ISDU request will send after finishing ongoing transfer\n");
            }
        }

        /// <summary>
        /// Designer components are released only when disposing is true, then the base DockContent
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
