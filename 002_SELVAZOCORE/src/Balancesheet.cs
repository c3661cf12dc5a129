/*
 * Holds a set of balance-sheet figures, identified by BalancesheetGuid and StoreGuid, where most
 * amounts have an Adjust counterpart, alongside status flags, audit fields and four free-form
 * string slots. There is no logic beyond the two constructors; every other value is read and
 * written through plain setters. The parameterless constructor gives a new sheet zeroed amounts
 * and empty strings. The copy constructor carries over a chosen subset of figures into a sheet
 * that always starts open.
 */
using System;

namespace SELVAZO.CORE
{
    public class Balancesheet : BaseEntity
    {
        public Balancesheet()
        {
            CHQAmount = 0;
            Cash = 0;
            Capital = 0;
            FixedAsset = 0;
            CurrentAsset = 0;
            Libalities = 0;
            Receivables = 0;
            BankBalance = 0;
            // The Var strings start as empty rather than null, so code reading a freshly built
            // sheet can use them without a null check.
            Var1 = "";
            Var2 = "";
            Var3 = "";
            Var4 = "";
            // The chained assignment sets each of these ten Adjust values to 0.
            // AdjsutIncomeFromComm, AdjustSettlement and AdjustLateFee are not in the chain, but
            // as decimals they already default to 0.
            AdjustReceivables = AdjustCHQAmount = AdjustBankBalance = AdjustCash = AdjustCapital = AdjustFixedAsset = AdjustCurrentAsset = AdjustLibalities = AdjustExpenses = AdjustSaleExpenses = 0;
            Closed = false;
            TLP = 0;
            TLS = 0;
            TLRS = 0;
            AdjustTLP = 0;
            AdjustTLS = 0;
            AdjustTLRS = 0;
            IncomeFromComm = 0;
            Settlement = 0;
            LateFee = 0;
        }

        /// <summary>
        /// bIn must not be null, or the first read throws a NullReferenceException. Only the
        /// members assigned below are copied. The GUIDs, FinanicialYear, CustomerEquity, Expenses,
        /// SaleExpenses, the dates, Superseded and most Adjust values keep their type defaults, so
        /// the new sheet is not tied to the source's identity.
        /// </summary>
        public Balancesheet(Balancesheet bIn)
        {
            CHQAmount = bIn.CHQAmount;
            Cash = bIn.Cash;
            Capital = bIn.Capital;
            FixedAsset = bIn.FixedAsset;
            CurrentAsset = bIn.CurrentAsset;
            Libalities = bIn.Libalities;
            Receivables = bIn.Receivables;
            BankBalance = bIn.BankBalance;
            Var1 = bIn.Var1;
            Var2 = bIn.Var2;
            Var3 = bIn.Var3;
            Var4 = bIn.Var4;
            // The copy is always open, even when bIn.Closed is true.
            Closed = false;
            TLP = bIn.TLP;
            TLS = bIn.TLS;
            TLRS = bIn.TLRS;
            // Of the Adjust values, only these three carry over. For example, a source with
            // AdjustCash 50 yields a copy with AdjustCash 0.
            AdjustTLP = bIn.AdjustTLP;
            AdjustTLS = bIn.AdjustTLS;
            AdjustTLRS = bIn.AdjustTLRS;
            IncomeFromComm = bIn.IncomeFromComm;
            LateFee = bIn.LateFee;
            Settlement = bIn.Settlement; 
        }
        //Uniqueidentifier

        public Guid BalancesheetGuid { get; set; }

        //Uniqueidentifier

        public Guid StoreGuid { get; set; }

        public decimal Receivables { get; set; }

        public decimal CHQAmount { get; set; }

        public decimal BankBalance { get; set; }

        public decimal CustomerEquity { get; set; }

        public decimal Cash { get; set; }

        public decimal Capital { get; set; }

        public decimal FixedAsset { get; set; }

        public decimal CurrentAsset { get; set; }

        public decimal Libalities { get; set; }

        public int FinanicialYear { get; set; }

        public decimal Expenses { get; set; }

        public decimal SaleExpenses { get; set; }

        public decimal IncomeFromComm { get; set; }

        public decimal Settlement { get; set; }

        public decimal LateFee { get; set; }

        public decimal TLP { get; set; }

        public decimal TLS { get; set; }

        public decimal TLRS { get; set; }

        public decimal AdjustReceivables { get; set; }

        public decimal AdjustCHQAmount { get; set; }

        public decimal AdjustBankBalance { get; set; }

        public decimal AdjustCash { get; set; }

        public decimal AdjustCapital { get; set; }

        public decimal AdjustFixedAsset { get; set; }

        public decimal AdjustCurrentAsset { get; set; }

        public decimal AdjustLibalities { get; set; }

        public decimal AdjustTLS { get; set; }

        public decimal AdjustTLP { get; set; }

        public decimal AdjustTLRS { get; set; }

        public decimal AdjustExpenses { get; set; }

        public decimal AdjustSaleExpenses { get; set; }

        public decimal AdjsutIncomeFromComm { get; set; }

        public decimal AdjustSettlement { get; set; }

        public decimal AdjustLateFee { get; set; }

        //Datetime

        public DateTime DateAdjusted { get; set; }

        public bool Closed { get; set; }

        public string LastModified { get; set; }

        public string LastEditedby { get; set; }

        //Datetime

        public DateTime DateCreated { get; set; }

        //Bit

        public bool Superseded { get; set; }

        public string Var1 { get; set; }

        public string Var2 { get; set; }

        public string Var3 { get; set; }

        public string Var4 { get; set; }
    }
}
