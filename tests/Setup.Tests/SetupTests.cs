/*
 * Runs the setup programs IIS7QSetup, IIS6QSetup and NTFSAccess in-process through their entry
 * points. Each test checks three things: the exit code, the text of the message box and the log
 * written beside the assembly. The IIS7 test points the program at a copy of
 * applicationHost.config through GLX_IIS_APPHOST, then reads the XML back after installing and
 * after uninstalling. The IIS6 and NTFSAccess tests check error and usage texts for "/" and "-"
 * switches in several letter cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// The setup programs run through their own Main. Their message boxes need a display (Xvfb).
public class SetupTests
{
    /// <summary>
    /// Trimming the trailing "/" makes the folder, for example "/tmp/", read "/tmp", the same text
    /// the installer writes as physicalPath.
    /// </summary>
    static readonly string Folder = Path.GetTempPath().TrimEnd('/');

    [Fact]
    public void IIS7InstallThenUninstall()
    {
        string cfg = Path.Combine(Folder, "glx-applicationHost.config");
        // The copy overwrites any earlier one, so each run starts from the unchanged config in the
        // test directory.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config"), cfg, true);
        Environment.SetEnvironmentVariable("GLX_IIS_APPHOST", cfg);
        string box, log;
        Assert.Equal(0, Run("IIS7QSetup", new[] { "/INSTALL", Folder }, out box, out log));
        XElement host = XDocument.Load(cfg).Root.Element("system.applicationHost");
        XElement pool = host.Element("applicationPools").Elements("add").Single(e => (string)e.Attribute("name") == "GarbeLixPool");
        // The three pool settings are joined with "|" so one assertion reports all of them at
        // once.
        Assert.Equal("v2.0|Integrated|NetworkService", pool.Attribute("managedRuntimeVersion").Value + "|" +
                     pool.Attribute("managedPipelineMode").Value + "|" + pool.Element("processModel").Attribute("identityType").Value);
        // Each Single fails if the site or the /GarbeLix application is missing or appears twice.
        XElement app = host.Element("sites").Elements("site").Single(e => (string)e.Attribute("name") == "Default Web Site")
                           .Elements("application").Single(e => (string)e.Attribute("path") == "/GarbeLix");
        Assert.Equal("GarbeLixPool", (string)app.Attribute("applicationPool"));
        Assert.Equal(Folder, (string)app.Element("virtualDirectory").Attribute("physicalPath"));
        Assert.Contains("Ready InstallModerator() = 0", log);

        Assert.Equal(0, Run("IIS7QSetup", new[] { "-uninstall" }, out box, out log));
        Assert.DoesNotContain("GarbeLix", File.ReadAllText(cfg));
        Assert.Contains("Removing application pool named GarbeLixPool", log);
        // box is null because the uninstall showed no message box at all.
        Assert.Null(box);
    }

    [Fact]
    public void IIS6QSetupStopsAtTheMetabase()
    {
        string box, log;
        // All four switch spellings, with or without a folder, fail at IIS version detection,
        // which the log records.
        foreach (string[] args in new[] { new[] { "/INSTALL", Folder }, new[] { "-install", Folder }, new[] { "/UNINSTALL" }, new[] { "-Uninstall" } })
        {
            Assert.Equal(1, Run("IIS6QSetup", args, out box, out log));
            Assert.StartsWith("ERROR: Unable to determine the local IIS Server version.\r\nError Details: ", box);
            Assert.Contains("Ready GetIISVersion() = False", log);
        }
        // A wrong argument count or an unknown switch gives the usage text instead.
        foreach (string[] args in new[] { new[] { "/INSTALL" }, new[] { "/UNINSTALL", Folder }, new[] { "/bogus" } })
        {
            Assert.Equal(1, Run("IIS6QSetup", args, out box, out log));
            Assert.StartsWith("USAGE:\r\nIIS6QSetup.exe /INSTALL", box);
        }
    }

    [Fact]
    public void NTFSAccessFormsAndUsage()
    {
        string box, log;
        Assert.Equal(1, Run("NTFSAccess", new[] { "/add", Folder }, out box, out log));
        Assert.StartsWith("Error: On adding directory access rights.", box);
        Assert.Equal(1, Run("NTFSAccess", new[] { "-REMOVE", Folder }, out box, out log));
        Assert.StartsWith("ERROR: On removing directory access rights.", box);
        Assert.Contains("Ready RemoveDirectorySecurity() = 1", log);
        // "/trace" without a path, "/list" and no arguments all fall back to usage.
        foreach (string[] args in new[] { new[] { "/trace" }, new[] { "/list", Folder }, new string[0] })
        {
            Assert.Equal(1, Run("NTFSAccess", args, out box, out log));
            Assert.StartsWith("USAGE:\r\nNTFSAccess.exe <operation> <path>", box);
        }
    }

    [Fact]
    public void NTFSAccessTraceReportsTheAccessControlFailure()
    {
        string box, log;
        Assert.Equal(1, Run("NTFSAccess", new[] { "-trace", Folder }, out box, out log));
        Assert.Contains("Exception Type: System.PlatformNotSupportedException", log);
        // The log starts with its header line, followed by an entry that begins with a date in
        // dd-dd-dddd form.
        Assert.Matches("^Critical Log Entries\r\n\\d{2}-\\d{2}-\\d{4},", log);
        Assert.StartsWith("ERROR: On retrieving directory security information.", box);
        // The expected text comes from a new exception's default message, so it matches whatever
        // language the runtime uses.
        Assert.EndsWith("Error Details: " + new PlatformNotSupportedException().Message, box);
    }

    // Runs the program's Main with args; box is the text of the one message box it showed (closed
    // by a timer), log what it wrote to its log beside the program.
    static int Run(string exe, string[] args, out string box, out string log)
    {
        // Loads the program by its simple assembly name, so it must be resolvable from the test's
        // probing path.
        Assembly asm = Assembly.Load(exe);
        // The program's log has the assembly's name with a .log extension. It is deleted first so
        // each call reads only its own entries.
        string logFile = Path.ChangeExtension(asm.Location, ".log");
        File.Delete(logFile);
        List<string> texts = new List<string>();
        try
        {
            // args is wrapped in object[] because Main takes the whole string array as its one
            // parameter.
            return Dialogs.WithDialogsClosed(texts, () => (int)asm.EntryPoint.Invoke(null, new object[] { args }));
        }
        finally
        {
            // This runs in finally, so box and log are set even when Main throws; more than one
            // box makes SingleOrDefault throw.
            box = texts.SingleOrDefault();
            log = File.Exists(logFile) ? File.ReadAllText(logFile) : "";
        }
    }
}
