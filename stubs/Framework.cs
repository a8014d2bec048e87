// Stand-in for the host ERP client framework: the launch, the transaction and procedure
// transaction bases, the base form and panels, data views with row rules, status text, dialogs,
// the string table reader and the import-file helper. Written from how src/ calls them, with only
// those members; it does the plain work their callers rely on.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Common
{
    public class BusinessObjectException : Exception
    {
        public BusinessObjectException(string message) : base(message) { }
    }
}

namespace Ice.Lib.ExtendedProps
{
    public enum SettingStyle { ReadOnlyCell }
}

namespace Ice.Lib.Searches
{
    public enum DataSetMode { RowsDataSet }
}

namespace Ice.Lib.ExceptionManagement
{
    public class UIException : Exception
    {
        public UIException(string message) : base(message) { }
    }
}

namespace Ice.Lib.Report
{
    public static class EpiReportFunctions
    {
        /// <summary>
        /// Gives a report or process form the tools that every such form has: Clear on the
        /// standard toolbar, and ProcessTool (save as a process task) in the File menu.
        /// </summary>
        public static void AdjustReportToolBar(UltraToolbarsManager manager)
        {
            var clear = new ButtonTool("ClearTool");
            clear.SharedProps.Caption = "Clear";
            var process = new ButtonTool("ProcessTool");
            process.SharedProps.Caption = "Save Process Task";
            manager.Tools.AddRange(new ToolBase[] { clear, process });
            manager.Toolbars.Find(t => t.Key == "Standard Tools").NonInheritedTools.Add(new ButtonTool("ClearTool"));
            ((PopupMenuTool)manager.Tools["FileMenu"]).Tools.Insert(0, new ButtonTool("ProcessTool"));
            manager.Rebuild();
        }
    }
}

namespace Ice.Lib.Framework
{
    public interface ILaunch
    {
        Session Session { get; }
    }

    public interface IEpiProcTransactionImport
    {
        EpiDataView ReportParmsView { get; set; }
        string ServerImportFileColumnName { get; }
        string ClientImportFileColumnName { get; }
        void SubmitToAgentPostUpload(string agentID, long agentSchedNum, int agentTaskNum);
    }

    public interface IEpiTranBehavior
    {
        EpiBaseForm EpiBaseForm { get; set; }
        void PushStatusText(string text, bool hourglass);
        void PopStatus();
        Session CoreSession { get; }
    }

    public enum TransactionEvent { OnWindowClose }
    public enum StatusTypes { None, Stop, Changed }

    public class Win2WebArgs { }
    public class EpiRetrievalSequencer
    {
        public EpiRetrievalSequencer(EpiTransaction trans) { }
    }

    public class SearchOptions
    {
        public DataSetMode DataSetMode { get; set; }
    }

    public class ProcessArgs
    {
        public string processCompany;
        public string processSystemCode;
        public string processID;
        public int taskNum;
    }

    public class ReportArgs
    {
        public string agentID;
        public long angetSchedNum;
        public int agentTaskNum;
    }

    public static class WCFServiceSupport
    {
        public static T CreateImpl<T>(Session session, string uriPath)
        {
            return (T)Activator.CreateInstance(typeof(T), session);
        }
    }

    /// <summary>
    /// What the host does with a plug-in: hands it the session and launch options, lets it make
    /// its transaction and form, shows the form, and disposes the transaction once it closes.
    /// </summary>
    public abstract class EpiBaseLaunch : ILaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        public Session Session { get; private set; }

        protected abstract void InitializeLaunch();

        public EpiBaseForm Start(Session session, object launchFormOpts)
        {
            Session = session;
            InitializeLaunch();
            lForm.LaunchFormOpts = launchFormOpts;
            lForm.FormClosed += (s, e) => lTrans.Dispose(true);
            lForm.Show();
            return lForm;
        }
    }

    public class EpiNotifyArgs : EventArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType type) { }
        public EpiNotifyArgs(object sender, int row, string column) { }
    }

    public class RowRuleDelegateArgs { }

    public delegate bool RowRuleDelegate(RowRuleDelegateArgs args);

    public enum RuleCondition { Equals }

    /// <summary>
    /// A condition on a view's row and what holds while it is true. The condition compares a
    /// column of the row (or, when the first argument names no column, that value itself) with a
    /// value as text, or asks a delegate.
    /// </summary>
    public class RowRule
    {
        readonly object column, value;
        readonly RowRuleDelegate condition;
        readonly List<RuleAction> actions = new List<RuleAction>();

        public RowRule(object column, RuleCondition condition, object value)
        {
            this.column = column;
            this.value = value;
        }

        public RowRule(object column, RowRuleDelegate condition, object value)
        {
            this.condition = condition;
        }

        public void AddAction(RuleAction action) { actions.Add(action); }

        bool Holds(EpiDataView view, int row)
        {
            if (condition != null)
                return condition(new RowRuleDelegateArgs());
            object actual = column is string name && view.dataView.Table.Columns.Contains(name)
                ? (row >= 0 ? view.dataView[row][name] : null)
                : column;
            return Convert.ToString(actual) == Convert.ToString(value);
        }

        internal bool LocksColumn(EpiDataView view, int row, string column)
        {
            return actions.Any(a => a.Covers(view.ViewName, column)) && Holds(view, row);
        }
    }

    /// <summary>
    /// Makes columns of a view read-only while the rule holds: for field controls that is the
    /// current row, for a grid each row on its own.
    /// </summary>
    public class RuleAction
    {
        readonly string view;
        readonly string[] columns;

        RuleAction(string view, string[] columns)
        {
            this.view = view;
            this.columns = columns;
        }

        public static RuleAction DisableColumns(EpiTransaction trans, string view, string[] columns)
        {
            return new RuleAction(view, columns);
        }

        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            string[] parts = binding.Split('.');
            return new RuleAction(parts[0], new[] { parts[1] });
        }

        internal bool Covers(string viewName, string column)
        {
            return view == viewName && columns.Contains(column);
        }
    }

    public class EpiDataView : IDisposable
    {
        readonly List<RowRule> rules = new List<RowRule>();

        public DataView dataView { get; private set; }
        internal string ViewName { get; private set; }
        public int Row { get { return dataView != null && dataView.Count > 0 ? 0 : -1; } }
        public bool HasRow { get { return Row >= 0; } }
        public string Column { get { return ""; } }

        /// <summary>Raised by Notify: bound controls show the view again and re-apply the rules.</summary>
        public event EventHandler<EpiNotifyArgs> EpiViewNotification;

        internal void Load(string name, DataTable table)
        {
            ViewName = name;
            dataView = new DataView(table);
        }

        public void AddRowRule(RowRule rule) { rules.Add(rule); }

        public void Notify(EpiNotifyArgs args) { EpiViewNotification?.Invoke(this, args); }

        internal bool IsReadOnly(string column, int row)
        {
            return rules.Any(r => r.LocksColumn(this, row, column));
        }

        public void Dispose()
        {
            EpiViewNotification = null;
            rules.Clear();
        }
    }

    public class EpiTransaction : ILaunch, IDisposable
    {
        public enum NotifyType { Initialize }

        readonly object sender;
        readonly Stack<string> statusTexts = new Stack<string>();
        internal readonly Dictionary<string, EpiDataView> Views = new Dictionary<string, EpiDataView>();

        public EpiTransaction(object sender) { this.sender = sender; }

        /// <summary>The session of the launch that made this transaction.</summary>
        public Session Session { get { return (sender as ILaunch)?.Session; } }
        protected Session CoreSession { get { return Session; } }
        public EpiBaseForm EpiBaseForm { get; set; }
        public UltraStatusPanel StatusPanel { get; set; }
        public string Name { get { return GetType().FullName; } }
        public TransactionEvent CurrentEvent { get; private set; }

        public virtual void TransactionLoad() { }
        protected virtual void OnButtonClick(string EpiBinding) { }
        internal void ButtonClick(string binding) { OnButtonClick(binding); }

        protected void PreTransactionLoad(EpiTransaction trans) { }

        protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool isChild)
        {
            view.Load(name, table);
            Views[name] = view;
        }

        public void SetCurrentEvent(TransactionEvent currentEvent) { CurrentEvent = currentEvent; }

        protected void TranBeginEdit() { }
        protected void TranEndEdit(DataRowView row) { row.EndEdit(); }

        protected void PushStatusText(string text, bool hourglass)
        {
            statusTexts.Push(StatusPanel?.Text);
            if (StatusPanel != null)
                StatusPanel.Text = text;
            if (hourglass)
                Cursor.Current = Cursors.WaitCursor;
        }

        protected void PopStatus()
        {
            if (statusTexts.Count > 0 && StatusPanel != null)
                StatusPanel.Text = statusTexts.Pop();
            Cursor.Current = Cursors.Default;
        }

        public IDisposable PushDisposableStatusText(string text, bool hourglass)
        {
            PushStatusText(text, hourglass);
            return new StatusScope(this);
        }

        sealed class StatusScope : IDisposable
        {
            readonly EpiTransaction trans;
            public StatusScope(EpiTransaction trans) { this.trans = trans; }
            public void Dispose() { trans.PopStatus(); }
        }

        public virtual void Dispose(bool disposing)
        {
            if (disposing)
                Views.Clear();
        }

        public void Dispose() { Dispose(true); }
    }

    /// <summary>
    /// Base of a process transaction: its parameter view, and the steps that run through the
    /// adapter overrides of the derived transaction.
    /// </summary>
    public abstract class EpiProcedureTrans : EpiTransaction
    {
        protected EpiProcedureTrans(object sender) : base(sender)
        {
            ReportParmsView = new EpiDataView();
        }

        public EpiDataView ReportParmsView { get; set; }

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();

        public void GetNewParameters()
        {
            adapterClearDataSets();
            adapterGetNewParameters();
        }

        /// <summary>
        /// Runs the process: the pre-run step, then a submit to the session's task agent to run
        /// now. The form is read-only until the submit clears it.
        /// </summary>
        public void RunDirect(string runType)
        {
            if (EpiBaseForm != null)
                EpiBaseForm.IsEpiReadOnly = true;
            adapterRunDirect();
            adapterSubmitToAgent(CoreSession.TaskAgentID, 0, 0);
        }

        public void SaveProcessTask() { adapterSaveProcessTask(); }

        /// <summary>The session tells the server which saved task to read.</summary>
        public void GetParamTaskDef(string company, string systemCode, string processID, int taskNum)
        {
            CoreSession.ProcessTask = Path.Combine(company, systemCode, processID, taskNum.ToString());
            adapterGetParamTaskDef();
            ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, NotifyType.Initialize));
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
            ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, NotifyType.Initialize));
        }

        /// <summary>A process keeps no record of its own, so there is nothing to delete.</summary>
        public void Delete() { }
    }

    /// <summary>
    /// The host's base form: loads the transaction and binds the Epi controls when the form
    /// loads, and sends toolbar clicks to the OnClick* methods.
    /// </summary>
    public class EpiBaseForm : Form
    {
        public EpiBaseForm() { }

        public EpiBaseForm(EpiTransaction trans)
        {
            Trans = trans;
            trans.EpiBaseForm = this;
        }

        public EpiTransaction Trans { get; }
        public string EpiGuid { get; set; }
        public object LaunchFormOpts { get; set; }
        public bool IsEpiReadOnly { get; set; }

        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            manager.ToolClick += (s, e) => ToolClicked(e.Tool.Key);
        }

        protected void setToolImage(ToolBase tool, string imageKey, bool large) { }

        protected override void OnLoad(EventArgs e)
        {
            Trans.TransactionLoad();
            EpiBinder.BindAll(this, Trans);
            base.OnLoad(e);
            SetDisplay();
            OnFormLoad();
            OnFormLoaded();
        }

        void ToolClicked(string key)
        {
            switch (key)
            {
                case "NewTool": OnClickNew(); break;
                case "SaveTool": OnClickSave(); break;
                case "UndoTool": OnClickUndo(); break;
                case "DeleteTool": OnClickDelete(); break;
                case "ClearTool": OnClickClear(); break;
                case "PrimarySearchTool": OnClickSearch(new SearchOptions()); break;
                case "ExitTool": Close(); break;
                default: OnClickMiscTool(key); break;
            }
        }

        protected virtual void OnClickNew(string newButtonText) { }
        protected virtual void OnClickNew() { }
        protected virtual void OnClickUndo() { }
        protected virtual void OnClickSave() { }
        protected virtual void OnClickSearch(SearchOptions options) { }
        protected virtual void OnClickDelete() { }
        protected virtual void OnClickClear() { }
        protected virtual void SetDisplay() { }
        protected virtual void OnClickMiscTool(string ToolKey) { }
        protected virtual void OnFormLoad() { }
        protected virtual void OnFormLoaded() { }
    }

    public class EpiUserControl : UserControl
    {
        public string EpiGuid { get; set; }
    }

    public class EpiBasePanel : EpiUserControl { }

    public class EpiDockManagerPanel : EpiUserControl
    {
        protected Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager();

        public string EpiSelectedSheet { get; set; }

        /// <summary>Brings the tab of the pane with that key to the front, if there is one.</summary>
        public void ActivateSheet(string key) { baseDockManager.Activate(key); }
    }

    /// <summary>
    /// Reads the calling assembly's string table: its embedded resource named "*.Strings".
    /// </summary>
    public static class EpiString
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            return Lookup(Assembly.GetCallingAssembly(), key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringFmt(string key, params object[] args)
        {
            return string.Format(Lookup(Assembly.GetCallingAssembly(), key), args);
        }

        static string Lookup(Assembly assembly, string key)
        {
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".Strings.resources"));
            if (name == null)
                return key;
            return new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly).GetString(key) ?? key;
        }
    }

    public static class EpiMessageBox
    {
        /// <summary>Test seam: when set, it answers every message box in place of the user.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Answer;

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Answer != null ? Answer(text, caption, buttons) : MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class ExceptionBox
    {
        public static DialogResult Show(Exception ex)
        {
            return Show(ex, ex.GetType().Name);
        }

        public static DialogResult Show(Exception ex, string caption)
        {
            return EpiMessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Picks the client's import file into the parameter row, and uploads it to the application
    /// server before a submit.
    /// </summary>
    public class ProcessImportFileHelper
    {
        /// <summary>Test seam: shows the file dialog; tests answer it in place of the user.</summary>
        public static Func<FileDialog, DialogResult> ShowDialog = dialog => dialog.ShowDialog();

        readonly IEpiProcTransactionImport trans;

        public ProcessImportFileHelper(IEpiProcTransactionImport trans) { this.trans = trans; }

        public string FileFilter { get; set; }

        public void BrowseForImportFile(Action<DialogResult> afterBrowse)
        {
            using (var dialog = new OpenFileDialog { Filter = FileFilter })
            {
                DialogResult result = ShowDialog(dialog);
                if (result == DialogResult.OK)
                    Row()[trans.ClientImportFileColumnName] = dialog.FileName;
                afterBrowse?.Invoke(result);
            }
        }

        public void SubmitToAgentWithUpload(string agentID, long agentSchedNum, int agentTaskNum)
        {
            string clientFile = Row()[trans.ClientImportFileColumnName].ToString();
            string serverFile = Path.Combine(((IEpiTranBehavior)trans).CoreSession.AppServerFolder, "Upload", Path.GetFileName(clientFile));
            Directory.CreateDirectory(Path.GetDirectoryName(serverFile));
            File.Copy(clientFile, serverFile, true);
            Row()[trans.ServerImportFileColumnName] = serverFile;
            trans.SubmitToAgentPostUpload(agentID, agentSchedNum, agentTaskNum);
        }

        DataRowView Row()
        {
            return trans.ReportParmsView.dataView[trans.ReportParmsView.Row];
        }
    }
}
