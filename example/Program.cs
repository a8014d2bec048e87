// The host's part: signs in a stand-in session and starts the COA import procedure the way the
// client starts a plug-in, through Ice.Lib.App.Launch.
//
//   COAImportHost.exe                                      open the form
//   COAImportHost.exe report AGENTID SCHEDNUM TASKNUM      reopen a submitted task (ReportArgs)
//   COAImportHost.exe process COMPANY SYSTEM PROCESSID TASKNUM   open a saved process task (ProcessArgs)
//
// The stand-in server keeps its data in the folder named by COA_SERVER_DATA, by default
// coa-server in the user's local application data.
using System;
using System.IO;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.Framework;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string serverFolder = Environment.GetEnvironmentVariable("COA_SERVER_DATA");
        if (string.IsNullOrEmpty(serverFolder))
            serverFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "coa-server");
        var session = new Session(Environment.UserName, "MAIN", serverFolder);

        object launchOptions = null;
        if (args.Length == 4 && args[0] == "report")
            launchOptions = new ReportArgs { agentID = args[1], angetSchedNum = long.Parse(args[2]), agentTaskNum = int.Parse(args[3]) };
        else if (args.Length == 5 && args[0] == "process")
            launchOptions = new ProcessArgs { processCompany = args[1], processSystemCode = args[2], processID = args[3], taskNum = int.Parse(args[4]) };

        Application.EnableVisualStyles();
        Application.Run(new Ice.Lib.App.Launch().Start(session, launchOptions));
    }
}
