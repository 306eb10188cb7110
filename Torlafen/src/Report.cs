/*
 * Holds a whole report layout (a version, a name, two pages and five sections) and saves or loads
 * it as XML with XmlSerializer. Loading creates the object through the public parameterless
 * constructor, so the defaults set there remain for any element missing from the file.
 */
using System;
using System.Xml.Serialization;

namespace Torlafen
{
    public class Report 
    {
        int _Version;
        string _Name;

        ClassPage _Page;
        ClassPage _Page1;
        ClassSection _ReportHeader;
        ClassSection _TableHeader;
        ClassSection _GroupHeader;
        ClassSection _TableData;
        ClassSection _ReportFooter;

        #region Properties
        public int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public ClassPage Page
        {
            get { return _Page; }
            set { _Page = value; }
        }

        public ClassPage Page1
        {
            get { return _Page1; }
            set { _Page1 = value; }
        }

        public ClassSection ReportHeader
        {
            get { return _ReportHeader; }
            set { _ReportHeader = value; }
        }

        public ClassSection TableHeader
        {
            get { return _TableHeader; }
            set { _TableHeader = value; }
        }

        public ClassSection GroupHeader
        {
            get { return _GroupHeader; }
            set { _GroupHeader = value; }
        }

        public ClassSection TableData
        {
            get { return _TableData; }
            set { _TableData = value; }
        }

        public ClassSection ReportFooter
        {
            get { return _ReportFooter; }
            set { _ReportFooter = value; }
        }
        #endregion

        /// <summary>
        /// Section heights start at 40, 20, 3, 10 and 30 for the report header, table header, group
        /// header, table data and report footer.
        /// </summary>
        public Report()
        {
            _Version = 0;
            _Name = "BlankReport";

            _Page = new ClassPage();
            _Page1 = new ClassPage();

            _ReportHeader = new ClassSection(40);
            _TableHeader = new ClassSection(20);
            _GroupHeader = new ClassSection(3);
            _TableData = new ClassSection(10);
            _ReportFooter = new ClassSection(30);

        }

        /// <summary>
        /// Returns false if opening the file or serializing throws, and true otherwise. An existing
        /// file at that path is overwritten, because StreamWriter creates or truncates it.
        /// </summary>
        public bool SaveAs(string FileName)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(Report));
                System.IO.TextWriter writer =
                    new System.IO.StreamWriter(FileName);

                try
                {
                    x.Serialize(writer, this);
                    writer.Close();
                }
                catch { return false; }
            }
            catch { return false; }
            return true;
        }

        public static Report Load(string FileName)
        {
            // A missing file gives null without any attempt to open it. That is the same result as
            // a failed read, so callers cannot tell the two apart.
            if (!System.IO.File.Exists(FileName)) return null;

            Report res;
            System.IO.TextReader reader = null;
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(Report));
                reader =
                    new System.IO.StreamReader(FileName);
                // DTDs are refused and no resolver is set, so the reader loads no external
                // entities or documents. A file that contains a DTD makes Deserialize throw, and
                // Load returns null.
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(reader, settings);
                res = x.Deserialize(xmlReader) as Report;
                reader.Close();
            }
            // The reader is closed on failure too, so a corrupt file is not left locked.
            catch { if (reader != null) reader.Close(); return null; }

            return res;
        }
    }
}
