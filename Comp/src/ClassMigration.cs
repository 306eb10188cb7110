/*
 * Keeps a list of ID remappings keyed by a name and an old ID, so Find can return the new ID
 * recorded for that pair.
 */
using System.Collections.Generic;

namespace Comp
{
    public class ClassMigrationInfo
    {
        public int OldID { get; set; }
        public int NewID { get; set; }
        public string Name { get; set; }
    }

    public class ClassMigration
    {
        private List<ClassMigrationInfo> _Links;

        public ClassMigration()
        {
            _Links = new List<ClassMigrationInfo>();
        }

        public void Add(string Name, int OldID, int NewID)
        {
            var o = new ClassMigrationInfo();
            o.Name = Name;
            o.OldID = OldID;
            o.NewID = NewID;
            _Links.Add(o);
        }

        /// <summary>
        /// Linear search: the first added match wins, and 0 is returned when no entry fits.
        /// </summary>
        public int Find(string Name, int OldID)
        {
            foreach (ClassMigrationInfo o in _Links)
            {
                if ((o.Name  == Name) && (o.OldID == OldID))
                    return o.NewID;
            }
            return 0;
        }
    }
}
