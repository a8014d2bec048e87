// Stand-in for the application server and its task agent: the signed-in session, the COA import
// process service with its parameter data set, and the COA service behind COAAdapter. It runs in
// process and keeps its data (COAs with segments, segment values and accounts; submitted and saved
// tasks) as XML in the folder that the session names. Written from how src/ calls it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Erp.Proc;
using Ice.Common;
using Ice.Core;
using Ice.Lib.Framework;

namespace Ice.Core
{
    /// <summary>
    /// The signed-in session: user, company, the task agent that runs submitted processes, and
    /// the folder where the stand-in server keeps its data.
    /// </summary>
    public class Session
    {
        public Session(string userID, string companyID, string appServerFolder)
        {
            UserID = userID;
            CompanyID = companyID;
            AppServerFolder = appServerFolder;
        }

        public string UserID { get; }
        public string CompanyID { get; }
        public string AppServerFolder { get; }
        public string TaskAgentID { get { return "SystemTaskAgent"; } }

        /// <summary>The saved process task this session works on: company\system\process\task.</summary>
        public string ProcessTask { get; set; }
    }
}

namespace Epicor.ServiceModel.Utilities
{
    public enum SpecialFolder { UserData, CompanyData }
}

namespace Erp.Proc
{
    /// <summary>
    /// The process's parameters. ImportMode and InpDateFormat carry their codes in the column's
    /// "CodeList" property, as the server's data dictionary declares them.
    /// </summary>
    public class COAImportProcDataSet : DataSet
    {
        public COAImportProcDataSet()
        {
            DataSetName = "COAImportProcDataSet";
            Tables.Add(new COAImportProcParamDataTable());
        }

        public COAImportProcParamDataTable COAImportProcParam
        {
            get { return (COAImportProcParamDataTable)Tables["COAImportProcParam"]; }
        }

        public class COAImportProcParamDataTable : DataTable
        {
            public COAImportProcParamDataTable() : base("COAImportProcParam")
            {
                foreach (string name in new[] { "IncludeCOAStructure", "IncludeSegValues", "IncludeGLAccounts" })
                    Columns.Add(name, typeof(bool)).DefaultValue = true;
                foreach (string name in new[] { "COACode", "COADescription", "ClientImportFileName", "ServerImportFileName", "ListSegments", "ImportMode", "InpDateFormat" })
                    Columns.Add(name, typeof(string)).DefaultValue = "";
                Columns["ImportMode"].ExtendedProperties["CodeList"] = "U`Update~O`Override~R`Replace";
                Columns["InpDateFormat"].ExtendedProperties["CodeList"] = "MDY`MM/DD/YYYY~DMY`DD/MM/YYYY~YMD`YYYY/MM/DD";
            }

            public int Count { get { return Rows.Count; } }
        }
    }
}

namespace Erp.Proxy.Proc
{
    using Epicor.ServiceModel.Utilities;

    /// <summary>
    /// The server's data: the COAs (tables COA, Segment, SegValue, Account) in coa.xml, and the
    /// parameters of submitted and saved tasks, a file each.
    /// </summary>
    public class ServerStore
    {
        readonly string folder;

        public ServerStore(Session session) { folder = session.AppServerFolder; }

        string CoaFile { get { return Path.Combine(folder, "coa.xml"); } }

        public DataSet LoadCOAs()
        {
            var data = new DataSet("COAData");
            Table(data, "COA", new[] { "COACode", "Description" });
            Table(data, "Segment", new[] { "COACode", "SegmentNbr", "SegmentName", "EntryControl", "Dynamic" });
            Table(data, "SegValue", new[] { "COACode", "SegmentNbr", "SegmentCode" });
            Table(data, "Account", new[] { "COACode", "GLAccount" });
            if (File.Exists(CoaFile))
                data.ReadXml(CoaFile);
            return data;
        }

        static void Table(DataSet data, string name, string[] columns)
        {
            DataTable table = data.Tables.Add(name);
            foreach (string column in columns)
                table.Columns.Add(column, column == "SegmentNbr" ? typeof(int) : column == "Dynamic" ? typeof(bool) : typeof(string));
        }

        public void SaveCOAs(DataSet data)
        {
            Directory.CreateDirectory(folder);
            data.WriteXml(CoaFile);
        }

        public static IEnumerable<DataRow> Of(DataSet data, string table, string coaCode)
        {
            return data.Tables[table].Rows.Cast<DataRow>().Where(r => (string)r["COACode"] == coaCode).ToList();
        }

        string TaskFile(string kind, string key)
        {
            return Path.Combine(folder, kind, key + ".xml");
        }

        /// <summary>The next free task number under a task folder: one more than the highest.</summary>
        public int NextTaskNum(string kind, string parent)
        {
            string dir = Path.Combine(folder, kind, parent);
            return 1 + (Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml").Select(f => int.Parse(Path.GetFileNameWithoutExtension(f))).DefaultIfEmpty(0).Max() : 0);
        }

        public void SaveTask(string kind, string key, COAImportProcDataSet parameters)
        {
            string file = TaskFile(kind, key);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            parameters.WriteXml(file);
        }

        public COAImportProcDataSet LoadTask(string kind, string key)
        {
            string file = TaskFile(kind, key);
            if (!File.Exists(file))
                throw new BusinessObjectException("Task " + key + " was not found.");
            var parameters = new COAImportProcDataSet();
            parameters.ReadXml(file);
            return parameters;
        }
    }

    /// <summary>The COA import process service.</summary>
    public class COAImportProcImpl
    {
        public static readonly string UriPath = "Erp/Proc/COAImportProc";

        readonly Session session;
        readonly ServerStore store;

        public COAImportProcImpl(Session session)
        {
            this.session = session;
            store = new ServerStore(session);
        }

        public COAImportProcDataSet GetNewParameters()
        {
            var parameters = new COAImportProcDataSet();
            parameters.COAImportProcParam.Rows.Add(parameters.COAImportProcParam.NewRow());
            return parameters;
        }

        public void ValidateParam(COAImportProcDataSet parameters)
        {
            DataRow p = parameters.COAImportProcParam.Rows[0];
            if (string.IsNullOrEmpty(p["ClientImportFileName"] as string))
                throw new BusinessObjectException("An import file is required.");
            if (string.IsNullOrEmpty(p["COACode"] as string))
                throw new BusinessObjectException("The import file names no COA code.");
            if (COAExists((string)p["COACode"]) && !new[] { "U", "O", "R" }.Contains(p["ImportMode"] as string))
                throw new BusinessObjectException("COA " + p["COACode"] + " exists: choose the import mode Update, Override or Replace.");
        }

        public bool COAExists(string coaCode)
        {
            return ServerStore.Of(store.LoadCOAs(), "COA", coaCode).Any();
        }

        /// <summary>This process defines no tokens.</summary>
        public string GetTokenList(string tokenDataType)
        {
            return "";
        }

        public string GetServerTempPath(string fileName, SpecialFolder folder)
        {
            return Path.Combine(session.AppServerFolder, folder.ToString(), fileName);
        }

        /// <summary>Runs the import now, from the uploaded file or else the client's.</summary>
        public void RunDirect(COAImportProcDataSet parameters)
        {
            COAImport.Run(store, parameters.COAImportProcParam.Rows[0]);
        }

        /// <summary>
        /// Keeps the task's parameters under the agent, schedule and next task number, and has the
        /// agent run it.
        /// </summary>
        public void SubmitToAgent(COAImportProcDataSet parameters, string agentID, long agentSchedNum, int agentTaskNum, string processName)
        {
            string parent = Path.Combine(agentID, agentSchedNum.ToString());
            store.SaveTask("AgentTasks", Path.Combine(parent, store.NextTaskNum("AgentTasks", parent).ToString()), parameters);
            COAImport.Run(store, parameters.COAImportProcParam.Rows[0]);
        }

        public COAImportProcDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            return store.LoadTask("AgentTasks", Path.Combine(agentID, agentSchedNum.ToString(), agentTaskNum.ToString()));
        }

        /// <summary>
        /// Saves the parameters as the session's process task, or as a new task of this process in
        /// the session's company.
        /// </summary>
        public void SaveProcessTask(string processName, COAImportProcDataSet parameters)
        {
            if (session.ProcessTask == null)
            {
                string parent = Path.Combine(session.CompanyID, "Erp", processName);
                session.ProcessTask = Path.Combine(parent, store.NextTaskNum("ProcessTasks", parent).ToString());
            }
            store.SaveTask("ProcessTasks", session.ProcessTask, parameters);
        }

        public void GetParamTaskDef(COAImportProcDataSet parameters)
        {
            COAImportProcDataSet saved = store.LoadTask("ProcessTasks", session.ProcessTask ?? "");
            parameters.Clear();
            parameters.Merge(saved);
        }
    }

    /// <summary>
    /// The task agent's import: reads the workbook and creates or changes the COA. R replaces
    /// what the COA had in each included part, U adds only what is new, O adds and overwrites.
    /// </summary>
    static class COAImport
    {
        internal static void Run(ServerStore store, DataRow p)
        {
            string file = p["ServerImportFileName"] as string;
            if (string.IsNullOrEmpty(file))
                file = (string)p["ClientImportFileName"];
            Dictionary<string, List<Dictionary<string, string>>> book = Workbook.Read(file);
            string code = (string)p["COACode"];
            string mode = p["ImportMode"] as string;
            bool replace = mode == "R", overwrite = replace || mode == "O";
            var segments = new HashSet<string>(((p["ListSegments"] as string) ?? "").Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries));

            DataSet data = store.LoadCOAs();
            DataRow coa = ServerStore.Of(data, "COA", code).FirstOrDefault();
            if (coa == null)
                coa = data.Tables["COA"].Rows.Add(code, p["COADescription"]);
            else if (overwrite)
                coa["Description"] = p["COADescription"];

            if ((bool)p["IncludeCOAStructure"])
                Merge(data, "Segment", code, 1, replace, overwrite, Sheet(book, "Segment Setup").Where(r => segments.Contains(r.Cell("A"))),
                    r => new object[] { code, int.Parse(r.Cell("A")), r.Cell("B"), r.Cell("J"), r.Cell("F").Equals("True", StringComparison.OrdinalIgnoreCase) });
            if ((bool)p["IncludeSegValues"])
            {
                var known = new HashSet<string>(ServerStore.Of(data, "Segment", code).Select(s => s["SegmentNbr"].ToString()));
                Merge(data, "SegValue", code, 2, replace, false, Sheet(book, "Segment Values").Where(r => known.Contains(r.Cell("A"))),
                    r => new object[] { code, int.Parse(r.Cell("A")), r.Cell("B") });
            }
            if ((bool)p["IncludeGLAccounts"])
                Merge(data, "Account", code, 1, replace, false, Sheet(book, "Account Codes").Where(r => r.Cell("A") != ""),
                    r => new object[] { code, r.Cell("A") });
            store.SaveCOAs(data);
        }

        static string Cell(this Dictionary<string, string> row, string column)
        {
            string text;
            return row.TryGetValue(column, out text) ? text : "";
        }

        static IEnumerable<Dictionary<string, string>> Sheet(Dictionary<string, List<Dictionary<string, string>>> book, string name)
        {
            List<Dictionary<string, string>> rows;
            return book.TryGetValue(name, out rows) ? rows : new List<Dictionary<string, string>>();
        }

        /// <summary>
        /// Adds each sheet row to the COA's rows of that table. A row is known by its first keyLength
        /// values after the COA code; a known row is overwritten only if asked.
        /// </summary>
        static void Merge(DataSet data, string table, string code, int keyLength, bool replace, bool overwrite, IEnumerable<Dictionary<string, string>> rows, Func<Dictionary<string, string>, object[]> values)
        {
            DataTable target = data.Tables[table];
            if (replace)
                foreach (DataRow old in ServerStore.Of(data, table, code))
                    target.Rows.Remove(old);
            foreach (var row in rows)
            {
                object[] item = values(row);
                DataRow known = ServerStore.Of(data, table, code).FirstOrDefault(r => Enumerable.Range(1, keyLength).All(i => r[i].ToString() == item[i].ToString()));
                if (known == null)
                    target.Rows.Add(item);
                else if (overwrite)
                    known.ItemArray = item;
            }
        }
    }

    /// <summary>Reads every sheet of an .xlsx: its data rows (after the header) as column letter to text.</summary>
    static class Workbook
    {
        internal static Dictionary<string, List<Dictionary<string, string>>> Read(string path)
        {
            var book = new Dictionary<string, List<Dictionary<string, string>>>();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart workbook = document.WorkbookPart;
                List<string> shared = workbook.SharedStringTablePart?.SharedStringTable.Elements<SharedStringItem>().Select(i => i.InnerText).ToList();
                foreach (Sheet sheet in workbook.Workbook.Sheets.Elements<Sheet>())
                {
                    var part = (WorksheetPart)workbook.GetPartById(sheet.Id);
                    book[sheet.Name] = part.Worksheet.Descendants<Row>().Skip(1)
                        .Select(row => row.Elements<Cell>().Where(c => c.CellReference != null)
                            .ToDictionary(c => new string(c.CellReference.Value.TakeWhile(char.IsLetter).ToArray()), c => Text(c, shared)))
                        .ToList();
                }
            }
            return book;
        }

        static string Text(Cell cell, List<string> shared)
        {
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                return shared[int.Parse(cell.CellValue.Text)];
            if (cell.DataType != null && cell.DataType.Value == CellValues.InlineString)
                return cell.InlineString.InnerText;
            return cell.CellValue?.Text ?? "";
        }
    }
}

namespace Erp.Proxy.BO
{
    using Erp.Proxy.Proc;

    /// <summary>The COA service.</summary>
    public class COAImpl
    {
        readonly ServerStore store;

        public COAImpl(Session session) { store = new ServerStore(session); }

        /// <summary>
        /// Warns when a COA that has accounts would gain a mandatory segment that is not dynamic:
        /// its existing accounts would have no value there.
        /// </summary>
        public string WarnNewMandatorySegmentDynamicExt(string coaCode, short segmentNbr, string entryControl, bool dynamic)
        {
            DataSet data = store.LoadCOAs();
            int accounts = ServerStore.Of(data, "Account", coaCode).Count();
            bool known = ServerStore.Of(data, "Segment", coaCode).Any(s => (int)s["SegmentNbr"] == segmentNbr);
            if (accounts == 0 || known || dynamic || !string.Equals(entryControl, "Mandatory", StringComparison.OrdinalIgnoreCase))
                return "";
            return "Segment " + segmentNbr + " is new to COA " + coaCode + ", mandatory and not dynamic: its " + accounts + " existing accounts will have no value in it.";
        }
    }
}

namespace Erp.Adapters
{
    /// <summary>The client's adapter of the COA service.</summary>
    public class COAAdapter : IDisposable
    {
        readonly object sender;
        Erp.Proxy.BO.COAImpl service;

        public COAAdapter(object sender) { this.sender = sender; }

        public bool BOConnect()
        {
            Session session = (sender as ILaunch)?.Session;
            if (session == null)
                throw new ApplicationException("The sender carries no session.");
            service = WCFServiceSupport.CreateImpl<Erp.Proxy.BO.COAImpl>(session, "Erp/BO/COA");
            return true;
        }

        public string WarnNewMandatorySegmentDynamicExt(string coaCode, short segmentNbr, string entryControl, bool dynamic)
        {
            return service.WarnNewMandatorySegmentDynamicExt(coaCode, segmentNbr, entryControl, dynamic);
        }

        public void Dispose() { service = null; }
    }
}
