/*
 * Exercises FormMain end to end through its named controls. Each test gets a new temporary folder,
 * makes it the current directory, writes a two-instance Win32_VideoController data file there, and
 * points WMI_DATA and SHUTDOWN_LOG into it. It then shows the form and clicks or ticks controls.
 * Assertions read the log text box, the .reg files in the folder, registry values under the class
 * key, and the shutdown log. The constructor changes process-wide state, so each test relies on
 * xUnit building a fresh instance and rerunning that setup.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace _6xGPU_mod.Tests
{
    /// <summary>
    /// Each test drives FormMain as Program starts it. The test command runs them with stubs/ first
    /// on PATH and MONO_REGISTRY_PATH at a fresh copy of stubs/registry.
    /// </summary>
    public class FormMainTests
    {
        /// <summary>
        /// Ends in a backslash, so appending a four-digit subkey such as 0000 or 0001 names one
        /// adapter key. Registry.SetValue creates that key if it is absent.
        /// </summary>
        private const string ClassKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}\";
        /// <summary>
        /// A new GUID per test instance keeps one test's files apart from another's.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public FormMainTests()
        {
            Directory.CreateDirectory(folder);
            // The .reg files are looked for in this folder, so it must be the current directory
            // before the form starts.
            Directory.SetCurrentDirectory(folder);
            // A blank line splits two instances. The second has no DriverVersion line, so that
            // property reads as null and its log line ends in a bare space.
            File.WriteAllText(Path.Combine(folder, "Win32_VideoController.txt"),
                "DeviceID=VideoController1\nDescription=Adapter A\nStatus=OK\nConfigManagerErrorCode=0\nDriverVersion=1.2.3\n\n" +
                "DeviceID=VideoController2\nDescription=Adapter B\nStatus=Error\nConfigManagerErrorCode=43\n");
            Environment.SetEnvironmentVariable("WMI_DATA", folder);
            // ShutdownLog waits for this file after a reboot or abort is requested.
            Environment.SetEnvironmentVariable("SHUTDOWN_LOG", Path.Combine(folder, "shutdown.log"));
        }

        /// <summary>
        /// Show returns at once, unlike ShowDialog, so the test can drive the form on the same
        /// thread; the startup log is already there when it returns.
        /// </summary>
        private static FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested controls and takes the first match. An unknown name throws
        /// IndexOutOfRangeException on the empty array, and a wrong T throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string Log(Form form)
        {
            return Find<TextBox>(form, "textBoxLog").Text;
        }

        /// <summary>
        /// The file may appear only after the click returns, so this polls 100 times at 100 ms,
        /// about 10 seconds. If it never appears, ReadAllText throws FileNotFoundException.
        /// </summary>
        private string ShutdownLog()
        {
            string path = Path.Combine(folder, "shutdown.log");
            for (int i = 0; i < 100 && !File.Exists(path); i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllText(path);
        }

        [Fact]
        public void StartLogsPlanOsAndVideoControllers()
        {
            using (FormMain form = Start())
            {
                string log = Log(form);
                Assert.NotNull(form.Icon);
                Assert.Contains("6xGPU mod loaded with following registry settings to mod", log);
                // Multiline makes ^ match at each line start, so this counts plan lines indented
                // exactly four spaces that begin with Set, Append or Delete; nine are expected.
                Assert.Equal(9, Regex.Matches(log, @"^    (Set|Append|Delete) ", RegexOptions.Multiline).Count);
                // A Delete entry gives the value name, then on a line indented eight spaces the
                // root key under which all subkeys are searched.
                Assert.Contains("Delete \"DALRULE_ALLOWMONITORRANGELIMITMODESCRT\"" + Environment.NewLine + "        from all keys under \"HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\\"", log);
                Assert.Contains(Environment.OSVersion.ToString(), log);
                // The order is DeviceID, Description, Status, ConfigManagerErrorCode in
                // parentheses, then DriverVersion.
                Assert.Contains("VideoController1 Adapter A OK (Code 0) 1.2.3", log);
                Assert.Contains("VideoController2 Adapter B Error (Code 43) ", log);
                Assert.Contains("Found 2 video controllers", log);
            }
        }

        [Fact]
        public void ModStopsOnTwoVersionsUnlessForcedThenWritesFilesAndChangesRegistry()
        {
            // 0000 holds 15.7, as the backup shows, so a second version here makes the first click
            // stop without writing any .reg file.
            Registry.SetValue(ClassKey + "0001", "Catalyst_Version", "15.8");
            // 16 decimal appears in the backup as dword:00000010.
            Registry.SetValue(ClassKey + "0001", "DP_DisableHBR2", 16);
            using (FormMain form = Start())
            {
                Find<Button>(form, "buttonMod").PerformClick();
                Assert.Contains("Warning - I will now stop, use Force to mod anyway", Log(form));
                Assert.Empty(Directory.GetFiles(folder, "*.reg"));

                // Force gets past the version stop, and ModifyRegistry makes the mod change the
                // registry as well as write files.
                Find<CheckBox>(form, "checkBoxForce").Checked = true;
                Find<CheckBox>(form, "checkBoxModifyRegistry").Checked = true;
                Find<Button>(form, "buttonMod").PerformClick();

                // Single requires exactly one file for each pattern. The backup name ends in
                // _backup.reg, so it does not also match the second pattern.
                string backup = File.ReadAllText(Directory.GetFiles(folder, "*_modv3_backup.reg").Single());
                string mod = File.ReadAllText(Directory.GetFiles(folder, "*_modv3.reg").Single());
                // Key paths are written lowercased in both files.
                string key = @"[HKEY_LOCAL_MACHINE\system\currentcontrolset\control\class\{4d36e968-e325-11ce-bfc1-08002be10318}\0000]";
                Assert.Contains(key + Environment.NewLine + "\"Catalyst_Version\"=\"15.7\"", backup);
                Assert.Contains(key + Environment.NewLine + "\"DALRULE_ALLOWMONITORRANGELIMITMODESCRT\"=dword:00000001", backup);
                Assert.Contains(key.Replace(@"\0000]", @"\0001]") + Environment.NewLine + "\"DP_DisableHBR2\"=dword:00000010", backup);
                Assert.Contains(key + Environment.NewLine + "\"Catalyst_Version\"=\"15.7 alsabex v3\"", mod);
                // A value given as =- is deleted when the .reg file is imported.
                Assert.Contains(key + Environment.NewLine + "\"DALRULE_ALLOWMONITORRANGELIMITMODESCRT\"=-", mod);
                // Key paths must appear with single, unescaped backslashes.
                Assert.DoesNotContain(@"\\", backup + mod);

                // After the mod, 0000 carries the tagged version, DP_DisableHBR2 reads 1, and the
                // deleted value is gone, so GetValue returns its null default.
                Assert.Equal("15.7 alsabex v3", Registry.GetValue(ClassKey + "0000", "Catalyst_Version", null));
                Assert.Equal(1, Registry.GetValue(ClassKey + "0000", "DP_DisableHBR2", null));
                Assert.Null(Registry.GetValue(ClassKey + "0000", "DALRULE_ALLOWMONITORRANGELIMITMODESCRT", null));
                // Ticking ModifyRegistry also ticked reboot, so a 30-second restart was requested
                // and its stop button enabled.
                Assert.Contains("restart in 30 seconds", ShutdownLog());
                Assert.True(Find<Button>(form, "buttonRebootCancel").Enabled);
            }
        }

        [Fact]
        public void ModifyRegistryTicksAndUnticksRebootAfter()
        {
            using (FormMain form = Start())
            {
                Find<CheckBox>(form, "checkBoxModifyRegistry").Checked = true;
                Assert.True(Find<CheckBox>(form, "checkBoxReboot").Checked);
                Find<CheckBox>(form, "checkBoxModifyRegistry").Checked = false;
                Assert.False(Find<CheckBox>(form, "checkBoxReboot").Checked);
            }
        }

        [Fact]
        public void StopRebootSendsAbortAndIsDisabledAgain()
        {
            using (FormMain form = Start())
            {
                Button stop = Find<Button>(form, "buttonRebootCancel");
                // No reboot is pending, so the button is enabled by hand; the click must still
                // send an abort and disable it again.
                stop.Enabled = true;
                stop.PerformClick();
                Assert.Contains("shutdown stand-in: abort", ShutdownLog());
                Assert.False(stop.Enabled);
            }
        }

        [Fact]
        public void ReloadLogsPlanAgainAndKeepsEarlierText()
        {
            using (FormMain form = Start())
            {
                string before = Log(form);
                Find<Button>(form, "buttonReload").PerformClick();
                string after = Log(form);
                // Reload appends, so the earlier text stays as a prefix and the plan and
                // controller lines each appear twice.
                Assert.StartsWith(before, after);
                Assert.Equal(2, Regex.Matches(after, "loaded with following registry settings to mod").Count);
                Assert.Equal(2, Regex.Matches(after, "Found 2 video controllers").Count);
            }
        }

        [Fact]
        public void OpenFolderHandsTheFolderToTheShell()
        {
            using (FormMain form = Start())
            {
                // Cleared first so the check below sees only what the folder click logged.
                Find<Button>(form, "buttonLogClear").PerformClick();
                Find<Button>(form, "buttonOpenCurrentFolder").PerformClick();
                // Mono has no shell to open a folder with, so the attempt ends in a logged error.
                Assert.Contains("System.Diagnostics.Process.Start", Log(form));
            }
        }

        [Fact]
        public void LogSwitchesAndClearLog()
        {
            using (FormMain form = Start())
            {
                Find<Button>(form, "buttonLogClear").PerformClick();
                Assert.Equal("", Log(form));
                Find<CheckBox>(form, "checkBoxLogDate").Checked = false;
                Find<Button>(form, "buttonReload").PerformClick();
                // With the date switch off, a reloaded entry starts straight with the message.
                Assert.StartsWith("6xGPU mod loaded", Log(form));

                Find<Button>(form, "buttonLogClear").PerformClick();
                // With logging off, reload adds nothing to the cleared box.
                Find<CheckBox>(form, "checkBoxLogEnabled").Checked = false;
                Find<Button>(form, "buttonReload").PerformClick();
                Assert.Equal("", Log(form));
            }
        }

        [Fact]
        public void AboutIsModalWithNameAndVersionAndOkCloses()
        {
            using (FormMain form = Start())
            {
                Form about = null;
                string texts = null;
                // The About click runs ShowDialog, which blocks in a modal message loop. This
                // timer fires inside that loop on the same thread, reads the dialog and closes it,
                // so PerformClick can return.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    // Exactly one modal form may be open: the about box.
                    about = Application.OpenForms.Cast<Form>().Single(f => f.Modal);
                    // Joined in Controls order, which follows the designer's Add order: product
                    // name, version, OK button.
                    texts = String.Join("|", about.Controls.Cast<Control>().Select(c => c.Text));
                    // buttonOK carries DialogResult.OK, so clicking it ends ShowDialog.
                    Find<Button>(about, "buttonOK").PerformClick();
                };
                timer.Start();
                Find<Button>(form, "buttonAbout").PerformClick();

                Assert.Equal("About 6xGPU mod", about.Text);
                Assert.Same(form, about.Owner);
                // The version label is "Version " plus Application.ProductVersion, set in the
                // about box constructor.
                Assert.Equal("6xGPU mod|Version 3.0.0|&OK", texts);
                // A form closed out of ShowDialog is hidden, not disposed, so its properties can
                // still be read.
                Assert.False(about.Visible);
            }
        }

        [Fact]
        public void HelpShowsOneWindowThatClosingHides()
        {
            using (FormMain form = Start())
            {
                Find<Button>(form, "buttonHelp").PerformClick();
                Form help = Application.OpenForms.Cast<Form>().Single(f => f.Text == "6xGPU mod Help");
                Assert.True(help.Visible);
                // Closing only hides the window, so the second click shows the same instance
                // again.
                help.Close();
                Assert.False(help.Visible);
                Find<Button>(form, "buttonHelp").PerformClick();
                Assert.Same(help, Application.OpenForms.Cast<Form>().Single(f => f.Text == "6xGPU mod Help"));
                Assert.True(help.Visible);
                // Disposed here because closing only hid it.
                help.Dispose();
            }
        }

        [Fact]
        public void EveryControlInTheTableHasItsTooltip()
        {
            // Mono's ToolTip hooks MouseEnter of each control it has a text for.
            PropertyInfo events = typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            // Control keeps its MouseEnter handlers in the Events list under this non-public
            // static key.
            object mouseEnter = typeof(Control).GetField("MouseEnterEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Pairs of control name and expected tooltip text, read two entries at a time.
            string[] table = {
                "buttonAbout", "About", "buttonRebootCancel", "Abort scheduled system restart",
                "checkBoxReboot", "Reboot system after mod is done", "buttonReload", "Reload configuration",
                "checkBoxModifyRegistry", "Modify system registry", "checkBoxForce", "Force mod",
                "buttonOpenCurrentFolder", "Open current folder", "checkBoxCreateModReg", "Create registry file with mod values",
                "checkBoxBackupCreate", "Create registry file with original values", "buttonLogClear", "Clears log",
                "checkBoxLogDate", "Log date", "checkBoxLogEnabled", "Enable log", "buttonMod", "Mod!", "textBoxLog", "Log",
            };
            using (FormMain form = Start())
            {
                for (int i = 0; i < table.Length; i += 2)
                {
                    Control control = Find<Control>(form, table[i]);
                    Delegate handler = ((EventHandlerList)events.GetValue(control))[mouseEnter];
                    // Of the control's MouseEnter handlers, exactly one must belong to a ToolTip,
                    // and its text for this control must match the table.
                    ToolTip toolTip = handler.GetInvocationList().Select(d => d.Target).OfType<ToolTip>().Single();
                    Assert.Equal(table[i + 1], toolTip.GetToolTip(control));
                }
            }
        }
    }
}
