/*
 * Builds a panel whose only control is a grid bound to COASegmentList, laid out by
 * InitializeComponent.
 */
using System.Windows.Forms;

using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;




namespace Erp.UI.Proc.COAImportProc
{
    public partial class FilterPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public FilterPanel()
        {
            InitializeComponent();
        }
    }
}
