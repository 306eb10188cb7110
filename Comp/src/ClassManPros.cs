/*
 * Holds links between a ManID and a ProID and reports whether a given pair is present.
 */
using System.Collections.Generic;

namespace Comp
{
    public class ClassManPro
    {
        public int ID { get; set; }

        public int ManID { get; set; }
        public int ProID { get; set; }
    }

    public class ClassManPros
    {
        private List<ClassManPro> _ManPros;
        public List<ClassManPro> ManPros { get { return _ManPros; } }

        public ClassManPros()
        {
            _ManPros = new List<ClassManPro>();
        }

        /// <summary>
        /// Scans the list in order and returns true at the first entry matching both IDs; an empty
        /// list or no match gives false.
        /// </summary>
        public bool IsSupply(int ManID, int ProID)
        {
            for (int i = 0; i < _ManPros.Count; i++)
                if (_ManPros[i].ManID == ManID && _ManPros[i].ProID == ProID)
                    return true;

            return false;
        }
    }
}
