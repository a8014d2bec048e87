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
    public partial class MainPanel : EpiDockManagerPanel
    {

        /// <summary>
        /// Builds the designer controls, then clears EpiSelectedSheet so the dock panel starts
        /// without a preselected sheet.
        /// </summary>
        public MainPanel()
        {
            InitializeComponent();
            EpiSelectedSheet = "";
        }
    }
}
