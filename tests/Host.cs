/*
 * Drives the COA import form from tests, acting as both host and user. A Host owns a fresh
 * temporary folder that serves as the session's server folder. It also replaces the message box
 * answer with a delegate that records each text and returns Answer; Dispose clears that delegate
 * and deletes the folder. Open must run before any member that reads Form or Trans. Browse, Type,
 * Call and Tool then act on controls as clicks and keys would, while Param, Segments, Status and
 * Server read the results back, and Book and COABook write the .xlsx files the form loads. The
 * message box and dialog delegates are set on types rather than on instances, so tests in the
 * assembly run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Erp.UI.Proc.COAImportProc;
using Ice.Core;
using Ice.Lib.Framework;
using Xunit;
using Control = System.Windows.Forms.Control;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace COAImport.Tests
{
    /// <summary>
    /// Plays the host and the user: a server folder of its own, the form opened through Launch,
    /// message boxes and the file dialog answered through the stand-ins' seams.
    /// </summary>
    public sealed class Host : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format gives each Host its own directory, so workbooks, uploads and
        /// saved tasks never mix between tests.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "coa-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every message box text, in the order shown; tests read Single, Last or Count, so a stray
        /// message makes them fail.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Returned for every message box; a test sets Cancel to decline warnings and the final
        /// confirmation.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        public ProcedureForm Form;
        public Transaction Trans;

        public Host()
        {
            Directory.CreateDirectory(Folder);
            // The delegate is static, so each new Host takes it over and Dispose sets it back to
            // null.
            EpiMessageBox.Answer = (text, caption, buttons) => { Messages.Add(text); return Answer; };
        }

        /// <summary>
        /// Can be called again after the form closes, for example with ReportArgs or ProcessArgs.
        /// Each call builds a new Session on the same Folder, so tasks saved by the earlier form
        /// are found. DoEvents lets pending window messages run before the test inspects the form.
        /// </summary>
        public Host Open(object launchOptions = null)
        {
            Form = (ProcedureForm)new Ice.Lib.App.Launch().Start(new Session("tester", "MAIN", Folder), launchOptions);
            Trans = (Transaction)Form.Trans;
            Application.DoEvents();
            return this;
        }

        /// <summary>The server's rows of a table for one COA, as the stand-in server keeps them.</summary>
        public System.Data.DataRow[] Server(string table, string coaCode)
        {
            // Each call builds a new store over the same folder and loads the COAs afresh; Of then
            // keeps the rows of one table for one COA code.
            return Erp.Proxy.Proc.ServerStore.Of(new Erp.Proxy.Proc.ServerStore(new Session("tester", "MAIN", Folder)).LoadCOAs(), table, coaCode).ToArray();
        }

        /// <summary>
        /// The parameter row is the first row of the report parameters view; the value is returned
        /// as stored, so tests cast or compare it directly.
        /// </summary>
        public object Param(string column) { return Trans.ReportParmsView.dataView[0][column]; }

        /// <summary>
        /// Find searches every nested control, and Single throws if the name is absent or appears
        /// twice.
        /// </summary>
        public T Get<T>(string name) where T : Control { return (T)Form.Controls.Find(name, true).Single(); }

        /// <summary>Picks the file in the dialog that the Import File Name button opens.</summary>
        public void Browse(string file)
        {
            // The dialog is never shown: the delegate sets FileName and answers OK, and it stays
            // in place until the next Browse replaces it.
            ProcessImportFileHelper.ShowDialog = dialog => { dialog.FileName = file; return DialogResult.OK; };
            Get<EpiButton>("btnImportFileName").PerformClick();
        }

        /// <summary>Types into a text box and leaves it.</summary>
        public void Type(string name, string text)
        {
            var box = Get<EpiTextBox>(name);
            box.Text = text;
            // Setting Text alone raises no Validated event; calling OnValidated runs the form's
            // handler just as leaving the box would.
            Call(box, "OnValidated", EventArgs.Empty);
        }

        /// <summary>Raises what the user's key or mouse would: a protected On* method of the control.</summary>
        public static void Call(Control control, string method, EventArgs args)
        {
            // The method is looked up among non-public instance methods by name and by the runtime
            // type of args, e.g. OnKeyDown with KeyEventArgs.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        public ToolStripItem Tool(string key)
        {
            // First throws when no item in any strip, including drop-down items, has that name.
            return Strips(Form).SelectMany(s => Items(s.Items)).First(i => i.Name == key);
        }

        /// <summary>
        /// Depth-first over every child control, so strips nested inside panels are found as well.
        /// </summary>
        static IEnumerable<ToolStrip> Strips(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ToolStrip strip)
                    yield return strip;
                foreach (var inner in Strips(c))
                    yield return inner;
            }
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // Each item comes before its drop-down children, and the recursion reaches menus
                // of any depth.
                yield return item;
                if (item is ToolStripDropDownItem drop)
                    foreach (var inner in Items(drop.DropDownItems))
                        yield return inner;
            }
        }

        /// <summary>
        /// The status text is the first item of the StatusStrip named baseStatusBar.
        /// </summary>
        public string Status() { return Form.Controls.Find("baseStatusBar", true).OfType<StatusStrip>().Single().Items[0].Text; }

        /// <summary>
        /// One string per segment row, in table order; boolean columns come back as "True" or
        /// "False".
        /// </summary>
        public string[] Segments(string column)
        {
            return Trans.tbCOASegmentList.Rows.Cast<System.Data.DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        public void Dispose()
        {
            // The guard skips a form that is already disposed, as it is after the Exit test.
            if (Form != null && !Form.IsDisposed)
                Form.Close();
            EpiMessageBox.Answer = null;
            // Recursive, so the workbooks and any Upload or AgentTasks folders go with it.
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Writes a workbook: each sheet a header row, then its rows; numbers as numbers, other
        /// text as inline strings, every cell with its reference.
        /// </summary>
        public string Book(string name, params (string Sheet, string[][] Rows)[] sheets)
        {
            // Row 1 of every sheet is a one-cell "Header" row, so the given rows start at row 2.
            string path = Path.Combine(Folder, name);
            using (var document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook(new Sheets());
                // SheetId counts from 1 in the order the sheets are passed.
                uint id = 1;
                foreach (var sheet in sheets)
                {
                    var part = workbook.AddNewPart<WorksheetPart>();
                    var data = new SheetData();
                    uint r = 1;
                    foreach (string[] cells in new[] { new[] { "Header" } }.Concat(sheet.Rows))
                    {
                        var row = new Row { RowIndex = r };
                        for (int c = 0; c < cells.Length; c++)
                        {
                            // A null writes no cell, but c still advances:
                            // {"1","Natural",null,null,null,"False"} places "False" at F2.
                            if (cells[c] == null)
                                continue;
                            // The column letter is 'A' plus c, so only 26 columns can be
                            // addressed; c = 9 on row 2 gives "J2".
                            string reference = (char)('A' + c) + r.ToString();
                            // int.TryParse decides the cell type: "1000" becomes a plain numeric
                            // value, while "1000-10", "True" or "x" become inline strings.
                            row.Append(int.TryParse(cells[c], out _)
                                ? new Cell { CellReference = reference, CellValue = new CellValue(cells[c]) }
                                : new Cell { CellReference = reference, DataType = CellValues.InlineString, InlineString = new InlineString(new Text(cells[c])) });
                        }
                        data.Append(row);
                        r++;
                    }
                    part.Worksheet = new Worksheet(data);
                    // The relationship id links the sheet entry to its worksheet part, and Name is
                    // the sheet title.
                    workbook.Workbook.Sheets.Append(new Sheet { Id = workbook.GetIdOfPart(part), SheetId = id++, Name = sheet.Sheet });
                }
            }
            return path;
        }

        /// <summary>COA code and description, segments (number, name, dynamic, entry control), one value and one account as asked.</summary>
        public string COABook(string name, string code, bool values = true, bool accounts = true, params string[][] segments)
        {
            // With no segments given, two default segments are used: 1 Natural (Mandatory) and 2
            // Division (Optional), both not dynamic.
            if (segments.Length == 0)
                segments = new[] { new[] { "1", "Natural", "False", "Mandatory" }, new[] { "2", "Division", "False", "Optional" } };
            var sheets = new List<(string, string[][])>
            {
                ("COA Setup", new[] { new[] { code, code + " chart" } }),
                ("Segment Setup", segments.Select(s => new[] { s[0], s[1], null, null, null, s[2], null, null, null, s[3] }).ToArray())
            };
            // One value row per default segment, 1000 for segment 1 and 10 for segment 2; the
            // account "1000-10" pairs them.
            if (values)
                sheets.Add(("Segment Values", new[] { new[] { "1", "1000" }, new[] { "2", "10" } }));
            if (accounts)
                sheets.Add(("Account Codes", new[] { new[] { "1000-10" } }));
            return Book(name, sheets.ToArray());
        }
    }
}
