using System.Windows.Forms;
using Ice;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.ExtendedProps;
using Ice.Core;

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
