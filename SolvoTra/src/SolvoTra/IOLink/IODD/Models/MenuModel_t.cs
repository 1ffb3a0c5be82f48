/*
 * Builds the menu part of the display tree: a top-level node for each of the four menus, each
 * pointing at an optional menu model, and menu models that collect child entries in insertion
 * order. Top-level nodes hand expansion and children to their menu model and report no root. A
 * menu model reports the parent it was created with. Children are added only through AddChild
 * after construction, so CanExpand reflects how many have been added so far.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.Resources;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Models
{
    public enum TopLevelMenu
    {
        Identification,
        Observation,
        Parameter,
        Diagnosis
    }

    /// <summary>
    /// One of the four menus of a user role.
    /// </summary>
    [Serializable]
    public sealed class TopLevelMenuModel_t : AbstractModelBase_t, ITreeElement
    {
        public TopLevelMenu Menu { get; private set; }
        public MenuModel_t MenuModel { get; set; }

        public TopLevelMenuModel_t(TopLevelMenu menu)
        {
            Menu = menu;
        }

        public override string GetName()
        {
            switch (Menu)
            {
                case TopLevelMenu.Identification: return TextResource.topLevelMenuGetNameIdentificationString;
                case TopLevelMenu.Observation: return TextResource.topLevelMenuGetNameObservationString;
                case TopLevelMenu.Parameter: return TextResource.topLevelMenuGetNameParameterString;
                // Any value other than the first three, Diagnosis included, falls to the default.
                default: return TextResource.topLevelMenuGetNameDiagnosisString;
            }
        }

        public bool CanExpand()
        {
            return MenuModel != null && MenuModel.CanExpand();
        }

        /// <summary>
        /// The entries of its menu.
        /// </summary>
        public List<AbstractModelBase_t> Childs()
        {
            // Without a menu model a fresh empty list is returned on each call, so adding to it
            // changes nothing.
            return (MenuModel != null) ? MenuModel.Childs() : new List<AbstractModelBase_t>();
        }

        public AbstractModelBase_t GetRoot()
        {
            return null;
        }
    }

    /// <summary>
    /// A menu with its entries; a referenced menu may carry a condition.
    /// </summary>
    [Serializable]
    public sealed class MenuModel_t : AbstractModelBase_t, ITreeElement
    {
        private readonly AbstractModelBase_t _parent;
        private readonly List<AbstractModelBase_t> _childs = new List<AbstractModelBase_t>();

        public Menu_t Menu { get; private set; }
        public MenuCondition_t Condition { get; private set; }

        public MenuModel_t(AbstractModelBase_t parent, Menu_t menu)
        {
            _parent = parent;
            Menu = menu;
        }

        public MenuModel_t(AbstractModelBase_t parent, Menu_t menu, MenuCondition_t condition) : this(parent, menu)
        {
            Condition = condition;
        }

        public void AddChild(AbstractModelBase_t child)
        {
            _childs.Add(child);
        }

        public override string GetName()
        {
            // Uses the menu id when the menu has no name text.
            return (Menu.Name != null) ? Menu.Name.Value : Menu.MenuId;
        }

        public bool CanExpand()
        {
            return _childs.Count > 0;
        }

        public List<AbstractModelBase_t> Childs()
        {
            // Returns the internal list itself, so callers see later AddChild calls and can alter
            // the list.
            return _childs;
        }

        public AbstractModelBase_t GetRoot()
        {
            return _parent;
        }
    }
}
