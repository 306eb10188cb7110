using System;
using System.Linq;

namespace Comp
{
    /// <summary>
    /// Версия (модификация) перечня элементов изделия (таблица Bom)
    /// </summary>
    public class ClassBomInfo
    {
        /// <summary>
        /// Состояние версии; значения совпадают с индексами списка состояний в окнах
        /// (1 - черновик, 2 - действующая, 3 - архивная)
        /// </summary>
        public enum eState
        {
            Draft = 1,
            Working = 2,
            Active = Working,
            active = Working,
            Release = Working,
            Old = 3,
            Obsolete = Old,
            archive = Old
        }

        public int ID { get; set; }
        public int SN { get; set; }
        public ClassProduct Product { get; set; }
        public int Modification { get; set; }
        public DateTime? Data { get; set; }
        public ClassUser User { get; set; }
        public eState State { get; set; }
        public string Note { get; set; }

        public string ProductName { get { return Product.Name; } }
        public string ProductDes { get { return Product.Description; } }
        public string UserName { get { return User.Name; } }

        /// <summary>
        /// Названия состояний по их номерам (0 - нет состояния)
        /// </summary>
        public static string[] StateNames =
        {
            "",
            ClassLoc.S("Черновик"),
            ClassLoc.S("Действующий"),
            ClassLoc.S("Архивный")
        };

        public string StateName { get { return StateNames[(int)State]; } }

        public ClassBomInfo()
        {
            Product = new ClassProduct();
            Data = DateTime.Now;
            User = new ClassUser();
            State = eState.Draft;
            Note = "";
        }

        /// <summary>
        /// Номер новой модификации перечня изделия: следующий за наибольшим имеющимся
        /// </summary>
        public static int GetNewMod(int ProductID)
        {
            ClassList<ClassBomInfo> boms = new ClassList<ClassBomInfo>();
            FormMain.DBase.BOMsLoad(ProductID, boms);
            if (boms.Count == 0)
                return 1;
            return boms.Max(x => x.Modification) + 1;
        }
    }
}
