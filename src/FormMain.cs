/*
 * Plans and applies a fixed set of display-driver registry values through a WinForms window,
 * logging every step to a read-only text box. At construction, loadConfiguration rebuilds the
 * wanted values in modv3Keys, logs them, records the suffix to append to the driver version text,
 * and logs the OS and the video controllers reported by WMI. Pressing Mod reads the current data
 * of every wanted value, plans the changes and a matching list that would restore the current
 * state, and drops entries that already match. Depending on the checkboxes, it then writes either
 * list to a .reg file, writes the changes to the registry and starts a delayed reboot. The
 * checkboxes are read at the moment each step runs, so changing them between runs changes what the
 * next run does.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace _6xGPU_mod
{
    public partial class FormMain : Form
    {
        ///////////////////////////// fields begin /////////////////////////////
        private string tab = "    ";
        /// <summary>
        /// Filled by detectOS during loadConfiguration; the form only writes it to the log.
        /// </summary>
        private OperatingSystem currentOS;

        /// <summary>
        /// Suffix that the Append entry adds to the driver version text. logInitialConfiguration
        /// copies it from modv3Keys, so it stays empty until loadConfiguration has run; buttonMod
        /// compares against it to report whether the version text will change.
        /// </summary>
        private string catalystVersionMod = "";
        /// <summary>
        /// Version text found by the last Mod run. When a forced run finds no version value at all,
        /// the text from an earlier run, or empty, stays.
        /// </summary>
        private string catalystVersionCurrent = "";
        /// <summary>
        /// Value name looked up by logInitialConfiguration, ignoring case, and by buttonMod, with
        /// the default ordinal comparison.
        /// </summary>
        private string catalystVersionValueName = "Catalyst_Version";
        private string rebootCommand = "shutdown";
        /// <summary>
        /// Arguments for the platform shutdown command: /r restarts, /f closes running programs
        /// without asking, /t 30 waits thirty seconds and /c shows the quoted message. The
        /// thirty-second wait leaves time for Stop Reboot, which runs the same command with /a to
        /// abort the pending restart.
        /// </summary>
        private string rebootCommandArguments = "/r /f /t 30 /c \"6xGPU mod needs to reboot PC for changes to take effect. PC should reboot in 30 seconds.\"";
        private string rebootCommandArgumentsAbort = "/a";
        /// <summary>
        /// Handed to the help window only when it is first created, so changing it later does not
        /// reach a help window that already exists.
        /// </summary>
        private string helpUrl = "https://help.example/6xgpu_mod/6xGPU_mod.html";

        /// <summary>
        /// Wanted registry changes, rebuilt by loadModConfiguration on every load or Reload and
        /// read by buttonMod. Each entry names one value, its target data and kind, the action and
        /// the places to look in.
        /// </summary>
        private List<RegKey> modv3Keys = new List<RegKey>();
        /// <summary>
        /// Created on the first help request and then reused, because closing it is cancelled and
        /// turned into a hide.
        /// </summary>
        private FormHelp formHelp = null;
        ///////////////////////////// fields end /////////////////////////////

        public FormMain()
        {
            // Must come before loadConfiguration, because LogText reads the log checkboxes and
            // writes to textBoxLog, which exist only after this call.
            InitializeComponent();
            // Any exception from loading is written to the log with its stack trace, so the window
            // still opens.
            try
            {
                loadConfiguration();
            }
            catch (Exception exc)
            {
                LogText(String.Format("{0} {1}", exc.Message, exc.StackTrace));
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            resizeGrid(dataGridViewHosts);

            #region set tooltips
            // Maps control Name values to tooltip text. A control whose name is not a key gets no
            // tooltip, so renaming a control in the designer also drops its tooltip.
            Dictionary<string, string> tooltips = new Dictionary<string, string>() {
                {"buttonAbout",                     "About"},
                {"buttonRebootCancel",              "Abort scheduled system restart"},
                {"checkBoxReboot",                  "Reboot system after mod is done"},
                {"buttonReload",                    "Reload configuration"},
                {"checkBoxModifyRegistry",          "Modify system registry"},
                {"checkBoxForce",                   "Force mod"},
                {"buttonOpenCurrentFolder",         "Open current folder"},
                {"checkBoxCreateModReg",            "Create registry file with mod values"},
                {"checkBoxBackupCreate",            "Create registry file with original values"},
                {"buttonLogClear",                  "Clears log"},
                {"checkBoxLogDate",                 "Log date"},
                {"checkBoxLogEnabled",              "Enable log"},
                {"buttonMod",                       "Mod!"},
                {"textBoxLog",                      "Log"},
                {"",                                ""},
            };
            // Delays are in milliseconds: a tip appears after one second of hovering and stays for
            // five seconds, and moving to another control reshows after half a second. ShowAlways
            // keeps tips working while the form is not the active window.
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            // GetAllControls descends into nested containers, so controls inside both split panels
            // are reached, not only the split container.
            List<Control> allcontrols = GetAllControls(this);
            foreach (Control control in allcontrols)
            {
                if (tooltips.ContainsKey(control.Name))
                {
                    toolTip.SetToolTip(control, tooltips[control.Name]);
                }
            }
            #endregion
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Lines logged in the constructor were added before the window appeared, so the caret
            // is moved to the end here to bring the newest lines into view.
            if (checkBoxLogScroll.Checked)
            {
                textBoxLog.SelectionStart = textBoxLog.Text.Length;
                textBoxLog.ScrollToCaret();
                textBoxLog.Refresh();
            }
        }

        private void FormMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The form is built once. Later requests only call Show and BringToFront on the same
            // instance, which keeps its state.
            if (formHelp == null)
            {
                formHelp = new FormHelp();
                formHelp.Icon = SystemIcons.Information;
                formHelp.helpUrl = helpUrl;
                formHelp.MinimumSize = this.MinimumSize;
                formHelp.Text = this.Text + " Help";
                // This handler keeps the instance alive. Without it, a closed help form would be
                // disposed while formHelp still pointed to it.
                formHelp.FormClosing += new FormClosingEventHandler(formHelp_FormClosing);
            }
            formHelp.Show();
            formHelp.BringToFront();
        }

        private void formHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            (sender as FormHelp).Hide(); // if we are not doing this, the new object will be created next time
            // Cancelling turns the close into the hide above, so the form and its handle survive
            // for the next Show.
            e.Cancel = true;
        }

        private void LogDateNow()
        {
            LogText(DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss"));
        }

        /// <summary>
        /// Does nothing while Log is unchecked, so messages from that time are lost, not buffered.
        /// With Log Date checked, each entry gets a yyyy/MM/dd HH:mm:ss prefix in 24-hour time,
        /// followed by a space.
        /// </summary>
        private void LogText(string textToLog)
        {
            if (checkBoxLogEnabled.Checked)
            {
                if (checkBoxLogDate.Checked)
                {
                    textToLog = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + textToLog;
                }

                // The scrolling mode appends the text and then a newline, so the caret ends after
                // the new entry and the view follows it. The other mode puts the newline before
                // the text and keeps the reader's position.
                if (checkBoxLogScroll.Checked)
                {
                    textBoxLog.AppendText(textToLog);
                    textBoxLog.AppendText(Environment.NewLine);
                }
                else
                {
                    // Reassigning Text replaces the whole content and resets the selection, so the
                    // caret offset is saved first and restored afterwards.
                    int tmpSelectionStart = textBoxLog.SelectionStart;
                    textBoxLog.Text += Environment.NewLine + textToLog;
                    textBoxLog.SelectionStart = tmpSelectionStart;
                    textBoxLog.ScrollToCaret();
                    textBoxLog.Refresh();
                }
            }
        }

        /// <summary>
        /// Chooses what SearchRegistry compares against the search name: value names, subkey names,
        /// or both.
        /// </summary>
        enum SearchRegistryFor
        {
            Value = 0,
            Key = 1,
            Both = 2,
        }

        /// <summary>
        /// One place to look for a value. An Exact location is read directly by its full path; a
        /// Search location is the root of a subtree that SearchForValues walks recursively.
        /// </summary>
        class LocationReg
        {
            public enum SearchType
            {
                Exact = 0,
                Search = 1,
            }
            /// <summary>
            /// Full path that begins with a hive name such as HKEY_LOCAL_MACHINE, the form that
            /// Registry.GetValue and GetRoot expect. A trailing backslash is removed before the
            /// path is written to a .reg file or passed to Registry.SetValue.
            /// </summary>
            public string RegPath = "";
            public SearchType searchType;

            public LocationReg() { }

            /// <summary>
            /// A plain path becomes an Exact location, read directly.
            /// </summary>
            public LocationReg(string location)
            {
                this.RegPath = location;
                this.searchType = SearchType.Exact;
            }

            public LocationReg(string location, SearchType searchType)
            {
                this.RegPath = location;
                this.searchType = searchType;
            }
        }

        /// <summary>
        /// One planned change or one recorded current value. Writing .reg files and applying
        /// changes use only the first entry of Locations, and every entry that buttonMod builds has
        /// exactly one.
        /// </summary>
        class RegKey
        {
            /// <summary>
            /// Add and Modify both write the value and Delete removes it. buttonMod turns Append
            /// into Modify, with the current text joined to ValueValue.
            /// </summary>
            public enum RegKeyAction
            {
                Add = 0,
                Modify = 1,
                Delete = 2,
                Append = 3
            }

            public RegKeyAction Action;
            public string ValueName = "";
            /// <summary>
            /// Stored as text even for DWord, in decimal as the registry reads it back;
            /// DumpRegistryKeysToFile writes it as hex digits after the "dword:" prefix.
            /// </summary>
            public string ValueValue = "";
            /// <summary>
            /// The kind decides the format of the .reg line and is passed to Registry.SetValue
            /// together with the text.
            /// </summary>
            public RegistryValueKind ValueKind = RegistryValueKind.DWord;
            public List<LocationReg> Locations = new List<LocationReg>();

            public RegKey() { }

            /// <summary>
            /// Builds an entry with a single Exact location.
            /// </summary>
            public RegKey(string valueName, string valueValue, RegistryValueKind valueKind, RegKeyAction action, string location)
            {
                this.ValueName = valueName;
                this.ValueValue = valueValue;
                this.Action = action;
                this.ValueKind = valueKind;
                this.Locations.Add(new LocationReg(location));
            }

            /// <summary>
            /// Each string becomes an Exact location. A call with exactly one string picks the
            /// previous overload instead, because a normal-form match beats a params expansion, and
            /// the result is the same.
            /// </summary>
            public RegKey(string valueName, string valueValue, RegistryValueKind valueKind, RegKeyAction action, params string[] locations)
            {
                this.ValueName = valueName;
                this.ValueValue = valueValue;
                this.Action = action;
                this.ValueKind = valueKind;

                foreach (string location in locations)
                {
                    this.Locations.Add(new LocationReg(location));
                }
            }

            /// <summary>
            /// Keeps the given LocationReg objects, so their search types survive.
            /// loadModConfiguration uses this overload to mix Search and Exact locations in one
            /// entry.
            /// </summary>
            public RegKey(string valueName, string valueValue, RegistryValueKind valueKind, RegKeyAction action, params LocationReg[] locations)
            {
                this.ValueName = valueName;
                this.ValueValue = valueValue;
                this.Action = action;
                this.ValueKind = valueKind;

                foreach (LocationReg location in locations)
                {
                    this.Locations.Add(location);
                }
            }
        }

        /// <summary>
        /// Holds the WMI video controller properties that detectVideo logs. Each property is
        /// converted inside its own try, so a missing or mistyped property leaves only that field
        /// at its default and the rest are still filled.
        /// </summary>
        class Win32_VideoController
        {
            public UInt16 Availability = 0;
            public UInt32 ConfigManagerErrorCode = 0;
            public String Caption = "";
            public String Description = "";
            public String DeviceID = "";
            public String DriverVersion = "";
            public Boolean ErrorCleared = false;
            public String ErrorDescription = "";
            public UInt32 LastErrorCode = 0;
            public String PNPDeviceID = "";
            public String Status = "";
            public UInt16 StatusInfo = 0;
            public String VideoProcessor = "";

            public Win32_VideoController() { }
            public Win32_VideoController(object Availability, object ConfigManagerErrorCode,
                object Caption, object Description, object DeviceID,
                object DriverVersion, object ErrorCleared,
                object ErrorDescription, object LastErrorCode,
                object PNPDeviceID, object Status,
                object StatusInfo, object VideoProcessor
                )
            {
                try
                { this.Availability = System.Convert.ToUInt16(Availability); }
                catch (Exception) { }
                try
                { this.ConfigManagerErrorCode = System.Convert.ToUInt32(ConfigManagerErrorCode); }
                catch (Exception) { }
                try
                { this.Caption = System.Convert.ToString(Caption); }
                catch (Exception) { }
                try
                { this.Description = System.Convert.ToString(Description); }
                catch (Exception) { }
                try
                { this.DeviceID = System.Convert.ToString(DeviceID); }
                catch (Exception) { }
                try
                { this.DriverVersion = System.Convert.ToString(DriverVersion); }
                catch (Exception) { }
                try
                { this.ErrorCleared = System.Convert.ToBoolean(ErrorCleared); }
                catch (Exception) { }
                try
                { this.ErrorDescription = System.Convert.ToString(ErrorDescription); }
                catch (Exception) { }
                try
                { this.LastErrorCode = System.Convert.ToUInt32(LastErrorCode); }
                catch (Exception) { }
                try
                { this.PNPDeviceID = System.Convert.ToString(PNPDeviceID); }
                catch (Exception) { }
                try
                { this.Status = System.Convert.ToString(Status); }
                catch (Exception) { }
                try
                { this.StatusInfo = System.Convert.ToUInt16(StatusInfo); }
                catch (Exception) { }
                try
                { this.VideoProcessor = System.Convert.ToString(VideoProcessor); }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Reads the current data of regKey's value at each of its locations. It returns one Modify
        /// entry for every place the value exists, with the data as text and a single location;
        /// places without the value add nothing. Each check is logged, found or not, and an Exact
        /// location that cannot be read for lack of rights is logged as not found.
        /// </summary>
        private List<RegKey> SearchForValues(RegKey regKey)
        {
            List<RegKey> RegKeys = new List<RegKey>();
            foreach (LocationReg locationReg in regKey.Locations)
            {
                if (locationReg.searchType == LocationReg.SearchType.Exact)
                {// exact, so no search
                    // The text "not found" marks a missing value. GetValue returns it as the given
                    // default when the key exists but the value does not, and the null it returns
                    // for a missing key is mapped to it below.
                    object value = "not found";
                    try { value = Registry.GetValue(locationReg.RegPath, regKey.ValueName, "not found"); }
                    catch (System.Security.SecurityException)
                    {
                        // we'll ignore forbidden registry hives
                    }
                    catch (Exception ex)
                    { LogText("Error: SearchForValues: exact: " + ex.Message); }
                    if (value == null)
                    {
                        value = "not found";
                    }

                    // A found value is kept as its text, and its kind is taken from the wanted
                    // entry, not read from the registry.
                    if (!(value.ToString().Equals("not found", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        RegKeys.Add(new RegKey(regKey.ValueName, value.ToString(), regKey.ValueKind, RegKey.RegKeyAction.Modify, locationReg.RegPath));
                    }
                    // The Exact paths in loadModConfiguration end with a backslash, so plain
                    // concatenation gives a readable full value path.
                    LogText(locationReg.RegPath + regKey.ValueName + " " + value.ToString());
                }
                else
                {// need to search
                    // The hive comes from the first part of the path. The rest, without its
                    // trailing backslash, is opened read-only as the search root: for
                    // HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\ the inner path is
                    // SYSTEM\CurrentControlSet\Control\Class.
                    RegistryKey root = GetRoot(locationReg.RegPath);
                    string innerPath = DeleteFirstKey(locationReg.RegPath).TrimEnd('\\');
                    List<string[]> registryValueSearchResults;
                    // The using statement closes the search root when the walk ends;
                    // SearchRegistry closes the subkeys it opens on the way.
                    using (RegistryKey searchRoot = root.OpenSubKey(innerPath))
                    { registryValueSearchResults = SearchRegistry(searchRoot, regKey.ValueName, SearchRegistryFor.Value); }
                    // In Value mode each result is the full path of the key that holds the value,
                    // the value name and the data as text. Every match therefore becomes its own
                    // entry at that key.
                    foreach (string[] result in registryValueSearchResults)
                    {
                        LogText(result[0] + "\\" + result[1] + " " + result[2]);
                        RegKeys.Add(new RegKey(regKey.ValueName, result[2], regKey.ValueKind, RegKey.RegKeyAction.Modify, result[0]));
                    }

                    if (registryValueSearchResults.Count == 0)
                    {
                        LogText(locationReg.RegPath + " - " + regKey.ValueName + " not found");
                    }
                }
            }
            return RegKeys;
        }
        /// <summary>
        /// Depth-first walk of root and all its subkeys that collects matches by exact,
        /// case-sensitive name. A value match gives three strings: the full name of the key holding
        /// it, the value name and the data as text. A key match gives two: the parent's full name
        /// and the subkey name. A subkey that cannot be opened for lack of rights is skipped with
        /// its whole subtree, and the list is empty when nothing matches.
        /// </summary>
        private List<string[]> SearchRegistry(RegistryKey root, string searchKeyOrValue, SearchRegistryFor searchFor = SearchRegistryFor.Both)
        {
            List<string[]> retValue = new List<string[]>();

            if (searchFor == SearchRegistryFor.Value || searchFor == SearchRegistryFor.Both)
            {
                foreach (string value in root.GetValueNames())
                {
                    if (value == searchKeyOrValue)
                    {
                        try
                        {
                            // The data is read again through the static Registry.GetValue using
                            // the key's full name, which starts with the hive name as that call
                            // requires.
                            retValue.Add(new string[] { root.Name, searchKeyOrValue, Registry.GetValue(root.Name, searchKeyOrValue, "").ToString() });
                        }
                        catch (System.Security.SecurityException)
                        {
                            // we'll ignore forbidden registry hives
                        }
                        catch (Exception ex)
                        { LogText("Error: SearchRegistry: value: retValue.Add " + ex.Message); }
                    }
                }
            }
            // Subkeys are walked in every mode, because matches can sit at any depth; only the
            // name test depends on searchFor.
            foreach (string key in root.GetSubKeyNames())
            {
                try
                {
                    // Each subkey is opened read-only and closed by using once its subtree is
                    // done, so only one handle per level stays open.
                    using (RegistryKey subKey = root.OpenSubKey(key))
                    {
                        if (searchFor == SearchRegistryFor.Key || searchFor == SearchRegistryFor.Both)
                        {
                            if (key == searchKeyOrValue)
                            {
                                try
                                {
                                    retValue.Add(new string[] { root.Name, key });
                                }
                                catch (System.Security.SecurityException)
                                {
                                    // we'll ignore forbidden registry hives
                                }
                                catch (Exception ex)
                                { LogText("Error: SearchRegistry: key: retValue.Add " + ex.Message); }
                            }
                        }
                        retValue.AddRange(SearchRegistry(subKey, searchKeyOrValue, searchFor));
                    }
                }
                catch (System.Security.SecurityException)
                {
                }
            }
            return retValue;
        }
        /// <summary>
        /// Maps the hive name at the start of a path to the matching RegistryKey root, ignoring
        /// case. A path that starts any other way gives null, which the delete step in buttonMod
        /// checks for.
        /// </summary>
        private RegistryKey GetRoot(string regPath)
        {
            if (regPath.StartsWith("HKEY_LOCAL_MACHINE", StringComparison.InvariantCultureIgnoreCase))
            {
                return Registry.LocalMachine;
            }
            else if (regPath.StartsWith("HKEY_CURRENT_USER", StringComparison.InvariantCultureIgnoreCase))
            {
                return Registry.CurrentUser;
            }
            else if (regPath.StartsWith("HKEY_CLASSES_ROOT", StringComparison.InvariantCultureIgnoreCase))
            {
                return Registry.ClassesRoot;
            }
            else if (regPath.StartsWith("HKEY_CURRENT_CONFIG", StringComparison.InvariantCultureIgnoreCase))
            {
                return Registry.CurrentConfig;
            }
            else if (regPath.StartsWith("HKEY_CURRENT_USER", StringComparison.InvariantCultureIgnoreCase))
            {
                return Registry.CurrentUser;
            }
            else if (regPath.StartsWith("HKEY_USERS", StringComparison.InvariantCultureIgnoreCase))
            {
                return Registry.Users;
            }
            return null;
        }
        /// <summary>
        /// Gives the type prefix written before the colon in a .reg value line.
        /// DumpRegistryKeysToFile writes String data separately, and any kind not listed here gives
        /// an empty prefix.
        /// </summary>
        private string GetDataTypeInReg(RegistryValueKind registryValueKind)
        {
            switch (registryValueKind)
            {
                case RegistryValueKind.Binary:
                    return "hex";
                case RegistryValueKind.DWord:
                    return "dword";
                case RegistryValueKind.ExpandString:
                    return "hex(2)";
                case RegistryValueKind.MultiString:
                    return "hex(7)";
            }
            return "";
        }
        /// <summary>
        /// Drops the hive part and the backslash after it, leaving the subkey path that OpenSubKey
        /// expects. For HKEY_LOCAL_MACHINE\SYSTEM\X the first part has 18 characters, so 19 are
        /// removed and SYSTEM\X remains; a path without a backslash is returned unchanged.
        /// </summary>
        private string DeleteFirstKey(string regPath)
        {
            string[] temp = regPath.Split('\\');
            if (temp.Length > 1)
            {
                return regPath.Remove(0, temp[0].Length + 1);
            }
            return regPath;
        }
        /// <summary>
        /// Writes regKeys as a .reg file that the registry editor can import: the version header,
        /// then for each entry a bracketed section line and one value line. Delete entries become
        /// name=-, which removes the value on import, so a backup holding Delete entries removes
        /// the values that the mod adds. An existing file with the same name is overwritten.
        /// </summary>
        private void DumpRegistryKeysToFile(string fileName, List<RegKey> regKeys)
        {
            using (StreamWriter file = new StreamWriter(fileName))
            {
                file.WriteLine("Windows Registry Editor Version 5.00");
                file.WriteLine("");

                foreach (RegKey regKey in regKeys)
                {
                    #region dump one regKey
                    string tempPath = regKey.Locations[0].RegPath;
                    if (tempPath.EndsWith(@"\"))
                    { tempPath = tempPath.Substring(0, tempPath.Length - 1); }// REG file cannot have a "\\" at the end of the key. If more than one locations present..
                    // Each entry gets its own section line, so a key appears once for every entry
                    // planned at it.
                    file.WriteLine(String.Format("[{0}]", tempPath));
                    if (regKey.Action != RegKey.RegKeyAction.Delete)
                    {
                        // String data is written in quotes. Other kinds are written as
                        // prefix:data, with DWord data reformatted below and other kinds written
                        // as stored.
                        if (regKey.ValueKind == RegistryValueKind.String)
                        {
                            file.WriteLine(String.Format("\"{0}\"=\"{1}\"", regKey.ValueName, regKey.ValueValue));
                        }
                        else
                        {
                            string tempValue = regKey.ValueValue;
                            if (regKey.ValueKind == RegistryValueKind.DWord)
                            {
                                // A dword line needs 8 hex digits, so "16" is written as
                                // "00000010"; text that is not a decimal number is written as it is.
                                int number;
                                // TryParse also accepts a negative number, and its hex form is
                                // already eight digits: -1 gives ffffffff, so no padding is added.
                                if (int.TryParse(tempValue, out number))
                                { tempValue = number.ToString("x"); }
                                while (tempValue.Length < 8)
                                {
                                    // pad left with zeroes
                                    tempValue = "0" + tempValue;
                                }
                            }
                            file.WriteLine(String.Format("\"{0}\"={1}:{2}", regKey.ValueName, GetDataTypeInReg(regKey.ValueKind), tempValue));
                        }
                    }
                    else
                    {
                        // The data is ignored for Delete; only the value under this section is
                        // removed on import, not the key.
                        file.WriteLine(String.Format("\"{0}\"=-", regKey.ValueName));
                    }

                    // A blank line separates entries.
                    file.WriteLine("");
                    #endregion
                }

                file.Close();
            }
        }
        /// <summary>
        /// Rebuilds modv3Keys from scratch, so Reload doesn't duplicate entries. Each entry looks
        /// in the same three places: every key under the Control\Class and Control\Video subtrees
        /// by search, and one services key read directly. The first entry appends a suffix to the
        /// driver version text, the last one deletes a value and the entries between them add DWord
        /// values.
        /// </summary>
        private void loadModConfiguration()//LOAD MOD CONFIGURATION
        {
            // load data for this particular mod

            modv3Keys.Clear();
            // The suffix begins with a space, so joining it to the current text leaves a gap
            // between the two parts.
            modv3Keys.Add(new RegKey("Catalyst_Version", " alsabex v3", RegistryValueKind.String, RegKey.RegKeyAction.Append,
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            modv3Keys.Add(new RegKey("DP_DisableHBR2", "1", RegistryValueKind.DWord, RegKey.RegKeyAction.Add, // 1.2
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            modv3Keys.Add(new RegKey("DalNumOfPathPerDpMstConnector", "0", RegistryValueKind.DWord, RegKey.RegKeyAction.Add, // 1.3NUM
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            modv3Keys.Add(new RegKey("DisableDMACopy", "1", RegistryValueKind.DWord, RegKey.RegKeyAction.Add, // 1.8
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            modv3Keys.Add(new RegKey("DalEnableRemoteDisplayPath", "0", RegistryValueKind.DWord, RegKey.RegKeyAction.Add, // 1.1.1 & 1.2
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            modv3Keys.Add(new RegKey("DDC2Disabled", "1", RegistryValueKind.DWord, RegKey.RegKeyAction.Add, // 17.1.2
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            modv3Keys.Add(new RegKey("DisableMMSnifferCode", "1", RegistryValueKind.DWord, RegKey.RegKeyAction.Add, // 18.12 c
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            modv3Keys.Add(new RegKey("DalNumSupportedHDMIConnections", "0", RegistryValueKind.DWord, RegKey.RegKeyAction.Add, // 18.12 a
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
            // The data of a Delete entry is never written to a file or the registry; only the name
            // and the action matter.
            modv3Keys.Add(new RegKey("DALRULE_ALLOWMONITORRANGELIMITMODESCRT", "#DELETE", RegistryValueKind.DWord, RegKey.RegKeyAction.Delete, // 1.1.1 b
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Video\", LocationReg.SearchType.Search),
                new LocationReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\amdkmdag\", LocationReg.SearchType.Exact)
                ));
        }
        /// <summary>
        /// Builds one multi-line log entry that lists modv3Keys: a line per entry, then a line per
        /// location saying whether that key is read directly or searched. As a side effect it
        /// stores the Append suffix in catalystVersionMod, which buttonMod needs, so it must run
        /// after loadModConfiguration.
        /// </summary>
        private void logInitialConfiguration()
        {
            StringBuilder tempString = new StringBuilder("6xGPU mod loaded with following registry settings to mod");
            foreach (RegKey regKey in modv3Keys)
            {
                if (regKey.ValueName.Equals(catalystVersionValueName, StringComparison.InvariantCultureIgnoreCase))
                {
                    catalystVersionMod = regKey.ValueValue;
                }
                tempString.Append(Environment.NewLine);
                tempString.Append(tab);
                if (regKey.Action == RegKey.RegKeyAction.Delete)
                {
                    tempString.Append(String.Format("Delete \"{0}\"", regKey.ValueName));
                }
                else if (regKey.Action == RegKey.RegKeyAction.Append)
                {
                    tempString.Append(String.Format("Append \"{0}\" value with \"{1}\"", regKey.ValueName, regKey.ValueValue));
                }
                else if (regKey.Action == RegKey.RegKeyAction.Add || regKey.Action == RegKey.RegKeyAction.Modify)
                {
                    tempString.Append(String.Format("Set \"{0}\" to \"{1}\"", regKey.ValueName, regKey.ValueValue));
                }

                foreach (LocationReg location in regKey.Locations)
                {
                    tempString.Append(Environment.NewLine);
                    tempString.Append(tab);
                    tempString.Append(tab);
                    if (location.searchType == LocationReg.SearchType.Exact)
                    {
                        tempString.Append(String.Format("{0} \"{1}\"", regKey.Action == RegKey.RegKeyAction.Delete ? "from" : "in", location.RegPath));
                    }
                    else if (location.searchType == LocationReg.SearchType.Search)
                    {
                        tempString.Append(String.Format("{0} all keys under \"{1}\"", regKey.Action == RegKey.RegKeyAction.Delete ? "from" : "in", location.RegPath));
                    }
                }
            }
            LogText(tempString.ToString());
        }
        /// <summary>
        /// Order matters: the mod list must exist before it is logged and before catalystVersionMod
        /// is taken from it. Reload runs this whole sequence again, so the list, the OS and the
        /// controllers are logged a second time.
        /// </summary>
        private void loadConfiguration()//LOAD CONFIGURATION
        {
            loadModConfiguration();
            logInitialConfiguration();
            currentOS = detectOS();
            LogText(currentOS.ToString());
            detectVideo();
        }
        private OperatingSystem detectOS()
        {
            return Environment.OSVersion;
        }
        /// <summary>
        /// Queries WMI for all video controllers. It logs one line per controller with the device
        /// id, description, status, error code and driver version, then the total count. The
        /// collected list is used only for that count.
        /// </summary>
        private void detectVideo()
        {
            // more information here http://msdn.microsoft.com/en-us/library/windows/desktop/aa394512.aspx
            List<Win32_VideoController> win32_VideoControllers = new List<Win32_VideoController>();

            // A WMI failure is logged, and the count line that follows still reports the
            // controllers read before the failure.
            try
            {
                using (ManagementObjectSearcher moSearch = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController"))
                using (ManagementObjectCollection moVideoControllers = moSearch.Get())
                {
                    Win32_VideoController win32_VideoController;
                    foreach (ManagementObject moVideoController in moVideoControllers)
                    {
                        win32_VideoController = new Win32_VideoController(
                            moVideoController.Properties["Availability"].Value,
                            moVideoController.Properties["ConfigManagerErrorCode"].Value,
                            moVideoController.Properties["Caption"].Value,
                            moVideoController.Properties["Description"].Value,
                            moVideoController.Properties["DeviceID"].Value,
                            moVideoController.Properties["DriverVersion"].Value,
                            moVideoController.Properties["ErrorCleared"].Value,
                            moVideoController.Properties["ErrorDescription"].Value,
                            moVideoController.Properties["LastErrorCode"].Value,
                            moVideoController.Properties["PNPDeviceID"].Value,
                            moVideoController.Properties["Status"].Value,
                            moVideoController.Properties["StatusInfo"].Value,
                             moVideoController.Properties["VideoProcessor"].Value
                            );

                        win32_VideoControllers.Add(win32_VideoController);

                        LogText(String.Format("{0} {1} {2} (Code {3}) {4}", win32_VideoController.DeviceID, win32_VideoController.Description, win32_VideoController.Status, win32_VideoController.ConfigManagerErrorCode, win32_VideoController.DriverVersion));
                        // Each result object is disposed as soon as its properties have been
                        // copied.
                        moVideoController.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                LogText(String.Format("{0} {1}", ex.Message, ex.StackTrace));
            }
            {
                string plural = "";
                // A count of 1 gives "controller"; 0 or 2 give "controllers".
                if (win32_VideoControllers.Count != 1)
                { plural = "s"; }
                LogText(String.Format("Found {0} video controller{1}", win32_VideoControllers.Count, plural));
            }
        }

        /// <summary>
        /// Returns every control nested under container at any depth, each control's children
        /// listed before the control itself. The container itself is not in the list.
        /// </summary>
        private List<Control> GetAllControls(Control container)
        {
            List<Control> controls = new List<Control>();
            foreach (Control control in container.Controls)
            {
                controls.AddRange(GetAllControls(control));
                controls.Add(control);
            }
            return controls;
        }

        /// <summary>
        /// Runs one mod: reads the current data of every wanted value, plans changes and a backup
        /// that would restore the current state, and drops entries that are already in the wanted
        /// state. Then, per checkbox, it writes the backup and mod .reg files, changes the registry
        /// and schedules a reboot. When the version check stops the run, nothing is written.
        /// Everything runs on the UI thread, so the window doesn't respond while the subtrees are
        /// searched.
        /// </summary>
        private void buttonMod_Click(object sender, EventArgs e)
        {
            LogText("Mod started");
            LogText("Creating backup list for already existed keys");
            List<RegKey> backupKeys = new List<RegKey>();

            foreach (RegKey modregKey in modv3Keys)
            {
                LogText(String.Format("Searching for \"{0}\"", modregKey.ValueName));
                // backupKeys starts as the current data of every wanted value at every place it
                // exists, each entry with a single location and the Modify action.
                backupKeys.AddRange(SearchForValues(modregKey));
            }

            LogText("Backup list for already existed keys created");

            // find unique keys + find if Catalyst Version was changed
            List<string> uniqueLocations = new List<string>();
            {
                RegKey tempRegKey;
                // Holds the distinct version texts, compared exactly, so "15.7" and "15.7 x" count
                // as two.
                List<string> discoveredCatalystVersion = new List<string>();
                foreach (RegKey regKey in backupKeys)
                {
                    // The value name is matched case-sensitively here, unlike in
                    // logInitialConfiguration.
                    if (regKey.ValueName.Equals(catalystVersionValueName) && !(discoveredCatalystVersion.Contains(regKey.ValueValue)))
                    {
                        discoveredCatalystVersion.Add(regKey.ValueValue);
                    }
                    // uniqueLocations ends up as the keys that hold at least one wanted value.
                    // Only these keys are planned below, so keys holding none of the values are
                    // left alone.
                    if (regKey.Locations.Count >= 1 && !(uniqueLocations.Contains(regKey.Locations[0].RegPath)))
                    {
                        uniqueLocations.Add(regKey.Locations[0].RegPath);
                    }
                }

                LogText("Found " + uniqueLocations.Count + " unique keys");

                // Zero or several distinct version texts stop the run unless Force is checked;
                // with exactly one, the run goes on without a warning.
                if (discoveredCatalystVersion.Count != 1)
                {
                    StringBuilder tempSB = new StringBuilder();
                    foreach (string version in discoveredCatalystVersion)
                    {
                        // The separator gives "a; b;" for the versions "a" and "b": the first pass
                        // writes "a;", and from then on the length is above one.
                        if (tempSB.Length > 1)
                        {
                            tempSB.Append(" ");
                        }
                        tempSB.Append(version);
                        tempSB.Append(";");
                    }
                    LogText(String.Format("Warning - Multiple Catalyst_Version values were found: \"{0}\"", tempSB.ToString()));
                    LogText("Warning - This may indicate problem with the drivers or registry or that system is not supported");
                    if (!checkBoxForce.Checked)
                    {
                        LogText("Warning - I will now stop, use Force to mod anyway at your own risk!");
                        return;
                    }
                    else
                    {
                        LogText("Warning - Force was used on me ; (");
                    }
                }

                // With several versions the first one found is used. With none, the text from an
                // earlier run, or empty, stays.
                if (discoveredCatalystVersion.Count >= 1)
                {
                    catalystVersionCurrent = discoveredCatalystVersion[0];
                }

                // This check only feeds the log; whether text is appended is decided for each key
                // below.
                if (!catalystVersionCurrent.EndsWith(catalystVersionMod, StringComparison.InvariantCultureIgnoreCase))
                {
                    LogText(String.Format("Detected \"{0}\" driver version. Probably will be changed to \"{0}{1}\"", catalystVersionCurrent, catalystVersionMod));
                }
                else
                {
                    LogText(String.Format("Detected \"{0}\" driver version. Probably won't be changed.", catalystVersionCurrent));
                }

                LogText("Creating mod and full backup lists");
                List<RegKey> modKeys = new List<RegKey>();
                foreach (RegKey regKey in modv3Keys)
                {
                    foreach (LocationReg locationReg in regKey.Locations)
                    {
                        foreach (string uniqueLocation in uniqueLocations)
                        {
                            // A unique key gets the planned entry when its path starts with one of
                            // the entry's locations. Any key found under the searched Class
                            // subtree matches that location, and the exact services key matches
                            // itself. So every wanted value is planned at every key that holds any
                            // of them, not only where it already exists.
                            if (uniqueLocation.StartsWith(locationReg.RegPath, StringComparison.InvariantCultureIgnoreCase))
                            {
                                tempRegKey = null;
                                // Looks for this value's current data at this key; null means the
                                // value is missing there.
                                foreach (RegKey backupKey in backupKeys)
                                {
                                    if (backupKey.ValueName == regKey.ValueName && backupKey.Locations.Count > 0 && backupKey.Locations[0].RegPath == uniqueLocation)
                                    {
                                        tempRegKey = backupKey;
                                        break;
                                    }
                                }
                                if (tempRegKey == null)
                                {
                                    // A missing value gets a Delete entry in the backup, so
                                    // importing the backup removes what the mod adds. When the
                                    // wanted action is Delete as well, this gives a Delete/Delete
                                    // pair that the next step drops.
                                    backupKeys.Add(new RegKey(regKey.ValueName, regKey.ValueValue, regKey.ValueKind, RegKey.RegKeyAction.Delete, uniqueLocation));
                                }

                                // Entries other than Append keep their own action and data.
                                RegKey.RegKeyAction tempRegKeyAction = regKey.Action;
                                string tempRegKeyValue = regKey.ValueValue;
                                // Append is planned as Modify with the joined text. For example
                                // "15.7" plus " alsabex v3" becomes "15.7 alsabex v3". If the
                                // text already ends with the suffix (ignoring case), it is left as
                                // it is, so running twice doesn't add the suffix again.
                                if (regKey.Action == RegKey.RegKeyAction.Append)
                                {
                                    tempRegKeyAction = RegKey.RegKeyAction.Modify;
                                    if (tempRegKey != null)
                                    {
                                        if (!tempRegKey.ValueValue.EndsWith(regKey.ValueValue, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            tempRegKeyValue = tempRegKey.ValueValue + regKey.ValueValue;
                                        }
                                        else
                                        {
                                            // Keeps the current text, so this entry equals its
                                            // backup entry and is dropped in the next step.
                                            LogText(String.Format("{0}\\{1} = \"{3}\" - ends with \"{2}\" already, not appending", uniqueLocation, regKey.ValueName, tempRegKeyValue, tempRegKey.ValueValue));
                                            tempRegKeyValue = tempRegKey.ValueValue;
                                        }
                                    }
                                    else
                                    {
                                        // With no current text to append to, the suffix alone is
                                        // written as a new value with Modify.
                                        LogText(String.Format("Warning - They are forcing me to Append \"{1}\" to non-existing value \"{4}\" in key{2}{3}\"{0}\"{2}{3}DOES NOT COMPUTE! Will add value instead..", uniqueLocation, tempRegKeyValue, Environment.NewLine, tab, regKey.ValueName));
                                    }
                                }
                                // Each planned entry has one location, the unique key itself, so
                                // the mod file and the registry step address concrete keys.
                                modKeys.Add(new RegKey(regKey.ValueName, tempRegKeyValue, regKey.ValueKind, tempRegKeyAction, uniqueLocation));
                            }
                        }
                    }
                }

                LogText("Removing equal values from mod and backup lists");
                // Pairs are collected first and removed in a separate loop, because removing items
                // from backupKeys or modKeys while enumerating them would throw.
                List<RegKey[]> transaction = new List<RegKey[]>();
                foreach (RegKey keyBackup in backupKeys)
                {
                    foreach (RegKey keyMod in modKeys)
                    {
                        // Matches by value name and key path. The first mod entry with the same
                        // name and key ends the inner loop whether or not a pair is made; with the
                        // shown locations each key lies under at most one of them, so each name is
                        // planned once per key.
                        if (keyBackup.ValueName == keyMod.ValueName && keyBackup.Locations.Count == 1 && keyMod.Locations.Count == 1 && keyBackup.Locations[0].RegPath == keyMod.Locations[0].RegPath)
                        {
                            if (keyMod.Action == RegKey.RegKeyAction.Add || keyMod.Action == RegKey.RegKeyAction.Modify)
                            {
                                // Add and Modify are dropped when the value already holds the same
                                // text; for a DWord this compares the decimal text read back, such
                                // as "1", with the wanted "1". Append entries whose value already
                                // ends with the suffix are dropped here too, because they were
                                // planned with the current text.
                                if (keyBackup.Action != RegKey.RegKeyAction.Delete && keyBackup.ValueValue == keyMod.ValueValue)
                                {
                                    transaction.Add(new RegKey[] { keyBackup, keyMod });
                                }
                            }
                            else if (keyMod.Action == RegKey.RegKeyAction.Append)
                            {
                                if (keyBackup.ValueValue.EndsWith(keyMod.ValueValue))
                                {
                                    transaction.Add(new RegKey[] { keyBackup, keyMod });
                                }
                            }
                            else if (keyMod.Action == RegKey.RegKeyAction.Delete)
                            {
                                // A pair where both entries are Delete means the value is already
                                // absent, so there is nothing to delete or restore.
                                if (keyBackup.Action == RegKey.RegKeyAction.Delete)
                                {
                                    transaction.Add(new RegKey[] { keyBackup, keyMod });
                                }
                            }
                            break;
                        }
                    }
                }

                RegKey tk1, tk2;
                for (int i = 0; i < transaction.Count; i++)
                {
                    tk1 = transaction[i][0];
                    tk2 = transaction[i][1];
                    // Dropping both halves of a pair keeps the backup limited to what the mod
                    // actually changes.
                    modKeys.Remove(tk2);
                    backupKeys.Remove(tk1);
                    if (tk2.Action == RegKey.RegKeyAction.Add || tk2.Action == RegKey.RegKeyAction.Modify)
                    {
                        LogText(String.Format("{0}\\{1} = \"{2}\" already, skipping", tk1.Locations[0].RegPath, tk1.ValueName, tk1.ValueValue));
                    }
                    else if (tk2.Action == RegKey.RegKeyAction.Append)
                    {
                        LogText(String.Format("{0}\\{1} ends with \"{2}\" already, skipping", tk1.Locations[0].RegPath, tk1.ValueName, tk1.ValueValue));
                    }
                    else if (tk2.Action == RegKey.RegKeyAction.Delete)
                    {
                        LogText(String.Format("{0} does not contain value \"{1}\" already, skipping", tk1.Locations[0].RegPath, tk1.ValueName));
                    }
                }

                // create backup and mod registry file
                #region create backup registry file
                if (checkBoxBackupCreate.Checked)
                {
                    LogText("Creating backup file");
                    // The name holds the time down to the second, so a second run in the same
                    // minute doesn't overwrite the first run's backup in the current directory.
                    string fileName = String.Format("{0}_{1}.reg", DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"), "modv3_backup");
                    try
                    {
                        // A failure to write the file is logged, and the run continues with the
                        // next steps.
                        DumpRegistryKeysToFile(fileName, backupKeys);
                        LogText("Backup file " + fileName + " created");
                    }
                    catch (Exception ex)
                    {
                        LogText("Error: creating backup file: " + ex.Message);
                    }
                }
                #endregion

                #region create mod registry file
                if (checkBoxCreateModReg.Checked)
                {
                    LogText("Creating mod reg file");
                    // Uses the same time format as the backup with a different suffix, so the two
                    // files of one run share their time prefix when both are written within the
                    // same second.
                    string fileName = String.Format("{0}_{1}.reg", DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"), "modv3");
                    try
                    {
                        DumpRegistryKeysToFile(fileName, modKeys);
                        LogText("Mod reg file " + fileName + " created");
                    }
                    catch (Exception ex)
                    {
                        LogText(String.Format("Error: creating mod reg file: {0}", ex.Message));
                    }
                }
                #endregion

                // modify registry
                if (checkBoxModifyRegistry.Checked)
                {
                    LogText("Applying changes to registry");
                    // Entries are applied in plan order. A failing entry is logged and skipped,
                    // and the remaining entries are still applied.
                    foreach (RegKey modKey in modKeys)
                    {
                        string tempPath = modKey.Locations[0].RegPath;
                        if (tempPath.EndsWith(@"\"))
                        { tempPath = tempPath.Substring(0, tempPath.Length - 1); }// Registry.SetValue cannot have a "\\" at the end of the key
                        if (modKey.Action != RegKey.RegKeyAction.Delete)
                        {
                            LogText(String.Format("Setting \"{0}\" to \"{1}\" in \"{2}\"", modKey.ValueName, modKey.ValueValue, tempPath));
                            try
                            {
                                // Data is passed as text together with its kind. A write failure
                                // is logged, and the run goes on with the next entry.
                                Registry.SetValue(tempPath, modKey.ValueName, modKey.ValueValue, modKey.ValueKind);
                            }
                            catch (Exception ex)
                            {
                                LogText("Error: change registry: " + ex.Message);
                            }
                        }
                        else
                        {// delete key
                            LogText(String.Format("Deleting \"{0}\" from \"{1}\"", modKey.ValueName, tempPath));
                            // Deleting needs a writable handle, so the key is opened by hive and
                            // subkey path with write access before DeleteValue is called on it.
                            RegistryKey rootBasic = GetRoot(tempPath);
                            if (rootBasic == null)
                            {
                                LogText(String.Format("Error: change registry: root for \"{0}\" key not found!", tempPath));
                                continue;
                            }
                            try
                            {
                                using (RegistryKey root = rootBasic.OpenSubKey(DeleteFirstKey(tempPath), true))
                                { root.DeleteValue(modKey.ValueName); }
                            }
                            catch (Exception ex)
                            {
                                LogText("Error: change registry: " + ex.Message);
                            }
                        }
                    }
                    // The message is logged whether or not every entry succeeded; the error lines
                    // above show which ones failed.
                    LogText("Finished modifying registry, PC must be rebooted!");
                }
                LogText("Mod finished");
                // reboot PC
                if (checkBoxReboot.Checked)
                {
                    LogText("Rebooting");
                    try
                    {
                        // Runs whenever Reboot After is checked, even if the registry step was
                        // off. Once the process starts, Stop Reboot is enabled for the
                        // thirty-second delay.
                        Process.Start(rebootCommand, rebootCommandArguments);
                        buttonRebootCancel.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        LogText(String.Format("{0} {1}", ex.Message, ex.StackTrace));
                    }
                }
            }
        }
        private void buttonLogClear_Click(object sender, EventArgs e)
        {
            textBoxLog.Clear();
        }
        /// <summary>
        /// Opens the working directory, where both .reg files are written, through the shell.
        /// </summary>
        private void buttonOpenCurrentFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Directory.GetCurrentDirectory());
            }
            catch (Exception ex)
            {
                LogText(String.Format("{0} {1}", ex.Message, ex.StackTrace));
            }
        }
        private void buttonReload_Click(object sender, EventArgs e)
        {
            // Runs the same loading as the constructor, which clears and rebuilds modv3Keys and
            // logs the list, the OS and the controllers again.
            loadConfiguration();
        }
        /// <summary>
        /// Runs shutdown /a. The button is disabled as soon as the process starts, without waiting
        /// for the abort to take effect.
        /// </summary>
        private void buttonRebootCancel_Click(object sender, EventArgs e)
        {
            try
            {
                LogText("Cancelling reboot");
                Process.Start(rebootCommand, rebootCommandArgumentsAbort);
                buttonRebootCancel.Enabled = false;
            }
            catch (Exception ex)
            {
                LogText(String.Format("{0} {1}", ex.Message, ex.StackTrace));
            }
        }
        private void buttonAbout_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the box closes, and Owner keeps the box above this form.
            AboutBoxMod aboutBox = new AboutBoxMod();
            aboutBox.Text = "About " + this.Text;
            aboutBox.Owner = this;
            aboutBox.ShowDialog();
        }
        /// <summary>
        /// Passing null for the event arguments works because FormMain_HelpRequested never reads
        /// them.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // usually we don't want to set public field of FormMain and it's better to pass Control object as argument
            // however http://msdn.microsoft.com/en-us/library/system.windows.forms.control.helprequested%28v=vs.110%29.aspx
            // suggests calling like this because Form passed as pramater here will typically be the one that created the HelpEvent -
            FormMain_HelpRequested(this, null);
        }
        private void buttonHosts_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets Reboot After to match Modify Registry on every change; the user can still change
        /// Reboot After afterwards.
        /// </summary>
        private void checkBoxModifyRegistry_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                checkBoxReboot.Checked = true;
            }
            else
            {
                checkBoxReboot.Checked = false;
            }
        }

        /// <summary>
        /// Column 3 is Password in the designer's column order, so its editor masks typed
        /// characters. Other columns set masking off explicitly, because the grid may reuse one
        /// editing control for several columns. Any exception here is ignored.
        /// </summary>
        private void dataGridViewHosts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if ((sender as DataGridView).CurrentCell.ColumnIndex == 3)// password column
                {
                    (e.Control as DataGridViewTextBoxEditingControl).UseSystemPasswordChar = true;
                }
                else
                {
                    (e.Control as DataGridViewTextBoxEditingControl).UseSystemPasswordChar = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only the displayed text changes: each stored character is shown as one bullet, so a
        /// six-character password shows six bullets, and the cell value itself stays as typed.
        /// </summary>
        private void dataGridViewHosts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3 && e.Value != null)// password column
                {
                    e.Value = new string('●', e.Value.ToString().Length);
                }
            }
            catch { }
        }

        private static void resizeGrid(object sender)
        {
        }

        private void dataGridViewHosts_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            resizeGrid(sender);
        }

        private void dataGridViewHosts_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            resizeGrid(sender);
        }
    }
}
