/*
 * Sets up a grid for directional synonyms, turns each row into an XML child node, and handles
 * Ctrl+V across whole rows. Init must run before the other members are used, because it replaces
 * any existing columns with the From, To, Stem and Filler columns that GetXmlForRow and
 * ProcessCmdKey look up by name. It also sets the XML root and child tags, Directional and
 * DirectionalSynonym, used by the base class's XML sync.
 */
namespace TELTATRO.IndexingSynonymEditorKit {
 using TELTATRO.AppKit;
 using TELTATRO.CoreKit;
 using TELTATRO.XmlKit;
 using System.Windows;
 using System.Windows.Forms;
 using System.Xml;

 public class DirectionalDataGridView : CustomDataGridView {

   public DirectionalDataGridView() {

   }

   public void Init() {
     SyncXml = true;
     SyncXmlRoot = "Directional";
     SyncXmlChild = "DirectionalSynonym";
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

     // Clearing first drops any designer-made columns, so the grid ends up with exactly these
     // four.
     Columns.Clear();
     DataGridViewTextBoxColumn field_from = new DataGridViewTextBoxColumn();
     field_from.Name = "From";
     field_from.HeaderText = EditorStrings.Get(5,"Word");
     field_from.ReadOnly = false;
     field_from.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
     Columns.Add(field_from);
     DataGridViewTextBoxColumn field_to = new DataGridViewTextBoxColumn();
     field_to.Name = "To";
     field_to.HeaderText = EditorStrings.Get(6,"Synonym");
     field_to.ReadOnly = false;
     field_to.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
     Columns.Add(field_to);
     DataGridViewCheckBoxColumn field_stem = new DataGridViewCheckBoxColumn();
     field_stem.Name = "Stem";
     field_stem.HeaderText = EditorStrings.Get(2,"Stem");
     field_stem.ReadOnly = false;
     field_stem.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
     field_stem.CellTemplate.Value = true;
     Columns.Add(field_stem);
     // This read-only Fill column takes the leftover width, so the data columns keep their own
     // sizes.
     DataGridViewTextBoxColumn field_filler = new DataGridViewTextBoxColumn();
     field_filler.Name = "Filler";
     field_filler.HeaderText = "";
     field_filler.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
     field_filler.Resizable = DataGridViewTriState.False;
     field_filler.ReadOnly = true;
     Columns.Add(field_filler);
    }

    /// <summary>
    /// A row with an empty From or To produces no node (null is returned), so half-filled rows are
    /// left out. Otherwise one attribute per column is written, named after the column: a row with
    /// From "car", To "auto" and Stem checked gets attributes From, To, Stem and Filler.
    /// </summary>
    protected override XmlNode GetXmlForRow(DataGridViewRow row, XmlNode parent, string nodetag) {
      if (string.IsNullOrEmpty((string)row.Cells["From"].Value) || string.IsNullOrEmpty((string)row.Cells["To"].Value)) return null;
      XmlNode node=XmlNodeWrapper.AddChild(parent, nodetag);
      foreach (DataGridViewColumn c in Columns) {
        XmlNodeWrapper.SetAttribute(node, c.Name, row.Cells[c.Name].Value);
      }
      return node;
    }

    /// <summary>
    /// When no cell is in edit mode, Ctrl+V writes the pasted text into both From and To of every
    /// selected row and returns true, so the base never sees the key. While a cell is being edited,
    /// the key falls through to the base.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      if (keyData == (Keys.V | Keys.Control) && EditingControl == null) {
        string data = (string)Pasteboard.Shared.GetData("text");
        foreach (DataGridViewRow r in SelectedRows) {
          r.Cells["From"].Value = data;
          r.Cells["To"].Value = data;
        }
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

  }
}
