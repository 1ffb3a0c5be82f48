using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace IO_Link_Control_Tool.Forms
{
    /// <summary>
    /// The plot as Form1 (the main window before MainWindow) opens it: the input process data of a
    /// port held by a VisualizationObject, one curve per value.
    /// </summary>
    public partial class ProcessDataVisualizationForm
    {
        #region Variables

        private readonly VisualizationObject _pdVisualisation;

        #endregion

        #region Constructor

        /// <summary>
        /// The object is marked Working while the form is open, so Form1 opens one plot per port.
        /// </summary>
        public ProcessDataVisualizationForm(string pdStructure, string portName, VisualizationObject pdVisualisation)
        {
            InitializeComponent();
            _pdVisualisation = pdVisualisation;
            _pdVisualisation.Working = true;

            Text = "Process data in: " + portName;

            GraphPane pane = zedGraphControl.GraphPane;
            pane.Title.Text = portName + " - " + pdStructure;
            pane.XAxis.Title.Text = "Time [s]";
            pane.YAxis.Title.Text = "Value";
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;

            for (int i = 0; i < _pdVisualisation.ProcessDataNumber; i++)
            {
                RollingPointPairList points = new RollingPointPairList(MaxPoints);
                LineItem curve = pane.AddCurve(_pdVisualisation.GetProcessDataName(i), points, CurveColors[i % CurveColors.Length], SymbolType.None);
                curve.Line.Width = 1.5F;
                _points.Add(points);
            }
            zedGraphControl.AxisChange();

            timerSample.Tick += timerSampleVisualisation_Tick;
            FormClosed += (sender, e) => _pdVisualisation.Working = false;
            timerSample.Start();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Adds the values while the process data is valid; a value not decoded yet is left out.
        /// </summary>
        private void timerSampleVisualisation_Tick(object sender, EventArgs e)
        {
            double time = _clock.Elapsed.TotalSeconds;
            if (_pdVisualisation.PDValid)
            {
                for (int i = 0; i < _points.Count; i++)
                {
                    object value = _pdVisualisation.GetProcessDataValue(i);
                    if (value != null)
                    {
                        _points[i].Add(time, Convert.ToDouble(value));
                    }
                }
            }

            Scale xScale = zedGraphControl.GraphPane.XAxis.Scale;
            xScale.Min = Math.Max(0, time - VisibleSeconds);
            xScale.Max = Math.Max(VisibleSeconds, time);
            toolStripStatusLabelValidity.Text = "Validity: " + (_pdVisualisation.PDValid ? "Valid" : "Invalid");
            toolStripStatusLabelValidity.ForeColor = _pdVisualisation.PDValid ? SystemColors.ControlText : Color.Red;

            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();
        }

        #endregion
    }
}
