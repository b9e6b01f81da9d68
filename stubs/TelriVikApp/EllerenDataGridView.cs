// Stand-in for the maker's wizard framework TelriVikApp (not available): the grid control EllerenDataGridView.
using System.Drawing;
using System.Windows.Forms;

namespace TelriVikApp.DataGridView
{
    /// <summary>Owner of an EllerenDataGridView, told of link-cell clicks.</summary>
    public interface IfEllerenDataGridViewEvents
    {
        void doLinkClickEvent(int index);
    }

    public class EllerenDataGridView : System.Windows.Forms.DataGridView
    {
        private IfEllerenDataGridViewEvents owner;

        public EllerenDataGridView(int width, int height)
        {
            Location = new Point(12, 45);
            Size = new Size(width, height);
            CellContentClick += OnCellContentClick;
        }

        /// <summary>count read-only text columns headed by headers.</summary>
        public void SetupDataGridView(IfEllerenDataGridViewEvents owner, int count, string[] headers)
        {
            this.owner = owner;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            MultiSelect = false;
            Columns.Clear();
            for (int i = 0; i < count; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "col" + i;
                col.HeaderText = (headers != null && i < headers.Length) ? headers[i] : "";
                col.ReadOnly = true;
                Columns.Add(col);
            }
        }

        /// <summary>An editable check-box column at index 0.</summary>
        public void SetupOnOfColumn(string header)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.Name = "colOnOff";
            col.HeaderText = header;
            col.ReadOnly = false;
            col.FalseValue = false;
            col.TrueValue = true;
            Columns.Insert(0, col);
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (owner != null && e.RowIndex >= 0 && e.ColumnIndex >= 0
                && Columns[e.ColumnIndex] is DataGridViewLinkColumn)
                owner.doLinkClickEvent(e.RowIndex);
        }
    }
}
