namespace Comp
{
    /// <summary>
    /// Корпус электронного компонента (таблица Body)
    /// </summary>
    public class ClassBody
    {
        int _SMT;

        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        // Число выводов
        public int Pins { get; set; }

        /// <summary>
        /// Поверхностный монтаж: хранится в базе числом (0 - нет)
        /// </summary>
        public int SMT
        {
            get { return _SMT; }
            set { _SMT = value; }
        }

        public bool SMD
        {
            get { return _SMT != 0; }
            set { _SMT = value ? 1 : 0; }
        }

        /// <summary>
        /// Корпус задан хотя бы названием (например, введен вручную, без ID каталога)
        /// </summary>
        public bool IsName
        {
            get { return Name != ""; }
        }

        public ClassImage Img { get; }

        // Посадочное место: путь к библиотеке и ссылки на него
        public string FootprintPath { get; set; }
        public string FootprintRef { get; set; }
        public string FootprintRef2 { get; set; }

        public ClassBody()
        {
            ID = 0;
            Name = "";
            Description = "";
            Pins = 0;
            _SMT = 0;
            FootprintPath = "";
            FootprintRef = "";
            FootprintRef2 = "";
            Img = new ClassImage();
        }
    }
}
