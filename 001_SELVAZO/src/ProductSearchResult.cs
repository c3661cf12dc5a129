using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SELVAZO
{
    /// <summary>
    /// Lets the user pick one offering out of those a search found; PrdGuid and PrdName give the
    /// choice, Guid.Empty and "" when none was chosen.
    /// </summary>
    public class ProductSearchResult : Form
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
        private readonly Button _ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public ProductSearchResult(Dictionary<Guid, string> found)
        {
            Text = "Select an item";
            Width = 420;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            _list.DisplayMember = "Value";
            _list.ValueMember = "Key";
            _list.DataSource = found.ToList();
            _list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            Controls.Add(_list);
            Controls.Add(_ok);
            AcceptButton = _ok;
        }

        public Guid PrdGuid()
        {
            return _list.SelectedItem is KeyValuePair<Guid, string> item ? item.Key : Guid.Empty;
        }

        public string PrdName()
        {
            return _list.SelectedItem is KeyValuePair<Guid, string> item ? item.Value : "";
        }
    }
}
