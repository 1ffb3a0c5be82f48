using BrightIdeasSoftware;
using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Types;

namespace IO_Link_Control_Tool.PortTabPage
{
    /// <summary>
    /// Hides the menus and process data whose IODD condition is not met by the current value of
    /// the variable it refers to. Every other row passes.
    /// </summary>
    public class ConditionFilter : IModelFilter
    {
        public bool Filter(object modelObject)
        {
            MenuModel_t menu = modelObject as MenuModel_t;
            if (menu != null)
            {
                return IsConditionMet(menu.Condition);
            }

            ProcessDataModel_t processData = modelObject as ProcessDataModel_t;
            if (processData != null)
            {
                return IsConditionMet(processData.Condition);
            }

            return true;
        }

        private static bool IsConditionMet(Condition_t condition)
        {
            if (condition == null)
            {
                return true;
            }

            try
            {
                return condition.IsConditionMet();
            }
            catch
            {
                // A condition that cannot be evaluated yet (no value known) hides nothing.
                return true;
            }
        }
    }
}
