using System.Windows.Forms;

using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

using Ice.Core.Session;

using Erp.Contracts;
using Erp.Contracts.BO;

using Epicor.ServiceModel.Channels;

namespace Erp.UI.Proc.COAImportProc
{
    public partial class FilterPanel : Ice.Lib.Framework.EpiBasePanel
    {
        /// <summary>
        /// Only builds the segment grid, bound to COASegmentList, where users tick the Selected
        /// column.
        /// </summary>
        public FilterPanel()
        {
            InitializeComponent();
        }
    }
}
