/*
 * Checks the rules the jobs depend on: when the include checkboxes lock, how turning segment
 * values on forces the structure on, which sheets LoadCOASetup takes data from, how bad file names
 * reset the parameters, how the import mode follows whether the COA exists, and how a failed check
 * or a Cancel answer stops the import. Each test opens its own Host, and loads a workbook or runs
 * an import first wherever the rule depends on file or server state.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Xunit;

namespace COAImport.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Reports only whether the checkbox accepts input, not its Checked state.
        /// </summary>
        static bool Enabled(Host host, string checkBox) { return host.Get<EpiCheckBox>(checkBox).Enabled; }

        [Fact]
        public void IncludeCheckBoxesLockAsTheWorkbookAndFlagsSay()
        {
            using (var host = new Host().Open())
            {
                // No COA row: accounts stay editable, segment values lock while accounts are on.
                Assert.True(Enabled(host, "chkIncludeGLAccounts"));
                // Before any workbook, the structure checkbox is locked as well.
                Assert.False(Enabled(host, "IncludeSegValues"));
                Assert.False(Enabled(host, "chkIncludeCOAStructure"));
                host.Get<EpiCheckBox>("chkIncludeGLAccounts").Checked = false;
                Assert.True(Enabled(host, "IncludeSegValues"));

                // A COA row without accounts locks accounts; values unlock only with a values sheet.
                host.Browse(host.COABook("values.xlsx", "MAIN", accounts: false));
                Assert.False(Enabled(host, "chkIncludeGLAccounts"));
                Assert.True(Enabled(host, "IncludeSegValues"));
                Assert.False(Enabled(host, "chkIncludeCOAStructure"));

                // With neither a values nor an accounts sheet, values lock and the structure
                // checkbox unlocks.
                host.Browse(host.COABook("bare.xlsx", "MAIN", false, false));
                Assert.False(Enabled(host, "IncludeSegValues"));
                Assert.True(Enabled(host, "chkIncludeCOAStructure"));
            }
        }

        [Fact]
        public void IncludeSegValuesForcesTheStructureOn()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("values.xlsx", "MAIN", accounts: false));
                host.Get<EpiCheckBox>("IncludeSegValues").Checked = false;
                host.Get<EpiCheckBox>("chkIncludeCOAStructure").Checked = false;
                // Turning values back on after the structure was cleared sets IncludeCOAStructure
                // again and selects every segment.
                host.Get<EpiCheckBox>("IncludeSegValues").Checked = true;
                Assert.True((bool)host.Param("IncludeCOAStructure"));
                Assert.Equal(new[] { "True", "True" }, host.Segments("Selected"));
            }
        }

        [Fact]
        public void LoadCOASetupFollowsTheSheetsThatHaveData()
        {
            using (var host = new Host().Open())
            {
                // A workbook with only a COA Setup sheet sets the code and the structure flag,
                // clears values and accounts, and loads no segments.
                Assert.True(host.Trans.LoadCOASetup(host.Book("coa.xlsx", ("COA Setup", new[] { new[] { "MAIN", "Main" } }))));
                Assert.Equal("MAIN", host.Param("COACode"));
                Assert.True((bool)host.Param("IncludeCOAStructure"));
                Assert.False((bool)host.Param("IncludeSegValues") || (bool)host.Param("IncludeGLAccounts"));
                Assert.Empty(host.Segments("SegmentName"));

                // With only a Segment Setup sheet there is no COA row, so the code is empty, the
                // indicator hidden and the values and accounts flags on. The row numbered "x" is
                // skipped, leaving only Natural.
                Assert.True(host.Trans.LoadCOASetup(host.Book("segments.xlsx", ("Segment Setup", new[] { new[] { "1", "Natural", null, null, null, "True" }, new[] { "x", "Skipped", null, null, null, "True" } }))));
                Assert.Equal("", host.Param("COACode"));
                Assert.True((bool)host.Param("IncludeSegValues") && (bool)host.Param("IncludeGLAccounts"));
                Assert.Equal(new[] { "Natural" }, host.Segments("SegmentName"));
                Assert.False(host.Get<EpiShape>("shpExistingCOA").Visible);
            }
        }

        [Fact]
        public void BadMissingAndEmptyFileNamesResetTheParameters()
        {
            using (var host = new Host().Open())
            {
                string notABook = Path.Combine(host.Folder, "notes.xlsx");
                File.WriteAllText(notABook, "not a workbook");
                host.Browse(host.COABook("all.xlsx", "MAIN", accounts: false));
                // A file that is not a workbook produces one message and resets the parameters,
                // turning the GL flag back on.
                host.Type("txtImportFileName", notABook);
                Assert.Equal("The file is not a COA structure workbook (.xlsx).", host.Messages.Single());
                Assert.Equal("", host.Param("COACode"));
                Assert.True((bool)host.Param("IncludeGLAccounts"));

                host.Browse(host.COABook("all.xlsx", "MAIN"));
                // A missing file produces a message naming it and clears the segments.
                host.Type("txtImportFileName", Path.Combine(host.Folder, "missing.xlsx"));
                Assert.Contains("missing.xlsx", host.Messages.Last());
                Assert.Empty(host.Segments("SegmentName"));

                host.Browse(host.COABook("all.xlsx", "MAIN", accounts: false));
                // An empty name resets everything without a message, so the count stays at 2.
                host.Type("txtImportFileName", "");
                Assert.Equal(2, host.Messages.Count);
                Assert.Equal("", host.Param("COACode"));
                Assert.True((bool)host.Param("IncludeGLAccounts"));
                Assert.Empty(host.Segments("SegmentName"));
            }
        }

        [Fact]
        public void ImportModeFollowsWhetherTheCOAExists()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN"));
                // MAIN exists after the direct run, so mode R set afterwards survives reloading a
                // workbook with the same code.
                host.Trans.RunDirect();
                host.Trans.UpdateImportMode(true, "R");
                host.Browse(host.COABook("again.xlsx", "MAIN"));
                Assert.Equal("R", host.Param("ImportMode"));

                // OTHER is not on the server, so the mode is empty but the indicator stays
                // visible; a blank code hides it.
                host.Browse(host.COABook("other.xlsx", "OTHER"));
                Assert.Equal("", host.Param("ImportMode"));
                Assert.True(host.Get<EpiShape>("shpExistingCOA").Visible);

                host.Browse(host.COABook("blank.xlsx", ""));
                Assert.Equal("", host.Param("ImportMode"));
                Assert.False(host.Get<EpiShape>("shpExistingCOA").Visible);
            }
        }

        [Fact]
        public void ValidationFailureSendsNothing()
        {
            using (var host = new Host().Open())
            {
                // With no import file, the check stops the run after one message: no agent task is
                // written and the status stays empty.
                host.Get<EpiButton>("btnRunImport").PerformClick();
                Assert.Equal("An import file is required.", host.Messages.Single());
                Assert.False(Directory.Exists(Path.Combine(host.Folder, "AgentTasks")));
                Assert.Equal("", host.Status());
            }
        }

        [Fact]
        public void CancelOnASegmentWarningOrTheFinalQuestionStopsTheImport()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("all.xlsx", "MAIN"));
                host.Trans.RunDirect();
                // Every message box now answers Cancel.
                host.Answer = DialogResult.Cancel;

                host.Browse(host.COABook("new.xlsx", "MAIN", false, false, new[] { "3", "Region", "False", "Mandatory" }, new[] { "4", "Project", "True", "Mandatory" }));
                host.Tool("SubmitTool").PerformClick();
                // Cancelling the warning for segment 3 stops the import before segment 4 is
                // checked, so only one message appears.
                Assert.StartsWith("Segment 3 is new to COA MAIN", host.Messages.Single());

                host.Messages.Clear();
                // This workbook's only segment raises no warning, so the final question is the
                // single message. Cancelling it leaves two segments on the server and writes no
                // agent task.
                host.Browse(host.COABook("same.xlsx", "MAIN", false, false, new[] { "4", "Project", "True", "Mandatory" }));
                host.Tool("SubmitTool").PerformClick();
                Assert.Equal("Data will be imported into the existing COA MAIN in Update mode. Continue?", host.Messages.Single());
                Assert.Equal(2, host.Server("Segment", "MAIN").Length);
                Assert.False(Directory.Exists(Path.Combine(host.Folder, "AgentTasks")));
            }
        }

        [Fact]
        public void NothingSelectedGivesAnEmptySegmentList()
        {
            using (var host = new Host().Open())
            {
                host.Browse(host.COABook("bare.xlsx", "MAIN", false, false));
                // With the structure off, no segment is selected: ListSegments is empty, and the
                // run writes the COA row but no segments.
                host.Get<EpiCheckBox>("chkIncludeCOAStructure").Checked = false;
                host.Trans.RunDirect();
                Assert.Equal("", host.Param("ListSegments"));
                Assert.Equal(1, host.Server("COA", "MAIN").Length);
                Assert.Equal(0, host.Server("Segment", "MAIN").Length);
            }
        }
    }
}
