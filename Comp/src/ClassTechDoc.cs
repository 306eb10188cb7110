/*
 * Holds one design document record: designation, name, format, note and file path, tied to one
 * product. The setters store values as given, with no length limits. ProductDes and ProductName
 * read the product's Name and Description. The constructor sets an empty string for every text
 * field and creates a blank product, so the two getters work before a product is assigned.
 */
using System;

namespace Comp
{
    /// <summary>
    /// Класс конструкторской документации
    /// </summary>
    public class ClassTechDoc
    {
        private Int32 _SN;
        private Int32 _ID;
        private string _Des;
        private string _Name;
        private string _Format;
        private string _Note;
        private string _Path;
        private ClassProduct _Product;

        public Int32 SN
        {
            get
            {
                return _SN;
            }
            set
            {
                _SN = value;
            }
        }

        public Int32 ID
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

        public string Des
        {
            get
            {
                return _Des;
            }
            set
            {
                _Des = value;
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
            }
        }

        public string Format
        {
            get
            {
                return _Format;
            }
            set
            {
                _Format = value;
            }
        }

        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
            }
        }

        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                _Path = value;
            }
        }

        public ClassProduct Product
        {
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
            }
        }

        public string ProductDes
        {
            get
            {
                // The product's Name is used as its designation, in line with ClassRules, where
                // product attribute "Name" is described as the designation.
                return _Product.Name;
            }
        }

        public string ProductName
        {
            get
            {
                // The product's Description is used as its human-readable name.
                return _Product.Description;
            }
        }

        public ClassTechDoc()
        {
            _SN = 0;
            _ID = 0;
            _Des = "";
            _Name = "";
            _Format = "";
            _Note = "";
            _Path = "";
            // A blank ClassProduct, not null, so ProductDes and ProductName can be read right
            // away.
            _Product = new ClassProduct();
        }
    }
}
