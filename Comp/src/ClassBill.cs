/*
 * Holds one bill issued under a contract: number, date, amount, tax, note and the path to its
 * file. The constructor sets today's date with no time part, empty strings and an empty contract,
 * so ContractNum can be read at once. Clone makes a shallow copy that shares the same Contract.
 */
using System;

namespace Comp
{
    /// <summary>
    /// Счет по договору
    /// </summary>
    public class ClassBill : ICloneable
    {
        public int SN { get; set; }
        public int ID { get; set; }
        public string Num { get; set; }
        public DateTime Data { get; set; }
        public decimal Amount { get; set; }
        public decimal Tax { get; set; }
        public ClassContract Contract { get; set; }
        public string Note { get; set; }
        // Файл счета
        public string Path { get; set; }

        public string ContractNum { get { return Contract.Num; } }

        public ClassBill()
        {
            Num = "";
            Data = DateTime.Now.Date;
            Contract = new ClassContract();
            Note = "";
            Path = "";
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
