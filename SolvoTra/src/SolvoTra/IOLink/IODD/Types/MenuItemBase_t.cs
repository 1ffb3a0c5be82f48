/*
 * Base for menu entries: Description and TypeOf start as empty strings, and subclasses may
 * override them.
 */
using System;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public class MenuItemBase_t
    {
        public virtual string Description { get; set; }

        public virtual string TypeOf { get; set; }

        public MenuItemBase_t()
        {
            Description = string.Empty;
            TypeOf = string.Empty;
        }
    }
}
