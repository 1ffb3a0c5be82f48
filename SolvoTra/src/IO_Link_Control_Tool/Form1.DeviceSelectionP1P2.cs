/*
 * Per-port device selection for ports one and two: a modal selector dialog is shown and its result
 * (basic data, properties, process data layout, direct parameter page) is copied into labels, the
 * device picture, the process data and parameter views, the ObdaNia process data lengths and the
 * topology tree. When the selected device reports DeviceID "65538" or "65539", selectLTDevice
 * swaps the standard process data UI of that port for the _LTParams panel and an extra picture
 * box, and it resets the port's configuration controls. deselectLTDevice undoes that swap. The
 * _LTSelected and _LTBulbEnabled arrays, indexed by zero-based port, record which ports currently
 * show that layout. Ports are always zero-based here: P1 is 0, P2 is 1, up to P8 as 7.
 */
using System.IO;
using System.Windows.Forms;

using System.Timers;

using IODD_PARSER_V2;
using ObdaNia;

namespace IO_Link_Control_Tool
{
    public partial class Form1
    {
        /// <summary>
        /// Runs the selection dialog for port one (index 0) and applies either the chosen device
        /// or, if nothing was chosen, the cleared state. It ends by recalculating the port's
        /// process data settings when ObdaNia reports that it is operating.
        /// </summary>
        private void selectDeviceP1()
        {
            // ShowDialog blocks until the selector closes, so DeviceSelected and all selector data
            // read below reflect the user's final choice.
            deviceSelectorP1.ShowDialog();

            // Every access below goes through device_variants[0], so a selected device is expected
            // to have at least one variant. Only the picture, length and tree steps are wrapped in
            // try blocks.
            if (deviceSelectorP1.DeviceSelected)
            {
                // get device name and properties and display it
                labelDPDeviceP1.Text = deviceSelectorP1.Basic.device_variants[0].ProductName;
                // Note that Bitrate is shown in the label named for the revision, and
                // iolinkversion in the IO-Link revision label.
                labelDPIOLRevP1.Text = deviceSelectorP1.Basic.iolinkversion;
                labelDPRevP1.Text = deviceSelectorP1.Basic.Bitrate;
                // Compares against the exact lowercase string "true"; any other value, including
                // "True" or null, shows the cross mark.
                labelDPSIOP1.Text = (deviceSelectorP1.Basic.SIO == "true") ? "✓" : "✕";
                // Appends the unit as text, so whatever mincycletime holds is shown unchanged with
                // " µs" after it.
                labelDPMinCTP1.Text = deviceSelectorP1.Basic.mincycletime + " µs";
                // spdu and ds are booleans on Properties, unlike SIO, which is compared as a
                // string on Basic.
                labelDPSPDUP1.Text = (deviceSelectorP1.Properties.spdu) ? "✓" : "✕";
                labelDPDSP1.Text = (deviceSelectorP1.Properties.ds) ? "✓" : "✕";

                // load and display device picture
                try
                {
                    // The image path is the selector's DirectoryPath joined with the variant's
                    // deviceSymbol file name by a literal backslash. A missing file, an empty
                    // symbol name or an unreadable image throws and is swallowed by the catch
                    // below, and the picture box keeps whatever image it already showed.
                    using (FileStream fs = new FileStream(deviceSelectorP1.DirectoryPath + "\\" + deviceSelectorP1.Basic.device_variants[0].deviceSymbol,
                                        FileMode.Open, FileAccess.Read))
                    {
                        // Image.FromStream needs its stream to stay open for the lifetime of the
                        // image, so the image is only used inside both using blocks.
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                        {
                            // Copying into a new Bitmap gives the picture box an image that no
                            // longer depends on the stream or on img, both of which are disposed
                            // when the using blocks end.
                            pictureBoxDevicePort1.Image = new System.Drawing.Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // initialize process data
                initProcessDataP1();
                // The process data view is initialised before the parameter tree is filled; both
                // read from deviceSelectorP1.
                fillParametersP1();

                // set process data length
                ushort pdInLen = 0, pdOutLen = 0;
                // Converts the input bit length to whole bytes by rounding up: 10 bits gives (10 +
                // 7) / 8 = 2 bytes, 8 bits gives 1, 0 bits gives 0. If the collection, its first
                // entry or processdatain is missing, the exception is swallowed and the length
                // stays 0.
                try { pdInLen = (ushort)((deviceSelectorP1.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8); }
                catch { }
                // Same rounding for the output direction. For example, 1 bit gives (1 + 7) / 8 = 1
                // byte. A missing output definition leaves pdOutLen at 0.
                try { pdOutLen = (ushort)((deviceSelectorP1.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8); }
                catch { }
                // Port index 0 is port one; the byte lengths from above go to ObdaNia even if one
                // or both stayed 0.
                ObdaNia.ObdaNia.SetPDLength(0, pdInLen, pdOutLen);

                // show device name in topology tree on topology page
                try
                {
                    // The fourth tree level under the third-level node at index 0 represents the
                    // device on port one; port two uses index 1 at the third level. If the tree
                    // does not have that depth, the exception is swallowed and the tree stays as
                    // it was.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text = deviceSelectorP1.Basic.device_variants[0].ProductName;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[0].Nodes[0].ForeColor = System.Drawing.Color.MidnightBlue;
                }
                catch { }

                #region Check if LT-Device is plugged
                // Only the two DeviceID strings "65538" and "65539" switch the port to the
                // _LTParams layout; every other ID takes the else branch.
                if ((deviceSelectorP1.Basic.DeviceID == "65538") || (deviceSelectorP1.Basic.DeviceID == "65539"))
                {
                    // deselect device in case of another device was connected
                    if (_LTSelected[0])
                    {
                        // Restores the standard layout and removes the previously added controls
                        // first, so selectLTDevice starts from the default state when a device of
                        // this kind replaces another one.
                        deselectLTDevice(0);
                    }

                    // The ID decides the withLapm argument: "65538" passes true and "65539" passes
                    // false, and selectLTDevice stores it in _LTBulbEnabled[0].
                    if (deviceSelectorP1.Basic.DeviceID == "65538")
                    {
                        selectLTDevice(0, true);
                    }
                    else
                    {
                        selectLTDevice(0, false);
                    }
                }
                else
                {
                    // A device with any other ID must not keep the swapped layout left behind by
                    // an earlier selection on this port.
                    if (_LTSelected[0])
                    {
                        deselectLTDevice(0);
                    }
                }
                #endregion

                // Runs after the LT layout decision and before the firmware-menu check, which
                // reads Direct_parameter_page from the same selector.
                deviceSelectorP1.FillVariableValueWithDefaultData();
                // The upgrade menu item is enabled only when both VendorID bytes and all three
                // DeviceID bytes match the exact values tested here; each mismatch, at either
                // level, disables it.
                if (deviceSelectorP1.Direct_parameter_page.VendorID[1] == 1 && deviceSelectorP1.Direct_parameter_page.VendorID[0] == 0x0f)
                {
                    // The DeviceID bytes are tested from index 2 down to index 0, and all three
                    // must match.
                    if (deviceSelectorP1.Direct_parameter_page.DeviceID[2] == 0x5 && deviceSelectorP1.Direct_parameter_page.DeviceID[1] == 0x0 && deviceSelectorP1.Direct_parameter_page.DeviceID[0] == 01)
                    {
                        upgradeDeviceFirmwareToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        upgradeDeviceFirmwareToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    // Reached when the VendorID bytes do not match, so the DeviceID bytes are
                    // never inspected.
                    upgradeDeviceFirmwareToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                // clear fields if no device is selected
                labelDPDeviceP1.Text = "-";
                // Each device property label gets the same "-" placeholder that marks an empty
                // field.
                labelDPIOLRevP1.Text = "-";
                labelDPRevP1.Text = "-";
                labelDPSIOP1.Text = "-";
                labelDPMinCTP1.Text = "-";
                labelDPSPDUP1.Text = "-";
                labelDPDSP1.Text = "-";
                // Clears the picture without loading a replacement.
                pictureBoxDevicePort1.Image = null;

                // clear process data
                comboBoxPDCollectionP1.Items.Clear();
                dataGridViewPDInP1.Rows.Clear();
                treeViewParametersP1.Nodes.Clear();
                dataGridViewParametersP1.Rows.Clear();
                // Both lengths are set to 0 for port index 0, matching the cleared process data
                // views.
                ObdaNia.ObdaNia.SetPDLength(0, 0, 0);

                // show no device in topology tree on topology page
                try
                {
                    // Uses the same tree path as the selected branch and switches the node to the
                    // placeholder text in a grey colour.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[0].Nodes[0].ForeColor = System.Drawing.Color.DimGray;
                }
                catch { }

                // Called without checking _LTSelected[0]; it is harmless when the swapped layout
                // was never applied, because RemoveByKey does nothing for a key it cannot find.
                deselectLTDevice(0);

                // Only this branch disables the plot button; the selected branch does not change
                // it.
                buttonPlotPDP1.Enabled = false;
            }

            // Runs after either branch, so the settings are recalculated in FIXEDMODE both after
            // selecting and after clearing a device while ObdaNia is operating.
            if (ObdaNia.ObdaNia.IsOperating == true)
                calcPDSettings(0, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
        }

        /// <summary>
        /// Restores the standard process data layout of port p (0 to 7 for P1 to P8) and clears
        /// both flags for that port. Any other value of p matches no case and changes nothing.
        /// </summary>
        private void deselectLTDevice(int p)
        {
            // Each case runs the same steps on the controls of its own port; a change to one case
            // has to be repeated in all eight.
            switch (p)
            {
                // Port one: the steps below reverse those in selectLTDevice case 0, showing the
                // hidden controls again and resetting the row sizes.
                case 0:
                    #region p1
                    groupBoxProcessDataP1.Visible = true;
                    // Gives row 1 of the parameters table its standard height of 50;
                    // selectLTDevice collapses it to 0.
                    tableLayoutPanelParamsP1.RowStyles[1].Height = 50;
                    buttonChangeStateP1DI.Visible = true;
                    buttonChangeStateP1DO.Visible = true;
                    tableLayoutPanelDCP1.Visible = true;
                    // The size type is set back to Percent before the height, so 30 means 30
                    // percent rather than 30 pixels.
                    tableLayoutPanelViewP1.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP1.RowStyles[1].Height = (float)30;
                    // Removal is by the Name that selectLTDevice assigns before adding, so both
                    // methods must keep using the same key strings.
                    panelPDP1.Controls.RemoveByKey("LTParamsP1");
                    groupBoxDeviceConfigurationP1.Controls.RemoveByKey("LTPictureBoxP1");
                    // Both flags are cleared, so a later selection for this port starts with
                    // withLapm unset.
                    _LTSelected[0] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                #endregion
                // Port two, with the same steps on the P2 controls and index 1.
                case 1:
                    #region p2
                    groupBoxProcessDataP2.Visible = true;
                    tableLayoutPanelParamsP2.RowStyles[1].Height = 50;
                    buttonChangeStateP2DI.Visible = true;
                    buttonChangeStateP2DO.Visible = true;
                    tableLayoutPanelDCP2.Visible = true;
                    tableLayoutPanelViewP2.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP2.RowStyles[1].Height = (float)30;
                    panelPDP2.Controls.RemoveByKey("LTParamsP2");
                    groupBoxDeviceConfigurationP2.Controls.RemoveByKey("LTPictureBoxP2");
                    _LTSelected[1] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                #endregion
                case 2:
                    #region p3
                    groupBoxProcessDataP3.Visible = true;
                    tableLayoutPanelParamsP3.RowStyles[1].Height = 50;
                    buttonChangeStateP3DI.Visible = true;
                    buttonChangeStateP3DO.Visible = true;
                    tableLayoutPanelDCP3.Visible = true;
                    tableLayoutPanelViewP3.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP3.RowStyles[1].Height = (float)30;
                    panelPDP3.Controls.RemoveByKey("LTParamsP3");
                    groupBoxDeviceConfigurationP3.Controls.RemoveByKey("LTPictureBoxP3");
                    _LTSelected[2] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                #endregion
                case 3:
                    #region p4
                    groupBoxProcessDataP4.Visible = true;
                    tableLayoutPanelParamsP4.RowStyles[1].Height = 50;
                    buttonChangeStateP4DI.Visible = true;
                    buttonChangeStateP4DO.Visible = true;
                    tableLayoutPanelDCP4.Visible = true;
                    tableLayoutPanelViewP4.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP4.RowStyles[1].Height = (float)30;
                    panelPDP4.Controls.RemoveByKey("LTParamsP4");
                    groupBoxDeviceConfigurationP4.Controls.RemoveByKey("LTPictureBoxP4");
                    _LTSelected[3] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                #endregion
                // Port five, index 4; the remaining cases follow the same pattern up to port
                // eight, index 7.
                case 4:
                    #region p5
                    groupBoxProcessDataP5.Visible = true;
                    tableLayoutPanelParamsP5.RowStyles[1].Height = 50;
                    buttonChangeStateP5DI.Visible = true;
                    buttonChangeStateP5DO.Visible = true;
                    tableLayoutPanelDCP5.Visible = true;
                    tableLayoutPanelViewP5.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP5.RowStyles[1].Height = (float)30;
                    panelPDP5.Controls.RemoveByKey("LTParamsP5");
                    groupBoxDeviceConfigurationP5.Controls.RemoveByKey("LTPictureBoxP5");
                    _LTSelected[4] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                #endregion
                case 5:
                    #region p6
                    groupBoxProcessDataP6.Visible = true;
                    tableLayoutPanelParamsP6.RowStyles[1].Height = 50;
                    buttonChangeStateP6DI.Visible = true;
                    buttonChangeStateP6DO.Visible = true;
                    tableLayoutPanelDCP6.Visible = true;
                    tableLayoutPanelViewP6.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP6.RowStyles[1].Height = (float)30;
                    panelPDP6.Controls.RemoveByKey("LTParamsP6");
                    groupBoxDeviceConfigurationP6.Controls.RemoveByKey("LTPictureBoxP6");
                    _LTSelected[5] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                #endregion
                case 6:
                    #region p7
                    groupBoxProcessDataP7.Visible = true;
                    tableLayoutPanelParamsP7.RowStyles[1].Height = 50;
                    buttonChangeStateP7DI.Visible = true;
                    buttonChangeStateP7DO.Visible = true;
                    tableLayoutPanelDCP7.Visible = true;
                    tableLayoutPanelViewP7.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP7.RowStyles[1].Height = (float)30;
                    panelPDP7.Controls.RemoveByKey("LTParamsP7");
                    groupBoxDeviceConfigurationP7.Controls.RemoveByKey("LTPictureBoxP7");
                    _LTSelected[6] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                #endregion
                case 7:
                    #region p8
                    groupBoxProcessDataP8.Visible = true;
                    tableLayoutPanelParamsP8.RowStyles[1].Height = 50;
                    buttonChangeStateP8DI.Visible = true;
                    buttonChangeStateP8DO.Visible = true;
                    tableLayoutPanelDCP8.Visible = true;
                    tableLayoutPanelViewP8.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
                    tableLayoutPanelViewP8.RowStyles[1].Height = (float)30;
                    panelPDP8.Controls.RemoveByKey("LTParamsP8");
                    groupBoxDeviceConfigurationP8.Controls.RemoveByKey("LTPictureBoxP8");
                    _LTSelected[7] = false;
                    _LTBulbEnabled[p] = false;
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Replaces the standard process data UI of port p with the _LTParams panel and a picture
        /// box, records the selection and withLapm in the flag arrays, and finally resets the
        /// port's configuration controls. Values of p outside 0 to 7 match no case and only reach
        /// ResetPortSettings.
        /// </summary>
        private void selectLTDevice(int p, bool withLapm)
        {
            // Each case is the counterpart of the same case in deselectLTDevice and touches only
            // that port's controls.
            switch (p)
            {
                case 0:
                    #region p1
                    groupBoxProcessDataP1.Visible = false;
                    tableLayoutPanelParamsP1.RowStyles[1].Height = 0;
                    buttonChangeStateP1DI.Visible = false;
                    buttonChangeStateP1DO.Visible = false;
                    tableLayoutPanelDCP1.Visible = false;
                    // Switching to Absolute makes the following 100 a height in pixels rather than
                    // a percentage.
                    tableLayoutPanelViewP1.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP1.RowStyles[1].Height = 100;
                    // The Name must be set before the panel is added, because the next line finds
                    // it through the Controls indexer by that key and deselectLTDevice removes it
                    // with RemoveByKey. With a different name the lookup would return null and
                    // setting Dock would throw.
                    _LTParams[0].Name = "LTParamsP1";
                    panelPDP1.Controls.Add(_LTParams[0]);
                    // Fill docking makes the panel take all of panelPDP1, whose other process data
                    // group was hidden above.
                    panelPDP1.Controls["LTParamsP1"].Dock = System.Windows.Forms.DockStyle.Fill;
                    // As with the panel, the Name is assigned before Add so the name lookup and
                    // the later RemoveByKey both find this picture box.
                    _pictureBoxLTDemoP1.Name = "LTPictureBoxP1";
                    groupBoxDeviceConfigurationP1.Controls.Add(_pictureBoxLTDemoP1);
                    // Places the picture box 8 pixels from the left and 20 from the top of the
                    // group box.
                    groupBoxDeviceConfigurationP1.Controls["LTPictureBoxP1"].Location = new System.Drawing.Point(8, 20);
                    // Set to true only after the controls are added; selectDeviceP1 checks this
                    // flag to decide whether to call deselectLTDevice.
                    _LTSelected[0] = true;
                    // Stores the caller's withLapm value for this port; selectDeviceP1 passes true
                    // for DeviceID "65538" and false for "65539".
                    _LTBulbEnabled[0] = withLapm;
                    break;
                #endregion
                // Port two, index 1, with the same steps and the names "LTParamsP2" and
                // "LTPictureBoxP2".
                case 1:
                    #region p2
                    groupBoxProcessDataP2.Visible = false;
                    tableLayoutPanelParamsP2.RowStyles[1].Height = 0;
                    buttonChangeStateP2DI.Visible = false;
                    buttonChangeStateP2DO.Visible = false;
                    tableLayoutPanelDCP2.Visible = false;
                    tableLayoutPanelViewP2.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP2.RowStyles[1].Height = 100;
                    _LTParams[1].Name = "LTParamsP2";
                    panelPDP2.Controls.Add(_LTParams[1]);
                    panelPDP2.Controls["LTParamsP2"].Dock = System.Windows.Forms.DockStyle.Fill;
                    _pictureBoxLTDemoP2.Name = "LTPictureBoxP2";
                    groupBoxDeviceConfigurationP2.Controls.Add(_pictureBoxLTDemoP2);
                    groupBoxDeviceConfigurationP2.Controls["LTPictureBoxP2"].Location = new System.Drawing.Point(8, 20);
                    _LTSelected[1] = true;
                    _LTBulbEnabled[1] = withLapm;
                    break;
                #endregion
                case 2:
                    #region p3
                    groupBoxProcessDataP3.Visible = false;
                    tableLayoutPanelParamsP3.RowStyles[1].Height = 0;
                    buttonChangeStateP3DI.Visible = false;
                    buttonChangeStateP3DO.Visible = false;
                    tableLayoutPanelDCP3.Visible = false;
                    tableLayoutPanelViewP3.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP3.RowStyles[1].Height = 100;
                    _LTParams[2].Name = "LTParamsP3";
                    panelPDP3.Controls.Add(_LTParams[2]);
                    panelPDP3.Controls["LTParamsP3"].Dock = System.Windows.Forms.DockStyle.Fill;
                    _pictureBoxLTDemoP3.Name = "LTPictureBoxP3";
                    groupBoxDeviceConfigurationP3.Controls.Add(_pictureBoxLTDemoP3);
                    groupBoxDeviceConfigurationP3.Controls["LTPictureBoxP3"].Location = new System.Drawing.Point(8, 20);
                    _LTSelected[2] = true;
                    _LTBulbEnabled[2] = withLapm;
                    break;
                #endregion
                case 3:
                    #region p4
                    groupBoxProcessDataP4.Visible = false;
                    tableLayoutPanelParamsP4.RowStyles[1].Height = 0;
                    buttonChangeStateP4DI.Visible = false;
                    buttonChangeStateP4DO.Visible = false;
                    tableLayoutPanelDCP4.Visible = false;
                    tableLayoutPanelViewP4.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP4.RowStyles[1].Height = 100;
                    _LTParams[3].Name = "LTParamsP4";
                    panelPDP4.Controls.Add(_LTParams[3]);
                    panelPDP4.Controls["LTParamsP4"].Dock = System.Windows.Forms.DockStyle.Fill;
                    _pictureBoxLTDemoP4.Name = "LTPictureBoxP4";
                    groupBoxDeviceConfigurationP4.Controls.Add(_pictureBoxLTDemoP4);
                    groupBoxDeviceConfigurationP4.Controls["LTPictureBoxP4"].Location = new System.Drawing.Point(8, 20);
                    _LTSelected[3] = true;
                    _LTBulbEnabled[3] = withLapm;
                    break;
                #endregion
                case 4:
                    #region p5
                    groupBoxProcessDataP5.Visible = false;
                    tableLayoutPanelParamsP5.RowStyles[1].Height = 0;
                    buttonChangeStateP5DI.Visible = false;
                    buttonChangeStateP5DO.Visible = false;
                    tableLayoutPanelDCP5.Visible = false;
                    tableLayoutPanelViewP5.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP5.RowStyles[1].Height = 100;
                    _LTParams[4].Name = "LTParamsP5";
                    panelPDP5.Controls.Add(_LTParams[4]);
                    panelPDP5.Controls["LTParamsP5"].Dock = System.Windows.Forms.DockStyle.Fill;
                    _pictureBoxLTDemoP5.Name = "LTPictureBoxP5";
                    groupBoxDeviceConfigurationP5.Controls.Add(_pictureBoxLTDemoP5);
                    groupBoxDeviceConfigurationP5.Controls["LTPictureBoxP5"].Location = new System.Drawing.Point(8, 20);
                    _LTSelected[4] = true;
                    _LTBulbEnabled[4] = withLapm;
                    break;
                #endregion
                case 5:
                    #region p6
                    groupBoxProcessDataP6.Visible = false;
                    tableLayoutPanelParamsP6.RowStyles[1].Height = 0;
                    buttonChangeStateP6DI.Visible = false;
                    buttonChangeStateP6DO.Visible = false;
                    tableLayoutPanelDCP6.Visible = false;
                    tableLayoutPanelViewP6.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP6.RowStyles[1].Height = 100;
                    _LTParams[5].Name = "LTParamsP6";
                    panelPDP6.Controls.Add(_LTParams[5]);
                    panelPDP6.Controls["LTParamsP6"].Dock = System.Windows.Forms.DockStyle.Fill;
                    _pictureBoxLTDemoP6.Name = "LTPictureBoxP6";
                    groupBoxDeviceConfigurationP6.Controls.Add(_pictureBoxLTDemoP6);
                    groupBoxDeviceConfigurationP6.Controls["LTPictureBoxP6"].Location = new System.Drawing.Point(8, 20);
                    _LTSelected[5] = true;
                    _LTBulbEnabled[5] = withLapm;
                    break;
                #endregion
                case 6:
                    #region p7
                    groupBoxProcessDataP7.Visible = false;
                    tableLayoutPanelParamsP7.RowStyles[1].Height = 0;
                    buttonChangeStateP7DI.Visible = false;
                    buttonChangeStateP7DO.Visible = false;
                    tableLayoutPanelDCP7.Visible = false;
                    tableLayoutPanelViewP7.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP7.RowStyles[1].Height = 100;
                    _LTParams[6].Name = "LTParamsP7";
                    panelPDP7.Controls.Add(_LTParams[6]);
                    panelPDP7.Controls["LTParamsP7"].Dock = System.Windows.Forms.DockStyle.Fill;
                    _pictureBoxLTDemoP7.Name = "LTPictureBoxP7";
                    groupBoxDeviceConfigurationP7.Controls.Add(_pictureBoxLTDemoP7);
                    groupBoxDeviceConfigurationP7.Controls["LTPictureBoxP7"].Location = new System.Drawing.Point(8, 20);
                    _LTSelected[6] = true;
                    _LTBulbEnabled[6] = withLapm;
                    break;
                #endregion
                case 7:
                    #region p8
                    groupBoxProcessDataP8.Visible = false;
                    tableLayoutPanelParamsP8.RowStyles[1].Height = 0;
                    buttonChangeStateP8DI.Visible = false;
                    buttonChangeStateP8DO.Visible = false;
                    tableLayoutPanelDCP8.Visible = false;
                    tableLayoutPanelViewP8.RowStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelViewP8.RowStyles[1].Height = 100;
                    _LTParams[7].Name = "LTParamsP8";
                    panelPDP8.Controls.Add(_LTParams[7]);
                    panelPDP8.Controls["LTParamsP8"].Dock = System.Windows.Forms.DockStyle.Fill;
                    _pictureBoxLTDemoP8.Name = "LTPictureBoxP8";
                    groupBoxDeviceConfigurationP8.Controls.Add(_pictureBoxLTDemoP8);
                    groupBoxDeviceConfigurationP8.Controls["LTPictureBoxP8"].Location = new System.Drawing.Point(8, 20);
                    _LTSelected[7] = true;
                    _LTBulbEnabled[7] = withLapm;
                    break;
                    #endregion
            }

            // Runs for every p after the layout swap. The cast to ushort turns a negative p into a
            // large value, which then matches no case in ResetPortSettings.
            ResetPortSettings((ushort)p);
        }

        /// <summary>
        /// Sets the configuration controls of one zero-based port back to their first entries, sets
        /// the cycle time field to "-" and unchecks the custom-parameter box. A port number above 7
        /// changes nothing.
        /// </summary>
        private void ResetPortSettings(ushort port)
        {
            // Setting SelectedIndex to 0 throws if a combo box has no items, so each combo box is
            // expected to be filled before this runs. Handlers attached to SelectedIndexChanged or
            // CheckedChanged run whenever a value actually changes.
            switch (port)
            {
                case 0:
                    #region tab1
                    // Index 0 selects the first item of each list, whatever that item is.
                    comboBoxDCOpmodeP1.SelectedIndex = 0;
                    comboBoxDCPortCycleP1.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP1.SelectedIndex = 0;
                    comboBoxDCDSActStateP1.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP1.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP1.SelectedIndex = 0;
                    // The cycle time field gets the same "-" placeholder used for empty labels
                    // elsewhere in this class.
                    textBoxDCCycleTimeP1.Text = "-";
                    // Unchecking raises CheckedChanged only if the box was checked before.
                    checkBoxParameterCustomP1.Checked = false;
                    break;
                #endregion
                // Port two; the remaining cases repeat these steps on their own controls.
                case 1:
                    #region tab2
                    comboBoxDCOpmodeP2.SelectedIndex = 0;
                    comboBoxDCPortCycleP2.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP2.SelectedIndex = 0;
                    comboBoxDCDSActStateP2.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP2.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP2.SelectedIndex = 0;
                    textBoxDCCycleTimeP2.Text = "-";
                    checkBoxParameterCustomP2.Checked = false;
                    break;
                #endregion
                case 2:
                    #region tab3
                    comboBoxDCOpmodeP3.SelectedIndex = 0;
                    comboBoxDCPortCycleP3.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP3.SelectedIndex = 0;
                    comboBoxDCDSActStateP3.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP3.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP3.SelectedIndex = 0;
                    textBoxDCCycleTimeP3.Text = "-";
                    checkBoxParameterCustomP3.Checked = false;
                    break;
                #endregion
                case 3:
                    #region tab4
                    comboBoxDCOpmodeP4.SelectedIndex = 0;
                    comboBoxDCPortCycleP4.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP4.SelectedIndex = 0;
                    comboBoxDCDSActStateP4.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP4.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP4.SelectedIndex = 0;
                    textBoxDCCycleTimeP4.Text = "-";
                    checkBoxParameterCustomP4.Checked = false;
                    break;
                #endregion
                case 4:
                    #region tab5
                    comboBoxDCOpmodeP5.SelectedIndex = 0;
                    comboBoxDCPortCycleP5.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP5.SelectedIndex = 0;
                    comboBoxDCDSActStateP5.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP5.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP5.SelectedIndex = 0;
                    textBoxDCCycleTimeP5.Text = "-";
                    checkBoxParameterCustomP5.Checked = false;
                    break;
                #endregion
                case 5:
                    #region tab6
                    comboBoxDCOpmodeP6.SelectedIndex = 0;
                    comboBoxDCPortCycleP6.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP6.SelectedIndex = 0;
                    comboBoxDCDSActStateP6.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP6.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP6.SelectedIndex = 0;
                    textBoxDCCycleTimeP6.Text = "-";
                    checkBoxParameterCustomP6.Checked = false;
                    break;
                #endregion
                case 6:
                    #region tab7
                    comboBoxDCOpmodeP7.SelectedIndex = 0;
                    comboBoxDCPortCycleP7.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP7.SelectedIndex = 0;
                    comboBoxDCDSActStateP7.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP7.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP7.SelectedIndex = 0;
                    textBoxDCCycleTimeP7.Text = "-";
                    checkBoxParameterCustomP7.Checked = false;
                    break;
                #endregion
                // Port eight, the last port handled; any higher number falls through the switch
                // without a match.
                case 7:
                    #region tab8
                    comboBoxDCOpmodeP8.SelectedIndex = 0;
                    comboBoxDCPortCycleP8.SelectedIndex = 0;
                    comboBoxDCInspectionLevelP8.SelectedIndex = 0;
                    comboBoxDCDSActStateP8.SelectedIndex = 0;
                    comboBoxDCDSDownloadEnP8.SelectedIndex = 0;
                    comboBoxDCDSUploadEnP8.SelectedIndex = 0;
                    textBoxDCCycleTimeP8.Text = "-";
                    checkBoxParameterCustomP8.Checked = false;
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Does for port two (index 1) what selectDeviceP1 does for port one, using
        /// deviceSelectorP2 and the P2 controls. It has no firmware-menu check, so that menu item
        /// is not changed here.
        /// </summary>
        private void selectDeviceP2()
        {
            // Blocks until the port two selector closes; the branch below reads its final
            // DeviceSelected value.
            deviceSelectorP2.ShowDialog();

            if (deviceSelectorP2.DeviceSelected)
            {
                // get device name and properties and display it
                labelDPDeviceP2.Text = deviceSelectorP2.Basic.device_variants[0].ProductName;
                labelDPIOLRevP2.Text = deviceSelectorP2.Basic.iolinkversion;
                labelDPRevP2.Text = deviceSelectorP2.Basic.Bitrate;
                labelDPSIOP2.Text = (deviceSelectorP2.Basic.SIO == "true") ? "✓" : "✕";
                labelDPMinCTP2.Text = deviceSelectorP2.Basic.mincycletime + " µs";
                labelDPSPDUP2.Text = (deviceSelectorP2.Properties.spdu) ? "✓" : "✕";
                labelDPDSP2.Text = (deviceSelectorP2.Properties.ds) ? "✓" : "✕";

                // load and display device picture
                try
                {
                    // Builds the image path the same way as for port one; any failure is swallowed
                    // and the previous picture stays.
                    using (FileStream fs = new FileStream(deviceSelectorP2.DirectoryPath + "\\" + deviceSelectorP2.Basic.device_variants[0].deviceSymbol,
                                        FileMode.Open, FileAccess.Read))
                    {
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                        {
                            pictureBoxDevicePort2.Image = new System.Drawing.Bitmap(img);
                        }
                    }
                }
                catch
                {
                }

                // initialize process data
                initProcessDataP2();
                fillParametersP2();

                // set process data length
                ushort pdInLen = 0, pdOutLen = 0;
                // Rounds the input bit length up to whole bytes, so 12 bits gives (12 + 7) / 8 =
                // 2. A missing entry leaves 0.
                try { pdInLen = (ushort)((deviceSelectorP2.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8); }
                catch { }
                try { pdOutLen = (ushort)((deviceSelectorP2.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8); }
                catch { }
                // Index 1 addresses port two in ObdaNia.
                ObdaNia.ObdaNia.SetPDLength(1, pdInLen, pdOutLen);

                // show device name in topology tree on topology page
                try
                {
                    // Third-level index 1 selects port two's branch of the topology tree; a tree
                    // that is too shallow throws, and the exception is swallowed.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[0].Text = deviceSelectorP2.Basic.device_variants[0].ProductName;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[0].ForeColor = System.Drawing.Color.MidnightBlue;
                }
                catch { }

                #region Check if LT-Device is plugged
                // The same two DeviceID strings as for port one trigger the swapped layout, here
                // for port index 1.
                if ((deviceSelectorP2.Basic.DeviceID == "65538") || (deviceSelectorP2.Basic.DeviceID == "65539"))
                {
                    // deselect device in case of another device was connected
                    if (_LTSelected[1])
                    {
                        deselectLTDevice(1);
                    }

                    if (deviceSelectorP2.Basic.DeviceID == "65538")
                    {
                        // DeviceID "65538" stores true in _LTBulbEnabled[1].
                        selectLTDevice(1, true);
                    }
                    else
                    {
                        // DeviceID "65539" stores false in _LTBulbEnabled[1].
                        selectLTDevice(1, false);
                    }
                }
                else
                {
                    // Any other device removes a swapped layout left by an earlier selection on
                    // port two.
                    if (_LTSelected[1])
                    {
                        deselectLTDevice(1);
                    }
                }
                #endregion

                // Runs last in this branch, after the LT layout decision.
                deviceSelectorP2.FillVariableValueWithDefaultData();
            }
            else
            {
                // clear fields if no device is selected
                labelDPDeviceP2.Text = "-";
                labelDPIOLRevP2.Text = "-";
                labelDPRevP2.Text = "-";
                labelDPSIOP2.Text = "-";
                labelDPMinCTP2.Text = "-";
                labelDPSPDUP2.Text = "-";
                labelDPDSP2.Text = "-";
                pictureBoxDevicePort2.Image = null;

                // clear process data
                comboBoxPDCollectionP2.Items.Clear();
                dataGridViewPDInP2.Rows.Clear();
                treeViewParametersP2.Nodes.Clear();
                dataGridViewParametersP2.Rows.Clear();
                // Clears both process data lengths of port index 1.
                ObdaNia.ObdaNia.SetPDLength(1, 0, 0);

                // show no device in topology tree on topology page
                try
                {
                    // Port two's tree node shows the placeholder text in grey; failures are
                    // ignored as in the selected branch.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[0].ForeColor = System.Drawing.Color.DimGray;
                }
                catch { }

                // Unconditional, like port one's clear path; missing controls are simply not found
                // by RemoveByKey.
                deselectLTDevice(1);

                buttonPlotPDP2.Enabled = false;
            }

            // As for port one, this runs after either branch and recalculates port index 1 in
            // FIXEDMODE while ObdaNia is operating.
            if (ObdaNia.ObdaNia.IsOperating == true)
                calcPDSettings(1, ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE);
        }
    }
}
