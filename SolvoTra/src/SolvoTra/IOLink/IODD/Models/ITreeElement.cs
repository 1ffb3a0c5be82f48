using System.Collections.Generic;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// A row of the parameter and process data trees.
    /// </summary>
    public interface ITreeElement
    {
        bool CanExpand();

        List<AbstractModelBase_t> Childs();

        /// <summary>
        /// The model this row hangs under; null at the top.
        /// </summary>
        AbstractModelBase_t GetRoot();
    }

    public interface IDisplayFormat
    {
        string GetUnit();
    }
}
