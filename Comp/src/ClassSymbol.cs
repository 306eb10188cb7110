/*
 * Describes a conventional graphic symbol: a display name of up to 35 characters, a short symbol
 * code of up to 3 characters, an image, and the library path and reference it was imported from.
 * Img can only be read from outside; miniPhoto exposes its thumbnail. The static GetSymbolByID
 * searches FormMain.DBase.Symbols in order and returns null when nothing matches.
 */
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Класс Условное графическое обозначение
    /// </summary>
    public class ClassSymbol
    {
        private int _ID;
        private string _Name;
        private string _Symbol;
        private ClassImage _Img;

        /// <summary>
        /// Путь к библиотеке, откуда был импортирован УГО
        /// </summary>
        public string LibraryPath { get; set; }

        /// <summary>
        /// Внутреннее имя, уникальный идентификатор.
        /// </summary>
        public string LibraryRef { get; set; }

        /// <summary>
        /// Browsable(false) hides ID and Img in property grids, while the other properties stay
        /// visible.
        /// </summary>
        [Browsable(false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                // The name is cut to 35 characters on every assignment.
                if (_Name.Length > 35)
                {
                    _Name = _Name.Remove(35);
                }
            }
        }
        
        public string Symbol
        {
            get
            {
                return _Symbol;
            }
            set
            {
                _Symbol = value;
                // The symbol code is kept to 3 characters; the constructor's default is "X".
                if (_Symbol.Length > 3)
                {
                    _Symbol = _Symbol.Remove(3);
                }
            }
        }

        [Browsable(false)]
        public ClassImage Img
        {
            // There is no setter, so the image object created in the constructor stays attached
            // for the symbol's whole life.
            get
            {
                return _Img;
            }
        }

        public Image miniPhoto
        {
            get
            {
                return _Img.miniPhoto;
            }
        }

        public ClassSymbol()
        {
            _ID = 0;
            _Name = ClassLoc.S(402002, "");
            _Symbol = "X";
            _Img = new ClassImage();
            LibraryPath = "";
            LibraryRef = "";
        }

        public static ClassSymbol GetSymbolByID(int ID)
        {
            // A plain linear scan; if several symbols share an ID, the first in the list is
            // returned.
            foreach (ClassSymbol Symbol in FormMain.DBase.Symbols)
            {
                if (Symbol.ID == ID)
                {
                    return Symbol;
                }
            }

            // Returns null when the ID is not found, so callers must check the result.
            return null;
        }
    }
}
