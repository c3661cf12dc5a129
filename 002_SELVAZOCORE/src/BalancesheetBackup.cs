/*
 * Carries the same base figures as Balancesheet, plus a DateMonth string, but has no Adjust values
 * and no Closed flag. The parameterless constructor zeroes the listed amounts and empties the Var
 * strings. The copy constructor duplicates those same amounts and strings from another instance.
 * Nothing here converts between this class and Balancesheet.
 */
using System;

namespace SELVAZO.CORE
{
    public class BalancesheetBackup : BaseEntity
    {
        public BalancesheetBackup()
        {
            CHQAmount = 0;
            Cash = 0;
            Capital = 0;
            FixedAsset = 0;
            CurrentAsset = 0;
            Libalities = 0;
            Receivables = 0;
            BankBalance = 0;
            Settlement = 0;
            LateFee = 0;
            // Empty rather than null, so a new instance never hands out null Var strings.
            Var1 = "";
            Var2 = "";
            Var3 = "";
            Var4 = "";
            TLP = 0;
            TLS = 0;
            TLRS = 0;
        }

        /// <summary>
        /// bIn must be non-null. The GUIDs, FinanicialYear, Expenses, SaleExpenses, IncomeFromComm,
        /// DateMonth, DateCreated and Superseded are not copied, so they stay at their type
        /// defaults.
        /// </summary>
        public BalancesheetBackup(BalancesheetBackup bIn)
        {
            CHQAmount = bIn.CHQAmount;
            Cash = bIn.Cash;
            Capital = bIn.Capital;
            FixedAsset = bIn.FixedAsset;
            CurrentAsset = bIn.CurrentAsset;
            Libalities = bIn.Libalities;
            Receivables = bIn.Receivables;
            BankBalance = bIn.BankBalance;
            Settlement = bIn.Settlement;
            LateFee = bIn.LateFee;
            Var1 = bIn.Var1;
            Var2 = bIn.Var2;
            Var3 = bIn.Var3;
            Var4 = bIn.Var4;
            TLP = bIn.TLP;
            TLS = bIn.TLS;
            TLRS = bIn.TLRS;
        }
        //Uniqueidentifier

        public Guid BalancesheetGuid { get; set; }

        //Uniqueidentifier

        public Guid StoreGuid { get; set; }

        public decimal Receivables { get; set; }

        public decimal CHQAmount { get; set; }

        public decimal BankBalance { get; set; }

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

        /// <summary>
        /// Neither constructor sets this, so it is null until assigned.
        /// </summary>
        public string DateMonth { get; set; }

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
