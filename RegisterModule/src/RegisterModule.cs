/*
 * Registers or unregisters a module from the command line. Main reads the switches and picks
 * install or uninstall. Install starts the module executable with /register, then builds a module
 * description and passes it to the module installation server. Uninstall runs /unregister, waits
 * for it to end, then removes the server entry by manufacturer and local id. Failures are traced,
 * logged through QuestionnaireControl.ErrorMessage and turned into the process exit codes in
 * RegisterModuleError.
 */
using System;
using ModuleInstallationServer;

using System.Diagnostics;

namespace RegisterModule
{
	class RegisterQuestionnaireModule
	{
		/// <summary>
		/// Process.Start does not wait here, so /register may still be running while the server
		/// entry is built. Unlike Uninstall, a failure to start the module is only traced and
		/// installation goes on.
		/// </summary>
		public static void Install(string strUninstallCmd, string strIconPath, string moduleName)
		{
			// Holds the three inputs so that a logged install error also shows what the module was
			// installed with.
			string strDebug = "";
			strDebug += "\r\nInstall vars: \r\n" + 
				"strUninstallCmd=" + strUninstallCmd + ";\r\n" + 
				"strIconPath = " + strIconPath + ";\r\n" + 
				"moduleName = " + moduleName + ";\r\n";

			try
			{
				string strModulePath = GetModulePath();
					
				try
				{
					System.Diagnostics.Process.Start(strModulePath,"/register");
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.WriteLine("Process " + e.ToString());
				}

				ModuleInstallationServer.ModuleInstServerClass obModInstServer = new ModuleInstServerClass();
				// The server is initialized before any of its members, such as ModuleCategories,
				// are read.
				obModInstServer.Initialize();
				
				ModuleInstallationServer.ModuleClass obModule = new ModuleClass();
				obModule.CLSID = "{A54D2EA5-09F8-43DE-BDF1-DFC943D8FAB4}";

				obModule.LogoDLLPath = strIconPath;
				// The category is taken by index from the server's own list.
				obModule.Category = obModInstServer.ModuleCategories[3];
				// LocalID and ManufacturerID must match the pair passed to UninstallModule,
				// or uninstall will not remove this entry.
				obModule.LocalID = QMGui.QuestionnaireControl.ModuleId;
				obModule.ManufacturerID = QMGui.QuestionnaireControl.ManufactureId;
				obModule.Name = moduleName;
				obModule.Show = true;

				ModuleInstallationServer.DataType obDataType = new DataTypeClass();
				ModuleInstallationServer.DataTypes obDataTypes =new DataTypesClass();
				
				obDataType.Code = QMGui.QuestionnaireControl.DataTypeCode;
				obDataType.Format = QMGui.QuestionnaireControl.ModuleFormat;
				// One data type is built, and the same collection is given to both CanMake and
				// CanShow.
				obDataTypes.Add(obDataType);

				obModule.CanMake = obDataTypes;
				obModule.CanShow = obDataTypes;

				obModule.UninstallCmd = strUninstallCmd;

				obModule.PrintHandler = "{8780E583-102F-4372-AC59-FC46E861A307}";
				
				obModInstServer.InstallModule("HIMSA", obModule);

				// COM references are released only when installation succeeded; on an exception
				// the catch blocks end the process instead.
				if (System.Runtime.InteropServices.Marshal.IsComObject(obModule)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obModule);
				if (System.Runtime.InteropServices.Marshal.IsComObject(obModInstServer)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obModInstServer);
			}
			catch(System.Runtime.InteropServices.COMException  e)
			{
				System.Diagnostics.Trace.WriteLine( e.ToString() );
				QMGui.QuestionnaireControl.ErrorMessage().LogError("Registermodule.exe(install):" +
					strDebug + e.ToString());
				// The HRESULT is cast to uint so it can be compared with the unsigned hex literal.
				// That one code maps to InstallGlobobError, and every other COM failure maps to
				// InstallOther. The COMException catch must come before the general one, because
				// COMException derives from Exception.
				uint iError = (uint)System.Runtime.InteropServices.Marshal.GetHRForException(e);
				if(iError == 0x80030152)
				{
					System.Environment.Exit((int)RegisterModuleError.InstallGlobobError);
				}
				System.Environment.Exit((int)RegisterModuleError.InstallOther);
			}
			catch(Exception  e)
			{
				System.Diagnostics.Trace.WriteLine( e.ToString() );
				QMGui.QuestionnaireControl.ErrorMessage().LogError("Registermodule.exe(install):" +
					strDebug + e.ToString());
				System.Environment.Exit((int)RegisterModuleError.InstallOther);
			}
		}

		/// <summary>
		/// WaitForExit makes /unregister finish before the server entry is removed. Any failure,
		/// including a missing module executable, ends with UnInstallOther.
		/// </summary>
		public static void Uninstall()
		{
			try
			{
				string strModulePath = GetModulePath();
                
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = strModulePath;
				p.StartInfo.Arguments = "/unregister";
				p.Start();
				p.WaitForExit();
				p.Close();

				ModuleInstallationServer.ModuleInstServerClass obModInstServer = new ModuleInstServerClass();
				obModInstServer.Initialize();
				obModInstServer.UninstallModule(QMGui.QuestionnaireControl.ManufactureId,QMGui.QuestionnaireControl.ModuleId);

				if (System.Runtime.InteropServices.Marshal.IsComObject(obModInstServer)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obModInstServer);
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine( e.ToString() );
				QMGui.QuestionnaireControl.ErrorMessage().LogError("Registermodule.exe(uninstall):" +
					e.ToString());
				System.Environment.Exit((int)RegisterModuleError.UnInstallOther);
			}
		}

		/// <summary>
		/// The module executable is expected in the same directory as this program, under the name
		/// given by QuestionnaireControl.ModuleName.
		/// </summary>
		private static string GetModulePath()
		{
		
			//Get directory where executable is being executed
			string strModulePath = System.Windows.Forms.Application.StartupPath;
			return System.IO.Path.Combine(strModulePath, QMGui.QuestionnaireControl.ModuleName);
		}
		
		/// <summary>
		/// The usage text does not list the /c: switch that install depends on.
		/// </summary>
		private static void PrintSyntax()
		{
			string strSyntax = "";
			strSyntax += 	"Syntax:   RegisterModule [options]\n";
			strSyntax += 	"\n";
			strSyntax += 	"Options:\n";
			strSyntax += 	"\t/i:\"install\" | \"uninstall\"\n";
			strSyntax +=	"\t/ucmd:<Uninstall string>\n";
			strSyntax +=	"\t/icon:<icon path>\n";
			strSyntax +=	"\n";

			System.Windows.Forms.MessageBox.Show(strSyntax);
		}
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// The executable path is removed so only the switches stay. The loop below overwrites
			// this with each switch, so the outer catch logs the last switch reached.
			string sCmdLine = System.Environment.CommandLine.Replace(System.Environment.GetCommandLineArgs()[0], "") ;
			try
			{
				if(args.Length < 1)
				{
					PrintSyntax();
					System.Environment.Exit((int)RegisterModuleError.WrongNumberOfParameters);
				}

				bool bInstall = true;
				string strUCmd = "";
				string strIconPath = "";
				string strLocaleCmd="";

				System.Diagnostics.Trace.WriteLine("RegisterQMModule cmd " + sCmdLine);
				// Each argument is one switch with its value, as the caller quoted it, so a value
				// may hold a "/" or a switch of its own (an uninstall command, say). An argument
				// that starts no switch goes on with the value before it (a path with spaces).
				System.Collections.ArrayList switches = new System.Collections.ArrayList();
				foreach (string sArg in args)
				{
					// The first argument always opens a new entry. For example, the arguments
					// "/icon:a" and "b.ico" become the single entry "/icon:a b.ico".
					if (sArg.StartsWith("/") || switches.Count == 0)
						switches.Add(sArg);
					else
						switches[switches.Count - 1] = switches[switches.Count - 1] + " " + sArg;
				}
				foreach (string sArg in switches)
				{
					sCmdLine = sArg;
					//get the switch for this argument
					int nEnd = sCmdLine.IndexOf(':')+1;
					string strSwitch = sCmdLine.Substring(0, nEnd);
					strSwitch = strSwitch.Trim();

					//get the cmd data
					string strCmd = sCmdLine.Substring(nEnd);
					strCmd = strCmd.Trim();
					System.Diagnostics.Trace.WriteLine("strSwitch "+ strSwitch + " strCmd "+ strCmd);
					// Switches match without regard to case, and continue moves to the next
					// switch. An unknown switch is ignored once "k" is traced.
					switch(strSwitch.ToLower())
					{
						case "/i:":
							// Any value other than "uninstall" leaves bInstall true.
							if(string.Compare(strCmd, "uninstall", true) == 0)
							{
								bInstall = false;
							}
							System.Diagnostics.Trace.WriteLine("G");
							continue;
						case "/ucmd:":
							strUCmd = strCmd;
							System.Diagnostics.Trace.WriteLine("H");
							continue;
						case "/icon:":
							strIconPath = strCmd;
							System.Diagnostics.Trace.WriteLine("i");
							continue;
						case "/c:":
							strLocaleCmd = strCmd;
							System.Diagnostics.Trace.WriteLine("j");
							continue;
						default:
							break;
					}
					System.Diagnostics.Trace.WriteLine("k");
				}

				if(bInstall == true)
				{
					System.Diagnostics.Trace.WriteLine("l");
					//Module name is language dependent
					string strModulePath = GetModulePath();
					System.Diagnostics.Trace.WriteLine("RegisterQMModule ModulePath " + strModulePath );
					System.Resources.ResourceManager rm = new System.Resources.ResourceManager("QMGui.StringTable" ,
						typeof(QMGui.QuestionnaireControl).Assembly);
					System.Diagnostics.Trace.WriteLine("m");
					// If /c: is missing, strLocaleCmd is empty and Convert.ToInt32 throws. The
					// outer catch then exits with UnknownError, so install needs a numeric culture
					// id.
					System.Globalization.CultureInfo culture =
						new System.Globalization.CultureInfo(Convert.ToInt32(strLocaleCmd),true);
					System.Diagnostics.Trace.WriteLine("o");
					// The UI culture decides which localized "strQModule" string GetString returns
					// as the module name.
					System.Threading.Thread.CurrentThread.CurrentCulture = culture;
					System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
					string strModuleName = rm.GetString("strQModule");
					System.Diagnostics.Trace.WriteLine("p");
					Install(strUCmd,strIconPath, strModuleName);
				}
				else
				{
					// Uninstall uses none of /ucmd, /icon or /c.
					Uninstall();
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine( e.ToString() );
				QMGui.QuestionnaireControl.ErrorMessage().LogError("Registermodule.exe(cmdline):" +
					sCmdLine);
				QMGui.QuestionnaireControl.ErrorMessage().LogError("Registermodule.exe(main):" +
					e.ToString() );
				System.Environment.Exit((int)RegisterModuleError.UnknownError);
			}
			// Install and Uninstall call Exit themselves on failure, so this line is reached only
			// after success.
			System.Environment.Exit(0);
		}
	}

	/// <summary>
	/// Exit codes of the process: zero for success, and a separate negative value for each failure
	/// stage.
	/// </summary>
	public enum RegisterModuleError
	{
		OK = 0,
		InstallGlobobError = -1,
		InstallOther = -2,
		UnInstallOther = -3,
		WrongNumberOfParameters = -4,
		UnknownError = -5,
	}
}
