/*
 * Draws a header and footer onto each PDF page as iText finishes it, using the page size, font,
 * billed customer, service provider and global settings given at construction. OnEndPage picks a
 * layout from the page size and from whether an invoice-to block applies. It fills an absolutely
 * positioned table with the logo and company address, placed beside either the customer's billing
 * details or the provider's doctor details. That table is written just below the top edge with a
 * rule beneath it. A two-column footer with the registration number and branding text is then
 * written above a rule near the bottom. GetDirection and GetAlignment turn the direction flag into
 * iText constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using iTextSharp.text;
using iTextSharp.text.pdf;
using SELVAZO.CORE;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// Keeps every layout input from construction; each page end rebuilds the header and footer
    /// tables from these fields, so nothing carries over from one page to the next.
    /// </summary>
    public class HeaderFooter : PdfPageEventHelper
    {
        /// <summary>
        /// Font for every header and footer phrase except the line-break phrases and the
        /// single-space footer filler cells.
        /// </summary>
        private Font font;
        /// <summary>
        /// Page size from the caller; it selects the layout and logo scale and anchors the header
        /// positions, while the footer width comes from the document's own page size.
        /// </summary>
        private Rectangle pageSize;

        /// <summary>
        /// Billed customer; when null or an administrator, the invoice-to block is left out.
        /// </summary>
        private Customer _customer;
        /// <summary>
        /// Provider shown in place of the invoice-to block, but only for a non-product document
        /// whose provider is a doctor.
        /// </summary>
        private Customer _serviceProvidercustomer;
        private bool _bProduct;
        /// <summary>
        /// Prescription mode also hides the invoice-to block.
        /// </summary>
        private bool _bPrescription;
        GlobalSettings _GlobalSettings;
       
        public HeaderFooter(Rectangle _PazeSze, Font _font, Customer _Customer,Customer ServiceProvidercustomer, GlobalSettings _GlobalSet,bool bProduct,bool bIsPrescription=false)
        {
            _GlobalSettings = _GlobalSet;
            font = _font;
            pageSize = _PazeSze;
            _customer = _Customer;
            _serviceProvidercustomer = ServiceProvidercustomer;
            _bProduct = bProduct;
            _bPrescription = bIsPrescription;
        }

        /// <summary>
        /// Maps the direction flag to iText's run direction: true gives right-to-left and false
        /// gives left-to-right. This class always passes false.
        /// </summary>
        protected virtual int GetDirection(bool bLeft)
        {
            if (bLeft)
                return PdfWriter.RUN_DIRECTION_RTL;
            else
                return PdfWriter.RUN_DIRECTION_LTR;
        }

        /// <summary>
        /// Runs once per finished page and writes straight to the direct content, so the output
        /// lies over the page body without moving the document's flow. The header starts at the
        /// left margin, 10 points below the top edge. Its width is the page width minus twice the
        /// left margin.
        /// </summary>
        public override void OnEndPage(PdfWriter writer, iTextSharp.text.Document document)
        {
            base.OnEndPage(writer, document);

            var PageMarg = document.LeftMargin;

            // The direction flag stays false, so every table runs left-to-right and GetAlignment
            // gives left for normal and right for opposite.
            var bRTL = false;
            var fHText =10F;
           
            // A logo counts only when its bytes are non-null and non-empty.
            byte[] inputimg = _GlobalSettings.Logo;  
            Boolean hasImag = false;
            if(inputimg != null) {
                hasImag = !(inputimg.Length == 0);
            }
            var itable = new PdfPTable(hasImag ? 3 : 2);
            // The invoice-to block shows only for a non-null customer who is not an administrator,
            // outside prescription mode.
            var showInvoiceTo = true;
            var bIsSalesinvoice = false;
            if (_customer != null)
            {
                if (_customer.IsAdministrator || _bPrescription)
                {
                    itable = new PdfPTable(hasImag ? 2 : 1);
                    showInvoiceTo = false;
                }
            }
            else
            {
                showInvoiceTo = false;
            }

            // Logo scale factors are 1 by default, 0.6 on A6 and 0.5 on A7; they multiply the
            // configured logo size below.
            float LogoWidth = 1f;
            float LogoHeigth = 1f;
            if (pageSize == PageSize.A6)
            {
                LogoWidth = 0.6F;
                LogoHeigth = 0.6F;
            }
            if (pageSize == PageSize.A7)
            {
                LogoWidth = 0.5F;
                LogoHeigth = 0.5F;
            }
            float colWidth1;
            float colWidth3;
            PdfContentByte cb;
            // A4 and A6 get a two- or three-column header. Every other size falls to a single
            // centered address column and is handled as a sales invoice.
            if (pageSize == PageSize.A6 || pageSize == PageSize.A4)
            {
                if (showInvoiceTo)
                {
                    itable = new PdfPTable(3);
                    itable.RunDirection = GetDirection(bRTL);
                    itable.DefaultCell.Border = Rectangle.NO_BORDER;
                    // Three columns split the usable width 47/15/38, with the invoice-to label in
                    // the middle. On a 595-point-wide A4 page with a 36-point margin, the usable
                    // width of 523 gives 245.81, 78.45 and 198.74. Absolute total widths are
                    // needed because WriteSelectedRows places the table at a fixed position.
                    itable.SetWidths(new float[] { 0.47f, 0.15f, 0.38f });

                    colWidth1 = (pageSize.Width - PageMarg * 2) * (47f) / 100f;
                    colWidth3 = (pageSize.Width - PageMarg * 2) * (38f) / 100f;
                    var gap = (pageSize.Width - PageMarg * 2) * 15 / 100;
                    itable.WidthPercentage = 100;
                    itable.SetTotalWidth(new float[] { colWidth1, gap, colWidth3 });
                }
                else
                {
                    itable = new PdfPTable(2);
                    itable.RunDirection = GetDirection(bRTL);
                    itable.DefaultCell.Border = Rectangle.NO_BORDER;
                    // The absolute widths set just after this replace these relative ones, so each
                    // column ends up at half the usable width.
                    itable.SetWidths(new float[] { 0.55f, 0.45f });

                    colWidth1 = (pageSize.Width - PageMarg * 2) * (50f) / 100f;
                    colWidth3 = (pageSize.Width - PageMarg * 2) * (50f) / 100f;
                    itable.WidthPercentage = 100;
                    itable.SetTotalWidth(new float[] { colWidth1, colWidth3 });
                }
            }
            else
            {
                // A single column spans the whole usable width.
                itable = new PdfPTable(1);
                itable.RunDirection = GetDirection(bRTL);
                itable.DefaultCell.Border = Rectangle.NO_BORDER;
                itable.SetWidths(new float[] { 1f });

                colWidth1 = (pageSize.Width - PageMarg * 2) * (100f) / 100f;
                itable.WidthPercentage = 100;
                itable.SetTotalWidth(new float[] { colWidth1 });
                bIsSalesinvoice = true;
            }

            // Zero padding lets the inner table and the cells fill their columns.
            itable.DefaultCell.Padding = 0;
            itable.SpacingBefore = 10;

            // Target logo box in points: the configured size times the page-size factor.
            // ScaleToFit then shrinks the image to fit that box while keeping its aspect ratio.
            float logowidtIn = (float)_GlobalSettings.LogoWidth * LogoWidth;
            float LogoheigthIn = (float)_GlobalSettings.LogoHeight * LogoHeigth;
            if (bIsSalesinvoice == false)
            {
                List<string> lstAddrss = new List<string>();

                // The company address is trimmed and uppercased, and added only if something
                // remains.
                var strAddrs = _GlobalSettings.Company_Address.Trim().ToUpper();
                if (!string.IsNullOrEmpty(strAddrs))
                {
                    lstAddrss.Add(strAddrs.Trim());
                }

                iTextSharp.text.Image logoimg = null;
                if (hasImag){
                    logoimg = iTextSharp.text.Image.GetInstance(inputimg);
                    logoimg.Alignment = Element.ALIGN_LEFT;
                    logoimg.ScaleToFit(logowidtIn, LogoheigthIn);
                }

                // Inner table for the first column: the logo beside the address, or the address
                // alone when there is no logo.
                PdfPTable nested = new PdfPTable(hasImag ? 2 : 1);
                nested.RunDirection = GetDirection(bRTL);
                nested.DefaultCell.Border = Rectangle.NO_BORDER;
                nested.WidthPercentage = 100;
                // The logo column takes the logo box width as a share of the first column, and the
                // address takes the rest. A 100-point logo in a 245.81-point column gives about
                // 0.407 and 0.593.
                float logowPrtn = logowidtIn / colWidth1;
                float adressPrtn = (colWidth1 - logowidtIn) / colWidth1;

                if (hasImag)
                {
                    if (bRTL)
                        nested.SetWidths(new float[] { adressPrtn, logowPrtn });  
                    else
                        nested.SetWidths(new float[] { logowPrtn, adressPrtn });
                }
                else
                {
                    if (bRTL)
                        nested.SetWidths(new float[] { 1.0f });
                    else
                        nested.SetWidths(new float[] { 1.0f });
                }
              

                if (hasImag)
                {
                    PdfPCell logocell = new PdfPCell(logoimg);
                    logocell.HorizontalAlignment = (GetAlignment(bRTL, true));
                    logocell.Border = Rectangle.NO_BORDER;
                    nested.AddCell(logocell);
                }
                // Each address line is added as a phrase followed by a line break, all inside one
                // cell.
                PdfPCell clientName = new PdfPCell(new Phrase("", font));
                clientName.HorizontalAlignment = GetAlignment(false, false);
                clientName.Border = Rectangle.NO_BORDER;
                foreach (string item in lstAddrss)
                {
                    clientName.Phrase.Add(new Phrase(item.Trim().ToUpper(), font));
                    clientName.Phrase.Add(new Phrase(Environment.NewLine));
                }
                nested.AddCell(clientName);

                itable.AddCell(nested);

                if (showInvoiceTo)
                {
                    if (_customer != null)
                    {

                        // Middle column of the three-column layout: a centered label pointing to
                        // the billing details on its right.
                        PdfPCell  cellBillto = new PdfPCell(new Phrase("", font));
                        cellBillto.HorizontalAlignment = Element.ALIGN_CENTER;
                        cellBillto.Border = Rectangle.NO_BORDER;
                        if (_bPrescription)
                            cellBillto.Phrase.Add(new Phrase("", font));
                        else
                            cellBillto.Phrase.Add(new Phrase("INVOICE TO->", font));
                        itable.AddCell(cellBillto);
                    }
                }
                if (showInvoiceTo)
                {
                    var customer = _customer;

                    List<string> lstText = new List<string>();
                    if (customer != null)
                    {                        
                        Address custAdd = null;
                        // Only the first address in the customer's collection is printed.
                        if (customer.Adresses != null && customer.Adresses.Count > 0)
                        {
                            custAdd = customer.Adresses.ToList()[0];
                        }

                        if (!string.IsNullOrEmpty(customer.Name))
                            lstText.Add(customer.Name);
                        if (!string.IsNullOrEmpty(customer.CompanyName))
                            lstText.Add(customer.CompanyName);

                        if (custAdd != null)
                        {
                            if (!string.IsNullOrEmpty(custAdd.AddressLine))
                                lstText.Add(custAdd.AddressLine);
                            // Area, pin code and country share one line, with a label when earlier
                            // parts are missing. Area North, pin 12345 and country Xland give
                            // North-12345,XLAND. With no area the result is Pin:-12345,XLAND.
                            // Country alone gives Country:-Xland, which the cell later uppercases.
                            string location = "";
                            if (!string.IsNullOrEmpty(custAdd.Area))
                                location += (custAdd.Area);
                            if (!string.IsNullOrEmpty(custAdd.PinCode))
                                location = string.IsNullOrEmpty(location) ? "Pin:-" + custAdd.PinCode : location + "-" + custAdd.PinCode;
                            if (!string.IsNullOrEmpty(custAdd.Country))
                                location = string.IsNullOrEmpty(location) ? "Country:-" + custAdd.Country : location + "," + custAdd.Country.ToUpper();

                            if (!string.IsNullOrEmpty(location))
                                lstText.Add(location);
                        }

                        // One identifier is printed, chosen in the order GST number, then PAN,
                        // then shop registration, with the mobile appended as (M-number). The line
                        // is added even when all of these are empty, which leaves a blank line.
                        bool isGGst = false;
                        string strDoctor = "";
                        if (!string.IsNullOrEmpty(customer.GSTN))
                        {
                            isGGst = true;
                            strDoctor = "GST NO: " + customer.GSTN;
                        }
                        if (!string.IsNullOrEmpty(customer .PAN)&&!isGGst)
                        {
                            isGGst = true;
                            strDoctor = "PAN NO: " + customer.PAN;
                        }
                        if (!string.IsNullOrEmpty(customer.ShopRegistration ) && !isGGst)
                        {
                            strDoctor = "SHOP REG: " + customer.ShopRegistration;
                        }

                        if (!string.IsNullOrEmpty(customer.Mobile))
                            strDoctor = strDoctor + "(M-" + customer.Mobile + ")";

                        lstText.Add(strDoctor);
                    }

                    // The billing cell is right-aligned in the last column, and every line is
                    // uppercased and trimmed.
                    PdfPCell billto = new PdfPCell(new Phrase("", font));
                    billto.HorizontalAlignment = GetAlignment(false, true);
                    billto.Border = Rectangle.NO_BORDER;
                    foreach (string item in lstText)
                    {
                        billto.Phrase.Add(new Phrase(item.ToUpper().Trim(), font));
                        billto.Phrase.Add(new Phrase(Environment.NewLine));
                    }
                    itable.AddCell(billto);
                }
                else
                {
                    // Without the invoice-to block, the last column shows the service provider's
                    // details or stays empty.
                    List<string> lstText = new List<string>();

                    if (!_bProduct)
                    {
                        var customer = _serviceProvidercustomer;
                        if (customer != null && customer.IsDoctor)
                        {
                            if (!string.IsNullOrEmpty(customer.Name))
                                lstText.Add(customer.Name);

                            if (!string.IsNullOrEmpty(customer.Qualification))
                                lstText.Add(customer.Qualification);

                            if (!string.IsNullOrEmpty(customer.DoctorRegNo))
                                lstText.Add("Registration No:" + customer.DoctorRegNo);

                            // Email and mobile share a line joined by " | ", or the mobile stands
                            // alone when there is no email.
                            string strDoctor = customer.Email;
                            if (!string.IsNullOrEmpty(customer.Mobile))
                                strDoctor = string.IsNullOrEmpty(strDoctor) ? strDoctor + customer.Mobile : strDoctor + " | " + customer.Mobile;
                            if (!string.IsNullOrEmpty(strDoctor))
                                lstText.Add(strDoctor);
                        }
                    }

                    // The cell is added even when it is empty, so the row still gets both of its
                    // columns.
                    PdfPCell billdoctor = new PdfPCell(new Phrase("", font));
                    billdoctor.Padding = 0;
                    billdoctor.HorizontalAlignment = GetAlignment(false, true);
                    billdoctor.Border = Rectangle.NO_BORDER;
                    foreach (string item in lstText)
                    {
                        billdoctor.Phrase.Add(new Phrase(item.ToUpper().Trim(), font));
                        billdoctor.Phrase.Add(new Phrase(Environment.NewLine));
                    }
                    itable.AddCell(billdoctor);

                }
            }
            else
            {
                // Sales-invoice layout: only the uppercased company address, centered in the
                // single column, and no logo.
                PdfPCell cell = new PdfPCell(new Phrase(_GlobalSettings.Company_Address.ToUpper(), font));
                cell.Phrase.Add(new Phrase(Environment.NewLine));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                cell.Border = Rectangle.NO_BORDER;
                itable.AddCell(cell);
            }

            // Rows are written from the left margin, 10 points below the top edge.
            itable.WriteSelectedRows(0, itable.Rows.Count + 1, pageSize.GetLeft(PageMarg), pageSize.GetTop(fHText), writer.DirectContent);
            // The header height is the sum of the row heights, raised to at least 10 points, plus
            // the 10-point top gap and 1 more. This gives how far below the top edge the separator
            // rule goes: rows totalling 60 put the rule 71 points down.
            float currentRow = itable.GetRowHeight(0);
            for (int j = 1; j <= itable.Rows.Count + 1; j++)
                currentRow += itable.GetRowHeight(j);
            if (currentRow < 10)
                currentRow = 10f;
            currentRow = currentRow + fHText + 1; ;

            cb = writer.DirectContent;
            cb.MoveTo(pageSize.GetLeft(PageMarg), pageSize.GetTop(currentRow));
            cb.LineTo(pageSize.GetRight(PageMarg), pageSize.GetTop(currentRow));
            cb.Stroke();

            // Left footer text is the registration number with its label, or empty when none is
            // set.
            var rtext = "";
            if (!string.IsNullOrEmpty(_GlobalSettings.CIN))
            {
                rtext = "CIN/REG NO/GST-" + _GlobalSettings.CIN;
            }
 
            // Right footer text is three branding lines, dropped entirely when the settings ask
            // for their removal.
            var strFooter = "SELVAZO Accounting Software"+Environment.NewLine+
                "Helping Small Businesses"+Environment.NewLine+
                "www.selvazo.example";
            if (_GlobalSettings.RemoveSelvazoLogo)
            {
                strFooter = "";
            }

            {
                strFooter =strFooter.ToUpper().Trim();
                rtext = rtext.ToUpper().Trim();

                if (!string.IsNullOrEmpty(rtext) || !string.IsNullOrEmpty(strFooter))
                {
                    // Both texts are split on line breaks with empty pieces dropped, so each side
                    // can hold several lines.
                    List<string> lstFooter = string.IsNullOrEmpty(rtext ) ? new List<string>() : rtext.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    List<string> lstFooterRight = string.IsNullOrEmpty(strFooter ) ? new List<string>() : strFooter.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();


                    if (lstFooter.Count > 0 || lstFooterRight.Count>0)
                    {
                        // The footer rule sits 20 points above the bottom edge plus 5 points for
                        // each line of the taller side. Three branding lines beside one
                        // registration line put it 35 points up, and the footer table's top edge
                        // sits at the same height.
                        int linePos = Math.Max(lstFooter.Count, lstFooterRight.Count) * 5;
                        cb = writer.DirectContent;
                        cb.MoveTo(pageSize.GetLeft(15), pageSize.GetBottom(20) + linePos);
                        cb.LineTo(pageSize.GetRight(15), pageSize.GetBottom(20) + linePos);
                        cb.Stroke();

                        // The footer width is the page width minus both margins, split evenly into
                        // two columns.
                        float ttlwidx = document.PageSize.Width - document.RightMargin - document.LeftMargin;

                        PdfPTable headertable = new PdfPTable(2);
                        headertable.WidthPercentage = 100;
                        headertable.SetTotalWidth(new float[] { ttlwidx /2, ttlwidx /2});
                        headertable.RunDirection = GetDirection(bRTL);

                        if (lstFooter.Count > 0)
                        {
                            PdfPCell captionCell = new PdfPCell(new Phrase());
                            captionCell.Border = Rectangle.NO_BORDER;
                            // Registration text is left-aligned in the left column.
                            captionCell.HorizontalAlignment = GetAlignment(bRTL);

                            foreach (var item in lstFooter)
                            {
                                captionCell.Phrase.Add(new Phrase(item, font));
                                captionCell.Phrase.Add(new Phrase(Environment.NewLine));
                            }
                            headertable.AddCell(captionCell);
                        }
                        else
                        {
                            // A single-space filler keeps the two-column row complete when this
                            // side has no text.
                            PdfPCell captionCell = new PdfPCell(new Phrase(" "));
                            captionCell.Border = Rectangle.NO_BORDER;
                            headertable.AddCell(captionCell);
                        }
                        if (lstFooterRight.Count > 0)
                        {
                            PdfPCell captionCell = new PdfPCell(new Phrase());
                            captionCell.Border = Rectangle.NO_BORDER;
                            // Branding lines are right-aligned, on the side opposite the
                            // registration text.
                            captionCell.HorizontalAlignment = GetAlignment(bRTL, true);

                            foreach (var item in lstFooterRight)
                            {
                                captionCell.Phrase.Add(new Phrase(item, font));
                                captionCell.Phrase.Add(new Phrase(Environment.NewLine));
                            }
                            headertable.AddCell(captionCell);
                        }
                        else
                        {
                            PdfPCell captionCell = new PdfPCell(new Phrase(" "));
                            captionCell.Border = Rectangle.NO_BORDER;
                            headertable.AddCell(captionCell);
                        }

                        

                        // The table is drawn 25 points from the left edge, with its top on the
                        // footer rule.
                        headertable.WriteSelectedRows(0, -1, pageSize.GetLeft(25), pageSize.GetBottom(20) + linePos, cb);


                    }

                }
            }
        }

        /// <summary>
        /// Gives the start-side alignment for the direction, or the far side when isOpposite is
        /// set. Left-to-right gives left, or right when opposite; right-to-left reverses both.
        /// </summary>
        protected virtual int GetAlignment(bool bRtl, bool isOpposite=false) {
            if(!isOpposite) {
                if(!bRtl)
                    return iTextSharp.text.Element.ALIGN_LEFT;
                else
                    return iTextSharp.text.Element.ALIGN_RIGHT;
            }

            if(!bRtl)
                return iTextSharp.text.Element.ALIGN_RIGHT;
            else
                return iTextSharp.text.Element.ALIGN_LEFT;
        }
    }
}
