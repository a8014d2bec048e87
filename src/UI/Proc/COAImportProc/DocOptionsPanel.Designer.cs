namespace Erp.UI.Proc.COAImportProc
{
    public partial class DocOptionsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("9d984def-7ac0-41bf-92c6-7f6965c89794"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("3ebb3c06-7b9c-4a17-aaeb-656b7c381c17"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("9d984def-7ac0-41bf-92c6-7f6965c89794"), 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocOptionsPanel));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("28eaa54e-6a8d-4327-b89f-b9d5ca1d448f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("9d984def-7ac0-41bf-92c6-7f6965c89794"), -1);
            this.optionsPanel1 = new Erp.UI.Proc.COAImportProc.OptionsPanel();
            this.filterPanel1 = new Erp.UI.Proc.COAImportProc.FilterPanel();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea2.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Flat;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane3.Control = this.optionsPanel1;
            dockableControlPane3.Key = "optionsPanel";
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(277, 48, 552, 296);
            dockableControlPane3.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane3, "dockableControlPane3");
            dockableControlPane4.Control = this.filterPanel1;
            dockableControlPane4.Key = "filterPanel";
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(36, 106, 585, 204);
            dockableControlPane4.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane4, "dockableControlPane4");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3,
            dockableControlPane4});
            dockAreaPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.Size = new System.Drawing.Size(698, 198);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(624, 164);
            baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            // 
            // optionsPanel1
            // 
            this.optionsPanel1.AutoScroll = true;
            this.optionsPanel1.EpiGuid = "74485d10-c44d-4e41-91d5-c61f37c844d8";
            this.optionsPanel1.Location = new System.Drawing.Point(0, 2);
            this.optionsPanel1.Name = "optionsPanel1";
            this.optionsPanel1.Size = new System.Drawing.Size(698, 172);
            this.optionsPanel1.TabIndex = 16;
            // 
            // filterPanel1
            // 
            this.filterPanel1.EpiGuid = "2477b4cb-6732-4105-8619-2ffe03833c2b";
            this.filterPanel1.Location = new System.Drawing.Point(0, 2);
            this.filterPanel1.Name = "filterPanel1";
            this.filterPanel1.Size = new System.Drawing.Size(698, 133);
            this.filterPanel1.TabIndex = 19;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.optionsPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(698, 174);
            this.dockableWindow1.TabIndex = 19;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.Add(this.dockableWindow1);
            this.windowDockingArea2.Controls.Add(this.dockableWindow2);
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea2.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.baseDockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(698, 198);
            this.windowDockingArea2.TabIndex = 18;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.filterPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 24);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(698, 135);
            this.dockableWindow2.TabIndex = 20;
            // 
            // DocOptionsPanel
            // 
            this.Controls.Add(this.windowDockingArea2);
            this.Name = "DocOptionsPanel";
            this.Size = new System.Drawing.Size(698, 198);
            this.Controls.SetChildIndex(this.windowDockingArea2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea2.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Methods


        #endregion
        public OptionsPanel optionsPanel1;
        public FilterPanel filterPanel1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
    }
}
