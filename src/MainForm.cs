/*
 * Builds mission files (.mssn XML) from a template .mssn and the Lua scripts kept in a scripts
 * folder next to the executable. Generate checks that folder and the template, validates the typed
 * group and name, and creates the editor and release mission folders with their config files. It
 * then loads the template, writes the name and group into it, appends one script marker per ticked
 * feature plus a generated mission script, renumbers the levelScript and player markers, and saves
 * the result where the user picks. Update loads an existing mission and replaces the bodies of
 * known script markers with the current .lua files. validate must run first because it fills
 * groupName and missionName, which the later steps read.
 */
namespace DroppCreator {
  using System;
  using System.IO;
  using System.Windows.Forms;
  using System.Xml;

  public partial class MainForm : Form {

    const string BASE_MSSN = "starter-core.mssn";

    protected string ofpdir;
    /// <summary>
    /// Set by validate on every Generate and read afterwards by createDirectories, updateGroup and
    /// the text builders, so they are stale until validate has passed.
    /// </summary>
    protected string groupName;
    protected string missionName;

    string scriptsPath;
    string coreMssn;

    public MainForm() {
      InitializeComponent();
      // The OFP directory persists between runs through user settings; it is only stored there
      // after browseOfpDir_Click has found OFDR.exe in the chosen folder.
      ofpdir = Properties.Settings.Default.ofdrLocation;
      textBoxOfp.Text = ofpdir;
      // Resolved against the executable's folder, not the working directory, so the scripts folder
      // must ship beside the program.
      scriptsPath = Application.StartupPath + "\\scripts";
      coreMssn = scriptsPath + "\\" + BASE_MSSN;
    }

    void warn(string text, string caption) {
      MessageBox.Show(text, caption, MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
    }

    void error(string text, string caption) {
      MessageBox.Show(text, caption, MessageBoxButtons.OK,
          MessageBoxIcon.Error);
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, showing one message each time. Names are
    /// only tested for being empty, so a value made only of spaces passes. A 15-character name such
    /// as "ABCDEFGHIJKLMNO" is accepted; 16 characters are rejected.
    /// </summary>
    bool validate() {
      groupName = textBoxGroup.Text;
      if (groupName == null || groupName.Equals("")) {
        warn("Mission group not specified.", "Invalid configuration");
        return false;
      }
      missionName = textBoxName.Text;
      if (missionName == null || missionName.Equals("")) {
        warn("Mission name not specified", "Invalid configuration");
        return false;
      }
      if (missionName.Length > 15) {
        error("Mission name is too long. Max 15 characters.",
        "Malformed mission");
        return false;
      }
      if (ofpdir == null || ofpdir.Equals("")) {
        warn("OFP directory not selected.", "Invalid configuration");
        return false;
      }
      return true;
    }

    /// <summary>
    /// The five handlers below keep feature dependencies consistent: Spawn needs Timer and
    /// Pointers; Hotkeys needs Timer, Pointers and Overlay. Setting Checked on another box fires
    /// that box's handler, but the cascade stops because ticking only ever ticks, and unticking
    /// only ever unticks. UltimateAI has no handler and no dependencies.
    /// </summary>
    void checkBoxSpawn_CheckedChanged(object sender, EventArgs e) {
      if (checkBoxSpawn.Checked) {
        checkBoxTimer.Checked = true;
        checkBoxPointers.Checked = true;
      }
    }

    /// <summary>
    /// Unticking Timer clears both features that need it; clearing Spawn or Hotkeys then triggers
    /// their handlers, which do nothing on uncheck.
    /// </summary>
    void checkBoxTimer_CheckedChanged(object sender, EventArgs e) {
      if (!checkBoxTimer.Checked) {
        checkBoxSpawn.Checked = false;
        checkBoxHotkeys.Checked = false;
      }
    }

    void checkBoxHotkeys_CheckedChanged(object sender, EventArgs e) {
      if (checkBoxHotkeys.Checked) {
        checkBoxTimer.Checked = true;
        checkBoxPointers.Checked = true;
        checkBoxOverlay.Checked = true;
      }
    }

    void checkBoxOverlay_CheckedChanged(object sender, EventArgs e) {
      if (!checkBoxOverlay.Checked) {
        checkBoxHotkeys.Checked = false;
      }
    }

    void checkBoxPointers_CheckedChanged(object sender, EventArgs e) {
      if (!checkBoxPointers.Checked) {
        checkBoxSpawn.Checked = false;
        checkBoxHotkeys.Checked = false;
      }
    }

    /// <summary>
    /// The folder is accepted only if OFDR.exe is in it; on success it is saved to settings at
    /// once, not just when the form closes.
    /// </summary>
    void browseOfpDir_Click(object sender, EventArgs e) {
      DialogResult result = folderBrowser.ShowDialog();
      if (result == DialogResult.OK) {
        String dir = folderBrowser.SelectedPath;
        String path = dir + "\\OFDR.exe";
        if (!File.Exists(path)) {
          error(
            "OFPDR.exe was not found in the selected directory.",
            "Invalid directory"
          );
        } else {
          Properties.Settings.Default.ofdrLocation = dir;
          Properties.Settings.Default.Save();
          textBoxOfp.Text = dir;
          ofpdir = dir;
        }
      }
    }

    /// <summary>
    /// Running counters for new markers. Each injected library script takes the next
    /// SerializationID and sits 1000 units lower in Y. Example: with no boxes ticked, logger gets 1
    /// at Y -15000, utils 2 at -14000, DROPP 3 at -13000, the mission script 4, levelScript 5 and
    /// player 6. Each Generate starts them over.
    /// </summary>
    int id;
    /// <summary>
    /// Every library script marker shares this X; only Y steps between markers.
    /// </summary>
    int x = 100;
    int y;

    /// <summary>
    /// Directories and config files are written by createDirectories before the output folder is
    /// asked for, so cancelling that dialog still leaves them on disk. folderBrowser is the same
    /// dialog used to pick the OFP directory, so it opens at the folder chosen last.
    /// </summary>
    void buttonGenerate_Click(object sender, EventArgs e) {
      if (!Directory.Exists(scriptsPath)) {
        MessageBox.Show("Scripts not found. Path: " + scriptsPath,
			    "Scripts not found",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        return;
      }
      if (!File.Exists(coreMssn)) {
        MessageBox.Show(
					"Unable to find the base .mssn file.",
					"File not found",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
        return;
      }
      
      if (!validate()) {
        return;
      }
      if (!createDirectories()) {
        return;
      }
      XmlDocument document = new XmlDocument();
      document.Load(coreMssn);
      id = 1;
      y = -15000;
      // The return value is not checked, so generation continues even if MissionProperties is
      // missing.
      updateGroup(document);
      addScripts(document);
      XmlElement root = document.DocumentElement;

      XmlElement levelScript = (XmlElement) root.SelectSingleNode(
          "/MissionEditor.Mission/MarkerManager/Markers/Marker[@Name='levelScript']"
      );
      if (levelScript == null) {
        error("Could not find the level script.", "Buggy Programming");
        return;
      }
      // levelScript and player get the next IDs after all injected scripts. With every box ticked,
      // logger through UltimateAI take 1 to 9, the mission script 10, levelScript 11 and player
      // 12.
      levelScript.SetAttribute("SerializationID", Convert.ToString(id));
      id++;

      XmlElement player = (XmlElement) root.SelectSingleNode(
          "/MissionEditor.Mission/MarkerManager/Markers/Marker[@Name='player']"
      );
      if (player != null) {
        player.SetAttribute("SerializationID", Convert.ToString(id));
        id++;
      } else {
        error("Unable to find the player element!", "Buggy Programming");
        return;
      }

      if (folderBrowser.ShowDialog() != DialogResult.OK) {
        return;
      }
      String outputDir = folderBrowser.SelectedPath;
      String file = outputDir + "\\" + missionName + ".mssn";
      // The old file is deleted first because File.OpenWrite does not truncate: a shorter document
      // would otherwise leave trailing bytes of the old one.
      if (File.Exists(file)) {
        File.Delete(file);
      }
      FileStream stream = File.OpenWrite(file);
      XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
      writer.Indentation = 1;
      writer.IndentChar = '\t';
      writer.Formatting = System.Xml.Formatting.Indented;
      document.Save(writer);
      writer.Close();

      MessageBox.Show("Mission generated.");
    }

    /// <summary>
    /// Returns false and shows an error when the template lacks a MissionProperties element;
    /// otherwise it overwrites its Name and Group attributes.
    /// </summary>
    bool updateGroup(XmlDocument document) {
      XmlElement root = document.DocumentElement;
      XmlElement properties = (XmlElement) root.SelectSingleNode(
          "/MissionEditor.Mission/MissionProperties");
      if (properties == null) {
        error("Could not locate the MissionProperties element", "Invalid XML");
        return false;
      }
      properties.SetAttribute("Name", missionName);
      properties.SetAttribute("Group", groupName);
      return true;
    }

    bool createDirectories() {
      String csDir;
      String missionDir;
      // Two copies are kept: one under "Mission Editor" and one under the group. For OFP directory
      // C:\OFDR, group Test and name M1 they are C:\OFDR\data_win\missions\Mission Editor\M1 and
      // C:\OFDR\data_win\missions\Test\M1.
      csDir = ofpdir + "\\data_win\\missions\\" +
        "Mission Editor\\" + missionName;
      missionDir = ofpdir + "\\data_win\\missions\\" +
          groupName + "\\" + missionName;
      
      // Only the editor folder decides whether to ask about overwriting; answering Yes keeps its
      // files and overwrites the config files below.
      if (Directory.Exists(csDir)) {
        DialogResult result = MessageBox.Show(
            "A mission with that name already exists. Overwrite it?",
            "Mission exists", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
        if (result == DialogResult.No) {
          MessageBox.Show("Mission creation cancelled.");
          return false;
        }
      } else {
        Directory.CreateDirectory(csDir);
      }
      if (!Directory.Exists(missionDir)) {
        Directory.CreateDirectory(missionDir);
      }

      if (checkBoxOverlay.Checked) {
        Directory.CreateDirectory(csDir + "\\dxo");
        Directory.CreateDirectory(missionDir + "\\dxo");
      }

			// Both folders get identical config files; WriteAllText replaces any existing file.
			String loggingProperties = getLoggingProperties();
			write(csDir + "\\logging.properties", loggingProperties);
			write(missionDir + "\\logging.properties", loggingProperties);
      if (checkBoxHotkeys.Checked) {
        String hkContents = getHotkeysCfg();
				write(csDir + "\\hotkeys.cfg", hkContents);
        write(missionDir + "\\hotkeys.cfg", hkContents);
      }
      return true;
    }

    void write(String path, String contents) {
        File.WriteAllText(path, contents);
      }

    /// <summary>
    /// The mission script text is built before injection, and level.lua (if present) replaces the
    /// template's levelScript body. Library scripts are injected in a fixed order, which decides
    /// their IDs and Y positions. The mission script goes at its own position and uses the current
    /// id, and the trailing increment leaves id free for levelScript.
    /// </summary>
    bool addScripts(XmlDocument document) {
      String missionScript = getMissionScript();
      updateScript(document, "level");
      injectScript(document, "logger");
      injectScript(document, "utils");
      injectScript(document, "DROPP");
      if (checkBoxPointers.Checked) {
        injectScript(document, "pointers");
      }
      if (checkBoxTimer.Checked) {
        injectScript(document, "timer");
      }
      if (checkBoxSpawn.Checked) {
        injectScript(document, "spawn");
      }
      if (checkBoxHotkeys.Checked) {
        injectScript(document, "hotkeys");
      }
      if (checkBoxOverlay.Checked) {
        injectScript(document, "dxoverlay");
      }
      if (checkBoxUltimateAi.Checked) {
        injectScript(document, "UltimateAI");
      }
      injectScript(document, "mission", id, 6000, -9000, missionScript);
      id++;
      return true;
    }

    /// <summary>
    /// Reads name.lua and places it at the current field counters, then advances them. A missing
    /// .lua file throws from StreamReader, unlike updateScript, which returns false.
    /// </summary>
    bool injectScript(XmlDocument document, String name) {
      String scriptfile = scriptsPath + "\\" + name + ".lua";
      StreamReader reader = new StreamReader(scriptfile);
      String body = reader.ReadToEnd();
      reader.Close();
      injectScript(document, name, id, x, y, body);
      id++;
      y += 1000;
      return true;
    }

    /// <summary>
    /// The parameters id, x and y hide the fields of the same name, so this overload never changes
    /// the counters. The new Marker holds EntityProperties and LuaScriptProperties, with the script
    /// body as an XML text node; characters such as &lt; and &amp; in it are escaped when saved.
    /// </summary>
    bool injectScript(XmlDocument document, String name, int id,
        int x, int y, String body) {
      XmlElement root = document.DocumentElement;
      XmlElement markers = (XmlElement) root.SelectSingleNode(
        "/MissionEditor.Mission/MarkerManager/Markers");
      if (markers == null) {
        error("Unable to location the mission Markers element.",
            "Invalid XML");
        return false;
      }

      XmlElement marker = document.CreateElement("Marker");
      marker.SetAttribute("Name", name);
      marker.SetAttribute("SerializationID", Convert.ToString(id));
      marker.SetAttribute("TemplateID", "59584148284663864");
      marker.SetAttribute("TemplateName", "secondaryScript");
      marker.SetAttribute("X", Convert.ToString(x));
      marker.SetAttribute("Y", Convert.ToString(y));

      XmlElement entityProps = document.CreateElement("EntityProperties");
      entityProps.SetAttribute("ParentEntitySetID", "1");
      entityProps.SetAttribute("Description", "");

      XmlElement scriptElement = document.CreateElement("Script");
      XmlText bodyText = document.CreateTextNode(body);
      scriptElement.AppendChild(bodyText);

      XmlElement scriptProps = document.CreateElement("LuaScriptProperties");
      scriptProps.SetAttribute("ScriptName", name);
      scriptProps.AppendChild(scriptElement);

      marker.AppendChild(entityProps);
      marker.AppendChild(scriptProps);

      markers.AppendChild(marker);

      return true;
    }

    /// <summary>
    /// MISSION_DIR points at the editor folder that createDirectories makes; the release path to
    /// the group folder is written as a Lua comment. The Num0 function matches the NUM0 entry
    /// written by getHotkeysCfg.
    /// </summary>
    String getMissionScript() {
      StringWriter w = new StringWriter();
      w.WriteLine("USE_DROPP = true");
      w.WriteLine();
      w.WriteLine("-- Location of mission files when running in the editor.");
      w.WriteLine("MISSION_DIR = \"./data_win/missions/Mission Editor/" + missionName + "\"");
      w.WriteLine();
      w.WriteLine("-- Location of mission files when running the release version of the mission.");
      w.WriteLine("-- Uncomment this line when exporting your mission.");
      w.WriteLine("--MISSION_DIR = \"./data_win/missions/" + groupName + "/" + missionName + "\"");
      w.WriteLine();
      w.WriteLine("function onCreate()");
      w.WriteLine("\tLogger = scripts.mission.logger");
      w.WriteLine("\tlogger = Logger:getLogger(\"Mission\")");
      w.WriteLine("\tlogger:info(\"[onCreate]\")");
      if (checkBoxOverlay.Checked) {
        w.WriteLine("\tscripts.mission.dxoverlay.init()");
      }
      w.WriteLine("end");
      w.WriteLine();
      w.WriteLine("function onMissionStart()");
      w.WriteLine("\tlogger:info(\"[onMissionStart]\")");
      w.WriteLine("end");
      if (checkBoxHotkeys.Checked) {
        w.WriteLine();
        w.WriteLine("-- Function that will be called when the user presses Numpad 0");
        w.WriteLine("function Num0()");
        w.WriteLine("\tlogger:info(\"[Num0]\")");
        w.WriteLine("end");
      }
      return w.ToString();
    }

    /// <summary>
    /// One WARN line is written for each ticked feature, and log output goes to a file named after
    /// the mission, for example M1.log.
    /// </summary>
    String getLoggingProperties() {
      StringWriter w = new StringWriter();
      w.WriteLine("-- The default properties to use if a logger has not been");
      w.WriteLine("-- specifically configured.");
      w.WriteLine("Default.level=WARN");
      w.WriteLine("Default.mode=both");
      w.WriteLine("Default.file=" + missionName + ".log");
      w.WriteLine();
      w.WriteLine("-- DROPP scripts.");
      w.WriteLine("DROPP.level=WARN");
      if (checkBoxHotkeys.Checked) {
        w.WriteLine("Hotkeys.level=WARN");
      }
      if (checkBoxSpawn.Checked) {
        w.WriteLine("Spawn.level=WARN");
      }
      if (checkBoxTimer.Checked) {
        w.WriteLine("Timer.level=WARN");
      }
      if (checkBoxOverlay.Checked) {
        w.WriteLine("DXO.level=WARN");
      }
      w.WriteLine();
      w.WriteLine("-- Mission specific logging.");
      w.WriteLine("Mission.level=DEBUG");
      return w.ToString();
    }

    String getHotkeysCfg() {
      StringWriter w = new StringWriter();
      w.WriteLine("-- Skeleton hotkeys.cfg to get you started.");
      w.WriteLine("NUM0=mission.Num0");
      return w.ToString();
    }

    /// <summary>
    /// Window location and client size are bound to settings in InitializeComponent with
    /// OnPropertyChanged, so saving here keeps the last position and size.
    /// </summary>
    void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
      Properties.Settings.Default.Save();
    }

    /// <summary>
    /// Every known script name is tried; a name with no .lua file or no matching marker leaves the
    /// document unchanged. Marker IDs and positions are not touched.
    /// </summary>
    void buttonUpdate_Click(object sender, EventArgs e) {
      if (openFileDialog.ShowDialog() != DialogResult.OK) {
        return;
      }
      XmlDocument document = new XmlDocument();
      String path = openFileDialog.FileName;
      document.Load(path);
      updateScript(document, "level");
      updateScript(document, "logger");
      updateScript(document, "utils");
      updateScript(document, "hotkeys");
      updateScript(document, "timer");
      updateScript(document, "dxoverlay");
      updateScript(document, "spawn");
      updateScript(document, "pointers");
      updateScript(document, "UltimateAI");
      updateScript(document, "DROPP");
      if (saveFileDialog.ShowDialog() != DialogResult.OK) {
        return;
      }
      path = saveFileDialog.FileName;
      if (File.Exists(path)) {
        File.Delete(path);
      }
      FileStream stream = File.OpenWrite(path);
      XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
      writer.Indentation = 1;
      writer.IndentChar = '\t';
      writer.Formatting = System.Xml.Formatting.Indented;
      document.Save(writer);
      writer.Close();
      MessageBox.Show("Mission Updated. Write: " + path);
    }

    /// <summary>
    /// "level" is looked up as the marker named levelScript. The method returns true even when no
    /// matching marker exists; it returns false only when the .lua file is missing.
    /// </summary>
    bool updateScript(XmlDocument document,
        String name) {
      String scriptfile = scriptsPath + "\\" + name + ".lua";
      if (!File.Exists(scriptfile)) {
        return false;
      }
      StreamReader reader = new StreamReader(scriptfile);
      String body = reader.ReadToEnd();
      reader.Close();
      if (name == "level") {
        name = "levelScript";
      }
      XmlElement root = document.DocumentElement;
      XmlElement script = (XmlElement) root.SelectSingleNode(
        "/MissionEditor.Mission/MarkerManager/Markers/" +
        "Marker[@Name='" + name + "']/LuaScriptProperties/Script");
      if (script != null) {
        script.InnerText = body;
      }
      return true;
    }
  }
} // DroppCreator
