/*
 * Holds one task record: its dates, name, duration, topic, priority, note, state, kind, and the
 * assigned and authoring people. Text setters cut values to a fixed length, and read-only
 * properties turn the codes and people into display strings.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
 public class ClassTask : ICloneable
 {
  #region Private поля

  private int _SN;
  private int _ID;
  private DateTime _Data;
  private DateTime _DataEnd;
  private string _Name;
  private int _Duration;
  private string _Topic;
  private int _Priority;
  private string _Note;
  private int _State;
  private ClassPerson _Person;
  private ClassPerson _Author;
  private int _Kind;

  #endregion

  #region Свойства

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

  public DateTime Data
  {
   get { return _Data; }
   set { _Data = value; }
  }

  public DateTime DataEnd
  {
   get { return _DataEnd; }
   set { _DataEnd = value; }
  }

  public string Name
  {
   get { return _Name; }
   set
   {
    _Name = value;
    // Longer names are cut to 100 characters; assigning null throws, because Length is read.
    if (_Name.Length > 100) _Name = _Name.Remove(100);
   }
  }

  public int Duration
  {
   get { return _Duration; }
   set { _Duration = value; }
  }

  public string Topic
  {
   get { return _Topic; }
   set
   {
    _Topic = value;
    if (_Topic.Length > 20) _Topic = _Topic.Remove(20);
   }
  }

  public int Priority
  {
   get { return _Priority; }
   set { _Priority = value; }
  }

  public string Note
  {
   get { return _Note; }
   set
   {
    _Note = value;
    if (_Note.Length > 20) _Note = _Note.Remove(20);
   }
  }

  public int State
  {
   get { return _State; }
   set { _State = value; }
  }

  public ClassPerson Person
  {
   get { return _Person; }
   set { _Person = value; }
  }

  public ClassPerson Author
  {
   get { return _Author; }
   set { _Author = value; }
  }

  public int Kind
  {
   get { return _Kind; }
   set { _Kind = value; }
  }

  ///<summary>
  ///Название статуса задания
  ///</summary>
  public string StateName
  {
   get
   {
    // Only codes 0, 1 and 2 have names; any other state shows as an empty string.
    switch (_State)
    {
     case 0:
      return ClassLoc.S(401052);
     case 1:
      return ClassLoc.S(401053);
     case 2:
      return ClassLoc.S(401054);
     default:
      return "";
    }
   }
  }
  ///<summary>
  ///ФИО исполнителя
  ///</summary>
  public string PersonFIO
  {
   get
   {
    // A person with ID 0 shows as an empty string instead of its FIO.
    if (_Person.ID != 0)
    {
     return _Person.FIO;
    }
    else return "";
   }
  }
  ///<summary>
  ///ФИО постановщика
  ///</summary>
  public string AuthorFIO
  {
   get
   {
    if (_Author.ID != 0)
    {
     return _Author.FIO;
    }
    else return "";
   }
  }
  ///<summary>
  ///Вид задачи 
  ///</summary>
  public string KindName
  {
   get
   {
    // Unlike StateName, these pass literal text as the localization key; codes outside 0–2 give an
    // empty string.
    switch (_Kind)
    {
     case 0:
      return (ClassLoc.S("Нет"));
     case 1:
      return ClassLoc.S("На ознакомление");
     case 2:
      return ClassLoc.S("На исполнение");
     default:
      return "";
    }
   }
  }
  #endregion

  #region Конструкторы

  /// <summary>
  /// A new task runs from today to today, with duration 1, priority 1, state and kind 0, and new
  /// person objects.
  /// </summary>
  public ClassTask()
  {
   _SN = 0;
   _ID = 0;
   _Data = DateTime.Today;
   _DataEnd = DateTime.Today;
   _Name = ClassLoc.S(401055);
   _Duration = 1;
   _Topic = "";
   _Priority = 1;
   _Note = "";
   _State = 0;
   _Person = new ClassPerson();
   _Author = new ClassPerson();
   _Kind = 0;
  }
  #endregion


  #region Методы
  public Object Clone()
  {
   // MemberwiseClone copies only the fields, so the clone shares the original's Person and Author
   // objects, and a change made to one of them through the copy also shows in the original.
   return this.MemberwiseClone();
  }
  #endregion
 }
}
