/*
 * Builds a prescription or discharge-ticket PDF for one transaction's patient from an HTML editor,
 * a two-column medicine grid, a bed number and a disclaimer, and maintains the stored text
 * template that pre-fills the editor. The constructor and the prescription radio's change handler
 * load the template stored under ClassGuid, putting its format text in the editor for
 * prescriptions and its StartInformation for discharge tickets. Printing first resolves the
 * patient and a doctor through ValidateData, renders the PDF in memory through PdfService and
 * writes it to the temp folder. It then optionally watermarks the file, opens it and, if the save
 * box is ticked, stores it as a customer document. The Save Template button writes the editor and
 * disclaimer text back to the same template record.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.SERVICES;
using SELVAZO.CORE;
using System.Drawing;

namespace SELVAZO
{
    public class DischargeSummery : Form
    {
        private CustomerServices _customerService;
        private DocumentServices _customerDocServices;
        private GeneralTemplateServices _TemplateServices;

        private Guid _StoreGUID;
        /// <summary>
        /// Only passed through to the document insert when the printed PDF is saved.
        /// </summary>
        private bool _Superceded;

        /// <summary>
        /// Public results of the last print: bed number, tidied note HTML, disclaimer text and the
        /// discharge flag, all set only after ValidateData passes.
        /// </summary>
        public String _RoomNo = "";
        public String _AddionalNote = "";
        public String _RichDisclaimer = "";
        public bool _Isdischarge = false; 
        /// <summary>
        /// Filled by ValidateData on each print and null before the first one.
        /// </summary>
        public Customer _Patient =null;
        public Customer _Doctor = null;
        /// <summary>
        /// Key under which the template service stores and returns this form's template; it is also
        /// parsed into GeneratlTemplateGuid when a new template is inserted.
        /// </summary>
        public static string ClassGuid = "b6cd0767-8626-4a91-a0f0-25c78b546930";
        private GlobalSettings _globalSettings;
        private Transaction _trasaction;
        public GeneratlTemplate _Template;
        /// <summary>
        /// Path of the last image inserted into the editor from the capture dialog.
        /// </summary>
        private string cImagePath = "";
        private string _Initial = "";
        

        public DischargeSummery(CustomerServices custService, DocumentServices customerDocServices, GeneralTemplateServices templateServices, GlobalSettings globalSettings, Transaction trasaction,string Initial, Guid StorGuid,bool _Superced)
        {
            InitializeComponent();
            _globalSettings = globalSettings;
            _customerService = custService;
            _TemplateServices = templateServices;
            _trasaction = trasaction;
            _StoreGUID = StorGuid;
            _Superceded = _Superced;
            _customerDocServices = customerDocServices;
            _Initial = Initial;
            LoadGridview();
            _Template = _TemplateServices.GetTemplates(DischargeSummery.ClassGuid);
            
            if (_Template != null)
            {
                // The designer sets rdrPriscription checked before attaching its CheckedChanged
                // handler, so the handler does not run during setup and this block does the first
                // load, starting with the template's format text.
                if (rdrPriscription.Checked)
                {
                    htmlEditor.Html = _Template.format;
                }
                else
                {
                    htmlEditor.Html = _Template.StartInformation;    
                }
                
                richDisclaimer.Text = _Template.Disclaimer;
            }
            lblWarning.Visible = false;
        }

        /// <summary>
        /// Replaces the cached template without refreshing the editor; the next radio change
        /// overwrites it with a fresh copy from the service.
        /// </summary>
        public void setTemplate (GeneratlTemplate _Temp)
        {
            _Template = _Temp;
            
        }
        /// <summary>
        /// Returns the first of Email, PAN and Aadhar that is non-empty after trimming, in its
        /// stored form rather than lowered or trimmed; for example an Email of only spaces is
        /// skipped and PAN is tried next. Falls back to a fixed text rather than null.
        /// </summary>
        private String CustomerUID(Customer cus)
        {
            //Priority : 1. Email 2. PAN # 3. AAdhar.
            if (!String.IsNullOrEmpty(cus.Email.ToLower().Trim()))
                return cus.Email;

            if (!String.IsNullOrEmpty(cus.PAN.ToLower().Trim()))
                return cus.PAN;

            if (!String.IsNullOrEmpty(cus.Aadhar.ToLower().Trim()))
                return cus.Aadhar;

            return "Customer not found";

        }
        public void LoadGridview()
        {
            // Two fixed columns with two blank rows; the whole grid object is handed to PdfService
            // when printing.
            datagridMedicinePresc.ColumnCount = 2;
            datagridMedicinePresc.Columns[0].Name = "Medicine";
            datagridMedicinePresc.Columns[1].Name = "Dose";

            datagridMedicinePresc.Rows.Add("", "");
            datagridMedicinePresc.Rows.Add("", "");
        }

        private bool ValidateData()
        {
            // Both are cleared first so a failed lookup never leaves values from an earlier print.
            _Patient = null;
            _Doctor = null;
            _Patient = _customerService.GetCustomer(_trasaction.CustomerGuid.ToString(), _Initial);
            // Looks up each order item's provider in order and stops at the first one flagged
            // IsDoctor; if none is, _Doctor keeps the result of the last lookup, which may be a
            // non-doctor customer or null. With no order items it stays null and validation fails.
            foreach (OrderItems order in _trasaction.OrderItems)
            {
                _Doctor = _customerService.GetCustomer(order.ProviderGuid.ToString(), _Initial);
                if (_Doctor != null)
                    if (_Doctor.IsDoctor == true)
                        break;
                
            }
            if (_Patient == null)
            {
                MessageBox.Show("Couldn't find patient.");
                return false;
            }

            if (_Doctor == null)
            {
                MessageBox.Show("Couldn't find doctor.");
                return false;
            }
            return true;
        }

        private void BtnOKDischarge_Click(object sender, EventArgs e)
        {
            // Returns before any file is written if the patient or doctor can't be resolved;
            // ValidateData has already shown the message.
            if (ValidateData() == false)
                return;
            
            _RoomNo = txtDischargeBed.Text.ToString();
            // Printing uses BodyHtml, while Save Template stores the full Html.
            _AddionalNote = htmlEditor.BodyHtml;

            //to avoid special character issue in json seriliazation..
            _AddionalNote = _AddionalNote.Replace("\"", "'");

            _AddionalNote = HtmlTidy.TidyHtml(_AddionalNote);


            _Isdischarge = rdrDischarge.Checked;
            _RichDisclaimer = richDisclaimer.Text.ToString();
            
            PdfService pdfserive = new PdfService(_globalSettings);
            string _pdfDocument = "";

            string wmfilePath = "";
            if (rdrPriscription.Checked)
            {
                // Source and watermarked files get separate random names so the watermark step
                // writes to a different file than it reads, e.g. Prescription_<guid1>.pdf is
                // rendered and Prescription_<guid2>.pdf receives the watermark.
                _pdfDocument = string.Format("Prescription_{0}.pdf", Guid.NewGuid());
                wmfilePath = string.Format("Prescription_{0}.pdf", Guid.NewGuid());
            }
            else
            {
                _pdfDocument = string.Format("DischargeSummary_{0}.pdf", Guid.NewGuid());
                wmfilePath = string.Format("DischargeSummary_{0}.pdf", Guid.NewGuid());
            }

            // Both paths sit in the user's temp folder and neither file is deleted here.
            var filePath = Path.GetTempPath() + _pdfDocument;
            var wfilePath = Path.GetTempPath() + wmfilePath;
            string pdfpath = "";
            byte[] _pdfReport = null;
            // The PDF is rendered into memory and copied to a byte array, so the stream is
            // disposed before the file is written.
            using (MemoryStream ms = new MemoryStream())
            {
                pdfserive.DischargeTickt(ms, _trasaction, _Doctor.CustomerGuid.ToString(), _Patient.CustomerGuid.ToString(),
                    _RoomNo, _AddionalNote, _Isdischarge, datagridMedicinePresc,
                    _trasaction.InvoiceNo, _RichDisclaimer, _customerService, 0);
                _pdfReport = ms.ToArray();

            }


            // When both watermark flags are set, only the image watermark is applied. The opened
            // and saved file is then the watermarked copy, and the unwatermarked file stays in
            // temp.
            if (_globalSettings.IsImageWaterMark || _globalSettings.IsTextWaterMark)
            {
                File.WriteAllBytes(filePath, _pdfReport);
                if (_globalSettings.IsImageWaterMark)
                    pdfserive.AddImageWatermark(filePath, wfilePath);
                else
                    pdfserive.AddTextWatermark(filePath, wfilePath,true);

                pdfpath = wfilePath;
                // Process.Start hands the path to the shell, which opens it with the default PDF
                // application.
                Process.Start(wfilePath);
            }
            else
            {
                File.WriteAllBytes(filePath, _pdfReport);
                pdfpath = filePath;
                Process.Start(filePath);
            }

            if (!string.IsNullOrEmpty(pdfpath))
            {
                //to sava file as pdf for this customer.
                if (savepdf.Checked)
                {
                    CustomerDocument custdoc = new CustomerDocument();
                    custdoc.Extension = Path.GetExtension(pdfpath);
                    custdoc.FileName = Path.GetFileName(pdfpath);
                    // The bytes are read back from the written file, so the stored document
                    // matches what was opened.
                    custdoc.DocumentByte = SELVAZO.CORE.GeneralHelper.FileByeArray(pdfpath);


                    // A Guid.Empty result is treated as a failed insert, and then no reference is
                    // added.
                    Guid custDocGuid = _customerDocServices.Insert(custdoc,_Superceded);

                    if (custDocGuid != Guid.Empty)
                    {
                        CustomerDocumentRef custdocref = new CustomerDocumentRef();
                        custdocref.FileName = custdoc.FileName;
                        custdocref.CustDocumentGuid = custDocGuid;
                        // The reference is added only to the in-memory patient object; nothing
                        // here saves the patient.
                        _Patient.DocumentRef.Add(custdocref);
                    }
                }

            }

        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user answers Yes to the confirmation.
            bool _dosave = false;
            if (MessageBox.Show("Operation will update General description and disclaimer. Would you like to proceed?", "Warning",
    MessageBoxButtons.YesNo) == DialogResult.Yes)
                _dosave = true;
            
            if (_dosave)
            {
                // The full Html is tidied but, unlike printing, double quotes are not replaced.
                _AddionalNote = htmlEditor.Html;

                _AddionalNote = HtmlTidy.TidyHtml(_AddionalNote);
               
                if (_Template != null)
                {
                    // The selected radio decides which template field receives the text, the same
                    // field the editor was loaded from.
                    if (rdrPriscription.Checked)
                    {
                        _Template.format = _AddionalNote;
                    }
                    else
                    {
                        _Template.StartInformation = _AddionalNote;
                    }
                    _Template.Disclaimer = richDisclaimer.Text;
                    _TemplateServices.Update(_Template);
                }
                else
                {
                    // With no cached template a new one is inserted under ClassGuid and then read
                    // back, so the next save takes the Update path.
                    Guid Classguid;
                    Guid.TryParse(DischargeSummery.ClassGuid, out Classguid);

                    GeneratlTemplate template = new GeneratlTemplate();
                    template.GeneratlTemplateGuid = Classguid;

                    if (rdrPriscription.Checked)
                    {
                        template.format = _AddionalNote;
                    }
                    else
                    {
                        template.StartInformation = _AddionalNote;
                    }
                    
                    template.Disclaimer = richDisclaimer.Text;
                    _TemplateServices.Insert(template);
                    _Template = _TemplateServices.GetTemplates(DischargeSummery.ClassGuid);

                }

                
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DischargeSummery));
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDischargeBed = new System.Windows.Forms.TextBox();
            this.BtnOKDischarge = new System.Windows.Forms.Button();
            this.btnDischargeCancel = new System.Windows.Forms.Button();
            this.rdrPriscription = new System.Windows.Forms.RadioButton();
            this.rdrDischarge = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.richDisclaimer = new System.Windows.Forms.RichTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.datagridMedicinePresc = new System.Windows.Forms.DataGridView();
            this.savepdf = new System.Windows.Forms.CheckBox();
            this.htmlEditor = new LiveSwitch.TextControl.Editor();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.datagridMedicinePresc)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Bed No :  ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "General Information : ";
            // 
            // txtDischargeBed
            // 
            this.txtDischargeBed.Location = new System.Drawing.Point(96, 25);
            this.txtDischargeBed.Name = "txtDischargeBed";
            this.txtDischargeBed.Size = new System.Drawing.Size(172, 20);
            this.txtDischargeBed.TabIndex = 9;
            // 
            // BtnOKDischarge
            // 
            this.BtnOKDischarge.Location = new System.Drawing.Point(576, 587);
            this.BtnOKDischarge.Name = "BtnOKDischarge";
            this.BtnOKDischarge.Size = new System.Drawing.Size(89, 23);
            this.BtnOKDischarge.TabIndex = 11;
            this.BtnOKDischarge.Text = "Print";
            this.BtnOKDischarge.UseVisualStyleBackColor = true;
            this.BtnOKDischarge.Click += new System.EventHandler(this.BtnOKDischarge_Click);
            // 
            // btnDischargeCancel
            // 
            this.btnDischargeCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDischargeCancel.Location = new System.Drawing.Point(669, 587);
            this.btnDischargeCancel.Name = "btnDischargeCancel";
            this.btnDischargeCancel.Size = new System.Drawing.Size(89, 23);
            this.btnDischargeCancel.TabIndex = 14;
            this.btnDischargeCancel.Text = "Cancel";
            this.btnDischargeCancel.UseVisualStyleBackColor = true;
            // 
            // rdrPriscription
            // 
            this.rdrPriscription.AutoSize = true;
            this.rdrPriscription.Checked = true;
            this.rdrPriscription.Location = new System.Drawing.Point(294, 27);
            this.rdrPriscription.Name = "rdrPriscription";
            this.rdrPriscription.Size = new System.Drawing.Size(126, 17);
            this.rdrPriscription.TabIndex = 15;
            this.rdrPriscription.TabStop = true;
            this.rdrPriscription.Text = "Generate prescription";
            this.rdrPriscription.UseVisualStyleBackColor = true;
            this.rdrPriscription.CheckedChanged += new System.EventHandler(this.rdrPriscription_CheckedChanged);
            // 
            // rdrDischarge
            // 
            this.rdrDischarge.AutoSize = true;
            this.rdrDischarge.Location = new System.Drawing.Point(446, 27);
            this.rdrDischarge.Name = "rdrDischarge";
            this.rdrDischarge.Size = new System.Drawing.Size(153, 17);
            this.rdrDischarge.TabIndex = 16;
            this.rdrDischarge.Text = "Generate Discharge Ticket";
            this.rdrDischarge.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(477, 587);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "Save Template";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // richDisclaimer
            // 
            this.richDisclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richDisclaimer.Location = new System.Drawing.Point(21, 492);
            this.richDisclaimer.Name = "richDisclaimer";
            this.richDisclaimer.Size = new System.Drawing.Size(738, 92);
            this.richDisclaimer.TabIndex = 21;
            this.richDisclaimer.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 478);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(132, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "General Note/Disclaimer : ";
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(259, 6);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(98, 13);
            this.lblWarning.TabIndex = 25;
            this.lblWarning.Text = "Data is loading.......";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 360);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Prescription";
            // 
            // datagridMedicinePresc
            // 
            this.datagridMedicinePresc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.datagridMedicinePresc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridMedicinePresc.Location = new System.Drawing.Point(21, 376);
            this.datagridMedicinePresc.Name = "datagridMedicinePresc";
            this.datagridMedicinePresc.Size = new System.Drawing.Size(738, 94);
            this.datagridMedicinePresc.TabIndex = 20;
            // 
            // savepdf
            // 
            this.savepdf.AutoSize = true;
            this.savepdf.Checked = true;
            this.savepdf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.savepdf.Location = new System.Drawing.Point(227, 590);
            this.savepdf.Name = "savepdf";
            this.savepdf.Size = new System.Drawing.Size(237, 17);
            this.savepdf.TabIndex = 30;
            this.savepdf.Text = "Save prescription && dischange summery(.pdf)";
            this.savepdf.UseVisualStyleBackColor = true;
            // 
            // htmlEditor
            // 
            this.htmlEditor.BackColor = System.Drawing.SystemColors.Control;
            this.htmlEditor.BodyBackgroundColor = System.Drawing.Color.White;
            this.htmlEditor.BodyHtml = null;
            this.htmlEditor.BodyText = null;
            this.htmlEditor.DocumentText = ((string)(resources.GetObject("htmlEditor.DocumentText")));
            this.htmlEditor.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.htmlEditor.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.htmlEditor.FontSize = LiveSwitch.TextControl.FontSize.Three;
            this.htmlEditor.Html = null;
            this.htmlEditor.Location = new System.Drawing.Point(21, 90);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.Size = new System.Drawing.Size(738, 258);
            this.htmlEditor.TabIndex = 29;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(605, 64);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(153, 23);
            this.button2.TabIndex = 32;
            this.button2.Text = "Inser Image from Web Cam";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(524, 64);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 33;
            this.button3.Text = "Clear Text";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // DischargeSummery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaGreen;
            this.ClientSize = new System.Drawing.Size(784, 612);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.savepdf);
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.richDisclaimer);
            this.Controls.Add(this.datagridMedicinePresc);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.rdrDischarge);
            this.Controls.Add(this.rdrPriscription);
            this.Controls.Add(this.btnDischargeCancel);
            this.Controls.Add(this.BtnOKDischarge);
            this.Controls.Add(this.txtDischargeBed);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Name = "DischargeSummery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Discharge Summery & Prescription";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DischargeSummery_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.datagridMedicinePresc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label label4;
        private Label label5;
        private TextBox txtDischargeBed;
        private Button BtnOKDischarge;
        private Button btnDischargeCancel;
       
        private RadioButton rdrPriscription;
        private RadioButton rdrDischarge;
        private Button button1;
        private RichTextBox richDisclaimer;
        private Label label7;
        private Label lblWarning;
        private Label label8;
        private DataGridView datagridMedicinePresc;
        private CheckBox savepdf;
        private LiveSwitch.TextControl.Editor htmlEditor;
        private Button button2;
        private Button button3;

        /// <summary>
        /// Opens the capture dialog; on OK it uses the dialog's file path, or, if that is empty,
        /// converts the captured image to a file path, and inserts the image into the editor. Any
        /// exception in this flow is caught and dropped without a message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {


                GetImage fm = new GetImage();

                if (DialogResult.OK == fm.ShowDialog())
                {
                    cImagePath = fm.cImagePath;
                    if (string.IsNullOrEmpty(cImagePath))
                    {
                        cImagePath = SELVAZO.CORE.GeneralHelper.ImageTofilePath(fm.ImageTaken);
                    }

                    if (string.IsNullOrEmpty(cImagePath))
                        MessageBox.Show("No image to insert");
                    else
                        htmlEditor.SetImage(cImagePath);
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Clears only the editor; the grid, bed number and disclaimer keep their values.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            htmlEditor.Html = "";
        }


        /// <summary>
        /// Processes pending window messages once the form has closed.
        /// </summary>
        private void DischargeSummery_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Runs both when the prescription radio becomes checked and when choosing the discharge
        /// radio unchecks it. Each run re-reads the template from the service and overwrites the
        /// editor and disclaimer, so unsaved edits are lost; if no template is stored, the editor
        /// is left as it is.
        /// </summary>
        private void rdrPriscription_CheckedChanged(object sender, EventArgs e)
        {
            _Template = _TemplateServices.GetTemplates(DischargeSummery.ClassGuid);

            if (_Template != null)
            {
                if (rdrPriscription.Checked)
                {
                    htmlEditor.Html = _Template.format;
                }
                else
                {
                    htmlEditor.Html = _Template.StartInformation;
                }

                richDisclaimer.Text = _Template.Disclaimer;
            }

        }
    }
}
