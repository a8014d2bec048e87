using System;
using System.Data;
using System.Text;

using Ice.Core;
using Ice.Lib;
using Ice.Lib.Framework;

namespace Erp.Adapters
{
     /// <summary>
    /// Repesents the main adapter for Procedure object
    /// </summary>
    public class COAImportProcAdapter
     {
        Erp.Proxy.Proc.COAImportProcImpl procBO;
        Erp.Proc.COAImportProcDataSet procData;
        object sender;
        bool isConnected;
        
        #region Constructors
        /// <summary>
		/// Represents constructor for procedure adapter. used when called by Procedure UI
		/// </summary>
		/// <param name="Sender">Type object that represents instance of the UI</param>
        public COAImportProcAdapter(object Sender)
        {
            // The dataset is created up front so ProcData is never null, even before BOConnect.
            procData = new Erp.Proc.COAImportProcDataSet();
            this.sender   = Sender;
            isConnected = false;
        }
        #endregion
		#region Properties

        /// <summary>
		/// Represents the dataset that holds the procedure data
		/// </summary>
        public Erp.Proc.COAImportProcDataSet ProcData
        {
            get{return this.procData;}
        }

        /// <summary>
		/// Represents the object that called this instance. 
		/// It will be object or null
		/// </summary>
		public object Sender
        {
            get{return this.sender;}
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Clears all tables
        /// </summary>
        public void clearData()
        {
			this.procData.Clear();
        }

        /// <summary>
		/// Represents the method that instantiates the Business object if it isnt already created and Calls BOConnect
		/// </summary>
		/// <returns>Returns true if the connection is established</returns>
        public bool BOConnect()
        {
			// It it is already connected - dont do it again.
			if (this.isConnected) return true;
			
            bool result = true;               
			try
			{											
                // The sender must implement ILaunch and carry a non-null Session. Otherwise this
                // throws with the invalidSender message, and the adapter stays disconnected so a
                // later call can retry.
                if (this.sender != null && sender.GetType().GetInterface("ILaunch") != null && (((ILaunch)this.sender).Session != null))
							{
                    Session sess = ((ILaunch)this.sender).Session;                    
                    					
                                        procBO = WCFServiceSupport.CreateImpl<Erp.Proxy.Proc.COAImportProcImpl>(sess, Erp.Proxy.Proc.COAImportProcImpl.UriPath);									
				}
				else
				{
							throw new System.ApplicationException(EpiString.GetString("invalidSender"));
				}
				// This is set only after the proxy exists, so a failed attempt leaves the adapter
				// unconnected and the early return above never skips a needed connect.
				this.isConnected = true;
            }
            catch
            {
                result = false;
                // Because the exception is rethrown, the false result is never returned. Callers
                // get either true or an exception, and the same holds for the other bool methods
                // below.
                throw;
            }
            
            return result;
        }

        /// <summary>
        /// Retrieves the new filter/process parameters for this procedure
        /// </summary>
        public bool GetNewParameters()
        {
          bool result = true;
          Erp.Proc.COAImportProcDataSet procDataParam;
            try
            {
                // The old rows are cleared first so stale parameters cannot survive the merge.
                // Columns the server sends that the local schema lacks are dropped by
                // MissingSchemaAction.Ignore.
                this.procData.Clear();
                procDataParam = this.procBO.GetNewParameters();
                this.procData.Merge(procDataParam, false, MissingSchemaAction.Ignore);
            }
            catch
            {
                result = false;
                throw;
            }
            
            return result;
        }

        /// <summary>
        /// Retrieves parameters associated with the specified task.
        /// </summary>
		/// <returns>Returns the method's success as True/False</returns>
        public bool GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            bool result = true;
            Erp.Proc.COAImportProcDataSet procDataParam;
			try
			{
                // Get the parameters of the selected AgentID,AgentSchedNum,AgentTaskNum
                procDataParam = this.procBO.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
            
                // Ensure the datasets are filled (if previously filled, procData will have relations and constraints
                // that would be lost by simply merging with the returned procDataParam.
				if (this.procData.COAImportProcParam.Count > 0)
				{
					this.procData.Clear();
                }
				this.procData.Merge(procDataParam, false, MissingSchemaAction.Ignore);
            }
            catch
            {
                result = false;
                throw;
            }
           return result;
        }

        /// <summary>
        /// Call GetTokenList
        /// </summary>
        /// <param name="tokenDataType">The token datatype to retrieve.</param>
        /// <returns>A list of available tokens.</returns>
        public string GetTokenList(string tokenDataType)
        {
            string result = "";
            try
            {
                result = this.procBO.GetTokenList(tokenDataType);
            }
            catch
            {
                throw;
            }

            return result;
        }

        public bool RunDirect()
        {
            bool result = true;
            try
            {
                // The whole current parameter dataset is sent, so it should be loaded and
                // validated before this call.
                this.procBO.RunDirect(this.procData);
			}
			catch
			{
                result = false;
                throw;
            }
            return result;
        }

        public bool SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            bool result = true;
            try
            {
                // The process name identifies this UI process to the task agent. It matches the
                // name passed to SaveProcessTask.
                this.procBO.SubmitToAgent(this.procData,agentID, agentSchedNum,agentTaskNum, "Erp.UIProc.COAImportProc");
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool SaveProcessTask()
        {
            bool result = true;
            try
            {
                this.procBO.SaveProcessTask("Erp.UIProc.COAImportProc", this.procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool GetParamTaskDef()
        {
            bool result = true;
            try
            {
                this.procBO.GetParamTaskDef(this.procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool COAExists(string coaCode)
        {
            // Like every server call here, this needs BOConnect to have succeeded first, because
            // procBO is only assigned there.
            return procBO.COAExists(coaCode);
        }

		/// <summary>
        /// Gets the server temp path for the given file name and folder.
        /// </summary>
		public string GetServerTempPath(string fileName, Epicor.ServiceModel.Utilities.SpecialFolder folder)
		{
			return this.procBO.GetServerTempPath(fileName, folder);
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validates the filter/processing parameters
        /// </summary>
        /// <returns>Returns the validation success as True/False</returns>
        public bool ValidateParam()
        {
            bool result = true;
            try
            {
                this.procBO.ValidateParam(this.procData);
            }
            catch (Exception ex)
            {
                result = false;
                // Unlike the other calls, validation failures are shown to the user here and
                // reported as false instead of being thrown. Callers must check the return value.
                ExceptionBox.Show(ex);
            }
            return result;
        }
        #endregion
    }
}
