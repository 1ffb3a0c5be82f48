/*
 * Names four kinds of process-data value: boolean, unsigned integer, integer and float.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace IO_Link_Control_Tool

{
    public enum E_ProcessDataVisualization
    {

        E_BOOLEAN_T, E_UINTEGER_T, E_INTEGER_T, E_FLOAT_T

    }

}
