using System;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    /// <summary>
    /// Who works with the program. On the first run (no power administrator yet) it creates the
    /// store, its power administrator and the store's settings and balance sheet; after that it
    /// signs in by e-mail and password. Operator is the person signed in.
    /// </summary>
    public class SignIn : Form
    {
        public Customer Operator;

        private readonly CustomerServices _customers;
        private readonly StoreServices _stores;
        private readonly GlobalSettingsServices _settings;
        private readonly BalancesheetServices _sheets;
        private readonly bool _firstRun;
        private readonly TextBox txtStore = new TextBox { Name = "txtStore" };
        private readonly TextBox txtInitial = new TextBox { Name = "txtInitial" };
        private readonly TextBox txtName = new TextBox { Name = "txtName" };
        private readonly TextBox txtEmail = new TextBox { Name = "txtEmail" };
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true };
        private readonly TextBox txtConfirm = new TextBox { Name = "txtConfirm", UseSystemPasswordChar = true };

        public SignIn(CustomerServices customers, StoreServices stores, GlobalSettingsServices settings, BalancesheetServices sheets)
        {
            _customers = customers;
            _stores = stores;
            _settings = settings;
            _sheets = sheets;
            _firstRun = customers.GetPowerCustomer() == null;
            Text = _firstRun ? "SELVAZO - create your store" : "SELVAZO - sign in";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Width = 380;
            int top = 12;
            if (_firstRun)
            {
                Row("Store name", txtStore, ref top);
                Row("Invoice initial", txtInitial, ref top);
                Row("Your name", txtName, ref top);
            }
            Row("E-mail", txtEmail, ref top);
            Row("Password", txtPassword, ref top);
            if (_firstRun)
                Row("Confirm password", txtConfirm, ref top);
            var ok = new Button { Name = "btnOK", Text = _firstRun ? "Create" : "Sign in", Left = 250, Top = top, Width = 90 };
            ok.Click += OK_Click;
            Controls.Add(ok);
            AcceptButton = ok;
            Height = top + 80;
        }

        private void Row(string label, TextBox box, ref int top)
        {
            Controls.Add(new Label { Text = label, Left = 12, Top = top + 3, Width = 110 });
            box.Left = 130;
            box.Top = top;
            box.Width = 210;
            Controls.Add(box);
            top += 30;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim().ToLower();
            if (_firstRun && !CreateStore(email))
                return;
            if (!_customers.CheckLoginDetail(email, txtPassword.Text) || !_customers.CheckIfPasswordExist(email, ""))
            {
                MessageBox.Show("Wrong e-mail or password");
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            Operator = _customers.GetCustomer(email, "");
            DialogResult = DialogResult.OK;
            Close();
        }

        private bool CreateStore(string email)
        {
            if (string.IsNullOrEmpty(txtStore.Text.Trim()) || string.IsNullOrEmpty(txtInitial.Text.Trim()) || string.IsNullOrEmpty(txtName.Text.Trim()) || string.IsNullOrEmpty(email) || string.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBox.Show("Store name, initial, your name, e-mail and password are needed");
                return false;
            }
            if (txtPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show("Password doesn't match");
                return false;
            }
            var store = new Store { Name = txtStore.Text.Trim() };
            Guid storeGuid = Guid.Empty;
            if (!_stores.InsertStore(store, ref storeGuid))
            {
                MessageBox.Show("Failed to create the store");
                return false;
            }
            string initial = txtInitial.Text.Trim().ToUpper();
            var admin = new Customer
            {
                Name = txtName.Text.Trim(),
                Email = email,
                Password = CustomerServices.HashPassword(txtPassword.Text),
                StoreGuid = storeGuid,
                IsAdministrator = true,
                IsPowerAdministrator = true,
                IsOperator = true,
                DOB = DateTime.Today,
                CustomerUID = GeneralHelper.CustomerUID(initial, txtName.Text.Trim(), DateTime.Today)
            };
            store.StorePowerAdmin = store.PowerAdmin = _customers.InsertAdmin(admin);
            _stores.InsertStore(store, ref storeGuid);
            var settings = new GlobalSettings
            {
                StoreGuid = storeGuid,
                Initial = initial,
                Company_Name = store.Name,
                CultureName = "en-IN",
                FinancialYearStartMMDD = "0401",
                FinancialYearEndMMDD = "0331",
                IsA4 = true,
                Var4 = ", Default_Credential_FALSE"
            };
            settings.CFY = GeneralHelper.GetFinancialYear(settings.FinancialYearStartMMDD, settings.FinancialYearEndMMDD);
            _settings.Insert(settings);
            _sheets.Insert(new Balancesheet { StoreGuid = storeGuid, FinanicialYear = settings.CFY });
            return true;
        }
    }
}
