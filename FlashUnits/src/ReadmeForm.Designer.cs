using System;
using System.ComponentModel;
using System.Windows.Forms;

partial class ReadmeForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ReadmeForm));
        this.richTextBoxData = new global::System.Windows.Forms.RichTextBox();
        this.panel = new global::System.Windows.Forms.Panel();
        this.buttonOK = new System.Windows.Forms.Button();
        this.panel.SuspendLayout();
        this.SuspendLayout();
        // 
        // richTextBoxData
        // 
        this.richTextBoxData.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.richTextBoxData, StringLookup.LookupString(-939107634));
        this.richTextBoxData.Name = StringLookup.LookupString(-939107634);
        this.richTextBoxData.ReadOnly = true;
        // 
        // panel
        // 
        this.panel.Controls.Add(this.buttonOK);
        resources.ApplyResources(this.panel, StringLookup.LookupString(-939107588));
        this.panel.Name = StringLookup.LookupString(-939107588);
        // 
        // buttonOK
        // 
        this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonOK.Image = Resources2.GetCloseButtonImage();
        resources.ApplyResources(this.buttonOK, StringLookup.LookupString(-939114229));
        this.buttonOK.Name = StringLookup.LookupString(-939114229);
        this.buttonOK.UseVisualStyleBackColor = true;
        this.buttonOK.Click += new global::System.EventHandler(this.buttonOK_Click);
        // 
        // ReadmeForm
        // 
        this.AcceptButton = this.buttonOK;
        resources.ApplyResources(this, StringLookup.LookupString(-939114013));
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonOK;
        this.Controls.Add(this.richTextBoxData);
        this.Controls.Add(this.panel);
        this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.LookupString(-939107608);
        this.ShowInTaskbar = false;
        this.Load += new global::System.EventHandler(this.ReadmeForm_Load);
        this.panel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    private Panel panel;
    private Button buttonOK;
    private RichTextBox richTextBoxData;
    #endregion
}
