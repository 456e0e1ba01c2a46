 /*
  * Dialog page that shows an explanatory label above a DirectionalDataGridView. The designer sets
  * the grid's XML sync tags and placeholder columns. OnDialogInit then has the grid rebuild its
  * own columns, except in preview mode, and hooks row double-clicks to AcceptOnDoubleClick.
  * InitLocalizedStrings replaces the title and column headers with strings from EditorStrings.
  */
 namespace TELTATRO.IndexingSynonymEditorKit {

using TELTATRO.AppKit;
using TELTATRO.CommonDialogsKit;
using TELTATRO.CoreKit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class DirectionalDialogPage : Dialog {
  private System.ComponentModel.IContainer components;

  protected override void Dispose(bool disposing) {
    if (disposing && (components != null))  {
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectionalDialogPage));
    this.label3 = new System.Windows.Forms.Label();
    this.sync_outerXml_Directional = new global::TELTATRO.IndexingSynonymEditorKit.DirectionalDataGridView();
    this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    ((System.ComponentModel.ISupportInitialize)(this.sync_outerXml_Directional)).BeginInit();
    this.SuspendLayout();
    // 
    // label3
    // 
    this.label3.AutoSize = true;
    this.label3.Location = new System.Drawing.Point(12, 9);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(562, 78);
    this.label3.TabIndex = 36;
    this.label3.Text = resources.GetString("label3.Text");
    // 
    // sync_outerXml_Directional
    // 
    this.sync_outerXml_Directional.AllowUserToResizeColumns = false;
    this.sync_outerXml_Directional.AllowUserToResizeRows = false;
    this.sync_outerXml_Directional.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.sync_outerXml_Directional.BackgroundColor = System.Drawing.Color.White;
    this.sync_outerXml_Directional.BorderColor = System.Drawing.Color.DarkGray;
    this.sync_outerXml_Directional.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.sync_outerXml_Directional.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.sync_outerXml_Directional.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn3});
    this.sync_outerXml_Directional.GridColor = System.Drawing.Color.White;
    this.sync_outerXml_Directional.Location = new System.Drawing.Point(12, 99);
    this.sync_outerXml_Directional.Name = "sync_outerXml_Directional";
    this.sync_outerXml_Directional.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
    this.sync_outerXml_Directional.Size = new System.Drawing.Size(569, 198);
    this.sync_outerXml_Directional.SyncXml = true;
    this.sync_outerXml_Directional.SyncXmlChild = "DirectionalSynonym";
    this.sync_outerXml_Directional.SyncXmlRoot = "Directional";
    this.sync_outerXml_Directional.TabIndex = 37;
    // 
    // dataGridViewTextBoxColumn1
    // 
    this.dataGridViewTextBoxColumn1.HeaderText = "Word";
    this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
    // 
    // dataGridViewTextBoxColumn2
    // 
    this.dataGridViewTextBoxColumn2.HeaderText = "Synonym";
    this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
    // 
    // dataGridViewCheckBoxColumn1
    // 
    this.dataGridViewCheckBoxColumn1.HeaderText = "Stem";
    this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
    // 
    // dataGridViewTextBoxColumn3
    // 
    this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
    this.dataGridViewTextBoxColumn3.HeaderText = "";
    this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
    this.dataGridViewTextBoxColumn3.ReadOnly = true;
    this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
    // 
    // DirectionalDialogPage
    // 
    this.ClientSize = new System.Drawing.Size(593, 309);
    this.Controls.Add(this.sync_outerXml_Directional);
    this.Controls.Add(this.label3);
    this.MinimizeBox = false;
    this.MinimumSize = new System.Drawing.Size(609, 345);
    this.Name = "DirectionalDialogPage";
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
    this.Text = "Directional";
    ((System.ComponentModel.ISupportInitialize)(this.sync_outerXml_Directional)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

  }
  #endregion
  
  private System.Windows.Forms.Label label3;
  /// <summary>
  /// The grid this page edits. Its Init must run before its XML and paste handling can find columns
  /// by name.
  /// </summary>
  private DirectionalDataGridView sync_outerXml_Directional;
  private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
  private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
  private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
  private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
  #region UI

  #region Global functions

  public DirectionalDialogPage() {
   InitializeComponent();
  }

  #endregion

  #region Events

  public override void InitLocalizedStrings() {
   base.InitLocalizedStrings();

   this.Text = EditorStrings.Get(17, "Directional");
   dataGridViewCheckBoxColumn1.HeaderText = EditorStrings.Get(25, "Stem");
   dataGridViewTextBoxColumn2.HeaderText = EditorStrings.Get(24, "Synonym");
   dataGridViewTextBoxColumn1.HeaderText = EditorStrings.Get(23, "Word");
  }

  /// <summary>
  /// In preview mode Init is skipped, so the designer's placeholder columns stay. The double-click
  /// handler is attached in both modes.
  /// </summary>
  protected override void OnDialogInit(EventArgs e) {
   base.OnDialogInit (e);
   if (!PreviewMode) {
    sync_outerXml_Directional.Init();
   }
   sync_outerXml_Directional.CellDoubleClick += AcceptOnDoubleClick;
  }

  /// <summary>
  /// This and the following overrides only forward to the base class.
  /// </summary>
  protected override void OnDialogVisible(EventArgs e) {
   base.OnDialogVisible (e);
  }

  protected override void OnAcceptInput(EventArgs e) {
   base.OnAcceptInput (e);
  }

  protected override void OnValidateInput(System.ComponentModel.CancelEventArgs e) {
   base.OnValidateInput (e);
  }

  protected override bool OnControlClicked(Control c) {
   return base.OnControlClicked(c);
  }

  protected override void OnValueChanged(Control c) {
   base.OnValueChanged(c);
  }

  #endregion
  #region Extensibility

  protected override void LoadFromPropertyBag(PropertyBag bag) {
   base.LoadFromPropertyBag(bag);
  }

  protected override void OnSetPath(PropertyPath path, object val) {
   base.OnSetPath(path, val);
  }

  #endregion

  #endregion
 }
}
