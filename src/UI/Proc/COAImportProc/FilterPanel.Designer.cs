namespace Erp.UI.Proc.COAImportProc
{
    public partial class FilterPanel : Ice.Lib.Framework.EpiBasePanel
    {

        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Infragistics Windows Form Designer.
        //Do not modify it using the code editor.
        internal Ice.Lib.Framework.EpiUltraGrid grdSegmentList;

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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("COASegmentList", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterPanel));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SegmentNbr");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SegmentName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AllowModify");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EntryControl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dynamic");
            grdSegmentList = new Ice.Lib.Framework.EpiUltraGrid();
            ((System.ComponentModel.ISupportInitialize)(grdSegmentList)).BeginInit();
            SuspendLayout();
            //
            // grdSegmentList
            //
            grdSegmentList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdSegmentList.BaseCurrencyCols = new string[0];
            grdSegmentList.Cursor = System.Windows.Forms.Cursors.Arrow;
            grdSegmentList.DisabledColumns = new string[0];
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 316;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 160;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
                ultraGridColumn1,
                ultraGridColumn2,
                ultraGridColumn3,
                ultraGridColumn4,
                ultraGridColumn5,
                ultraGridColumn6,
                ultraGridColumn7,
                ultraGridColumn8});
            grdSegmentList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            grdSegmentList.DisplayLayout.MaxBandDepth = 1;
            grdSegmentList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            grdSegmentList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            grdSegmentList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            grdSegmentList.DocCurrencyCols = new string[0];
            grdSegmentList.EpiAllowPaste = false;
            grdSegmentList.EpiAllowPasteInsert = false;
            grdSegmentList.EpiBinding = "COASegmentList";
            grdSegmentList.EpiGuid = "e361b606-8f16-48ac-b9c1-46f460d33e73";
            grdSegmentList.Location = new System.Drawing.Point(0, 0);
            grdSegmentList.Name = "grdSegmentList";
            grdSegmentList.PreserveColSettings = new string[0];
            grdSegmentList.Size = new System.Drawing.Size(497, 246);
            grdSegmentList.SyncWithCurrencyManager = false;
            grdSegmentList.TabIndex = 1;
            resources.ApplyResources(grdSegmentList, "grdSegmentList");
            grdSegmentList.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            //
            // FilterPanel
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(grdSegmentList);
            Name = "FilterPanel";
            Size = new System.Drawing.Size(497, 246);
            Controls.SetChildIndex(grdSegmentList, 0);
            ((System.ComponentModel.ISupportInitialize)(grdSegmentList)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
