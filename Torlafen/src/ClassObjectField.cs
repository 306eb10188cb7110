/*
 * Data field element holding a field name, a sample value, an autosize flag and a position. They
 * default to "FieldName", the ClassLoc.St sample text, false and 0, and the copy constructor
 * copies all four after the base copy.
 */
using System;

namespace Torlafen
{
    public class ClassObjectField : ClassObject
    {
        string _Field;
        string _Example;
        bool _Autosize;
        int _Position;

        public string Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        public string Example
        {
            get { return _Example; }
            // Setting the sample also updates the attached widget's text, so the designer shows it
            // at once. Field, Autosize and Position have no such side effect.
            set { _Example = value;
            if (_Widget!=null) _Widget.Text = _Example;
            }
        }

        public bool Autosize
        {
            get { return _Autosize; }
            set { _Autosize = value; }
        }

        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public ClassObjectField()
            : base(ClassLoc.St("Поле данных|Data field"))
        {
            Type = ClassLoc.St("Поле данных|Data field");
            Width = 20;
            _Field = "FieldName";
            _Example = ClassLoc.St("Значение|Value");
            _Autosize = false;
            _Position = 0;
        }
        public ClassObjectField(ClassObjectField obj)
            : base(obj)
        {
            _Field = obj.Field;
            _Example = obj.Example;
            _Autosize = obj.Autosize;
            _Position = obj.Position;
        }
    }
}
