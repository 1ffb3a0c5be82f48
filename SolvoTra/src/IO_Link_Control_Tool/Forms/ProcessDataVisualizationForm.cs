/*
 * Builds a ZedGraph pane for one port and fills it with one rolling curve per signal that the
 * visualization object lists. It then samples those signals on the form's timer until the form
 * closes. UpdateProcessDataLayout rebuilds the signal list and the curves together. Each tick
 * appends a timed point to the curve at the same index, moves the 60-second window and shows the
 * object's validity. Both methods share _signals and _points, which must stay the same length.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IO_Link_Control_Tool.Classes;
using SolvoTra.IOLink.IODD.Models;
using ZedGraph;

namespace IO_Link_Control_Tool.Forms
{
    /// <summary>
    /// Plots the input process data of one port over time: one curve per numeric value, sampled
    /// from the IODD models a few times a second, the last minute shown.
    /// </summary>
    public partial class ProcessDataVisualizationForm : Form
    {
        #region Constants

        /// <summary>
        /// With the designer's 100 ms timer, 1200 points hold about 120 s per curve, twice the
        /// visible window, and older points roll off.
        /// </summary>
        private const int MaxPoints = 1200;
        private const double VisibleSeconds = 60;

        #endregion

        #region Variables

        /// <summary>
        /// Curves take their colors by index modulo 8, so the ninth signal reuses blue.
        /// </summary>
        private static readonly Color[] CurveColors =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown, Color.Teal, Color.Black
        };

        private readonly ProcessDataVisualizationObject _visualizationObject;
        /// <summary>
        /// Kept parallel to _points: entry i of each list belongs to curve i of the pane.
        /// </summary>
        private readonly List<AbstractParameterBase_t> _signals = new List<AbstractParameterBase_t>();
        private readonly List<RollingPointPairList> _points = new List<RollingPointPairList>();
        /// <summary>
        /// Started at construction, so x values are seconds since the form was created.
        /// </summary>
        private readonly Stopwatch _clock = Stopwatch.StartNew();

        #endregion

        #region Constructor

        public ProcessDataVisualizationForm(string deviceName, string portName, ProcessDataVisualizationObject visualizationObject)
        {
            InitializeComponent();
            _visualizationObject = visualizationObject;

            string title = string.IsNullOrEmpty(deviceName) ? portName : deviceName + " - " + portName;
            Text = "Process data in: " + title;

            GraphPane pane = zedGraphControl.GraphPane;
            pane.Title.Text = title;
            pane.XAxis.Title.Text = "Time [s]";
            pane.YAxis.Title.Text = "Value";
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;

            UpdateProcessDataLayout();
            timerSample.Start();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Takes the values to plot anew, e.g. after a process data condition changed; the curves
        /// start empty.
        /// </summary>
        public void UpdateProcessDataLayout()
        {
            // Signals, point lists and curves are cleared together so their indices stay aligned;
            // points already collected are dropped.
            _signals.Clear();
            _points.Clear();
            GraphPane pane = zedGraphControl.GraphPane;
            pane.CurveList.Clear();

            if (_visualizationObject != null)
            {
                _signals.AddRange(_visualizationObject.GetSignals());
            }

            for (int i = 0; i < _signals.Count; i++)
            {
                string name = _signals[i].GetName();
                IDisplayFormat displayFormat = _signals[i] as IDisplayFormat;
                // When a signal has a unit, it is appended in brackets to the legend name.
                if (displayFormat != null && !string.IsNullOrEmpty(displayFormat.GetUnit()))
                {
                    name += " [" + displayFormat.GetUnit() + "]";
                }

                RollingPointPairList points = new RollingPointPairList(MaxPoints);
                LineItem curve = pane.AddCurve(name, points, CurveColors[i % CurveColors.Length], SymbolType.None);
                curve.Line.Width = 1.5F;
                _points.Add(points);
            }

            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();
        }

        #endregion

        #region Private methods

        private void timerSample_Tick(object sender, EventArgs e)
        {
            // The constructor in the Form1Plot part leaves this null; that form samples through
            // its own tick handler instead.
            if (_visualizationObject == null)
            {
                return;
            }

            double time = _clock.Elapsed.TotalSeconds;
            for (int i = 0; i < _signals.Count; i++)
            {
                double value;
                // A signal that has no value now gets no point on this tick.
                if (ProcessDataVisualizationObject.TryGetValue(_signals[i], out value))
                {
                    _points[i].Add(time, value);
                }
            }

            Scale xScale = zedGraphControl.GraphPane.XAxis.Scale;
            // The window shows the last 60 s once that much time has passed: at 25 s it spans 0 to
            // 60, and at 90 s it spans 30 to 90.
            xScale.Min = Math.Max(0, time - VisibleSeconds);
            xScale.Max = Math.Max(VisibleSeconds, time);
            toolStripStatusLabelValidity.Text = "Validity: " + _visualizationObject.Validity.ToString();
            // Only Invalid turns the text red; any other status keeps the normal text color.
            toolStripStatusLabelValidity.ForeColor = _visualizationObject.Validity == PortTabPage.PortTabPage.ValidityStatus.Invalid ? Color.Red : SystemColors.ControlText;

            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();
        }

        private void ProcessDataVisualizationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerSample.Stop();
        }

        #endregion
    }
}
