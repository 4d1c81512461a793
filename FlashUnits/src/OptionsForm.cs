/*
 * Edits the program's saved settings in a tabbed dialog: decimal places, notation, language,
 * error-log sending, update checks and the print font. Load copies each setting into its control
 * and lists every installed font family, each drawn in its own face by the font combo box's
 * owner-draw handlers. Any change to a combo box or check box enables Apply. Apply writes every
 * control back to Settings.Default and saves, and OK applies pending changes before closing. A
 * changed language is announced in a message box when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;
using Prisalix.FlashUnits.Properties;

/// <summary>Represents a <see cref="T:ComboBox"/> item showing a font.</summary>
internal sealed class FontItem {
  private readonly Font font;
  /// <summary>Initializes a new instance of the <see cref="T:FontItem"/> class.</summary>
  /// <param name="font">The font.</param>
  public FontItem(Font font) {
    this.font = font;
  }
  /// <summary>Gets the font.</summary>
  /// <returns>The font.</returns>
  public Font GetFont() {
    return font;
  }
  /// <summary>Returns the name of the font.</summary>
  /// <returns>The name of the font.</returns>
  public override string ToString() {
    // The combo box lists the item under this text, the family name.
    return font.Name;
  }
}
/// <summary>Represents a form which allows to change the properties used by the program.</summary>
public sealed class OptionsForm : Form {
  /// <summary>Required designer variable.</summary>
  private System.ComponentModel.IContainer components;
  private TabControl tabControl;
  private TabPage generalTabPage;
  private ComboBox languageComboBox;
  private Label languageLabel;
  private TabPage numbersTabPage;
  private Label decimalPlacesLabel;
  private Button applyButton;
  private Button cancelButton;
  private Button okButton;
  private Label notationLabel;
  private ComboBox notationComboBox;
  private ComboBox decimalPlacesComboBox;
  private CheckBox sendErrorLogCheckBox;
  private TabPage printTabPage;
  private CheckBox showGroupsCheckBox;
  private CheckBox checkForUpdatesCheckBox;
  private ImageList tabImageList;
  private GroupBox fontGroupBox;
  private Label fontNameLabel;
  private Label fontSizeLabel;
  private ComboBox fontNameComboBox;
  private ComboBox fontSizeComboBox;
  private Label fontStyleLabel;
  private CheckBox underlineCheckBox;
  private CheckBox italicCheckBox;
  private CheckBox boldCheckBox;
  /// <summary>
  /// The language code read in Load and updated by Apply, so only a real change sets
  /// languageChanged.
  /// </summary>
  private string language;
  /// <summary>
  /// Set by Apply when the language changes and read on FormClosed; it stays set even if the dialog
  /// is cancelled afterwards.
  /// </summary>
  private bool languageChanged;
  /// <summary>
  /// Brush for unselected font items, created on the first DrawItem and disposed in Dispose.
  /// </summary>
  private SolidBrush itemBrush;

  /// <summary>Initializes a new instance of the <see cref="T:OptionsForm"/> class.</summary>
  public OptionsForm() {
    InitializeComponent();
  }
  /// <summary>Clean up any resources being used.</summary>
  /// <param name="disposing">
  ///   <see langword="true"/> if managed resources should be disposed, otherwise, <see langword="false"/>.
  /// </param>
  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    // The fonts of the font list and the item brush are the form's own.
    if (disposing) {
      // The items are the FontItem objects added in Load.
      foreach (FontItem item in fontNameComboBox.Items) {
        item.GetFont().Dispose();
      }
      if (itemBrush != null) {
        itemBrush.Dispose();
      }
    }
    base.Dispose(disposing);
  }
  /// <summary>Required method for designer support.</summary>
  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
    tabControl = new TabControl();
    generalTabPage = new TabPage();
    checkForUpdatesCheckBox = new CheckBox();
    sendErrorLogCheckBox = new CheckBox();
    languageComboBox = new ComboBox();
    languageLabel = new Label();
    numbersTabPage = new TabPage();
    notationLabel = new Label();
    notationComboBox = new ComboBox();
    decimalPlacesComboBox = new ComboBox();
    decimalPlacesLabel = new Label();
    printTabPage = new TabPage();
    fontGroupBox = new GroupBox();
    fontStyleLabel = new Label();
    underlineCheckBox = new CheckBox();
    italicCheckBox = new CheckBox();
    boldCheckBox = new CheckBox();
    fontSizeComboBox = new ComboBox();
    fontNameComboBox = new ComboBox();
    fontNameLabel = new Label();
    fontSizeLabel = new Label();
    showGroupsCheckBox = new CheckBox();
    tabImageList = new ImageList(components);
    applyButton = new Button();
    cancelButton = new Button();
    okButton = new Button();
    tabControl.SuspendLayout();
    generalTabPage.SuspendLayout();
    numbersTabPage.SuspendLayout();
    printTabPage.SuspendLayout();
    fontGroupBox.SuspendLayout();
    SuspendLayout();
    // tabControl
    resources.ApplyResources(tabControl, StringLookup.LookupString(-939112734));
    tabControl.Controls.Add(generalTabPage);
    tabControl.Controls.Add(numbersTabPage);
    tabControl.Controls.Add(printTabPage);
    tabControl.ImageList = tabImageList;
    tabControl.Name = StringLookup.LookupString(-939112734);
    tabControl.SelectedIndex = 0;
    // generalTabPage
    resources.ApplyResources(generalTabPage, StringLookup.LookupString(-939112815));
    generalTabPage.Controls.Add(checkForUpdatesCheckBox);
    generalTabPage.Controls.Add(sendErrorLogCheckBox);
    generalTabPage.Controls.Add(languageComboBox);
    generalTabPage.Controls.Add(languageLabel);
    generalTabPage.Name = StringLookup.LookupString(-939112815);
    generalTabPage.UseVisualStyleBackColor = true;
    // checkForUpdatesCheckBox
    resources.ApplyResources(checkForUpdatesCheckBox, StringLookup.LookupString(-939112832));
    checkForUpdatesCheckBox.Name = StringLookup.LookupString(-939112832);
    checkForUpdatesCheckBox.UseVisualStyleBackColor = true;
    checkForUpdatesCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
    // sendErrorLogCheckBox
    resources.ApplyResources(sendErrorLogCheckBox, StringLookup.LookupString(-939112774));
    sendErrorLogCheckBox.Name = StringLookup.LookupString(-939112774);
    sendErrorLogCheckBox.UseVisualStyleBackColor = true;
    sendErrorLogCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
    // languageComboBox
    resources.ApplyResources(languageComboBox, StringLookup.LookupString(-939112617));
    languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    languageComboBox.FormattingEnabled = true;
    languageComboBox.Items.AddRange(new object[] {
      resources.GetString(StringLookup.LookupString(-939112632)),
      resources.GetString(StringLookup.LookupString(-939112597))});
    languageComboBox.Name = StringLookup.LookupString(-939112617);
    languageComboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
    // languageLabel
    resources.ApplyResources(languageLabel, StringLookup.LookupString(-939112699));
    languageLabel.Name = StringLookup.LookupString(-939112699);
    // numbersTabPage
    resources.ApplyResources(numbersTabPage, StringLookup.LookupString(-939112647));
    numbersTabPage.Controls.Add(notationLabel);
    numbersTabPage.Controls.Add(notationComboBox);
    numbersTabPage.Controls.Add(decimalPlacesComboBox);
    numbersTabPage.Controls.Add(decimalPlacesLabel);
    numbersTabPage.Name = StringLookup.LookupString(-939112647);
    numbersTabPage.UseVisualStyleBackColor = true;
    // notationLabel
    resources.ApplyResources(notationLabel, StringLookup.LookupString(-939112663));
    notationLabel.Name = StringLookup.LookupString(-939112663);
    // notationComboBox
    resources.ApplyResources(notationComboBox, StringLookup.LookupString(-939112509));
    notationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    notationComboBox.FormattingEnabled = true;
    notationComboBox.Items.AddRange(new object[] {
      resources.GetString(StringLookup.LookupString(-939112454)),
      resources.GetString(StringLookup.LookupString(-939112549))});
    notationComboBox.Name = StringLookup.LookupString(-939112509);
    notationComboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
    // decimalPlacesComboBox
    resources.ApplyResources(decimalPlacesComboBox, StringLookup.LookupString(-939112517));
    decimalPlacesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    decimalPlacesComboBox.FormattingEnabled = true;
    decimalPlacesComboBox.Items.AddRange(new object[] {
      resources.GetString(StringLookup.LookupString(-939112361)),
      resources.GetString(StringLookup.LookupString(-939112331)),
      resources.GetString(StringLookup.LookupString(-939112422)),
      resources.GetString(StringLookup.LookupString(-939112385)),
      resources.GetString(StringLookup.LookupString(-939112228)),
      resources.GetString(StringLookup.LookupString(-939112223)),
      resources.GetString(StringLookup.LookupString(-939112314)),
      resources.GetString(StringLookup.LookupString(-939112277)),
      resources.GetString(StringLookup.LookupString(-939112120))});
    decimalPlacesComboBox.Name = StringLookup.LookupString(-939112517);
    decimalPlacesComboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
    // decimalPlacesLabel
    resources.ApplyResources(decimalPlacesLabel, StringLookup.LookupString(-939112083));
    decimalPlacesLabel.Name = StringLookup.LookupString(-939112083);
    // printTabPage
    resources.ApplyResources(printTabPage, StringLookup.LookupString(-939112188));
    printTabPage.Controls.Add(fontGroupBox);
    printTabPage.Controls.Add(showGroupsCheckBox);
    printTabPage.Name = StringLookup.LookupString(-939112188);
    printTabPage.UseVisualStyleBackColor = true;
    // fontGroupBox
    resources.ApplyResources(fontGroupBox, StringLookup.LookupString(-939112159));
    fontGroupBox.Controls.Add(fontStyleLabel);
    fontGroupBox.Controls.Add(underlineCheckBox);
    fontGroupBox.Controls.Add(italicCheckBox);
    fontGroupBox.Controls.Add(boldCheckBox);
    fontGroupBox.Controls.Add(fontSizeComboBox);
    fontGroupBox.Controls.Add(fontNameComboBox);
    fontGroupBox.Controls.Add(fontNameLabel);
    fontGroupBox.Controls.Add(fontSizeLabel);
    fontGroupBox.Name = StringLookup.LookupString(-939112159);
    fontGroupBox.TabStop = false;
    // fontStyleLabel
    resources.ApplyResources(fontStyleLabel, StringLookup.LookupString(-939111975));
    fontStyleLabel.Name = StringLookup.LookupString(-939111975);
    // underlineCheckBox
    resources.ApplyResources(underlineCheckBox, StringLookup.LookupString(-939111988));
    underlineCheckBox.Name = StringLookup.LookupString(-939111988);
    underlineCheckBox.UseVisualStyleBackColor = true;
    underlineCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
    // italicCheckBox
    resources.ApplyResources(italicCheckBox, StringLookup.LookupString(-939111964));
    italicCheckBox.Name = StringLookup.LookupString(-939111964);
    italicCheckBox.UseVisualStyleBackColor = true;
    italicCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
    // boldCheckBox
    resources.ApplyResources(boldCheckBox, StringLookup.LookupString(-939112033));
    boldCheckBox.Name = StringLookup.LookupString(-939112033);
    boldCheckBox.UseVisualStyleBackColor = true;
    boldCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
    // fontSizeComboBox
    resources.ApplyResources(fontSizeComboBox, StringLookup.LookupString(-939112052));
    fontSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    fontSizeComboBox.FormattingEnabled = true;
    fontSizeComboBox.Items.AddRange(new object[] {
      resources.GetString(StringLookup.LookupString(-939112027)),
      resources.GetString(StringLookup.LookupString(-939111872)),
      resources.GetString(StringLookup.LookupString(-939111838)),
      resources.GetString(StringLookup.LookupString(-939111908)),
      resources.GetString(StringLookup.LookupString(-939111874)),
      resources.GetString(StringLookup.LookupString(-939111720)),
      resources.GetString(StringLookup.LookupString(-939111686)),
      resources.GetString(StringLookup.LookupString(-939111788)),
      resources.GetString(StringLookup.LookupString(-939111754)),
      resources.GetString(StringLookup.LookupString(-939111600)),
      resources.GetString(StringLookup.LookupString(-939111566)),
      resources.GetString(StringLookup.LookupString(-939111661)),
      resources.GetString(StringLookup.LookupString(-939111668)),
      resources.GetString(StringLookup.LookupString(-939111635)),
      resources.GetString(StringLookup.LookupString(-939111474)),
      resources.GetString(StringLookup.LookupString(-939111441)),
      resources.GetString(StringLookup.LookupString(-939111544)),
      resources.GetString(StringLookup.LookupString(-939111511)),
      resources.GetString(StringLookup.LookupString(-939111350))});
    fontSizeComboBox.Name = StringLookup.LookupString(-939112052);
    fontSizeComboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
    // fontNameComboBox
    resources.ApplyResources(fontNameComboBox, StringLookup.LookupString(-939111317));
    fontNameComboBox.DrawMode = DrawMode.OwnerDrawVariable;
    fontNameComboBox.FormattingEnabled = true;
    fontNameComboBox.Name = StringLookup.LookupString(-939111317);
    fontNameComboBox.DrawItem += new DrawItemEventHandler(fontNameComboBox_DrawItem);
    fontNameComboBox.MeasureItem += new MeasureItemEventHandler(fontNameComboBox_MeasureItem);
    fontNameComboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
    // fontNameLabel
    resources.ApplyResources(fontNameLabel, StringLookup.LookupString(-939111393));
    fontNameLabel.Name = StringLookup.LookupString(-939111393);
    // fontSizeLabel
    resources.ApplyResources(fontSizeLabel, StringLookup.LookupString(-939111373));
    fontSizeLabel.Name = StringLookup.LookupString(-939111373);
    // showGroupsCheckBox
    resources.ApplyResources(showGroupsCheckBox, StringLookup.LookupString(-939111385));
    showGroupsCheckBox.Name = StringLookup.LookupString(-939111385);
    showGroupsCheckBox.UseVisualStyleBackColor = true;
    showGroupsCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
    // tabImageList
    tabImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringLookup.LookupString(-939111202));
    tabImageList.TransparentColor = Color.Transparent;
    tabImageList.Images.SetKeyName(0, StringLookup.LookupString(-939111172));
    tabImageList.Images.SetKeyName(1, StringLookup.LookupString(-939111273));
    tabImageList.Images.SetKeyName(2, StringLookup.LookupString(-939111283));
    // applyButton
    resources.ApplyResources(applyButton, StringLookup.LookupString(-939111254));
    applyButton.Image = Resources2.GetBitmap02();
    applyButton.Name = StringLookup.LookupString(-939111254);
    applyButton.UseVisualStyleBackColor = true;
    applyButton.Click += new EventHandler(applyButton_Click);
    // cancelButton
    resources.ApplyResources(cancelButton, StringLookup.LookupString(-939113548));
    cancelButton.DialogResult = DialogResult.Cancel;
    cancelButton.Image = Resources2.GetBitmap05();
    cancelButton.Name = StringLookup.LookupString(-939113548);
    cancelButton.UseVisualStyleBackColor = true;
    cancelButton.Click += new EventHandler(cancelButton_Click);
    // okButton
    resources.ApplyResources(okButton, StringLookup.LookupString(-939111080));
    okButton.Image = Resources2.GetBitmap14();
    okButton.Name = StringLookup.LookupString(-939111080);
    okButton.UseVisualStyleBackColor = true;
    okButton.Click += new EventHandler(okButton_Click);
    // OptionsForm
    AcceptButton = okButton;
    resources.ApplyResources(this, StringLookup.LookupString(-939114013));
    AutoScaleMode = AutoScaleMode.Font;
    CancelButton = cancelButton;
    Controls.Add(okButton);
    Controls.Add(cancelButton);
    Controls.Add(applyButton);
    Controls.Add(tabControl);
    FormBorderStyle = FormBorderStyle.FixedToolWindow;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = StringLookup.LookupString(-939111095);
    ShowInTaskbar = false;
    FormClosed += new FormClosedEventHandler(OptionsForm_FormClosed);
    Load += new EventHandler(OptionsForm_Load);
    tabControl.ResumeLayout(false);
    generalTabPage.ResumeLayout(false);
    generalTabPage.PerformLayout();
    numbersTabPage.ResumeLayout(false);
    numbersTabPage.PerformLayout();
    printTabPage.ResumeLayout(false);
    printTabPage.PerformLayout();
    fontGroupBox.ResumeLayout(false);
    fontGroupBox.PerformLayout();
    ResumeLayout(false);
  }
  private void OptionsForm_Load(object sender, EventArgs e) {
    int decimalPlaces = Settings.Default.DecimalPlaces;
    // A stored -1 shows the GetText34 entry instead of a number; a number is written in the
    // current culture, the culture Apply parses it with.
    decimalPlacesComboBox.Text = decimalPlaces > -1 ? decimalPlaces.ToString(CultureInfo.CurrentCulture) : ResourceStrings.GetText34();
    language = Settings.Default.Language;
    // Only one stored code shows as the GetText28 entry; any other value shows as GetText07.
    languageComboBox.Text = language == StringLookup.LookupString(-939111042) ? ResourceStrings.GetText28() : ResourceStrings.GetText07();
    // Scientific 1 and 2 map to the two notation entries; any other value leaves the box empty.
    switch (Settings.Default.Scientific) {
      case 1:
        notationComboBox.Text = ResourceStrings.GetText43();
        break;
      case 2:
        notationComboBox.Text = ResourceStrings.GetText01();
        break;
      default:
        notationComboBox.Text = string.Empty;
        break;
    }
    showGroupsCheckBox.Checked = Settings.Default.ShowGroups;
    sendErrorLogCheckBox.Checked = Settings.Default.SendErrorLog;
    checkForUpdatesCheckBox.Checked = Settings.Default.CheckForUpdates;
    // Every installed family is listed at 12 points in bold. The named families are also italic.
    // A family that lacks that face is listed in its regular face.
    foreach (FontFamily family in FontFamily.Families) {
      FontStyle itemStyle = FontStyle.Bold;
      if (family.Name == StringLookup.LookupString(-939111062) || family.Name == StringLookup.LookupString(-939111165) ||
          family.Name == StringLookup.LookupString(-939111115) || family.Name == StringLookup.LookupString(-939110957) ||
          family.Name == StringLookup.LookupString(-939110972)) {
        itemStyle |= FontStyle.Italic;
      }
      if (!family.IsStyleAvailable(itemStyle)) {
        itemStyle = FontStyle.Regular;
      }
      fontNameComboBox.Items.Add(new FontItem(new Font(family.Name, 12f, itemStyle, GraphicsUnit.Point)));
    }
    fontNameComboBox.Text = Settings.Default.PrintFontName;
    // The size is written with a StringLookup format in the invariant culture, the culture Apply
    // parses it with.
    fontSizeComboBox.Text = Settings.Default.PrintFontSize.ToString(StringLookup.LookupString(-939113368), CultureInfo.InvariantCulture);
    FontStyle printStyle;
    // A stored style such as "Bold, Italic" parses to both flags; an unreadable one falls back to
    // Regular.
    if (!Enum.TryParse(Settings.Default.PrintFontStyle, out printStyle)) {
      printStyle = FontStyle.Regular;
    }
    // Each flag is tested on its own, so any mix of the three boxes can be checked.
    boldCheckBox.Checked = (printStyle & FontStyle.Bold) == FontStyle.Bold;
    italicCheckBox.Checked = (printStyle & FontStyle.Italic) == FontStyle.Italic;
    underlineCheckBox.Checked = (printStyle & FontStyle.Underline) == FontStyle.Underline;
    // Setting the controls above may raise their change handlers, which enable Apply; disabling it
    // last opens the dialog with nothing pending.
    applyButton.Enabled = false;
  }
  private void cancelButton_Click(object sender, EventArgs e) {
    // Nothing is written here; settings already saved by Apply stay saved.
    DialogResult = DialogResult.Cancel;
  }
  private void applyButton_Click(object sender, EventArgs e) {
    // The reverse of Load: the GetText34 entry becomes -1, and any other text is parsed as an
    // integer in the current culture.
    Settings.Default.DecimalPlaces = decimalPlacesComboBox.Text == ResourceStrings.GetText34() ? -1 : int.Parse(decimalPlacesComboBox.Text, CultureInfo.CurrentCulture);
    // The GetText07 entry maps to one StringLookup code, and any other text to the code Load
    // compares against.
    string selectedLanguage = languageComboBox.Text == ResourceStrings.GetText07() ? StringLookup.LookupString(-939110922) : StringLookup.LookupString(-939111042);
    if (language != selectedLanguage) {
      languageChanged = true;
      Settings.Default.Language = selectedLanguage;
      language = selectedLanguage;
    }
    if (notationComboBox.Text == ResourceStrings.GetText43()) {
      Settings.Default.Scientific = 1;
    } else {
      // Neither entry, an empty box included, is stored as 0.
      Settings.Default.Scientific = (short)(notationComboBox.Text == ResourceStrings.GetText01() ? 2 : 0);
    }
    Settings.Default.SendErrorLog = sendErrorLogCheckBox.Checked;
    Settings.Default.ShowGroups = showGroupsCheckBox.Checked;
    Settings.Default.CheckForUpdates = checkForUpdatesCheckBox.Checked;
    Settings.Default.PrintFontName = fontNameComboBox.Text;
    Settings.Default.PrintFontSize = float.Parse(fontSizeComboBox.Text, CultureInfo.InvariantCulture);
    FontStyle style = FontStyle.Regular;
    if (boldCheckBox.Checked) {
      style |= FontStyle.Bold;
    }
    if (italicCheckBox.Checked) {
      style |= FontStyle.Italic;
    }
    if (underlineCheckBox.Checked) {
      style |= FontStyle.Underline;
    }
    // Bold with underline gives "Bold, Underline", the form that Enum.TryParse reads back in Load.
    Settings.Default.PrintFontStyle = style.ToString();
    Settings.Default.Save();
    // Apply stays disabled until the next change.
    applyButton.Enabled = false;
  }
  private void comboBox_SelectedIndexChanged(object sender, EventArgs e) {
    applyButton.Enabled = true;
  }
  private void okButton_Click(object sender, EventArgs e) {
    // OK saves only when a change is pending, then closes the modal dialog through DialogResult.
    if (applyButton.Enabled) {
      applyButton_Click(sender, e);
    }
    DialogResult = DialogResult.OK;
  }
  private void checkBox_CheckedChanged(object sender, EventArgs e) {
    applyButton.Enabled = true;
  }
  private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e) {
    if (languageChanged) {
      // The message shows once, on closing, after a language change applied at any point in this
      // dialog.
      MessageBox.Show(ResourceStrings.GetText19(), ResourceStrings.GetText20(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
  }
  private void fontNameComboBox_DrawItem(object sender, DrawItemEventArgs e) {
    // The brush is kept between draws and replaced only when the item's fore color changes, so no
    // brush is made per item.
    if (itemBrush == null) {
      itemBrush = new SolidBrush(e.ForeColor);
    } else if (!itemBrush.Color.Equals(e.ForeColor)) {
      itemBrush.Dispose();
      itemBrush = new SolidBrush(e.ForeColor);
    }
    // Selected items use the system highlight text brush over the highlight background that
    // DrawBackground paints.
    Brush brush = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemBrushes.HighlightText : itemBrush;
    Font font = ((FontItem)fontNameComboBox.Items[e.Index]).GetFont();
    e.DrawBackground();
    // Each name is drawn in its own font at the top left of the item's bounds.
    e.Graphics.DrawString(font.Name, font, brush, e.Bounds.X, e.Bounds.Y);
    e.DrawFocusRectangle();
  }
  private void fontNameComboBox_MeasureItem(object sender, MeasureItemEventArgs e) {
    // With OwnerDrawVariable each item gets its own size, measured from its name in its own font;
    // the casts truncate, so a height of 18.9 becomes 18.
    Font font = ((FontItem)fontNameComboBox.Items[e.Index]).GetFont();
    SizeF size = e.Graphics.MeasureString(font.Name, font);
    e.ItemHeight = (int)size.Height;
    e.ItemWidth = (int)size.Width;
  }
}
