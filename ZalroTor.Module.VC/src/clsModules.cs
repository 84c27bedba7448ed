using System;
using System.Configuration;
using System.Data.SqlClient;
using IMS.myComboBox;

namespace ZalroTor.Module.VC
{
    /// <summary>
    /// Ledger lists and balances for the voucher rows, read from the accounts tables (AccountLedger,
    /// LedgerBook) of the database that the "ConnectionString" setting names.
    /// </summary>
    public class clsModules
    {
        private static SqlConnection OpenConnection()
        {
            var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
            conn.Open();
            return conn;
        }

        private static void FillLedgers(myComboBox cbo, SqlCommand cmd)
        {
            cbo.Properties.Items.Clear();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    cbo.Properties.Items.Add(reader.GetString(0));
            }
        }

        /// <summary>The default list: the first MaxCount ledgers by name.</summary>
        public void LoadLedgers(ref myComboBox cbo, int MaxCount)
        {
            using (var conn = OpenConnection())
            using (var cmd = new SqlCommand("Select Top (@MaxCount) LedgerName From AccountLedger Where GCRecord Is Null Order By LedgerName", conn))
            {
                cmd.Parameters.AddWithValue("@MaxCount", MaxCount);
                FillLedgers(cbo, cmd);
            }
        }

        /// <summary>The ledgers that SqlString (a condition on AccountLedger) selects.</summary>
        public void LoadVouchersLedgers(ref myComboBox cbo, string SqlString)
        {
            using (var conn = OpenConnection())
            using (var cmd = new SqlCommand("Select LedgerName From AccountLedger Where GCRecord Is Null And (" + SqlString + ") Order By LedgerName", conn))
                FillLedgers(cbo, cmd);
        }

        /// <summary>Debits less credits of the ledger's vouchers, as "Balance: Rs.150.00 Dr".</summary>
        public string GetCurrentBalance(string LedgerName)
        {
            using (var conn = OpenConnection())
            using (var cmd = new SqlCommand("Select IsNull(Sum(b.DebitAmount), 0) - IsNull(Sum(b.CreditAmount), 0) From LedgerBook b Inner Join AccountLedger l On b.LedgerName = l.Oid Where l.LedgerName = @LedgerName And b.GCRecord Is Null", conn))
            {
                cmd.Parameters.AddWithValue("@LedgerName", LedgerName);
                double balance = Convert.ToDouble(cmd.ExecuteScalar());
                return string.Format("Balance: Rs.{0:0.00} {1}", Math.Abs(balance), balance < 0 ? "Cr" : "Dr");
            }
        }
    }
}
