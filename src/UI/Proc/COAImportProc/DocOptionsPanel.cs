/*
 * Hosts the options and filter panels as tabs in one dock area.
 */
namespace Erp.UI.Proc.COAImportProc
{
    public partial class DocOptionsPanel : Ice.Lib.Framework.EpiDockManagerPanel
    {
        public DocOptionsPanel()
        {
            InitializeComponent();
        }
    }
}
