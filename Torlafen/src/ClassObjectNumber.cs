/*
 * Element with no state of its own, with type text "Page number" and width 12; copying is left to
 * the base class.
 */
using System;

namespace Torlafen
{
    public class ClassObjectNumber : ClassObject
    {
        public ClassObjectNumber()
            : base(ClassLoc.St("Номер страницы|Page number"))
        {
            Type = ClassLoc.St("Номер страницы|Page number");
            Width = 12;
        }

        public ClassObjectNumber(ClassObjectNumber obj)
            : base(obj)
        {

        }
    }
}
