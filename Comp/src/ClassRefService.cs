/*
 * Holds one entry of a reference list of works, services and containers, with length-limited code,
 * name and note. Kind picks the displayed category name.
 */
using System;

namespace Comp
{
public class ClassRefService : ICloneable
{
    private int _SN;
    private int _ID;
    private string _Code;
    private string _Name;
    private int _Kind;
    private string _Note;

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
    public string Code
    {
        get { return _Code; }
        // Codes are cut to 10 characters; Name and Note below are cut to 40.
        set { _Code = value; if (_Code.Length > 10) { _Code = _Code.Remove(10); } }
    }
    public string Name
    {
        get { return _Name; }
        set { _Name = value; if (_Name.Length > 40) { _Name = _Name.Remove(40); } }
    }
    public int Kind
    {
        get { return _Kind; }
        set { _Kind = value; }
    }
    public string Note
    {
        get { return _Note; }
        set { _Note = value; if (_Note.Length > 40) { _Note = _Note.Remove(40); } }
    }
    /// <summary>
    /// Kinds 1, 2 and 3 map to work, service and container; any other value yields an empty name.
    /// </summary>
    public string KindName
    {
        get 
        {
            switch (_Kind)
            {
                case 1: return ClassLoc.S("Работа");
                case 2: return ClassLoc.S("Услуга");
                case 3: return ClassLoc.S("Тара");
            }
            return "";
        }
    }
    public ClassRefService()
    {
        _SN = 0;
        _ID = 0;
        _Code = "";
        _Name = "";
        // New entries default to kind 1, work.
        _Kind = 1;
        _Note = "";
    }
    public object Clone()
    {
        // All fields are value types or strings, so the shallow copy is independent of the source.
        return this.MemberwiseClone();
    }
}
}
