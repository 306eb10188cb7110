/*
 * Records one photo as a file path and note together with three integer link ids (SNoID,
 * ServItemID, ServOrderID), all starting at 0. The setters keep FilePath within 255 characters and
 * Note within 100. Unlike the other records here, it has no Clone method.
 */
using System.Collections.Generic;

namespace Comp
{
    public class ClassPhoto
    {
        private int _SN;
        private int _ID;
        private int _SNoID;
        private int _ServItemID;
        private int _ServOrderID;
        private string _FilePath;
        private string _Note;
        
        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int SNoID
        {
            get { return _SNoID;}
            set { _SNoID = value;}
        }
        public int ServItemID
        {
            get { return _ServItemID; }
            set { _ServItemID = value; }
        }
        public int ServOrderID
        {
            get { return _ServOrderID; }
            set { _ServOrderID = value; }
        }
        public string FilePath
        {
            get { return _FilePath; }
            set 
            { 
                _FilePath = value;
                // A path over 255 characters keeps only its first 255; a null path throws at the
                // Length check.
                if (_FilePath.Length > 255)
                    _FilePath = _FilePath.Remove(255);
            }
        }
        public string Note
        {
            get { return _Note; }
            set 
            {
                _Note = value;
                // Note is cut to 100 characters, the same limit as the other records' notes.
                if (_Note.Length > 100)
                    _Note = _Note.Remove(100);
            }
        }

        public ClassPhoto()
        {
            _SN = 0;
            _ID = 0;
            _SNoID = 0;
            _ServItemID = 0;
            _ServOrderID = 0;
            _FilePath = "";
            _Note = "";
        }
    }
}
