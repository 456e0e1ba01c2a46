// Stand-in for the application's CoreKit: only the members that the synonym editor kit calls.
namespace TELTATRO.CoreKit {
 using System;
 using System.Collections.Generic;
 using System.IO;
 using System.Windows.Forms;

 /// <summary>
 /// The application's language packs are not here: each lookup answers the string it is given.
 /// </summary>
 public abstract class StringManager {
  public static string Get(Type type, int id, string s) {
   return s;
  }

  public static string Get(StringList langs, Type type, int id, string s) {
   return s;
  }

  public static string GetSL(Type type, int id, string s) {
   return s;
  }
 }

 public class StringList : List<string> {
  private char mSeparator;

  public StringList(string s, char separator) {
   mSeparator = separator;
   if (!string.IsNullOrEmpty(s)) AddRange(s.Split(separator));
  }

  public override string ToString() {
   return string.Join(mSeparator.ToString(), this);
  }
 }

 /// <summary>
 /// The system clipboard. "text" is the only format asked for.
 /// </summary>
 public class Pasteboard {
  private static Pasteboard mShared = new Pasteboard();

  public static Pasteboard Shared {
   get { return mShared; }
  }

  public object GetData(string format) {
   return Clipboard.GetText();
  }
 }

 public interface IUrl {
  string OpenAs { get; }
  object Tag { get; }
  string FileName { get; }
  bool HasExtensionIn(string extensions);
 }

 /// <summary>
 /// A url for a file path.
 /// </summary>
 public class Url : IUrl {
  private string mFileName;

  public Url(string fileName) {
   mFileName = fileName;
   OpenAs = "";
  }

  public string OpenAs { get; set; }
  public object Tag { get; set; }

  public string FileName {
   get { return mFileName; }
  }

  /// <summary>
  /// extensions is ';'-separated, each with its dot; the case is ignored.
  /// </summary>
  public bool HasExtensionIn(string extensions) {
   string ext = Path.GetExtension(mFileName);
   foreach (string e in extensions.Split(';')) {
    if (string.Equals(e, ext, StringComparison.OrdinalIgnoreCase)) return true;
   }
   return false;
  }
 }

 /// <summary>
 /// A property of the document: an attribute name, or "outerXml" for the whole element, on an
 /// element under the document's root ("" for the root itself).
 /// </summary>
 public class PropertyPath {
  private string mName;
  private string mElement;

  public PropertyPath(string name, string element) {
   mName = name;
   mElement = element;
  }

  public string Name {
   get { return mName; }
  }

  public string Element {
   get { return mElement; }
  }
 }
}
