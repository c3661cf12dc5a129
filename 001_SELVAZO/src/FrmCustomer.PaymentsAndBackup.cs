/*
 * Parses the signed settlement and late-fee boxes into decimals and combines them with the
 * previous-pending box and the stored _OldPendingValue to refresh the pending amount on the
 * customer form. It also lets the user pick a backup source file and destination folder.
 * txtLatefee_TextChanged is the hub: it resets the _LateFee, _Settlement and _PreviousPending
 * fields, calls GetLateFee and GetSettlement only when the previous-pending box parses, and then
 * replaces the total when a transaction with an invoice number is loaded. The two button handlers
 * only fill path text boxes from dialogs.
 */
using SELVAZO.CORE;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using WebCam_Capture;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        /// <summary>
        /// Requires an explicit sign: "-2" parses 2 and is negated to -2, and "+5" gives 5.
        /// Unsigned text shows a message, clears the box and returns 0, as does unparsable text.
        /// </summary>
        decimal GetSettlement()
        {

            decimal result = 0;

            if (string.IsNullOrEmpty(txtSettlement.Text))
            {
                return 0;
            }
            if (txtSettlement.Text.Contains("-") || txtSettlement.Text.Contains("+"))
            {
                if (txtSettlement.Text.Contains("-"))
                {
                    // Replace strips every '-', so "--3" still yields -3. A lone "-" leaves an
                    // empty string, which skips parsing, so result stays 0.
                    var unsignedSettlement = txtSettlement.Text.Replace("-", "");
                    if (!string.IsNullOrEmpty(unsignedSettlement) && !decimal.TryParse(unsignedSettlement, out result))
                    {
                        MessageBox.Show("Input string is not in correct form.");
                        txtSettlement.Text = "";
                        return 0;
                    }
                    result = -result;
                }
                else
                {
                    var unsignedSettlement = txtSettlement.Text.Replace("+", "");
                    if (!string.IsNullOrEmpty(unsignedSettlement) && !decimal.TryParse(unsignedSettlement, out result))
                    {
                        MessageBox.Show("Input string is not in correct form.");
                        txtSettlement.Text = "";
                        return 0;
                    }
                }
            }
            else
            {
                MessageBox.Show("Value should be prefixed with + Or - i.e -2 OR -6 etc.");
                txtSettlement.Text = "";
                return 0;
            }
            return result;
        }

        /// <summary>
        /// Both branches strip '%' and parse the rest, so "5%" and "5" both give 5. Empty text
        /// returns 0 without a message.
        /// </summary>
        decimal GetLateFee()
        {

            decimal result = 0;
            if (txtLatefee.Text.Contains("%"))
            {
                var resLatefee = txtLatefee.Text.Replace("%", "");
                if (!string.IsNullOrEmpty(resLatefee) && !decimal.TryParse(resLatefee, out result))
                {
                    MessageBox.Show("Input string is not in correct form.");
                    txtLatefee.Text = "";
                    return 0;
                }
            }
            else
            {
                var resLatefee = txtLatefee.Text.Replace("%", "");
                if (!string.IsNullOrEmpty(resLatefee) && !decimal.TryParse(resLatefee, out result))
                {
                    MessageBox.Show("Input string is not in correct form.");
                    txtLatefee.Text = "";
                    return 0;
                }
            }

            return result;
        }

        private void txtLatefee_TextChanged(object sender, EventArgs e)
        {
            // The fields are cleared first so that values from an earlier edit do not remain when
            // the previous-pending box is now empty or invalid.
            decimal previousShiftPending = 0;
            _LateFee = 0;
            _Settlement = 0;
            _PreviousPending = 0;
            // Assign last bill payment values
            decimal finalPendingValue = _OldPendingValue;
            // Late fee and settlement count only when previous pending parses; otherwise the total
            // is just _OldPendingValue.
            if (!string.IsNullOrEmpty(txtPreviouspending.Text) && decimal.TryParse(txtPreviouspending.Text, out previousShiftPending))
            {
                previousShiftPending = previousShiftPending.Round();
                _LateFee = GetLateFee();
                _LateFee = _LateFee.Round();
                _Settlement = GetSettlement();
                _Settlement = _Settlement.Round();
                _PreviousPending = previousShiftPending;
                // For example, old 100, previous 50, late fee 5 and settlement -2 give 153. The
                // late fee is added as a plain amount even when typed with '%'.
                finalPendingValue = finalPendingValue + previousShiftPending + _LateFee + _Settlement;
            }
            txtPendingAmt.Text = finalPendingValue.ToString();

            // With an invoice loaded, the shown pending is the transaction's pending minus the
            // partial payment, for example 200 - 50 = 150. An unparsable partial payment counts as
            // 0, and a pending amount of zero or less shows an empty box.
            if (_trasaction != null && !string.IsNullOrEmpty(_trasaction.InvoiceNo))
            {
                decimal partialPayment = 0;
                decimal.TryParse(txtPartialPayment.Text, out partialPayment);
                decimal msa = _trasaction.PendingAmount - partialPayment;
                txtPendingAmt.Text = _trasaction.PendingAmount > 0 ? msa.ToString() : "";
            }
            #region Cleanup
            txtLatefee.Text = GeneralHelper.ZeroToEmpty(txtLatefee.Text);
            txtPreviouspending.Text = GeneralHelper.ZeroToEmpty(txtPreviouspending.Text);
            txtSettlement.Text = GeneralHelper.ZeroToEmpty(txtSettlement.Text);
            #endregion
        }
        private void btnDest_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var pathDest = folderBrowserDialog.SelectedPath;
                var reservedDrive = @"C:\";
                // Any selected path containing "C:\" is rejected, and the destination box keeps
                // its previous value.
                if (pathDest.Contains(reservedDrive))
                {
                    MessageBox.Show("Backup path should be other than C Drive");
                    return;
                }
                this.txtFilePathBackupDest.Text = pathDest;
            }
        }
        private void btnOrigin_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // Only .db3 and .mdf files are offered, starting in the shared public documents
            // folder.
            openFileDialog.Filter = "SQLite|*.db3|SQL|*.mdf";
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            openFileDialog.InitialDirectory = folderPath;
            openFileDialog.Title = "Please select file to upload.";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var pathOrigin = openFileDialog.FileName;
                this.txtFilePathBackupOrigin.Text = pathOrigin;
            }
        }
    }
}
