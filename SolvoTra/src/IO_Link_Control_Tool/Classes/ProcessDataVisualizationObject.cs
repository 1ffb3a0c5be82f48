using System;
using System.Collections.Generic;
using System.Globalization;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Models;

namespace IO_Link_Control_Tool.Classes
{
    /// <summary>
    /// What the process data plot shows of one port: the input models of the device (whose values
    /// the main window keeps up to date) and the validity of the last input.
    /// </summary>
    public class ProcessDataVisualizationObject
    {
        #region Variables

        private readonly List<ProcessDataModel_t> _processDataModels;

        #endregion

        #region Properties

        public List<ProcessDataModel_t> ProcessDataModels
        {
            get { return _processDataModels; }
        }

        public PortTabPage.PortTabPage.ValidityStatus Validity { get; set; }

        #endregion

        #region Constructor

        public ProcessDataVisualizationObject(List<ProcessDataModel_t> processDataModels)
        {
            _processDataModels = processDataModels ?? new List<ProcessDataModel_t>();
            Validity = PortTabPage.PortTabPage.ValidityStatus.Unkown;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The plottable values of the models whose condition is met: the model itself when it is
        /// a single number, else its numeric record or array items. Strings and octet strings are
        /// left out.
        /// </summary>
        public List<AbstractParameterBase_t> GetSignals()
        {
            var signals = new List<AbstractParameterBase_t>();
            foreach (ProcessDataModel_t model in _processDataModels)
            {
                if (model.Condition != null && !IsConditionMet(model))
                {
                    continue;
                }

                if (model.CanExpand())
                {
                    foreach (AbstractModelBase_t child in model.Childs())
                    {
                        AbstractParameterBase_t item = child as AbstractParameterBase_t;
                        if (item != null && item.GetDatatype() is NumericType_t)
                        {
                            signals.Add(item);
                        }
                    }
                }
                else if (model.GetDatatype() is NumericType_t)
                {
                    signals.Add(model);
                }
            }
            return signals;
        }

        /// <summary>
        /// The current value of a signal as a number (display format applied); false for a value
        /// not received yet.
        /// </summary>
        public static bool TryGetValue(AbstractParameterBase_t signal, out double value)
        {
            if (signal.GetDatatype() is Boolean_t)
            {
                string state = signal.GetValue();
                value = state == Boolean_t.TrueStringValue ? 1 : 0;
                return state == Boolean_t.TrueStringValue || state == Boolean_t.FalseStringValue;
            }
            string text = signal.GetFormattedValue();
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        #endregion

        #region Private methods

        private static bool IsConditionMet(ProcessDataModel_t model)
        {
            try
            {
                return model.Condition.IsConditionMet();
            }
            catch
            {
                // A condition whose variable has no value yet hides nothing.
                return true;
            }
        }

        #endregion
    }
}
