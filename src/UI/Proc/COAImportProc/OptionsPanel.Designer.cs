namespace Erp.UI.Proc.COAImportProc
{
    partial class OptionsPanel : Ice.Lib.Framework.EpiBasePanel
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.grpOptions = new Ice.Lib.Framework.EpiGroupBox();
            this.cboImportMode = new Ice.Lib.Framework.EpiUltraCombo();
            this.cboInpDateFormat = new Ice.Lib.Framework.EpiUltraCombo();
            this.lblInpDateFormat = new Ice.Lib.Framework.EpiLabel();
            this.lblImportMode = new Ice.Lib.Framework.EpiLabel();
            this.btnRunImport = new Ice.Lib.Framework.EpiButton();
            this.chkIncludeGLAccounts = new Ice.Lib.Framework.EpiCheckBox();
            this.lblIncludeGLAccounts = new Ice.Lib.Framework.EpiLabel();
            this.IncludeSegValues = new Ice.Lib.Framework.EpiCheckBox();
            this.lblIncludeSegValues = new Ice.Lib.Framework.EpiLabel();
            this.chkIncludeCOAStructure = new Ice.Lib.Framework.EpiCheckBox();
            this.lblIncludeCOAStructure = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboImportMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInpDateFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeGLAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeSegValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeCOAStructure)).BeginInit();
            this.SuspendLayout();
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.cboImportMode);
            this.grpOptions.Controls.Add(this.cboInpDateFormat);
            this.grpOptions.Controls.Add(this.lblInpDateFormat);
            this.grpOptions.Controls.Add(this.lblImportMode);
            this.grpOptions.Controls.Add(this.btnRunImport);
            this.grpOptions.Controls.Add(this.chkIncludeGLAccounts);
            this.grpOptions.Controls.Add(this.lblIncludeGLAccounts);
            this.grpOptions.Controls.Add(this.IncludeSegValues);
            this.grpOptions.Controls.Add(this.lblIncludeSegValues);
            this.grpOptions.Controls.Add(this.chkIncludeCOAStructure);
            this.grpOptions.Controls.Add(this.lblIncludeCOAStructure);
            this.grpOptions.EpiGuid = "a2ba8cfd-a192-4bfc-9d9d-0e03170b7e96";
            this.grpOptions.Location = new System.Drawing.Point(3, 3);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(690, 165);
            this.grpOptions.TabIndex = 0;
            // 
            // cboImportMode
            // 
            this.cboImportMode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboImportMode.DBColumn = "ImportMode";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboImportMode.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cboImportMode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cboImportMode.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboImportMode.EpiBinding = "ProcedureParam.ImportMode";
            this.cboImportMode.EpiFieldName = "ImportMode";
            this.cboImportMode.EpiGuid = "5d4ef504-217b-420f-b3c9-cfcdd07e1726";
            this.cboImportMode.EpiLabel = "lblImportMode";
            this.cboImportMode.EpiTableName = "COAImportProcParam";
            this.cboImportMode.Location = new System.Drawing.Point(229, 97);
            this.cboImportMode.Name = "cboImportMode";
            this.cboImportMode.RetrieveOnActivate = false;
            this.cboImportMode.Size = new System.Drawing.Size(136, 22);
            this.cboImportMode.TabIndex = 8;
            // 
            // cboInpDateFormat
            // 
            this.cboInpDateFormat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboInpDateFormat.DBColumn = "InpDateFormat";
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cboInpDateFormat.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cboInpDateFormat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cboInpDateFormat.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboInpDateFormat.EpiBinding = "ProcedureParam.InpDateFormat";
            this.cboInpDateFormat.EpiFieldName = "InpDateFormat";
            this.cboInpDateFormat.EpiGuid = "d160e729-a13c-4ddb-92c3-d00a3839a683";
            this.cboInpDateFormat.EpiLabel = "lblInpDateFormat";
            this.cboInpDateFormat.EpiTableName = "COAImportProcParam";
            this.cboInpDateFormat.Location = new System.Drawing.Point(229, 123);
            this.cboInpDateFormat.Name = "cboInpDateFormat";
            this.cboInpDateFormat.RetrieveOnActivate = false;
            this.cboInpDateFormat.Size = new System.Drawing.Size(136, 22);
            this.cboInpDateFormat.TabIndex = 10;
            // 
            // lblInpDateFormat
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblInpDateFormat.Appearance = appearance1;
            this.lblInpDateFormat.EpiGuid = "7b0c2b3e-a5d9-46da-909c-cd5adcf00d4b";
            this.lblInpDateFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblInpDateFormat.Location = new System.Drawing.Point(55, 123);
            this.lblInpDateFormat.Name = "lblInpDateFormat";
            this.lblInpDateFormat.Size = new System.Drawing.Size(168, 20);
            this.lblInpDateFormat.TabIndex = 9;
            resources.ApplyResources(this.lblInpDateFormat, "lblInpDateFormat");
            // 
            // lblImportMode
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblImportMode.Appearance = appearance2;
            this.lblImportMode.EpiGuid = "df813ab8-bcf5-4b9d-a228-dcbfa84e1242";
            this.lblImportMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblImportMode.Location = new System.Drawing.Point(8, 97);
            this.lblImportMode.Name = "lblImportMode";
            this.lblImportMode.Size = new System.Drawing.Size(215, 20);
            this.lblImportMode.TabIndex = 7;
            resources.ApplyResources(this.lblImportMode, "lblImportMode");
            // 
            // btnRunImport
            // 
            this.btnRunImport.DBColumn = "BtnRunImport";
            this.btnRunImport.EpiBinding = "ProcedureParam.BtnRunImport";
            this.btnRunImport.EpiGuid = "5b0216cc-aa4c-473b-a7d0-fd6c77ce5cc1";
            this.btnRunImport.Location = new System.Drawing.Point(517, 121);
            this.btnRunImport.Name = "btnRunImport";
            this.btnRunImport.Size = new System.Drawing.Size(157, 22);
            this.btnRunImport.TabIndex = 11;
            resources.ApplyResources(this.btnRunImport, "btnRunImport");
            // 
            // chkIncludeGLAccounts
            // 
            this.chkIncludeGLAccounts.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkIncludeGLAccounts.DBColumn = "IncludeGLAccounts";
            this.chkIncludeGLAccounts.EpiBinding = "ProcedureParam.IncludeGLAccounts";
            this.chkIncludeGLAccounts.EpiGuid = "5761457e-7905-43fc-9bb1-3393882630e5";
            this.chkIncludeGLAccounts.EpiLabel = "lblIncludeGLAccounts";
            this.chkIncludeGLAccounts.Location = new System.Drawing.Point(229, 74);
            this.chkIncludeGLAccounts.Name = "chkIncludeGLAccounts";
            this.chkIncludeGLAccounts.Size = new System.Drawing.Size(16, 17);
            this.chkIncludeGLAccounts.TabIndex = 5;
            // 
            // lblIncludeGLAccounts
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblIncludeGLAccounts.Appearance = appearance3;
            this.lblIncludeGLAccounts.EpiGuid = "cc0655ac-6262-4db3-ac55-5fc02cb1cf83";
            this.lblIncludeGLAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIncludeGLAccounts.Location = new System.Drawing.Point(8, 71);
            this.lblIncludeGLAccounts.Name = "lblIncludeGLAccounts";
            this.lblIncludeGLAccounts.Size = new System.Drawing.Size(215, 20);
            this.lblIncludeGLAccounts.TabIndex = 4;
            resources.ApplyResources(this.lblIncludeGLAccounts, "lblIncludeGLAccounts");
            // 
            // IncludeSegValues
            // 
            this.IncludeSegValues.BackColorInternal = System.Drawing.Color.Transparent;
            this.IncludeSegValues.DBColumn = "IncludeSegValues";
            this.IncludeSegValues.EpiBinding = "ProcedureParam.IncludeSegValues";
            this.IncludeSegValues.EpiGuid = "8adbfdb2-9544-4572-b5bb-52e7623d5bcb";
            this.IncludeSegValues.EpiLabel = "lblIncludeSegValues";
            this.IncludeSegValues.Location = new System.Drawing.Point(229, 48);
            this.IncludeSegValues.Name = "IncludeSegValues";
            this.IncludeSegValues.Size = new System.Drawing.Size(16, 17);
            this.IncludeSegValues.TabIndex = 3;
            // 
            // lblIncludeSegValues
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblIncludeSegValues.Appearance = appearance4;
            this.lblIncludeSegValues.EpiGuid = "39860de1-a3a0-4500-b0c7-04a3b0e0ee2d";
            this.lblIncludeSegValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIncludeSegValues.Location = new System.Drawing.Point(8, 45);
            this.lblIncludeSegValues.Name = "lblIncludeSegValues";
            this.lblIncludeSegValues.Size = new System.Drawing.Size(215, 20);
            this.lblIncludeSegValues.TabIndex = 2;
            resources.ApplyResources(this.lblIncludeSegValues, "lblIncludeSegValues");
            // 
            // chkIncludeCOAStructure
            // 
            this.chkIncludeCOAStructure.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkIncludeCOAStructure.DBColumn = "IncludeCOAStructure";
            this.chkIncludeCOAStructure.EpiBinding = "ProcedureParam.IncludeCOAStructure";
            this.chkIncludeCOAStructure.EpiGuid = "7f8f9583-491e-46c6-9340-612abb000834";
            this.chkIncludeCOAStructure.EpiLabel = "lblIncludeCOAStructure";
            this.chkIncludeCOAStructure.Location = new System.Drawing.Point(229, 22);
            this.chkIncludeCOAStructure.Name = "chkIncludeCOAStructure";
            this.chkIncludeCOAStructure.Size = new System.Drawing.Size(16, 17);
            this.chkIncludeCOAStructure.TabIndex = 1;
            // 
            // lblIncludeCOAStructure
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblIncludeCOAStructure.Appearance = appearance5;
            this.lblIncludeCOAStructure.EpiGuid = "e411526f-0fac-47cd-af40-f2a892568a79";
            this.lblIncludeCOAStructure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblIncludeCOAStructure.Location = new System.Drawing.Point(8, 19);
            this.lblIncludeCOAStructure.Name = "lblIncludeCOAStructure";
            this.lblIncludeCOAStructure.Size = new System.Drawing.Size(215, 20);
            this.lblIncludeCOAStructure.TabIndex = 0;
            resources.ApplyResources(this.lblIncludeCOAStructure, "lblIncludeCOAStructure");
            // 
            // OptionsPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpOptions);
            this.Name = "OptionsPanel";
            this.Size = new System.Drawing.Size(702, 171);
            this.Controls.SetChildIndex(this.grpOptions, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboImportMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInpDateFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeGLAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeSegValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeCOAStructure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ice.Lib.Framework.EpiGroupBox grpOptions;
        private Ice.Lib.Framework.EpiCheckBox chkIncludeCOAStructure;
        private Ice.Lib.Framework.EpiLabel lblIncludeCOAStructure;
        private Ice.Lib.Framework.EpiCheckBox chkIncludeGLAccounts;
        private Ice.Lib.Framework.EpiLabel lblIncludeGLAccounts;
        private Ice.Lib.Framework.EpiCheckBox IncludeSegValues;
        private Ice.Lib.Framework.EpiLabel lblIncludeSegValues;
        public Ice.Lib.Framework.EpiButton btnRunImport;
        public Ice.Lib.Framework.EpiUltraCombo cboInpDateFormat;
        private Ice.Lib.Framework.EpiLabel lblInpDateFormat;
        private Ice.Lib.Framework.EpiLabel lblImportMode;
        public Ice.Lib.Framework.EpiUltraCombo cboImportMode;
    }
}
