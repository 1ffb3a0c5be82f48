/*
 * Reads a UserInterface element into a menu collection, three role menu sets and optional process
 * data references, writes them back to XML, and turns them into model trees for a menu view and
 * for process data. The constructor reads the MenuCollection in a first pass because every role
 * menu set is built against it in the second pass. BuildMenuRole picks one role's menu set and
 * expands each of its top-level menus through BuildMenuModels, which hands nested menu references
 * to the recursive BuildMenuRefModel; both look referenced menus up by id in the shared
 * MenuCollection. The three process data builders walk the ProcessData entries and attach a
 * matching reference from the optional ProcessDataRefCollection when one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Models;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// This Structural Element contains the definition of a user interfaces.
    /// </summary>
    [Serializable]
    public sealed class UserInterface_t
    {
        /// <summary>
        /// Shared lookup for menus by id; the constructor throws if it is missing, so
        /// BuildMenuRefModel can use it without a null check.
        /// </summary>
        private MenuCollection_t _menuCollection;
        /// <summary>
        /// The three role menu sets are required: the constructor throws when any of them is
        /// missing, and the class has no setters, so they stay non-null on every constructed
        /// instance.
        /// </summary>
        private MenuRole_t _observerRoleMenuSet;
        private MenuRole_t _maintenanceRoleMenuSet;
        private MenuRole_t _specialistRoleMenuSet;
        /// <summary>
        /// Optional; stays null when the XML has no ProcessDataRefCollection element, which is why
        /// every builder and ToXmlNode check it before use.
        /// </summary>
        private ProcessDataRefCollection_t _processDataRefCollection;

        #region Public Const members
        /// <summary>
        /// Element names used both when matching child nodes while reading and when naming child
        /// nodes while writing.
        /// </summary>
        public const string NodeName = "UserInterface";
        public const string ElementMenuCollection = "MenuCollection";
        public const string ElementObserverRoleMenuSet = "ObserverRoleMenuSet";
        public const string ElementMaintenanceRoleMenuSet = "MaintenanceRoleMenuSet";
        public const string ElementSpecialistRoleMenuSet = "SpecialistRoleMenuSet";        
        #endregion

        /// <summary>
        /// Gets an MenuCollection, which contains all definitions.
        /// </summary>
        public MenuCollection_t MenuCollection
        {
            get { return _menuCollection; }
        }

        /// <summary>
        /// Gets menu overview definition for the user interface of a sensor/actuator depending on the type of the user.
        /// </summary>
        public MenuRole_t ObserverRoleMenuSet
        {
            get { return _observerRoleMenuSet; }
        }

        /// <summary>
        /// Gets menu overview definition for the user interface of a sensor/actuator depending on the type of the user.
        /// </summary>
        public MenuRole_t MaintenanceRoleMenuSet
        {
            get { return _maintenanceRoleMenuSet; }
        }

        /// <summary>
        /// Gets menu overview definition for the user interface of a sensor/actuator depending on the type of the user.
        /// </summary>
        public MenuRole_t SpecialistRoleMenuSet
        {
            get { return _specialistRoleMenuSet; }
        }

        /// <summary>
        /// Gets collection of references to generic or standardized process data condition types.
        /// </summary>
        public ProcessDataRefCollection_t ProcessDataRefCollection
        {
            get { return _processDataRefCollection; }
        }

        /// <summary>
        /// Generate xml node for UserInterface element
        /// </summary>
        /// <param name="xDoc">Xml Doc</param>
        /// <returns>XmlNode</returns>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            //Create main node
            XmlNode userInterfaceNode = xDoc.CreateElement(UserInterface_t.NodeName);

            //Append child elements
            if (MenuCollection != null)
            {
                // Children are written in a fixed order (MenuCollection, Observer, Maintenance,
                // Specialist, ProcessDataRefCollection) no matter how they were ordered in the
                // source, since reading matches them by name in any order.
                userInterfaceNode.AppendChild(MenuCollection.ToXmlNode(xDoc));
            }
            if (ObserverRoleMenuSet != null)
            {
                // Each role set gets its element name passed in because the same MenuRole_t type
                // serialises all three.
                userInterfaceNode.AppendChild(ObserverRoleMenuSet.ToXmlNode(xDoc, UserInterface_t.ElementObserverRoleMenuSet));
            }
            if (MaintenanceRoleMenuSet != null)
            {
                userInterfaceNode.AppendChild(MaintenanceRoleMenuSet.ToXmlNode(xDoc, UserInterface_t.ElementMaintenanceRoleMenuSet));
            }
            if (SpecialistRoleMenuSet != null)
            {
                userInterfaceNode.AppendChild(SpecialistRoleMenuSet.ToXmlNode(xDoc, UserInterface_t.ElementSpecialistRoleMenuSet));
            }
            if (ProcessDataRefCollection != null)
            {
                userInterfaceNode.AppendChild(ProcessDataRefCollection.ToXmlNode(xDoc));
            }

            //Return UserInterface node
            return userInterfaceNode;
        }

        /// <summary>
        /// Builds the data model of StdVariable and Variable for top level menu items.
        /// </summary>
        /// <param name="userRole">user role</param>
        /// <returns>Top level menu items</returns>
        public List<TopLevelMenuModel_t> BuildMenuRole(UserRole userRole)
        {
            List<TopLevelMenuModel_t> topMenus = new List<TopLevelMenuModel_t>();

            MenuRole_t menuRole = null;

            // Any role other than Maintenance or Observer falls through to the specialist menu
            // set.
            if (userRole == UserRole.Maintenance)
            {
                menuRole = MaintenanceRoleMenuSet;
            }
            else if (userRole == UserRole.Observer)
            {
                menuRole = ObserverRoleMenuSet;
            }
            else
            {
                menuRole = SpecialistRoleMenuSet;
            }

            // Identification is added first and without a null check, so the result always holds
            // at least one entry; the others follow in the order Observation, Parameter, Diagnosis
            // and are skipped when absent. For example, a role set with only identification and
            // parameter menus yields a list of two.
            TopLevelMenuModel_t identificationMenu = new TopLevelMenuModel_t(TopLevelMenu.Identification);
            identificationMenu.MenuModel = BuildMenuModels(identificationMenu, menuRole.IdentificationMenu);
            topMenus.Add(identificationMenu);

            if (menuRole.ObservationMenu != null)
            {
                TopLevelMenuModel_t observationMenu = new TopLevelMenuModel_t(TopLevelMenu.Observation);
                observationMenu.MenuModel = BuildMenuModels(observationMenu, menuRole.ObservationMenu);
                topMenus.Add(observationMenu);
            }
           
            if (menuRole.ParameterMenu != null)
            {
                TopLevelMenuModel_t parameterMenu = new TopLevelMenuModel_t(TopLevelMenu.Parameter);
                parameterMenu.MenuModel = BuildMenuModels(parameterMenu, menuRole.ParameterMenu);
                topMenus.Add(parameterMenu);
            }

            if (menuRole.DiagnosisMenu != null)
            {
                TopLevelMenuModel_t diagnosisMenu = new TopLevelMenuModel_t(TopLevelMenu.Diagnosis);
                diagnosisMenu.MenuModel = BuildMenuModels(diagnosisMenu, menuRole.DiagnosisMenu);
                topMenus.Add(diagnosisMenu);
            }

            return topMenus;
        }

        /// <summary>
        /// Builds the input process data models.
        /// </summary>
        /// <param name="processDataCollection">ProcessData collection</param>
        /// <returns>Input process data model</returns>
        public List<ProcessDataModel_t> BuildProcessDataInModels(ProcessDataCollection_t processDataCollection)
        {
            // The result can be shorter than Items because entries without an input side are
            // skipped.
            List<ProcessDataModel_t> models = new List<ProcessDataModel_t>();

            foreach (ProcessData_t item in processDataCollection.Items)
            {
                if (item.ProcessDataIn != null)
                {
                    ProcessDataRef_t processDataRef = null;

                    // Without a reference collection the model is built with a null reference.
                    if (ProcessDataRefCollection != null)
                    {
                        // Looks up the reference that matches this process data definition; the
                        // lookup can also come back null, and the model is built with that value.
                        processDataRef = ProcessDataRefCollection.GetProcessDataRef(item.ProcessDataIn);
                    }

                    // The condition belongs to the whole ProcessData entry and is handed to the
                    // model so conditional layouts stay distinguishable.
                    ProcessDataModel_t model = new ProcessDataModel_t(item.ProcessDataIn, processDataRef, item.Condition);
                    models.Add(model);
                }
            }
            return models;
        }

        /// <summary>
        /// Builds the output process data models.
        /// </summary>
        /// <param name="processDataCollection">ProcessData collection</param>
        /// <returns>Output process data model</returns>
        public List<ProcessDataModel_t> BuildProcessDataOutModels(ProcessDataCollection_t processDataCollection)
        {
            // Mirror of BuildProcessDataInModels for the output side; entries without
            // ProcessDataOut are skipped.
            List<ProcessDataModel_t> models = new List<ProcessDataModel_t>();

            foreach (ProcessData_t item in processDataCollection.Items)
            {
                if (item.ProcessDataOut != null)
                {
                    ProcessDataRef_t processDataRef = null;

                    if (ProcessDataRefCollection != null)
                    {
                        processDataRef = ProcessDataRefCollection.GetProcessDataRef(item.ProcessDataOut);
                    }

                    ProcessDataModel_t model = new ProcessDataModel_t(item.ProcessDataOut, processDataRef, item.Condition);
                    models.Add(model);
                }
            }
            return models;
        }

        /// <summary>
        /// Builds input and output process data layouts.
        /// </summary>
        /// <param name="processDataCollection">ProcessData collection</param>
        /// <returns>Process data layout collection</returns>
        public List<ProcessDataLayoutModel_t> BuildProcessDataLayouts(ProcessDataCollection_t processDataCollection)
        {
            // Unlike the in and out builders, this yields exactly one layout per ProcessData
            // entry, keyed by its id.
            List<ProcessDataLayoutModel_t> models = new List<ProcessDataLayoutModel_t>();

            foreach (ProcessData_t item in processDataCollection.Items)
            {
                // Either side stays null when the entry lacks it; an entry with input only
                // produces a layout whose output model is null.
                ProcessDataModel_t processDataInModel = null;
                ProcessDataModel_t processDataOutModel = null;

                if (item.ProcessDataIn != null)
                {
                    ProcessDataRef_t processDataRef = null;

                    if (ProcessDataRefCollection != null)
                    {
                        processDataRef = ProcessDataRefCollection.GetProcessDataRef(item.ProcessDataIn);
                    }

                    processDataInModel = new ProcessDataModel_t(item.ProcessDataIn, processDataRef, item.Condition);
                }


                if (item.ProcessDataOut != null)
                {
                    ProcessDataRef_t processDataRef = null;

                    if (ProcessDataRefCollection != null)
                    {
                        processDataRef = ProcessDataRefCollection.GetProcessDataRef(item.ProcessDataOut);
                    }

                    processDataOutModel = new ProcessDataModel_t(item.ProcessDataOut, processDataRef, item.Condition);
                }

                ProcessDataLayoutModel_t layout = new ProcessDataLayoutModel_t(item.Id, processDataInModel, processDataOutModel);
                models.Add(layout);
            }

            return models;
        }

        /// <summary>
        /// Builds the model for a top-level menu, with the TopLevelMenuModel_t as parent and no
        /// condition; nested menu references go through BuildMenuRefModel.
        /// </summary>
        private MenuModel_t BuildMenuModels(TopLevelMenuModel_t rootMenu, Menu_t menu)
        {
            MenuModel_t rootMenuModel = new MenuModel_t(rootMenu, menu);

            foreach (MenuItemBase_t menuItem in menu.ReferenceCollection)
            {
                // Dispatch uses exact runtime type, so an item whose type is not exactly one of
                // the three reference types matches no branch and adds no child.
                if (menuItem.GetType() == typeof(VariableRef_t))
                {
                    VariableRef_t varRef = (VariableRef_t)menuItem;

                    // A variable reference that carries a button becomes a ButtonModel_t instead;
                    // continue keeps it from also being added as a plain variable, so each item
                    // yields at most one child.
                    if(varRef.Button != null)
                    {
                       rootMenuModel.AddChild(new ButtonModel_t(rootMenuModel, varRef));
                       continue;
                    }

                    rootMenuModel.AddChild(new VariableModel_t(rootMenuModel, varRef));                    
                }
                else if (menuItem.GetType() == typeof(RecordItemRef_t))
                {
                    RecordItemRef_t recordItemRef = (RecordItemRef_t)menuItem;

                    if (recordItemRef.Button != null)
                    {
                        rootMenuModel.AddChild(new ButtonModel_t(rootMenuModel, recordItemRef));
                        continue;
                    }

                    // Record item references are handled like variable references: a ButtonModel_t
                    // when a button is set, otherwise a RecordItemModel_t.
                    rootMenuModel.AddChild(new RecordItemModel_t(rootMenuModel, recordItemRef));                                      
                }
                else if (menuItem.GetType() == typeof(MenuRef_t))
                {
                    MenuRef_t menuRef = (MenuRef_t)menuItem;
                    // A reference whose menu id is not found returns null and is simply left out
                    // of the tree.
                    MenuModel_t menuRefRootModel = BuildMenuRefModel(rootMenuModel, menuRef);

                    if (menuRefRootModel != null)
                    {
                        rootMenuModel.AddChild(menuRefRootModel);
                    }
                }
            }
            return rootMenuModel;
        }

        /// <summary>
        /// Resolves a MenuRef_t through MenuCollection and builds its subtree; returns null when
        /// the id is unknown. Each nesting level calls this method again, so the menu references in
        /// the data must not form a cycle.
        /// </summary>
        private MenuModel_t BuildMenuRefModel(MenuModel_t rootMenu, MenuRef_t menuRef)
        {
            Menu_t refMenu = MenuCollection.GetMenu(menuRef.MenuId);            

            if (refMenu != null)
            {
                // Unlike the root menu model, a referenced menu carries the condition from its
                // MenuRef_t.
                MenuModel_t refMenuModel = new MenuModel_t(rootMenu, refMenu, menuRef.Condition);

                foreach (MenuItemBase_t menuItem in refMenu.ReferenceCollection)
                {
                    if (menuItem.GetType() == typeof(VariableRef_t))
                    {
                        VariableRef_t varRef = (VariableRef_t)menuItem;

                        if (varRef.Button != null)
                        {
                            refMenuModel.AddChild(new ButtonModel_t(refMenuModel, varRef));
                            continue;
                        }

                        refMenuModel.AddChild(new VariableModel_t(refMenuModel, varRef));
                    }
                    else if (menuItem.GetType() == typeof(RecordItemRef_t))
                    {
                        RecordItemRef_t recordItemRef = (RecordItemRef_t)menuItem;

                        if (recordItemRef.Button != null)
                        {
                            refMenuModel.AddChild(new ButtonModel_t(refMenuModel, recordItemRef));
                            continue;
                        }

                        refMenuModel.AddChild(new RecordItemModel_t(refMenuModel, recordItemRef));
                    }
                    else if (menuItem.GetType() == typeof(MenuRef_t))
                    {
                        MenuRef_t innerMenuRef = (MenuRef_t)menuItem;
                        // Recursion goes one level deeper, with the current referenced menu model
                        // as the parent of the inner one.
                        MenuModel_t innerMenuRefModel = BuildMenuRefModel(refMenuModel, innerMenuRef);

                        if (innerMenuRefModel != null)
                        {
                            refMenuModel.AddChild(innerMenuRefModel);
                        }
                    }
                }

                return refMenuModel;
            }
            return null;
        }

        /// <summary>
        /// Initializes a new instance of the UserInterface_t class from XmlNode. Usually used during serializing IODD xml file.
        /// </summary>
        /// <param name="userInterfaceNode">Xml Node for UserInterface</param>
        /// <param name="variableCollection">VariableCollection</param>
        /// <param name="processDataCollection">ProcessDataCollection</param>
        public UserInterface_t(XmlNode userInterfaceNode, VariableCollection_t variableCollection, ProcessDataCollection_t processDataCollection)
        {
            // First pass reads only the MenuCollection so it exists before any role set is built;
            // in a single pass a role set appearing before MenuCollection in the XML would receive
            // null. If the element repeats, the last one wins.
            foreach (XmlNode childNode in userInterfaceNode.ChildNodes)
            {
                if (childNode.LocalName.Equals(UserInterface_t.ElementMenuCollection))
                {
                    _menuCollection = new MenuCollection_t(childNode, variableCollection);
                }
            }

            foreach (XmlNode childNode in userInterfaceNode.ChildNodes)
            {
                if (childNode.LocalName.Equals(UserInterface_t.ElementMaintenanceRoleMenuSet))
                {
                    // Role sets are resolved against the menu collection read in the first pass.
                    _maintenanceRoleMenuSet = new MenuRole_t(childNode, MenuCollection);
                }
                else if (childNode.LocalName.Equals(UserInterface_t.ElementObserverRoleMenuSet))
                {
                    _observerRoleMenuSet = new MenuRole_t(childNode, MenuCollection);
                }
                else if (childNode.LocalName.Equals(UserInterface_t.ElementSpecialistRoleMenuSet))
                {
                    _specialistRoleMenuSet = new MenuRole_t(childNode, MenuCollection);
                }
                else if (childNode.LocalName.Equals("ProcessDataRefCollection"))
                {
                    // Process data references are matched against the already parsed
                    // ProcessDataCollection; this element is optional and is not checked
                    // afterwards.
                    _processDataRefCollection = new ProcessDataRefCollection_t(childNode, processDataCollection);
                }
            }

            // Required elements are checked only after both passes, so their position among the
            // children does not matter.
            if (MenuCollection == null)
            {
                throw new MissingMemberException(string.Format("The {0} is missing from the {1} node.", UserInterface_t.ElementMenuCollection, UserInterface_t.NodeName));
            }

            if (MaintenanceRoleMenuSet == null)
            {
                throw new MissingMemberException(string.Format("The {0} is missing from the {1} node.", UserInterface_t.ElementMaintenanceRoleMenuSet, UserInterface_t.NodeName));
            }

            if (ObserverRoleMenuSet == null)
            {
                throw new MissingMemberException(string.Format("The {0} is missing from the {1} node.", UserInterface_t.ElementObserverRoleMenuSet, UserInterface_t.NodeName));
            }

            if (SpecialistRoleMenuSet == null)
            {
                throw new MissingMemberException(string.Format("The {0} is missing from the {1} node.", UserInterface_t.ElementSpecialistRoleMenuSet, UserInterface_t.NodeName));
            }
        }
    }
}
