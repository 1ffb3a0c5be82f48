/*
 * A WinForms user control for one port that fills a docking panel with three windows: events,
 * parameters with process data, and device control. The constructor stores the shared properties,
 * device selector and port number, then builds each window with a reference back to this control
 * and shows it in the panel. The reset and clear methods mostly pass their work on to those
 * windows. Private helpers turn an encoded offset-time byte into a number and back, where bits 6
 * and 7 pick the step size and base. A generic helper deep-clones objects through binary
 * serialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using CT_ClassLibrary;
using IO_Link_Control_Tool;
using IODD_PARSER_V2;
using PortTabPage.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PortTabPage
{
    public class PortTabPage : UserControl
    {
        public FormDeviceSelector deviceSelectorP1;
         public ushort port;
        public SharedProperties Properties;
        
       


        public EventsForm eventsForm;
        public ParameterPDForm parameterPDForm;
        public DeviceControlForm deviceControlForm;

        public IO_Link_Control_Tool.VisualizationObject _pdVisualisation;

        /// <summary>
        /// Extract the number after the '.' to find out the round value
        /// </summary>
        /// <param name="sround"></param>
        /// <returns></returns>
        private byte GetRoundValue(string sround)
        {
            // Takes the text after the first '.', so "x.2" gives 2; input with no '.' throws
            // IndexOutOfRangeException, and Convert.ToByte throws on text that is not a number
            // from 0 to 255.
            string sround1 = sround.Split('.')[1];
            byte round = Convert.ToByte(sround1);
            return round;
        }

        /// <summary>
        /// Check if the data type is an octet string, boolean or string type
        /// </summary>
        /// <param name="datatype"></param>
        /// <returns></returns>
        private static bool CanHaveDisplayFormat(E_SIMPLEDATA_TYPE_t datatype)
        {
            // Returns true only for the octet string, boolean and string types, and false for
            // every other type.
            if (datatype != E_SIMPLEDATA_TYPE_t.OctetStringT && datatype != E_SIMPLEDATA_TYPE_t.BooleanT && datatype != E_SIMPLEDATA_TYPE_t.StringT)
                return false;
            else
                return true;
        }


        /// <summary>
        /// Encodes a number into one byte: bits 0-5 hold a step count and bits 6-7 pick the range.
        /// Values outside all four ranges (zero or less, the gaps 3.16-3.19 and 43.52-44.15, or
        /// above 205.44) leave i[0] at 0, so the result is 0; float.Parse throws on non-numeric
        /// text.
        /// </summary>
        private byte Reverse_OffSetTime(string data)
        {
            float Data = float.Parse(data);
            int[] i = new int[1];
            if (Data > 0F && Data <= 0.63F)
            {

                Data = Data / 0.01F;

                //convert this value to a binary representive
                Byte value = (Byte)Data;
                // Counts stay within 0-63 in every range, e.g. 0.63/0.01 = 63 and
                // (205.44-44.16)/2.56 = 63, so overwriting bits 6 and 7 with the range code does
                // not cut off any part of the count.
                BitArray myBitArray = new BitArray(BitConverter.GetBytes((short)value).ToArray());
                myBitArray[6] = false;
                myBitArray[7] = false;
                // The 16-bit array fits in the one int, and only its low byte is kept by the final
                // cast.
                myBitArray.CopyTo(i, 0);


            }
            else if (Data > 0.63F && Data <= 3.16F)
            {
                Data = Data - 0.64F;
                Data = Data / 0.04F;
                //convert this value to a binary representive
                Byte value = (Byte)Data;
                BitArray myBitArray = new BitArray(BitConverter.GetBytes((short)value).ToArray());
                myBitArray[6] = true;
                myBitArray[7] = false;
                myBitArray.CopyTo(i, 0);

            }
            else if (Data > 3.19F && Data <= 43.52F)
            {
                Data = Data - 3.2F;
                Data = Data / 0.64F;
                //convert this value to a binary representive
                Byte value = (Byte)Data;
                BitArray myBitArray = new BitArray(BitConverter.GetBytes((short)value).ToArray());
                myBitArray[6] = false;
                myBitArray[7] = true;
                myBitArray.CopyTo(i, 0);

            }
            else if (Data > 44.15F && Data <= 205.44F)
            {
                Data = Data - 44.16F;
                Data = Data / 2.56F;
                //convert this value to a binary representive
                Byte value = (Byte)Data;
                BitArray myBitArray = new BitArray(BitConverter.GetBytes((short)value).ToArray());
                myBitArray[6] = true;
                myBitArray[7] = true;
                myBitArray.CopyTo(i, 0);

            }
            int j = i[0];
            return (byte)j;
        }



        /// <summary>
        /// Decodes a byte made by Reverse_OffSetTime. Example: "73" has bit 6 set and bit 7 clear,
        /// so the step is 0.04 and the base 0.64; the count is 9, which gives 0.64 + 9 * 0.04,
        /// about 1.0. Any exception, such as non-numeric text or a value above 255, returns the
        /// input unchanged.
        /// </summary>
        private string Display_OffsetTime(string data)
        {
            
            try
            {
                Byte value = Convert.ToByte(data);
                BitArray myBitArray = new BitArray(BitConverter.GetBytes((short)value).ToArray());
                float unitTime = 0.01F, mTseqtime = 0, offsettime = 0, offset = 0;
                // If bits 6 and 7 are both clear, the step stays 0.01 and the base stays 0.
                if ((myBitArray[6] == true) && (myBitArray[7] == false))
                {
                    unitTime = 0.04F;
                    offset = 0.64F;

                }
                else if ((myBitArray[6] == false) && myBitArray[7] == true)
                {
                    unitTime = 0.64F;
                    offset = 3.2F;

                }
                else if ((myBitArray[6] == true) && myBitArray[7] == true)
                {
                    unitTime = 2.56F;
                    offset = 44.16F;
                }
                // Clears the range bits so the count read next is only bits 0-5 (0-63).
                myBitArray[6] = false;
                myBitArray[7] = false;
                int[] x = new int[1];
                myBitArray.CopyTo(x, 0);
                mTseqtime = x[0];
                offsettime = offset + (mTseqtime * unitTime);
                return offsettime.ToString();
            }
            catch
            {
                return data;
            }
        }












        public PortTabPage(SharedProperties properties, FormDeviceSelector deviceSelectorP1, ushort port)
        {
            // Must run first: it creates dockPanel, which the three windows are shown in below.
            InitializeComponent();

           
            this.Properties = properties;
            this.deviceSelectorP1 = deviceSelectorP1;
            this.port = port;
            eventsForm = new global::PortTabPage.Forms.EventsForm(this);
            parameterPDForm = new global::PortTabPage.Forms.ParameterPDForm(this);
            parameterPDForm.Name = "ParametersWindow";
           
            deviceControlForm = new global::PortTabPage.Forms.DeviceControlForm(this);
           
            

          


            eventsForm.Show(this.dockPanel);
            parameterPDForm.Show(this.dockPanel);
            deviceControlForm.Show(this.dockPanel);

            
        }
        /// <summary>
        /// check if an array has just spaces
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private bool includesJustSpaces(string parameter)
        {
            // An empty string returns true.
            for (int i = 0; i < parameter.Length; i++)
                if (parameter[i] != ' ')
                    return false;

            return true;
        }

  
        /// <summary>
        /// Clonse a object - deep clone
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>


        public T Clone<T>(T source)
        {
            // Checks the static type T, not the runtime type of source, and throws
            // ArgumentException when T is not serializable.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                return default(T);
            }

            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, source);
                // Rewinds to the start; otherwise Deserialize would begin reading at the end of
                // what was just written.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }

        public void HideEvents()
        {

            // Moves the events window to the auto-hide strip at the bottom edge.
            eventsForm.DockState = DockState.DockBottomAutoHide;
            
        }
       

        public void ResetControls()
        {
            deviceControlForm.ResetControls();


        }

        
        /// <summary>
        /// Empties the device-control, process-data and event windows so the port shows no
        /// connected device.
        /// </summary>
        public void ClearPort1()
        {
            deviceControlForm.ClearLabels();
            deviceControlForm.ClearComboboxes();


            deviceControlForm.pictureBoxDevicePort1.Image = null;

            parameterPDForm.ClearPDControls();
            parameterPDForm.ClearPdStream(true);
            parameterPDForm.SetRoots();
            eventsForm.ClearEvents();
            parameterPDForm.ClearPDOUT();

       
        }
        private void ClearConnectedDeviceState(Label l1, Label l2, Label l3, Label l4,
            Label l5, Label l6, Label l7, Label l8, Label l9, Label l10)
        {
            // Sets all ten labels to "-".
            l1.Text = "-";
            l2.Text = "-";
            l3.Text = "-";
            l4.Text = "-";
            l5.Text = "-";
            l6.Text = "-";
            l7.Text = "-";
            l8.Text = "-";
            l9.Text = "-";
            l10.Text = "-";
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components container only on an explicit dispose, not from a
			// finalizer.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortTabPage));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1462906569_menu.png");
            this.imageList1.Images.SetKeyName(1, "1462906574_add-item.png");
            // 
            // dockPanel
            // 
            this.dockPanel.BackColor = System.Drawing.Color.White;
            this.dockPanel.DefaultFloatWindowSize = new System.Drawing.Size(876, 440);
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBottomPortion = 200;
            this.dockPanel.DockLeftPortion = 274;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1100, 670);
            this.dockPanel.TabIndex = 0;
            // 
            // PortTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockPanel);
            this.Name = "PortTabPage";
            this.Size = new System.Drawing.Size(1100, 670);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Created in InitializeComponent; the constructor needs it to exist before it shows the
        /// three windows.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
		#endregion

        private IContainer components;
        private System.Windows.Forms.ImageList imageList1;

    }
}
