/*
 * Dialog that shows a Customer's salary parts as text and, on OK, checks them and writes them back
 * onto that Customer. The constructor copies each value into its box. btnOK_Click then checks the
 * boxes in a fixed order and stores each one as soon as it passes. FrmSalary_FormClosing keeps the
 * dialog open whenever a failed check has set DialogResult to None. Basic salary is parsed and
 * stored as a decimal, while every other field is stored as the raw text typed, with its signs and
 * percent marks kept.
 */
using System;
using System.Windows.Forms;
using SELVAZO.DATA;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    public partial class FrmSalary : Form
    {
        /// <summary>
        /// Set from the constructor argument; every read at start-up and every write on OK goes
        /// through this field.
        /// </summary>
        Customer sv;
        public FrmSalary(ref Customer Svv)
        {
            InitializeComponent();
            sv = Svv;
            txtBasic.Text = sv.BasicSalary.ToString();
            grpService_txtRentAllowance.Text = sv.HouseRent.ToString();
            grpService_TaxAtSource.Text = sv.TDS.ToString();
            grpService_ProfessionalTax.Text = sv.PFT.ToString();
            grpService_Conveyance.Text = sv.Conveyancet.ToString();
            grpService_Medical.Text = sv.Medical.ToString();
            grpService_txtDearnessAllowance.Text = sv.Dearness.ToString();
            grptxtServiceSpecial.Text = sv.Sepecial.ToString();
            grpservice_txtVPF.Text = sv.VPF.ToString();
            grpService_txtEPF.Text = sv.EPF.ToString();
            txtESI.Text = sv.ESI.ToString();
            txtSal_Other.Text = sv.OA.ToString();
        }

        /// <summary>
        /// Each box is checked in turn. A failed parse sets DialogResult to None in place of the OK
        /// button's own result and returns, which keeps the dialog open. Fields that passed before
        /// the failing one have already been written to sv.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal decValue;
            decValue = 0;
            // Basic is parsed as it stands, with nothing stripped, so '-500' passes but '500%' or
            // an empty box is rejected. The parsed number, not the text, is stored.
            if (!decimal.TryParse(txtBasic.Text, out decValue))
            {
                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            else
            {
                sv.BasicSalary = decValue ;
            }

            decValue = 0;
            // Rent has no empty check, so an empty box fails TryParse and blocks OK. Every '%' and
            // '-' is removed only for the test: '-12%' is tested as '12' and accepted, and '-12%'
            // itself is what gets stored.
            if (!decimal.TryParse(grpService_txtRentAllowance.Text.Replace("%","").Replace("-", ""), out decValue))
            {

                DialogResult = System.Windows.Forms.DialogResult.None;
                return;

            }
            else
            {
                sv.HouseRent = grpService_txtRentAllowance.Text ;
            }

            decValue = 0;
            // From here on, an empty box skips the test and is stored as an empty string. A
            // non-empty box must parse once '%' and '-' are stripped.
            if (!string.IsNullOrEmpty(grpService_txtDearnessAllowance.Text))
            {
                if (!decimal.TryParse(grpService_txtDearnessAllowance.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            // The typed text is saved, not decValue, so a leading '-' or a trailing '%' stays in
            // the stored value.
            sv.Dearness = grpService_txtDearnessAllowance.Text;

            decValue = 0;
            if (!string.IsNullOrEmpty(grpService_TaxAtSource.Text))
            {
                if (!decimal.TryParse(grpService_TaxAtSource.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.TDS = grpService_TaxAtSource.Text;
            decValue = 0;
            if (!string.IsNullOrEmpty(grptxtServiceSpecial.Text))
            {
                if (!decimal.TryParse(grptxtServiceSpecial.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.Sepecial = grptxtServiceSpecial.Text;

            decValue = 0;
            if (!string.IsNullOrEmpty(grpService_ProfessionalTax.Text))
            {
                if (!decimal.TryParse(grpService_ProfessionalTax.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.PFT = grpService_ProfessionalTax.Text;
            decValue = 0;
            if (!string.IsNullOrEmpty(grpservice_txtVPF.Text))
            {
                if (!decimal.TryParse(grpservice_txtVPF.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.VPF = grpservice_txtVPF.Text;
            decValue = 0;
            if (!string.IsNullOrEmpty(grpService_Conveyance.Text))
            {
                if (!decimal.TryParse(grpService_Conveyance.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.Conveyancet = grpService_Conveyance.Text;
            decValue = 0;
            if (!string.IsNullOrEmpty(grpService_txtEPF.Text))
            {
                if (!decimal.TryParse(grpService_txtEPF.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.EPF = grpService_txtEPF.Text;
            decValue = 0;
            if (!string.IsNullOrEmpty(grpService_Medical.Text))
            {
                if (!decimal.TryParse(grpService_Medical.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.Medical = grpService_Medical.Text;

            decValue = 0;
            if (!string.IsNullOrEmpty(txtESI.Text))
            {
                if (!decimal.TryParse(txtESI.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            sv.ESI = txtESI.Text;

            decValue = 0;
            if (!string.IsNullOrEmpty(txtSal_Other.Text))
            {
                if (!decimal.TryParse(txtSal_Other.Text.Replace("%", "").Replace("-", ""), out decValue))
                {

                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;

                }
            }
            // Reaching this line means every check passed, so DialogResult keeps the OK set by the
            // button and the dialog closes.
            sv.OA = txtSal_Other.Text;

        }

        /// <summary>
        /// Cancels any close while DialogResult is None, the state a failed OK check leaves behind,
        /// so the rejected input stays on screen to be corrected.
        /// </summary>
        private void FrmSalary_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.None)
            {
                e.Cancel = true;
            }
        }
    }
}
