/*
 * Runs the COA import procedure window around the transaction passed to its constructor. The
 * constructor hands the transaction a status bar panel and subscribes to its ExistingCOA and
 * EnableImportMode events, which switch an indicator shape and the import mode combo. Dispose
 * removes those subscriptions. Toolbar clicks go through OnClickMiscTool, which runs "Generate"
 * and refreshes. OnFormLoaded loads initial data, then may overlay parameters taken from a process
 * task or an agent schedule, depending on the launch options. Users cannot add, delete or paste
 * rows in the segment list grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.Report;

namespace Erp.UI.Proc.COAImportProc
{
	/// <summary>
	/// Desc: Procedure for COA Import
	/// </summary>
	public class ProcedureForm : EpiBaseForm
	{
		/// <summary>
		/// Only the panel keyed "sbpStatus" is handed to the transaction as its status panel; the
		/// others show company, date and time.
		/// </summary>
		Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsManager baseToolbarsManager;
		Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
		private System.ComponentModel.IContainer components;
		private EpiRetrievalSequencer retrieverSet;
        private MainPanel mainPanel1;
        
        //Includes Data Adapters
        private Transaction trans; 
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.AutoHideControl _ReportFormAutoHideControl;
	
		

		// This constructor is used when the program is used as a plug-in.
		//**********************************
		// Do not modify this constructor
		public ProcedureForm(Ice.Lib.Framework.Win2WebArgs args)
		{
			// Visual Designer Call
			InitializeComponent();                   
		}
		//**********************************

		// This constructor is not used.  It is only here to provide for retrocompatibility with
		// previous progress versions
		public ProcedureForm(Ice.Lib.Framework.EpiTransaction iTrans) : base (iTrans)
		{
			// Visual Designer Call
			InitializeComponent();
			                    
            //Set page table
			trans = (Transaction)iTrans;
			
            // Set the epibasetransaction's statusbar
            trans.StatusPanel = baseStatusBar.Panels["sbpStatus"];

            // Set toolbar-related properties
			SetupToolbarImages(baseToolbarsManager);

			// Opens the "selection" sheet, the same sheet the designer sets as EpiSelectedSheet,
			// so the form always starts on it.
			mainPanel1.ActivateSheet("selection");

			// create a data retriever object, this allows the define
			//  a sequence of data to be retireved automatically as a
			// background process.
			retrieverSet = new EpiRetrievalSequencer(trans);
			
			//set event listeners\

            #region SystemEvents
			trans.EnableImportMode += new Transaction.EnableImportModeHandler(trans_EnableImportMode);
			// Each subscription made here has a matching removal in Dispose.
			trans.ExistingCOA += new Transaction.ExistingCOAHandler(trans_ExistingCOA);
			// Both grid handlers cancel the action, so the segment list keeps the rows the
			// transaction supplies.
			mainPanel1.DocOptionsPanel1.filterPanel1.grdSegmentList.BeforeRowInsert +=new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(grdSegmentList_BeforeRowInsert);
			mainPanel1.DocOptionsPanel1.filterPanel1.grdSegmentList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(grdSegmentList_BeforeRowsDeleted);
			#endregion
            
        }

		/// <summary>
		/// hideEpiShape sets only visibility; existingCOA sets everything else. With true, the
		/// shape gets Changed status and the "UpdateExistingCOA" caption, and the import mode combo
		/// can be edited. With false, it gets None status and the "CreateNewCOA" caption, and the
		/// combo is locked. OnClickClear passes (false, true), which hides the shape and locks the
		/// combo.
		/// </summary>
		private void trans_ExistingCOA(bool existingCOA, bool hideEpiShape)
		{
			mainPanel1.shpExistingCOA.Visible = !hideEpiShape;
			if (existingCOA == true)
			{
				this.mainPanel1.shpExistingCOA.Status = StatusTypes.Changed;
				this.mainPanel1.shpExistingCOA.EnabledCaption = EpiString.GetString("UpdateExistingCOA");
				mainPanel1.DocOptionsPanel1.optionsPanel1.cboImportMode.ReadOnly = false;
			}
			else
			{
				this.mainPanel1.shpExistingCOA.EnabledCaption = EpiString.GetString("CreateNewCOA");
				mainPanel1.shpExistingCOA.Status = StatusTypes.None;
				mainPanel1.DocOptionsPanel1.optionsPanel1.cboImportMode.ReadOnly = true;
			}

		}

		/// <summary>
		/// Unhooks the form's handlers before the components and base are disposed, so the
		/// transaction and grid no longer call into this form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			   try
			   {
                    #region Remove Event Listeners

				    // A new delegate with the same target and method equals the one added earlier,
				    // so -= removes that original subscription.
				    trans.EnableImportMode -= new Transaction.EnableImportModeHandler(trans_EnableImportMode);
				    this.Load -= new EventHandler(ReportForm_Load);
					mainPanel1.DocOptionsPanel1.filterPanel1.grdSegmentList.BeforeRowInsert -=new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(grdSegmentList_BeforeRowInsert);
					mainPanel1.DocOptionsPanel1.filterPanel1.grdSegmentList.BeforeRowsDeleted -=new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(grdSegmentList_BeforeRowsDeleted);
					trans.ExistingCOA -= new Transaction.ExistingCOAHandler(trans_ExistingCOA);

                    #endregion
			   }
			   catch
			   {
					// Any exception while unsubscribing is shown with the form's name, and
					// disposal still goes on to components and base.
					EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
			   }
			   
			   if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcedureForm));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool EditMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool ViewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool FavoritesMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool ToolsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool ActionsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool HelpMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool GenerateTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool SubmitTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SubmitTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SubmitTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExitTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SubmitTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("b97c0af4-6ed5-4d5b-ada5-2941b8c15b25"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c275f8f4-51c0-43c4-b71d-c8304aa72e32"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b97c0af4-6ed5-4d5b-ada5-2941b8c15b25"), -1);
            this.mainPanel1 = new Erp.UI.Proc.COAImportProc.MainPanel();
            this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ReportForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ReportFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            //
            // mainPanel1
            //
            this.mainPanel1.AutoScroll = true;
            this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.EpiGuid = "fe82f215-6e19-44e7-82b2-1879488843ef";
            this.mainPanel1.EpiSelectedSheet = "selection";
            this.mainPanel1.Location = new System.Drawing.Point(0, 18);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(707, 336);
            this.mainPanel1.TabIndex = 0;
            //
            // baseStatusBar
            //
            this.baseStatusBar.Location = new System.Drawing.Point(0, 407);
            this.baseStatusBar.Name = "baseStatusBar";
            ultraStatusPanel1.Key = "sbpStatus";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Adjustable;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel2.Key = "sbpCompany";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
            ultraStatusPanel3.Key = "sbpDate";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel4.Key = "sbpTime";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
            this.baseStatusBar.Size = new System.Drawing.Size(707, 20);
            this.baseStatusBar.TabIndex = 0;
            //
            // baseToolbarsManager
            //
            this.baseToolbarsManager.DesignerFlags = 1;
            this.baseToolbarsManager.DockWithinContainer = this;
            this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
            this.baseToolbarsManager.ShowFullMenusDelay = 500;
            MainMenu.DockedColumn = 0;
            MainMenu.DockedRow = 0;
            MainMenu.FloatingLocation = new System.Drawing.Point(36, 165);
            MainMenu.FloatingSize = new System.Drawing.Size(221, 20);
            MainMenu.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            FileMenu,
            EditMenu,
            ViewMenu,
            FavoritesMenu,
            ToolsMenu,
            ActionsMenu,
            HelpMenu});
            MainMenu.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(MainMenu, "ultraToolbar1");
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 1;
            ultraToolbar1.FloatingSize = new System.Drawing.Size(188, 22);
            GenerateTool.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            GenerateTool,
            SubmitTool});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar2");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar3");
            ultraToolbar2.Visible = false;
            this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainMenu,
            ultraToolbar1,
            ultraToolbar2});
            popupMenuTool4.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(popupMenuTool4.SharedPropsInternal, "popupMenuTool7.SharedPropsInternal");
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            ExitTool});
            popupMenuTool4.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool3.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(popupMenuTool3.SharedPropsInternal, "popupMenuTool8.SharedPropsInternal");
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4});
            popupMenuTool3.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool9.SharedPropsInternal");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5});
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            appearance34.Image = 0;
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance34;
            appearance40.Image = 0;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance30.Image = 2;
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            appearance45.Image = 2;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.SharedPropsInternal.Enabled = false;
            buttonTool10.SharedPropsInternal.Visible = false;
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            appearance49.Image = 3;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance49;
            appearance50.Image = 3;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            appearance10.Image = 4;
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            appearance55.Image = 4;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
            buttonTool13.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            buttonTool13.ForceApplyResources = "SharedPropsInternal";
            appearance1.Image = 5;
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance56.Image = 5;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = 6;
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance57.Image = 6;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
            resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool15.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            buttonTool15.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = 8;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance19.Image = 8;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            appearance61.Image = 7;
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance61;
            appearance63.Image = 7;
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance63;
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            buttonTool18.SharedPropsInternal.Visible = false;
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
            stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool8,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool23.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            buttonTool23.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool26.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            buttonTool27.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            buttonTool28.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool29.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool29.ForceApplyResources = "SharedPropsInternal";
            appearance17.Image = resources.GetObject("appearance17.Image");
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool30.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool30.SharedPropsInternal.Visible = false;
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool31.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            resources.ApplyResources(controlContainerTool3.SharedPropsInternal, "controlContainerTool1.SharedPropsInternal");
            controlContainerTool3.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool13.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(popupMenuTool13.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
            popupMenuTool13.SharedPropsInternal.Visible = false;
            popupMenuTool13.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool14.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(popupMenuTool14.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
            popupMenuTool14.SharedPropsInternal.Visible = false;
            popupMenuTool14.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool15.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popupMenuTool15.SharedPropsInternal.Visible = false;
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool32.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            buttonTool32.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool32.SharedPropsInternal");
            buttonTool33.SharedPropsInternal.Visible = false;
            buttonTool33.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool33.SharedPropsInternal");
            buttonTool34.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool17.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(popupMenuTool17.SharedPropsInternal, "popupMenuTool14.SharedPropsInternal");
            popupMenuTool17.ForceApplyResources = "SharedPropsInternal";
            this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool4,
            popupMenuTool3,
            popupMenuTool1,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            popupMenuTool2,
            buttonTool23,
            stateButtonTool2,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            popupMenuTool10,
            controlContainerTool3,
            popupMenuTool13,
            popupMenuTool14,
            popupMenuTool15,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            popupMenuTool17});
            //
            // _ReportForm_Toolbars_Dock_Area_Left
            //
            this._ReportForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ReportForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ReportForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
            this._ReportForm_Toolbars_Dock_Area_Left.Name = "_ReportForm_Toolbars_Dock_Area_Left";
            this._ReportForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 359);
            this._ReportForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
            //
            // _ReportForm_Toolbars_Dock_Area_Right
            //
            this._ReportForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ReportForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ReportForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(707, 48);
            this._ReportForm_Toolbars_Dock_Area_Right.Name = "_ReportForm_Toolbars_Dock_Area_Right";
            this._ReportForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 359);
            this._ReportForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
            //
            // _ReportForm_Toolbars_Dock_Area_Top
            //
            this._ReportForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ReportForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ReportForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ReportForm_Toolbars_Dock_Area_Top.Name = "_ReportForm_Toolbars_Dock_Area_Top";
            this._ReportForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(707, 48);
            this._ReportForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
            //
            // _ReportForm_Toolbars_Dock_Area_Bottom
            //
            this._ReportForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ReportForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ReportForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 407);
            this._ReportForm_Toolbars_Dock_Area_Bottom.Name = "_ReportForm_Toolbars_Dock_Area_Bottom";
            this._ReportForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(707, 0);
            this._ReportForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
            //
            // baseDockManager
            //
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.mainPanel1;
            dockableControlPane1.Key = "MainPanel";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(16, 24, 504, 192);
            dockableControlPane1.Size = new System.Drawing.Size(568, 307);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(707, 354);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.baseDockManager.HostControl = this;
            this.baseDockManager.ShowCloseButton = false;
            //
            // _ReportFormUnpinnedTabAreaLeft
            //
            this._ReportFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ReportFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 48);
            this._ReportFormUnpinnedTabAreaLeft.Name = "_ReportFormUnpinnedTabAreaLeft";
            this._ReportFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
            this._ReportFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 359);
            this._ReportFormUnpinnedTabAreaLeft.TabIndex = 6;
            //
            // _ReportFormUnpinnedTabAreaRight
            //
            this._ReportFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ReportFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(707, 48);
            this._ReportFormUnpinnedTabAreaRight.Name = "_ReportFormUnpinnedTabAreaRight";
            this._ReportFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
            this._ReportFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 359);
            this._ReportFormUnpinnedTabAreaRight.TabIndex = 7;
            //
            // _ReportFormUnpinnedTabAreaTop
            //
            this._ReportFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ReportFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 48);
            this._ReportFormUnpinnedTabAreaTop.Name = "_ReportFormUnpinnedTabAreaTop";
            this._ReportFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
            this._ReportFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(707, 0);
            this._ReportFormUnpinnedTabAreaTop.TabIndex = 8;
            //
            // _ReportFormUnpinnedTabAreaBottom
            //
            this._ReportFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ReportFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 407);
            this._ReportFormUnpinnedTabAreaBottom.Name = "_ReportFormUnpinnedTabAreaBottom";
            this._ReportFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
            this._ReportFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(707, 0);
            this._ReportFormUnpinnedTabAreaBottom.TabIndex = 9;
            //
            // _ReportFormAutoHideControl
            //
            this._ReportFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._ReportFormAutoHideControl.Name = "_ReportFormAutoHideControl";
            this._ReportFormAutoHideControl.Owner = this.baseDockManager;
            this._ReportFormAutoHideControl.TabIndex = 10;
            //
            // windowDockingArea1
            //
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 48);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(707, 359);
            this.windowDockingArea1.TabIndex = 36;
            //
            // dockableWindow1
            //
            this.dockableWindow1.Controls.Add(this.mainPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(707, 354);
            this.dockableWindow1.TabIndex = 41;
            //
            // ProcedureForm
            //
            this.ClientSize = new System.Drawing.Size(707, 427);
            this.Controls.Add(this._ReportFormAutoHideControl);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._ReportFormUnpinnedTabAreaTop);
            this.Controls.Add(this._ReportFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._ReportFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._ReportFormUnpinnedTabAreaRight);
            this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.baseStatusBar);
            this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Top);
            this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
            this.Name = "ProcedureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(ReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
		
		
		/// <summary>
		/// The main entry point for the application. Should not be used in this
		/// context.  This application target is only to be used as a plug-in for
		/// the host framework.
		/// </summary>
		[STAThread()]
		public static void Main()
		{
            // The form runs only when a host framework creates it, so the entry point does
            // nothing.
            ;
		}

		//inherited events
		private void GetNew()
		{
		}

		// Description: Fire when the user wants to create a new data record.
		//
		// Notes:  none
		protected override void OnClickNew(string newButtonText)
		{
 
		}
		protected override void OnClickNew()
		{
			
		}
		

		// Description: Fire when the user wants to save the current data
		//this function's purpose is to update any data that may have been changed.
		//
		// Notes:  none
		private void UpdateData()
		{
            
        }

        private void Undo()
		{
 
		}
		protected override void OnClickUndo()
		{
			Undo();
		}
		/// <summary>
		/// UpdateData is empty, and any exception from it is discarded, so Save has no visible
		/// effect.
		/// </summary>
		protected override void OnClickSave()
		{
            try
            {
                UpdateData();
            }
            catch
            {
            }
		}


		// Description: Fires when the user wants to find a record
		// Notes:  it is for the use of Search methods exclusively
		protected override void OnClickSearch(SearchOptions options)
		{
			
            // Makes the search return rows as a dataset.
            try
            {
                //Note: standard will be dataview, but for non HSA the search is based entirely on proc table
                options.DataSetMode = Ice.Lib.Searches.DataSetMode.RowsDataSet;
            }
            catch
            {
            }
		}
		protected override void OnClickDelete()
		{
            try
            {
                // Errors from the transaction's delete are shown in an exception box, and the form
                // stays open.
                this.trans.Delete();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
		}


		// Description: fired when user clears the content from the form, reinitializes variables
		override protected void OnClickClear()
		{
            try
            {

                // The order is: clear filter data, get fresh parameters, then reload initial data.
                // After that, focus moves to the file name box and the indicator goes back to its
                // hidden create-new state.
                trans.ClearFilterData();
                trans.GetNewParameters();
                trans.InitialData();
                this.mainPanel1.txtImportFileName.Focus();
                trans_ExistingCOA(false, true);
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }


		}
		

		/// <summary>
		/// After the base display update, SetupCombos notifies the report parameter view of its
		/// current row and column.
		/// </summary>
		override protected void SetDisplay()
		{
			base.SetDisplay();
			SetupCombos();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The close event is recorded before base.OnClosing runs. If a BusinessObjectException
			// comes up during closing, the close is cancelled and the window stays open.
			this.trans.SetCurrentEvent(TransactionEvent.OnWindowClose);
			try
			{
				base.OnClosing(e);
			}
			catch (Ice.Common.BusinessObjectException)
			{
				e.Cancel = true;
			}
		}

		#region " Non toolbar-type events "
		/// <summary>
		/// Wired in InitializeComponent. It leaves Submit as the only visible run action and gives
		/// it the "GenerateOnly" image. ProcessTool is not one of the tools InitializeComponent
		/// adds; it is looked up here after AdjustReportToolBar.
		/// </summary>
		private void ReportForm_Load(object sender, EventArgs e)
		{
			EpiReportFunctions.AdjustReportToolBar(baseToolbarsManager);
			baseToolbarsManager.Tools["PrintTool"].SharedProps.Visible = false;
			baseToolbarsManager.Tools["PrintPreviewTool"].SharedProps.Visible = false;
			baseToolbarsManager.Tools["GenerateTool"].SharedProps.Visible = false;
			baseToolbarsManager.Tools["SubmitTool"].SharedProps.Visible = true;
			baseToolbarsManager.Tools["ActionsMenu"].SharedProps.Visible = false;
			baseToolbarsManager.Tools["ProcessTool"].SharedProps.Visible = false;
			setToolImage(baseToolbarsManager.Tools["SubmitTool"], "GenerateOnly", true);
		}


		private void SetupCombos()
		{
            trans.ReportParmsView.Notify(new EpiNotifyArgs(this, trans.ReportParmsView.Row, trans.ReportParmsView.Column));
		}
        
		//report toolbar button events
		protected override void OnClickMiscTool(string ToolKey)
		{
			// GenerateTool and SubmitTool take the same path. The "Submitting" status text stays
			// up only while RunDirect runs, and RefreshAfterSubmit runs after the using block has
			// ended. ProcessTool saves the process task. The base handler runs for every key,
			// including keys not listed here.
			switch (ToolKey)
			{
				case "GenerateTool":
				case "SubmitTool":
                    using (trans.PushDisposableStatusText(EpiString.GetString("Submitting"), true))
					{
						trans.RunDirect("Generate");
					}

					trans.RefreshAfterSubmit();
					break;
				case "ProcessTool":
					trans.SaveProcessTask();
					break;
			}
			base.OnClickMiscTool(ToolKey);
		}

		#endregion "Non toolbar-type events"

		protected override void OnFormLoad()
		{
			base.OnFormLoad();
		}

		/// <summary>
		/// Initial data loads first, so parameters from a process task or an agent schedule overlay
		/// the defaults. If the launch options are null or of another type, the defaults stay as
		/// they are. Paste is turned off after base.OnFormLoaded.
		/// </summary>
		protected override void OnFormLoaded()
		{
			trans.InitialData();
			if ((this.LaunchFormOpts != null) && (this.LaunchFormOpts is ProcessArgs))
			{
				ProcessArgs args = (ProcessArgs)this.LaunchFormOpts;
				trans.GetParamTaskDef(args.processCompany, args.processSystemCode, args.processID, args.taskNum);
			}
			else if ((this.LaunchFormOpts != null) && (this.LaunchFormOpts is ReportArgs))
			{
				ReportArgs rptargs = (ReportArgs)this.LaunchFormOpts;
				trans.GetParamsFromAgent(rptargs.agentID, rptargs.angetSchedNum, rptargs.agentTaskNum);
			}
            base.OnFormLoaded();
            mainPanel1.DocOptionsPanel1.filterPanel1.grdSegmentList.EpiAllowPaste = false;
        }

        /// <summary>
        /// Makes the import mode combo read-only whenever the transaction reports that import mode
        /// is disabled.
        /// </summary>
        private void trans_EnableImportMode(bool enable)
        {
            mainPanel1.DocOptionsPanel1.optionsPanel1.cboImportMode.ReadOnly = !enable;
        }

		/// <summary>
		/// Cancels every user row insert into the segment list.
		/// </summary>
		private void grdSegmentList_BeforeRowInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// Cancels every user row deletion from the segment list.
		/// </summary>
		private void grdSegmentList_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			e.Cancel = true;
		}

	}

}
