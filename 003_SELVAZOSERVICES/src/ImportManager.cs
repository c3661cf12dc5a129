/*
 * Imports products from the first worksheet of an .xlsx stream into the store's catalogue. Data
 * rows are read from row 2 up to the first blank row, with each field located by its header name.
 * For each row the supplier is looked up, and the offering is found or created under a default
 * department taken from the customer given to the constructor. The row then becomes a stock
 * variant keyed by a composite unique name, so repeated rows add quantity to one variant, and both
 * of its HSN codes must appear in the caller's list. Rejected rows are collected in a list that
 * FailedItem returns, and a message box summarises the run at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using OfficeOpenXml;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// Import manager
    /// </summary>
    public class ImportManager : IImportManager
    {
        private ServiceVarientServices _varientServices;
        private CustomerServices _cusutomerService;
        private ManufacturerServices _manufactuterService;
        private AdminServices _offeringServices;        
        /// <summary>
        /// The store that every new offering and variant is written to, and the scope of the
        /// variant lookup.
        /// </summary>
        private Guid _StoreGuid;
        /// <summary>
        /// The Superseded flag passed to the variant lookup.
        /// </summary>
        private bool _SuperCeded;
        /// <summary>
        /// Reasons for rejected rows; it is recreated on each import, so it holds only the latest
        /// run.
        /// </summary>
        private List<string> _failedItem;
        /// <summary>
        /// Supplies the default department: the first non-empty value among its DepartmentGuid1, 2
        /// and 3.
        /// </summary>
        private Customer _StorePowerCust;
        /// <summary>
        /// The ref parameters are only read; nothing here reassigns the caller's variables.
        /// </summary>
        public ImportManager(Guid StoreGuid, bool bSuperCeded, ref Customer _storePowerCust, ref AdminServices _adminServ, ref ServiceVarientServices _VarientServices, ref CustomerServices _CusutomerService, ref ManufacturerServices _ManufactuterService)
        {
            this._varientServices = _VarientServices;
            this._StoreGuid = StoreGuid;
            this._SuperCeded = bSuperCeded;
            _cusutomerService = _CusutomerService;
            _manufactuterService = _ManufactuterService;
            this._offeringServices = _adminServ;
            _StorePowerCust = _storePowerCust;
        }

        /// <summary>
        /// Returns the list from the latest import, or null if no import has yet reached a
        /// worksheet.
        /// </summary>
        public List<string> FailedItem()
        {
            return _failedItem;
        }

        /// <summary>
        /// Scans header row 1 across as many columns as there are property names, and returns the
        /// 1-based column whose text equals columnName, ignoring case. Example: with headers Name,
        /// SKU and MRP in columns 1 to 3, "mrp" gives 3. A header placed beyond column 16 is never
        /// found.
        /// </summary>
        protected virtual int GetColumnIndex(string[] properties, string columnName, ExcelWorksheet sheet)
        {
            System.Collections.Generic.List<string> skippingThis = new System.Collections.Generic.List<string>() { "Name", "MRP", "SP", "MPP", "SalesHSN", "PurchaseHSN", "SKU", "Lot", "Size", "Color", "Attribute", "Quantity", "QuantityUnit", "HasExpiry", "ExpiaryDate", "SupplierID" }; ;

            if (properties == null)
                throw new ArgumentNullException("properties");

            if (columnName == null)
                throw new ArgumentNullException("columnName");

            for (int i = 0; i < properties.Length; i++)
                if (sheet.Cells[1, i + 1].Value != null)
                {
                    if (skippingThis.Contains(columnName))
                    {
                        if (sheet.Cells[1, i + 1].Value.ToString().Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                            return i + 1; //excel indexes start from 1
                    }
                    else
                    {
                        if (sheet.Cells[1, i + 1].Value.ToString().Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                            return i + 1; //excel indexes start from 1
                    }
                }

            // A result of 0 tells callers the column is absent, and they then keep their default
            // value.
            return 0;
        }


        /// <summary>
        /// Null cells become empty text, so string fields never hold null.
        /// </summary>
        protected virtual string ConvertColumnToString(object columnValue)
        {
            if (columnValue == null)
                return "";

            return Convert.ToString(columnValue);
        }

        /// <summary>
        /// Rewrites shared picture links. A dropbox link ending in 0 has that last character
        /// changed to 1. A drive.google.com link without export=download is rebuilt from its
        /// longest piece between commas, dots, slashes and question marks. Null or empty input
        /// comes back unchanged.
        /// </summary>
        private string ModifyPictureURL(string picturePath)
        {
            if (string.IsNullOrEmpty(picturePath))
                return picturePath;

            if(picturePath.ToLower().Contains("dropbox") && picturePath.EndsWith("0"))
            {
                picturePath = picturePath.Remove(picturePath.Length - 1, 1) + "1";
            }
            
            if (picturePath.ToLower().Contains("drive.google.com"))
            {
                if (picturePath.ToLower().Contains("export=download"))
                    return picturePath;

                char[] delimiterChars = { ',', '.', '/', '?' };
                string[] words = picturePath.Split(delimiterChars);
                string longest_word = "";
                // Only a strictly longer piece replaces the current one, so among pieces of equal
                // length the first one wins.
                foreach (string word in words)
                {
                    if (word.Length > longest_word.Length)
                    {
                        longest_word = word;
                    }
                }
                picturePath = "https://drive.google.com/uc?export=download&" + longest_word;
            }
            return picturePath;

        }

        protected virtual string GetMimeTypeFromFilePath(string filePath)
        {
            string mimeType;
            mimeType = "";
            if (mimeType == "application/octet-stream")
                mimeType = "image/jpeg"; //force jpeg format
            return mimeType;
        }

       

        /// <summary>
        /// Import products from XLSX file
        /// </summary>
        /// <param name="stream">Stream</param>
        public virtual void ImportProductsFromXlsxSimple(Stream stream, ref List<HSNTax> Listhsn)
        {
            // Counts only the rows actually saved; this count decides whether the summary reports
            // an import.
            int insert = 0;
            // Falls through DepartmentGuid1, 2 and 3 to the first non-empty one. If all three are
            // empty, offerings and variants get Guid.Empty as their department.
            Guid defaultDeptGuid = _StorePowerCust.DepartmentGuid1;
            if (defaultDeptGuid == Guid.Empty)
                defaultDeptGuid = _StorePowerCust.DepartmentGuid2;
            if (defaultDeptGuid == Guid.Empty)
                defaultDeptGuid = _StorePowerCust.DepartmentGuid3;

            // The package is disposed once the row loop ends, before the summary is shown.
            using (var xlPackage = new ExcelPackage(stream))
            {
                // get the first worksheet in the workbook via Linq since the Workworksheet indexer is 1 based -- not consistent with List index!
                var worksheet = xlPackage.Workbook.Worksheets.FirstOrDefault();
                if (worksheet == null)
                    throw new Exception("No worksheet found");

                // The list is reset only after the worksheet check, so a missing worksheet throws
                // while the previous run's list is still in place.
                _failedItem = new List<string>();

                //the columns
                var properties = new[]
                    {
                        "Name",
                        "MRP",
                        "SP",
                        "MPP",
                        "SalesHSN",
                        "PurchaseHSN",
                        "SKU",
                        "Lot",
                        "Size",
                        "Color",
                        "Attribute",
                        "Quantity",
                        "QuantityUnit",
                        "HasExpiry",
                        "ExpiaryDate",
                        "SupplierID"
                    };
                // Row 1 holds the headers, so data starts at row 2. Every path through the loop
                // body advances iRow exactly once, so a bad row cannot stall the loop.
                var iRow = 2;
                while (true)
                {
                    try
                    {
                        // The loop ends at the first row whose first 16 cells, by position and
                        // whatever the headers, are all empty. A blank row in the middle of the
                        // sheet therefore stops the import there.
                        bool allColumnsAreEmpty = true;
                        for (var i = 1; i <= properties.Length; i++)
                            if (worksheet.Cells[iRow, i].Value != null && !String.IsNullOrEmpty(worksheet.Cells[iRow, i].Value.ToString()))
                            {
                                allColumnsAreEmpty = false;
                                break;
                            }
                        if (allColumnsAreEmpty)
                            break;

                        // Each field keeps its default when its header is missing; the header
                        // search is repeated for every field of every row.
                        String Name = "";
                        if (GetColumnIndex(properties, "Name", worksheet) > 0)
                            Name = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "Name", worksheet)].Value);

                        // Numeric cells go through Convert, which turns an empty cell into 0 but
                        // throws on text such as "abc". The throw fails the row by its number in
                        // the outer catch.
                        decimal MRP = 0;
                        if (GetColumnIndex(properties, "MRP", worksheet) > 0)
                            MRP = Convert.ToDecimal(worksheet.Cells[iRow, GetColumnIndex(properties, "MRP", worksheet)].Value);

                        decimal SP = 0;
                        if (GetColumnIndex(properties, "SP", worksheet) > 0)
                            SP = Convert.ToDecimal(worksheet.Cells[iRow, GetColumnIndex(properties, "SP", worksheet)].Value);

                        decimal MPP = 0;
                        if (GetColumnIndex(properties, "MPP", worksheet) > 0)
                            MPP = Convert.ToDecimal(worksheet.Cells[iRow, GetColumnIndex(properties, "MPP", worksheet)].Value);

                        string SalesHSN = "";
                        if (GetColumnIndex(properties, "SalesHSN", worksheet) > 0)
                            SalesHSN = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "SalesHSN", worksheet)].Value);

                        string PurchaseHSN = "";
                        if (GetColumnIndex(properties, "PurchaseHSN", worksheet) > 0)
                            PurchaseHSN = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "PurchaseHSN", worksheet)].Value);

                        string SKU = "";
                        if (GetColumnIndex(properties, "SKU", worksheet) > 0)
                            SKU = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "SKU", worksheet)].Value);

                        string Lot = "";
                        if (GetColumnIndex(properties, "Lot", worksheet) > 0)
                            Lot = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "Lot", worksheet)].Value);

                        string Size = "";
                        if (GetColumnIndex(properties, "Size", worksheet) > 0)
                            Size = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "Size", worksheet)].Value);

                        string Attribute = "";
                        if (GetColumnIndex(properties, "Attribute", worksheet) > 0)
                            Attribute = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "Attribute", worksheet)].Value);

                        string Color = "";
                        if (GetColumnIndex(properties, "Color", worksheet) > 0)
                            Color = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "Color", worksheet)].Value);

                        // Convert.ToInt32 rounds a fractional cell to the nearest even whole
                        // number, so 2.5 gives 2 and 3.5 gives 4.
                        int Quantity = 0;
                        if (GetColumnIndex(properties, "Quantity", worksheet) > 0)
                            Quantity = Convert.ToInt32(worksheet.Cells[iRow, GetColumnIndex(properties, "Quantity", worksheet)].Value);

                        string QuantityUnit = "";
                        if (GetColumnIndex(properties, "QuantityUnit", worksheet) > 0)
                            QuantityUnit = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "QuantityUnit", worksheet)].Value);

                        // A numeric 1 converts to true and 0 to false; text other than true or
                        // false, in any case, throws and fails the row.
                        bool HasExpiry = false;
                        if (GetColumnIndex(properties, "HasExpiry", worksheet) > 0)
                            HasExpiry = Convert.ToBoolean(worksheet.Cells[iRow, GetColumnIndex(properties, "HasExpiry", worksheet)].Value);

                        string SProviderID = "";
                        if (GetColumnIndex(properties, "SupplierID", worksheet) > 0)
                            SProviderID = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "SupplierID", worksheet)].Value);

                        // The supplier is looked up by the SupplierID text even when that cell is
                        // empty. With no match, the supplier Guid and name stay empty, and an
                        // existing variant keeps the SupplierGuid it already had.
                        Customer SupplierCust = _cusutomerService.GetCustomerBasic(SProviderID, "");

                        String SupplierGuid = "";
                        if (SupplierCust != null)
                            SupplierGuid = SupplierCust.CustomerGuid.ToString();

                        String strSupplierName = "";
                        if (SupplierCust != null)
                            strSupplierName = SupplierCust.Name;

                        // When no expiry date is given, the variant's date defaults to today.
                        DateTime ExpiaryDate = DateTime.Now.Date;
                        var SetProceed = false;
                        string strExpiaryDate = "";
                        try
                        {
                            if (GetColumnIndex(properties, "ExpiaryDate", worksheet) > 0)
                                strExpiaryDate = ConvertColumnToString(worksheet.Cells[iRow, GetColumnIndex(properties, "ExpiaryDate", worksheet)].Value);

                            // A given expiry date must be dd-MM-yyyy, for example 05-03-2025;
                            // it may be left blank only when HasExpiry is false, and a
                            // differently formatted date fails the row.
                            if (HasExpiry || !String.IsNullOrEmpty(strExpiaryDate))
                                ExpiaryDate = DateTime.ParseExact(strExpiaryDate, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            SetProceed = true;
                        }
                        catch
                        {
                            _failedItem.Add(Name + "Reason:-date format is not correct");
                        }
                        if (!SetProceed)
                        {
                            iRow++;
                            continue;
                        }

                        // The offering is found or created as a product (current asset) under the
                        // default department, before the HSN checks, so a row rejected later can
                        // still leave a new offering behind.
                        Service Service = _offeringServices.GetService(Name, eServiceType.Product, defaultDeptGuid, eServiceCategory.Current_Asset);
                        // A new offering is created only when no product of that name is found
                        // under the default department as a current asset.
                        if (Service == null)
                        {
                            Service = new Service();
                            Service.eServiceId = eServiceType.Product;
                            Service.eServiceCategoryId = eServiceCategory.Current_Asset;                                
                            Service.ServiceName = Name;
                            Service.DepartmentGuid = defaultDeptGuid;
                            Service.StoreGuid = _StoreGuid;
                            
                            _offeringServices.Insert(Service, false);
                        }

                        // Day, month and year are joined without padding or separators, so 5 March
                        // 2025 gives "532025". This value enters the unique name only when
                        // HasExpiry is set.
                        string ExpiaryDateValue = ExpiaryDate.Day + "" + ExpiaryDate.Month + "" + ExpiaryDate.Year;

                        // Joins the quantity unit with the department Guid, so the same unit under
                        // another default department gives a different key.
                        var vQuantityGuid = QuantityUnit + defaultDeptGuid.ToString();
                        // The display name uses the supplier's name. The unique name below uses
                        // the supplier's Guid instead, plus the expiry value, both HSN codes and
                        // the unit key, so rows that differ in any of these become separate
                        // variants.
                        string VarientName = GeneralHelper.VarientName(Service.ServiceName, SKU, Size, Color, Lot, Attribute, strSupplierName, "", "", "");

                        string uniqueNewvarientName = GeneralHelper.VarientName(Service.ServiceName, SKU, Size, Color, Lot, Attribute, SupplierGuid, HasExpiry?ExpiaryDateValue:"", SalesHSN+PurchaseHSN, vQuantityGuid);

                        // A lookup by unique name within the store and Superseded flag decides
                        // whether the row updates an existing variant or creates a new one.
                        ServiceVarient varient = _varientServices.GetServiceVarientsIfExist(uniqueNewvarientName, eServiceType.Product, _StoreGuid, this._SuperCeded);

                        if (varient == null)
                            varient = new ServiceVarient();

                        // Every field set below overwrites an existing variant's value, except
                        // Quantity.
                        varient.StoreGuid = _StoreGuid;
                        // An imported row is a product of the offering, kept in stock as one entered by hand.
                        varient.ServiceGuid = Service.ServiceGuid;
                        varient.DepartmentGuid = defaultDeptGuid;
                        varient.TrackInventory = true;
                        varient.SimpleName = Service.ServiceName;
                        varient.Name = VarientName;

                        // The unique key is what the lookup above matches on.
                        varient.NameToCompare = uniqueNewvarientName;
                        varient.SP = SP;
                        varient.MRP = MRP;
                        varient.MPP = MPP;
                        varient.BarCode = SKU;
                        varient.Lot = Lot;
                        varient.Size = Size;
                        varient.Color = Color;
                        varient.Attribute = Attribute;
                        // Quantities accumulate: an existing variant holding 10 plus a row of 5
                        // ends at 15.
                        varient.Quantity = varient.Quantity + Quantity;
                        varient.QuantityDesc = QuantityUnit;
                        varient.HSN = SalesHSN;
                        varient.PurchaseHSN = PurchaseHSN;
                        varient.IsExpiaryProduct = HasExpiry;
                        varient.ExpiaryDate = ExpiaryDate;
                        if (SupplierCust != null)
                        {
                            varient.SupplierGuid = SupplierCust.CustomerGuid;
                        }

                        // A code of "none", in any case, skips the check. Any other value, an
                        // empty one included, must equal the lower-cased HSNNO text of some entry.
                        // With no match, the row is rejected before the variant is saved.
                        if (SalesHSN.ToLower() != "none")
                        {
                            bool foundChar = false;
                            foreach (HSNTax hsn in Listhsn)
                            {
                                if (hsn.HSNNO.ToString().ToLower().Equals(SalesHSN))
                                {
                                    foundChar = true;
                                    break;
                                }
                            }
                            if (foundChar)
                            {
                                varient.HSN = SalesHSN;
                            }
                            else
                            {
                                _failedItem.Add(Name + "Reason:-HSN code not found");
                                iRow++;
                                continue;
                            }
                        }
                        // The purchase code is checked the same way, and a failure here also
                        // leaves the variant unsaved.
                        if (PurchaseHSN.ToLower() != "none")
                        {
                            bool foundChar = false;
                            foreach (HSNTax hsn in Listhsn)
                            {
                                if (hsn.HSNNO.ToString().ToLower().Equals(PurchaseHSN))
                                {
                                    foundChar = true;
                                    break;
                                }
                            }
                            if (foundChar)
                            {
                                varient.PurchaseHSN = PurchaseHSN;
                            }
                            else
                            {
                                _failedItem.Add(Name + "Reason:-HSN code not found");
                                iRow++;
                                continue;
                            }
                        }

                        // Insert also receives an existing variant; only rows reaching here count
                        // as imported. A new one joins its offering's variants, as the window adds it.
                        if (varient.ServiceVarientGuid == Guid.Empty)
                            Service.ServiceVarients.Add(varient);
                        // Runs only after both HSN checks pass, and only rows that reach this
                        // point increase the insert count.
                        _varientServices.Insert(varient, false);
                        iRow++;
                        insert++;

                    }
                    catch
                    {
                        // Any other exception skips the row and adds it to the failed list by
                        // row number.
                        _failedItem.Add("Row " + iRow + " Reason:-value format is not correct");
                        iRow++;
                    }

                }
            }
            // Builds the failure text: a heading line before the first reason, then one reason per
            // line. With no failures the text stays empty.
            String msgTemp = "";
            int j = 0;
            foreach (string str in _failedItem)
            {
                if (j == 0)
                {
                    msgTemp = "Following item failed to import:-" + Environment.NewLine; ;
                }
                msgTemp += str + Environment.NewLine;
                j++;
            }

            
            // With at least one saved row, the count is shown followed by any failures, for
            // example "3 record imported" and then the failure lines.
            if (insert > 0)
            {
                
                MessageBox.Show(insert.ToString() + " record imported" + Environment.NewLine + msgTemp);
            }
            else
            {
                // With no saved rows, a message appears only if something failed, so a sheet with
                // no data rows shows nothing.
                if (!String.IsNullOrEmpty(msgTemp))
                    MessageBox.Show(msgTemp);
            }
        }



    }
}
