/*
 * Holds one correction invoice: its number, its date and time, the accounting document it corrects
 * and the user. The constructor creates an empty Doc and User, so DocNum and UserName can be read
 * at once. Clone copies shallowly and shares Doc and User with the original.
 */
using System;

namespace Comp
{
    /// <summary>
    /// Корректировочная накладная к документу учета
    /// </summary>
    public class ClassCorrInv : ICloneable
    {
        public int SN { get; set; }
        public int ID { get; set; }
        public string Num { get; set; }
        public DateTime Data { get; set; }
        // Корректируемый документ
        public ClassDoc Doc { get; set; }
        public ClassUser User { get; set; }

        public string DocNum { get { return Doc.DocN; } }
        public string UserName { get { return User.Name; } }

        public ClassCorrInv()
        {
            Num = "";
            Data = DateTime.Now;
            Doc = new ClassDoc();
            User = new ClassUser();
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
