using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    /// <summary>
    /// The variants an offering already has, with their prices, stock and supplier; ProductID
    /// gives the Id of the one picked, 0 when none was ("New variant").
    /// </summary>
    public class MatchingItems : Form
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
        private readonly Button _ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        private readonly Button _new = new Button { Text = "New variant", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        /// <summary>
        /// Both buttons close the form with OK, so this flag, set only by "New variant", is what
        /// tells them apart.
        /// </summary>
        private bool _none;

        public MatchingItems(ref IList<ServiceVarient> variants, ref CustomerServices customers)
        {
            Text = "Matching items";
            Width = 560;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            var services = customers;
            _list.DisplayMember = "Value";
            _list.ValueMember = "Key";
            // Key is the variant Id that ProductID returns. The supplier name is added only when a
            // supplier is set; a failed lookup leaves two spaces.
            _list.DataSource = variants.Select(v => new KeyValuePair<int, string>(v.Id, v.Name + "  MRP " + v.MRP + "  SP " + v.SP + "  Qty " + v.Quantity + " " + v.QuantityDesc
                + (v.SupplierGuid == System.Guid.Empty ? "" : "  " + services.GetCustomerBasic(v.SupplierGuid.ToString())?.Name))).ToList();
            // Double-clicking accepts the highlighted variant, just as OK does.
            _list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            Controls.Add(_list);
            _new.Click += (s, e) => _none = true;
            Controls.Add(_ok);
            Controls.Add(_new);
            AcceptButton = _ok;
        }

        public int ProductID()
        {
            // Gives 0 after "New variant" or when no row is selected.
            return !_none && _list.SelectedValue is int id ? id : 0;
        }
    }
}
