/*
 * Holds a list column's name, width and display position; new instances start 100 wide.
 */
namespace Comp
{
 public class ClassLColumn
 {
  #region Свойства
  public string Name { get; set; }

  public int Width { get; set; }

  public int DisplayIndex { get; set; }

  #endregion

  #region Конструкторы
  public ClassLColumn()
  {
   Width = 100;
  }
  #endregion
 }
}
