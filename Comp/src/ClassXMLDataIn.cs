/*
 * Defines the XML shape for incoming documents (Doc with a TContractor and a list of Row) and
 * fills it from application documents. Export copies each ClassDoc's date, number, note, supplier
 * details, VAT flag and line records into these classes, then hands the whole list to
 * ClassXML.Save. Unlike the other export shapes, this one also carries contractor details, a tax
 * flag and a tax rate for each row.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    public class ClassXMLDataIn
    {
        /// <summary>
        /// XmlSerializer writes these public fields as elements; the constructor creates Contractor
        /// and Rows so Export can fill them directly.
        /// </summary>
        public class Doc
        {
            public string Name;
            /// <summary>
            /// Kept as a string so that Export fixes its text format.
            /// </summary>
            public string Date;
            public string Number; //номер
            public TContractor Contractor;
            public string Note; // примечание, может быть пустым
            public bool Tax;
            public List<Row> Rows;

            public Doc()
            {
                this.Contractor = new TContractor();
                this.Rows = new List<Row>();
            }
        }

        public class TContractor
        {
            public string Name { get; set; }
            public string Address { get; set; }
            public string INN { get; set; }
            public string KPP { get; set; }
        }

        public class Row
        {
            public int No { get; set; }
            public string Name { get; set; }
            public string PartNumber { get; set; }
            public string Unit { get; set; }
            /// <summary>
            /// Qty is decimal, while Price and Amount are float.
            /// </summary>
            public decimal Qty { get; set; }
            public float Price { get; set; }
            public float Amount { get; set; } //сумма
            public int TaxRate { get; set; }
        }

        public static bool Export(ClassList<ClassDoc> objDocs, string FileName)
        {
            List<Doc> docs = new List<Doc>();
            for (int j = 0; j < objDocs.Count; j++)
            {
                Doc doc = new Doc();
                // Every exported document gets the same localized name string.
                doc.Name = ClassLoc.S(401063, "");
                // Four-digit year, then two-digit month and day, separated by hyphens, whatever
                // the current culture.
                doc.Date = objDocs[j].Data.ToString(@"yyyy-MM-dd");
                doc.Number = objDocs[j].DocN;
                doc.Note = objDocs[j].Note;
                // The tax flag comes from the supplier's VAT setting, not from the document.
                doc.Tax = objDocs[j].Provider.VAT;
                doc.Contractor.Name = objDocs[j].ProviderName;
                doc.Contractor.Address = objDocs[j].Provider.Address;
                doc.Contractor.INN = objDocs[j].Provider.INN;
                doc.Contractor.KPP = objDocs[j].Provider.KPP;
                for (int i = 0; i < objDocs[j].Recs.Count; i++)
                {
                    Row row = new Row();
                    // The row number is copied from the record's SN, not from the loop index, so
                    // gaps in numbering are kept.
                    row.No = objDocs[j].Recs[i].SN;
                    row.Name = objDocs[j].Recs[i].CompName;
                    // Reads through Comp, so every record must have a component object.
                    row.PartNumber = objDocs[j].Recs[i].Comp.PartNumber;
                    row.Unit = objDocs[j].Recs[i].UnitSymbol;
                    row.Qty = objDocs[j].Recs[i].Num;
                    row.Price = objDocs[j].Recs[i].Price;
                    row.Amount = objDocs[j].Recs[i].Summa;
                    row.TaxRate = objDocs[j].Recs[i].TaxRate;
                    doc.Rows.Add(row);
                }
                docs.Add(doc);
            }
            // Returns Save's result, which is false if the file could not be written.
            return ClassXML.Save(docs, FileName);
        }

    }

}
