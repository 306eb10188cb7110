/*
 * Describes a unit of measure with length-limited name, symbol and code and a conversion factor.
 * It also looks up the factor between two units for a component in the cached coefficient list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Comp
{
 public class ClassUnit
 {
  #region Private поля
  private int _ID;
  private string _Name; 
  private string _Symbol; // Обозначение единицы измерения
  private decimal _Koef;   // Коэффициент для пересчета 
  private string _Code;
  #endregion

  #region Свойства
  public int ID
  {
   get { return _ID; }
   set { _ID = value; }
  }

  public string Name
  {
   get { return _Name; }
   set
   {
    _Name = value;
    if (_Name.Length > 20) _Name = _Name.Remove(20);
   }
  }
  public string Symbol
  {
   get { return _Symbol; }
   set
   {
    _Symbol = value;
    if (_Symbol.Length > 5) _Symbol = _Symbol.Remove(5);
   }
  }

  public decimal Koef
  {
   get { return _Koef; }
   set
   {
    _Koef = value;
   }
  }
  public string Code
  {
   get { return _Code; }
   set
   {
    _Code = value;
    if (_Code.Length > 3) _Code = _Code.Remove(3);
   }
  }

  #endregion

  #region Конструкторы
  public ClassUnit()
  {
   _ID = 0;
   _Name = ClassLoc.S(401056);
   _Symbol = "";
   _Koef = 1M;
   _Code = "";
  }

  #endregion

  #region Методы
  /// <summary>
  /// Tries a coefficient for this component first, then the general one stored with component ID 0,
  /// and falls back to 1. For base 5, alt 7 and component 42 it tries 5/7/42, then 5/7/0; among
  /// duplicates the first in the list wins.
  /// </summary>
  static public decimal GetKoef(int BaseUnitID, int AltUnitID, int CompID)
  {
   // проверяем приоритетность коэффициента для компонента
   ClassUnitK UnitK = ClassCash.Koefs.FirstOrDefault(x => x.BaseUnit.ID == BaseUnitID && x.AltUnit.ID == AltUnitID && x.Comp.ID == CompID);
   if (UnitK != null) return UnitK.Koef;
   // если нет приоритетного коэффициента возвращаем стандартное значение
   UnitK = ClassCash.Koefs.FirstOrDefault(x => x.BaseUnit.ID == BaseUnitID && x.AltUnit.ID == AltUnitID && x.Comp.ID == 0);
   if (UnitK != null) return UnitK.Koef;
   return 1M;
  }
  #endregion
 }
}
