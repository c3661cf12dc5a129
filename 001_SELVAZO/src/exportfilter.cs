/*
 * Provides a modal filter dialog where the user picks one manufacturer and one supplier, each from
 * a combo box bound to a Guid-to-name dictionary that the matching service returns for the given
 * store. Every list gets an extra All entry and starts out showing it; selecting an entry stores
 * its key in a Guid field, and All maps to Guid.Empty. Search buttons requery the service with the
 * typed text and rebind the box. The OK button closes with DialogResult.OK, after which the caller
 * reads the choices through Supplier() and Manufacturer().
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    public class exportfilter : Form
    {
        private ManufacturerServices _manufacturerServices;
        private CustomerServices _customerServives;
        /// <summary>
        /// Both default to Guid.Empty, so a dialog closed without any selection returns Empty, the
        /// same value as All.
        /// </summary>
        private Guid ManufacturerGuid;
        private Guid CustomerGuid;
        private Guid _storeGUID;
        private bool _superceded;
   
        public exportfilter(ref ManufacturerServices _ManufacturerServices, ref CustomerServices _CustomerServives,Guid StoreGuid,bool bSupercded)
        {
            InitializeComponent();
            _manufacturerServices = _ManufacturerServices;
            _customerServives = _CustomerServives;
            _storeGUID = StoreGuid;
            _superceded = bSupercded;
            
            Dictionary<Guid, string> DicMfList = _manufacturerServices.GetManufacturerGuidList(_storeGUID, _superceded,"");
            BindCombobox(ref cmbManufacturer, DicMfList,false);

            Dictionary<Guid, string> DicCuList = _customerServives.GetCustomerGuidList(_storeGUID, _superceded, "");
            BindCombobox(ref cmbsupplier, DicCuList,false);

        }

        /// <summary>
        /// Returns the supplier combo's choice, which is filled from the customer service list.
        /// </summary>
        public Guid Supplier ()
        {
            return CustomerGuid;
        }
        public Guid Manufacturer()
        {
            return ManufacturerGuid;
        }

            
       /// <summary>
       /// Appends the All entry to the passed dictionary itself, so the dictionary returned by the
       /// service is changed too. The All key is a fresh random Guid, which is why the handlers
       /// detect All by its text, not by its value.
       /// </summary>
       private void BindCombobox (ref ComboBox cb,Dictionary<Guid,string> dic,bool suggestappend=false)
       {
            if (dic == null)
                dic = new Dictionary<Guid, string>();

            foreach (var item in dic)
            {
                string Selected = item.Value.ToString();
                break;
            }
            dic.Add(Guid.NewGuid(), "All");

            if (dic.Count > 0)
            {
                // Binding through a BindingSource shows Value and returns Key as SelectedValue;
                // Text is then forced to All, so every bind, including after a search, displays
                // All.
                BindingSource bs = new BindingSource(dic, null);

                cb.DataSource = bs;
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
                if (suggestappend)
                    cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

                cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                bs.ResetBindings(false);
                cb.Text = "All";
                cb.Enabled = true;
            }
            else
            {
                cb.DataSource = null;
            }
            cb.Update();

       }

       private void btnSearchManuf_Click(object sender, EventArgs e)
       {
           // Typing all in any letter case only normalizes the text and skips the query.
           if (cmbManufacturer.Text.ToString().ToLower() == "all")
           {
               cmbManufacturer.Text = "All";
               return;
           }
           // The typed text is passed as the service filter; after the rebind the box shows All
           // again and the matches appear in the dropdown.
           Dictionary<Guid, string> DicMfList = _manufacturerServices.GetManufacturerGuidList(_storeGUID, _superceded, cmbManufacturer.Text);
           BindCombobox(ref cmbManufacturer, DicMfList, false);
           
       }

       private void btnSearchCustomer_Click(object sender, EventArgs e)
       {
           if (cmbsupplier.Text.ToString().ToLower() == "all")
           {
               cmbsupplier.Text = "All";
               return;
           }
           Dictionary<Guid, string> DicCuList = _customerServives.GetCustomerGuidList(_storeGUID, _superceded, cmbsupplier.Text);
           BindCombobox(ref cmbsupplier, DicCuList, false);
       }

       private void cmbManufacturer_SelectedIndexChanged(object sender, EventArgs e)
       {
           // SelectedValue can be null while the binding changes; such events are ignored.
           if (cmbManufacturer.SelectedValue != null)
           {
               if (cmbManufacturer.Text.ToString().ToLower() == "all")
               {
                   ManufacturerGuid = Guid.Empty;
                   return;
               }

               // The value is the Guid key's text; if parsing fails, TryParse leaves the field as
               // Guid.Empty.
               Guid.TryParse(cmbManufacturer.SelectedValue.ToString(), out ManufacturerGuid);
           }
       }

       private void cmbsupplier_SelectedIndexChanged(object sender, EventArgs e)
       {
           if (cmbsupplier.SelectedValue != null)
           {
               if (cmbsupplier.Text.ToString().ToLower() == "all")
               {
                   CustomerGuid = Guid.Empty;
                   return;
               }

               Guid.TryParse(cmbsupplier.SelectedValue.ToString(), out CustomerGuid);
           }
       }

       /// <summary>
       /// Runs before the OK DialogResult closes the form, so a combo whose text reads All yields
       /// Guid.Empty even if no selection event set it.
       /// </summary>
       private void button1_Click(object sender, EventArgs e)
       {
           if (cmbsupplier.Text.ToString().ToLower() == "all")
           {
               CustomerGuid = Guid.Empty;
           }
           if (cmbManufacturer.Text.ToString().ToLower() == "all")
           {
               ManufacturerGuid = Guid.Empty;
           }
       }

       protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbManufacturer = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbsupplier = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSearchManuf = new System.Windows.Forms.Button();
            this.btnSearchCustomer = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbManufacturer
            // 
            this.cmbManufacturer.FormattingEnabled = true;
            this.cmbManufacturer.Location = new System.Drawing.Point(135, 22);
            this.cmbManufacturer.Name = "cmbManufacturer";
            this.cmbManufacturer.Size = new System.Drawing.Size(190, 21);
            this.cmbManufacturer.TabIndex = 0;
            this.cmbManufacturer.SelectedIndexChanged += new System.EventHandler(this.cmbManufacturer_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Manufacturer";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Supplier";
            // 
            // cmbsupplier
            // 
            this.cmbsupplier.FormattingEnabled = true;
            this.cmbsupplier.Location = new System.Drawing.Point(135, 58);
            this.cmbsupplier.Name = "cmbsupplier";
            this.cmbsupplier.Size = new System.Drawing.Size(190, 21);
            this.cmbsupplier.TabIndex = 2;
            this.cmbsupplier.SelectedIndexChanged += new System.EventHandler(this.cmbsupplier_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(250, 95);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSearchManuf
            // 
            this.btnSearchManuf.Location = new System.Drawing.Point(332, 22);
            this.btnSearchManuf.Name = "btnSearchManuf";
            this.btnSearchManuf.Size = new System.Drawing.Size(75, 23);
            this.btnSearchManuf.TabIndex = 5;
            this.btnSearchManuf.Text = "Search";
            this.btnSearchManuf.UseVisualStyleBackColor = true;
            this.btnSearchManuf.Click += new System.EventHandler(this.btnSearchManuf_Click);
            // 
            // btnSearchCustomer
            // 
            this.btnSearchCustomer.Location = new System.Drawing.Point(331, 56);
            this.btnSearchCustomer.Name = "btnSearchCustomer";
            this.btnSearchCustomer.Size = new System.Drawing.Size(75, 23);
            this.btnSearchCustomer.TabIndex = 6;
            this.btnSearchCustomer.Text = "Search";
            this.btnSearchCustomer.UseVisualStyleBackColor = true;
            this.btnSearchCustomer.Click += new System.EventHandler(this.btnSearchCustomer_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(331, 95);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // exportfilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaGreen;
            this.ClientSize = new System.Drawing.Size(430, 122);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnSearchCustomer);
            this.Controls.Add(this.btnSearchManuf);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbsupplier);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbManufacturer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "exportfilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "exportfilter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbManufacturer;
        private Label label1;
        private Label label2;
        private ComboBox cmbsupplier;
        private Button button1;
        private Button btnSearchManuf;
        private Button btnSearchCustomer;
        private Button button2;
    }
}
