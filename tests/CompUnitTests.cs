using Comp;
using Xunit;

namespace Tests
{
    public class CompUnitTests
    {
        [Fact]
        public void ComponentWithoutOwnCoefficientTakesTheGeneralOne()
        {
            // As UnitKoefLoad lists them (by unit name, then coefficient): component 7's own box
            // of 12 pieces before the general box of 100.
            ClassUnitK own = new ClassUnitK { Koef = 12M };
            own.BaseUnit.ID = 1;
            own.AltUnit.ID = 2;
            own.Comp.ID = 7;
            ClassUnitK general = new ClassUnitK { Koef = 100M };
            general.BaseUnit.ID = 1;
            general.AltUnit.ID = 2;
            ClassList<ClassUnitK> saved = ClassCash.Koefs;
            ClassCash.Koefs = new ClassList<ClassUnitK> { own, general };
            try
            {
                Assert.Equal(12M, ClassUnit.GetKoef(1, 2, 7));
                Assert.Equal(100M, ClassUnit.GetKoef(1, 2, 9));
            }
            finally { ClassCash.Koefs = saved; }
        }
    }
}
