using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Prisalix.Converter;
using Prisalix.Converter.Exporter;
using Prisalix.FlashUnits.Properties;
using Updater;

/// <summary>Represents the main window: the categories, the start unit and value, and the results.</summary>
internal sealed class MainForm : Form {
  /// <summary>
  /// The units file that UnitsManager reads, beside the program. While it is missing, the units are
  /// created anew, which writes it.
  /// </summary>
  private static readonly string UnitsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Units.xml");
  private MenuStrip menuStrip;
  private ListBox categoryListBox;
  private ComboTextControl comboTextControl;
  private ListView listView;
  private readonly ListViewItemComparer comparer = new ListViewItemComparer();
  private UnitsConverter converter;
  private Dictionary<string, UnitData> results = new Dictionary<string, UnitData>();
  private double startValue;

  /// <summary>Initializes a new instance of the <see cref="T:MainForm"/> class.</summary>
  public MainForm() {
    InitializeComponent();
    ClientSize = Settings.Default.ClientSize;
    Location = Settings.Default.Location;
    WindowState = Settings.Default.WindowState;
    comboTextControl.Text = "1";
    UnpackData unpackData = File.Exists(UnitsFile) ? UnpackData.GetExtternalUnits : UnpackData.CreateNewUnits;
    categoryListBox.Items.AddRange(new UnitsManager(unpackData, Settings.Default.Language).Categories.ToArray());
    categoryListBox.SelectedIndex = 0;
  }
  /// <summary>Creates the converter of a category.</summary>
  /// <param name="category">The name of the category.</param>
  /// <returns>The converter.</returns>
  internal static UnitsConverter CreateConverter(string category) {
    return new UnitsConverter(category, Settings.Default.Language, !File.Exists(UnitsFile));
  }
  /// <summary>Formats a value with the decimal places and the notation of the settings.</summary>
  /// <param name="value">The value.</param>
  /// <returns>The text of the value.</returns>
  internal static string FormatValue(double value) {
    int places = Settings.Default.DecimalPlaces;
    // -1 stands for the automatic choice: as many digits as the value needs.
    if (Settings.Default.Scientific == 2) {
      return value.ToString(places < 0 ? "0.##############E+0" : "E" + places, CultureInfo.CurrentCulture);
    }
    return value.ToString(places < 0 ? "G" : "F" + places, CultureInfo.CurrentCulture);
  }
  /// <summary>Converts the value into every unit of the category and lists the results.</summary>
  private void ConvertValue() {
    listView.BeginUpdate();
    listView.Items.Clear();
    results = new Dictionary<string, UnitData>();
    string unit = comboTextControl.GetUnit();
    // A text that is not a number leaves the list empty until it is one again.
    if (unit != null && double.TryParse(comboTextControl.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out startValue)) {
      results = converter.Convert(unit, startValue);
      string[] names = converter.GetUnitNames();
      for (int i = 0; i < names.Length; i++) {
        UnitData data;
        if (results.TryGetValue(names[i], out data)) {
          listView.Items.Add(new ListViewItem(new[] { data.Name, FormatValue(data.Value), (i + 1).ToString(CultureInfo.InvariantCulture) }));
        }
      }
    }
    listView.EndUpdate();
  }
  private void categoryListBox_SelectedIndexChanged(object sender, EventArgs e) {
    // An error is reported here: one that left this event would keep Mono's list box holding the
    // mouse, and each later click would raise the event, and the error, again.
    try {
      converter = CreateConverter((string)categoryListBox.SelectedItem);
      // Selecting the first unit raises Changed, which converts.
      comboTextControl.SetUnits(converter.GetUnitNames());
    } catch (Exception exception) {
      ErrorReporter.ReportError(exception, "It happened while the units of a category were read.");
    }
  }
  private void comboTextControl_Changed(object sender, EventArgs e) {
    ConvertValue();
  }
  private void listView_ColumnClick(object sender, ColumnClickEventArgs e) {
    // A second click on the sorted column reverses the order; another column sorts ascending.
    if (listView.ListViewItemSorter != null && comparer.GetSortColumn() == e.Column) {
      comparer.SetAscending(!comparer.IsAscending());
    } else {
      comparer.SetSortColumn(e.Column);
      comparer.SetAscending(true);
    }
    listView.ListViewItemSorter = comparer;
    listView.Sort();
  }
  private void MainForm_Shown(object sender, EventArgs e) {
    if (Settings.Default.CheckForUpdates) {
      CheckForUpdates(true);
    }
  }
  private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
    // Size and place are kept from the normal state, so a maximized window comes back maximized
    // over its former normal bounds.
    if (WindowState == FormWindowState.Normal) {
      Settings.Default.ClientSize = ClientSize;
      Settings.Default.Location = Location;
    }
    Settings.Default.WindowState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState;
    Settings.Default.Save();
  }
  private void exportMenuItem_Click(object sender, EventArgs e) {
    using (SaveFileDialog dialog = new SaveFileDialog()) {
      // The filters are in the order of ExportFormat.
      dialog.Filter = "Text (*.txt)|*.txt|Rich text (*.rtf)|*.rtf|Web page (*.html)|*.html|XML (*.xml)|*.xml";
      if (dialog.ShowDialog(this) != DialogResult.OK) {
        return;
      }
      ExportInfo info = new ExportInfo {
        ProgramName = Application.ProductName, ProgramVersion = Application.ProductVersion,
        UnitCategory = (string)categoryListBox.SelectedItem, UnitsCount = results.Count,
        StartUnit = comboTextControl.GetUnit(), StartValue = startValue
      };
      if (!new FileExporter(dialog.FileName, (ExportFormat)(dialog.FilterIndex - 1)).Export(info, results.Values)) {
        MessageBox.Show(this, "The results could not be exported to " + dialog.FileName + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
  private void printPreviewMenuItem_Click(object sender, EventArgs e) {
    ConversionSession session = new ConversionSession(listView);
    session.SetStartUnit(new UnitData { Name = comboTextControl.GetUnit(), Value = startValue });
    session.SetCategory((string)categoryListBox.SelectedItem);
    using (PrintPreviewForm form = new PrintPreviewForm(session)) {
      form.ShowDialog(this);
    }
  }
  private void exitMenuItem_Click(object sender, EventArgs e) {
    Close();
  }
  private void unitsMenuItem_Click(object sender, EventArgs e) {
    using (UnitsForm form = new UnitsForm(converter)) {
      form.ShowDialog(this);
    }
  }
  private void optionsMenuItem_Click(object sender, EventArgs e) {
    using (OptionsForm form = new OptionsForm()) {
      form.ShowDialog(this);
    }
    // The options may have changed how values are shown.
    ConvertValue();
  }
  private void updatesMenuItem_Click(object sender, EventArgs e) {
    CheckForUpdates(false);
  }
  private void readmeMenuItem_Click(object sender, EventArgs e) {
    using (ReadmeForm form = new ReadmeForm()) {
      form.ShowDialog(this);
    }
  }
  private void aboutMenuItem_Click(object sender, EventArgs e) {
    // Not modal: a click or a key closes it.
    new AboutForm().Show(this);
  }
  /// <summary>Checks for a newer version and offers it.</summary>
  /// <param name="atStart">
  ///   <see langword="true"/> when the program starts, where only a newer version is told.
  /// </param>
  internal void CheckForUpdates(bool atStart) {
    UpdateChecker checker = new UpdateChecker();
    UpdateInfo update;
    try {
      update = FindUpdate(checker, Settings.Default.UpdateAddress);
    } catch (ArgumentException) {
      // A list that could not be downloaded ends in the ArgumentException of UpdateChecker.
      if (!atStart) {
        MessageBox.Show(this, "The list of versions could not be downloaded from " + Settings.Default.UpdateAddress + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      return;
    }
    if (update == null) {
      if (!atStart) {
        MessageBox.Show(this, Application.ProductName + " " + Application.ProductVersion + " is up to date.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      return;
    }
    string question = Application.ProductName + " " + update.CurrentVersion + " is available; this is version " + Application.ProductVersion + "." + Environment.NewLine + "Do you want to get it now?";
    if (MessageBox.Show(this, question, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
      GetUpdate(checker, update);
    }
  }
  /// <summary>Downloads the version list and finds a newer version of the program.</summary>
  /// <param name="checker">The checker that downloads the list.</param>
  /// <param name="address">The address of the list.</param>
  /// <returns>The entry of the newer version, or <see langword="null"/> when the program is up to date.</returns>
  internal static UpdateInfo FindUpdate(UpdateChecker checker, string address) {
    checker.GetUpdates(address);
    return checker.UpdateExists(Application.ProductName, new Version(Application.ProductVersion)) ? checker.GetProgram(Application.ProductName) : null;
  }
  /// <summary>Opens the update in the browser when its entry says so, otherwise downloads it.</summary>
  /// <param name="checker">The checker that found the update.</param>
  /// <param name="update">The entry of the update.</param>
  internal void GetUpdate(UpdateChecker checker, UpdateInfo update) {
    if (update.UseBrowser) {
      checker.LaunchBrowser(update.ProgramName);
    } else {
      using (DownloadForm form = new DownloadForm(update.UpdateUrl)) {
        form.ShowDialog(this);
      }
    }
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    menuStrip = new MenuStrip();
    categoryListBox = new ListBox();
    comboTextControl = new ComboTextControl();
    listView = new ListView();
    menuStrip.SuspendLayout();
    SuspendLayout();
    // menuStrip
    ToolStripMenuItem fileMenuItem = new ToolStripMenuItem("&File");
    fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
      new ToolStripMenuItem("&Export...", null, exportMenuItem_Click, Keys.Control | Keys.E),
      new ToolStripMenuItem("Print pre&view...", null, printPreviewMenuItem_Click, Keys.Control | Keys.P),
      new ToolStripSeparator(),
      new ToolStripMenuItem("E&xit", null, exitMenuItem_Click)});
    ToolStripMenuItem toolsMenuItem = new ToolStripMenuItem("&Tools");
    toolsMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
      new ToolStripMenuItem("&Units...", null, unitsMenuItem_Click),
      new ToolStripMenuItem("&Options...", null, optionsMenuItem_Click),
      new ToolStripMenuItem("&Check for updates", null, updatesMenuItem_Click)});
    ToolStripMenuItem helpMenuItem = new ToolStripMenuItem("&Help");
    helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
      new ToolStripMenuItem("&Readme", null, readmeMenuItem_Click),
      new ToolStripMenuItem("&About", null, aboutMenuItem_Click)});
    menuStrip.Items.AddRange(new ToolStripItem[] { fileMenuItem, toolsMenuItem, helpMenuItem });
    menuStrip.Name = "menuStrip";
    // categoryListBox
    categoryListBox.Dock = DockStyle.Left;
    categoryListBox.IntegralHeight = false;
    categoryListBox.Name = "categoryListBox";
    categoryListBox.Width = 140;
    categoryListBox.SelectedIndexChanged += new EventHandler(categoryListBox_SelectedIndexChanged);
    // comboTextControl
    comboTextControl.Dock = DockStyle.Top;
    comboTextControl.Name = "comboTextControl";
    comboTextControl.Changed += new EventHandler(comboTextControl_Changed);
    // listView
    listView.Columns.Add("Unit", 200);
    listView.Columns.Add("Value", 220);
    listView.Columns.Add("#", 50, HorizontalAlignment.Right);
    listView.Dock = DockStyle.Fill;
    listView.FullRowSelect = true;
    listView.Name = "listView";
    listView.View = View.Details;
    listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
    // MainForm
    Controls.Add(listView);
    Controls.Add(comboTextControl);
    Controls.Add(categoryListBox);
    Controls.Add(menuStrip);
    MainMenuStrip = menuStrip;
    Name = "MainForm";
    StartPosition = FormStartPosition.Manual;
    Text = "FlashUnits";
    Shown += new EventHandler(MainForm_Shown);
    FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
    menuStrip.ResumeLayout(false);
    menuStrip.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }
}
