/*
 * Takes the file from the last argument, asks CreateEditor for an editor and shows it filling a
 * 640x420 window until that window closes. It returns 2 when there are no arguments and 1 when
 * CreateEditor gives null.
 */
namespace TELTATRO.Example {
 using System;
 using System.Drawing;
 using System.Windows.Forms;
 using TELTATRO.AppKit;
 using TELTATRO.CoreKit;
 using TELTATRO.IndexingSynonymEditorKit;

 /// <summary>
 /// The host's part: Example.exe [--language] FILE opens FILE in the synonym editor.
 /// </summary>
 static class Program {
  [STAThread]
  static int Main(string[] args) {
   if (args.Length == 0) {
    Console.Error.WriteLine("Usage: Example.exe [--language] FILE");
    return 2;
   }
   string file = args[args.Length - 1];
   Url url = new Url(file);
   IndexingSynonymEditor editor = (IndexingSynonymEditor)IndexingSynonymEditor.CreateEditor(url);
   if (editor == null) {
    Console.Error.WriteLine(file + " is not a synonym file.");
    return 1;
   }
   // With a single argument, args[0] is the file itself, so only a file named --language would
   // turn the language tab on.
   editor.EnableLanguageTab = args[0] == "--language";
   editor.Init();
   editor.Open(url);
   Form form = new Form();
   form.Text = editor.TypeLabel + " - " + file;
   form.ClientSize = new Size(640, 420);
   editor.Dock = DockStyle.Fill;
   form.Controls.Add(editor);
   Application.Run(form);
   return 0;
  }
 }
}
