 /*
  * Dialog page that shows an explanatory label above a GroupsDataGridView and calls the grid's
  * Init on every dialog init, in preview mode or not. InitLocalizedStrings sets the page title and
  * the Group and Stem headers from EditorStrings.
  */
 namespace TELTATRO.IndexingSynonymEditorKit {

using TELTATRO.AppKit;
using TELTATRO.CommonDialogsKit;
using TELTATRO.CoreKit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class GroupsDialogPage : Dialog {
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupsDialogPage));
    this.label3 = new System.Windows.Forms.Label();
    this.sync_outerXml_Groups = new global::TELTATRO.IndexingSynonymEditorKit.GroupsDataGridView();
    this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    ((System.ComponentModel.ISupportInitialize)(this.sync_outerXml_Groups)).BeginInit();
    this.SuspendLayout();
    // 
    // label3
    // 
    this.label3.AutoSize = true;
    this.label3.Location = new System.Drawing.Point(12, 9);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(523, 65);
    this.label3.TabIndex = 36;
    this.label3.Text = resources.GetString("label3.Text");
    // 
    // sync_outerXml_Groups
    // 
    this.sync_outerXml_Groups.AllowUserToResizeColumns = false;
    this.sync_outerXml_Groups.AllowUserToResizeRows = false;
    this.sync_outerXml_Groups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.sync_outerXml_Groups.BackgroundColor = System.Drawing.Color.White;
    this.sync_outerXml_Groups.BorderColor = System.Drawing.Color.DarkGray;
    this.sync_outerXml_Groups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.sync_outerXml_Groups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.sync_outerXml_Groups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn2});
    this.sync_outerXml_Groups.GridColor = System.Drawing.Color.White;
    this.sync_outerXml_Groups.Location = new System.Drawing.Point(12, 86);
    this.sync_outerXml_Groups.Name = "sync_outerXml_Groups";
    this.sync_outerXml_Groups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
    this.sync_outerXml_Groups.Size = new System.Drawing.Size(569, 211);
    this.sync_outerXml_Groups.SyncXml = true;
    this.sync_outerXml_Groups.SyncXmlChild = "Node";
    this.sync_outerXml_Groups.SyncXmlRoot = "Root";
    this.sync_outerXml_Groups.TabIndex = 37;
    // 
    // dataGridViewTextBoxColumn1
    // 
    this.dataGridViewTextBoxColumn1.HeaderText = "Group";
    this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
    // 
    // dataGridViewCheckBoxColumn1
    // 
    this.dataGridViewCheckBoxColumn1.HeaderText = "Stem";
    this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
    // 
    // dataGridViewTextBoxColumn2
    // 
    this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
    this.dataGridViewTextBoxColumn2.HeaderText = "";
    this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
    this.dataGridViewTextBoxColumn2.ReadOnly = true;
    this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
    // 
    // GroupsDialogPage
    // 
    this.ClientSize = new System.Drawing.Size(593, 309);
    this.Controls.Add(this.sync_outerXml_Groups);
    this.Controls.Add(this.label3);
    this.MinimizeBox = false;
    this.MinimumSize = new System.Drawing.Size(609, 345);
    this.Name = "GroupsDialogPage";
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
    this.Text = "Groups";
    ((System.ComponentModel.ISupportInitialize)(this.sync_outerXml_Groups)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

  }
  #endregion
  
  private System.Windows.Forms.Label label3;
  /// <summary>
  /// The designer gives this grid the tags Root and Node, but its GetXml and LoadXml build and read
  /// the Groups and SynonymGroup elements themselves.
  /// </summary>
  private GroupsDataGridView sync_outerXml_Groups;
  private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
  private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
  private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
  #region UI

  #region Global functions

  public GroupsDialogPage() {
   InitializeComponent();
  }

  #endregion

  #region Events

  public override void InitLocalizedStrings() {
   base.InitLocalizedStrings();

   this.Text = EditorStrings.Get(9, "Groups");
   dataGridViewCheckBoxColumn1.HeaderText = EditorStrings.Get(22, "Stem");
   dataGridViewTextBoxColumn1.HeaderText = EditorStrings.Get(21, "Group");
  }

  /// <summary>
  /// Init replaces the designer columns with columns named Group, Stem and Filler, which GetXml,
  /// LoadXml and the paste handling look up by name.
  /// </summary>
  protected override void OnDialogInit(EventArgs e) {
   base.OnDialogInit (e);
   sync_outerXml_Groups.Init();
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

  #endregion
 }
}
