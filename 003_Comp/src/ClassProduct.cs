using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    /// <summary>
    /// Описывает класс - Продукт/сборка
    /// </summary>
    public class ClassProduct: GlobalizedObject
    {
        private int _ID;
        private int _Parent;
        private string _Name;
        private string _Description;
        private int _PlateX;
        private int _PlateY;
        private int _ElementsTypes;
        private int _ElementsQuantity;
        private float _ElementsAmount;
        private int _PointsDIP;
        private int _PointsSMD;
        private ClassImage _Img;

        /// <summary>
        /// Уникальный идентификатор изделия.
        /// </summary>
        [ReadOnly(true)]
        public int ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Ссылка на ID родительской сборки.
        /// </summary>
        [Browsable(false)]
        public int Parent { get { return _Parent; } set { _Parent = value; } }
        /// <summary>
        /// Название сборки (не длиннее 40 символов), вводится пользователем.
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; if (_Name.Length > 40) _Name = _Name.Remove(40); } }
        /// <summary>
        /// Произвольное описание сборки.
        /// </summary>
        public string Description { get { return _Description; } set { _Description = value; } }
        /// <summary>
        /// Размер платы по оси Х в миллиметрах.
        /// </summary>
        public int PlateX { get { return _PlateX; } set { _PlateX = value; } }
        /// <summary>
        /// Размер платы по оси Y в миллиметрах.
        /// </summary>
        public int PlateY { get { return _PlateY; } set { _PlateY = value; } }
        /// <summary>
        /// Количество видов элементов для комплектации изделия.
        /// </summary>
        [Browsable(false)]
        public int ElementsTypes { get { return _ElementsTypes; } set { _ElementsTypes = value; } }
        /// <summary>
        /// Количество элементов для комплектации изделия.
        /// </summary>
        [Browsable(false)]
        public int ElementsQuantity { get { return _ElementsQuantity; } set { _ElementsQuantity = value; } }
        /// <summary>
        /// Сумма стоимости компонентов изделия.
        /// </summary>
        [Browsable(false)]
        public float ElementsAmount { get { return _ElementsAmount; } set { _ElementsAmount = value; } }
        /// <summary>
        /// Общее количество THT выводов.
        /// </summary>
        [Browsable(false)]
        public int PointsDIP { get { return _PointsDIP; } set { _PointsDIP = value; } }
        /// <summary>
        /// Общее количество SMD выводов
        /// </summary>
        [Browsable(false)]
        public int PointsSMD { get { return _PointsSMD; } set { _PointsSMD = value; } }
        /// <summary>
        /// Общее количество выводов всех типов
        /// </summary>
        [Browsable(false)]
        public int PointsAll { get { return _PointsDIP + _PointsSMD; } }
        /// <summary>
        /// Площадь платы в квадратных дециметрах.
        /// </summary>
        [Browsable(false)]
        public float PlateSize { get { return (float)_PlateX * (float)_PlateY / 10000.0F; } }
        /// <summary>
        /// Ссылка на фото изделия.
        /// </summary>
        [Browsable(false)]
        public ClassImage Img { get { return _Img; } }
        /// <summary>
        /// Миниатюра фото изделия.
        /// </summary>
        public System.Drawing.Image miniPhoto { get { return _Img.miniPhoto; } }
        /// <summary>
        /// Конструктор объекта - устанавливает значения по умолчанию.
        /// </summary>
        public ClassProduct()
        {
            _ID = 0;
            _Parent = 0;
            _Name = ClassLoc.Str("NewProduct");
            _Description = "";
            _PlateX = 0;
            _PlateY = 0;
            _Img = new ClassImage();
        }
    }
}
