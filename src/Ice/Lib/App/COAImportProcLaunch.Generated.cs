using System.Windows.Forms;
using Ice;
using Ice.Bpm;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.Customization;
using Ice.Lib.ExtendedProps;
using Ice.Lib.BrowserTree;
using Ice.Contracts;
using Ice.Core;
using Ice.UI.FormFunctions;
using Ice.BO;
using Ice.Adapters;
using Ice.Proxy.BO;
using Ice.Data;
using Ice.Lib.Dashboard;

namespace Ice.Lib.App
{
	/// <summary>
	/// Launch object for the chart of accounts import procedure
	/// </summary>
	public class Launch : Ice.Lib.Framework.EpiBaseLaunch
	{
		/// <summary>
		/// Initializes the transaction (lTrans) object and the form (lform) object  
		/// </summary>
		protected override void InitializeLaunch()
		{
				// The transaction is created first because the form's constructor takes it, so
				// this order cannot be swapped.
				lTrans = new Erp.UI.Proc.COAImportProc.Transaction(this);
				lForm = new Erp.UI.Proc.COAImportProc.ProcedureForm(lTrans);
		}


	}
}
