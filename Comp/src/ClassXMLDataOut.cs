/*
 * Defines a reduced XML shape for outgoing documents and fills it from application documents.
 * Export copies each ClassDoc's date, number, note and line records into Doc and Row objects, then
 * writes the list with ClassXML.Save. It carries no contractor details or tax data.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    public class ClassXMLDataOut
    {
        /// <summary>
        /// The constructor creates Rows so Export can add rows right away.
        /// </summary>
        public class Doc
        {
            public string Name;
            public string Date;
            public string Number; //номер
            public string Note; // примечание, может быть пустым
            public List<Row> Rows;

            public Doc()
            {
                this.Rows = new List<Row>();
            }
        }

        public class Row
        {
            public int No { get; set; }
            public string Name { get; set; }
            public string PartNumber { get; set; }
            public string Unit { get; set; }
            public decimal Qty { get; set; }
            public float Price { get; set; }
            public float Amount { get; set; } //сумма
        }

        public static bool Export(ClassList<ClassDoc> objDocs, string FileName)
        {
            List<Doc> docs = new List<Doc>();
            for (int j = 0; j < objDocs.Count; j++)
            {
                Doc doc = new Doc();
                // Each document gets the localized name for this export kind.
                doc.Name = ClassLoc.S(401064, "");
                // Formatted as four-digit year, month, day with hyphens, whatever the current
                // culture.
                doc.Date = objDocs[j].Data.ToString(@"yyyy-MM-dd");
                doc.Number = objDocs[j].DocN;
                doc.Note = objDocs[j].Note;
                for (int i = 0; i < objDocs[j].Recs.Count; i++)
                {
                    Row row = new Row();
                    // The row number is the record's SN, so its numbering is kept as is.
                    row.No = objDocs[j].Recs[i].SN;
                    row.Name = objDocs[j].Recs[i].CompName;
                    row.PartNumber = objDocs[j].Recs[i].Comp.PartNumber;
                    row.Unit = objDocs[j].Recs[i].UnitSymbol;
                    row.Qty = objDocs[j].Recs[i].Num;
                    row.Price = objDocs[j].Recs[i].Price;
                    row.Amount = objDocs[j].Recs[i].Summa;
                    doc.Rows.Add(row);
                }
                docs.Add(doc);
            }
            // Returns false if Save fails.
            return ClassXML.Save(docs, FileName);
        }

    }
}
