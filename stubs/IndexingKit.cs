// Stand-in for the application's IndexingKit: the synonym file that the editor loads and saves.
namespace TELTATRO.IndexingKit {
 using System.IO;
 using System.Xml;
 using TELTATRO.CoreKit;

 public class SynonymFile {
  public const string Extension = ".mcsyns";
  private XmlDocument mDocument = new XmlDocument();

  public XmlDocument Document {
   get { return mDocument; }
  }

  /// <summary>
  /// A file that does not exist yet starts as an empty &lt;Synonyms /&gt; document.
  /// </summary>
  public void Load(IUrl url) {
   if (File.Exists(url.FileName)) {
    mDocument.Load(url.FileName);
   } else {
    mDocument.LoadXml("<Synonyms />");
   }
  }

  public MemoryStream SaveToMemory(IUrl url) {
   MemoryStream stream = new MemoryStream();
   mDocument.Save(stream);
   return stream;
  }
 }
}
