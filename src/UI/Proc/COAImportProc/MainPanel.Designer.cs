namespace Erp.UI.Proc.COAImportProc
{
    public partial class MainPanel : Ice.Lib.Framework.EpiDockManagerPanel
    {
        public Erp.UI.Proc.COAImportProc.DocOptionsPanel DocOptionsPanel1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private Ice.Lib.Framework.EpiGroupBox grpFileOptions;
        private Ice.Lib.Framework.EpiTextBox txtDescr;
        private Ice.Lib.Framework.EpiLabel lblCOA;
        public Ice.Lib.Framework.EpiTextBox txtCOACode;
        public Ice.Lib.Framework.EpiTextBox txtImportFileName;
        public Ice.Lib.Framework.EpiButton btnImportFileName;
        public Ice.Lib.Framework.EpiShape shpExistingCOA;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            grpFileOptions = new Ice.Lib.Framework.EpiGroupBox();
            shpExistingCOA = new Ice.Lib.Framework.EpiShape();
            txtDescr = new Ice.Lib.Framework.EpiTextBox();
            lblCOA = new Ice.Lib.Framework.EpiLabel();
            txtCOACode = new Ice.Lib.Framework.EpiTextBox();
            txtImportFileName = new Ice.Lib.Framework.EpiTextBox();
            btnImportFileName = new Ice.Lib.Framework.EpiButton();
            DocOptionsPanel1 = new Erp.UI.Proc.COAImportProc.DocOptionsPanel();
            ((System.ComponentModel.ISupportInitialize)(baseDockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpFileOptions)).BeginInit();
            grpFileOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtDescr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtCOACode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtImportFileName)).BeginInit();
            SuspendLayout();
            //
            // baseDockManager
            //
            baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Top;
            baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Flat;
            baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            baseDockManager.UseDefaultContextMenus = true;
            //
            // dockableWindow3
            //
            dockableWindow3.Location = new System.Drawing.Point(0, 0);
            dockableWindow3.Name = "dockableWindow3";
            dockableWindow3.TabIndex = 51;
            //
            // grpFileOptions
            //
            grpFileOptions.Controls.Add(shpExistingCOA);
            grpFileOptions.Controls.Add(txtDescr);
            grpFileOptions.Controls.Add(lblCOA);
            grpFileOptions.Controls.Add(txtCOACode);
            grpFileOptions.Controls.Add(txtImportFileName);
            grpFileOptions.Controls.Add(btnImportFileName);
            grpFileOptions.EpiGuid = "cd2a8e61-6ff0-48a4-986e-f0927b262cc2";
            grpFileOptions.Location = new System.Drawing.Point(6, 14);
            grpFileOptions.Name = "grpFileOptions";
            grpFileOptions.Size = new System.Drawing.Size(690, 99);
            grpFileOptions.TabIndex = 0;
            //
            // shpExistingCOA
            //
            shpExistingCOA.DBColumn = null;
            resources.ApplyResources(shpExistingCOA, "shpExistingCOA");
            shpExistingCOA.EpiGuid = "0f7431ec-315a-41e4-bf6d-e29fa4b47b40";
            shpExistingCOA.EpiTransaction = null;
            shpExistingCOA.ImeMode = System.Windows.Forms.ImeMode.On;
            shpExistingCOA.Location = new System.Drawing.Point(517, 71);
            shpExistingCOA.Name = "shpExistingCOA";
            shpExistingCOA.Size = new System.Drawing.Size(157, 20);
            shpExistingCOA.Status = Ice.Lib.Framework.StatusTypes.Stop;
            shpExistingCOA.TabIndex = 17;
            shpExistingCOA.Visible = false;
            //
            // txtDescr
            //
            txtDescr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resources.ApplyResources(appearance1, "appearance1");
            txtDescr.Appearance = appearance1;
            txtDescr.AutoSize = false;
            txtDescr.DBColumn = "COADescription";
            txtDescr.EpiBinding = "ProcedureParam.COADescription";
            txtDescr.EpiGuid = "8cbe3857-0323-4495-8cfa-bcb05068d08a";
            txtDescr.EpiLabel = "lblCOA";
            txtDescr.Location = new System.Drawing.Point(350, 45);
            txtDescr.Name = "txtDescr";
            txtDescr.ReadOnly = true;
            txtDescr.Size = new System.Drawing.Size(324, 20);
            txtDescr.TabIndex = 4;
            //
            // lblCOA
            //
            resources.ApplyResources(appearance2, "appearance2");
            lblCOA.Appearance = appearance2;
            lblCOA.EpiGuid = "bccf4e20-bff6-4835-ae97-d071bbec3bed";
            lblCOA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            lblCOA.Location = new System.Drawing.Point(24, 45);
            lblCOA.Name = "lblCOA";
            lblCOA.Size = new System.Drawing.Size(197, 20);
            lblCOA.TabIndex = 2;
            resources.ApplyResources(lblCOA, "lblCOA");
            //
            // txtCOACode
            //
            resources.ApplyResources(appearance3, "appearance3");
            txtCOACode.Appearance = appearance3;
            txtCOACode.AutoSize = false;
            txtCOACode.DBColumn = "COACode";
            txtCOACode.EpiBinding = "ProcedureParam.COACode";
            txtCOACode.EpiGuid = "46567b2e-6bc0-4967-be35-a0ec6843838f";
            txtCOACode.EpiLabel = "lblCOA";
            txtCOACode.Location = new System.Drawing.Point(227, 45);
            txtCOACode.Name = "txtCOACode";
            txtCOACode.ReadOnly = true;
            txtCOACode.Size = new System.Drawing.Size(117, 20);
            txtCOACode.TabIndex = 3;
            //
            // txtImportFileName
            //
            txtImportFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resources.ApplyResources(appearance4, "appearance4");
            txtImportFileName.Appearance = appearance4;
            txtImportFileName.AutoSize = false;
            txtImportFileName.DBColumn = "ClientImportFileName";
            txtImportFileName.EpiBinding = "ProcedureParam.ClientImportFileName";
            txtImportFileName.EpiGuid = "103fb25a-dd6a-437e-b922-89f66e929089";
            txtImportFileName.EpiKeyField = true;
            txtImportFileName.EpiLabel = "btnImportFileName";
            txtImportFileName.Location = new System.Drawing.Point(227, 19);
            txtImportFileName.Name = "txtImportFileName";
            txtImportFileName.Size = new System.Drawing.Size(447, 21);
            txtImportFileName.TabIndex = 1;
            //
            // btnImportFileName
            //
            btnImportFileName.DBColumn = "BtnImportFileName";
            btnImportFileName.EpiBinding = "ProcedureParam.BtnImportFileName";
            btnImportFileName.EpiGuid = "827c0580-1ba8-4703-bc55-90511e1885bd";
            btnImportFileName.EpiKeyField = true;
            btnImportFileName.Location = new System.Drawing.Point(64, 17);
            btnImportFileName.Name = "btnImportFileName";
            btnImportFileName.Size = new System.Drawing.Size(157, 22);
            btnImportFileName.TabIndex = 0;
            resources.ApplyResources(btnImportFileName, "btnImportFileName");
            //
            // DocOptionsPanel1
            //
            DocOptionsPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            DocOptionsPanel1.AutoScroll = true;
            DocOptionsPanel1.EpiGuid = "bd3c2fca-7c2a-4725-b1c7-0183ecb77dcb";
            DocOptionsPanel1.EpiSelectedSheet = null;
            DocOptionsPanel1.Location = new System.Drawing.Point(3, 119);
            DocOptionsPanel1.Name = "DocOptionsPanel1";
            DocOptionsPanel1.Size = new System.Drawing.Size(700, 217);
            DocOptionsPanel1.TabIndex = 2;
            //
            // MainPanel
            //
            Controls.Add(grpFileOptions);
            Controls.Add(dockableWindow3);
            Controls.Add(DocOptionsPanel1);
            Name = "MainPanel";
            Size = new System.Drawing.Size(703, 351);
            Controls.SetChildIndex(DocOptionsPanel1, 0);
            Controls.SetChildIndex(dockableWindow3, 0);
            Controls.SetChildIndex(grpFileOptions, 0);
            ((System.ComponentModel.ISupportInitialize)(baseDockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpFileOptions)).EndInit();
            grpFileOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtDescr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtCOACode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtImportFileName)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
