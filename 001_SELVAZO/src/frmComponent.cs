using System;
using System.Windows.Forms;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    /// <summary>
    /// One component of a service (e.g. a test of a lab package): its name, its cost and the
    /// doctor or provider who gives it, found by name, e-mail or UID.
    /// </summary>
    public class frmComponent : Form
    {
        /// <summary>
        /// Left empty until OK passes its checks; the caller should read it only after
        /// DialogResult.OK.
        /// </summary>
        public string _Name = "";
        public decimal _cost;
        public Guid _custGuid;

        private readonly TextBox _name = new TextBox { Left = 110, Top = 12, Width = 250 };
        private readonly TextBox _costBox = new TextBox { Left = 110, Top = 42, Width = 120 };
        private readonly TextBox _provider = new TextBox { Left = 110, Top = 72, Width = 170 };
        private readonly Label _found = new Label { Left = 110, Top = 100, Width = 250 };

        public frmComponent(ref CustomerServices customers, ref Guid storeGuid, string initial, bool superseded)
        {
            Text = "Component";
            Width = 400;
            Height = 200;
            StartPosition = FormStartPosition.CenterParent;
            // Lambdas cannot capture ref parameters, so the handlers use these copies. Later
            // changes to the caller's variables are not seen here.
            var services = customers;
            Guid store = storeGuid;
            var search = new Button { Text = "Search", Left = 285, Top = 70, Width = 75 };
            search.Click += (s, e) =>
            {
                var found = services.GetDoctor(store, initial, _provider.Text.Trim(), superseded);
                // The result is a set of Key (guid) and Value (name) pairs. If the user cancels
                // the picker, the earlier choice stays.
                if (found.Count > 1)
                {
                    var pick = new ProductSearchResult(found);
                    if (pick.ShowDialog() != DialogResult.OK)
                        return;
                    _custGuid = pick.PrdGuid();
                    _found.Text = pick.PrdName();
                }
                else if (found.Count == 1)
                {
                    foreach (var pair in found)
                    {
                        _custGuid = pair.Key;
                        _found.Text = pair.Value;
                    }
                }
                else
                {
                    // Any provider chosen before stays selected.
                    MessageBox.Show("No provider found");
                }
            };
            var ok = new Button { Text = "OK", Left = 285, Top = 125, Width = 75 };
            ok.Click += (s, e) =>
            {
                // TryParse uses the current culture and sets _cost to 0 on failure. A provider is
                // not required, so _custGuid can still be Guid.Empty.
                if (string.IsNullOrEmpty(_name.Text.Trim()) || !decimal.TryParse(_costBox.Text, out _cost) || _cost <= 0)
                {
                    MessageBox.Show("Enter a name and a cost above 0");
                    return;
                }
                _Name = _name.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { new Label { Text = "Name", Left = 10, Top = 15 }, _name, new Label { Text = "Cost", Left = 10, Top = 45 }, _costBox,
                new Label { Text = "Provider", Left = 10, Top = 75 }, _provider, search, _found, ok });
            // Enter runs OK, not Search.
            AcceptButton = ok;
        }
    }
}
