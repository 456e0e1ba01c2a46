/*
 * Each test gets the Sample synonym file at a fresh temp path from the constructor, and Dispose
 * deletes it. The helpers open an editor in the host's order and reach the grids by tab name and
 * sync_ control name. The tests then drive the editor by adding grid rows, invoking protected
 * handlers through reflection and clicking toolstrip items. Finally they check the editor's
 * Document or a file that is saved and opened again.
 */
namespace TELTATRO.IndexingSynonymEditorKit.Tests {
 using System;
 using System.IO;
 using System.Reflection;
 using System.Windows.Forms;
 using System.Xml;
 using TELTATRO.AppKit;
 using TELTATRO.CoreKit;
 using TELTATRO.IndexingKit;
 using Xunit;

 /// <summary>
 /// The editor's jobs, run as the host runs them: CreateEditor, Init, Open, then the pages.
 /// </summary>
 public class EditorTests : IDisposable {
  /// <summary>
  /// Two directional synonyms (Stem true and Stem false), one group of two words with no Stem, and
  /// xml:lang "en". The row and node counts below are reckoned from this content.
  /// </summary>
  private const string Sample = "<Synonyms xml:lang=\"en\"><Directional>"
   + "<DirectionalSynonym From=\"car\" To=\"vehicle\" Stem=\"true\" /><DirectionalSynonym From=\"run\" To=\"execute\" Stem=\"false\" />"
   + "</Directional><Groups><SynonymGroup><Word>big</Word><Word>large</Word></SynonymGroup></Groups></Synonyms>";
  /// <summary>
  /// xUnit makes a new instance for each test, so each test writes and deletes its own file. The
  /// extension is one that CreateEditor accepts.
  /// </summary>
  private string mFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + SynonymFile.Extension);

  public EditorTests() {
   File.WriteAllText(mFile, Sample);
  }

  public void Dispose() {
   File.Delete(mFile);
  }

  /// <summary>
  /// EnableLanguageTab is set before Init, and Init runs before Open, because Open enables the
  /// Refresh item that Init's toolstrip holds.
  /// </summary>
  private IndexingSynonymEditor Open(IUrl url, bool language) {
   IndexingSynonymEditor editor = (IndexingSynonymEditor)IndexingSynonymEditor.CreateEditor(url);
   editor.EnableLanguageTab = language;
   editor.Init();
   editor.Open(url);
   return editor;
  }

  private IndexingSynonymEditor Open() {
   return Open(new Url(mFile), false);
  }

  /// <summary>
  /// AddPage puts the page form as the tab's only control, so Controls[0] is the page, and the name
  /// is then looked up among its controls.
  /// </summary>
  private static Control Find(IndexingSynonymEditor editor, string page, string name) {
   return editor.PropertiesDialog.TabPages[page].Controls[0].Controls[name];
  }

  private static DataGridView Directional(IndexingSynonymEditor editor) {
   return (DataGridView)Find(editor, "Directional", "sync_outerXml_Directional");
  }

  private static DataGridView Groups(IndexingSynonymEditor editor) {
   return (DataGridView)Find(editor, "Groups", "sync_outerXml_Groups");
  }

  private static ToolStripItem Item(IndexingSynonymEditor editor, string text) {
   foreach (Control c in editor.Controls) {
    if (c is ToolStrip) foreach (ToolStripItem i in ((ToolStrip)c).Items) if (i.Text == text) return i;
   }
   return null;
  }

  /// <summary>
  /// Lets tests call protected handlers such as ProcessCmdKey and OnCellDoubleClick on the target's
  /// runtime type.
  /// </summary>
  private static object Call(object target, string name, params object[] args) {
   return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
  }

  /// <summary>
  /// Setting each cell raises a cell-value change that pushes the whole grid to the document, so
  /// callers can read editor.Document straight away. Cells past the given values stay unset.
  /// </summary>
  private static int AddRow(DataGridView grid, params object[] cells) {
   int row = grid.Rows.Add();
   for (int i = 0; i < cells.Length; i++) grid.Rows[row].Cells[i].Value = cells[i];
   return row;
  }

  /// <summary>
  /// Brackets keep word boundaries visible: the words car and auto give "[car][auto]".
  /// </summary>
  private static string Words(XmlNode group) {
   string words = "";
   foreach (XmlNode w in group.SelectNodes("Word")) words += "[" + w.InnerText + "]";
   return words;
  }

  [Fact]
  public void OpenShowsTheFileOnDirectionalAndGroupsPages() {
   IndexingSynonymEditor editor = Open();
   Assert.Equal(2, editor.PropertiesDialog.TabCount);
   Assert.Equal("Directional", editor.PropertiesDialog.SelectedTab.Name);
   Assert.Equal("Groups", editor.PropertiesDialog.TabPages[1].Name);
   DataGridView directional = Directional(editor);
   // Three rows are the file's two plus the grid's empty new row.
   Assert.Equal(3, directional.Rows.Count);
   Assert.Equal(new object[] { "run", "execute", false }, new[] { directional.Rows[1].Cells["From"].Value, directional.Rows[1].Cells["To"].Value, directional.Rows[1].Cells["Stem"].Value });
   Assert.Equal(true, directional.Rows[0].Cells["Stem"].Value);
   // Loading joins the Words with '='; a missing Stem loads unchecked.
   Assert.Equal("big=large", Groups(editor).Rows[0].Cells["Group"].Value);
   Assert.Equal(false, Groups(editor).Rows[0].Cells["Stem"].Value);
  }

  [Fact]
  public void CreateEditorTakesTheSynonymExtensionOrOpenAs() {
   // The extension match ignores case, so NOTES.MCSYNS is accepted.
   Assert.Null(IndexingSynonymEditor.CreateEditor(new Url("notes.txt")));
   Assert.NotNull(IndexingSynonymEditor.CreateEditor(new Url("NOTES.MCSYNS")));
   Url openAs = new Url("notes.txt");
   openAs.OpenAs = SynonymFile.Extension;
   Assert.NotNull(IndexingSynonymEditor.CreateEditor(openAs));
   // A set OpenAs is checked instead of the file's own extension, so .txt rejects even a .mcsyns
   // file.
   Url other = new Url(mFile);
   other.OpenAs = ".txt";
   Assert.Null(IndexingSynonymEditor.CreateEditor(other));
  }

  [Fact]
  public void SynonymFileInTagIsUsedWithoutLoading() {
   SynonymFile file = new SynonymFile();
   file.Document.LoadXml("<Synonyms><Groups><SynonymGroup Stem=\"true\"><Word>x</Word><Word>y</Word></SynonymGroup></Groups></Synonyms>");
   Url url = new Url(mFile);
   url.Tag = file;
   IndexingSynonymEditor editor = Open(url, false);
   Assert.Same(file, editor.File);
   Assert.Equal("x=y", Groups(editor).Rows[0].Cells["Group"].Value);
   // The Tag's document has no Directional element, so the grid holds only its new row.
   Assert.Equal(1, Directional(editor).Rows.Count);
  }

  [Fact]
  public void DirectionalRowsReachTheDocumentOnlyWithBothWords() {
   IndexingSynonymEditor editor = Open();
   AddRow(Directional(editor), "ship", "vessel", true);
   // This row has no To word. The count of 3 is the file's two rows plus ship, so the half row
   // never reached the document.
   AddRow(Directional(editor), "half");
   XmlElement row = (XmlElement)editor.Document.SelectSingleNode("/Synonyms/Directional/DirectionalSynonym[@From='ship']");
   Assert.Equal("vessel", row.GetAttribute("To"));
   Assert.Equal("true", row.GetAttribute("Stem"));
   Assert.Equal(3, editor.Document.SelectNodes("/Synonyms/Directional/DirectionalSynonym").Count);
  }

  [Fact]
  public void GroupCellsAreSplitIntoWords() {
   IndexingSynonymEditor editor = Open();
   // Empty pieces between '=' signs are dropped: "=car==auto=" becomes the words car and auto. The
   // count of 3 is the file's group plus the two new ones.
   AddRow(Groups(editor), "=car==auto=", true);
   AddRow(Groups(editor), "New York=NYC");
   XmlNodeList groups = editor.Document.SelectNodes("/Synonyms/Groups/SynonymGroup");
   Assert.Equal(3, groups.Count);
   Assert.Equal("[car][auto]", Words(groups[1]));
   Assert.Equal("true", ((XmlElement)groups[1]).GetAttribute("Stem"));
   Assert.Equal("[New York][NYC]", Words(groups[2]));
  }

  [Fact]
  public void PasteFillsTheSelectedRowsOfBothGrids() {
   IndexingSynonymEditor editor = Open();
   Clipboard.SetText("boat");
   Message msg = new Message();
   foreach (DataGridView grid in new[] { Directional(editor), Groups(editor) }) {
    grid.ClearSelection();
    grid.Rows[0].Selected = true;
    // True means the grid handled Ctrl+V. Only row 0 is selected in each grid, so row 1 keeps
    // "execute".
    Assert.Equal(true, Call(grid, "ProcessCmdKey", msg, Keys.Control | Keys.V));
   }
   Assert.Equal("boat", Directional(editor).Rows[0].Cells["From"].Value);
   Assert.Equal("boat", Directional(editor).Rows[0].Cells["To"].Value);
   Assert.Equal("execute", Directional(editor).Rows[1].Cells["To"].Value);
   Assert.Equal("[boat]", Words(editor.Document.SelectSingleNode("/Synonyms/Groups/SynonymGroup")));
  }

  [Fact]
  public void DoubleClickOnDirectionalRowPutsThePageIntoTheDocument() {
   IndexingSynonymEditor editor = Open();
   XmlElement root = editor.Document.DocumentElement;
   // With the Directional element removed, the count of 2 can come only from the page being
   // written back. The file's two rows come back and the new row is skipped.
   root.RemoveChild(root["Directional"]);
   Call(Directional(editor), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
   Assert.Equal(2, root.SelectNodes("Directional/DirectionalSynonym").Count);
  }

  [Fact]
  public void SaveWritesTheRowsAndTheCellInEdit() {
   IndexingSynonymEditor editor = Open();
   Form form = new Form();
   form.Controls.Add(editor);
   form.Show();
   DataGridView grid = Directional(editor);
   AddRow(Groups(editor), "ship=boat");
   // This leaves "auto" uncommitted in the editing control, so the saved file holds it only if
   // Save ends the edit first.
   grid.CurrentCell = grid.Rows[0].Cells["To"];
   grid.BeginEdit(true);
   grid.EditingControl.Text = "auto";
   Item(editor, "Save").PerformClick();
   form.Close();
   editor = Open();
   Assert.Equal("auto", Directional(editor).Rows[0].Cells["To"].Value);
   // The new group is row 1 because row 0 is the file's own group.
   Assert.Equal("ship=boat", Groups(editor).Rows[1].Cells["Group"].Value);
  }

  [Fact]
  public void SaveAsOffersSynonymFilesFirst() {
   SaveFileDialog dlg = new SaveFileDialog();
   Call(Open(), "InitSaveFileDialog", dlg);
   Assert.Equal("Synonym files (*.mcsyns)|*.mcsyns|All files (*.*)|*.*", dlg.Filter);
   // FilterIndex counts from 1, so the synonym filter is the one selected.
   Assert.Equal(1, dlg.FilterIndex);
  }

  [Fact]
  public void RefreshIsEnabledWithAFileAndReloadsThePages() {
   IndexingSynonymEditor editor = (IndexingSynonymEditor)IndexingSynonymEditor.CreateEditor(new Url(mFile));
   editor.Init();
   // Before Open there is no file, so the update pass answers Enabled false.
   CommandContext update = new CommandContext(new ViewRefreshCommand(), true);
   editor.OnCommand(update);
   Assert.False(update.Enabled);
   editor.Open(new Url(mFile));
   Assert.True(Item(editor, "Refresh").Enabled);
   AddRow(Directional(editor), "half");
   Item(editor, "Refresh").PerformClick();
   // The half row never reached the document, so the reload gives back the file's two rows plus
   // the new row.
   Assert.Equal(3, Directional(editor).Rows.Count);
  }

  [Fact]
  public void LanguagePageEditsXmlLang() {
   IndexingSynonymEditor editor = Open(new Url(mFile), true);
   // The language tab adds a third page to Directional and Groups.
   Assert.Equal(3, editor.PropertiesDialog.TabCount);
   TextBox box = (TextBox)Find(editor, "Language", "sync_xml:lang_");
   Assert.Equal("en", box.Text);
   box.Text = "de-DE";
   // Save accepts the pages first, so the box's text is in the document before it is written.
   editor.Save();
   XmlDocument saved = new XmlDocument();
   saved.Load(mFile);
   Assert.Equal("de-DE", saved.DocumentElement.GetAttribute("xml:lang"));
  }
 }
}
