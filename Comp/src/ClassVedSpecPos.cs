/*
 * Describes one row of the purchased-items list and builds the whole list. BuildVedSpec gets a
 * flat list of products with total quantities and a list of parent–child links. For each product
 * in the flat list it writes rows into Positions: the top product gets one row; each other product
 * gets a blank separator row, then one row per parent assembly that uses it, and finally a totals
 * row if it has more than one parent. Rows are numbered in the order they are added, with
 * separator rows included.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Comp
{
    /// <summary>
    /// Класс позиции ведомости покупных изделий
    /// </summary>
    public class ClassVedSpecPos
    {
        private Int32 _SN;
        private string _ProductDes;
        private string _ProductName;
        private string _ParentDes;
        private Int32 _Qty;
        private Int32 _Total;

        /// <summary>
        /// Номер по порядку
        /// </summary>
        public Int32 SN
        {
            get
            {
                return _SN;
            }
            set
            {
                _SN = value;
            }
        }

        /// <summary>
        /// Обозначение на изделие
        /// </summary>
        public string ProductDes
        {
            get
            {
                return _ProductDes;
            }
            set
            {
                _ProductDes = value;
            }
        }

        /// <summary>
        /// Название комплектующего
        /// </summary>
        public string ProductName
        {
            get
            {
                return _ProductName;
            }
            set
            {
                _ProductName = value;
            }
        }

        /// <summary>
        /// Обозначение изделия (родительская сборка), в которое входит комплектующее
        /// </summary>
        public string ParentDes
        {
            get
            {
                return _ParentDes;
            }
            set
            {
                _ParentDes = value;
            }
        }

        /// <summary>
        /// Количество в сборке
        /// </summary>
        public Int32 Qty
        {
            get
            {
                return _Qty;
            }
            set
            {
                _Qty = value;
            }
        }

        /// <summary>
        /// Общее количество на изделие (итоги)
        /// </summary>
        public Int32 Total
        {
            get
            {
                return _Total;
            }
            set
            {
                _Total = value;
            }
        }

        public ClassVedSpecPos()
        {
            _SN = 0;
            _ProductDes = "";
            _ProductName = "";
            _ParentDes = "";
            _Qty = 0;
            _Total = 0;
        }

        public static void BuildVedSpec(ClassProduct Product
            ,ClassList<ClassVedSpecPos> Positions)
        {
            // Positions is rebuilt from scratch, so SN numbering restarts at 1.
            Positions.Clear();

            // Сборка
            List<ClassStructure> Root = Product.GetESI(true);

            // A flat list in which each entry carries a product and its quantity;
            // ParentProduct.Qty and item.Qty below are read from it.
            List<ClassESI> BOMStructure = Product.GetSubProductsList(1, false, 0);

            foreach (var item in BOMStructure)
            {
                // The top product is only named; no parent rows are made for it.
                if (Product.ID == item.Product.ID)
                {
                    ClassVedSpecPos Pos = new ClassVedSpecPos();
                    // SN is always the row count plus one, so numbers run without gaps, blank rows
                    // included.
                    Pos.SN = Positions.Count + 1;
                    Pos.ProductDes = item.Product.Name;
                    Pos.ProductName = item.Product.Description;

                    Positions.Add(Pos);
                    continue;
                }

                // A row with only a number and empty text, used to separate one product's block
                // from the next.
                Positions.Add(new ClassVedSpecPos() { SN = Positions.Count + 1 });

                Int32 N = 0;

                foreach (var item2 in Root)
                {
                    if (item2.Product.ID != item.Product.ID)
                    {
                        continue;
                    }

                    // The parent's entry in the flat list gives its quantity; a link whose parent
                    // is not in that list is skipped and does not add to N.
                    ClassESI ParentProduct = BOMStructure.Where(x => x.Product.ID == item2.ParentID).FirstOrDefault();
                    if (ParentProduct == null)
                    {
                        continue;
                    }

                    ClassVedSpecPos Pos = new ClassVedSpecPos();
                    Pos.SN = Positions.Count + 1;
                    // Only the first parent row shows the product's designation and name; later
                    // rows show just the parent.
                    if (N == 0)
                    {
                        Pos.ProductDes = item.Product.Name;
                        Pos.ProductName = item.Product.Description;
                    }

                    Pos.ParentDes = ParentProduct.Product.Name;
                    
                    Pos.Qty = item2.Qty;
                    // The quantity per parent times the parent's quantity: 2 parts per board and 3
                    // boards give a Total of 6.
                    Pos.Total = item2.Qty * ParentProduct.Qty;

                    Positions.Add(Pos);

                    N++;
                }

                // With two or more parents, a totals row adds the product's overall quantity taken
                // from the flat list; a single parent row already shows the total.
                if (N > 1)
                {
                    Positions.Add(new ClassVedSpecPos() { SN = Positions.Count + 1, Total = item.Qty });
                }
            }
        }
    }
}
