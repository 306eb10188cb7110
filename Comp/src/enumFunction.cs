/*
 * Declares the enumFunction values, with eFuncNone first at zero.
 */
namespace Comp
{
  public enum enumFunction
  {
    eFuncNone,
    eFuncOpenComp,
    eFuncOpenStock,
    eFuncOpenLog,
    eFuncMenuView,
    eFuncMenuAdd,
    eFuncMenuFind,
    eFuncMenuSelect
  }
}
