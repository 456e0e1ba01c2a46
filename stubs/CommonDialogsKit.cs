// Stand-in for the application's CommonDialogsKit: the page that edits the document's xml:lang.
namespace TELTATRO.CommonDialogsKit {
 using System.Drawing;
 using System.Windows.Forms;
 using TELTATRO.AppKit;

 public class CommonXmlLanguageDialogPage : Dialog {
  public CommonXmlLanguageDialogPage() {
   Label label = new Label();
   label.Text = "Language of the document (xml:lang), such as en-US:";
   label.AutoSize = true;
   label.Location = new Point(12, 12);
   TextBox box = new TextBox();
   box.Name = "sync_xml:lang_";
   box.Location = new Point(12, 36);
   box.Width = 200;
   Controls.Add(label);
   Controls.Add(box);
   Text = "Language";
  }
 }
}
