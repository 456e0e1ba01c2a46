/*
 * Routes every string lookup to the CoreKit StringManager with typeof(EditorStrings) as the key
 * type; each call passes a numeric id together with an English text.
 */
namespace TELTATRO.IndexingSynonymEditorKit {
 using TELTATRO.CoreKit;

 internal abstract class EditorStrings : StringManager {
  public static string Get(int id,string s) {
   return TELTATRO.CoreKit.StringManager.Get(typeof(EditorStrings), id, s);
  }

  public static string Get(StringList langs, int id, string s) {
   return TELTATRO.CoreKit.StringManager.Get(langs, typeof(EditorStrings), id, s);
  }

  public static string GetSL(int id, string s) {
   return TELTATRO.CoreKit.StringManager.GetSL(typeof(EditorStrings), id, s);
  }
 }
}
