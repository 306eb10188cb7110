/*
 * Plain data holders for saved window layouts: ClassForms keeps a list of ClassForm entries and an
 * int Lang, and each ClassForm keeps position, size, two split distances and ClassColumn settings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    public class ClassColumn
    {
        public string Name { get; set;}
        public int Width { get; set; }
        public int DisplayIndex { get; set; }
        public bool Visible { get; set; }

        public ClassColumn()
        {
            // Columns start shown unless set otherwise.
            Visible = true;
        }

    }
    public class ClassForm
    {
        public string Name { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get;  set; }
        public int Height { get; set; }
        public int SplitDistH { get; set; }
        public int SplitDistV { get; set; }
        /// <summary>
        /// The constructor leaves this null, so a list must be assigned before columns are added.
        /// </summary>
        public List<ClassColumn> Columns;
        public ClassForm()
        {
        }
    }

    public class ClassForms
    {
        public List <ClassForm> Forms;
        public int Lang { get; set; }
        public ClassForms()
        {
            Forms = new List<ClassForm>();
        }
    }
}
