/*
 * Keeps a log, docked at the bottom of the window, of ISDU parameter requests and their outcomes,
 * shown in a three-column list of time, action and result. Callers on any thread call LogAction.
 * It builds an Action_t row at once and queues the list update onto the list view's GUI thread
 * through BeginInvoke. Each update adds the row, scrolls to it and rewrites the window title with
 * the current row count, emptying the list first once it holds more than MaxActionCount rows. The
 * constructor must run InitializeComponent before InitializeListView, because the columns whose
 * getters are set are created there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static SolvoTra.SerialInterfaceWrapper.IOL_enumerations;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    public class LogForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// The list is cleared only when its count exceeds this value, so it can reach 1001 rows;
        /// the 1002nd logged action clears it and becomes the only row.
        /// </summary>
        public const int MaxActionCount = 1000;

        private System.ComponentModel.IContainer components;
        private BrightIdeasSoftware.ObjectListView objectListViewActions;
        private BrightIdeasSoftware.OLVColumn olvColumnAction;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearLogToolStripMenuItem;
        private BrightIdeasSoftware.OLVColumn olvColumnResult;
        private BrightIdeasSoftware.OLVColumn olvColumnTime;

        public sealed class Action_t
        {
            public string ActionTime { get; set; }
            public string ActionDescription { get; set; }
            public string ActionResult { get; set; }

            public Action_t(string description, string result)
            {
                // The time is taken here, on the caller's thread, so it records when LogAction ran
                // rather than when the GUI thread later drew the row.
                this.ActionTime = DateTime.Now.ToLongTimeString();
                this.ActionDescription = description != null ? description : string.Empty;
                this.ActionResult = result != null ? result : string.Empty;
            }
        }

        /// <summary>
        /// Add action to LogForm objectListView in thread-safe manner.
        /// </summary>
        /// <param name="isduRequest">ISDU request to get action name.</param>
        /// <param name="requestState">State of action to get action result.</param>
        /// <param name="errorMessage">Error message to get action result.</param>
        public void LogAction(MainWindow.ISDUReq_t isduRequest, E_PARAM_REQUEST_STATE requestState, string errorMessage = "")
        {
            // Define action result message
            string actionResult = "Succeeded";
            // Any state other than FINISHED_ERROR or TIMEOUT is reported as Succeeded.
            if (requestState == E_PARAM_REQUEST_STATE.FINISHED_ERROR)
            {
                actionResult = string.Format("Failed ({0})", errorMessage);
            }
            else if (requestState == E_PARAM_REQUEST_STATE.TIMEOUT)
            {
                actionResult = "Timeouted";
            }
            
            // Create action object
            var action = new Action_t(isduRequest.ToString(), actionResult);

            // Action should be called required in GUI thread
            objectListViewActions.BeginInvoke(new Action(() =>
            {
                // Clear objects if limit has been reached
                if (objectListViewActions.Items.Count > MaxActionCount)
                {
                    objectListViewActions.ClearObjects();
                }

                objectListViewActions.AddObject(action);
                objectListViewActions.BuildList();
                objectListViewActions.EnsureModelVisible(action);

                // This runs inside the marshalled delegate, so the title is always set on the GUI
                // thread after the row count has changed.
                this.UpdateHeaderActionCount();                
            }));
        }

        /// <summary>
        /// Each getter casts the row object to Action_t, so only Action_t instances may be added to
        /// the list.
        /// </summary>
        private void InitializeListView()
        {            
            // Fill columns
            this.olvColumnTime.AspectGetter = delegate(object x) { return ((Action_t)x).ActionTime; };
            this.olvColumnAction.AspectGetter = delegate(object x) { return ((Action_t)x).ActionDescription; };
            this.olvColumnResult.AspectGetter = delegate(object x) { return ((Action_t)x).ActionResult; };
        }

        private void UpdateHeaderActionCount()
        {
            this.Text = string.Format("Action Log ({0})", objectListViewActions.Items.Count.ToString());
        }

        public LogForm()
        {
            InitializeComponent();
            InitializeListView();
        }

        private void clearLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            objectListViewActions.ClearObjects();
            // This line needed for proper re-drawing of empty objectListView
            objectListViewActions.BuildList();
            this.UpdateHeaderActionCount();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogForm));
            this.objectListViewActions = new BrightIdeasSoftware.ObjectListView();
            this.olvColumnAction = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.olvColumnResult = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnTime = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewActions)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // objectListViewActions
            // 
            this.objectListViewActions.AllColumns.Add(this.olvColumnTime);
            this.objectListViewActions.AllColumns.Add(this.olvColumnAction);
            this.objectListViewActions.AllColumns.Add(this.olvColumnResult);
            this.objectListViewActions.CellEditUseWholeCell = false;
            this.objectListViewActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnTime,
            this.olvColumnAction,
            this.olvColumnResult});
            this.objectListViewActions.ContextMenuStrip = this.contextMenuStrip1;
            this.objectListViewActions.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewActions.GridLines = true;
            this.objectListViewActions.HeaderMaximumHeight = 20;
            this.objectListViewActions.HeaderMinimumHeight = 20;
            this.objectListViewActions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewActions.Location = new System.Drawing.Point(0, 0);
            this.objectListViewActions.Name = "objectListViewActions";
            this.objectListViewActions.RowHeight = 16;
            this.objectListViewActions.ShowGroups = false;
            this.objectListViewActions.Size = new System.Drawing.Size(786, 333);
            this.objectListViewActions.TabIndex = 11;
            this.objectListViewActions.UseCompatibleStateImageBehavior = false;
            this.objectListViewActions.UseHotItem = true;
            this.objectListViewActions.UseTranslucentHotItem = true;
            this.objectListViewActions.View = System.Windows.Forms.View.Details;
            // 
            // olvColumnAction
            // 
            this.olvColumnAction.Text = "Action";
            this.olvColumnAction.Width = 562;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearLogToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(122, 26);
            // 
            // clearLogToolStripMenuItem
            // 
            this.clearLogToolStripMenuItem.Name = "clearLogToolStripMenuItem";
            this.clearLogToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.clearLogToolStripMenuItem.Text = "Clear log";
            this.clearLogToolStripMenuItem.Click += new System.EventHandler(this.clearLogToolStripMenuItem_Click);
            // 
            // olvColumnResult
            // 
            this.olvColumnResult.Text = "Result";
            this.olvColumnResult.Width = 120;
            // 
            // olvColumnTime
            // 
            this.olvColumnTime.Text = "Time";
            this.olvColumnTime.Width = 98;
            // 
            // LogForm
            // 
            this.ClientSize = new System.Drawing.Size(786, 333);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.objectListViewActions);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide;
            this.Text = "Action Log (0)";
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewActions)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
