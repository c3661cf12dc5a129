/*
 * Drives the Settings page under Administration in the main window, through a Window helper that
 * sets controls and presses buttons. Each test collects the message-box texts its button handler
 * shows. Results are checked in the database through a new SelvazoDbContext, and sometimes in a
 * second FrmCustomer or a generated PDF. The tests cover saving global settings, the test mail,
 * adding a store, setting a password, removing zero-stock variants, the daily backup copy,
 * letters, and partner equity.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>Administration › Settings of the main window.</summary>
    [Collection("db")]
    public class SettingsTabTests : IDisposable
    {
        private readonly Window _w = new Window();

        public SettingsTabTests()
        {
            // Selects the admin tab, then the third page of the inner tab control, so the settings
            // controls are shown before each test.
            _w.Get<TabControl>("tabControl1").SelectedTab = _w.Get<TabPage>("tabPageAdmin");
            _w.Get<TabControl>("tabAdmin").SelectedIndex = 2;
        }

        public void Dispose()
        {
            _w.Dispose();
        }

        /// <summary>
        /// Reads through a new context each time, so the values come from the database rather than
        /// from a cached entity.
        /// </summary>
        private GlobalSettings Stored()
        {
            var db = new SelvazoDbContext();
            return new GlobalSettingsServices(ref db).GetSettings(_w.Shop.StoreGuid);
        }

        [Fact]
        public void SettingsAreSavedAndPrintedOnTheNextInvoice()
        {
            _w.Set("txtCompany_Address", "Kavi Stores, 12 Bazaar Street, Chennai");
            _w.Set("txtwatermark", "PAID");
            _w.Get<RadioButton>("radioTextWatermark").Checked = true;
            _w.Get<RadioButton>("radioA4").Checked = true;
            _w.Get<RadioButton>("rbQrCode").Checked = true;
            _w.Set("txtFont", "10");
            _w.Get<CheckBox>("chkRemoveSelvazo").Checked = true;
            _w.Set("cmbWeighingMachine", "ESSAE");
            // A blank 40 by 20 bitmap is saved as the logo file. Saving must store it, and saving
            // again after the logo is deleted must clear it.
            string logo = Shop.TempFile(".png");
            using (var picture = new System.Drawing.Bitmap(40, 20))
                picture.Save(logo);
            _w.Set("txtCompany_logo", logo);
            Assert.Contains(_w.Do("btnAddSetting_Click"), m => m.Contains("Global Setting Saved"));
            Assert.NotNull(Stored().Logo);
            _w.Do("btnDeleteCompanyLogo_Click");
            Assert.Contains(_w.Do("btnAddSetting_Click"), m => m.Contains("Global Setting Saved"));
            GlobalSettings saved = Stored();
            Assert.Null(saved.Logo);
            Assert.Equal(_w.Shop.Settings.Company_Name, saved.Company_Name);
            Assert.NotEqual("", saved.Company_Name);
            Assert.Equal("PAID", saved.WaterMarkText);
            Assert.True(saved.IsA4 && saved.IsTextWaterMark && saved.IsQrCode);
            // The font size typed in the box is kept as text in Var4, and the weighing machine is
            // kept in Var3.
            Assert.Equal(10f, GeneralHelper.FontSize(saved.Var4));
            Assert.True(saved.RemoveSelvazoLogo);
            Assert.Equal("ESSAE", saved.Var3);

            var sale = _w.Shop.Sale(Shop.Item("Neem Soap", 118, 1));
            var customers = _w.Shop.Customers;
            // The address is expected in upper case on the printed invoice.
            string text = Shop.PdfText(_w.Form.InvoiceGST(ref sale, ref customers, ref saved, false));
            Assert.Contains("12 BAZAAR STREET", text);

            var again = new FrmCustomer();
            try
            {
                // A second main window signs in as the store's administrator. It must show the
                // saved options, which proves they are loaded from the database on start.
                Window.Start(again, new System.Collections.Generic.List<bool>(), new[] { "txtEmail=" + _w.Shop.Admin.Email, "txtPassword=pw" });
                Assert.True(((CheckBox)Window.Find(again, "chkRemoveSelvazo")).Checked);
                Assert.Equal("ESSAE", Window.Find(again, "cmbWeighingMachine").Text);
            }
            finally
            {
                again.Close();
            }
        }

        [Fact]
        public void TestMailIsSentToTheMailServerOnceTheMailSettingsAreThere()
        {
            // Before any SMTP settings exist, the test mail button must refuse and report the
            // missing configuration.
            Assert.Contains(_w.Do("button13_Click"), m => m.Contains("not been configured"));
            int port = SchedulerAndMailTests.FreePort();
            _w.Set("txtSmtp_Client", "127.0.0.1");
            _w.Set("txtSmtp_Port", port.ToString());
            _w.Set("txtSmtp_UserID", "billing@kavistores.in");
            _w.Set("txtSmtp_Password", "secret");
            _w.Set("txtDisplay_Name", "Kavi Stores");
            _w.Do("btnAddSetting_Click");
            ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
            // The server is given the stored settings, so it accepts the same login the program
            // sends. Two clicks must give two success messages and two messages at the server.
            var server = SchedulerAndMailTests.MailServer(port, Stored());
            var messages = _w.Do("button13_Click");
            messages.AddRange(_w.Do("button13_Click"));
            server.Kill();
            Assert.Equal(2, messages.Count(m => m.Contains("Test mail sent to billing@kavistores.in")));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(server.StandardOutput.ReadToEnd(), "Subject: Test mail").Count);
        }

        [Fact]
        public void StoreIsAddedWithItsAdministratorSettingsAndBalanceSheet()
        {
            var manager = _w.Shop.Person("Kannan Manager", "kannan");
            manager.IsAdministrator = true;
            _w.Shop.Customers.Insert(manager);
            // Six hex digits from a new GUID keep the store name unique within the run's database.
            string name = "Kavi Annex " + Guid.NewGuid().ToString("N").Substring(0, 6);
            _w.Set("txtStoreName", name);
            _w.Set("lblCustomerGUID", manager.CustomerGuid.ToString());
            Assert.Contains(_w.Do("btnStoreAdd_Click"), m => m.Contains("Save Success"));
            var db = new SelvazoDbContext();
            // Adding a store is expected to make the selected administrator its power admin and
            // move them into it. It must also give the store settings with initial "KS" and create
            // a balance sheet for it.
            Store annex = db.Set<Store>().Single(s => s.Name == name);
            Assert.Equal(manager.CustomerGuid, annex.StorePowerAdmin);
            Assert.Equal(annex.StoreGuid, new CustomerServices(ref db).GetCustomer(manager.Email, "").StoreGuid);
            Assert.Equal("KS", new GlobalSettingsServices(ref db).GetSettings(annex.StoreGuid).Initial);
            Assert.True(db.Set<Balancesheet>().Any(b => b.StoreGuid == annex.StoreGuid));
            // Reusing the current store's name must be rejected.
            _w.Set("txtStoreName", new StoreServices(ref db).GetStore(_w.Shop.StoreGuid.ToString()).Name);
            _w.Set("lblCustomerGUID", manager.CustomerGuid.ToString());
            Assert.Contains(_w.Do("btnStoreAdd_Click"), m => m.Contains("Store with same name already exist"));
        }

        [Fact]
        public void PasswordSetForAUserIsAcceptedByTheSignIn()
        {
            _w.Set("lblCustomerGUID", _w.Shop.Customer.CustomerGuid.ToString());
            _w.Set("txtPassword", "ravi-1");
            _w.Set("txtConfermPassword", "ravi-2");
            // Mismatched password and confirmation must block the save.
            Assert.Contains(_w.Do("btnSavePassword_Click"), m => m.Contains("Password doesn't match"));
            _w.Set("txtConfermPassword", "ravi-1");
            Assert.Contains(_w.Do("btnSavePassword_Click"), m => m.Contains("Save Sucessfully"));
            var db = new SelvazoDbContext();
            // The sign-in check is case-sensitive, and the stored password must not contain the
            // plain text.
            Assert.True(new CustomerServices(ref db).CheckLoginDetail(_w.Shop.Customer.Email, "ravi-1"));
            Assert.False(new CustomerServices(ref db).CheckLoginDetail(_w.Shop.Customer.Email, "RAVI-1"));
            Assert.DoesNotContain("ravi-1", new CustomerServices(ref db).GetCustomer(_w.Shop.Customer.Email, "KS").Password);
        }

        [Fact]
        public void VariantsOfZeroStockAreCleanedAway()
        {
            var variants = new ServiceVarientServices(ref _w.Shop.Db);
            var empty = new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, Name = "Old Soap", BarCode = "OLD1", Quantity = 0, TrackInventory = true };
            var full = new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, Name = "New Soap", BarCode = "NEW1", Quantity = 5, TrackInventory = true };
            var visit = new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, Name = "Home Visit", BarCode = "", Quantity = 0, eServiceId = eServiceType.Services };
            variants.Insert(empty);
            variants.Insert(full);
            variants.Insert(visit);
            // With only the services box ticked, just the zero-quantity service goes. With
            // products ticked too, only the empty product goes, because the service is already
            // gone, so each click reports one removal. The product with stock 5 stays.
            _w.Get<CheckBox>("chkDelproduct").Checked = false;
            _w.Get<CheckBox>("chkdelservices").Checked = true;
            Assert.Contains(_w.Do("button4_Click"), m => m.Contains("1 variants removed"));
            var db = new SelvazoDbContext();
            Assert.DoesNotContain(new ServiceVarientServices(ref db).GetServicesVarients(_w.Shop.StoreGuid, false), v => v.Name == "Home Visit");
            _w.Get<CheckBox>("chkDelproduct").Checked = true;
            Assert.Contains(_w.Do("button4_Click"), m => m.Contains("1 variants removed"));
            db = new SelvazoDbContext();
            var left = new ServiceVarientServices(ref db).GetServicesVarients(_w.Shop.StoreGuid, false);
            Assert.DoesNotContain(left, v => v.BarCode == "OLD1");
            Assert.Contains(left, v => v.BarCode == "NEW1");
        }

        [Fact]
        public void BackupCopiesTheDatabaseFileOnceADay()
        {
            string source = Shop.TempFile(".db");
            File.WriteAllText(source, "data");
            string folder = Path.GetDirectoryName(source);
            // CopyFile reads the source database path from Var1 and the backup folder from Var2.
            var settings = new GlobalSettings { Var1 = source, Var2 = folder };
            new Sheduler(null, _w.Shop.StoreGuid, false).CopyFile(settings);
            // The copy goes into a folder named SelvazoDatabase_ followed by month, day and year,
            // unpadded, in upper case, and the file is called BACKUP.DB. The folder path is joined
            // with a backslash.
            string copy = Path.Combine(folder + "\\" + ("SelvazoDatabase_" + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Year).ToUpper(), "BACKUP.DB");
            Assert.Equal("data", File.ReadAllText(copy));
            _w.Set("txtFilePathBackupOrigin", source);
            _w.Do("button12_Click_1");
            // After the backup button runs, the origin path box must be emptied.
            Assert.Equal("", _w.Get<TextBox>("txtFilePathBackupOrigin").Text);
        }

        [Fact]
        public void LetterIsWrittenForThePersonSelected()
        {
            // Without a selected person, the letter button asks for one. Searching by email then
            // selects the customer.
            Assert.Contains(_w.Do("button10_Click"), m => m.Contains("Select the person"));
            _w.Set("txtEmail", _w.Shop.Customer.Email);
            _w.Do("btnCustomerSearch_Click");
            // UtilityLetter is private, so it is invoked through reflection with a title, a
            // template identifier and false. It returns the path of the PDF it wrote.
            string path = (string)typeof(FrmCustomer).GetMethod("UtilityLetter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(_w.Form, new object[] { "JOINING LETTER", "6e7f4a52-0c1d-4b3e-9f10-5a0b1c2d3e03", false });
            string text = Shop.PdfText(path);
            Assert.Contains("JOINING LETTER", text);
            Assert.Contains("Ravi Kumar", text);
            Assert.Contains("Kavi Stores", text);
        }

        [Fact]
        public void PartnerEquityIsBroughtInAndTakenOut()
        {
            Assert.Contains(_w.Do("partnerEquitySave_Click"), m => m.Contains("Search the partner first"));
            // The form's private _partner field is set directly in place of a partner search.
            _w.SetField("_partner", _w.Shop.Customer);
            _w.Set("textpartnerequity", "5000");
            Assert.Contains(_w.Do("partnerEquitySave_Click"), m => m.Contains("Owner's equity is now 5000"));
            // The scheduler posts a raised invoice through its own context meanwhile.
            var other = new SelvazoDbContext();
            var scheduler = new BalancesheetServices(ref other);
            Balancesheet posted = scheduler.GetBalancesheet(_w.Shop.StoreGuid, false, _w.Shop.Settings.CFY);
            posted.Receivables += 30;
            scheduler.Insert(posted);
            _w.Set("textpartnerequity", "1500");
            _w.Do("btnRemovepartner_Click");
            var db = new SelvazoDbContext();
            Balancesheet sheet = new BalancesheetServices(ref db).GetBalancesheet(_w.Shop.StoreGuid, false, _w.Shop.Settings.CFY);
            // Bringing in 5000 and taking out 1500 leaves 3500 in both equity and cash.
            // Receivables must still show the other context's 30, so the removal must not write
            // back an older copy of the sheet.
            Assert.Equal(3500m, sheet.CustomerEquity);
            Assert.Equal(3500m, sheet.Cash);
            Assert.Equal(30m, sheet.Receivables);
        }
    }
}
