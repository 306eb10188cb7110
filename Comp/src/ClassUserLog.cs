/*
 * Represents one user log entry: the time, the user, the action, the linked component and a
 * free-text note. GetActionName, which ActionName calls, turns eAction codes into localized names.
 * DisplayNote chooses whether the note or the component name is shown.
 */
using System;

namespace Comp
{
 public class ClassUserLog
 {
  #region Перечисления
  /// <summary>
  /// Each member has an explicit number, so reordering members changes no value. A new action needs
  /// an unused number and a matching case in GetActionName; without the case its name shows as an
  /// empty string.
  /// </summary>
  public enum eAction
  {
   /// <summary>
   /// Codes 1 and 2 mark program start and exit; the later codes name an add, edit, delete or other
   /// change to some kind of record.
   /// </summary>
   AppStart = 1,
   AppExit = 2,
   CompEdit = 3,
   CompDelete = 4,
   CompAdd = 5,
   /// <summary>
   /// The matching adds for incoming and outgoing invoices are codes 47 and 48.
   /// </summary>
   InvoiceInDelete = 6,
   InvoiceOutDelete = 7,
   BOMEdit = 8,
   ProductDelete = 9,
   ProductAdd = 10,
   ProductEdit = 11,
   TechCardEdit = 12,
   ProductDisassemble = 13,
   ProductIssue = 14,
   ConfigSave = 15,
   PartnerAdd = 16,
   StoreAdd = 17,
   StructAdd = 18,
   ProdOrderAdd = 19,
   SuppOrderAdd = 20,
   ReserveAdd = 21,
   TaskAdd = 22,
   PayOrderAdd = 23,
   CustOrderAdd = 24,
   EquipmentAdd = 25,
   RefEquipmentAdd = 26,
   /// <summary>
   /// Finished and issued products each have a Cancel member, codes 45 and 46.
   /// </summary>
   ProductFinished = 27,
   PartnerEdit = 28,
   PartnerDel = 29,
   StoreEdit = 30,
   StoreDel = 31,
   StructDel = 32,
   ProdOrderEdit = 33,
   ProdOrderDel = 34,
   SuppOrderEdit = 35,
   SuppOrderDel = 36,
   ReserveEdit = 37,
   ReserveDel = 38,
   TaskEdit = 39,
   TaskDel = 40,
   PayOrderEdit = 41,
   PayOrderDel = 42,
   CustOrderEdit = 43,
   CustOrderDel = 44,
   ProductFinishedCancel = 45,
   ProductIssueCancel = 46,
   InvoiceInAdd = 47,
   InvoiceOutAdd = 48,
   RefEquipmentEdit = 49,
   RefEquipmentDel = 50,
   EquipmentEdit = 51,
   EquipmentDel = 52,
   ToolAdd = 53,
   ToolEdit = 54,
   ToolDel = 55,
   InvoiceMoveAdd = 56,
   RefServiceAdd = 57,
   RefServiceEdit = 58,
   RefServiceDel = 59,
   CorrInvAdd = 60,
   CorrInvDel = 61,
   CorrInvEdit = 62,
   ESIEdit = 63
  }
  #endregion
  #region Private поля
  private int _ID;
  private DateTime _DT;
  private ClassUser _User;
  /// <summary>
  /// The constructor sets this to 0, which is not a named member.
  /// </summary>
  private eAction _Action;
  /// <summary>
  /// DisplayNote treats a component ID of 0 as no linked card.
  /// </summary>
  private ClassComponent _Comp;
  private string _Note;
  #endregion

  #region Свойства
  public int ID
  {
   get { return _ID; }
   set { _ID = value; }
  }

  public DateTime DT
  {
   get { return _DT; }
   set { _DT = value; }
  }

  public ClassUser User
  {
   get { return _User; }
   set { _User = value; }
  }

  public eAction Action
  {
   get { return _Action; }
   set { _Action = value; }
  }

  public ClassComponent Comp
  {
   get { return _Comp; }
   set { _Comp = value; }
  }

  public string Note
  {
   get { return _Note; }
   set { _Note = value; }
  }

  public string UserName
  {
    get
    {
      // сохраняем имя а не по ID так как пользователь может быть удален 
      return _User.Name;
    }
  }

  public string ActionName
  {
    // Because this goes through GetActionName, an unnamed code such as the default 0 gives an
    // empty string.
    get { return GetActionName(_Action); }
  }

  public string DisplayNote
  {
   // With a linked component the longer text wins, and the name wins on a tie. If the name is
   // "Резистор" (8 characters), a 12-character note is shown but a 5-character note is not. An
   // empty note gives the name, and with no component the note is returned unchanged.
   get
   {
    //для карточек будем выводить их название
    if (_Comp.ID != 0)
    {
     if (string.IsNullOrEmpty(_Note))
     {
      return _Comp.Name;
     }
     else
     {
      if (_Note.Length > _Comp.Name.Length)
      {
       //если текст длиннее названия компонента - отображаем его
       return _Note;
      }
      else
      {
       //иначе после сравнения длины строки
       return _Comp.Name;
      }
     }
    }
    else
    {
     return _Note;
    }
   }
  } 
  #endregion

  #region Конструкторы
  /// <summary>
  /// A new entry is stamped with the current local time and starts with an empty user, an empty
  /// component and action 0.
  /// </summary>
  public ClassUserLog()
  {
   _ID = 0;
   _DT = DateTime.Now;
   _User = new ClassUser();
   _Action = 0;
   _Comp = new ClassComponent();
   _Note = "";
  }
  #endregion

  #region Методы
  /// <summary>
  /// The first nine cases pass numeric resource keys and the rest pass literal Russian text; any
  /// value without a case, including 0, returns an empty string.
  /// </summary>
  static public string GetActionName(eAction newAction)
  {
    switch (newAction)  
    {
      case eAction.AppStart:
        return ClassLoc.S(202001);
      case eAction.AppExit:
        return ClassLoc.S(202002);
      case eAction.CompEdit:
        return ClassLoc.S(202003);
      case eAction.CompDelete:
        return ClassLoc.S(202004);
      case eAction.CompAdd:
        return ClassLoc.S(202005);
      case eAction.InvoiceInDelete:
        return ClassLoc.S(202006);
      case eAction.InvoiceOutDelete:
        return ClassLoc.S(202007);
      case eAction.BOMEdit:
        return ClassLoc.S(202008);
      case eAction.ProductDelete:
        return ClassLoc.S(202009);
      // From here on the text itself is what ClassLoc.S receives, so editing a string also changes
      // the key it is given.
      case eAction.ProductAdd:
          return ClassLoc.S("Добавление карточки изделия");
      case eAction.ProductEdit:
        return ClassLoc.S("Изменение карточки изделия");
      case eAction.TechCardEdit:
        return ClassLoc.S("Изменение технологической карты");
      case eAction.ProductDisassemble:
        return ClassLoc.S("Разукомплектация изделия");
      case eAction.ProductIssue:
        return ClassLoc.S("Добавлена отгрузка продукции");
      case eAction.ConfigSave:
        return ClassLoc.S("Сохранена конфигурация");
      case eAction.PartnerAdd:
        return ClassLoc.S("Добавление контрагента");
      case eAction.StoreAdd:
        return ClassLoc.S("Добавление секции склада");
      case eAction.StructAdd:
        return ClassLoc.S("Добавление изделия в ЭСИ");
      case eAction.ProdOrderAdd:
        return ClassLoc.S("Создан производственный заказ");
      case eAction.SuppOrderAdd:
        return ClassLoc.S("Создан заказ поставщику");
      case eAction.ReserveAdd:
        return ClassLoc.S("Создано резервирование");
      case eAction.TaskAdd:
        return ClassLoc.S("Создана задача");
      case eAction.PayOrderAdd:
        return ClassLoc.S("Создано платежное поручение");
      case eAction.CustOrderAdd:
        return ClassLoc.S("Создан заказ клиента");
      case eAction.EquipmentAdd:
        return ClassLoc.S("Добавление оборудования");
      case eAction.RefEquipmentAdd:
        return ClassLoc.S("Создано оборудование");
      case eAction.ProductFinished:
        return ClassLoc.S("Добавлен выпуск продукции");
      case eAction.PartnerEdit:
        return ClassLoc.S("Изменение реквизитов контрагента");
      case eAction.PartnerDel:
        return ClassLoc.S("Удаление контрагента");
      case eAction.StoreEdit:
        return ClassLoc.S("Изменение секции склада");
      case eAction.StoreDel:
        return ClassLoc.S("Удаление секции склада");
      case eAction.StructDel:
        return ClassLoc.S("Удаление изделия из ЭСИ");
      case eAction.ProdOrderEdit:
        return ClassLoc.S("Изменен производственный заказ");
      case eAction.ProdOrderDel:
        return ClassLoc.S("Удален производственный заказ");
      case eAction.SuppOrderEdit:
        return ClassLoc.S("Изменен заказ поставщику");
      case eAction.SuppOrderDel:
        return ClassLoc.S("Удален заказ поставщику");
      case eAction.ReserveEdit:
        return ClassLoc.S("Изменено резервирование");
      case eAction.ReserveDel:
        return ClassLoc.S("Удалено резервирование");
      case eAction.TaskEdit:
        return ClassLoc.S("Изменена задача");
      case eAction.TaskDel:
        return ClassLoc.S("Удалена задача");
      case eAction.PayOrderEdit:
        return ClassLoc.S("Изменено платежное поручение");
      case eAction.PayOrderDel:
        return ClassLoc.S("Удалено платежное поручение");
      case eAction.CustOrderEdit:
        return ClassLoc.S("Изменен заказ клиента");
      case eAction.CustOrderDel:
        return ClassLoc.S("Удален заказ клиента");
      case eAction.ProductFinishedCancel:
        return ClassLoc.S("Отменен выпуск продукции");
      case eAction.ProductIssueCancel:
        return ClassLoc.S("Отменена отгрузка продукции");
      case eAction.InvoiceInAdd:
        return ClassLoc.S("Добавлена приходная накладная");
      case eAction.InvoiceOutAdd:
        return ClassLoc.S("Добавлена расходная накладная");
      case eAction.RefEquipmentEdit:
        return ClassLoc.S("Изменено оборудование");
      case eAction.RefEquipmentDel:
        return ClassLoc.S("Удалено оборудование");
      case eAction.EquipmentEdit:
        return ClassLoc.S("Изменено наличие оборудования");
      case eAction.EquipmentDel:
        return ClassLoc.S("Удалено наличие оборудования");
      case eAction.ToolAdd:
        return ClassLoc.S("Добавлен инструмент");
      case eAction.ToolEdit:
        return ClassLoc.S("Изменен инструмент");
      case eAction.ToolDel:
        return ClassLoc.S("Удален инструмент");
      case eAction.InvoiceMoveAdd:
        return ClassLoc.S("Добавлена накладная на перемещение");
      case eAction.RefServiceAdd:
        return ClassLoc.S("Добавлена услуга");
      case eAction.RefServiceEdit:
        return ClassLoc.S("Изменена услуга");
      case eAction.RefServiceDel:
        return ClassLoc.S("Удалена услуга");
      case eAction.CorrInvAdd:
        return ClassLoc.S("Добавлена корректировочная счет-фактура");
      case eAction.CorrInvDel:
        return ClassLoc.S("Удалена корректировочная счет-фактура");
      case eAction.CorrInvEdit:
        return ClassLoc.S("Изменена корректировочная счет-фактура");
      case eAction.ESIEdit:
        return ClassLoc.S("Изменена ЭСИ");
      default:
        return "";
    }
  }
 	#endregion
 }
}
