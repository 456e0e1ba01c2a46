/*
 * Property-based editor for synonym files. CreateEditor decides from the url whether this editor
 * applies. Open1 then takes a SynonymFile from the url's Tag or loads a new one, and hands its
 * Document to the base. LoadPropertyPages adds the Directional and Groups pages and, when
 * EnableLanguageTab is set, a Language page. Saving writes the loaded file through SaveToMemory,
 * and the view-refresh command is enabled only once a file is loaded.
 */
namespace TELTATRO.IndexingSynonymEditorKit {
 using TELTATRO.AppKit;
 using TELTATRO.CoreKit;
 using TELTATRO.CommonDialogsKit;
 using TELTATRO.IndexingKit;
 using TELTATRO.XmlKit;
 using System.Windows.Forms;
 using System.IO;
 using System.Resources;

public class IndexingSynonymEditor : PropertiesEditor {
  #region Fields

  /// <summary>
  /// Set by Open1. SaveToMemory and File depend on it, and it stays null until a document is
  /// opened.
  /// </summary>
  private SynonymFile mFile;
  private bool mEnableLanguageTab = false;
  #endregion

  #region Save

  /// <summary>
  /// The second string starts with '|', so joining the two gives "Synonym files
  /// (*.mcsyns)|*.mcsyns|All files (*.*)|*.*". FilterIndex is 1-based, so 1 selects the synonym
  /// filter.
  /// </summary>
  protected override void InitSaveFileDialog(SaveFileDialog dlg) {
   dlg.Filter = "";
   dlg.Filter += EditorStrings.Get(10,"Synonym files (*.mcsyns)|*.mcsyns");
   dlg.Filter += EditorStrings.Get(11,"|All files (*.*)|*.*");
   dlg.FilterIndex = 1;
   dlg.RestoreDirectory = true;
  }

  protected override void OnSaved() {
   base.OnSaved();
  }

  #endregion

  public override MemoryStream SaveToMemory(IUrl url) {
   return mFile.SaveToMemory(url);
  }

  #region InitializeComponent etc

  protected override void BuildStandardToolStripItems(ToolStrip strip) {
   base.BuildStandardToolStripItems(strip);
  }

  #endregion

  #region Accessors

  public SynonymFile File {
    get { return mFile; }
  }

  /// <summary>
  /// Read only in LoadPropertyPages, so it must be set before the pages are loaded for the Language
  /// page to be added.
  /// </summary>
  public bool EnableLanguageTab {
   get { return mEnableLanguageTab; }
   set { mEnableLanguageTab = value; }
  }

  public override string RegistryRoot {
    get { return "IndexingSynonymEditor"; }
  }

  public override string TypeLabel {
    get { return EditorStrings.Get(12,"Synonyms Editor"); }
  }

  public override string WindowMenuTitle {
    get { return "Synonyms"; }
  }

  #endregion
  #region Life

  public IndexingSynonymEditor() {
   HelpSystemCSHID = "Synonyms_Editor";
  }

  protected override void Dispose(bool disposing) {
   base.Dispose(disposing);
  }

  public override void Init() {
   base.Init();
  }

  protected override void PostInitCapabilities() {
   base.PostInitCapabilities();
  }

  #endregion

  #region Activation

  /// <summary>
  /// An explicit OpenAs equal to SynonymFile.Extension always yields an editor. With an empty
  /// OpenAs, the url's file extension decides. Any other OpenAs gives null.
  /// </summary>
  public static Editor CreateEditor(IUrl url) {
   if (url.OpenAs == SynonymFile.Extension || string.IsNullOrEmpty(url.OpenAs)) {
     if (url.OpenAs == SynonymFile.Extension || url.HasExtensionIn(SynonymFile.Extension)) {
      return new IndexingSynonymEditor();
     }
   }
   return null;
  }

  #endregion


  protected override void LoadPropertyPages() {

   StartupPage = "Directional";

   PropertiesDialog.AddPage(new DirectionalDialogPage(), "Directional");
   PropertiesDialog.AddPage(new GroupsDialogPage(), "Groups");
   if (EnableLanguageTab) PropertiesDialog.AddPage(new CommonXmlLanguageDialogPage(), "Language");
  }

  #region Document

  protected override void OnOpened() {
   base.OnOpened();
  }

  /// <summary>
  /// A SynonymFile passed in the url's Tag is reused; otherwise a new one is loaded from
  /// CurrentUrl.
  /// </summary>
  protected override void Open1(IUrl url) {
   if (url.Tag is SynonymFile) {
    mFile = url.Tag as SynonymFile;
   } else {
    mFile = new SynonymFile();
    mFile.Load(CurrentUrl);
   }
   this.Document = mFile.Document;
  }

  public override object GetDefaultValue(PropertyPath path, object defValue) {
   return base.GetDefaultValue(path, defValue);
  }

  public override void SetProperty(PropertyPath path, object value) {
   base.SetProperty(path, value);
  }

  /// <summary>
  /// With no document loaded, this returns null rather than defValue.
  /// </summary>
  public override object TryGetProperty(PropertyPath path, object defValue) {   
   if (mDocument == null) {
    return null;
   }
   return base.TryGetProperty(path, defValue);
  }

  #endregion
 
#region Commands


  public override bool OnCommand(CommandContext cc) {
   if (cc.Command is ViewRefreshCommand) {
    return OnViewRefreshCommand(cc);
   }
   return base.OnCommand(cc);
  }

  protected virtual bool OnViewRefreshCommand(CommandContext cc) {
   // The update pass enables the command once a file is loaded; the run pass goes to the base,
   // which reloads the pages.
   if (cc.InUpdate) {
     cc.Enabled = mFile!=null;
    return true;
   }
   return base.OnCommand(cc);
  }
  #endregion
 }
}
