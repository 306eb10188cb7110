using System;

namespace Comp
{
    /// <summary>
    /// Версия (модификация) электронной структуры изделия
    /// </summary>
    public class ClassEsiInfo
    {
        /// <summary>
        /// Состояние версии; значения совпадают с индексами списка состояний в окнах
        /// (1 - черновик, 2 - действующая, 3 - архивная)
        /// </summary>
        public enum eState
        {
            Draft = 1,
            Active = 2,
            Old = 3,
            Archived = Old
        }

        public enum enumState
        {
            Draft = eState.Draft,
            Active = eState.Active,
            Cancelled = eState.Old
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

        public ClassEsiInfo()
        {
            Product = new ClassProduct();
            Data = DateTime.Now;
            User = new ClassUser();
            State = eState.Draft;
            Note = "";
        }
    }
}
