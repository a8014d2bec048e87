/*
 * Three checkboxes, two drop-down lists and a button, each bound to a ProcedureParam field.
 */
namespace Erp.UI.Proc.COAImportProc
{
    public partial class OptionsPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public OptionsPanel()
        {
            InitializeComponent();
        }
    }
}
