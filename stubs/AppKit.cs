// Stand-in for the application's AppKit: the editor host, property pages and the synced grid, with
// only the members that the synonym editor kit calls.
namespace TELTATRO.AppKit {
 using System;
 using System.ComponentModel;
 using System.Drawing;
 using System.IO;
 using System.Windows.Forms;
 using System.Xml;
 using TELTATRO.CoreKit;
 using TELTATRO.XmlKit;

 public class Command {
 }

 public class ViewRefreshCommand : Command {
 }

 /// <summary>
 /// A command on its update pass (InUpdate: answer Enabled) or its run pass.
 /// </summary>
 public class CommandContext {
  private Command mCommand;
  private bool mInUpdate;

  public CommandContext(Command command, bool inUpdate) {
   mCommand = command;
   mInUpdate = inUpdate;
  }

  public Command Command {
   get { return mCommand; }
  }

  public bool InUpdate {
   get { return mInUpdate; }
  }

  public bool Enabled { get; set; }
 }

 public abstract class Editor : UserControl {
  protected XmlDocument mDocument;
  private IUrl mCurrentUrl;
  private ToolStripItem mRefreshItem;

  public XmlDocument Document {
   get { return mDocument; }
   set { mDocument = value; }
  }

  public IUrl CurrentUrl {
   get { return mCurrentUrl; }
  }

  public string HelpSystemCSHID { get; set; }
  public abstract string RegistryRoot { get; }
  public abstract string TypeLabel { get; }
  public abstract string WindowMenuTitle { get; }

  public virtual void Init() {
   ToolStrip strip = new ToolStrip();
   BuildStandardToolStripItems(strip);
   Controls.Add(strip);
   PostInitCapabilities();
  }

  protected virtual void BuildStandardToolStripItems(ToolStrip strip) {
   strip.Items.Add("Save", null, delegate { Save(); });
   strip.Items.Add("Save As", null, delegate { SaveAs(); });
   mRefreshItem = strip.Items.Add("Refresh", null, delegate { OnCommand(new CommandContext(new ViewRefreshCommand(), false)); });
   mRefreshItem.Enabled = false;
  }

  protected virtual void PostInitCapabilities() {
  }

  public void Open(IUrl url) {
   mCurrentUrl = url;
   Open1(url);
   OnOpened();
   CommandContext cc = new CommandContext(new ViewRefreshCommand(), true);
   OnCommand(cc);
   mRefreshItem.Enabled = cc.Enabled;
  }

  protected abstract void Open1(IUrl url);

  protected virtual void OnOpened() {
  }

  public abstract MemoryStream SaveToMemory(IUrl url);

  public virtual void Save() {
   File.WriteAllBytes(mCurrentUrl.FileName, SaveToMemory(mCurrentUrl).ToArray());
   OnSaved();
  }

  protected virtual void OnSaved() {
  }

  public void SaveAs() {
   using (SaveFileDialog dlg = new SaveFileDialog()) {
    InitSaveFileDialog(dlg);
    if (dlg.ShowDialog(this) != DialogResult.OK) return;
    mCurrentUrl = new Url(dlg.FileName);
    Save();
   }
  }

  protected virtual void InitSaveFileDialog(SaveFileDialog dlg) {
  }

  public virtual bool OnCommand(CommandContext cc) {
   return false;
  }
 }

 /// <summary>
 /// An editor whose pages read and write the document through a PropertyBag of itself.
 /// </summary>
 public abstract class PropertiesEditor : Editor {
  private PropertiesDialog mPropertiesDialog;

  public string StartupPage { get; set; }

  public PropertiesDialog PropertiesDialog {
   get { return mPropertiesDialog; }
  }

  public override void Init() {
   base.Init();
   mPropertiesDialog = new PropertiesDialog(new PropertyBag(this));
   mPropertiesDialog.Dock = DockStyle.Fill;
   Controls.Add(mPropertiesDialog);
   mPropertiesDialog.BringToFront();
   LoadPropertyPages();
   mPropertiesDialog.SelectTab(StartupPage);
  }

  protected abstract void LoadPropertyPages();

  protected override void OnOpened() {
   base.OnOpened();
   mPropertiesDialog.LoadPages();
  }

  public override void Save() {
   mPropertiesDialog.AcceptPages();
   base.Save();
  }

  public override bool OnCommand(CommandContext cc) {
   if (cc.Command is ViewRefreshCommand && !cc.InUpdate) {
    mPropertiesDialog.LoadPages();
    return true;
   }
   return base.OnCommand(cc);
  }

  public virtual object GetDefaultValue(PropertyPath path, object defValue) {
   return defValue;
  }

  /// <summary>
  /// The element's OuterXml for "outerXml", else the attribute's value; defValue when absent.
  /// </summary>
  public virtual object TryGetProperty(PropertyPath path, object defValue) {
   XmlElement e = FindElement(path);
   if (e == null) return defValue;
   if (path.Name == "outerXml") return e.OuterXml;
   XmlAttribute a = e.GetAttributeNode(path.Name);
   return a == null ? defValue : a.Value;
  }

  /// <summary>
  /// Replaces or appends the element for "outerXml", else sets the attribute.
  /// </summary>
  public virtual void SetProperty(PropertyPath path, object value) {
   if (mDocument == null) return;
   XmlElement e = FindElement(path);
   if (path.Name == "outerXml") {
    XmlDocumentFragment fragment = mDocument.CreateDocumentFragment();
    fragment.InnerXml = Convert.ToString(value);
    if (e == null) {
     mDocument.DocumentElement.AppendChild(fragment);
    } else {
     mDocument.DocumentElement.ReplaceChild(fragment, e);
    }
   } else if (e != null) {
    e.SetAttribute(path.Name, Convert.ToString(value));
   }
  }

  private XmlElement FindElement(PropertyPath path) {
   if (mDocument == null) return null;
   return path.Element == "" ? mDocument.DocumentElement : mDocument.DocumentElement[path.Element];
  }
 }

 public class PropertyBag {
  private PropertiesEditor mEditor;

  public PropertyBag(PropertiesEditor editor) {
   mEditor = editor;
  }

  public object this[PropertyPath path] {
   get { return mEditor.TryGetProperty(path, mEditor.GetDefaultValue(path, null)); }
   set { mEditor.SetProperty(path, value); }
  }
 }

 /// <summary>
 /// The editor's pages, one tab each.
 /// </summary>
 public class PropertiesDialog : TabControl {
  private PropertyBag mBag;

  public PropertiesDialog(PropertyBag bag) {
   mBag = bag;
  }

  public void AddPage(Dialog page, string name) {
   page.TopLevel = false;
   page.FormBorderStyle = FormBorderStyle.None;
   page.Dock = DockStyle.Fill;
   page.mBag = mBag;
   TabPage tab = new TabPage(name);
   tab.Name = name;
   tab.Controls.Add(page);
   TabPages.Add(tab);
   page.InitLocalizedStrings();
   page.OnDialogInit(EventArgs.Empty);
   page.Show();
  }

  internal void LoadPages() {
   foreach (TabPage tab in TabPages) ((Dialog)tab.Controls[0]).LoadFromPropertyBag(mBag);
  }

  internal void AcceptPages() {
   foreach (TabPage tab in TabPages) ((Dialog)tab.Controls[0]).OnAcceptInput(EventArgs.Empty);
  }
 }

 /// <summary>
 /// A page. A control named sync_NAME_ELEMENT is bound to PropertyPath(NAME, ELEMENT): it is
 /// loaded from the bag, and its changes are sent back to it.
 /// </summary>
 public class Dialog : Form {
  internal PropertyBag mBag;

  public bool PreviewMode { get; set; }

  public virtual void InitLocalizedStrings() {
  }

  protected internal virtual void OnDialogInit(EventArgs e) {
   foreach (Control c in Controls) {
    if (PathOf(c) != null && !(c is CustomDataGridView)) c.TextChanged += delegate { OnValueChanged(c); };
   }
  }

  protected virtual void OnDialogVisible(EventArgs e) {
  }

  protected override void OnVisibleChanged(EventArgs e) {
   base.OnVisibleChanged(e);
   if (Visible) OnDialogVisible(e);
  }

  /// <summary>
  /// Validates, ends the grids' edits and sends every bound control to the bag.
  /// </summary>
  protected internal virtual void OnAcceptInput(EventArgs e) {
   CancelEventArgs ce = new CancelEventArgs();
   OnValidateInput(ce);
   if (ce.Cancel) return;
   foreach (Control c in Controls) {
    if (PathOf(c) == null) continue;
    if (c is DataGridView) ((DataGridView)c).EndEdit();
    OnValueChanged(c);
   }
  }

  protected virtual void OnValidateInput(CancelEventArgs e) {
  }

  protected virtual bool OnControlClicked(Control c) {
   return false;
  }

  protected internal virtual void OnValueChanged(Control c) {
   PropertyPath path = PathOf(c);
   if (path == null) return;
   CustomDataGridView grid = c as CustomDataGridView;
   OnSetPath(path, grid != null ? grid.GetXml().OuterXml : c.Text);
  }

  protected internal virtual void LoadFromPropertyBag(PropertyBag bag) {
   foreach (Control c in Controls) {
    PropertyPath path = PathOf(c);
    if (path == null) continue;
    if (c is CustomDataGridView) {
     ((CustomDataGridView)c).LoadXml((string)bag[path]);
    } else {
     c.Text = Convert.ToString(bag[path]);
    }
   }
  }

  protected virtual void OnSetPath(PropertyPath path, object val) {
   mBag[path] = val;
  }

  public void AcceptOnDoubleClick(object sender, EventArgs e) {
   OnAcceptInput(e);
  }

  private static PropertyPath PathOf(Control c) {
   string[] parts = c.Name.Split('_');
   return parts.Length == 3 && parts[0] == "sync" ? new PropertyPath(parts[1], parts[2]) : null;
  }
 }

 /// <summary>
 /// A grid that its page syncs as XML: a SyncXmlRoot element with a SyncXmlChild element per row
 /// and an attribute per column.
 /// </summary>
 public class CustomDataGridView : DataGridView {
  protected int mInLoad;

  public bool SyncXml { get; set; }
  public string SyncXmlRoot { get; set; }
  public string SyncXmlChild { get; set; }
  public Color BorderColor { get; set; }

  public virtual XmlNode GetXml() {
   XmlNodeCreator creator = new XmlNodeCreator(SyncXmlRoot);
   foreach (DataGridViewRow row in Rows) {
    if (!row.IsNewRow) GetXmlForRow(row, creator.Node, SyncXmlChild);
   }
   return creator.Node;
  }

  protected virtual XmlNode GetXmlForRow(DataGridViewRow row, XmlNode parent, string nodetag) {
   XmlNode node = XmlNodeWrapper.AddChild(parent, nodetag);
   foreach (DataGridViewColumn c in Columns) XmlNodeWrapper.SetAttribute(node, c.Name, row.Cells[c.Index].Value);
   return node;
  }

  /// <summary>
  /// Null or empty xml leaves the rows as they are.
  /// </summary>
  public virtual void LoadXml(string xml) {
   if (string.IsNullOrEmpty(xml)) return;
   mInLoad++;
   try {
    XmlNodeCreator creator = new XmlNodeCreator("temp");
    creator.AppendInnerXml(xml);
    Rows.Clear();
    foreach (XmlNode child in creator.Node.FirstChild.ChildNodes) {
     if (child.Name != SyncXmlChild) continue;
     DataGridViewRow row = Rows[Rows.Add()];
     foreach (DataGridViewColumn c in Columns) {
      XmlAttribute a = child.Attributes[c.Name];
      if (c is DataGridViewCheckBoxColumn) {
       row.Cells[c.Index].Value = XmlNodeWrapper.GetAttributeBool(child, c.Name, false);
      } else if (a != null) {
       row.Cells[c.Index].Value = a.Value;
      }
     }
    }
   } finally {
    mInLoad--;
   }
  }

  protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
   base.OnCellValueChanged(e);
   SendToPage();
  }

  // Not RowsRemoved: Mono raises that for its own handling of the new row too.
  protected override void OnUserDeletedRow(DataGridViewRowEventArgs e) {
   base.OnUserDeletedRow(e);
   SendToPage();
  }

  private void SendToPage() {
   Dialog page = FindForm() as Dialog;
   if (mInLoad == 0 && page != null) page.OnValueChanged(this);
  }

  protected override DataGridViewColumnCollection CreateColumnsInstance() {
   return new ColumnCollection(this);
  }

  /// <summary>
  /// Mono sizes an AllCells column before the new row has its cell and throws: each column is
  /// added while the new row is off.
  /// </summary>
  private class ColumnCollection : DataGridViewColumnCollection {
   public ColumnCollection(DataGridView grid) : base(grid) {
   }

   public override int Add(DataGridViewColumn column) {
    bool addRows = DataGridView.AllowUserToAddRows;
    DataGridView.AllowUserToAddRows = false;
    int index = base.Add(column);
    DataGridView.AllowUserToAddRows = addRows;
    return index;
   }
  }
 }
}
