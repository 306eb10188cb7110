/*
 * Element with no state of its own, with type text "Current time" and width 20; copying is left to
 * the base class.
 */
using System;

namespace Torlafen
{
    public class ClassObjectTime : ClassObject
    {
        public ClassObjectTime() :
            base(ClassLoc.St("Время|Time"))
        {
            Type = ClassLoc.St("Текущее время|Current time");
            Width = 20;
        }

        public ClassObjectTime(ClassObjectTime obj)
            : base(obj)
        {

        }
    }
}
