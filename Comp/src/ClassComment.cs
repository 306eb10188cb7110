/*
 * Holds one comment record: its own id, the component id it belongs to, the id of the person who
 * added it, and text capped at 100 characters.
 */
using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Класс комментариев
    /// </summary>
    public class ClassComment
    {
        private int _ID;                            // ID
        private int _CompID;                        // ID компонента
        private int _UserID;                        // ИД персоны которая добавила комментарий
        private string _Note;                       // Текст комментария

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int CompID
        {
            get { return _CompID; }
            set { _CompID = value; }
        }

        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public string Note
        {
            get { return _Note; }
            set
            {
                _Note = value;
                // A 150-character value keeps only its first 100 characters. The value must not be
                // null, because Length is read before the check.
                if (_Note.Length > 100) _Note = _Note.Remove(100);
            }
        }

        public ClassComment()
        {
            // Fields are assigned directly, so zero ids and an empty Note are the starting state.
            _ID = 0;
            _CompID = 0;
            _UserID = 0;
            _Note = "";
        }

    }
}
