/*
 * Builds PDF documents with iTextSharp (invoices and debit or credit notes, a pay slip, discharge
 * summaries and prescriptions, and letters from templates) and stamps a text or logo watermark
 * onto existing PDF files. Layout choices come from the one GlobalSettings given to the
 * constructor, read through GetPageSize, GetDocument, GetFont and GetRowFactor each time a method
 * runs. Each of the four invoice printers first calls MaxRowWidth to lay out a throwaway item
 * table and measure its rows. It then writes a title block, an item table padded with filler rows
 * sized from those measurements, a barcode from SetLogoSize and a totals table into the caller's
 * stream. RealInvoiceNo decides which number a barcode carries, and ConvertNumbertoWords spells
 * the final total. Methods that attach HeaderFooter do so before Document.Open, and each Print,
 * Salary_Slip, DischargeTickt and PrintLetter method ends with Document.Close, which completes the
 * PDF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;


using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using SELVAZO.CORE;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// The virtual members are the override points: the page geometry helpers, fonts, direction,
    /// alignment, row measuring and every document printer. A subclass can change margins or page
    /// size in one helper, and every printer that calls that helper picks up the change through
    /// virtual dispatch. The watermark methods, SetLogoSize, ConvertNumbertoWords, stringToStream
    /// and RealInvoiceNo are not virtual.
    /// </summary>
    public class PdfService : IPdfService
    {
        #region Print Transaction Receipt

        /// <summary>
        /// Set once in the constructor and never reassigned. Page-size flags, the font-size key
        /// Var4, watermark text, logo bytes, the QR switch, store location, culture name and
        /// company details are all read from this object at the moment each method runs.
        /// </summary>
        private GlobalSettings _globalSetting;
        /// <summary>
        /// The reference is stored without any check. A null settings object is accepted here and
        /// only fails when a method first reads one of its members, for example GetPageSize(false)
        /// reading IsA4.
        /// </summary>
        public PdfService(GlobalSettings _globalSeting)
        {
            _globalSetting = _globalSeting;
        }
        /// <summary>
        /// Builds a new Font on every call, so a caller may change its Size, as the GST printers
        /// do, without affecting any other document. The point size comes from GeneralHelper keyed
        /// by the settings' Var4, using the prescription table when bPrescription is true and the
        /// normal table otherwise.
        /// </summary>
        protected virtual iTextSharp.text.Font GetFont(Rectangle Rc, GlobalSettings _gsettings, bool bPrescription = false)
        {
            float fSize = 8;
            if (bPrescription)
            {
                fSize = GeneralHelper.FontSizePrescription(_gsettings.Var4);
            }
            else
            {
                fSize = GeneralHelper.FontSize(_gsettings.Var4);
            }

            // Application.ExecutablePath is the WinForms path of the running program, so the
            // TrueType file is looked for beside the executable and not in the current working
            // directory. The path is joined with a Windows backslash.
            string fontpath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\FreeSerif.ttf";
            BaseFont bf = null;
            if (System.IO.File.Exists(fontpath))
            {
                // IDENTITY_H with embedding turned on writes the FreeSerif glyphs into the PDF
                // itself. Text outside the Western single-byte code page, such as accented or
                // non-Latin names, can then print on machines that do not have the font installed.
                bf = BaseFont.CreateFont(fontpath, BaseFont.IDENTITY_H, true);
            }
            else
            {
                // This is the fallback when the font file is absent: the built-in Times-Roman with
                // CP1252 encoding. Only characters of that single-byte code page can be shown in
                // this case.
                bf = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, true);
            }

            if (Rc == iTextSharp.text.PageSize.A6)
            {
                return new iTextSharp.text.Font(bf, fSize, iTextSharp.text.Font.NORMAL);
            }
            if (Rc == iTextSharp.text.PageSize.A7)
            {
                return new iTextSharp.text.Font(bf, fSize, iTextSharp.text.Font.NORMAL);
            }
            return new iTextSharp.text.Font(bf, fSize, iTextSharp.text.Font.NORMAL);
        }

        /// <summary>
        /// Returns the fraction of the page height that the item table and its filler rows may
        /// fill; the invoice printers multiply it by the page height before subtracting the
        /// measured rows. On A4 (842 points tall) 0.6 gives 505.2 points, on A6 (420 tall) 0.40
        /// gives 168, and on A7 (297 tall) 0.35 gives about 104.
        /// </summary>
        protected virtual double GetRowFactor(Rectangle Rc)
        {
            // The rectangle is compared against the static PageSize instances that GetPageSize
            // hands out. Any rectangle that does not match A6 or A7 gets the default factor of
            // 0.6.
            if (Rc == iTextSharp.text.PageSize.A6)
            {
                return 0.40;
            }
            if (Rc == iTextSharp.text.PageSize.A7)
            {
                return 0.35;
            }
            return 0.6;
        }
        /// <summary>
        /// Margins are given as left, right, top and bottom, in points. A4 leaves 595 − 25 − 25 =
        /// 545 points of text width and starts content 80 points below the top edge. A6 leaves 297
        /// − 30 = 267 points of width and A7 leaves 210 − 30 = 180.
        /// </summary>
        protected virtual Document GetDocument(Rectangle Rc)
        {
            if (Rc == iTextSharp.text.PageSize.A6)
            {
                return new Document(Rc, 15, 15, 55, 55);
            }
            if (Rc == iTextSharp.text.PageSize.A7)
            {
                return new Document(Rc, 15, 15, 40, 40);
            }

            return new Document(Rc, 25, 25, 80, 65);


        }
        /// <summary>
        /// Copies every page of the source PDF into targetFilePath and writes the settings'
        /// WaterMarkText in light grey behind each page's content, centred and tilted along the
        /// diagonal from bottom left to top right. The outer try catches and discards every
        /// exception. A missing source, an unreadable PDF or a locked target therefore gives the
        /// caller no signal and can leave the target empty or partly written.
        /// </summary>
        public void AddTextWatermark(string sourceFilePath, string targetFilePath, bool bPrescription=false)
        {
            try
            {

                // Placement uses the page size from the settings, or A4 whenever bPrescription is
                // true, not the size of the pages in the source file. The text is centred only
                // when the two sizes agree.
                Rectangle _pageSize = GetPageSize(bPrescription);

                PdfReader pdfReader = new PdfReader(sourceFilePath);
                PdfStamper pdfStamper = new PdfStamper(pdfReader,
                                            new FileStream(targetFilePath,
                                                           FileMode.Create));

                // i counts from 0, while PdfStamper numbers pages from 1, hence GetUnderContent(i
                // + 1).
                for (int i = 0; i < pdfReader.NumberOfPages; i++)
                {

                    // Font size: prescriptions always use 30. Otherwise each page-size flag that
                    // is set overwrites the value in turn, so when several flags are true the A7
                    // size of 5 wins. With no flag set the size stays 0.
                    float fSize = 0;
                    if (bPrescription)
                    {
                        fSize = 30;
                    }
                    else        
                    {
                        if (_globalSetting.IsA4)
                        {
                            fSize = 30;
                        }
                        if (_globalSetting.IsA6)
                        {
                            fSize = 10;
                        }
                        if (_globalSetting.IsA7)
                        {
                            fSize = 5;
                        }
                    }
                    String Watermark = _globalSetting.WaterMarkText;
                    float fWidth = (string.IsNullOrEmpty(Watermark) ? 0 : Watermark.Length) * fSize * 3 / 10;
                    float fOpacity = 1;
                    // f is the angle of the page diagonal, atan(height / width). On A4, atan(842 /
                    // 595) is about 0.956 radians, roughly 54.8 degrees.
                    float f = (float)Math.Atan(_pageSize.Height * fOpacity / _pageSize.Width);
                    // g is half the diagonal length, so (g·cos f, g·sin f) is the point halfway
                    // along the diagonal, which is the page centre. On A4, g ≈ 515.5 and the point
                    // works out to (297.5, 421), half the width and half the height.
                    float g = (float)(Math.Sqrt(Math.Pow(_pageSize.Width, 2) + Math.Pow(_pageSize.Height * fOpacity, 2)) / 2);
                    float X = (float)(g * Math.Cos(f));
                    float Y = (float)(g * Math.Sin(f));
                    float XX = X;
                    float YY = Y;
                    try
                    {

                        PdfContentByte waterMark;
                        // Under-content is painted before the page's own content, so the watermark
                        // sits behind the existing text and images instead of covering them.
                        waterMark = pdfStamper.GetUnderContent(i + 1);
                        // Helvetica with CP1252 is a built-in font, so the watermark text is
                        // limited to that code page whatever font the page body uses.
                        BaseFont watermarkFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, true);
                        waterMark.BeginText();
                        waterMark.SetColorFill(BaseColor.LightGray);
                        waterMark.SetFontAndSize(watermarkFont, fSize);
                        // Centre alignment puts the middle of the string on the computed point.
                        // The last argument converts f to degrees, about 54.8 on A4, which is the
                        // unit iText expects for the rotation.
                        waterMark.ShowTextAligned(Element.ALIGN_CENTER, Watermark, XX, YY,
                                                        (float)(f * 180 / 3.14));
                        waterMark.EndText();
                    }
                    catch (Exception ex)
                    {
                        // A failure on one page is written to standard error and the loop moves on
                        // to the next page, so later pages can still receive the watermark.
                        System.Console.Error.WriteLine(ex.Message);
                    }
                }

                // Closing the stamper is the step that writes the new PDF to the target stream. An
                // exception before this point leaves the output unfinished.
                pdfStamper.Close();
            }
            catch
            { }
        }
        /// <summary>
        /// Draws the settings' logo, scaled to the page size and kept in proportion, centred under
        /// the content of every page of the source, and writes the result to targetFilePath. When
        /// Logo is null or empty, the pages are copied without any image. Exceptions are caught and
        /// discarded, as in AddTextWatermark.
        /// </summary>
        public void AddImageWatermark(string sourceFilePath, string targetFilePath)
        {
            try
            {
                // The centre is taken from the settings' page size. Unlike the text watermark,
                // this method never forces A4.
                Rectangle _pageSize = GetPageSize(false);
                byte[] LogoImg = _globalSetting.Logo;
                PdfReader pdfReader = new PdfReader(sourceFilePath);
                PdfStamper pdfStamper = new PdfStamper(pdfReader,
                                            new FileStream(targetFilePath,
                                                           FileMode.Create));

                if (LogoImg != null && LogoImg.Length >0)
                {
                    iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(LogoImg);
                    // fRatio is height over width. A 400 by 100 logo gives 0.25, so on A4, where
                    // the width is 200, the drawn height is 50.
                    float fRatio = (float)image.Height / image.Width;

                    // As with the text watermark font, each set flag overwrites the width in turn,
                    // so A7 (75) wins when several flags are true. Without any flag the width
                    // stays 200.
                    float Width = 200;
                    if (_globalSetting.IsA4)
                    {
                        Width = 200;
                    }
                    if (_globalSetting.IsA6)
                    {
                        Width = 100;
                    }
                    if (_globalSetting.IsA7)
                    {
                        Width = 75;
                    }
                    float height = Width * fRatio;
                    image.ScaleToFit(Width, height);
                    // Places the lower-left corner so that the image centre meets the page centre.
                    // On A4 with the 200 by 50 example this is (297.5 − 100, 421 − 25) = (197.5,
                    // 396).
                    image.SetAbsolutePosition(_pageSize.Width / 2 - Width / 2, _pageSize.Height / 2 - height / 2);

                    // A single Image object, already scaled and positioned, is placed at the same
                    // absolute spot on every page.
                    for (int i = 0; i < pdfReader.NumberOfPages; i++)
                    {
                        PdfContentByte waterMark;
                        waterMark = pdfStamper.GetUnderContent(i + 1);
                        waterMark.AddImage(image);
                    }

                }
                pdfStamper.Close();
            }
            catch
            { }
        }
        /// <summary>
        /// Maps the right-to-left flag onto iText's run-direction constants for a table's
        /// RunDirection. false gives left-to-right.
        /// </summary>
        protected virtual int GetDirection(bool bRtl = false)
        {
            if (!bRtl)
            {
                return (int)PdfWriter.RUN_DIRECTION_LTR;
            }
            return (int)PdfWriter.RUN_DIRECTION_RTL;
        }
        /// <summary>
        /// Returns the leading edge for the text direction, or the trailing edge when isOpposite is
        /// set. Left-to-right gives left, or right when opposite; right-to-left gives right, or
        /// left when opposite.
        /// </summary>
        protected virtual int GetAlignment(bool bRtl, bool isOpposite = false)
        {
            if (!isOpposite)
            {
                if (!bRtl)
                {
                    return Element.ALIGN_LEFT;
                }
                return Element.ALIGN_RIGHT;
            }
            if (!bRtl)
            {
                return Element.ALIGN_RIGHT;
            }
            return Element.ALIGN_LEFT;
        }
        /// <summary>
        /// A caller passing true gets A4 without the settings being read at all. Otherwise the
        /// flags are tested in the order A4, A6, A7 and the first true one wins, which is the
        /// reverse of the watermark methods where the last set flag wins. With no flag set the
        /// default is A4.
        /// </summary>
        public virtual Rectangle GetPageSize(bool bGst=false)
        {
            if (bGst)
            {
                return iTextSharp.text.PageSize.A4;
            }
            if (_globalSetting.IsA4)
            {
                return iTextSharp.text.PageSize.A4;
            }
            if (_globalSetting.IsA6)
            {
                return iTextSharp.text.PageSize.A6;
            }
            if (_globalSetting.IsA7)
            {
                return iTextSharp.text.PageSize.A7;
            }

            return iTextSharp.text.PageSize.A4;
            
        }
        /// <summary>
        /// Lays out a provisional item table in the configured page size and font. The tallest and
        /// shortest cell heights and the summed row heights come back through the ref parameters,
        /// and the print methods use them to size their filler rows. The pages are written into a
        /// scratch memory stream, and a null stream throws here before the caller's own check.
        /// </summary>
        public virtual void MaxRowWidth(ref float fMinHeigh, ref float fMaxHeight, ref float fHeightUsed, Stream stream, Transaction _Transaction, bool bGst = false, int languageId = 0)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            int direct = 0;
            // The measuring page and font follow bGst the way a printer would: A4 with a 7.5-point
            // font when true, otherwise the settings' page size and font size.
            Rectangle Rc = GetPageSize(bGst);
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting);
            if (bGst)
            {
                font.Size = 7.5f;
            }
            Document document = GetDocument(Rc);
            // The PdfWriter writes into a private MemoryStream that nothing reads. The document
            // exists only so the tables can be added and laid out on a page.
            PdfWriter writer = PdfWriter.GetInstance(document, new MemoryStream());
            // The scratch document also gets a HeaderFooter page event, built with no customer and
            // no operator and with the service flag set to true.
            HeaderFooter _Header = new HeaderFooter(Rc, font, null, null, _globalSetting, true, false);
            writer.PageEvent = _Header;
            document.Open();
            PdfPTable _table1 = new PdfPTable(1);
            _table1.WidthPercentage = 100;
           
            PdfPTable _tabletitle = new PdfPTable(1);
            _tabletitle.WidthPercentage = 100;
            // DateTime.Now.Date.ToString() uses the current culture and keeps a midnight time
            // part, so the DATE line shows a date followed by a zero time.
            string _date = DateTime.Now.Date.ToString();
            string _vouherNo = RealInvoiceNo(_Transaction).ToString().ToUpper();

            PdfPCell _cell_title = new PdfPCell(new Phrase("INVOICE SUMMARY", font));
            _cell_title.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cell_title.Phrase.Add(new Phrase("Date : " + _date, font));
            _cell_title.HorizontalAlignment = Element.ALIGN_CENTER;
            _cell_title.Border = 0;
            _cell_title.PaddingBottom = 10;
            _tabletitle.AddCell(_cell_title);
            document.Add(_tabletitle);

            List<OrderItems> _items = _Transaction.OrderItems.ToList();

            // Six relative widths that sum to 1.0; iText scales them to the table's full width.
            PdfPTable _tableItems = new PdfPTable(6);
            _tableItems.WidthPercentage = 100;
            if (direct != 0)
            {
                _tableItems.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                _tableItems.SetWidths(new float[] { 0.15f, 0.15f, 0.15f, 0.15f, 0.25f, 0.15f });
            }
            else
            {
                _tableItems.SetWidths(new float[] { 0.15f, 0.25f, 0.15f, 0.15f, 0.15f, 0.15f });
            }

            PdfPCell _celSlNo = new PdfPCell(new Phrase("SNo.", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableItems.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Name", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableItems.AddCell(_celSlNo);

            _celSlNo = new PdfPCell(new Phrase("Unit Cost", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableItems.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Tax", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableItems.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Qty", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableItems.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Total", font))
            {
                Border = 0,
                BackgroundColor = BaseColor.LightGray,
                HorizontalAlignment = Element.ALIGN_CENTER
            };
            _tableItems.AddCell(_celSlNo);
            decimal wta = 0;
            decimal wtp = 0;
            decimal wtg = 0;
            int iRow = 0;
            int j = 1;
            for (int i = 0; i < _items.Count; i++)
            {
                OrderItems _itm = _items[i];
                // Builds the tax text shown under the item name. With HSN set, the list starts as
                // "HSN - code" followed by ", ", or "SAC - code" for a Service item. The first
                // slot's rate adds no separator of its own, so it either starts the list or
                // follows that prefix, and every later entry is preceded by ",". For example, HSN
                // 3401 with a Tax1 named CGST and a Tax2 named SGST at 9 each gives "HSN - 3401,
                // CGST@9%,SGST@9%", with each rate written as GeneralHelper.Round renders it.
                string Taxes = "";
                if (!string.IsNullOrEmpty(_itm.HSN))
                {
                    Taxes = "HSN - " + _itm.HSN;
                    if (_itm.eServiceId == eServiceType.Service)
                    {
                        Taxes = "SAC - " + _itm.HSN;
                    }
                }
                if (!string.IsNullOrEmpty(Taxes))
                {
                    Taxes = Taxes + ", ";
                }
                if (_itm.Percent1 > 0)
                {
                    Taxes = Taxes + _itm.Tax1TypeName + "@" + GeneralHelper.Round(_itm.Percent1).ToString() + "%";
                }
                // Each cess and each later-slot rate is appended only when it is positive, in a
                // fixed order: slot 1 rate, its two cesses, slot 2 rate, its two cesses, and so on
                // through slot 4.
                if (_itm.Tax1Cess1 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax1Cess1Name + "@" + GeneralHelper.Round(_itm.Tax1Cess1).ToString() + "%";
                }
                if (_itm.Tax1Cess2 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax1Cess2Name + "@" + GeneralHelper.Round(_itm.Tax1Cess2).ToString() + "%";
                }
                if (_itm.Percent2 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax2TypeName + "@" + GeneralHelper.Round(_itm.Percent2).ToString() + "%";
                }
                if (_itm.Tax2Cess1 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax2Cess1Name + "@" + GeneralHelper.Round(_itm.Tax2Cess1).ToString() + "%";
                }
                if (_itm.Tax2Cess2 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax2Cess2Name + "@" + GeneralHelper.Round(_itm.Tax2Cess2).ToString() + "%";
                }
                if (_itm.Percent3 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax3TypeName + "@" + GeneralHelper.Round(_itm.Percent3).ToString() + "%";
                }
                if (_itm.Tax3Cess1 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax3Cess1Name + "@" + GeneralHelper.Round(_itm.Tax3Cess1).ToString() + "%";
                }
                if (_itm.Tax3Cess2 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax3Cess2Name + "@" + GeneralHelper.Round(_itm.Tax3Cess2).ToString() + "%";
                }
                if (_itm.Percent4 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax4TypeName + "@" + GeneralHelper.Round(_itm.Percent4).ToString() + "%";
                }
                if (_itm.Tax4Cess1 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax4Cess1Name + "@" + GeneralHelper.Round(_itm.Tax4Cess1).ToString() + "%";
                }
                if (_itm.Tax4Cess2 > 0)
                {
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ",";
                    }
                    Taxes = Taxes + _itm.Tax4Cess2Name + "@" + GeneralHelper.Round(_itm.Tax4Cess2).ToString() + "%";
                }
                // The item name goes on the first line and the upper-cased tax list on the second.
                // The line break is added even when the tax list is empty. ServiceName must be
                // non-null, or ToString throws.
                Taxes = _itm.ServiceName.ToString() + System.Environment.NewLine + (string.IsNullOrEmpty(Taxes.ToUpper()) ? "" : Taxes.ToUpper());

                // j is the printed serial number; it starts at 1 and advances once per item.
                _celSlNo = new PdfPCell(new Phrase(j.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableItems.AddCell(_celSlNo);
                j = j + 1;
                _celSlNo = new PdfPCell(new Phrase(Taxes, font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableItems.AddCell(_celSlNo);
                // The Unit Cost, Tax and Qty cells show UP, UTA and Quantity exactly as their
                // ToString renders them.
                _celSlNo = new PdfPCell(new Phrase(_itm.UP.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableItems.AddCell(_celSlNo);
                _celSlNo = new PdfPCell(new Phrase(_itm.UTA.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableItems.AddCell(_celSlNo);
                _celSlNo = new PdfPCell(new Phrase(_itm.Quantity.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableItems.AddCell(_celSlNo);
                decimal wtd;
                wtd = 0;
                wta = wta + _itm.UTA;
                wtp = wtp + _itm.UP;
                wtg = wtg + _itm.TP;
                _celSlNo = new PdfPCell(new Phrase(wtd.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableItems.AddCell(_celSlNo);
                iRow = iRow + 1;
            }

            // Adding the table lays it out on the scratch page. The height loop below then reads
            // the same table object.
            document.Add(_tableItems);

            // The minimum is seeded high so that the first real cell height replaces it through
            // Math.Min.
            fMinHeigh = 100000;
            // For each row, fMaxHeight and fMinHeigh track the tallest and shortest cell seen so
            // far, and fh ends as the height of the row's last cell; that last-cell height is what
            // gets added to fHeightUsed. The ref values accumulate onto whatever the caller passed
            // in, and every printer here starts them at 0.
            foreach (PdfPRow _row in _tableItems.Rows)
            {
                float fh = 0;
                // GetCells holds one slot per column. A cell spanning several columns would leave
                // null slots here; no cell in this table spans.
                foreach (PdfPCell cell in _row.GetCells())
                {
                    foreach (PdfPCell cell2 in _row.GetCells())
                    {
                        fMaxHeight = Math.Max(cell.Height, fMaxHeight);
                        fMinHeigh = Math.Min(cell.Height, fMinHeigh);
                        fh = cell.Height;
                    }
                }
                fHeightUsed = fHeightUsed + fh;
            }

            if (fMinHeigh > 100000)
            {
                fMinHeigh = 0;
            }
        }
        /// <summary>
        /// Renders refNo as a barcode image through GenBarCode, a QR code when IsQrCode is set, and
        /// scales it into Logobar. The return value reports whether a non-empty image was produced.
        /// When the generator returns null, Logobar keeps whatever the caller passed in and the
        /// method returns false.
        /// </summary>
        public Boolean SetLogoSize(string refNo, ref iTextSharp.text.Image Logobar)
        {
            byte[] _barCodeByte;
            _barCodeByte = GenBarCode.CreateBarCodeImageByte(refNo, _globalSetting.IsQrCode);
            if (_barCodeByte != null)
            {
                Logobar = iTextSharp.text.Image.GetInstance(_barCodeByte);
                // ScaleToFit keeps the aspect ratio, so the box is only a limit. A 200 by 100
                // linear code fits 60 by 20 at scale 0.2 and comes out 40 by 20, while a square QR
                // code fills the full 50 by 50.
                if (_globalSetting.IsQrCode)
                {
                    Logobar.ScaleToFit(50, 50);
                }
                else
                {
                    Logobar.ScaleToFit(60, 20);
                }
            }
            if (_barCodeByte != null && _barCodeByte.Length > 0)
            {
                return true;
            }
            return false;
           
        }
        /// <summary>
        /// Prints a debit or credit note on the configured page size. The output has a centred
        /// title block with the note number, the referenced InvoiceNo and the reason, then a
        /// six-column item table padded with filler rows and the customer's name and email. A
        /// barcode of RealInvoiceNo sits beside the tax, cess and total sums, followed by the total
        /// in words.
        /// </summary>
        public virtual void PrintInvoiceDebitCredit(Transaction _Transaction, ref CustomerServices _customerServices, Stream stream, int languageId = 0)
        {
            float fMinHeigh = 0;
            float fMaxHeight = 0;
            float fHeightUsed = 0;
            // The three measured values are used only by the filler-row count that follows the
            // item loop.
            MaxRowWidth(ref fMinHeigh, ref fMaxHeight, ref fHeightUsed, stream, _Transaction, false, languageId);


            if (stream == null)
                throw new ArgumentNullException("stream");
            List<OrderItems> _items = _Transaction.OrderItems.ToList();

            // Only the first item is examined, because both branches break. A first Product, or an
            // empty list, leaves the flag true and the operator id empty. Any other first item
            // sets the flag false and uses that item's ProviderGuid as the operator to look up.
            bool _isServiceType = true;
            string sCustOperator = "";
            foreach (OrderItems itm in _items)
            {
                if (itm.eServiceId == eServiceType.Product)
                {
                    _isServiceType = true;
                    break;
                }
                else
                {
                    _isServiceType = false;
                    sCustOperator = itm.ProviderGuid.ToString();
                    break;
                }
            }
            // Three lookups are made: the customer, the operator chosen from the first item
            // (looked up with an empty id when there is none), and the transaction's own operator,
            // which is only used in the comparison below. That comparison dereferences both the
            // customer and the transaction-operator results, so both lookups must return a record.
            Customer _customer = _customerServices.GetCustomerBasic(_Transaction.CustomerGuid.ToString());
            Customer _operator = _customerServices.GetCustomerBasic(sCustOperator);
            Customer _operator2 = _customerServices.GetCustomerBasic(_Transaction.OperatorGuid.ToString());

            // do not print the customer when it is the operator
            if (_customer.CustomerGuid == _operator2.CustomerGuid)
            {
                // Clearing the customer also means HeaderFooter below receives null and the name
                // and email block after the item table is skipped.
                _customer = null;
            }
            int direct = 0;
            Rectangle Rc = GetPageSize(false);
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting);
            Document document = GetDocument(Rc);
            // PdfWriter writes into the caller's stream, and the PDF is only complete once
            // Document.Close runs. By default iText's writer also closes that stream, so a
            // MemoryStream must be read with ToArray afterwards.
            PdfWriter writer = PdfWriter.GetInstance(document, stream);
            HeaderFooter _Header = new HeaderFooter(Rc, font, _customer, _operator, _globalSetting, _isServiceType, false);
            // The page event is attached before Open so that it sees the document opening and the
            // start of the first page.
            writer.PageEvent = _Header;
            document.Open();
            PdfPTable _table1 = new PdfPTable(1);
            _table1.WidthPercentage = 100;
            //-------------body-------------
            PdfPTable _tabletitle = new PdfPTable(1);
            _tabletitle.WidthPercentage = 100;
            string _date = DateTime.Now.Date.ToString();

            // The title is one cell whose phrase grows line by line, with numbers and texts
            // upper-cased. DCInvoiceNo, InvoiceNo and ROI must be non-null because ToString is
            // called on them. The POS and AdditionalNote lines appear only when those values are
            // non-empty.
            PdfPCell _cellTitle = new PdfPCell(new Phrase("INVOICE SUMMARY", font));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase("DATE : " + _date.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase("INVOICE NO :" + _Transaction.DCInvoiceNo.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase("ORIGINAL INVOICE NO :" + _Transaction.InvoiceNo.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase("REASON OF DEBIT/CREDIT :" + _Transaction.ROI.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            if (!string.IsNullOrEmpty(_Transaction.POS))
            {
                _cellTitle.Phrase.Add(new Phrase("(POS :" + _Transaction.POS.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (!string.IsNullOrEmpty(_Transaction.AdditionalNote))
            {
                _cellTitle.Phrase.Add(new Phrase("(NOTE :" + _Transaction.AdditionalNote.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            _cellTitle.Border = 0;
            _cellTitle.PaddingBottom = 10;
            _tabletitle.AddCell(_cellTitle);
            document.Add(_tabletitle);

            // Six columns whose relative widths sum to 1.0: 0.075 + 0.375 + 4 × 0.1375.
            PdfPTable _tableHead = new PdfPTable(6);
            _tableHead.WidthPercentage = 100;
            if (direct != 0)
            {
                _tableHead.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                _tableHead.SetWidths(new float[] { 0.1375f,0.1375f,0.1375f,0.1375f, 0.375f, 0.075f });
            }
            else
            {
                _tableHead.SetWidths(new float[] { 0.075f, 0.375f, 0.1375f, 0.1375f, 0.1375f, 0.1375f });
            }
            // Header
            PdfPCell _celSlNo = new PdfPCell(new Phrase("SNo.", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Name", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);

            _celSlNo = new PdfPCell(new Phrase("Taxable value", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Tax", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Cess", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Total", font))
            {
                Border = 0,
                BackgroundColor = BaseColor.LightGray,
                HorizontalAlignment = Element.ALIGN_CENTER
            };
            _tableHead.AddCell(_celSlNo);


            // Running sums for the totals table: wta adds TTA (the Tax column), wtc adds GSTCess,
            // and wtg adds TP, which is also printed as each row's Total.
            decimal wta = 0;
            decimal wtc = 0;
            decimal wtg = 0;
            int iRow = 0;
            int j = 1;
            // The index advances through the ++i at the bottom of the loop body, not in the for
            // header.
            for (int i = 0; i < _items.Count;)
            {
                OrderItems _itm = _items[i];

                _celSlNo = new PdfPCell(new Phrase(j.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableHead.AddCell(_celSlNo);
                j = j + 1;
                if (!string.IsNullOrEmpty(_itm.HSN))
                {
                    string	_Taxes = "HSN - " + _itm.HSN  + ", ";
                    if (_itm.eServiceId == eServiceType.Service)
                    {
                        _Taxes = "SAC - " + _itm.HSN + ", ";
                    }

                }
                _celSlNo = new PdfPCell(new Phrase(_itm.ServiceName.ToUpper(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableHead.AddCell(_celSlNo);
                // The columns after the name are Taxable value showing TTV, Tax showing TTA, Cess
                // showing GSTCess, and Total showing TP. _ttv is reused as the scratch value for
                // each cell.
                decimal _ttv = _itm.TTV;
                _celSlNo = new PdfPCell(new Phrase(_ttv.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableHead.AddCell(_celSlNo);
                wta = wta + _itm.TTA;
                _ttv = _itm.TTA;
                _celSlNo = new PdfPCell(new Phrase(_ttv.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableHead.AddCell(_celSlNo);
                wtc = wtc + _itm.GSTCess;
                _ttv = _itm.GSTCess;
                _celSlNo = new PdfPCell(new Phrase(_ttv.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableHead.AddCell(_celSlNo);
                wtg = wtg + _itm.TP;
                _ttv = _itm.TP;

                _celSlNo = new PdfPCell(new Phrase(_ttv.ToString(), font));
                _celSlNo.Border = 0;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableHead.AddCell(_celSlNo);

                iRow = iRow + 1;
                ++i;
            }

            // fill the remaining space with empty rows
            int iFill = Convert.ToInt32(Math.Floor((Rc.Height * GetRowFactor(Rc) - fHeightUsed) / fMaxHeight)) - 1;
            // The filler count is floor((page height × row factor − measured height) / tallest
            // cell) − 1, reduced by 2 more here. On A4 with 60 points measured and a 20-point
            // tallest cell: (842 × 0.6 − 60) / 20 = 22.26, which floors to 22, and 22 − 1 − 2 = 19
            // empty rows. fMaxHeight must be positive: at 0 the division gives infinity or NaN,
            // and Convert.ToInt32 throws OverflowException.
            iFill = iFill - 2;
            // At least one filler row is kept even when the items already exceed the target
            // height, and A7 settings always get exactly one.
            if (iFill <= 0)
            {
                iFill = 1;
            }
            if (_globalSetting.IsA7)
            {
                iFill = 1;
            }
            if (iFill > 0)
            {
                for (int iInd = 0; iInd < iFill; ++iInd)
                {
                    // One empty cell serves every column, since AddCell copies it. Its
                    // MinimumHeight equals the tallest measured cell, so each filler row is at
                    // least that tall.
                    _celSlNo = new PdfPCell(new Phrase("", font));
                    _celSlNo.MinimumHeight = fMaxHeight;
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    for (int iCol = 0; iCol < 6; iCol++)
                    {
                        _tableHead.AddCell(_celSlNo);
                    }
                }
            }

            // The table is added only after all its filler rows, because rows added to a PdfPTable
            // after Document.Add do not appear in the output already written.
            document.Add(_tableHead);
            // Reached only when the customer is not the operator, because the customer was nulled
            // above in that case. Name must then be non-null.
            if (_customer != null)
            {
                // Email may be null; string concatenation treats null as empty, leaving just the
                // "Email : " label.
                string _name = _customer.Name.ToString();
                string _email = _customer.Email;
                PdfPTable _table11 = new PdfPTable(1);
                _table11.WidthPercentage = 100;

                string _date1 = DateTime.Now.Date.ToString();

                PdfPCell _cellTitle1 = new PdfPCell(new Phrase("Name : " + _name, font));
                _cellTitle1.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle1.Phrase.Add(new Phrase("Email : " + _email, font));
                _cellTitle1.HorizontalAlignment = Element.ALIGN_LEFT;
                _cellTitle1.Border = 0;
                _cellTitle1.PaddingBottom = 10;
                _table11.AddCell(_cellTitle1);
                document.Add(_table11);
            }

            // A 0.15-point horizontal rule separates the item section from the barcode and totals.
            iTextSharp.text.pdf.draw.LineSeparator line = new iTextSharp.text.pdf.draw.LineSeparator();
            line.LineWidth = 0.15F;
            document.Add(line);

            // Two equal columns: the barcode goes on the left and the nested totals table on the
            // right.
            PdfPTable table = new PdfPTable(2);
            table.WidthPercentage = 100;
            table.SetWidths(new float[] { 0.50f, 0.50f });

            // For these notes RealInvoiceNo returns the DC number, so the barcode encodes the
            // note's own number rather than InvoiceNo.
            string strT = RealInvoiceNo(_Transaction);
            iTextSharp.text.Image Logobar = null;
            Boolean _bLogo = SetLogoSize(strT, ref Logobar);
            if (_bLogo)
            {
                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                _cell_tbl.AddElement(Logobar);
                table.AddCell(_cell_tbl);
            }
            else
            {
                // When no barcode exists, an empty cell still fills the left column. iText does
                // not render a table row that has fewer cells than columns.
                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                table.AddCell(_cell_tbl);
            }

            #region create summary table
            PdfPTable _tableSum = new PdfPTable(2);
            _tableSum.WidthPercentage = 100;
            _tableSum.SetWidths(new float[] { 0.50f, 0.50f });

            // Label and value pairs, with each label right-aligned against its left-aligned value.
            // The order is tax (wta), then cess (wtc), then the TP sum as SUB TOTAL.
            PdfPCell _celesum = new PdfPCell(new Phrase("TAXS = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wta.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("CESS = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtc.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("SUB TOTAL = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtg.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            PdfPCell _cellss1 = new PdfPCell(new Phrase("", font));
            _cellss1.Border = 0;
            _cellss1.HorizontalAlignment = Element.ALIGN_LEFT;

            // AddElement switches the cell into composite mode, in which the empty phrase passed
            // to the constructor is discarded and only the nested table is drawn.
            _cellss1.AddElement(_tableSum);
            table.AddCell(_cellss1);
            #endregion

            document.Add(table);

            // Convert.ToInt32 on a decimal rounds to the nearest whole number with ties going to
            // even, so 1234.50 is spelled as 1234 and 1235.50 as 1236. A total outside the int
            // range throws OverflowException.
            string _number = ConvertNumbertoWords(Convert.ToInt32(wtg));
            Paragraph _No = new Paragraph("INVOICE TOTAL(IN WORDS) = " + _number + " ONLY", font);
            document.Add(_No);
            document.Close();
        }

        /// <summary>
        /// Prints the same debit or credit note as PrintInvoiceDebitCredit, but always on A4 with
        /// an 8-point font and an eight-column table. Each item's TTA is shown either as SGST and
        /// CGST halves or as a single IGST amount. Which form applies is decided by comparing the
        /// transaction's POS with the store location. The totals table lists only the split totals
        /// that are positive.
        /// </summary>
        public virtual void PrintInvoiceDebitCreditGST(Transaction _Transaction, ref CustomerServices _customerServices, Stream stream, int languageId = 0)
        {
            float fMinHeigh = 0;
            float fMaxHeight = 0;
            float fHeightUsed = 0;
            MaxRowWidth(ref fMinHeigh, ref fMaxHeight, ref fHeightUsed, stream, _Transaction, false, languageId);


            if (stream == null)
                throw new ArgumentNullException("stream");
            List<OrderItems> _items = _Transaction.OrderItems.ToList();

            // Same first-item rule as PrintInvoiceDebitCredit: true for a first Product or for no
            // items; otherwise false, with that item's ProviderGuid taken as the operator.
            bool _isServiceType = true;
            string sCustOperator = "";
            foreach (OrderItems itm in _items)
            {
                if (itm.eServiceId == eServiceType.Product)
                {
                    _isServiceType = true;
                    break;
                }
                else
                {
                    _isServiceType = false;
                    sCustOperator = itm.ProviderGuid.ToString();
                    break;
                }
            }

            // The choice is made once for the whole note, so every item is split the same way.
            bool IsIGST = false;
            // IGST applies when the store location and the transaction's POS differ after trimming
            // and lower-casing. " Mumbai" and "mumbai" count as the same place. The store location
            // must be non-null here; without a POS the note stays within the same place.
            if (!string.IsNullOrEmpty(_Transaction.POS) && _globalSetting.storeLocation.ToLower().Trim() != _Transaction.POS.ToLower().Trim())
            {
                IsIGST = true;
            }

            Customer _customer = _customerServices.GetCustomerBasic(_Transaction.CustomerGuid.ToString());
            Customer _operator = _customerServices.GetCustomerBasic(sCustOperator);
            Customer _operator2 = _customerServices.GetCustomerBasic(_Transaction.OperatorGuid.ToString());
            // As in PrintInvoiceDebitCredit, the customer is dropped when it equals the
            // transaction's operator. This removes it from the page event and from the name block.
            if (_customer.CustomerGuid == _operator2.CustomerGuid)
            {
                _customer = null;
            }
            int direct = 0;
            // Passing true forces A4 whatever the settings' page flags say.
            Rectangle Rc = GetPageSize(true);
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting);
            // GetFont returns a new Font on each call, so setting its size to 8 here changes only
            // this document's text.
            font.Size = 8;
            Document document = GetDocument(Rc);
            PdfWriter writer = PdfWriter.GetInstance(document, stream);
            HeaderFooter _Header = new HeaderFooter(Rc, font, _customer, _operator, _globalSetting, _isServiceType, false);
            writer.PageEvent = _Header;
            document.Open();
            PdfPTable _table1 = new PdfPTable(1);
            _table1.WidthPercentage = 100;
            //-------------body-------------
            PdfPTable _tabletitle = new PdfPTable(1);
            _tabletitle.WidthPercentage = 100;
            string _date = DateTime.Now.Date.ToString();

            PdfPCell _cellTitle = new PdfPCell(new Phrase("INVOICE SUMMARY", font));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase("DATE : " + _date.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase("INVOICE NO :" + _Transaction.DCInvoiceNo.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase("ORIGINAL INVOICE NO :" + _Transaction.InvoiceNo.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase("REASON OF DEBIT/CREDIT :" + _Transaction.ROI.ToString().ToUpper(), font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            if (!string.IsNullOrEmpty(_Transaction.POS))
            {
                _cellTitle.Phrase.Add(new Phrase("(POS :" + _Transaction.POS.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (!string.IsNullOrEmpty(_Transaction.AdditionalNote))
            {
                _cellTitle.Phrase.Add(new Phrase("(NOTE :" + _Transaction.AdditionalNote.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            _cellTitle.Border = 0;
            _cellTitle.PaddingBottom = 10;
            _tabletitle.AddCell(_cellTitle);
            document.Add(_tabletitle);

            // Eight columns: SNo., Name, Taxable value, SGST, CGST, IGST, Cess, Total. The six
            // narrow widths of 0.0916 bring the sum to 0.9996, which iText rescales to the full
            // width.
            PdfPTable _tableHead = new PdfPTable(8);
            _tableHead.WidthPercentage = 100;
            if (direct != 0)
            {
                _tableHead.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                _tableHead.SetWidths(new float[] { 0.0916f, 0.0916f, 0.0916f, 0.0916f, 0.0916f, 0.0916f, 0.375f, 0.075f });
            }
            else
            {
                _tableHead.SetWidths(new float[] { 0.075f, 0.375f, 0.0916f, 0.0916f, 0.0916f, 0.0916f, 0.0916f, 0.0916f });
            }
            // Header
            PdfPCell _celSlNo = new PdfPCell(new Phrase("SNo.", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Name", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);

            _celSlNo = new PdfPCell(new Phrase("Taxable value", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("SGST", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("CGST", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("IGST", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);

            _celSlNo = new PdfPCell(new Phrase("Cess", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Total", font))
            {
                Border = 0,
                BackgroundColor = BaseColor.LightGray,
                HorizontalAlignment = Element.ALIGN_CENTER
            };
            _tableHead.AddCell(_celSlNo);


            decimal wta = 0;
            decimal wtc = 0;
            decimal wtsg = 0;
            decimal wtcg = 0;
            decimal wtig = 0;

            decimal wtg = 0;
            int iRow = 0;
            int j = 1;
            // The outer loop runs exactly once; j and the sums carry through the inner item loop.
            for (int i = 0; i <1 ;i++)
            {
                for (int k = 0; k <_items.Count; k++)
                {
                    OrderItems _itm = _items[k];

                    _celSlNo = new PdfPCell(new Phrase(j.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    j = j + 1;
                    if (!string.IsNullOrEmpty(_itm.HSN))
                    {
                        string _Taxes = "HSN - " + _itm.HSN + ", ";
                        if (_itm.eServiceId == eServiceType.Service)
                        {
                            _Taxes = "SAC - " + _itm.HSN + ", ";
                        }

                    }
                    _celSlNo = new PdfPCell(new Phrase(_itm.ServiceName.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);

                    decimal _ttv = _itm.TTV;
                    _celSlNo = new PdfPCell(new Phrase(_ttv.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wta = wta + _itm.TTA;

                    // Each half is TTA / 2 rounded separately, and IGST is the whole TTA rounded;
                    // one side is then zeroed. A TTA of 18 prints 9 under both SGST and CGST when
                    // both places match, or 18 under IGST when IsIGST is set.
                    decimal _sgst = GeneralHelper.Round(_itm.TTA / 2);
                    decimal _cgst = GeneralHelper.Round(_itm.TTA / 2);
                    decimal _igst = GeneralHelper.Round(_itm.TTA);

                    if (IsIGST)
                    {
                        _sgst = 0;
                        _cgst = 0;
                    }
                    else
                    {
                        _igst = 0;
                    }

                    _ttv = _sgst;
                    // A zero amount leaves the cell blank instead of printing 0, so only the
                    // columns of the split that applies show values.
                    _celSlNo = new PdfPCell(new Phrase((_ttv > 0 ? _ttv.ToString() : ""), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wtsg = wtsg + _sgst;

                    _ttv = _cgst;
                    _celSlNo = new PdfPCell(new Phrase((_ttv > 0 ? _ttv.ToString() : ""), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wtcg = wtcg + _cgst;

                    _ttv = _igst;
                    _celSlNo = new PdfPCell(new Phrase((_ttv > 0 ? _ttv.ToString() : ""), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wtig = wtig + _igst;

                    wtc = wtc + _itm.GSTCess;
                    _ttv = _itm.GSTCess;
                    _celSlNo = new PdfPCell(new Phrase(_ttv.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wtg = wtg + _itm.TP;
                    _ttv = _itm.TP;

                    _celSlNo = new PdfPCell(new Phrase(_ttv.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);

                    iRow = iRow + 1;
                }
            }

            // fill the remaining space with empty rows
            int iFill = Convert.ToInt32(Math.Floor((Rc.Height * GetRowFactor(Rc) - fHeightUsed) / fMaxHeight)) - 1;
            iFill = iFill - 2;
            if (iFill <= 0)
            {
                iFill = 1;
            }
            if (_globalSetting.IsA7)
            {
                iFill = 1;
            }
            if (iFill > 0)
            {
                for (int iInd = 0; iInd < iFill; ++iInd)
                {
                    _celSlNo = new PdfPCell(new Phrase("", font));
                    _celSlNo.MinimumHeight = fMaxHeight;
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    for (int iCol = 0; iCol < 8; iCol++)
                    {
                        _tableHead.AddCell(_celSlNo);
                    }
                }
            }

            document.Add(_tableHead);
            if(_customer != null)
            {
                string _name = _customer.Name.ToString();
                string _email = _customer.Email;

                PdfPTable _table11 = new PdfPTable(1);
                _table11.WidthPercentage = 100;
     
                string _date1 = DateTime.Now.Date.ToString();
    
                PdfPCell _cellTitle1 = new PdfPCell(new Phrase("Name : " + _name,font));
                _cellTitle1.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle1.Phrase.Add(new Phrase("Email : " + _email,font));
                _cellTitle1.HorizontalAlignment = Element.ALIGN_LEFT;
    
                _cellTitle1.Border = 0;
                _cellTitle1.PaddingBottom = 10;
                _table11.AddCell(_cellTitle1);
                document.Add(_table11);
            }
            iTextSharp.text.pdf.draw.LineSeparator line = new iTextSharp.text.pdf.draw.LineSeparator();
            line.LineWidth = 0.15f;
            document.Add(line);
            
            PdfPTable table = new PdfPTable(2);
            table.WidthPercentage = 100;
            table.SetWidths(new float[] { 0.50f,0.50f});

            // The barcode again encodes RealInvoiceNo, which is the DC number for note types.
            string strT = RealInvoiceNo(_Transaction);
            Boolean _bLogo = false;
            iTextSharp.text.Image Logobar = null;
            _bLogo = SetLogoSize(strT, ref Logobar);
            if (_bLogo)
            {

                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                _cell_tbl.AddElement( Logobar);
                table.AddCell(_cell_tbl);
            }
            else
            {
                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                table.AddCell(_cell_tbl);
            }

            #region create summary table

            PdfPTable _tableSum = new PdfPTable(2);
            _tableSum.WidthPercentage = 100;
            _tableSum.SetWidths(new float[] { 0.50f, 0.50f });

            PdfPCell _celesum = null;
            // Split totals are listed only when positive, so a note where both places match shows
            // two rows here and an IGST note shows one. TOTAL TAXS, CESS and SUB TOTAL always
            // follow.
            if (wtsg > 0)
            {
                _celesum = new PdfPCell(new Phrase("CGST = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(wtsg.ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (wtcg > 0)
            {
                _celesum = new PdfPCell(new Phrase("SGST = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(wtcg.ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (wtig > 0)
            {
                _celesum = new PdfPCell(new Phrase("IGST = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(wtig.ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
    
            // TOTAL TAXS shows the sum of the raw TTA values, not the sum of the rounded split
            // amounts listed above it.
            _celesum = new PdfPCell(new Phrase("TOTAL TAXS = ",font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wta.ToString(),font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("CESS = ",font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtc.ToString(),font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("SUB TOTAL = ",font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtg.ToString(),font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            PdfPCell _cellss1 = new PdfPCell(new Phrase("",font));
            _cellss1.Border = 0;
            _cellss1.HorizontalAlignment = Element.ALIGN_LEFT;

            _cellss1.AddElement(_tableSum);
            table.AddCell(_cellss1);
            #endregion

            document.Add(table);

            // The words spell the TP sum after the same whole-number conversion, with ties rounded
            // to even, as in PrintInvoiceDebitCredit.
            string _number = ConvertNumbertoWords(Convert.ToInt32(wtg));
            Paragraph _No = new Paragraph("INVOICE TOTAL(IN WORDS) = " + _number + " ONLY", font);
            document.Add(_No);
            document.Close();
        }

        /// <summary>
        /// Spells a whole number in upper-case words using lakh grouping. The value is split into
        /// counts of 100000, 1000 and 100, each count spelled by recursion, and a final part below
        /// 100 is taken from the two lookup arrays and joined with AND when anything came before
        /// it. For example, 123456 becomes "ONE LAKES TWENTY THREE THOUSAND FOUR HUNDRED AND FIFTY
        /// SIX".
        /// </summary>
        public string ConvertNumbertoWords(int number)
        {
            // ZERO is produced only for an input of 0. Recursive calls always receive a positive
            // count, because each one is guarded by a test for a quotient above zero.
            if (number == 0)
            {
                return "ZERO";
            }
            if (number < 0)
            {
                // Negative input gets a lower-case prefix. int.MinValue has no positive
                // counterpart, so Math.Abs throws OverflowException for it.
                return "minus " + ConvertNumbertoWords(Math.Abs(number));
            }
            string words = "";
            // A lakh count of 100 or more is spelled by the same recursion, so 25000000 gives "TWO
            // HUNDRED AND FIFTY LAKES " with a trailing space.
            if (number / 100000 > 0)
            {
                words = words + ConvertNumbertoWords(number / 100000) + " LAKES ";
                number %= 100000;
            }
            if (number / 1000 > 0)
            {
                words = words + ConvertNumbertoWords(number / 1000) + " THOUSAND ";
                number %= 1000;
            }
            if (number / 100 > 0)
            {
                words = words + ConvertNumbertoWords(number / 100) + " HUNDRED ";
                number %= 100;
            }
            // An exact multiple keeps the trailing space left after its group word, so 1000
            // returns "ONE THOUSAND ".
            if (number > 0)
            {
                // AND is inserted before the last two digits only when a higher group has already
                // been written. So 56 alone gives "FIFTY SIX" and 156 gives "ONE HUNDRED AND FIFTY
                // SIX".
                if (words != "")
                {
                    words = words + "AND ";
                }
                string[] unitsMap = new string[] { "ZERO", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE", "TEN", "ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN", "SEVENTEEN", "EIGHTEEN", "NINETEEN" };
                string[] tensMap = new string[] { "ZERO", "TEN", "TWENTY", "THIRTY", "FORTY", "FIFTY", "SIXTY", "SEVENTY", "EIGHTY", "NINETY" };
                // Below 20 the units array gives the word directly. From 20 to 99 the tens word is
                // followed by a unit word unless the last digit is 0, so 70 gives "SEVENTY" and 73
                // gives "SEVENTY THREE".
                if (number < 20)
                {
                    words = words + unitsMap[number];
                }
                else
                {
                    words = words + tensMap[number / 10];
                    if (number % 10 > 0)
                    {
                        words = words + " " + unitsMap[number % 10];
                    }
                }
            }
            return words;
        }

        /// <summary>
        /// Prints a sales invoice, or a note when DCInvoiceNo is set, on the configured page size.
        /// It has a title block with status and currency lines, a seven-column item table with
        /// discount and tax columns, and filler rows. A barcode sits beside totals that add
        /// previous pending, settlement and late fee to the current due. The grand total is printed
        /// in figures, in words and with the currency name.
        /// </summary>
        public virtual void PrintInvoice(Transaction _Transaction, ref CustomerServices _customerServices, Stream stream, int languageId = 0)
        {
            float fMinHeigh = 0;
            float fMaxHeight = 0;
            float fHeightUsed = 0;
            MaxRowWidth(ref fMinHeigh, ref fMaxHeight, ref fHeightUsed, stream, _Transaction, false, languageId);

            if (stream == null)
                throw new ArgumentNullException("stream");
            List<OrderItems> _items = _Transaction.OrderItems.ToList();

            bool _isServiceType = true;
            string sCustOperator = "";
            foreach (OrderItems itm in _items)
            {
                if (itm.eServiceId == eServiceType.Product)
                {
                    _isServiceType = true;
                    break;
                }
                else
                {
                    _isServiceType = false;
                    sCustOperator = itm.ProviderGuid.ToString();
                    break;
                }
            }
            Customer _customer = _customerServices.GetCustomerBasic(_Transaction.CustomerGuid.ToString());
            Customer _operator = _customerServices.GetCustomerBasic(sCustOperator);
            Customer _operator2 = _customerServices.GetCustomerBasic(_Transaction.OperatorGuid.ToString());
            if (_customer.CustomerGuid == _operator2.CustomerGuid)
            {
                _customer = null;
            }
            int direct = 0;
            Rectangle Rc = GetPageSize(false);
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting);
            Document document = GetDocument(Rc);
            PdfWriter writer = PdfWriter.GetInstance(document, stream);
            HeaderFooter _Header = new HeaderFooter(Rc, font, _customer, _operator, _globalSetting, _isServiceType, false);
            writer.PageEvent = _Header;
            document.Open();
            PdfPTable _table1 = new PdfPTable(1);
            _table1.WidthPercentage = 100;
            _table1.DefaultCell.Padding = 0;
            // The currency name comes from GeneralHelper for the settings' CultureName and appears
            // both in the title and again after the total in words.
            string _currency = GeneralHelper.Currency(_globalSetting.CultureName);
            //-------------body-------------
            PdfPTable _tabletitle = new PdfPTable(1);
            _tabletitle.WidthPercentage = 100;
            _tabletitle.DefaultCell.Padding = 0;
            string _date = DateTime.Now.Date.ToString();

            PdfPCell _cellTitle = new PdfPCell(new Phrase("INVOICE SUMMARY", font));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase("DATE : " + _date.ToString().ToUpper(), font));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            // A non-empty DCInvoiceNo switches the title to note form, adding the referenced
            // InvoiceNo and the reason. Otherwise only InvoiceNo is printed.
            if (!string.IsNullOrEmpty(_Transaction.DCInvoiceNo))
            {
                _cellTitle.Phrase.Add(new Phrase("INVOICE NO :" + _Transaction.DCInvoiceNo.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
                _cellTitle.Phrase.Add(new Phrase("ORIGINAL INVOICE NO :" + _Transaction.InvoiceNo.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
                _cellTitle.Phrase.Add(new Phrase("REASON OF DEBIT/CREDIT :" + _Transaction.ROI.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            else
            {
                _cellTitle.Phrase.Add(new Phrase("INVOICE NO :" + _Transaction.InvoiceNo.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            // The cancelled line and the payment-pending line are independent, so both can appear.
            if (_Transaction.Cancel)
            {
                _cellTitle.Phrase.Add(new Phrase("STATUS :CANCELLED", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (_Transaction.PaymentPending)
            {
                _cellTitle.Phrase.Add(new Phrase("STATUS :PAYMENT PENDING", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            _cellTitle.Phrase.Add(new Phrase("(AMOUNT IN CURRENCY :" + _currency.ToUpper() + ")", font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            if (!string.IsNullOrEmpty(_Transaction.POS))
            {
                _cellTitle.Phrase.Add(new Phrase("(POS :" + _Transaction.POS.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (!string.IsNullOrEmpty(_Transaction.AdditionalNote))
            {
                _cellTitle.Phrase.Add(new Phrase("(NOTE :" + _Transaction.AdditionalNote.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            // eInvoiceType is printed on its own line, in the same bracketed form as the
            // additional note.
            if (!string.IsNullOrEmpty(_Transaction.eInvoiceType))
            {
                _cellTitle.Phrase.Add(new Phrase("(NOTE :" + _Transaction.eInvoiceType.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            _cellTitle.Border = 0;
            _cellTitle.PaddingBottom = 10;
            _tabletitle.AddCell(_cellTitle);
            document.Add(_tabletitle);

            // Seven columns whose widths sum to 1.0: 0.05 + 0.45 + 5 × 0.1.
            PdfPTable _tableHead = new PdfPTable(7);
            _tableHead.WidthPercentage = 100;
            if (direct != 0)
            {
                _tableHead.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                _tableHead.SetWidths(new float[] { 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.45f, 0.05f });
            }
            else
            {
                _tableHead.SetWidths(new float[] { 0.05f, 0.45f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f });
            }
            // Header
            PdfPCell _celSlNo = new PdfPCell(new Phrase("SNo.", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Name", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Unit Cost", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Qty", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Discount", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Tax", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);
            _celSlNo = new PdfPCell(new Phrase("Total", font));
            _celSlNo.Border = 0;
            _celSlNo.BackgroundColor = BaseColor.LightGray;
            _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableHead.AddCell(_celSlNo);

            decimal wta = 0;
            decimal wtd = 0;
            decimal wtg = 0;
            int iRow = 0;
            int j = 1;
            // iCopies repeats the whole item list that many times. The serial j keeps counting
            // across repeats, and the filler formula multiplies the measured height by the same
            // count, so both depend on this one value.
            int iCopies = 1;
            for (int i = 0; i < iCopies; i++)
            {
                for (int k = 0; k < _items.Count; k++)
                {
                    OrderItems _itm = _items[k];

                    _celSlNo = new PdfPCell(new Phrase(j.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    j = j + 1;

                    string Taxes = "";
                    // Here the HSN or SAC prefix carries its own ", ", and the list is joined to
                    // the name with ", " on a single line, whereas MaxRowWidth puts it on a second
                    // line. For example, "Soap" with HSN 3401 and CGST and SGST at 9 becomes
                    // "SOAP, HSN - 3401, CGST@9%,SGST@9%" once upper-cased below, with the rates
                    // as GeneralHelper.Round renders them.
                    if (!string.IsNullOrEmpty(_itm.HSN))
                    {
                        Taxes = "HSN - " + _itm.HSN + ", ";
                        if (_itm.eServiceId == eServiceType.Service)
                        {
                            Taxes = "SAC - " + _itm.HSN + ", ";
                        }
                    }
                    if (_itm.Percent1 > 0)
                    {
                        Taxes = Taxes + _itm.Tax1TypeName + "@" + GeneralHelper.Round(_itm.Percent1).ToString() + "%";
                    }
                    if (_itm.Tax1Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax1Cess1Name + "@" + GeneralHelper.Round(_itm.Tax1Cess1).ToString() + "%";
                    }
                    if (_itm.Tax1Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax1Cess2Name + "@" + GeneralHelper.Round(_itm.Tax1Cess2).ToString() + "%";
                    }
                    if (_itm.Percent2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax2TypeName + "@" + GeneralHelper.Round(_itm.Percent2).ToString() + "%";
                    }
                    if (_itm.Tax2Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax2Cess1Name + "@" + GeneralHelper.Round(_itm.Tax2Cess1).ToString() + "%";
                    }
                    if (_itm.Tax2Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax2Cess2Name + "@" + GeneralHelper.Round(_itm.Tax2Cess2).ToString() + "%";
                    }
                    if (_itm.Percent3 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax3TypeName + "@" + GeneralHelper.Round(_itm.Percent3).ToString() + "%";
                    }
                    if (_itm.Tax3Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax3Cess1Name + "@" + GeneralHelper.Round(_itm.Tax3Cess1).ToString() + "%";
                    }
                    if (_itm.Tax3Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax3Cess2Name + "@" + GeneralHelper.Round(_itm.Tax3Cess2).ToString() + "%";
                    }
                    if (_itm.Percent4 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax4TypeName + "@" + GeneralHelper.Round(_itm.Percent4).ToString() + "%";
                    }
                    if (_itm.Tax4Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax4Cess1Name + "@" + GeneralHelper.Round(_itm.Tax4Cess1).ToString() + "%";
                    }
                    if (_itm.Tax4Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax4Cess2Name + "@" + GeneralHelper.Round(_itm.Tax4Cess2).ToString() + "%";
                    }
                    Taxes = _itm.ServiceName.ToString() + (string.IsNullOrEmpty(Taxes.ToUpper()) ? "" : ", " + Taxes.ToUpper());

                    _celSlNo = new PdfPCell(new Phrase(Taxes.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(_itm.UP.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    // The quantity and its description are joined without a space, so 2 and "kg"
                    // print as "2kg".
                    _celSlNo = new PdfPCell(new Phrase(_itm.Quantity.ToString() + _itm.QuantityDesc, font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    // Discount shows TD and adds it to wtd, Tax shows TTA and adds it to wta, and
                    // Total shows TP and adds it to wtg.
                    _celSlNo = new PdfPCell(new Phrase(_itm.TD.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wtd = wtd + _itm.TD;
                    _celSlNo = new PdfPCell(new Phrase(_itm.TTA.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wta = wta + _itm.TTA;
                    wtg = wtg + _itm.TP;
                    _celSlNo = new PdfPCell(new Phrase(_itm.TP.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);

                    iRow = iRow + 1;
                }
            }

            // fill the remaining space with empty rows
            int iFill = Convert.ToInt32(Math.Floor((Rc.Height * GetRowFactor(Rc) - fHeightUsed * iCopies) / fMaxHeight)) - 1;
            // Same filler rule as the other printers, with the measured height scaled by iCopies.
            // On A6 with one copy, 40 points measured and a 16-point tallest cell: (420 × 0.40 −
            // 40) / 16 = 8, and 8 − 1 − 2 = 5 empty rows.
            iFill = iFill - 2;
            if (iFill <= 0)
            {
                iFill = 1;
            }
            if (_globalSetting.IsA7)
            {
                iFill = 1;
            }
            if (iFill > 0)
            {
                for (int iInd = 0; iInd < iFill; ++iInd)
                {
                    _celSlNo = new PdfPCell(new Phrase("", font));
                    _celSlNo.MinimumHeight = fMaxHeight;
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    for (int iCol = 0; iCol < 7; iCol++)
                    {
                        _tableHead.AddCell(_celSlNo);
                    }
                }
            }

            document.Add(_tableHead);

            iTextSharp.text.pdf.draw.LineSeparator line = new iTextSharp.text.pdf.draw.LineSeparator();
            line.LineWidth = 0.15f;
            document.Add(line);

            PdfPTable table = new PdfPTable(2);
            table.WidthPercentage = 100;
            table.SetWidths(new float[] { 0.50f, 0.50f });

            string strT = RealInvoiceNo(_Transaction);
            iTextSharp.text.Image Logobar = null;
            Boolean _bLogo = SetLogoSize(strT, ref Logobar);
            if (_bLogo)
            {
                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                _cell_tbl.AddElement(Logobar);
                table.AddCell(_cell_tbl);
            }
            else
            {
                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                table.AddCell(_cell_tbl);
            }

            #region create summary table
            PdfPTable _tableSum = new PdfPTable(2);
            _tableSum.WidthPercentage = 100;
            // Labels take 70% and values 30% of the totals column.
            _tableSum.SetWidths(new float[] { 0.7f, 0.3f });

            PdfPCell _celesum = new PdfPCell(new Phrase("TOTAL TAXS = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wta.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("TOTAL DISCOUNT = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtd.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("CURRENT DUE = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            // CURRENT DUE is the rounded sum of the items' TP.
            _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(wtg).ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            // The extra rows are conditional. Previous pending and late fee appear only when
            // positive; settlement appears whenever it is non-zero, so a negative settlement is
            // listed.
            if (_Transaction.PreviousPending > 0)
            {
                _celesum = new PdfPCell(new Phrase("PREVIOUS PENDING = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(_Transaction.PreviousPending).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (Math.Abs(_Transaction.Settlement) > 0)
            {
                _celesum = new PdfPCell(new Phrase("SETTLEMENT = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(_Transaction.Settlement).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (_Transaction.Latefee > 0)
            {
                _celesum = new PdfPCell(new Phrase("LATE FEE = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(_Transaction.Latefee).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            // The grand total adds all four amounts, each rounded first, whether or not its row
            // was shown: 1000 due + 50 late fee + 200 pending − 100 settlement = 1150. A negative
            // PreviousPending or Latefee gets no row above but still changes this sum.
            wtg = GeneralHelper.Round(wtg) + GeneralHelper.Round(_Transaction.Latefee) + GeneralHelper.Round(_Transaction.PreviousPending) + GeneralHelper.Round(_Transaction.Settlement);

            _celesum = new PdfPCell(new Phrase("SUB TOTAL = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtg.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            PdfPCell _cellss1 = new PdfPCell(new Phrase("", font));
            _cellss1.Border = 0;
            _cellss1.HorizontalAlignment = Element.ALIGN_LEFT;
            _cellss1.AddElement(_tableSum);
            table.AddCell(_cellss1);
            #endregion

            document.Add(table);

            // Both the words and the SUB TOTAL figure use this grand total, not the plain item
            // sum.
            string _number = ConvertNumbertoWords(Convert.ToInt32(wtg));
            Paragraph _No = new Paragraph("INVOICE TOTAL(IN WORDS) = " + _number + " ONLY", font);
            document.Add(_No);
            _No = new Paragraph("(AMOUNT IN CURRENCY :" + _currency.ToUpper() + ")", font);
            document.Add(_No);
            document.Close();
        }

        /// <summary>
        /// Prints the GST invoice on A4 at 7.5 points with twelve columns. Each item's tax slots
        /// are sorted into CGST, SGST, IGST or Other by their type names, and each slot's cess
        /// names and rates are listed in the Cess column. The title, filler rows, barcode and grand
        /// total follow PrintInvoice, with an extra total row for each tax class and for cess when
        /// positive.
        /// </summary>
        public virtual void PrintInvoiceGST(Transaction _Transaction, ref CustomerServices _customerServices, Stream stream, int languageId = 0)
        {
            float fMinHeigh = 0;
            float fMaxHeight = 0;
            float fHeightUsed = 0;
            MaxRowWidth(ref fMinHeigh, ref fMaxHeight, ref fHeightUsed, stream, _Transaction, false, languageId);

            if (stream == null)
                throw new ArgumentNullException("stream");
            List<OrderItems> _items = _Transaction.OrderItems.ToList();

            bool _isServiceType = true;
            string sCustOperator = "";
            foreach (OrderItems itm in _items)
            {
                if (itm.eServiceId == eServiceType.Product)
                {
                    _isServiceType = true;
                    break;
                }
                else
                {
                    _isServiceType = false;
                    sCustOperator = itm.ProviderGuid.ToString();
                    break;
                }
            }
            Customer _customer = _customerServices.GetCustomerBasic(_Transaction.CustomerGuid.ToString());
            Customer _operator = _customerServices.GetCustomerBasic(sCustOperator);
            Customer _operator2 = _customerServices.GetCustomerBasic(_Transaction.OperatorGuid.ToString());
            if (_customer.CustomerGuid == _operator2.CustomerGuid)
            {
                _customer = null;
            }
            int direct = 0;
            // A4 is forced, and the font from GetFont is resized to 7.5 on its own new instance.
            Rectangle Rc = GetPageSize(true);
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting);
            font.Size = 7.5f;
            Document document = GetDocument(Rc);
            PdfWriter writer = PdfWriter.GetInstance(document, stream);
            HeaderFooter _Header = new HeaderFooter(Rc, font, _customer, _operator, _globalSetting, _isServiceType, false);
            writer.PageEvent = _Header;
            document.Open();
            PdfPTable _table1 = new PdfPTable(1);
            _table1.WidthPercentage = 100;
            _table1.DefaultCell.Padding = 0;
            string _currency = GeneralHelper.Currency(_globalSetting.CultureName);
            //-------------body-------------
            PdfPTable _tabletitle = new PdfPTable(1);
            _tabletitle.WidthPercentage = 100;
            _tabletitle.DefaultCell.Padding = 0;
            string _date = DateTime.Now.Date.ToString();

            PdfPCell _cellTitle = new PdfPCell(new Phrase("INVOICE SUMMARY", font));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase("DATE : " + _date.ToString().ToUpper(), font));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            if (!string.IsNullOrEmpty(_Transaction.DCInvoiceNo))
            {
                _cellTitle.Phrase.Add(new Phrase("INVOICE NO :" + _Transaction.DCInvoiceNo.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
                _cellTitle.Phrase.Add(new Phrase("ORIGINAL INVOICE NO :" + _Transaction.InvoiceNo.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
                _cellTitle.Phrase.Add(new Phrase("REASON OF DEBIT/CREDIT :" + _Transaction.ROI.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            else
            {
                _cellTitle.Phrase.Add(new Phrase("INVOICE NO :" + _Transaction.InvoiceNo.ToString().ToUpper(), font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (_Transaction.Cancel)
            {
                _cellTitle.Phrase.Add(new Phrase("STATUS :CANCELLED", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (_Transaction.PaymentPending)
            {
                _cellTitle.Phrase.Add(new Phrase("STATUS :PAYMENT PENDING", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            _cellTitle.Phrase.Add(new Phrase("(AMOUNT IN CURRENCY :" + _currency.ToUpper() + ")", font));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            if (!string.IsNullOrEmpty(_Transaction.POS))
            {
                _cellTitle.Phrase.Add(new Phrase("(POS :" + _Transaction.POS.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (!string.IsNullOrEmpty(_Transaction.AdditionalNote))
            {
                _cellTitle.Phrase.Add(new Phrase("(NOTE :" + _Transaction.AdditionalNote.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            if (!string.IsNullOrEmpty(_Transaction.eInvoiceType))
            {
                _cellTitle.Phrase.Add(new Phrase("(NOTE :" + _Transaction.eInvoiceType.ToUpper() + ")", font));
                _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
                _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            }
            _cellTitle.Border = 0;
            _cellTitle.PaddingBottom = 10;
            _tabletitle.AddCell(_cellTitle);
            document.Add(_tabletitle);

            // Twelve columns with widths 0.05 + 0.272 + 10 × 0.067 = 0.992, which iText rescales
            // to the full width. The order of _headers below must match the order in which each
            // row's cells are added.
            PdfPTable _tableHead = new PdfPTable(12);
            _tableHead.WidthPercentage = 100;
            if (direct != 0)
            {
                _tableHead.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
                _tableHead.SetWidths(new float[] { 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.272f, 0.05f });
            }
            else
            {
                _tableHead.SetWidths(new float[] { 0.05f, 0.272f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f, 0.067f });
            }
            // Header
            string[] _headers = new string[] { "SNo.", "Name", "Unit Cost", "Qty", "Discount", "Taxable Value", "CGST", "SGST", "IGST", "Other Tax", "Cess", "Total" };
            PdfPCell _celSlNo = null;
            foreach (string _header in _headers)
            {
                _celSlNo = new PdfPCell(new Phrase(_header, font));
                _celSlNo.Border = 0;
                _celSlNo.BackgroundColor = BaseColor.LightGray;
                _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableHead.AddCell(_celSlNo);
            }

            decimal wta = 0;
            decimal wtd = 0;
            decimal wtg = 0;
            decimal wtcg = 0;
            decimal wtsg = 0;
            decimal wtig = 0;
            decimal wto = 0;
            decimal wtcess = 0;
            int iRow = 0;
            int j = 1;
            int iCopies = 1;
            for (int i = 0; i < iCopies; i++)
            {
                for (int k = 0; k < _items.Count; k++)
                {
                    OrderItems _itm = _items[k];

                    _celSlNo = new PdfPCell(new Phrase(j.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    j = j + 1;

                    // The tax text takes MaxRowWidth's form: the list goes on a second line under
                    // the name.
                    string Taxes = "";
                    if (!string.IsNullOrEmpty(_itm.HSN))
                    {
                        Taxes = "HSN - " + _itm.HSN;
                        if (_itm.eServiceId == eServiceType.Service)
                        {
                            Taxes = "SAC - " + _itm.HSN;
                        }
                    }
                    if (!string.IsNullOrEmpty(Taxes))
                    {
                        Taxes = Taxes + ", ";
                    }
                    if (_itm.Percent1 > 0)
                    {
                        Taxes = Taxes + _itm.Tax1TypeName + "@" + GeneralHelper.Round(_itm.Percent1).ToString() + "%";
                    }
                    if (_itm.Tax1Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax1Cess1Name + "@" + GeneralHelper.Round(_itm.Tax1Cess1).ToString() + "%";
                    }
                    if (_itm.Tax1Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax1Cess2Name + "@" + GeneralHelper.Round(_itm.Tax1Cess2).ToString() + "%";
                    }
                    if (_itm.Percent2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax2TypeName + "@" + GeneralHelper.Round(_itm.Percent2).ToString() + "%";
                    }
                    if (_itm.Tax2Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax2Cess1Name + "@" + GeneralHelper.Round(_itm.Tax2Cess1).ToString() + "%";
                    }
                    if (_itm.Tax2Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax2Cess2Name + "@" + GeneralHelper.Round(_itm.Tax2Cess2).ToString() + "%";
                    }
                    if (_itm.Percent3 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax3TypeName + "@" + GeneralHelper.Round(_itm.Percent3).ToString() + "%";
                    }
                    if (_itm.Tax3Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax3Cess1Name + "@" + GeneralHelper.Round(_itm.Tax3Cess1).ToString() + "%";
                    }
                    if (_itm.Tax3Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax3Cess2Name + "@" + GeneralHelper.Round(_itm.Tax3Cess2).ToString() + "%";
                    }
                    if (_itm.Percent4 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax4TypeName + "@" + GeneralHelper.Round(_itm.Percent4).ToString() + "%";
                    }
                    if (_itm.Tax4Cess1 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax4Cess1Name + "@" + GeneralHelper.Round(_itm.Tax4Cess1).ToString() + "%";
                    }
                    if (_itm.Tax4Cess2 > 0)
                    {
                        if (!string.IsNullOrEmpty(Taxes))
                        {
                            Taxes = Taxes + ",";
                        }
                        Taxes = Taxes + _itm.Tax4Cess2Name + "@" + GeneralHelper.Round(_itm.Tax4Cess2).ToString() + "%";
                    }
                    Taxes = _itm.ServiceName.ToString() + System.Environment.NewLine + (string.IsNullOrEmpty(Taxes.ToUpper()) ? "" : Taxes.ToUpper());

                    _celSlNo = new PdfPCell(new Phrase(Taxes.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(_itm.UP.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(_itm.Quantity.ToString() + _itm.QuantityDesc, font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(_itm.TD.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wtd = wtd + _itm.TD;
                    _celSlNo = new PdfPCell(new Phrase(_itm.TTV.ToString(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wta = wta + _itm.TTA;

                    string sCgst = "";
                    string sSgst = "";
                    string sIgst = "";
                    string sCess = "";
                    string sOther = "";
                    // Cess takes both cesses of all four slots per unit, multiplies by
                    // TaxableQuantity, adds the item's GSTCess, and rounds once per item before it
                    // joins the total. A per-unit cess of 1.5 over 4 taxable units with no GSTCess
                    // adds 6.
                    decimal _cessAmount = (_itm.UTA_Tax1Cess1 + _itm.UTA_Tax2Cess1 + _itm.UTA_Tax3Cess1 + _itm.UTA_Tax4Cess1
                        + _itm.UTA_Tax1Cess2 + _itm.UTA_Tax2Cess2 + _itm.UTA_Tax3Cess2 + _itm.UTA_Tax4Cess2) * _itm.TaxableQuantity;
                    wtcess = wtcess + GeneralHelper.Round(_cessAmount + _itm.GSTCess);

                    // A slot counts only when its percent is positive. Its amount is UTA_Tax1
                    // times TaxableQuantity, rounded, and it goes to the class whose name the
                    // slot's type name contains, tested in the order cgst, igst, sgst, otherwise
                    // Other. For example, Tax1TypeName "CGST" with UTA_Tax1 4.5 and
                    // TaxableQuantity 2 puts 9 in the CGST cell and adds 9 to wtcg.
                    if (_itm.Percent1 > 0)
                    {
                        string sCess1 = "";
                        string sCess2 = "";
                        // A slot's cess rates are listed only inside its positive-percent check,
                        // so the Cess cell names no cess from a slot whose percent is 0.
                        if (_itm.Tax1Cess1 > 0)
                        {
                            // An unnamed cess is labelled "Cess". Entries read name, dash, rate
                            // and are joined with commas across slots, so two unnamed cesses of 1
                            // and 2 give "Cess-1,Cess-2", upper-cased when printed.
                            sCess1 = (string.IsNullOrEmpty(_itm.Tax1Cess1Name) ? "Cess" : _itm.Tax1Cess1Name) + "-" + GeneralHelper.Round(_itm.Tax1Cess1).ToString();
                        }
                        if (_itm.Tax1Cess2 > 0)
                        {
                            sCess2 = (string.IsNullOrEmpty(_itm.Tax1Cess2Name) ? "Cess" : _itm.Tax1Cess2Name) + "-" + GeneralHelper.Round(_itm.Tax1Cess2).ToString();
                        }
                        decimal _tax = GeneralHelper.Round(_itm.UTA_Tax1 * _itm.TaxableQuantity);
                        // ToLower makes the test case-insensitive; the type name must be non-null
                        // once the percent is positive. When two slots fall into the same class,
                        // the cell shows the later amount while the total adds both.
                        string _typeName = _itm.Tax1TypeName.ToLower();
                        if (_typeName.Contains("cgst"))
                        {
                            sCgst = _tax.ToString();
                            wtcg = wtcg + _tax;
                        }
                        else if (_typeName.Contains("igst"))
                        {
                            sIgst = _tax.ToString();
                            wtig = wtig + _tax;
                        }
                        else if (_typeName.Contains("sgst"))
                        {
                            sSgst = _tax.ToString();
                            wtsg = wtsg + _tax;
                        }
                        else
                        {
                            sOther = _tax.ToString();
                            wto = wto + _tax;
                        }
                        if (!string.IsNullOrEmpty(sCess1))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess1;
                        }
                        if (!string.IsNullOrEmpty(sCess2))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess2;
                        }
                    }
                    // Slot 2 follows slot 1's rules with its own percent, cesses, amount and type
                    // name.
                    if (_itm.Percent2 > 0)
                    {
                        string sCess1 = "";
                        string sCess2 = "";
                        if (_itm.Tax2Cess1 > 0)
                        {
                            sCess1 = (string.IsNullOrEmpty(_itm.Tax2Cess1Name) ? "Cess" : _itm.Tax2Cess1Name) + "-" + GeneralHelper.Round(_itm.Tax2Cess1).ToString();
                        }
                        if (_itm.Tax2Cess2 > 0)
                        {
                            sCess2 = (string.IsNullOrEmpty(_itm.Tax2Cess2Name) ? "Cess" : _itm.Tax2Cess2Name) + "-" + GeneralHelper.Round(_itm.Tax2Cess2).ToString();
                        }
                        decimal _tax = GeneralHelper.Round(_itm.UTA_Tax2 * _itm.TaxableQuantity);
                        string _typeName = _itm.Tax2TypeName.ToLower();
                        if (_typeName.Contains("cgst"))
                        {
                            sCgst = _tax.ToString();
                            wtcg = wtcg + _tax;
                        }
                        else if (_typeName.Contains("igst"))
                        {
                            sIgst = _tax.ToString();
                            wtig = wtig + _tax;
                        }
                        else if (_typeName.Contains("sgst"))
                        {
                            sSgst = _tax.ToString();
                            wtsg = wtsg + _tax;
                        }
                        else
                        {
                            sOther = _tax.ToString();
                            wto = wto + _tax;
                        }
                        if (!string.IsNullOrEmpty(sCess1))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess1;
                        }
                        if (!string.IsNullOrEmpty(sCess2))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess2;
                        }
                    }
                    // Slot 3 follows the same rules as slots 1 and 2.
                    if (_itm.Percent3 > 0)
                    {
                        string sCess1 = "";
                        string sCess2 = "";
                        if (_itm.Tax3Cess1 > 0)
                        {
                            sCess1 = (string.IsNullOrEmpty(_itm.Tax3Cess1Name) ? "Cess" : _itm.Tax3Cess1Name) + "-" + GeneralHelper.Round(_itm.Tax3Cess1).ToString();
                        }
                        if (_itm.Tax3Cess2 > 0)
                        {
                            sCess2 = (string.IsNullOrEmpty(_itm.Tax3Cess2Name) ? "Cess" : _itm.Tax3Cess2Name) + "-" + GeneralHelper.Round(_itm.Tax3Cess2).ToString();
                        }
                        decimal _tax = GeneralHelper.Round(_itm.UTA_Tax3 * _itm.TaxableQuantity);
                        string _typeName = _itm.Tax3TypeName.ToLower();
                        if (_typeName.Contains("cgst"))
                        {
                            sCgst = _tax.ToString();
                            wtcg = wtcg + _tax;
                        }
                        else if (_typeName.Contains("igst"))
                        {
                            sIgst = _tax.ToString();
                            wtig = wtig + _tax;
                        }
                        else if (_typeName.Contains("sgst"))
                        {
                            sSgst = _tax.ToString();
                            wtsg = wtsg + _tax;
                        }
                        else
                        {
                            sOther = _tax.ToString();
                            wto = wto + _tax;
                        }
                        if (!string.IsNullOrEmpty(sCess1))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess1;
                        }
                        if (!string.IsNullOrEmpty(sCess2))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess2;
                        }
                    }
                    // Slot 4 is the last slot and follows the same rules as the others.
                    if (_itm.Percent4 > 0)
                    {
                        string sCess1 = "";
                        string sCess2 = "";
                        if (_itm.Tax4Cess1 > 0)
                        {
                            sCess1 = (string.IsNullOrEmpty(_itm.Tax4Cess1Name) ? "Cess" : _itm.Tax4Cess1Name) + "-" + GeneralHelper.Round(_itm.Tax4Cess1).ToString();
                        }
                        if (_itm.Tax4Cess2 > 0)
                        {
                            sCess2 = (string.IsNullOrEmpty(_itm.Tax4Cess2Name) ? "Cess" : _itm.Tax4Cess2Name) + "-" + GeneralHelper.Round(_itm.Tax4Cess2).ToString();
                        }
                        decimal _tax = GeneralHelper.Round(_itm.UTA_Tax4 * _itm.TaxableQuantity);
                        string _typeName = _itm.Tax4TypeName.ToLower();
                        if (_typeName.Contains("cgst"))
                        {
                            sCgst = _tax.ToString();
                            wtcg = wtcg + _tax;
                        }
                        else if (_typeName.Contains("igst"))
                        {
                            sIgst = _tax.ToString();
                            wtig = wtig + _tax;
                        }
                        else if (_typeName.Contains("sgst"))
                        {
                            sSgst = _tax.ToString();
                            wtsg = wtsg + _tax;
                        }
                        else
                        {
                            sOther = _tax.ToString();
                            wto = wto + _tax;
                        }
                        if (!string.IsNullOrEmpty(sCess1))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess1;
                        }
                        if (!string.IsNullOrEmpty(sCess2))
                        {
                            sCess = sCess + (!string.IsNullOrEmpty(sCess) ? "," : "") + sCess2;
                        }
                    }

                    // Cells are added in header order: CGST, SGST, IGST, Other, Cess, then the TP
                    // total.
                    _celSlNo = new PdfPCell(new Phrase(sCgst.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(sSgst.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(sIgst.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(sOther.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    _celSlNo = new PdfPCell(new Phrase(sCess.ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);
                    wtg = wtg + _itm.TP;
                    _celSlNo = new PdfPCell(new Phrase(_itm.TP.ToString().ToUpper(), font));
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    _tableHead.AddCell(_celSlNo);

                    iRow = iRow + 1;
                }
            }

            // fill the remaining space with empty rows
            int iFill = Convert.ToInt32(Math.Floor((Rc.Height * GetRowFactor(Rc) - fHeightUsed * iCopies) / fMaxHeight)) - 1;
            // Same filler rule across twelve columns. The A7 override below still reduces the
            // count to one row when that flag is set, even though this page is A4.
            iFill = iFill - 2;
            if (iFill <= 0)
            {
                iFill = 1;
            }
            if (_globalSetting.IsA7)
            {
                iFill = 1;
            }
            if (iFill > 0)
            {
                for (int iInd = 0; iInd < iFill; ++iInd)
                {
                    _celSlNo = new PdfPCell(new Phrase("", font));
                    _celSlNo.MinimumHeight = fMaxHeight;
                    _celSlNo.Border = 0;
                    _celSlNo.HorizontalAlignment = Element.ALIGN_CENTER;
                    for (int iCol = 0; iCol < 12; iCol++)
                    {
                        _tableHead.AddCell(_celSlNo);
                    }
                }
            }

            document.Add(_tableHead);

            iTextSharp.text.pdf.draw.LineSeparator line = new iTextSharp.text.pdf.draw.LineSeparator();
            line.LineWidth = 0.15f;
            document.Add(line);

            PdfPTable table = new PdfPTable(2);
            table.WidthPercentage = 100;
            table.SetWidths(new float[] { 0.50f, 0.50f });

            string strT = RealInvoiceNo(_Transaction);
            iTextSharp.text.Image Logobar = null;
            Boolean _bLogo = SetLogoSize(strT, ref Logobar);
            if (_bLogo)
            {
                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                _cell_tbl.AddElement(Logobar);
                table.AddCell(_cell_tbl);
            }
            else
            {
                PdfPCell _cell_tbl = new PdfPCell(new Phrase(""));
                _cell_tbl.HorizontalAlignment = Element.ALIGN_CENTER;
                _cell_tbl.Border = 0;
                table.AddCell(_cell_tbl);
            }

            #region create summary table
            PdfPTable _tableSum = new PdfPTable(2);
            _tableSum.WidthPercentage = 100;
            _tableSum.SetWidths(new float[] { 0.7f, 0.3f });

            PdfPCell _celesum = null;
            // Each class total is printed only when positive and is rounded once more.
            if (wtcg > 0)
            {
                _celesum = new PdfPCell(new Phrase("TOTAL CGST = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(wtcg).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (wtsg > 0)
            {
                _celesum = new PdfPCell(new Phrase("TOTAL SGST = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(wtsg).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (wtig > 0)
            {
                _celesum = new PdfPCell(new Phrase("TOTAL IGST = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(wtig).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            // Other collects every slot whose type name contains none of cgst, igst or sgst.
            if (wto > 0)
            {
                _celesum = new PdfPCell(new Phrase("TOTAL OTHER TAXES = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(wto).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            // The cess total comes from the per-item amounts computed before the slot checks, so
            // it is counted even for slots whose percent is 0.
            if (wtcess > 0)
            {
                _celesum = new PdfPCell(new Phrase("TOTAL CESS = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(wtcess).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }

            // TOTAL TAXES shows the raw TTA sum, not the sum of the class totals above it.
            _celesum = new PdfPCell(new Phrase("TOTAL TAXES = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wta.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("TOTAL DISCOUNT = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtd.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase("CURRENT DUE = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(wtg).ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            if (_Transaction.PreviousPending > 0)
            {
                _celesum = new PdfPCell(new Phrase("PREVIOUS PENDING = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(_Transaction.PreviousPending).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (Math.Abs(_Transaction.Settlement) > 0)
            {
                _celesum = new PdfPCell(new Phrase("SETTLEMENT = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(_Transaction.Settlement).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            if (_Transaction.Latefee > 0)
            {
                _celesum = new PdfPCell(new Phrase("LATE FEE = ", font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
                _tableSum.AddCell(_celesum);

                _celesum = new PdfPCell(new Phrase(GeneralHelper.Round(_Transaction.Latefee).ToString(), font));
                _celesum.Border = 0;
                _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
                _tableSum.AddCell(_celesum);
            }
            // The grand total is built exactly as in PrintInvoice: the rounded current due plus
            // the rounded late fee, previous pending and settlement.
            wtg = GeneralHelper.Round(wtg) + GeneralHelper.Round(_Transaction.Latefee) + GeneralHelper.Round(_Transaction.PreviousPending) + GeneralHelper.Round(_Transaction.Settlement);

            _celesum = new PdfPCell(new Phrase("SUB TOTAL = ", font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableSum.AddCell(_celesum);

            _celesum = new PdfPCell(new Phrase(wtg.ToString(), font));
            _celesum.Border = 0;
            _celesum.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableSum.AddCell(_celesum);

            PdfPCell _cellss1 = new PdfPCell(new Phrase("", font));
            _cellss1.Border = 0;
            _cellss1.HorizontalAlignment = Element.ALIGN_LEFT;
            _cellss1.AddElement(_tableSum);
            table.AddCell(_cellss1);
            #endregion

            document.Add(table);

            string _number = ConvertNumbertoWords(Convert.ToInt32(wtg));
            Paragraph _No = new Paragraph("INVOICE TOTAL(IN WORDS) = " + _number + " ONLY", font);
            document.Add(_No);
            _No = new Paragraph("(AMOUNT IN CURRENCY :" + _currency.ToUpper() + ")", font);
            document.Add(_No);
            document.Close();
        }
    
        /// <summary>
        /// Prints a pay slip on A4 with no page event: a company header, the month and employee
        /// name, a four-column grid of employee and bank details, then an earnings and deductions
        /// table with totals and net salary. The totals come from the item's pay components, while
        /// the component rows print the customer's own string fields.
        /// </summary>
        public virtual void Salary_Slip(Stream stream, OrderItems _item, Customer _customer, GlobalSettings _gs, string Salmonth, string POS)
        {
            // Bold 8-point Helvetica marks the section heading and the total rows; tittle is the
            // larger 12-point face used for the company block.
            iTextSharp.text.Font Font = iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 8);

            iTextSharp.text.Font tittle = null;

            tittle = iTextSharp.text.FontFactory.GetFont("Arial", 12, new iTextSharp.text.BaseColor(0, 0, 0));
            if (stream == null)
                throw new ArgumentNullException("stream");
            // Each component goes into exactly one of the two dictionaries under a fixed key, so
            // no key is ever added twice. Positive values count as earnings; zero and negative
            // values count as deductions.
            Dictionary<string, decimal> _Earning = new Dictionary<string, decimal>();
            Dictionary<string, decimal> _Dedduction = new Dictionary<string, decimal>();
            ////------------------- EPF---------------
            if (_item.EPF > 0)
            { 
                _Earning.Add("EPF", _item.EPF);
            }
            else
            { 
                _Dedduction.Add("EPF", _item.EPF);
            }  
            ////------------------- Dearness---------------
            if (_item.Dearness > 0)
            {    
                _Earning.Add("Dearness", _item.Dearness);
            }
            else
            { 
                _Dedduction.Add("Dearness", _item.Dearness);
            }
            ////------------------- HouseRent---------------
            if (_item.HouseRent > 0)
            {       
                _Earning.Add("HouseRent", _item.HouseRent);
            }
            else
            {    
                _Dedduction.Add("HouseRent", _item.HouseRent);
            }
            //------------------------
            if (_item.Conveyancet > 0)
            {
                _Earning.Add("Conveyancet", _item.Conveyancet);
            }
            else
            {
                _Dedduction.Add("Conveyancet", _item.Conveyancet);
            }
            //-------------Medical-------
            if (_item.Medical > 0)
            {
                _Earning.Add("Medical", _item.Medical);
            }
            else
            {
                _Dedduction.Add("Medical", _item.Medical);
            }
            ////------------specialPayment---------------
            if (_item.Sepecial > 0)
            {
                _Earning.Add("Sepecial", _item.Sepecial);
            }
            else
            {
                _Dedduction.Add("Sepecial", _item.Sepecial);
            }
            ////----------------------------
            if (_item.PFT > 0)
            {
                _Earning.Add("ProfessionalTaxPercent", _item.PFT);
            }
            else
            {
                _Dedduction.Add("ProfessionalTaxPercent", _item.PFT);
            }
            //------------TDS---------------
            if (_item.TDS > 0)
            {
                _Earning.Add("TaxDeductedAtSourcePercent", _item.TDS);
            }
            else
            {
                _Dedduction.Add("TaxDeductedAtSourcePercent", _item.TDS);
            }

            //------------VPF---------------
            if (_item.VPF > 0)
            {
                _Earning.Add("VPF", _item.VPF);
            }
            else
            {
                _Dedduction.Add("VPF", _item.VPF);
            }

            if (_item.ESI > 0)
            {
                _Earning.Add("ESI", _item.ESI);
            }
            else
            {
                _Dedduction.Add("ESI", _item.ESI);
            }

            //------------Other allowance---------------
            if (_item.OA > 0)
            {
                _Earning.Add("OA", _item.OA);
            }
            else
            {
                _Dedduction.Add("OA", _item.OA);
            }

            // totDedduction sums the non-positive components, so it is zero or negative, and
            // totEarning sums the positive ones.
            decimal totDedduction;
            totDedduction = 0;
            foreach (KeyValuePair<string, decimal> item in _Dedduction)
            { 
                totDedduction = totDedduction + item.Value;
            }
            decimal totEarning = 0;
            foreach (KeyValuePair<string, decimal> item in _Earning)
            { 
                totEarning = totEarning + item.Value;
            }

            bool bRtl = false;
            // The page is always A4 whatever the page-size flags say; the font size still comes
            // from the settings.
            Rectangle Rc = iTextSharp.text.PageSize.A4;
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting);
            Document document = GetDocument(Rc);
            PdfWriter _Writer = PdfWriter.GetInstance(document, stream);
            document.Open();
            PdfPTable _table1 = new PdfPTable(1);
            _table1.WidthPercentage = 100;
            //-------------body-------------

            PdfPTable _tabletitle = new PdfPTable(1);
            _tabletitle.WidthPercentage = 100;

            PdfPCell _cellTitle = null; ;
            // Company name, address and area must be non-null, because each is upper-cased. The
            // zip code is appended as it is.
            _cellTitle = new PdfPCell(new Phrase(_globalSetting.Company_Name.ToUpper(), tittle));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase(_globalSetting.Company_Address.ToUpper(), tittle));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase(_globalSetting.Company_Area.ToUpper() + " - " + _globalSetting.Company_ZipCode, tittle));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));

            _cellTitle.Border = 0;
            _cellTitle.PaddingBottom = 5;
            _tabletitle.AddCell(_cellTitle);


            string Month = Salmonth;
            string _CustomerName = _customer.Name;
            PdfPCell _cellTitle23 = null;
            // The month text is printed exactly as passed in, and the employee name comes from the
            // customer record.
            _cellTitle23 = new PdfPCell(new Phrase("PAY SLIP", font));
            _cellTitle23.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle23.Phrase.Add(new Phrase("For The month of : " + Month, font));
            _cellTitle23.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle23.Phrase.Add(new Phrase("Employee Name :  " + _CustomerName, font));
            _cellTitle23.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle23.Border = 0;
            _cellTitle23.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle23.PaddingBottom = 10;
            _tabletitle.AddCell(_cellTitle23);
            document.Add(_tabletitle);

            // A thin 0.15-point rule separates the heading from the detail grid.
            iTextSharp.text.pdf.draw.LineSeparator line = new iTextSharp.text.pdf.draw.LineSeparator();
            line.LineWidth = 0.15f;
            document.Add(line);





            string _EmpNo = _customer.CustomerUID;
            string _PANNo = _customer.PAN;
            string _Designo = _customer.Designation;
            string _PFNo = _customer.PF_Number;
            string _Loca = POS;
            string _ESINo = _customer.ESI_Number;


            string _Bank = "";
            string _AccountNo = "";
            // Only the last bank detail survives the loop. With no bank details, the bank and
            // account cells stay empty.
            foreach (BankDeatail bank in _customer.BankDeatails)
            {
                _Bank = bank.BankName;
                _AccountNo = bank.AccountNumber;
            }

            // Labels and values alternate, two pairs per row, and eight pairs make four full rows.
            // Designation, PF_Number, ESI_Number and POS have ToString called on them, so they
            // must be non-null.
            PdfPTable _tabledetails = new PdfPTable(4);
            _tabledetails.RunDirection = GetDirection(bRtl);
            _tabledetails.WidthPercentage = 100;
            _tabledetails.SetWidths(new float[] { 0.25f, 0.25f, 0.25f, 0.25f });

            PdfPCell _celddetails = new PdfPCell(new Phrase("Employee Number", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_EmpNo,font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase("Empmlpoyee IncomeTax PAN)", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_PANNo, font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase("Employee Designation", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_Designo.ToString(), font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase("PF Number", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_PFNo.ToString(), font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase("Employee Location", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_Loca.ToString(), font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase("ESI Number", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_ESINo.ToString(), font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase("Bank Name", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_Bank.ToString(), font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase("Bank Account Number", font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            _celddetails = new PdfPCell(new Phrase(_AccountNo.ToString(), font));
            _celddetails.Border = 0;
            _celddetails.HorizontalAlignment = Element.ALIGN_LEFT;
            _tabledetails.AddCell(_celddetails);
            document.Add(_tabledetails);

            // Because deductions are already zero or negative, adding the two totals gives
            // earnings minus deductions: 5000 earned and −1800 deducted give 3200.
            decimal totDedduct = totDedduction + totEarning;

            decimal Basic = _customer.BasicSalary;
            string Dearness = _customer.Dearness;
            string HouseRent = _customer.HouseRent;
            string Conveyancet = _customer.Conveyancet;
            string Medical = _customer.Medical;
            string Sepecial = _customer.Sepecial;
            string ProfTax = _customer.PFT;
            string TDS = _customer.TDS;
            string PF = _customer.EPF;
            string VPF = _customer.VPF;
            decimal TotalEarning = totEarning;
            decimal TotalDeddu = totDedduction;
            // Net salary is the customer's BasicSalary plus that balance, for example 20000 + 3200
            // = 23200.
            decimal NetPayment = Basic + totDedduct;
            string ESI = _customer.ESI;
            string Other = _customer.OA;

            PdfPTable _tableearning = new PdfPTable(4);
            _tableearning.RunDirection = GetDirection(bRtl);
            _tableearning.WidthPercentage = 100;
            _tableearning.SetWidths(new float[] { 0.25f, 0.25f, 0.25f, 0.25f });

            // The heading cell spans all four columns and fills the first row on its own.
            PdfPCell _cellearning = new PdfPCell(new Phrase("EARNING (+) / DEDUCTION (-)",Font)) { Colspan = 4,  };
            _cellearning.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
            _cellearning.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableearning.AddCell(_cellearning);
            // Twelve label and value pairs follow, two per row, filling six rows. The values are
            // the customer's string fields, not the item amounts used for the totals.
            _cellearning = new PdfPCell(new Phrase(" BASIC", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(Basic.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" Dearness", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(Dearness.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" HouseRent", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(HouseRent.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" Conveyance", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(Conveyancet.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" Medical",font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(Medical.ToString(),font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);

            _cellearning = new PdfPCell(new Phrase(" Sepecial", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(Sepecial.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" Profession Tax",font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(ProfTax.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" TDS", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(TDS.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);

            _cellearning = new PdfPCell(new Phrase(" EPF", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(PF.ToString(),font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" VPF", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(VPF.ToString(),font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" E.S.I.",font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(ESI.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" Other", font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(Other.ToString(), font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);




            _cellearning = new PdfPCell(new Phrase(" Total Earnings", Font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);

            _cellearning = new PdfPCell(new Phrase(TotalEarning.ToString(), Font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(" Total Deductions", Font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(TotalDeddu.ToString(), Font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);

            // "--" and an empty cell fill the left half of the last row, so Net Salary sits in the
            // right half and the row has all four cells. A row with fewer cells than columns would
            // not be printed.
            _cellearning = new PdfPCell(new Phrase("--",font));
            _cellearning.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase("",font));
            _cellearning.HorizontalAlignment = Element.ALIGN_CENTER;
            _tableearning.AddCell(_cellearning);

            _cellearning = new PdfPCell(new Phrase(" Net Salary",Font));
            _cellearning.HorizontalAlignment = Element.ALIGN_LEFT;
            _tableearning.AddCell(_cellearning);
            _cellearning = new PdfPCell(new Phrase(NetPayment.ToString(),Font));
            _cellearning.HorizontalAlignment = Element.ALIGN_RIGHT;
            _tableearning.AddCell(_cellearning);
            document.Add(_tableearning);

            PdfPTable _tableinfo = new PdfPTable(1);
            _tableinfo.WidthPercentage = 100;
            
            PdfPCell _cellTitle1 = null;
           
            string _dates = DateTime.Now.ToShortDateString();

             // ToShortDateString uses the current culture's short date pattern.
             _cellTitle1 = new PdfPCell(new Phrase("Date : " + _dates + "    Note : This is Computer generated Invoice and requires no signature",font));
            _cellTitle1.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle1.HorizontalAlignment = Element.ALIGN_CENTER;


            _cellTitle1.Border = 0;
            _cellTitle1.PaddingBottom = 10;
            _tableinfo.AddCell(_cellTitle1);
            document.Add(_tableinfo);


            document.Close();
        }

        ///////////// String to Stream
        public Stream stringToStream(string txt)
        {
            // The caller owns the returned MemoryStream. The StreamWriter uses its default UTF-8
            // encoding without a byte-order mark. It is flushed but not disposed, because
            // disposing it would also close the stream being returned.
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(txt);
            writer.Flush();
            // Rewinding to 0 lets a reader start at the first byte instead of at the end, where
            // the write left the position.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Prints a discharge summary or a prescription on A4 with the prescription font size. It
        /// shows a patient block between two barcodes, the additional note parsed from HTML, and an
        /// Rx table built from the non-empty rows of the grid. A disclaimer is then either pinned
        /// above the footer area or added to the flow as a table.
        /// </summary>
        public virtual void DischargeTickt(Stream stream, Transaction _Transaction, string _DoctorId, string _custId, string _RoomNo, string _additionalNote, bool _isDischarge, DataGridView gvr, string _TranRef, string _richDisclaimer, CustomerServices _customerServices, int languageId = 0)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            bool _bRtl = false;
            Rectangle Rc = iTextSharp.text.PageSize.A4;
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting, true);
            Document document = GetDocument(Rc);
            PdfWriter _Writer = PdfWriter.GetInstance(document, stream);

            // Patient and doctor go to HeaderFooter in the positions where the invoices pass
            // customer and operator, with the service flag false and the last flag true, the same
            // combination PrintDoctorPrescription and PrintLetter use.
            Customer _doctor = _customerServices.GetCustomerBasic(_DoctorId);
            Customer _patient = _customerServices.GetCustomerBasic(_custId);
            HeaderFooter _Header = new HeaderFooter(Rc, font, _patient, _doctor, _globalSetting, false, true);
            _Writer.PageEvent = _Header;

            document.Open();
            PdfPTable _table1 = new PdfPTable(1);
            _table1.WidthPercentage = 100;
            //-------------body-------------

            PdfPTable _tabletitle = new PdfPTable(1);
            _tabletitle.WidthPercentage = 100;
            // The DATE line uses the culture-formatted midnight date, time part included.
            string _date = DateTime.Now.Date.ToString();

            PdfPCell _cellTitle = null;
            if (_isDischarge)
            {
                _cellTitle = new PdfPCell(new Phrase("DISCHARGE SUMMARY", font));
            }
            else
            {
                _cellTitle = new PdfPCell(new Phrase("PRESCRIPTION", font));
            }

            _cellTitle.Phrase.Add(new Phrase(System.Environment.NewLine));
            _cellTitle.Phrase.Add(new Phrase("Date : " + _date, font));
            _cellTitle.HorizontalAlignment = Element.ALIGN_CENTER;
            _cellTitle.Border = 0;
            _cellTitle.PaddingBottom = 10;
            _tabletitle.AddCell(_cellTitle);
            document.Add(_tabletitle);

            string _CustomerName = string.Empty;
            string _CustomerAddress = string.Empty;
            // A second lookup of the same id. Unlike the one above, it is checked for null;
            // without a record the name, id, DOB, gender and address stay empty.
            Customer _Customer = _customerServices.GetCustomerBasic(_custId);
            if (_Customer != null)
            {
                _CustomerName = _Customer.Name.ToString();
                foreach (Address _customerAddress in _Customer.Adresses)
                {
                    // The last address in the list wins.
                    _CustomerAddress = _customerAddress.AddressLine;
                }
            }

            // This is the top of the pinned disclaimer: bottom margin plus 100 points, which is
            // 165 points above the bottom of an A4 page.
            float _footerHeight = document.BottomMargin + 100;

            #region variables up

            string _roomNO = _RoomNo;
            string _TransactionId = _TranRef;
            string _PatiendId = string.Empty;
            string _DOB = string.Empty;
            string _Gender = string.Empty;
            if (_Customer != null)
            {
                // The patient id that is printed and encoded is the customer GUID, unless an email
                // exists, in which case the email replaces it.
                _PatiendId = _Customer.CustomerGuid.ToString();
                if (!string.IsNullOrEmpty(_Customer.Email))
                {
                    _PatiendId = _Customer.Email;
                }

                _DOB = GeneralHelper.MMDDYYYYY(_Customer.DOB);
                // Gender is a boolean here: true prints MALE and false prints FEMALE.
                _Gender = (_Customer.Gender ? "MALE" : "FEMALE");
            }

            string _BillDate = DateTime.Now.Date.ToString();
            #endregion
            // An empty reference becomes "N/A", so a barcode is always requested and the
            // TRANSACTION ID line below always prints.
            if (string.IsNullOrEmpty(_TransactionId))
            {
                _TransactionId = "N/A";
            }
            iTextSharp.text.Image Logobar = null;
            Boolean _bLogo = SetLogoSize(_TransactionId, ref Logobar);

            iTextSharp.text.Image PatientBarCode = null;
            // Two barcodes: the patient id for the left cell and the transaction reference for the
            // right cell.
            Boolean _bLogo2 = SetLogoSize(_PatiendId, ref PatientBarCode);

            #region Patient_Information

            // Three columns: 15% for a barcode, 70% for the details and 15% for a barcode.
            PdfPTable _tableNamebill = new PdfPTable(3);
            _tableNamebill.RunDirection = GetDirection(_bRtl);
            _tableNamebill.DefaultCell.Border = 0;
            _tableNamebill.WidthPercentage = 100;
            _tableNamebill.SetWidths(new float[] { 0.15f, 0.7f, 0.15f });


            // When a barcode exists, the cell is built around the image; otherwise it starts
            // empty. Either way a line break is added and the cell fills its column.
            PdfPCell _cell = new PdfPCell(new Phrase());
            if (_bLogo2)
            {
                _cell = new PdfPCell(PatientBarCode);
            }

            _cell.HorizontalAlignment = Element.ALIGN_LEFT;
            _cell.Border = 0;
            _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            _tableNamebill.AddCell(_cell);

            _cell = new PdfPCell(new Phrase(""));
            _cell.HorizontalAlignment = Element.ALIGN_CENTER;
            _cell.Border = 0;

            if (!string.IsNullOrEmpty(_TransactionId))
            {
                _cell.Phrase.Add(new Phrase("TRANSACTION ID : " + _TransactionId.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }
            if (!string.IsNullOrEmpty(_PatiendId))
            {
                _cell.Phrase.Add(new Phrase("CUSTOMER/PATIENT ID : " + _PatiendId.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }
            _cell.Phrase.Add(new Phrase("NAME : " + _CustomerName.ToUpper() + "/GENDER : " + _Gender, font));
            _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            // The bed number shares the DOB line only when a room is given.
            if (!string.IsNullOrEmpty(_roomNO))
            {
                _cell.Phrase.Add(new Phrase("DOB : " + _DOB.ToUpper() + "/BED NO : " + _roomNO.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }
            else
            {
                _cell.Phrase.Add(new Phrase("DOB : " + _DOB.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }

            // The address line is printed only when both an id and an address exist.
            if (!string.IsNullOrEmpty(_PatiendId) && !string.IsNullOrEmpty(_CustomerAddress))
            {
                _cell.Phrase.Add(new Phrase("ADDRESS : " + _CustomerAddress.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }


            // The transaction date is the culture-formatted midnight date, not a stored
            // transaction time.
            _cell.Phrase.Add(new Phrase("DATE OF TRANSACTION : " + _BillDate.ToUpper(), font));
            _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            _tableNamebill.AddCell(_cell);

            _cell = new PdfPCell(new Phrase());
            if (_bLogo)
            {
                _cell = new PdfPCell(Logobar);
            }
            _cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            _cell.Border = 0;
            _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            _tableNamebill.AddCell(_cell);
            _tableNamebill.SpacingAfter = 20;

            // Wrapping the table in a paragraph with 30-point indents on both sides insets the
            // block from the margins. The same wrapper is used again for the Rx table and for the
            // fallback disclaimer.
            Paragraph  _notepp = new Paragraph();
            _notepp.IndentationLeft = 30f;
            _notepp.IndentationRight = 30f;
            _notepp.Add(_tableNamebill);

            document.Add(_notepp);


            #endregion
            #region additional note

            PdfPTable _tableCharge = new PdfPTable(1);

            _tableCharge.WidthPercentage = 100;

            PdfPCell divCell = new PdfPCell(new Phrase("", font)) { Border = 0, HorizontalAlignment = Element.ALIGN_JUSTIFIED };
            // XMLWorkerHelper parses the note as HTML with an empty style sheet, and every
            // resulting element goes into one justified cell, so the note keeps its rich
            // formatting.
            foreach (IElement divElement in XMLWorkerHelper.ParseToElementList(_additionalNote, ""))
            {
                divCell.AddElement(divElement);
            }
            _tableCharge.AddCell(divCell);

            document.Add(_tableCharge);
            // A blank paragraph adds vertical space before the prescription rows.
            document.Add(new Paragraph("\n"));

            #endregion
            #region Datagrid

            // The table has one more column than the grid, for the serial number printed before
            // each non-empty row.
            PdfPTable _table = new PdfPTable(gvr.ColumnCount + 1);
            _table.DefaultCell.Phrase = new Phrase
            {
                Font = font
            };
            _table.HorizontalAlignment = Element.ALIGN_CENTER;
            _table.DefaultCell.Border = 0;

            // Scans for any cell with non-empty text and stops at the first one found. The Rx
            // section is printed only when such a cell exists.
            bool _bRow = false;
            foreach (DataGridViewRow row in gvr.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                    {
                        _bRow = true;
                        break;
                    }
                }
                if (_bRow)
                {
                    break;
                }
            }

            if (_bRow)
            {
                Font _RxFont = null;

                // Blue 12-point Courier sets the Rx mark apart from the body text.
                _RxFont = iTextSharp.text.FontFactory.GetFont("Courier", 12, 0, new iTextSharp.text.BaseColor(0, 0, 255));

                // The Rx mark and two empty cells take three table slots. With a two-column grid
                // they form one full row; with more columns the following cells continue that row.
                PdfPCell _cellRxsymbol = new PdfPCell(new Phrase("Rx", _RxFont));
                _cellRxsymbol.Border = 0;
                _table.AddCell(_cellRxsymbol);

                _cellRxsymbol = new PdfPCell(new Phrase(""));
                _cellRxsymbol.Border = 0;
                _table.AddCell(_cellRxsymbol);

                _cellRxsymbol = new PdfPCell(new Phrase(""));
                _cellRxsymbol.Border = 0;
                _table.AddCell(_cellRxsymbol);

                // sLno advances for every grid row, empty or not, so the printed numbers follow
                // grid positions: if row 2 is empty, the printed rows are numbered 1 and 3.
                int sLno = 1;
                foreach (DataGridViewRow row in gvr.Rows)
                {
                    int i = 0;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Empty rows are skipped entirely. For each non-empty row the serial goes
                        // in before the first cell, and every cell, empty ones included, fills a
                        // column, so each such row contributes ColumnCount + 1 cells.
                        if (!RowIsEmpty(row.Cells))
                        {
                            if (i == 0)
                            {
                                _table.AddCell(new Phrase(sLno.ToString(), font));
                            }
                            _table.AddCell(new Phrase(cell.Value != null ? cell.Value.ToString() : "", font));
                            i++;
                        }
                    }
                    sLno++;
                }

                _notepp = new Paragraph();
                _notepp.IndentationLeft = 30f;
                _notepp.IndentationRight = 30f;
                _notepp.Add(_table);

                document.Add(_notepp);
            }
            #endregion

            #region write Disclaimer

            // GetVerticalPosition(false) is where the next content would start. When at least 100
            // points remain above the bottom margin, meaning the body ended above the 165-point
            // line on A4, the disclaimer is drawn at a fixed spot on the current page. Otherwise
            // it is added as a normal table that can flow onto a new page.
            if (_Writer.GetVerticalPosition(false) - document.BottomMargin >= 100)
            {
                // ColumnText writes directly onto the page content, outside the document flow.
                // SetSimpleColumn takes the larger y value as the first line and the smaller as
                // the floor, so the text starts at _footerHeight and may run down to
                // −_footerHeight. The Alignment set below replaces the alignment passed here.
                ColumnText ct = new ColumnText(_Writer.DirectContent);
                ct.SetSimpleColumn(new Phrase(new Chunk(_richDisclaimer, font)), document.LeftMargin + 30, _footerHeight,
                    document.Right - 30, -_footerHeight, 8, 7);
                ct.Alignment = Element.ALIGN_JUSTIFIED;
                ct.Go();
            }
            else
            {
                PdfPTable _tableCharge1 = new PdfPTable(1);
                _tableCharge1.WidthPercentage = 100;
                _tableCharge1.DefaultCell.Phrase = new Phrase
                {

                };
                _tableCharge1.HorizontalAlignment = Element.ALIGN_CENTER;
                _tableCharge1.DefaultCell.Border = 0;


                // In the fallback, the disclaimer is plain text in a justified single-cell table,
                // inset like the patient block.
                PdfPCell _cellh = new PdfPCell(new Phrase(_richDisclaimer, font));
                _cellh.Border = 0;
                _cellh.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
                _tableCharge1.AddCell(_cellh);

                _notepp = new Paragraph();
                _notepp.IndentationLeft = 30f;
                _notepp.IndentationRight = 30f;
                _notepp.Add(_tableCharge1);

                document.Add(_notepp);

            }

            #endregion
            document.Close();
        }



        /// <summary>
        /// Returns true when every cell's value is null or converts to an empty string, and also
        /// when there are no cells at all. Whitespace counts as content.
        /// </summary>
        public virtual bool RowIsEmpty(DataGridViewCellCollection cells)
        {
            bool _ret = true;
            foreach (DataGridViewCell cell in cells)
            {
                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    _ret = false;
                    break;
                }
            }
            return _ret;
        }

        /// <summary>
        /// Prints the prescription header. The doctor is the provider of the first order item and
        /// the patient is the transaction's customer. A three-column block shows the patient
        /// barcode, the patient details and a barcode of the invoice number. The patient record,
        /// its address list and its name must all exist, since none of them is null-checked.
        /// </summary>
        public virtual void PrintDoctorPrescription(Stream stream, Transaction _Transaction, CustomerServices _customerServices, int languageId = 0)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            bool _bRtl = false;
            Rectangle Rc = iTextSharp.text.PageSize.A4;
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting, true);
            Document document = GetDocument(Rc);
            PdfWriter _Writer = PdfWriter.GetInstance(document, stream);
            string _doctorId = string.Empty;
            string _patientid = _Transaction.CustomerGuid.ToString();
            // Only the first item is read. With no items the doctor id stays empty, and that empty
            // id is what gets looked up.
            foreach (OrderItems _item in _Transaction.OrderItems)
            {
                _doctorId = _item.ProviderGuid.ToString();
                break;
            }

            Customer _doctor = _customerServices.GetCustomerBasic(_doctorId);
            Customer _patient = _customerServices.GetCustomerBasic(_patientid);

            string _patientAddress = string.Empty;
            // The last address wins. The address prints only when both it and the patient id are
            // non-empty.
            foreach (Address _address in _patient.Adresses)
            {
                _patientAddress = _address.AddressLine;
            }

            // RealInvoiceNo picks the note number for credit, debit and refund notes. The result
            // must be non-null, because ToString is called on it.
            string _InvoiceNo = RealInvoiceNo(_Transaction).ToString();
            HeaderFooter _Header = new HeaderFooter(Rc, font, _patient, _doctor, _globalSetting, false, true);
            _Writer.PageEvent = _Header;

            document.Open();
            //-------------body-------------


            string _CustomerName = _patient.Name.ToString();
            String _PatiendId = _patient.CustomerGuid.ToString();
            // An email, when present, replaces the GUID as the printed and encoded patient id.
            if (!string.IsNullOrEmpty(_patient.Email))
            {
                _PatiendId = _patient.Email;
            }

            string _DOB = GeneralHelper.MMDDYYYYY(_patient.DOB);
            string _gender = (_patient.Gender ? "MALE" : "FEMALE");
            iTextSharp.text.Image Logobar = null;
            // The right-hand barcode comes from the invoice number, and the patient id feeds the
            // left-hand one.
            Boolean _bLogo = SetLogoSize(_InvoiceNo, ref Logobar);

            iTextSharp.text.Image PatientBarCode = null;
            Boolean _bLogo2 = SetLogoSize(_PatiendId, ref PatientBarCode);

            #region Bill Date
            string _BillDate = DateTime.Now.Date.ToString();
            string _BillTime = _patient.Email;

            #endregion
            #region Patient_Information

            PdfPTable _tableNamebill = new PdfPTable(3);
            _tableNamebill.RunDirection = GetDirection(_bRtl);
            _tableNamebill.DefaultCell.Border = 0;
            _tableNamebill.WidthPercentage = 100;
            // Widths are 25%, 50% and 25%, which gives the barcodes more room than
            // DischargeTickt's 15%.
            _tableNamebill.SetWidths(new float[] { 0.25f, 0.50f, 0.25f });


            PdfPCell _cell = new PdfPCell(new Phrase());
            if (_bLogo2)
            {
                _cell = new PdfPCell(PatientBarCode);
            }

            _cell.HorizontalAlignment = Element.ALIGN_LEFT;
            _cell.Border = 0;
            _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            _tableNamebill.AddCell(_cell);

            _cell = new PdfPCell(new Phrase(""));
            _cell.HorizontalAlignment = Element.ALIGN_LEFT;
            _cell.Border = 0;
            if (!string.IsNullOrEmpty(_InvoiceNo))
            {
                _cell.Phrase.Add(new Phrase("TRANSACTION ID : " + _InvoiceNo.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }

            if (!string.IsNullOrEmpty(_PatiendId))
            {
                _cell.Phrase.Add(new Phrase("CUSTOMER ID : " + _PatiendId.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }

            // A non-empty Var1 goes on the name line in the AGE slot, followed by "YEAR", in place
            // of the DOB. Otherwise the DOB from GeneralHelper.MMDDYYYYY is shown.
            if (!string.IsNullOrEmpty(_patient.Var1))
            {
                _cell.Phrase.Add(new Phrase("NAME : " + _CustomerName.ToUpper() + "/AGE : " + _patient.Var1 + "YEAR/GENDER : " + _gender, font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));

            }
            else
            {
                _cell.Phrase.Add(new Phrase("NAME : " + _CustomerName.ToUpper() + "/DOB : " + _DOB.ToUpper() + "/GENDER : " + _gender, font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));

            }


            if (!string.IsNullOrEmpty(_PatiendId) && !string.IsNullOrEmpty(_patientAddress))
            {
                _cell.Phrase.Add(new Phrase("ADDRESS : " + _patientAddress.ToUpper(), font));
                _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            }
            _cell.Phrase.Add(new Phrase("DATE OF TRANSACTION : " + _BillDate.ToUpper(), font));
            _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            _tableNamebill.AddCell(_cell);

            _cell = new PdfPCell(new Phrase());
            if (_bLogo)
            {
                _cell = new PdfPCell(Logobar);
            }
            _cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            _cell.Border = 0;
            _cell.Phrase.Add(new Phrase(System.Environment.NewLine));
            _tableNamebill.AddCell(_cell);
            // Only the patient block is added before the document is closed.
            document.Add(_tableNamebill);
            #endregion

            #region CloseTheFile
            document.Close();
            #endregion
        }

        /// <summary>
        /// Credit notes, debit notes and both refund types are identified by DCInvoiceNo; every
        /// other type uses InvoiceNo. The result is what the barcodes on invoices and prescriptions
        /// carry, so a note's barcode holds its own number.
        /// </summary>
        public string RealInvoiceNo(Transaction trn)
        {
            if (trn.eNoteType == eNoteType.CreditNote || trn.eNoteType == eNoteType.DebitNote ||trn.eNoteType == eNoteType.IssueRefund || trn.eNoteType == eNoteType.ReceiveRefund)
            {
                return trn.DCInvoiceNo;
            }
            return trn.InvoiceNo;
        }

        /// <summary>
        /// A letter for one person on A4 under the store's header: the template's title
        /// (StartInformation), its HTML body (format) and its closing (Disclaimer), where [NAME],
        /// [DESIGNATION], [COMPANY] and [DATE] stand for the person, the store and today.
        /// </summary>
        public virtual void PrintLetter(Stream stream, GeneratlTemplate template, Customer person)
        {
            Rectangle Rc = iTextSharp.text.PageSize.A4;
            // A4 with the prescription font size, the same base the clinical documents use.
            iTextSharp.text.Font font = GetFont(Rc, _globalSetting, true);
            Document document = GetDocument(Rc);
            PdfWriter writer = PdfWriter.GetInstance(document, stream);
            // HeaderFooter receives the person in the customer position and no operator.
            writer.PageEvent = new HeaderFooter(Rc, font, person, null, _globalSetting, false, true);
            document.Open();
            // fill treats a null template text as empty and applies the four replacements in
            // order, case-sensitively. A substituted value that contains a later tag is replaced
            // again, so a name holding "[DATE]" would print the date. string.Replace with a null
            // new value removes the tag, so a null Name or Company_Name leaves nothing in its
            // place; Designation is defaulted to empty explicitly.
            Func<string, string> fill = text => (text ?? "").Replace("[NAME]", person.Name).Replace("[DESIGNATION]", person.Designation ?? "")
                .Replace("[COMPANY]", _globalSetting.Company_Name).Replace("[DATE]", DateTime.Now.ToShortDateString());
            document.Add(new Paragraph(fill(template.StartInformation), font) { Alignment = Element.ALIGN_CENTER, SpacingAfter = 20 });
            // A date line is always printed after the title, whether or not the template uses
            // [DATE].
            document.Add(new Paragraph("Date : " + DateTime.Now.ToShortDateString(), font) { SpacingAfter = 10 });
            // The body is filled before it is parsed, so substituted values are read as HTML, and
            // a "<" or "&" in a name is treated as markup. Each parsed element joins the flow and
            // may break across pages.
            foreach (IElement element in XMLWorkerHelper.ParseToElementList(fill(template.format), ""))
            {
                document.Add(element);
            }
            // The closing text starts 40 points below the body.
            document.Add(new Paragraph(fill(template.Disclaimer), font) { SpacingBefore = 40 });
            document.Close();
        }

        #endregion Print Transaction Receipt

    }
}
