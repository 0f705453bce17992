namespace DroppCreator {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  partial class MainForm : Form {

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel mainLayoutPanel;
    private Label label1;
    private Label label3;
    private Label label4;
    private TextBox textBoxOfp;
    private Button browseOfpDir;
    private TextBox textBoxName;
    private TextBox textBoxGroup;
    private FlowLayoutPanel flowLayoutPanel1;
    private CheckBox checkBoxSpawn;
    private CheckBox checkBoxTimer;
    private CheckBox checkBoxOverlay;
    private CheckBox checkBoxHotkeys;
    private CheckBox checkBoxPointers;
    private Button buttonGenerate;
    private SaveFileDialog saveFileDialog;
    private FolderBrowserDialog folderBrowser;
    private CheckBox checkBoxUltimateAi;
    private FlowLayoutPanel flowLayoutPanel2;
    private Button buttonUpdate;
    private OpenFileDialog openFileDialog;
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.textBoxGroup = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.textBoxOfp = new System.Windows.Forms.TextBox();
      this.browseOfpDir = new System.Windows.Forms.Button();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.checkBoxSpawn = new System.Windows.Forms.CheckBox();
      this.checkBoxTimer = new System.Windows.Forms.CheckBox();
      this.checkBoxOverlay = new System.Windows.Forms.CheckBox();
      this.checkBoxHotkeys = new System.Windows.Forms.CheckBox();
      this.checkBoxPointers = new System.Windows.Forms.CheckBox();
      this.checkBoxUltimateAi = new System.Windows.Forms.CheckBox();
      this.buttonGenerate = new System.Windows.Forms.Button();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
      this.buttonUpdate = new System.Windows.Forms.Button();
      this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.mainLayoutPanel.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.flowLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // mainLayoutPanel
      // 
      this.mainLayoutPanel.ColumnCount = 3;
      this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
      this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.mainLayoutPanel.Controls.Add(this.textBoxName, 1, 2);
      this.mainLayoutPanel.Controls.Add(this.textBoxGroup, 1, 1);
      this.mainLayoutPanel.Controls.Add(this.label1, 0, 0);
      this.mainLayoutPanel.Controls.Add(this.label3, 0, 1);
      this.mainLayoutPanel.Controls.Add(this.label4, 0, 2);
      this.mainLayoutPanel.Controls.Add(this.textBoxOfp, 1, 0);
      this.mainLayoutPanel.Controls.Add(this.browseOfpDir, 2, 0);
      this.mainLayoutPanel.Controls.Add(this.flowLayoutPanel1, 1, 3);
      this.mainLayoutPanel.Controls.Add(this.flowLayoutPanel2, 1, 4);
      this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.mainLayoutPanel.Name = "mainLayoutPanel";
      this.mainLayoutPanel.RowCount = 5;
      this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.mainLayoutPanel.Size = new System.Drawing.Size(558, 384);
      this.mainLayoutPanel.TabIndex = 0;
      // 
      // textBoxName
      // 
      this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxName.Location = new System.Drawing.Point(114, 77);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new System.Drawing.Size(328, 20);
      this.textBoxName.TabIndex = 10;
      // 
      // textBoxGroup
      // 
      this.textBoxGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxGroup.Location = new System.Drawing.Point(114, 42);
      this.textBoxGroup.Name = "textBoxGroup";
      this.textBoxGroup.Size = new System.Drawing.Size(328, 20);
      this.textBoxGroup.TabIndex = 8;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Dock = System.Windows.Forms.DockStyle.Right;
      this.label1.Location = new System.Drawing.Point(37, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(71, 35);
      this.label1.TabIndex = 0;
      this.label1.Text = "OFP directory";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Dock = System.Windows.Forms.DockStyle.Right;
      this.label3.Location = new System.Drawing.Point(34, 35);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(74, 35);
      this.label3.TabIndex = 2;
      this.label3.Text = "Mission Group";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Dock = System.Windows.Forms.DockStyle.Right;
      this.label4.Location = new System.Drawing.Point(35, 70);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(73, 35);
      this.label4.TabIndex = 3;
      this.label4.Text = "Mission Name";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // textBoxOfp
      // 
      this.textBoxOfp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxOfp.Enabled = false;
      this.textBoxOfp.Location = new System.Drawing.Point(114, 7);
      this.textBoxOfp.Name = "textBoxOfp";
      this.textBoxOfp.Size = new System.Drawing.Size(328, 20);
      this.textBoxOfp.TabIndex = 4;
      // 
      // browseOfpDir
      // 
      this.browseOfpDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.browseOfpDir.Location = new System.Drawing.Point(448, 6);
      this.browseOfpDir.Name = "browseOfpDir";
      this.browseOfpDir.Size = new System.Drawing.Size(107, 23);
      this.browseOfpDir.TabIndex = 5;
      this.browseOfpDir.Text = "Browse...";
      this.browseOfpDir.UseVisualStyleBackColor = true;
      this.browseOfpDir.Click += new System.EventHandler(this.browseOfpDir_Click);
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.checkBoxSpawn);
      this.flowLayoutPanel1.Controls.Add(this.checkBoxTimer);
      this.flowLayoutPanel1.Controls.Add(this.checkBoxOverlay);
      this.flowLayoutPanel1.Controls.Add(this.checkBoxHotkeys);
      this.flowLayoutPanel1.Controls.Add(this.checkBoxPointers);
      this.flowLayoutPanel1.Controls.Add(this.checkBoxUltimateAi);
      this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flowLayoutPanel1.Location = new System.Drawing.Point(114, 108);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(328, 144);
      this.flowLayoutPanel1.TabIndex = 11;
      // 
      // checkBoxSpawn
      // 
      this.checkBoxSpawn.AutoSize = true;
      this.checkBoxSpawn.Location = new System.Drawing.Point(3, 3);
      this.checkBoxSpawn.Name = "checkBoxSpawn";
      this.checkBoxSpawn.Size = new System.Drawing.Size(94, 17);
      this.checkBoxSpawn.TabIndex = 0;
      this.checkBoxSpawn.Text = "Spawn system";
      this.checkBoxSpawn.UseVisualStyleBackColor = true;
      this.checkBoxSpawn.CheckedChanged += new System.EventHandler(this.checkBoxSpawn_CheckedChanged);
      // 
      // checkBoxTimer
      // 
      this.checkBoxTimer.AutoSize = true;
      this.checkBoxTimer.Location = new System.Drawing.Point(3, 26);
      this.checkBoxTimer.Name = "checkBoxTimer";
      this.checkBoxTimer.Size = new System.Drawing.Size(52, 17);
      this.checkBoxTimer.TabIndex = 1;
      this.checkBoxTimer.Text = "Timer";
      this.checkBoxTimer.UseVisualStyleBackColor = true;
      this.checkBoxTimer.CheckedChanged += new System.EventHandler(this.checkBoxTimer_CheckedChanged);
      // 
      // checkBoxOverlay
      // 
      this.checkBoxOverlay.AutoSize = true;
      this.checkBoxOverlay.Location = new System.Drawing.Point(3, 49);
      this.checkBoxOverlay.Name = "checkBoxOverlay";
      this.checkBoxOverlay.Size = new System.Drawing.Size(80, 17);
      this.checkBoxOverlay.TabIndex = 2;
      this.checkBoxOverlay.Text = "DX Overlay";
      this.checkBoxOverlay.UseVisualStyleBackColor = true;
      this.checkBoxOverlay.CheckedChanged += new System.EventHandler(this.checkBoxOverlay_CheckedChanged);
      // 
      // checkBoxHotkeys
      // 
      this.checkBoxHotkeys.AutoSize = true;
      this.checkBoxHotkeys.Location = new System.Drawing.Point(3, 72);
      this.checkBoxHotkeys.Name = "checkBoxHotkeys";
      this.checkBoxHotkeys.Size = new System.Drawing.Size(65, 17);
      this.checkBoxHotkeys.TabIndex = 3;
      this.checkBoxHotkeys.Text = "Hotkeys";
      this.checkBoxHotkeys.UseVisualStyleBackColor = true;
      this.checkBoxHotkeys.CheckedChanged += new System.EventHandler(this.checkBoxHotkeys_CheckedChanged);
      // 
      // checkBoxPointers
      // 
      this.checkBoxPointers.AutoSize = true;
      this.checkBoxPointers.Location = new System.Drawing.Point(3, 95);
      this.checkBoxPointers.Name = "checkBoxPointers";
      this.checkBoxPointers.Size = new System.Drawing.Size(64, 17);
      this.checkBoxPointers.TabIndex = 4;
      this.checkBoxPointers.Text = "Pointers";
      this.checkBoxPointers.UseVisualStyleBackColor = true;
      this.checkBoxPointers.CheckedChanged += new System.EventHandler(this.checkBoxPointers_CheckedChanged);
      // 
      // checkBoxUltimateAi
      // 
      this.checkBoxUltimateAi.AutoSize = true;
      this.checkBoxUltimateAi.Location = new System.Drawing.Point(3, 118);
      this.checkBoxUltimateAi.Name = "checkBoxUltimateAi";
      this.checkBoxUltimateAi.Size = new System.Drawing.Size(77, 17);
      this.checkBoxUltimateAi.TabIndex = 5;
      this.checkBoxUltimateAi.Text = "Ultimate AI";
      this.checkBoxUltimateAi.UseVisualStyleBackColor = true;
      // 
      // buttonGenerate
      // 
      this.buttonGenerate.AutoSize = true;
      this.buttonGenerate.Location = new System.Drawing.Point(3, 3);
      this.buttonGenerate.Name = "buttonGenerate";
      this.buttonGenerate.Size = new System.Drawing.Size(104, 27);
      this.buttonGenerate.TabIndex = 12;
      this.buttonGenerate.Text = "Generate Mission";
      this.buttonGenerate.UseVisualStyleBackColor = true;
      this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
      // 
      // buttonUpdate
      // 
      this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonUpdate.Location = new System.Drawing.Point(3, 36);
      this.buttonUpdate.Name = "buttonUpdate";
      this.buttonUpdate.Size = new System.Drawing.Size(104, 23);
      this.buttonUpdate.TabIndex = 13;
      this.buttonUpdate.Text = "Update Mission";
      this.buttonUpdate.UseVisualStyleBackColor = true;
      this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
      // 
      // flowLayoutPanel2
      // 
      this.flowLayoutPanel2.AutoSize = true;
      this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.flowLayoutPanel2.Controls.Add(this.buttonGenerate);
      this.flowLayoutPanel2.Controls.Add(this.buttonUpdate);
      this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flowLayoutPanel2.Location = new System.Drawing.Point(114, 258);
      this.flowLayoutPanel2.Name = "flowLayoutPanel2";
      this.flowLayoutPanel2.Size = new System.Drawing.Size(328, 123);
      this.flowLayoutPanel2.TabIndex = 14;
      // 
      // openFileDialog
      // 
      this.openFileDialog.Filter = "OFP Mission (.mssn)|*.mssn|All files (*.*)|*.*";
      this.openFileDialog.SupportMultiDottedExtensions = true;
      this.openFileDialog.Title = "Select mission file";
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = global::DroppCreator.Properties.Settings.Default.clientSize;
      this.Controls.Add(this.mainLayoutPanel);
      this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::DroppCreator.Properties.Settings.Default, "windowLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", global::DroppCreator.Properties.Settings.Default, "clientSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.Location = global::DroppCreator.Properties.Settings.Default.windowLocation;
      this.Name = "MainForm";
      this.Text = "DROPP Mission Creator";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.mainLayoutPanel.ResumeLayout(false);
      this.mainLayoutPanel.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.flowLayoutPanel2.ResumeLayout(false);
      this.flowLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);

    }
    
    #endregion
  }
}
