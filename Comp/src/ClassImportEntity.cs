/*
 * Holds one imported entity, a text and a name with its list of properties. Both constructors
 * start that list empty, so callers can add properties right away.
 */
using System.Collections.Generic;

namespace Comp
{
    public class ClassImportEntity
    {
        public string EntityText { get; set; }
        public string EntityName { get; set; }

        public List<ClassImportProperty> Properties { get; set; }

        public ClassImportEntity()
        {
            Properties = new List<ClassImportProperty>();
        }

        public ClassImportEntity(string newEntityText, string newEntityName)
        {
            EntityText = newEntityText;
            EntityName = newEntityName;
            Properties = new List<ClassImportProperty>();
        }
    }
}
