/*
 * Exercises MainForm through reflection: private fields are read and set by name, and private
 * click handlers are invoked directly with the form as sender. Each test works in a fresh
 * temporary folder that holds a fake game folder and an output folder, and Dispose removes it.
 * Handlers that block in modal dialogs are driven by click, whose timer answers each dialog from a
 * queue and records message-box text. Tests then assert on those messages, on the reloaded
 * settings, on the controls, and on the files and .mssn XML the handlers write.
 */
namespace DroppCreator.Tests {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Windows.Forms;
  using System.Xml;
  using Xunit;

  /// <summary>
  /// Drives MainForm through its own handlers. Each modal dialog that a handler opens is answered,
  /// in turn, from a timer. Under the test host, Application.StartupPath is the host's folder, so
  /// the form is pointed at the scripts folder that the build copies beside these tests.
  /// </summary>
  public class MainFormTests : IDisposable {

    /// <summary>
    /// Every reflection lookup below uses these flags, so only private instance members are found.
    /// </summary>
    const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// A unique temporary root for each test instance, deleted recursively in Dispose.
    /// </summary>
    readonly String dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly String game;
    readonly String output;
    /// <summary>
    /// Expected marker bodies such as logger.lua are also read from this copied folder.
    /// </summary>
    readonly String scripts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scripts");
    readonly MainForm form = new MainForm();
    readonly List<String> messages = new List<String>();

    public MainFormTests() {
      game = Directory.CreateDirectory(Path.Combine(dir, "game")).FullName;
      // An empty OFDR.exe is enough for the browse check to accept this folder.
      File.WriteAllText(Path.Combine(game, "OFDR.exe"), "");
      output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
      set("scriptsPath", scripts);
      set("coreMssn", Path.Combine(scripts, "starter-core.mssn"));
    }

    public void Dispose() {
      form.Dispose();
      Directory.Delete(dir, true);
    }

    /// <summary>
    /// A misspelled name makes GetField return null, so the call throws NullReferenceException.
    /// </summary>
    T get<T>(String field) {
      return (T) typeof(MainForm).GetField(field, PRIVATE).GetValue(form);
    }

    void set(String field, Object value) {
      typeof(MainForm).GetField(field, PRIVATE).SetValue(form, value);
    }

    /// <summary>
    /// Calls a handler and answers its dialogs with the given results, in order. A message box's
    /// text goes into messages; a file dialog is accepted through its own Open or Save button. A
    /// dialog beyond the answers is cancelled and noted in messages.
    /// </summary>
    void click(String handler, params DialogResult[] answers) {
      Queue<DialogResult> queue = new Queue<DialogResult>(answers);
      // A closing dialog can stay visible for a few ticks, so each dialog is answered only once.
      HashSet<Form> answered = new HashSet<Form>();
      // A Windows Forms timer ticks on the UI thread; while the handler blocks in a modal dialog,
      // that dialog's message loop keeps the ticks coming.
      Timer timer = new Timer { Interval = 50 };
      timer.Tick += (sender, e) => {
        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(
            f => f != form && f.Visible && !answered.Contains(f));
        if (dialog == null) {
          return;
        }
        answered.Add(dialog);
        if (queue.Count == 0) {
          messages.Add("unexpected dialog: " + dialog.Text);
          dialog.DialogResult = DialogResult.Cancel;
          return;
        }
        DialogResult answer = queue.Dequeue();
        // Only dialog types that keep their text in a private msgbox_text field add to messages.
        FieldInfo text = dialog.GetType().GetField("msgbox_text", PRIVATE);
        if (text != null) {
          messages.Add((String) text.GetValue(dialog));
        }
        Button accept = dialog.Controls.OfType<Button>().FirstOrDefault(
            b => b.Text == "Open" || b.Text == "Save");
        // OK goes through the dialog's own Open or Save button when it has one. Any other answer,
        // or a dialog without such a button, is set directly as DialogResult.
        if (answer == DialogResult.OK && accept != null) {
          accept.PerformClick();
        } else {
          dialog.DialogResult = answer;
        }
      };
      timer.Start();
      try {
        // Invoke blocks until the handler returns, and every dialog it opens runs in between.
        typeof(MainForm).GetMethod(handler, PRIVATE).Invoke(form, new Object[] { form, EventArgs.Empty });
      } finally {
        // Stopped in finally, so a throwing handler leaves no timer to answer a later call's
        // dialogs.
        timer.Stop();
      }
      // Fails when the handler opened fewer dialogs than there were answers.
      Assert.Empty(queue);
    }

    void browse(String folder, params DialogResult[] answers) {
      get<FolderBrowserDialog>("folderBrowser").SelectedPath = folder;
      click("browseOfpDir_Click", answers);
    }

    List<XmlElement> markersById(String mssn) {
      XmlDocument document = new XmlDocument();
      document.Load(mssn);
      // Sorted by the numeric SerializationID, so 10 follows 9; a string sort would place it after
      // 1.
      return document.SelectNodes("/MissionEditor.Mission/MarkerManager/Markers/Marker")
          .Cast<XmlElement>().OrderBy(m => int.Parse(m.GetAttribute("SerializationID"))).ToList();
    }

    [Fact]
    public void browseAcceptsOnlyAFolderHoldingTheGame() {
      browse(game, DialogResult.OK);
      // Reload rereads the stored settings, so this checks that the handler saved ofdrLocation.
      Properties.Settings.Default.Reload();
      Assert.Equal(game, Properties.Settings.Default.ofdrLocation);
      Assert.Equal(game, get<TextBox>("textBoxOfp").Text);
      Assert.Empty(messages);

      // This folder lacks OFDR.exe. One OK accepts the folder browser and the other closes the
      // error box.
      browse(output, DialogResult.OK, DialogResult.OK);
      Properties.Settings.Default.Reload();
      Assert.Equal(new[] { "OFPDR.exe was not found in the selected directory." }, messages);
      Assert.Equal(game, Properties.Settings.Default.ofdrLocation);
      Assert.Equal(game, get<TextBox>("textBoxOfp").Text);
    }

    [Fact]
    public void windowSizeAndPlaceAreSavedOnClose() {
      // Values unlike those of an earlier run, which the settings file may still hold.
      Random random = new Random();
      Point place = new Point(random.Next(0, 300), random.Next(0, 300));
      // Places within 0–299 and sizes of 560–799 by 390–599 are drawn fresh for each run.
      Size size = new Size(random.Next(560, 800), random.Next(390, 600));
      form.Show();
      form.Location = place;
      form.ClientSize = size;
      form.Close();
      Properties.Settings.Default.Reload();
      Assert.Equal(place, Properties.Settings.Default.windowLocation);
      Assert.Equal(size, Properties.Settings.Default.clientSize);
    }

    [Fact]
    public void moduleBoxesTickAndUntickTheirDependencies() {
      CheckBox spawn = get<CheckBox>("checkBoxSpawn");
      CheckBox timer = get<CheckBox>("checkBoxTimer");
      CheckBox pointers = get<CheckBox>("checkBoxPointers");
      CheckBox hotkeys = get<CheckBox>("checkBoxHotkeys");
      CheckBox overlay = get<CheckBox>("checkBoxOverlay");
      CheckBox[] boxes = { spawn, timer, pointers, hotkeys, overlay };
      // Joins the ticked boxes in declaration order, e.g. "checkBoxTimer,checkBoxOverlay".
      Func<String> ticked = () => String.Join(",", boxes.Where(b => b.Checked).Select(b => b.Name));

      // Ticking spawn is expected to tick timer and pointers too. Ticking hotkeys is expected to
      // tick all five.
      spawn.Checked = true;
      Assert.Equal("checkBoxSpawn,checkBoxTimer,checkBoxPointers", ticked());
      hotkeys.Checked = true;
      Assert.Equal("checkBoxSpawn,checkBoxTimer,checkBoxPointers,checkBoxHotkeys,checkBoxOverlay", ticked());
      // Unticking timer is expected to clear spawn and hotkeys as well.
      timer.Checked = false;
      Assert.Equal("checkBoxPointers,checkBoxOverlay", ticked());

      hotkeys.Checked = true;
      spawn.Checked = true;
      pointers.Checked = false;
      Assert.Equal("checkBoxTimer,checkBoxOverlay", ticked());

      // Unticking overlay from the full set is expected to drop hotkeys and spawn with it.
      hotkeys.Checked = true;
      overlay.Checked = false;
      Assert.Equal("checkBoxTimer,checkBoxPointers", ticked());
    }

    [Fact]
    public void generateWritesTheMissionFoldersAndMssn() {
      browse(game, DialogResult.OK);
      get<TextBox>("textBoxGroup").Text = "G";
      get<TextBox>("textBoxName").Text = "M";
      get<CheckBox>("checkBoxHotkeys").Checked = true;
      get<FolderBrowserDialog>("folderBrowser").SelectedPath = output;
      // One answer accepts a dialog that records no text. The other closes "Mission generated.",
      // and the .mssn goes to the preset output path.
      click("buttonGenerate_Click", DialogResult.OK, DialogResult.OK);
      Assert.Equal(new[] { "Mission generated." }, messages);

      String missions = Path.Combine(game, "data_win", "missions");
      foreach (String folder in new[] { Path.Combine("Mission Editor", "M"), Path.Combine("G", "M") }) {
        String mission = Path.Combine(missions, folder);
        Assert.True(Directory.Exists(Path.Combine(mission, "dxo")), folder);
        String logging = File.ReadAllText(Path.Combine(mission, "logging.properties"));
        Assert.Contains("Hotkeys.level=WARN", logging);
        Assert.Contains("Timer.level=WARN", logging);
        Assert.Contains("DXO.level=WARN", logging);
        Assert.Contains("NUM0=mission.Num0", File.ReadAllText(Path.Combine(mission, "hotkeys.cfg")));
      }

      String mssn = Path.Combine(output, "M.mssn");
      XmlDocument document = new XmlDocument();
      document.Load(mssn);
      XmlElement properties = (XmlElement) document.SelectSingleNode("/MissionEditor.Mission/MissionProperties");
      Assert.Equal("M", properties.GetAttribute("Name"));
      Assert.Equal("G", properties.GetAttribute("Group"));

      List<XmlElement> markers = markersById(mssn);
      Assert.Equal(
          new[] { "logger", "utils", "DROPP", "pointers", "timer", "hotkeys", "dxoverlay", "mission", "levelScript", "player" },
          markers.Select(m => m.GetAttribute("Name")));
      Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()),
          markers.Select(m => m.GetAttribute("SerializationID")));
      // The first seven markers stack from Y -15000 in steps of 1000, ending at -9000 for marker
      // 7.
      Assert.Equal(new[] { "-15000", "-14000", "-13000", "-12000", "-11000", "-10000", "-9000" },
          markers.Take(7).Select(m => m.GetAttribute("Y")));
      Assert.Equal(File.ReadAllText(Path.Combine(scripts, "logger.lua")), markers[0].InnerText);
      // Marker 8 is the generated mission script. Its MISSION_DIR uses the Mission Editor folder,
      // and the G/M line is commented out.
      XmlElement script = markers[7];
      Assert.Equal("6000", script.GetAttribute("X"));
      Assert.Equal("-9000", script.GetAttribute("Y"));
      Assert.Contains("MISSION_DIR = \"./data_win/missions/Mission Editor/M\"", script.InnerText);
      Assert.Contains("--MISSION_DIR = \"./data_win/missions/G/M\"", script.InnerText);
      Assert.Contains("function Num0()", script.InnerText);

      get<TextBox>("textBoxName").Text = "N";
      // A second run under another name must repeat the same IDs and Y positions.
      click("buttonGenerate_Click", DialogResult.OK, DialogResult.OK);
      Assert.Equal(markers.Select(m => m.GetAttribute("SerializationID") + " " + m.GetAttribute("Y")),
          markersById(Path.Combine(output, "N.mssn")).Select(m => m.GetAttribute("SerializationID") + " " + m.GetAttribute("Y")));
    }

    [Fact]
    public void generateChecksStopBeforeAnythingIsWritten() {
      String missions = Path.Combine(game, "data_win", "missions");
      TextBox group = get<TextBox>("textBoxGroup");
      TextBox name = get<TextBox>("textBoxName");
      get<FolderBrowserDialog>("folderBrowser").SelectedPath = output;

      name.Text = "M";
      set("ofpdir", game);
      click("buttonGenerate_Click", DialogResult.OK);
      group.Text = "G";
      name.Text = "";
      click("buttonGenerate_Click", DialogResult.OK);
      // Sixteen characters, one over the limit.
      name.Text = "SixteenCharsLong";
      click("buttonGenerate_Click", DialogResult.OK);
      name.Text = "M";
      set("ofpdir", "");
      click("buttonGenerate_Click", DialogResult.OK);
      Assert.Equal(new[] {
          "Mission group not specified.",
          "Mission name not specified",
          "Mission name is too long. Max 15 characters.",
          "OFP directory not selected." }, messages);
      // None of the four rejected runs created the missions folder.
      Assert.False(Directory.Exists(missions));

      messages.Clear();
      set("ofpdir", game);
      // This existing empty folder triggers the overwrite prompt. Answering No must leave it
      // empty, create no G folder and write no .mssn.
      String editor = Directory.CreateDirectory(Path.Combine(missions, "Mission Editor", "M")).FullName;
      click("buttonGenerate_Click", DialogResult.No, DialogResult.OK);
      Assert.Equal(new[] {
          "A mission with that name already exists. Overwrite it?",
          "Mission creation cancelled." }, messages);
      Assert.Empty(Directory.GetFileSystemEntries(editor));
      Assert.False(Directory.Exists(Path.Combine(missions, "G")));
      Assert.Empty(Directory.GetFileSystemEntries(output));
    }

    [Fact]
    public void updateRefreshesOnlyTheScriptMarkersThatTheMissionHas() {
      String old = Path.Combine(dir, "old.mssn");
      File.WriteAllText(old,
          "<MissionEditor.Mission><MarkerManager><Markers>" +
          "<Marker Name=\"logger\" SerializationID=\"1\"><LuaScriptProperties><Script>old body</Script></LuaScriptProperties></Marker>" +
          "</Markers></MarkerManager></MissionEditor.Mission>");
      String saved = Path.Combine(output, "new.mssn");
      get<OpenFileDialog>("openFileDialog").FileName = old;
      get<SaveFileDialog>("saveFileDialog").FileName = saved;
      // Three OKs answer the open dialog, the save dialog and the "Mission Updated" box.
      click("buttonUpdate_Click", DialogResult.OK, DialogResult.OK, DialogResult.OK);
      Assert.Equal(new[] { "Mission Updated. Write: " + saved }, messages);

      List<XmlElement> markers = markersById(saved);
      Assert.Equal(new[] { "logger" }, markers.Select(m => m.GetAttribute("Name")));
      Assert.Equal(File.ReadAllText(Path.Combine(scripts, "logger.lua")), markers[0].InnerText);
    }
  }
}
