/*
 * Edits synonym groups in a grid and converts them to and from XML by its own rules. Init builds
 * the Group, Stem and Filler columns. GetXml turns each row into a SynonymGroup element with one
 * Word child per '='-separated word, and LoadXml turns such elements back into rows. Both Init and
 * LoadXml raise the inherited mInLoad counter while they change columns or rows, and lower it
 * afterwards.
 */
namespace TELTATRO.IndexingSynonymEditorKit {
 using TELTATRO.AppKit;
 using TELTATRO.CoreKit;
 using TELTATRO.XmlKit;
 using System;
 using System.Windows;
 using System.Windows.Forms;
 using System.Xml;

 public class GroupsDataGridView : CustomDataGridView {

   public GroupsDataGridView() {

   }

   public void Init() {
     SyncXml = true;
     AllowUserToDeleteRows = true;
     AllowUserToResizeColumns = true;
     AllowUserToAddRows = true;
     BorderStyle = BorderStyle.Fixed3D;
     AllowUserToResizeRows = false;
     MultiSelect = true;
     RowHeadersVisible = true;
     BackgroundColor = System.Drawing.Color.White;
     GridColor = System.Drawing.Color.DarkGray;
     SelectionMode = DataGridViewSelectionMode.FullRowSelect;
     MultiSelect = true;

     // mInLoad is raised for the column rebuild and lowered at the end, so across Init it nets to
     // zero.
     mInLoad++;
     Columns.Clear();
     DataGridViewTextBoxColumn field_group = new DataGridViewTextBoxColumn();
     field_group.Name = "Group";
     field_group.HeaderText = EditorStrings.Get(1,"Group");
     field_group.ReadOnly = false;
     field_group.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
     Columns.Add(field_group);
     DataGridViewCheckBoxColumn field_stem = new DataGridViewCheckBoxColumn();
     field_stem.Name = "Stem";
     field_stem.HeaderText = EditorStrings.Get(2,"Stem");
     field_stem.ReadOnly = false;
     field_stem.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
     Columns.Add(field_stem);
     DataGridViewTextBoxColumn field_filler = new DataGridViewTextBoxColumn();
     field_filler.Name = "Filler";
     field_filler.HeaderText = "";
     field_filler.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
     field_filler.Resizable = DataGridViewTriState.False;
     field_filler.ReadOnly = true;
     Columns.Add(field_filler);
     mInLoad--;
   }

   /// <summary>
   /// Builds a Groups root itself and does not use SyncXmlRoot or SyncXmlChild. The new-row
   /// placeholder and rows with an empty Group cell are skipped.
   /// </summary>
   public override XmlNode GetXml() {
     XmlNodeCreator node=new XmlNodeCreator("Groups");
     foreach (DataGridViewRow r in Rows) {
       if (r.IsNewRow) continue;
       string g=null;
       if (r.Cells["Group"].Value != null) {
         g=r.Cells["Group"].Value.ToString();
       }
       if (string.IsNullOrEmpty(g)) continue;
       XmlNode group=XmlNodeWrapper.AddChild(node.Node, "SynonymGroup");
       XmlNodeWrapper.SetAttribute(group, "Stem", r.Cells["Stem"].Value);
       // Each line is trimmed of '=' at both ends and split at '=', and empty pieces are dropped.
       // For example, the text "=car=auto=" followed by a line "van" gives Words car, auto and van
       // in one group.
       StringList lines=new StringList(g, '\n');
       foreach (string line in lines) {
         StringList words=new StringList(line.Trim(new char[] {'='}), '=');
         foreach (string w in words) {
           if (string.IsNullOrEmpty(w)) continue;
           XmlNodeWrapper.AddChild(group, "Word").InnerText=w;
         }
       }
     }
     return node.Node;
   }

   /// <summary>
   /// If the input is null or yields no element, the method returns before Rows.Clear, so the
   /// existing rows stay. mInLoad is raised inside the try block, so the finally block lowers it
   /// exactly once.
   /// </summary>
   public override void LoadXml(string xml) {
     try {
       mInLoad++;
       XmlNodeCreator creator=new XmlNodeCreator("temp");
       if (xml != null) {
         creator.AppendInnerXml(xml);
       }
       if (creator.Node.ChildNodes.Count == 0) return;
       XmlNode node=creator.Node.ChildNodes[0];
       Rows.Clear();
       foreach (XmlNode child in node.ChildNodes) {
         if (child.Name != "SynonymGroup") continue;
         DataGridViewRow row=Rows[Rows.Add()];
         // Word texts are gathered into a '='-separated list, so Words car and auto become the
         // cell text "car=auto". A missing Stem attribute reads as false.
         StringList words=new StringList("", '=');
         foreach (XmlNode word in child.ChildNodes) {
           if (word.Name != "Word") continue;
           words.Add(word.InnerText);
         }
         row.Cells["Group"].Value = words.ToString();
         row.Cells["Stem"].Value = XmlNodeWrapper.GetAttributeBool(child, "Stem", false);
       }
     } finally {
       mInLoad--;
     }
   }

    /// <summary>
    /// Outside edit mode, Ctrl+V fills only the Group cell of each selected row.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      if (keyData == (Keys.V | Keys.Control) && EditingControl == null) {
        string data = (string)Pasteboard.Shared.GetData("text");
        foreach (DataGridViewRow r in SelectedRows) {
          r.Cells["Group"].Value = data;
        }
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

  }
}
