/*
 * Runs each user-facing job of the COA import end to end: open, load a workbook, adjust options,
 * then submit, run, clear, reopen or exit. Each test builds its own Host, so the server data and
 * any saved tasks live only in that test's folder. Some jobs need two steps in order: a direct run
 * puts the COA on the server before a second load can see it as existing, and a task is saved
 * before the form is reopened from its arguments. FormParts reaches the main panel that holds the
 * options combos.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Xunit;

namespace COAImport.Tests
{
    /// <summary>One test a job of the COA import, through Launch, Transaction and ProcedureForm.</summary>
    public class JobTests
    {
        /// <summary>
        /// A fresh form has all three include flags true and an empty ImportMode whose combo is
        /// disabled; ProcessTool exists but is hidden.
        /// </summary>
        [Fact]
        public void OpenShowsCaptionsToolbarAndNewParameters()
        {
            using (var host = new Host().Open())
            {
                Assert.Equal("Chart of Accounts Import", host.Form.Text);
                Assert.Equal("Import File Name...", host.Get<EpiButton>("btnImportFileName").Text);
                Assert.Equal("Run Import", host.Get<EpiButton>("btnRunImport").Text);
                Assert.Equal(new[] { "Options", "Filter" }, host.Form.Controls.Find("optionsPanel", true).Concat(host.Form.Controls.Find("filterPanel", true)).Select(p => p.Text));
                Assert.True(host.Tool("SubmitTool").Visible && host.Tool("ClearTool").Visible);
                Assert.Equal("E&xit", host.Tool("ExitTool").Text);
                Assert.False(host.Tool("ProcessTool").Visible);
                foreach (string flag in new[] { "IncludeCOAStructure", "IncludeSegValues", "IncludeGLAccounts" })
                    Assert.True((bool)host.Param(flag));
                Assert.Equal("", host.Param("ImportMode"));
                Assert.False(host.Form.mainPanel1().DocOptionsPanel1.optionsPanel1.cboImportMode.Enabled);
            }
        }

        [Fact]
        public void LoadingAWorkbookFillsTheFormAndTellsNewFromExisting()
        {
            using (var host = new Host().Open())
            {
                // MAIN is not on the server yet, so the indicator offers creation; with accounts:
                // false the GL flag clears, while the values sheet keeps IncludeSegValues on.
                host.Browse(host.COABook("new.xlsx", "MAIN", accounts: false));
                Assert.Equal("MAIN", host.Get<EpiTextBox>("txtCOACode").Text);
                Assert.Equal("MAIN chart", host.Param("COADescription"));
                Assert.False((bool)host.Param("IncludeGLAccounts"));
                Assert.True((bool)host.Param("IncludeSegValues"));
                Assert.Equal(new[] { "Natural", "Division" }, host.Segments("SegmentName"));
                var indicator = host.Get<EpiShape>("shpExistingCOA");
                Assert.Equal("Create new COA", indicator.Text);
                Assert.True(indicator.Visible);

                // The direct run stores MAIN, so the second workbook with the same code flips the
                // indicator, sets mode "U" and enables the combo. Typing the path goes through
                // validation rather than the dialog.
                host.Trans.RunDirect();
                host.Type("txtImportFileName", host.COABook("again.xlsx", "MAIN"));
                Assert.Equal("Update existing COA", indicator.Text);
                Assert.Equal("U", host.Param("ImportMode"));
                Assert.True(host.Form.mainPanel1().DocOptionsPanel1.optionsPanel1.cboImportMode.Enabled);
            }
        }

        [Fact]
        public void IncludeCheckBoxesCascadeAndLockTheSegmentSelection()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN"));
                var accounts = host.Get<EpiCheckBox>("chkIncludeGLAccounts");
                var structure = host.Get<EpiCheckBox>("chkIncludeCOAStructure");
                // With accounts included, no segment row can be modified and the structure
                // checkbox is locked.
                Assert.Equal(new[] { "False", "False" }, host.Segments("AllowModify"));
                Assert.False(structure.Enabled);

                // Clearing accounts makes the segment rows modifiable, and clearing values then
                // unlocks the structure checkbox.
                accounts.Checked = false;
                Assert.Equal(new[] { "True", "True" }, host.Segments("AllowModify"));
                host.Get<EpiCheckBox>("IncludeSegValues").Checked = false;
                Assert.True(structure.Enabled);

                // Clearing the structure deselects every segment; checking accounts again selects
                // them all and turns structure and values back on.
                structure.Checked = false;
                Assert.Equal(new[] { "False", "False" }, host.Segments("Selected"));
                accounts.Checked = true;
                Assert.Equal(new[] { "True", "True" }, host.Segments("Selected"));
                Assert.True((bool)host.Param("IncludeCOAStructure") && (bool)host.Param("IncludeSegValues"));
            }
        }

        [Fact]
        public void SegmentGridShowsNameAndSelectedAndRefusesInsertAndDelete()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN"));
                var grid = host.Get<EpiUltraGrid>("grdSegmentList");
                // Only SegmentName and Selected are visible, and both are read-only while accounts
                // are included.
                Assert.Equal(new[] { "SegmentName", "Selected" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName));
                Assert.True(grid.Rows[0].Cells["Selected"].ReadOnly);
                Assert.True(grid.Rows[0].Cells["SegmentName"].ReadOnly);

                // With accounts off, Selected becomes editable.
                host.Get<EpiCheckBox>("chkIncludeGLAccounts").Checked = false;
                Assert.False(grid.Rows[0].Cells["Selected"].ReadOnly);

                // The Insert key adds no row and the user's delete is cancelled, so the grid keeps
                // its two rows; paste is also turned off.
                Host.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Insert));
                Assert.Equal(2, grid.Rows.Count);
                var deleting = new DataGridViewRowCancelEventArgs(grid.Rows[0]);
                Host.Call(grid, "OnUserDeletingRow", deleting);
                Assert.True(deleting.Cancel);
                Assert.False(grid.EpiAllowPaste);
            }
        }

        [Fact]
        public void CombosListTheServerCodesAndWriteTheChosenOne()
        {
            using (var host = new Host().Open())
            {
                var options = host.Form.mainPanel1().DocOptionsPanel1.optionsPanel1;
                // Items come in the order Update, Override, Replace; for the date format, index 1
                // writes "DMY".
                Assert.Equal(new[] { "Update", "Override", "Replace" }, options.cboImportMode.Items.Cast<object>().Select(i => i.ToString()));
                options.cboInpDateFormat.SelectedIndex = 1;
                Assert.Equal("DMY", host.Param("InpDateFormat"));

                // UpdateImportMode(true, "R") shows Replace, and choosing index 1 writes its code,
                // "O".
                host.Trans.UpdateImportMode(true, "R");
                Assert.Equal("Replace", options.cboImportMode.Text);
                options.cboImportMode.SelectedIndex = 1;
                Assert.Equal("O", host.Param("ImportMode"));
            }
        }

        [Fact]
        public void RunImportUploadsAndImportsThroughTheAgent()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN"));
                // The two selected segment numbers are joined with '~' into "1~2", and the
                // workbook is copied under Upload. The new COA ends up on the server with two
                // segments, two values and one account, and no message box is shown.
                host.Get<EpiButton>("btnRunImport").PerformClick();

                Assert.Equal("1~2", host.Param("ListSegments"));
                Assert.True(File.Exists(Path.Combine(host.Folder, "Upload", "all.xlsx")));
                Assert.Equal(2, host.Server("Segment", "MAIN").Length);
                Assert.Equal(2, host.Server("SegValue", "MAIN").Length);
                Assert.Equal("1000-10", host.Server("Account", "MAIN").Single()["GLAccount"]);
                Assert.Equal("The import was submitted.", host.Status());
                Assert.Equal("Update existing COA", host.Get<EpiShape>("shpExistingCOA").Text);
                Assert.Empty(host.Messages);

                // Segment 3 is new to the now existing MAIN, so a warning comes first and the
                // Update confirmation last; the default OK answer lets both pass, and the server
                // then holds three segments.
                host.Browse(host.COABook("more.xlsx", "MAIN", false, false, new[] { "3", "Region", "False", "Mandatory" }));
                host.Tool("SubmitTool").PerformClick();
                Assert.Contains(host.Messages, m => m.StartsWith("Segment 3 is new to COA MAIN"));
                Assert.Equal("Data will be imported into the existing COA MAIN in Update mode. Continue?", host.Messages.Last());
                Assert.Equal(3, host.Server("Segment", "MAIN").Length);
            }
        }

        [Fact]
        public void RunDirectImportsWithoutTheAgent()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN"));
                // The direct run writes the COA but creates neither an Upload nor an AgentTasks
                // folder.
                host.Trans.RunDirect();
                Assert.Single(host.Server("COA", "MAIN"));
                Assert.False(Directory.Exists(Path.Combine(host.Folder, "Upload")));
                Assert.False(Directory.Exists(Path.Combine(host.Folder, "AgentTasks")));
            }
        }

        [Fact]
        public void ClearResetsTheForm()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN", accounts: false));
                // The workbook had turned the GL flag off, so finding it true again shows that
                // Clear restores the defaults; it also empties the segments and hides the
                // indicator.
                host.Tool("ClearTool").PerformClick();
                Assert.Equal("", host.Param("COACode"));
                Assert.True((bool)host.Param("IncludeGLAccounts"));
                Assert.Empty(host.Segments("SegmentName"));
                Assert.False(host.Get<EpiShape>("shpExistingCOA").Visible);
            }
        }

        [Fact]
        public void ReportArgsReopenASubmittedTask()
        {
            using (var host = new Host().Open())
            {
                string book = host.COABook("all.xlsx", "MAIN");
                host.Browse(book);
                // Submitting saves agent task 1; the form is then closed and reopened with
                // ReportArgs naming that task, and the file name, code and segment list come back.
                host.Tool("SubmitTool").PerformClick();
                host.Form.Close();

                host.Open(new ReportArgs { agentID = "SystemTaskAgent", angetSchedNum = 0, agentTaskNum = 1 });
                Assert.Equal(book, host.Get<EpiTextBox>("txtImportFileName").Text);
                Assert.Equal("MAIN", host.Get<EpiTextBox>("txtCOACode").Text);
                Assert.Equal("1~2", host.Param("ListSegments"));

                // an adapter whose parameter table is still empty takes the task's row too
                var adapter = new Erp.Adapters.COAImportProcAdapter(host.Trans);
                // The adapter is built on the open transaction and connected before it reads task
                // 1's parameters.
                adapter.BOConnect();
                adapter.GetParamsFromAgent("SystemTaskAgent", 0, 1);
                Assert.Equal("MAIN", adapter.ProcData.COAImportProcParam.Rows[0]["COACode"]);
            }
        }

        [Fact]
        public void ProcessArgsOpenASavedProcessTask()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN", accounts: false));
                // SaveProcessTask stores task 1; ProcessArgs with that number reopen it with the
                // GL flag still off.
                host.Trans.SaveProcessTask();
                host.Form.Close();

                host.Open(new ProcessArgs { processCompany = "MAIN", processSystemCode = "Erp", processID = "Erp.UIProc.COAImportProc", taskNum = 1 });
                Assert.Equal("MAIN", host.Get<EpiTextBox>("txtCOACode").Text);
                Assert.False((bool)host.Param("IncludeGLAccounts"));
            }
        }

        [Fact]
        public void ExitClosesAndDisposesWithoutError()
        {
            using (var host = new Host().Open())
            {
                // DoEvents lets the close finish, after which the form is disposed, the last
                // transaction event is OnWindowClose and no message box has been shown.
                host.Tool("ExitTool").PerformClick();
                Application.DoEvents();
                Assert.True(host.Form.IsDisposed);
                Assert.Equal(TransactionEvent.OnWindowClose, host.Trans.CurrentEvent);
                Assert.Empty(host.Messages);
            }
        }
    }

    static class FormParts
    {
        /// <summary>
        /// Finds the panel named mainPanel1 at any depth; Single throws if it is absent.
        /// </summary>
        public static Erp.UI.Proc.COAImportProc.MainPanel mainPanel1(this Erp.UI.Proc.COAImportProc.ProcedureForm form)
        {
            return (Erp.UI.Proc.COAImportProc.MainPanel)form.Controls.Find("mainPanel1", true).Single();
        }
    }
}
