/*
 * Builds the panel's controls, then clears its selected sheet. The file name, COA code and
 * description boxes bind to ProcedureParam columns.
 */
using System.Windows.Forms;

using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;



namespace Erp.UI.Proc.COAImportProc
{
    public partial class MainPanel : EpiDockManagerPanel
    {

        public MainPanel()
        {
            InitializeComponent();
            EpiSelectedSheet = "";
        }
    }
}
