/*
 * Drives the main window's start-up through Window.Start, which answers the sign-in dialog with
 * scripted field texts in turn, and checks both what the window shows and what the database then
 * holds. One test takes the first-run path with a new owner and restores the database's power
 * administrators afterwards. The other uses a Shop, tries refused sign-ins, locks the window with
 * Ctrl+O and signs in again through a click. The xUnit collection keeps these tests from running
 * in parallel with others in the "db" collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>The program's start: the main window with its sign-in, as Program.Main runs it.</summary>
    [Collection("db")]
    public class StartTests
    {
        [Fact]
        public void FirstRunCreatesTheStoreItsAdministratorAndSettingsThenOpensTheTabs()
        {
            var db = new SelvazoDbContext();
            // Existing power administrators are cleared and kept in others, so the window starts
            // as on a first run, and the finally block can restore them.
            var others = db.Set<Customer>().Where(c => c.IsPowerAdministrator).ToList();
            others.ForEach(c => c.IsPowerAdministrator = false);
            db.SaveChanges();
            var form = new FrmCustomer();
            try
            {
                string email = "owner." + Guid.NewGuid().ToString("N") + "@shop.in";
                // The first answer gives mismatched passwords s1 and s2; the second answer only
                // corrects txtConfirm and keeps the other fields.
                var messages = Window.Start(form, new System.Collections.Generic.List<bool>(), new[] { "txtStore=Anbu Clinic", "txtInitial=ac", "txtName=Dr Anbu", "txtEmail=" + email, "txtPassword=s1", "txtConfirm=s2" },
                    new[] { "txtConfirm=s1" });
                Assert.Contains(messages, m => m.Contains("Password doesn't match"));
                Assert.True(Window.Find(form, "tabControl1").Enabled);

                var check = new SelvazoDbContext();
                var customers = new CustomerServices(ref check);
                Customer admin = customers.GetCustomer(email, "");
                Assert.True(admin.IsPowerAdministrator && admin.IsAdministrator);
                // The initial was typed as "ac", so both the UID prefix and the saved Initial show
                // it upper-cased.
                Assert.StartsWith("AC/", admin.CustomerUID);
                Store store = new StoreServices(ref check).GetStore(admin.StoreGuid.ToString());
                Assert.Equal("Anbu Clinic", store.Name);
                Assert.Equal(admin.CustomerGuid, store.StorePowerAdmin);
                GlobalSettings settings = new GlobalSettingsServices(ref check).GetSettings(store.StoreGuid);
                Assert.Equal("AC", settings.Initial);
                Assert.NotNull(new BalancesheetServices(ref check).GetBalancesheet(store.StoreGuid, false, settings.CFY));
                // Exactly one store with this name shows that the refused first answer saved no
                // store.
                Assert.Equal(1, check.Set<Store>().Count(s => s.Name == "Anbu Clinic"));
            }
            finally
            {
                form.Close();
                // Clears the flag on every power administrator, including the one this test
                // created, before handing it back to the originals.
                db.Set<Customer>().Where(c => c.IsPowerAdministrator).ToList().ForEach(c => c.IsPowerAdministrator = false);
                others.ForEach(c => c.IsPowerAdministrator = true);
                db.SaveChanges();
            }
        }

        [Fact]
        public void SignInRefusesAWrongPasswordCtrlOLocksAndAClickSignsInAgain()
        {
            var shop = new Shop();
            Customer plain = shop.Person("Latha", "latha");
            plain.Password = "";
            shop.Customers.Insert(plain);
            var form = new FrmCustomer();
            try
            {
                var tabs = new System.Collections.Generic.List<bool>();
                // Three answers: a customer with an empty password, the administrator with a wrong
                // password, then the right one, which is why two refusals are expected.
                var messages = Window.Start(form, tabs, new[] { "txtEmail=" + plain.Email, "txtPassword=" }, new[] { "txtEmail=" + shop.Admin.Email, "txtPassword=nope" }, new[] { "txtPassword=pw" });
                Assert.Equal(2, messages.Count(m => m.Contains("Wrong e-mail or password")));
                // tabs records whether the tab control was enabled each time the dialog was
                // answered, so it stays locked until sign-in succeeds.
                Assert.Equal(new[] { false, false, false }, tabs);
                Assert.True(Window.Find(form, "tabControl1").Enabled);
                Assert.Equal(shop.Settings.CFY.ToString(), Window.Find(form, "txtCurrentFinancialYear").Text);
                Assert.True(((ComboBox)Window.Find(form, "cmbHSNNo")).Items.Count > 1);

                var key = typeof(FrmCustomer).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // ProcessCmdKey is private, so it is invoked through reflection with an empty
                // Message.
                key.Invoke(form, new object[] { new Message(), Keys.Control | Keys.O });
                Assert.False(Window.Find(form, "tabControl1").Enabled);

                var click = typeof(FrmCustomer).GetMethod("FrmCustomer_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                int turn = 0;
                Dialogs.Answer(() => click.Invoke(form, new object[] { form, EventArgs.Empty }), f =>
                {
                    // turn answers only the first SignIn dialog. BeginInvoke defers the OK click
                    // until the dialog is running its own message loop.
                    if (f is SignIn && turn++ == 0)
                    {
                        Window.Find(f, "txtEmail").Text = shop.Admin.Email;
                        Window.Find(f, "txtPassword").Text = "pw";
                        f.BeginInvoke((Action)(() => ((Button)Window.Find(f, "btnOK")).PerformClick()));
                    }
                    return false;
                });
                Assert.True(Window.Find(form, "tabControl1").Enabled);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
