/*
 * Wraps the file dialogs and XmlSerializer calls used for XML export and import. SelectSaveFile
 * and SelectOpenFile ask the user for a path, with filter and title text taken from ClassLoc.S.
 * Save writes any object using a serializer built for its runtime type and reports failure as
 * false. Load reads a ClassList<ClassBody> back from a file.
 */
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Comp
{
    public static class ClassXML
    {
        public static bool SelectSaveFile(ref string FileName)
        {
            SaveFileDialog objXMLFileOpen = new SaveFileDialog();
            objXMLFileOpen.AddExtension = true;
            objXMLFileOpen.DefaultExt = "xml";
            // Suggests the given base name with ".xml" added, so passing "report" shows
            // "report.xml".
            objXMLFileOpen.FileName = FileName + ".xml";
            // Two filter entries, XML files and all files; FilterIndex is 1-based, so 1 selects
            // the XML entry.
            objXMLFileOpen.Filter = ClassLoc.S(401060, "") + " (*.xml)|*.xml|" + ClassLoc.S(401061, "") + " (*.*)|*.*";
            objXMLFileOpen.FilterIndex = 1;
            objXMLFileOpen.Title = ClassLoc.S(401062, "");
            // On Cancel, FileName keeps the caller's value because it is only reassigned after
            // this check.
            if (objXMLFileOpen.ShowDialog() == DialogResult.Cancel) return false;
            if (objXMLFileOpen.FileName == null) return false;
            FileName = objXMLFileOpen.FileName;
            // Processes pending window messages before returning to the caller.
            Application.DoEvents();
            return true;
        }

        //сохранение файла
        public static bool Save(object obj, string FileName)
        {
            try
            {
                // Building the serializer from obj.GetType() lets one method write the List<Doc>
                // of each export class.
                XmlSerializer reader = new XmlSerializer(obj.GetType());
                TextWriter writer = new StreamWriter(FileName);
                reader.Serialize(writer, obj);
                writer.Close();
            }
            catch
            {
                // Any exception from building the serializer, opening the file or writing it is
                // turned into false.
                return false;
            }
            return true;
        }

        //загрузка файла
        public static string SelectOpenFile()
        {
            OpenFileDialog objXMLFileOpen = new OpenFileDialog();
            objXMLFileOpen.Filter = ClassLoc.S(401060, "") + " (*.xml)|*.xml|" + ClassLoc.S(401061, "") + " (*.*)|*.*";
            objXMLFileOpen.FilterIndex = 1;
            objXMLFileOpen.Multiselect = false;
            objXMLFileOpen.Title = ClassLoc.S(401066, "");
            // An empty string means the user cancelled.
            if (objXMLFileOpen.ShowDialog() == DialogResult.Cancel) return "";
            if (objXMLFileOpen.FileName == null) return "";
            return objXMLFileOpen.FileName;
        }

        public static ClassList<ClassBody> Load(string FileName)
        {
            // A missing file gives null rather than an exception, so callers must check for null.
            if (!File.Exists(FileName)) return null;
            TextReader reader = new StreamReader(FileName);
            XmlSerializer objXmlSer = new XmlSerializer(typeof(ClassList<ClassBody>));
            // This method has no try/catch, so a read or deserialization failure throws to the
            // caller.
            ClassList<ClassBody> objSaves = objXmlSer.Deserialize(reader) as ClassList<ClassBody>;
            reader.Close();

            return objSaves;
        }
    }


}
