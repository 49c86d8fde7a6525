using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Xml;
using Xunit;

/// <summary>
/// RegisterModule.exe run as the host's installer runs it, as a process from the install folder, with its
/// own registry (MONO_REGISTRY_PATH) and installation server file (QM_HOST_MODULES).
/// </summary>
public class RegisterModuleTests : IDisposable
{
	const string Clsid = "{A54D2EA5-09F8-43DE-BDF1-DFC943D8FAB4}";
	// Mono splits a process's arguments as a shell does (a backslash escapes the next character). A quoted
	// value may hold a switch; an unquoted one may hold spaces.
	const string Install = @"/i:install ""/ucmd:C:\\QM\\RegisterModule.exe /i:uninstall"" /icon:C:\\Program Files\\QM\\QM.ico";
	static readonly string InstallDir = Path.GetDirectoryName(typeof(RegisterModuleTests).Assembly.Location);
	readonly string temp = Path.Combine(Path.GetTempPath(), "qm-register-" + Guid.NewGuid());
	readonly string modules;
	readonly string registration;

	public RegisterModuleTests()
	{
		modules = Path.Combine(temp, "modules.xml");
		// Mono's registry keeps a key as a folder (names below the hive in lower case) with its values.xml.
		registration = Path.Combine(temp, "registry", "ClassesRoot", "clsid", Clsid.ToLowerInvariant());
		Directory.CreateDirectory(temp);
	}

	Process Start(string arguments)
	{
		ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(InstallDir, "RegisterModule.exe") + "\" " + arguments);
		info.UseShellExecute = false;
		info.EnvironmentVariables["MONO_IOMAP"] = "all";
		info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(temp, "registry");
		info.EnvironmentVariables["QM_HOST_MODULES"] = modules;
		return Process.Start(info);
	}

	int Run(string arguments)
	{
		using (Process process = Start(arguments))
		{
			Assert.True(process.WaitForExit(60000));
			return process.ExitCode;
		}
	}

	/// <summary>An exit code as a process hands it back here: the exit status keeps the low 8 bits
	/// (-4 comes back as 252).</summary>
	static int Status(int code)
	{
		return code & 0xFF;
	}

	XmlElement InstalledModule()
	{
		XmlDocument document = new XmlDocument();
		document.Load(modules);
		return (XmlElement)document.SelectSingleNode("Modules/Module[@ManufacturerID='1' and @LocalID='13']");
	}

	static string[] OkButtons()
	{
		return ModuleHost.Tool("xdotool", "search --onlyvisible --name ^OK$").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void InstallPutsTheModuleInTheHostAndRegistersQmExe()
	{
		Assert.Equal(0, Run(Install + " /c:1033"));

		XmlElement module = InstalledModule();
		Assert.Equal(Clsid, module.GetAttribute("CLSID"));
		ResourceManager strings = new ResourceManager("QMGui.StringTable", typeof(QMGui.QuestionnaireControl).Assembly);
		Assert.Equal(strings.GetString("strQModule", new CultureInfo(1033)), module.GetAttribute("Name"));
		Assert.Equal(@"C:\QM\RegisterModule.exe /i:uninstall", module.GetAttribute("UninstallCmd"));
		Assert.Equal(@"C:\Program Files\QM\QM.ico", module.GetAttribute("LogoDLLPath"));
		Assert.Equal("{8780E583-102F-4372-AC59-FC46E861A307}", module.GetAttribute("PrintHandler"));
		foreach (string list in new[] { "CanMake", "CanShow" })
		{
			XmlElement dataType = (XmlElement)module.SelectSingleNode(list + "/DataType");
			Assert.Equal("259", dataType.GetAttribute("Code"));
			Assert.Equal("500", dataType.GetAttribute("Format"));
		}

		// QM.EXE /register is started and not waited for.
		string values = Path.Combine(registration, "localserver32", "values.xml");
		for (int i = 0; i < 300 && !File.Exists(values); i++) Thread.Sleep(100);
		XmlDocument registry = new XmlDocument();
		registry.Load(values);
		Assert.Equal(Path.Combine(InstallDir, "QM.EXE"), registry.SelectSingleNode("values/value[@name='']").InnerText);
	}

	[Fact]
	public void UninstallRemovesTheModuleAndQmExesRegistration()
	{
		File.WriteAllText(modules, "<Modules><Module CLSID=\"" + Clsid + "\" LocalID=\"13\" ManufacturerID=\"1\" /></Modules>");
		Directory.CreateDirectory(Path.Combine(registration, "localserver32"));
		File.WriteAllText(Path.Combine(registration, "localserver32", "values.xml"),
			"<values>\n<value name=\"\"\ntype=\"string\">" + Path.Combine(InstallDir, "QM.EXE") + "</value>\n</values>");

		Assert.Equal(0, Run("/i:uninstall"));
		Assert.Null(InstalledModule());
		Assert.False(Directory.Exists(registration));
	}

	[Fact]
	public void NoArgumentsShowsTheSyntax()
	{
		string[] before = OkButtons();
		using (Process process = Start(""))
		{
			string box = null;
			for (int i = 0; i < 300 && box == null && !process.HasExited; i++)
			{
				Thread.Sleep(100);
				box = OkButtons().Except(before).FirstOrDefault();
			}
			Assert.NotNull(box);
			ModuleHost.Tool("xdotool", "key --window " + box + " Return");
			Assert.True(process.WaitForExit(60000));
			Assert.Equal(Status(-4), process.ExitCode);
		}
	}

	[Fact]
	public void InstallWithoutCultureLogsAndFails()
	{
		string log = Path.Combine(InstallDir, "QuestionnairModule.log");
		long start = File.Exists(log) ? new FileInfo(log).Length : 0;

		Assert.Equal(Status(-5), Run(Install));

		string written;
		using (FileStream stream = File.OpenRead(log))
		{
			stream.Position = start;
			written = new StreamReader(stream).ReadToEnd();
		}
		// The culture id is empty: Convert.ToInt32 throws before anything is installed.
		Assert.Contains("Registermodule.exe(main):System.FormatException", written);
		Assert.False(File.Exists(modules));
	}

	public void Dispose()
	{
		Directory.Delete(temp, true);
	}
}
