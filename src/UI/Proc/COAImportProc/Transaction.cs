/*
 * Runs a chart-of-accounts import screen: the user picks an .xlsx workbook, and four named sheets
 * are read with the Open XML SDK into worksheet tables, which then fill the parameter row and a
 * segment selection grid. Changes to the parameter row's include flags pass through the
 * ColumnChanged handler to the other flags and to the grid rows. Delegate row rules disable
 * checkboxes according to what the workbook contained. Before a direct run or an agent submit,
 * preSubmit validates the parameters, asks for confirmation when the COA already exists, and
 * writes the selected segment numbers into ListSegments. TransactionLoad must run first: it
 * connects the adapters, builds the tables, registers the rules and subscribes the column events
 * that Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Ice.Lib.ExceptionManagement;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Framework;
using Ice.Lib;
using Ice.Core;
using Erp.Adapters;
using DataTable = System.Data.DataTable;
using File = System.IO.File;

namespace Erp.UI.Proc.COAImportProc
{
    /// <summary>
    /// Besides the procedure behaviour, it exposes the import-file column names, the parameter view
    /// and the status-text members that the import and behaviour interfaces declare.
    /// </summary>
    public class Transaction : EpiProcedureTrans, IEpiProcTransactionImport, IEpiTranBehavior
    {
        ///<summary>
        ///Here are all the Adapters that are used by the COA import process.
        ///</summary>
        internal Erp.Adapters.COAImportProcAdapter adapter;
        /// <summary>
        /// Connected in TransactionLoad and used in preSubmit to get mandatory or dynamic segment
        /// warnings for each selected segment when the COA already exists.
        /// </summary>
        private COAAdapter coaAdapter;

        /// <summary>
        /// Handles browsing for the workbook and the upload-and-submit path used by
        /// adapterSubmitToAgent.
        /// </summary>
        ProcessImportFileHelper procImportFileHelper;

        /// <summary>
        /// When true, both column handlers return at once, so code can write parameter values
        /// without cascading.
        /// </summary>
        private bool codeChangeData;
        /// <summary>
        /// Set by adapterSubmitToAgent: true unless preSubmit declines or an exception occurs.
        /// RefreshAfterSubmit reads it to choose the status text.
        /// </summary>
        public bool submitStatus;
        /// <summary>
        /// While true, a change to ClientImportFileName does not reload the workbook in
        /// ReportParmsView_ColumnChanged.
        /// </summary>
        internal bool IsChangingFileName;

        /// <summary>
        /// One row per segment read from the Segment Setup sheet. Selected marks the segments whose
        /// numbers preSubmit joins into ListSegments, and AllowModify drives the read-only rule on
        /// Selected.
        /// </summary>
        public DataTable tbCOASegmentList;
        /// <summary>
        /// Each worksheet table's TableName must equal a workbook tab name exactly, because
        /// readData matches sheets by that name. They are created in InitDataSetForImport.
        /// </summary>
        public DataTable tbCOAWrkSheet;
        public DataTable tbCOASegmentWrkSheet;
        public DataTable tbCOASegValuesWrkSheet;
        public DataTable tbGLAccountWrkSheet;

        #region Declarations on data properties
        /// <summary>
        /// Bound to tbCOASegmentList under the name COASegmentList in TransactionLoad. The row
        /// rules refer to it by that name.
        /// </summary>
        public EpiDataView COASegmentListView = new EpiDataView();

        #endregion

        /// <summary>
        /// The first argument tells whether the workbook's COA code already exists. The second is
        /// true when the workbook supplied no COA code at all.
        /// </summary>
        public delegate void ExistingCOAHandler(bool existingCOA, bool hideEpiShape);
        public event ExistingCOAHandler ExistingCOA;

        public delegate void EnableImportModeHandler(bool enable);
        public event EnableImportModeHandler EnableImportMode;

        /// <summary>
        /// Raised only when a handler is attached, so calling it with no subscriber does nothing.
        /// </summary>
        protected virtual void OnEnableImportMode(bool enable)
        {
            if (EnableImportMode != null)
            {
                EnableImportMode(enable);
            }
        }

        /// <summary>
        /// Initialization for the Transaction.
        /// </summary>
        /// <param name="Sender">
        /// This is a pass-through variable. Upon Transaction Creation, it is the
        /// Form that is supplied as an argument. This Form needs to be attached
        /// to the transaction.
        /// </param>
        public Transaction(Object Sender)
            : base(Sender)
        {
        }

        /// <summary>
        /// This will load the Procedure DataSets for operation within the UI functions.
        /// "Attach" all the data views that were defined above and any data tables, or columns.
        /// </summary>
        public override void TransactionLoad()
        {
            // Both adapters are connected before anything else, because loadEpiDataView below
            // binds to adapter.ProcData and the helper is given this transaction.
            adapter = new Erp.Adapters.COAImportProcAdapter(this);
            adapter.BOConnect();

            coaAdapter = new COAAdapter(this);
            coaAdapter.BOConnect();

            procImportFileHelper = new ProcessImportFileHelper(this);
            procImportFileHelper.FileFilter = "COA Structure File (*.xlsx)|*.xlsx|All files (*.*)|*.*";

            this.PreTransactionLoad(this);

            // Binds the procedure parameter table as ProcedureParam. Every later read of
            // ReportParmsView, including the row rules and handlers, depends on this binding.
            this.loadEpiDataView(ReportParmsView, "ProcedureParam", adapter.ProcData.COAImportProcParam, false);

            // Captions come from EpiString lookups by column name. SysRowID is a string column and
            // receives a new Guid per row in LoadCOASetup.
            tbCOASegmentList = new DataTable();
            tbCOASegmentList.Columns.Add("SysRowID", typeof(String)).Caption = EpiString.GetString("SysRowID");
            tbCOASegmentList.Columns.Add("SegmentNbr", typeof(String)).Caption = EpiString.GetString("SegmentNbr");
            tbCOASegmentList.Columns.Add("SegmentName", typeof(String)).Caption = EpiString.GetString("SegmentName");
            tbCOASegmentList.Columns.Add("Selected", typeof(bool)).Caption = EpiString.GetString("Selected");
            tbCOASegmentList.Columns.Add("AllowModify", typeof(bool)).Caption = EpiString.GetString("AllowModify");
            tbCOASegmentList.Columns.Add("EntryControl", typeof(String)).Caption = EpiString.GetString("EntryControl");
            tbCOASegmentList.Columns.Add("Dynamic", typeof(bool)).Caption = EpiString.GetString("Dynamic");

            this.loadEpiDataView(COASegmentListView, "COASegmentList", tbCOASegmentList, false);

            // Creates the four worksheet tables so that the rule delegates and LoadCOASetup can
            // read Rows.Count before any workbook is opened.
            InitDataSetForImport();

            this.setupRowRules();

            // Fills the parameter row. The column events are attached only afterwards, so this
            // initial fill does not run the handlers.
            this.GetNewParameters();

            ReportParmsView.dataView.Table.ColumnChanged += ReportParmsView_ColumnChanged;
            ReportParmsView.dataView.Table.ColumnChanging += ReportParmsView_ColumnChanging;
        }

        /// <summary>
        /// True when there is no current parameter row, so the rule delegates treat a missing row
        /// as everything included. Otherwise it is the stored checkbox value.
        /// </summary>
        public bool IncludeGLAccounts
        {
            get { return !ReportParmsView.HasRow || ReportParmsView.Row < 0 || Convert.ToBoolean(ReportParmsView.dataView[ReportParmsView.Row]["IncludeGLAccounts"]); }
        }     

        public bool IncludeSegValues
        {
            get { return !ReportParmsView.HasRow || ReportParmsView.Row < 0 || Convert.ToBoolean(ReportParmsView.dataView[ReportParmsView.Row]["IncludeSegValues"]); }
        }     

        /// <summary>
        /// rowRules establishing
        /// </summary>
        private void setupRowRules()
        {
            // Disables the identifying columns of each segment row, so Selected is the only column
            // the user may edit in the grid.
            RowRule rowRule = new RowRule(true, RuleCondition.Equals, true);

            rowRule.AddAction(RuleAction.DisableColumns(this, "COASegmentList",
                     new String[]{"SysRowID"
                                  ,"SegmentNbr"
                                  ,"SegmentName"
                                }));
            this.COASegmentListView.AddRowRule(rowRule);

            // For the three delegate rules, the delegate's result drives a DisableColumns action
            // on one include checkbox. Each is evaluated against the current flags and worksheet
            // tables.
            rowRule = new RowRule(null, DisableIncludeCOAStructure, null);

            rowRule.AddAction(RuleAction.DisableColumns(this, "ProcedureParam",
                     new String[]{"IncludeCOAStructure"
                                }));
            this.ReportParmsView.AddRowRule(rowRule);

            rowRule = new RowRule(null, DisableIncludeSegValues, null);

            rowRule.AddAction(RuleAction.DisableColumns(this, "ProcedureParam",
                     new String[]{"IncludeSegValues"
                                }));
            this.ReportParmsView.AddRowRule(rowRule);

            rowRule = new RowRule(null, DisableIncludeGLAccounts, null);

            rowRule.AddAction(RuleAction.DisableColumns(this, "ProcedureParam",
                     new String[]{"IncludeGLAccounts"
                                }));
            this.ReportParmsView.AddRowRule(rowRule);

            // Segments with AllowModify false get a read-only Selected cell. This happens while GL
            // accounts are included, since every segment must then be imported.
            rowRule = new RowRule("AllowModify", RuleCondition.Equals, false);
            rowRule.AddAction(RuleAction.AddControlSettings(this, "COASegmentList.Selected", Ice.Lib.ExtendedProps.SettingStyle.ReadOnlyCell));
            this.COASegmentListView.AddRowRule(rowRule);

            // An empty ImportMode disables the mode selector. setImportMode empties it unless the
            // workbook's COA already exists, so a mode can only be chosen for an existing COA.
            rowRule = new RowRule("ImportMode", RuleCondition.Equals, String.Empty);

            rowRule.AddAction(RuleAction.DisableColumns(this, "ProcedureParam",
                new String[] { "ImportMode" }));

            this.ReportParmsView.AddRowRule(rowRule);
        }

        private bool DisableIncludeCOAStructure(RowRuleDelegateArgs args)
        {
            // Returns false only when both GL accounts and segment values are unchecked. Because
            // turning either one on forces IncludeCOAStructure to true, the structure box is
            // locked while either is on.
            bool ret = true;

            if (!IncludeGLAccounts && !IncludeSegValues)
                ret = false;

            return ret;
        }

        private bool DisableIncludeSegValues(RowRuleDelegateArgs args)
        {
            bool ret = true;

            // With a workbook loaded (the COA Setup sheet gave a row), the box is enabled only
            // when GL accounts are off and the Segment Values sheet had data. Example: the Segment
            // Values sheet is empty, so the table has 0 rows and the box stays disabled.
            if (tbCOAWrkSheet != null && tbCOAWrkSheet.Rows.Count > 0)
            {
                if (!IncludeGLAccounts && tbCOASegValuesWrkSheet != null && tbCOASegValuesWrkSheet.Rows.Count > 0)
                    ret = false;
            }
            else
            {
                // With no workbook data, the box is enabled whenever GL accounts are unchecked.
                if (!IncludeGLAccounts)
                    ret = false;
            }
            
            return ret;
        }
    
        private bool DisableIncludeGLAccounts(RowRuleDelegateArgs args)
        {
            // Disables the GL checkbox only when a workbook is loaded and its Account Codes sheet
            // gave no row. With no workbook, the box stays enabled.
            bool ret = false;

            if (tbCOAWrkSheet != null && tbCOAWrkSheet.Rows.Count > 0)
            {
                if (tbGLAccountWrkSheet == null || tbGLAccountWrkSheet.Rows.Count == 0)
                    ret = true;
            }

            return ret;
        }

        private void ReportParmsView_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (codeChangeData)
                return;
            // Commits the pending row edit before the cascade below reads and writes other columns
            // of the same row.
            e.Row.EndEdit();

            string columnName = e.Column.ColumnName;

            switch (columnName)
            {
                case "ClientImportFileName":
                    // Each change of the client file name reloads the workbook and rebuilds the
                    // parameters and the segment grid.
                    if (!IsChangingFileName)
                        LoadCOASetup(e.Row["ClientImportFileName"].ToString());

                    break;

                case "IncludeCOAStructure":
                    // In ColumnChanged, ProposedValue carries the new value. Turning the structure
                    // on or off selects or clears every segment and makes it editable or locked to
                    // match.
                    bool includeCOAStructure = Convert.ToBoolean(e.ProposedValue);
                    foreach (DataRow row in tbCOASegmentList.Rows)
                    {
                        row["Selected"] = includeCOAStructure;
                        row["AllowModify"] = includeCOAStructure;
                    }

                    COASegmentListView.Notify(new EpiNotifyArgs(this, this.COASegmentListView.Row, EpiTransaction.NotifyType.Initialize));
                    break;

                case "IncludeSegValues":
                    // Segment values need the structure, so turning them on forces
                    // IncludeCOAStructure on. Turning them off leaves the structure flag
                    // unchanged.
                    if (Convert.ToBoolean(e.ProposedValue))
                    {
                        this.ReportParmsView.dataView[this.ReportParmsView.Row].BeginEdit();
                        this.ReportParmsView.dataView[this.ReportParmsView.Row]["IncludeCOAStructure"] = true;
                        this.ReportParmsView.dataView[this.ReportParmsView.Row].EndEdit();
                    }

                    break;

                case "IncludeGLAccounts":
                    // Turning GL accounts on forces the structure and segment values on. If those
                    // writes re-raise ColumnChanged, the structure case first sets every segment
                    // Selected and AllowModify true, and the loop below then sets AllowModify
                    // false, because it runs last.
                    bool importGLAccounts = Convert.ToBoolean(e.ProposedValue);
                    if (importGLAccounts)
                    {
                        this.ReportParmsView.dataView[this.ReportParmsView.Row].BeginEdit();
                        this.ReportParmsView.dataView[this.ReportParmsView.Row]["IncludeCOAStructure"] = true;
                        this.ReportParmsView.dataView[this.ReportParmsView.Row]["IncludeSegValues"] = true;
                        this.ReportParmsView.dataView[this.ReportParmsView.Row].EndEdit();
                    }

                    foreach (DataRow row in tbCOASegmentList.Rows)
                    {
                        // Unchecking GL accounts keeps each segment's current Selection but makes
                        // it editable again.
                        if (importGLAccounts)
                            row["Selected"] = true;
                        row["AllowModify"] = !importGLAccounts;
                    }

                    COASegmentListView.Notify(new EpiNotifyArgs(this, this.COASegmentListView.Row, EpiTransaction.NotifyType.Initialize));
                    break;
            }

            // Notifies the parameter view for every column change, so the delegate-based disable
            // rules see the new flag values.
            ReportParmsView.Notify(new EpiNotifyArgs(this, this.ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
        }

        private void ReportParmsView_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Returns early when the proposed value has the same text as the current one, so
            // reassigning an unchanged value does nothing.
            if (e.Row[e.Column.ColumnName].ToString() == e.ProposedValue.ToString())
                return;

            if (this.codeChangeData)
                return;

            string columnName = e.Column.ColumnName;
            switch (columnName)
            {
                // The COACode case has no body, so every column currently falls through without
                // effect.
                case "COACode":
                    break;
            }
        }

        #region Methods needed for submit Screen

        public void ClearFilterData()
        {
            // Empties the segment grid and notifies with row -1, leaving the grid with no current
            // row.
            this.tbCOASegmentList.Clear();
            this.COASegmentListView.Notify(new EpiNotifyArgs(this, -1, EpiTransaction.NotifyType.Initialize));
        }

        public void InitialData()
        {
            // Begins and ends an edit on the current parameter row, notifies its view, and tells
            // listeners to disable the import mode selector.
            if (ReportParmsView.HasRow)
            {
                this.ReportParmsView.dataView[this.ReportParmsView.Row].BeginEdit();
                this.ReportParmsView.dataView[this.ReportParmsView.Row].EndEdit();
                this.ReportParmsView.Notify(new EpiNotifyArgs(this, this.ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
                OnEnableImportMode(false);
            }
        }

        #endregion

        #region read Excel file

        private void InitDataSetForImport()
        {
            // The sheet names here are the tab names the workbook must use. Segment Setup maps
            // SegmentNbr as an int and Dynamic as a bool.
            tbCOAWrkSheet = new DataTable();
            tbCOAWrkSheet.TableName = "COA Setup";
            tbCOAWrkSheet.Columns.Add("COACode", typeof(String));
            tbCOAWrkSheet.Columns.Add("Description", typeof(String));

            tbCOASegmentWrkSheet = new DataTable();
            tbCOASegmentWrkSheet.TableName = "Segment Setup";
            tbCOASegmentWrkSheet.Columns.Add("SegmentNbr", typeof(int));
            tbCOASegmentWrkSheet.Columns.Add("SegmentName", typeof(String));
            tbCOASegmentWrkSheet.Columns.Add("EntryControl", typeof(String));
            tbCOASegmentWrkSheet.Columns.Add("Dynamic", typeof(bool));
         
            tbCOASegValuesWrkSheet = new DataTable();
            tbCOASegValuesWrkSheet.TableName = "Segment Values";
            tbCOASegValuesWrkSheet.Columns.Add("SegmentNbr", typeof(int));
            tbCOASegValuesWrkSheet.Columns.Add("SegmentCode", typeof(String));            
            
            tbGLAccountWrkSheet = new DataTable();
            tbGLAccountWrkSheet.TableName = "Account Codes";
            tbGLAccountWrkSheet.Columns.Add("GLAccount", typeof(String)); 
        
        }

        private CellValues getCellDataType(Cell cell)
        {
            // A cell without a type attribute is treated as a number, which is the spreadsheet
            // format's default.
            if (cell.DataType == null)
                return CellValues.Number;
            else
                return cell.DataType;
        }

        private string getCellText(SpreadsheetDocument spreadsheet, Cell cell)
        {
            if (cell != null)
            {
                CellValues datatype = getCellDataType(cell);
                switch (datatype)
                {
                    // A shared-string cell stores an index into the workbook's string table.
                    // Example: a CellValue of "3" returns the fourth string (index 3).
                    case CellValues.SharedString:

                        var sst = spreadsheet.WorkbookPart.SharedStringTablePart.SharedStringTable;
                        var id = int.Parse(cell.CellValue.Text, CultureInfo.InvariantCulture);
                        return sst.ChildElements[id].InnerText;
                    case CellValues.InlineString:
                        return cell.InlineString.Text.Text;
                    default:
                        // Numbers, booleans and other types return their stored text unchanged.
                        // Example: a date comes back as its serial number text.
                        return cell.CellValue.Text;
                }
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns 0 for a missing cell and for any text that is not an integer (for example "",
        /// "2.5" or "A"), since the parse failure is caught.
        /// </summary>
        private int getCellNumber(SpreadsheetDocument spreadsheet, Cell cell)
        {
            if (cell != null)
            {
                int val = 0;
                try
                {
                    val = int.Parse(getCellText(spreadsheet, cell), CultureInfo.InvariantCulture);
                }
                catch
                {                    
                }
                return val;
            }
            else
                return 0;
        }

        private Cell getCellByColumnName(Row row, string columnName)
        {
            // Builds the full reference, e.g. column "B" on row 7 gives "B7", and scans the row's
            // cells linearly. Cells without a CellReference are skipped, and null is returned when
            // nothing matches.
            string cellReference = columnName + row.RowIndex;
            foreach (Cell cell in row.ChildElements)
            {
                if (cell.CellReference != null)
                {
                    if (cell.CellReference.Value == cellReference)
                    {
                        return cell;
                    }
                }
            }
            return null;
        }

        private void readData(SpreadsheetDocument sheetDocument, DataTable table, bool getCOASetup = false, bool getSegmentSetup = false)
        {
            // Clears the table first, so a missing sheet or any failure leaves it empty or holding
            // only the rows added before the failure.
            table.Clear();

            int val;

            try
            {
                foreach (Sheet sheet in sheetDocument.WorkbookPart.Workbook.Sheets)
                {
                    // Only the sheet whose name equals the table's TableName is read. The break
                    // statements stop the loop after that sheet is handled.
                    if (sheet.Name == table.TableName)
                    {
                        //read the header and get the column reference Ex: A,B,C or others
                        WorksheetPart part = (WorksheetPart)sheetDocument.WorkbookPart.GetPartById(sheet.Id);

                        if (part == null || !part.Worksheet.HasChildren)
                            break;

                        IEnumerable<Row> rows = part.Worksheet.Descendants<Row>();

                        //  Rows without data
                        if (rows == null)
                            break;

                        // The first row of every sheet is a header and is skipped.
                        rows = rows.Skip(1);

                        if (getSegmentSetup)
                        {
                            foreach (Row row in rows)
                            {
                                // Segment rows are kept only when column A holds a non-zero
                                // integer, so blank rows or text in A are silently dropped. Name,
                                // entry control and dynamic flag come from columns B, J and F.
                                val = getCellNumber(sheetDocument, getCellByColumnName(row, "A"));
                                if (val != 0)
                                {
                                    DataRow newRow = table.NewRow();
                                    newRow["SegmentNbr"] = val;
                                    newRow["SegmentName"] = getCellText(sheetDocument, getCellByColumnName(row, "B"));
                                    newRow["EntryControl"] = getCellText(sheetDocument, getCellByColumnName(row, "J"));
                                    newRow["Dynamic"] = getCellText(sheetDocument, getCellByColumnName(row, "F"));
                                    table.Rows.Add(newRow);
                                }
                            }
                            break;
                        }
                        else
                        {
                            // Every other sheet contributes at most one row, taken from its first
                            // data row.
                            Row row = rows.FirstOrDefault();

                            //  Rows without data
                            if (row == null || !row.HasChildren)
                                break;

                            DataRow newRow = table.NewRow();
                            // Only COA Setup copies values (code from A, description from B).
                            // Segment Values and Account Codes get one blank row, so their
                            // Rows.Count of 0 or 1 just records whether the sheet had data.
                            if (getCOASetup)
                            {
                                newRow["COACode"] = getCellText(sheetDocument, getCellByColumnName(row, "A"));
                                newRow["Description"] = getCellText(sheetDocument, getCellByColumnName(row, "B"));
                            }
                            table.Rows.Add(newRow);
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void readExcel(string fileName)
        {
            // All four tables are cleared before the file name is checked, so an empty name leaves
            // them empty, which LoadCOASetup treats as no workbook.
            tbCOAWrkSheet.Clear();
            tbCOASegmentWrkSheet.Clear();
            tbCOASegValuesWrkSheet.Clear();
            tbGLAccountWrkSheet.Clear();

            if (String.IsNullOrEmpty(fileName))
                return;

            FileStream stream = null;
            SpreadsheetDocument sheetDocument = null;

            try
            {
                // Opens the file read-only while allowing other readers, and opens the package
                // non-editable.
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                sheetDocument = SpreadsheetDocument.Open(stream, false);

                readData(sheetDocument, tbCOAWrkSheet, true);
                readData(sheetDocument, tbCOASegmentWrkSheet, false, true);
                readData(sheetDocument, tbCOASegValuesWrkSheet);
                readData(sheetDocument, tbGLAccountWrkSheet);
            }
            catch
            {
                // Exceptions from opening the file propagate to LoadCOASetup, which tells IO
                // errors apart from unreadable files. The finally block still closes the document
                // and then the stream.
                throw;
            }
            finally
            {
                if (sheetDocument != null)
                    sheetDocument.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        public void UpdateImportMode(bool enable, string importMode = "U")
        {
            // Writes to the first parameter row directly, not the current one. The default "U" is
            // the mode that preSubmit labels Update.
            this.ReportParmsView.dataView[0]["ImportMode"] = importMode;
            OnEnableImportMode(enable);
        }

        private void setImportMode()
        {
            // There are four outcomes. An existing code keeps the chosen mode or defaults it to
            // "U". A new code or a missing code empties the mode. A missing code or no COA row
            // also tells listeners to hide the related shape (second argument true).
            if (tbCOAWrkSheet.Rows.Count > 0)
            {
                string coaCode = tbCOAWrkSheet.Rows[0]["COACode"].ToString();
                if (!String.IsNullOrEmpty(coaCode))
                {
                    if (adapter.COAExists(coaCode))
                    {
                        // ExistingCOA is invoked directly here, so a handler must be attached
                        // before a workbook is loaded.
                        ExistingCOA(true, false);
                        if (String.IsNullOrEmpty(this.ReportParmsView.dataView[0]["ImportMode"].ToString()))
                            this.ReportParmsView.dataView[0]["ImportMode"] = "U";
                    }
                    else
                    {
                        ExistingCOA(false, false);
                        this.ReportParmsView.dataView[0]["ImportMode"] = "";
                    }
                }
                else
                {
                    ExistingCOA(false, true);
                    this.ReportParmsView.dataView[0]["ImportMode"] = "";
                }
            }
            else
            {
                this.ReportParmsView.dataView[0]["ImportMode"] = "";
                ExistingCOA(false, true);
            }
        }

        /// <summary>
        /// Reads the given workbook and fills the parameters and the segment list from it.
        /// </summary>
        /// <param name="fileName"></param>
        public bool LoadCOASetup(string fileName)
        {
            // Result turns false on a read failure or a later exception. The second block still
            // runs after a read failure, and because the tables were cleared it resets the
            // parameters to their defaults.
            bool Result = true;

            try
            {
                readExcel(fileName);
            }
            catch (IOException Ex)
            {
                Result = false;
                EpiMessageBox.Show(Ex.Message, EpiString.GetString("COAImportProc"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch
            {
                Result = false;
                EpiMessageBox.Show(EpiString.GetString("IncorrectFile"), EpiString.GetString("COAImportProc"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // These writes go through the parameter table, so ColumnChanged runs for each
                // flag. Example: a workbook with an Account Codes row sets IncludeGLAccounts true,
                // which also forces segment values on.
                if (tbCOAWrkSheet.Rows.Count > 0)
                {
                    string coaCode = tbCOAWrkSheet.Rows[0]["COACode"].ToString();
                    this.ReportParmsView.dataView[0]["COACode"] = coaCode;
                    this.ReportParmsView.dataView[0]["COADescription"] = tbCOAWrkSheet.Rows[0]["Description"].ToString();                    
                    this.ReportParmsView.dataView[0]["IncludeCOAStructure"] = true;
                    if (tbGLAccountWrkSheet.Rows.Count > 0)
                    {
                        this.ReportParmsView.dataView[0]["IncludeGLAccounts"] = true;
                    }
                    else
                    {
                        this.ReportParmsView.dataView[0]["IncludeGLAccounts"] = false;
                    }
                    if (tbCOASegValuesWrkSheet.Rows.Count > 0)
                    {
                        this.ReportParmsView.dataView[0]["IncludeSegValues"] = true;
                    }
                    else
                    {
                        this.ReportParmsView.dataView[0]["IncludeSegValues"] = false;
                    }
                }
                else
                {
                    // Without a COA row, the code and description are blanked and all three
                    // include flags default to true.
                    this.ReportParmsView.dataView[0]["COACode"] = string.Empty;
                    this.ReportParmsView.dataView[0]["COADescription"] = string.Empty;
                    this.ReportParmsView.dataView[0]["IncludeCOAStructure"] = true;
                    this.ReportParmsView.dataView[0]["IncludeGLAccounts"] = true;
                    this.ReportParmsView.dataView[0]["IncludeSegValues"] = true;
                }    

                // Runs after COACode is set, because setImportMode checks the workbook code
                // against existing COAs.
                setImportMode();

                bool allowModify;
                bool ckdSelect;

                // Read after the flag writes and their cascades. Example: GL accounts off and
                // structure on gives every segment Selected true and AllowModify true.
                allowModify = !Convert.ToBoolean(this.ReportParmsView.dataView[0]["IncludeGLAccounts"]);
                ckdSelect = Convert.ToBoolean(this.ReportParmsView.dataView[0]["IncludeCOAStructure"]);

                // The grid is rebuilt from scratch, replacing any per-row changes that the flag
                // writes above made through ColumnChanged.
                tbCOASegmentList.Clear();

                if (tbCOASegmentWrkSheet.Rows.Count > 0)
                {
                    foreach (DataRow row in tbCOASegmentWrkSheet.Rows)
                    {
                        DataRow newRow = tbCOASegmentList.NewRow();
                        newRow["SysRowID"] = Guid.NewGuid();
                        newRow["SegmentNbr"] = row["SegmentNbr"];
                        newRow["SegmentName"] = row["SegmentName"];
                        newRow["Selected"] = ckdSelect;
                        newRow["AllowModify"] = allowModify;
                        newRow["EntryControl"] = row["EntryControl"];
                        newRow["Dynamic"] = row["Dynamic"];
                        tbCOASegmentList.Rows.Add(newRow);
                    }

                    COASegmentListView.Notify(new EpiNotifyArgs(this, 0, EpiTransaction.NotifyType.Initialize));
                }
                else
                {
                    // With no segment rows, the grid is emptied and left with no current row.
                    ClearFilterData();
                }
            }
            catch (Exception ex)
            {
                Result = false;
                ExceptionBox.Show(ex, EpiString.GetString("COAImportProc"));
            }

            return Result;
        }

        #endregion

        public void RunDirect()
        {
            // The adapter runs only when preSubmit passes validation and the user confirms every
            // prompt.
            if (this.preSubmit())
                adapter.RunDirect();      
        }

        private bool preSubmit()
        {
            // Parameter validation comes first, so no prompts appear for invalid input.
            if (!adapter.ValidateParam())
                return false;

            if (adapter.COAExists(this.ReportParmsView.dataView[0]["COACode"].ToString()))
            {
                string importMode = String.Empty;
                DialogResult answer;

                // Maps the mode code to a display label for the confirmation message. Any other
                // code, including an empty one, leaves the label empty.
                switch (this.ReportParmsView.dataView[0]["ImportMode"].ToString())
                {
                    case "U":
                        importMode = EpiString.GetString("Update");
                        break;
                    case "O":
                        importMode = EpiString.GetString("Override");
                        break;
                    case "R":
                        importMode = EpiString.GetString("Replace");
                        break;
                }
          
                foreach (DataRow row in tbCOASegmentList.Rows)
                {
                    string entryControl = row["EntryControl"].ToString();

                    // Only selected segments are checked. Cancelling any warning aborts the whole
                    // submit before the final confirmation.
                    if (Convert.ToBoolean(row["Selected"]))
                    {
                        string checkVal = coaAdapter.WarnNewMandatorySegmentDynamicExt(this.ReportParmsView.dataView[0]["COACode"].ToString(), Convert.ToInt16(row["SegmentNbr"]), entryControl, (bool)row["Dynamic"]);
                        if (!String.IsNullOrEmpty(checkVal))
                        {
                            answer = EpiMessageBox.Show(checkVal, EpiString.GetString("UpdateExistingCOA"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                            if (answer == DialogResult.Cancel)
                                return false;
                        }
                    }
                }

                answer = EpiMessageBox.Show(EpiString.GetStringFmt("DatawillbeimportedintotheexistingCOA", this.ReportParmsView.dataView[0]["COACode"].ToString(), importMode), EpiString.GetString("Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (answer == DialogResult.Cancel)
                    return false;
            }

            // Selected segment numbers are joined with "~". Example: segments 1 and 3 selected
            // gives "1~3", and none selected gives an empty string.
            string ListSegments = "";
            foreach (DataRow row in tbCOASegmentList.Rows)
            {
                if (Convert.ToBoolean(row["Selected"]))
                {
                    if (!String.IsNullOrEmpty(ListSegments))
                        ListSegments += "~";
                    ListSegments += row["SegmentNbr"].ToString();
                }
            }

            this.ReportParmsView.dataView[this.ReportParmsView.Row]["ListSegments"] = ListSegments;

            // Commits the parameter row through the transaction so the adapter sees the new
            // ListSegments value.
            this.TranBeginEdit();
            this.TranEndEdit(this.ReportParmsView.dataView[this.ReportParmsView.Row]);

            return true;
        }

        public void RefreshAfterSubmit()
        {
            // Shows the submit status text only after a successful agent submit. Otherwise it
            // pushes an empty status.
            if (submitStatus)
                this.PushDisposableStatusText(EpiString.GetString("SubmitProcess"), true);
            else
                this.PushDisposableStatusText("", true);

            if ((this.ReportParmsView != null) && this.ReportParmsView.HasRow)
            {
                // Re-evaluates the import mode after a run, so a COA created by the import is
                // reported as existing with mode "U".
                setImportMode();
                this.ReportParmsView.Notify(new EpiNotifyArgs(this, this.ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
            }
        }
        #region Process Generated Code

        /// <summary>
        /// Standard EpiTransaction method for handling Toolbar method click events.
        /// </summary>
        /// <param name="EpiBinding"></param>
        protected override void OnButtonClick(string EpiBinding)
        {
            switch (EpiBinding)
            {
                case "ProcedureParam.BtnImportFileName":
                    // Opens the file browser. The chosen path lands in ClientImportFileName, whose
                    // change handler loads the workbook.
                    this.getImportFileName();
                    break;

                case "ProcedureParam.BtnRunImport":
                    // After the run, the screen is refreshed so the import mode reflects the COA's
                    // new state.
                    this.RunDirect("Generate");
                    RefreshAfterSubmit();
                    break;
            }
        }

        private void getImportFileName()
        {
            // Needs a parameter row to receive the chosen file name. Only UIException is shown
            // here, and other exceptions propagate.
            if (!ReportParmsView.HasRow || ReportParmsView.dataView.Count < 0)
                return;

            try
            {
                procImportFileHelper.BrowseForImportFile(null);
            }
            catch (UIException uiEx)
            {
                ExceptionBox.Show(uiEx);
            }
        }

        /// <summary>
        /// Used by the Application to get the List the 
        /// ValueList of each FooTokenType defined in the project.
        /// </summary>
        /// <param name="tokenDataType">tokenDataType</param>
        protected override string adapterGetTokenList(string tokenDataType)
        {
            return adapter.GetTokenList(tokenDataType);
        }

        /// <summary>
        /// Use this method to take some action before a process run.
        /// </summary>
        protected override void adapterRunDirect()
        {
        }

        /// <summary>
        /// Submits the current process to the given agent's queue
        /// </summary>
        protected override void adapterSubmitToAgent(String agentID, Int64 agentSchedNum, Int32 agentTaskNum)
        {
            // Starts optimistic and turns false when preSubmit declines or an exception occurs.
            // The finally block always clears the read-only form flag.
            submitStatus = true;
            try
            {
                if (!this.preSubmit())
                    submitStatus = false;
                else
                {
                    // The status text stays up only for the duration of the using block, while the
                    // workbook is uploaded and the task submitted.
                    using (this.PushDisposableStatusText(EpiString.GetString("Submitting"), true))
                    {
                        procImportFileHelper.SubmitToAgentWithUpload(agentID, agentSchedNum, agentTaskNum);
                    }
                }
            }
            catch (Exception Ex)
            {
                EpiMessageBox.Show(Ex.Message, EpiString.GetString("COAImportProc"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                submitStatus = false;
            }
            finally
            {
                EpiBaseForm.IsEpiReadOnly = false;
            }
        }

        /// <summary>
        /// This is a function used to get the parameter values from the info stored in AgentParamValues
        /// </summary>
        /// <param name="agentID">the agentID to retrieve the param values</param>
        /// <param name="agentSchedNum">the agentSchedNum to retrieve the param values</param>
        /// <param name="agentTaskNum">the agentTaskNum to retrieve the param values</param>
        protected override void adapterGetParamsFromAgent(String agentID, Int64 agentSchedNum, Int32 agentTaskNum)
        {
            // Loads a scheduled task's saved parameters into the adapter's parameter data.
            adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
        }

        protected override void adapterClearDataSets()
        {
            // A failure while clearing is shown to the user and not rethrown.
            try
            {
                //clear the proc datasets
                adapter.clearData();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// Fill the base data set with parameters
        /// </summary>
        /// <returns></returns>
        protected override bool adapterGetNewParameters()
        {
            // Notifies the parameter view after refreshing, so bound controls and rules reflect
            // the new parameter row.
            bool retVal = adapter.GetNewParameters();

            this.ReportParmsView.Notify(new EpiNotifyArgs(this, this.ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));

            return retVal;
        }

        /// <summary>
        /// Runs the GetParamTaskDef() method in the Adapter 
        /// </summary>
        protected override void adapterGetParamTaskDef()
        {
            // Forwards to the adapter.
            adapter.GetParamTaskDef();
        }

        /// <summary>
        /// Runs the SaveProcessTask() method in the Adapter 
        /// </summary>
        protected override void adapterSaveProcessTask()
        {
            // Forwards to the adapter.
            adapter.SaveProcessTask();
        }

        #endregion

        public String ServerImportFileColumnName
        {
            // Names the parameter column that holds the server-side path of the uploaded file.
            get { return "ServerImportFileName"; }
        }

        public void SubmitToAgentPostUpload(string agentID, long agentSchedNum, int agentTaskNum)
        {
            // Submits to the agent through the procedure adapter, using the same agent, schedule
            // and task numbers it was given.
            adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
        }

        #region Additional Properties required by IEpiProcTransactionImport

        public String ClientImportFileColumnName
        {
            // Names the column whose change triggers LoadCOASetup in the ColumnChanged handler.
            get { return "ClientImportFileName"; }
        }

        EpiDataView IEpiProcTransactionImport.ReportParmsView
        {
            // The explicit interface implementation passes through to the inherited
            // ReportParmsView.
            get { return ReportParmsView; }
            set { ReportParmsView = value; }
        }

        #endregion

        #region Additional Methods required by IEpiProcTransactionImport

        EpiBaseForm IEpiTranBehavior.EpiBaseForm
        {
            // The explicit interface members forward to the inherited form, status and session
            // members.
            get { return EpiBaseForm; }
            set { EpiBaseForm = value; }
        }

        void IEpiTranBehavior.PushStatusText(String text, Boolean hourglass)
        {
            this.PushStatusText(text, hourglass);
        }

        void IEpiTranBehavior.PopStatus()
        {
            this.PopStatus();
        }

        Ice.Core.Session IEpiTranBehavior.CoreSession
        {
            get { return this.CoreSession; }
        }

        #endregion

        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Handlers are detached before the tables are disposed. A failure here is
                    // reported with the transaction's name, and disposal continues.
                    ReportParmsView.dataView.Table.ColumnChanged -= ReportParmsView_ColumnChanged;
                    ReportParmsView.dataView.Table.ColumnChanging -= ReportParmsView_ColumnChanging;
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + Name);
                }

                if (tbCOASegmentList != null)
                    tbCOASegmentList.Dispose();

                if (tbCOAWrkSheet != null)
                    tbCOAWrkSheet.Dispose();

                if (tbCOASegmentWrkSheet != null)
                    tbCOASegmentWrkSheet.Dispose();

                if (tbCOASegValuesWrkSheet != null)
                    tbCOASegValuesWrkSheet.Dispose();

                if (tbGLAccountWrkSheet != null)
                    tbGLAccountWrkSheet.Dispose();

                if (tbGLAccountWrkSheet != null)
                    tbGLAccountWrkSheet.Dispose();
                
                // coaAdapter is disposed here, while the procedure adapter is not disposed in this
                // method.
                if (coaAdapter != null)
                    coaAdapter.Dispose();      

                if (COASegmentListView != null)
                    COASegmentListView.Dispose();
            }
            // The base disposal runs last, whether disposing is true or false.
            base.Dispose(disposing);
        }
    }
}
