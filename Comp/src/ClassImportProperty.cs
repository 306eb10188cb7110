/*
 * Holds one imported property: its text, its name and a Request flag.
 */
namespace Comp
{
    public class ClassImportProperty
    {
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Request { get; set; }
        public int SN { get; set; }

        public ClassImportProperty()
        {
        }

        /// <summary>
        /// Sets the text, name and flag only. SN keeps its default of 0 until it is assigned.
        /// </summary>
        public ClassImportProperty(string newText, string newName, bool newRequest)
        {
            Text = newText;
            Name = newName;
            Request = newRequest;
        }
    }
}
