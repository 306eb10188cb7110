/*
 * Element with no state of its own: it sets a type text and a width of 20, and copying is left
 * entirely to the base class.
 */
using System;

namespace Torlafen
{
    public class ClassObjectDate : ClassObject
    {
        public ClassObjectDate() :
            base(ClassLoc.St("Дата|Date"))
        {
            Type = ClassLoc.St("Текущая дата|Current date");
            Width = 20;
        }
        public ClassObjectDate(ClassObjectDate obj)
            : base(obj)
        {

        }
    }
}
