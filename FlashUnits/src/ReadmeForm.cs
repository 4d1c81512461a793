/*
 * Fills a read-only rich text box when the form loads, using a file next to the executable. If
 * that file is missing, it uses a resource string instead. The OK button, also the accept and
 * cancel button, closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

public sealed partial class ReadmeForm : Form
{
    public ReadmeForm()
    {
        InitializeComponent();
    }

    private void ReadmeForm_Load(object sender, EventArgs e)
    {
        string fileName = Path.GetDirectoryName(Application.ExecutablePath);
        fileName = Path.Combine(fileName, StringLookup.LookupString(-939107624));
        // RichTextBox.LoadFile with only a path reads the file as RTF.
        if (File.Exists(fileName))
            this.richTextBoxData.LoadFile(fileName);
        else
            richTextBoxData.Text = ResourceStrings.GetText21();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
