/*
 * Saves and restores each form's position, size, splitter distances and grid column layout, keyed
 * by the form's Name, in an XML file in the application's startup folder. AdjustForm hooks a
 * form's Load and FormClosing events. On Load, the file is re-read and the matching entry is
 * applied; the grid found last during the control walk then gets its columns restored. On closing,
 * the current layout is copied into UI and the whole file is rewritten. pFormLoaded and
 * pGridLoaded are static and carry state from LoadForm into LoadColumns, so those two calls must
 * run back to back for one form.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Comp
{
  public class ClassUI
  {
    const string FileName="CompUI.xml";
    /// <summary>
    /// Null when the last loaded form had no stored entry; LoadColumns then does nothing.
    /// </summary>
    private static ClassForm pFormLoaded;
    private static DataGridView pGridLoaded;
    public static ClassForms UI { get; set;}
    static ClassUI()
    {
      UI=new ClassForms();
    } 
    /// <summary>
    /// Returns false only when the file is absent. If the file fails to deserialize, UI keeps its
    /// previous contents and the method still returns true.
    /// </summary>
    public static bool Load()
    {
      if (!File.Exists(Application.StartupPath+"\\"+FileName))
        return false;
      XmlSerializer s = new XmlSerializer(typeof(ClassForms));
      TextReader r = new StreamReader(Application.StartupPath + "\\" + FileName);
      try
      {
        UI=s.Deserialize(r) as ClassForms;
      }
      catch
      {
      }
      r.Close();
      if (UI==null)UI=new ClassForms();
      return true;
    }
    /// <summary>
    /// Rewrites the entire file from UI, including entries for forms other than the one that
    /// triggered the save; any exception gives false.
    /// </summary>
    public static bool Save()
    {
      try
      {
        XmlSerializer s = new XmlSerializer(typeof(ClassForms));
        TextWriter w = new StreamWriter(Application.StartupPath + "\\" + FileName);
        s.Serialize(w, UI);
        w.Close();
      }
      catch
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// Walks the control tree depth-first and collects every SplitContainer and every grid column
    /// found. pGridLoaded ends as the last grid visited, while Columns gathers the columns of all
    /// grids in visit order.
    /// </summary>
    private static void FindControls(Control.ControlCollection Controls, List<SplitContainer> Splitters, List<ClassColumn> Columns)
    {
      foreach(Control c in Controls)
      {
        if (c is SplitContainer)
        {
          SplitContainer s = c as SplitContainer;
          if (s!=null)Splitters.Add(s);
        }
        if (c is DataGridView)
        {
          DataGridView g = c as DataGridView;
          if (g!=null)
          {
            pGridLoaded=g;
            foreach(DataGridViewColumn col in g.Columns)
            {
              ClassColumn cc=new ClassColumn();
              cc.Name=col.Name;
              cc.Width=col.Width;
              cc.DisplayIndex=col.DisplayIndex;
              cc.Visible=col.Visible;
              Columns.Add(cc);
            }
          }
        }
        if (c.HasChildren)
          FindControls(c.Controls, Splitters, Columns);
      }
    }
    /// <summary>
    /// Returns the first entry whose Name equals the form's Name, so forms sharing a Name share one
    /// entry.
    /// </summary>
    private static ClassForm FindForm(Form obj)
    {
      for(int i=0;i<UI.Forms.Count;i++)
        if (UI.Forms[i].Name==obj.Name)
          return UI.Forms[i];
      return null;
    }
    /// <summary>
    /// Each grid column takes its settings from the first stored entry with the same name; columns
    /// with no stored entry keep their current settings.
    /// </summary>
    private static void LoadColumns(DataGridView grid)
    {
      if (pFormLoaded==null)return;
      foreach(DataGridViewColumn col in grid.Columns)
        for(int i=0;i<pFormLoaded.Columns.Count;i++)
          if (col.Name==pFormLoaded.Columns[i].Name)
          {
            col.Visible=pFormLoaded.Columns[i].Visible;
            col.Width=pFormLoaded.Columns[i].Width;
            // Clamps out-of-range indexes: a stored DisplayIndex of 7 on a 5-column grid becomes
            // 4.
            if (pFormLoaded.Columns[i].DisplayIndex<grid.Columns.Count)
              col.DisplayIndex = pFormLoaded.Columns[i].DisplayIndex;
            else
              col.DisplayIndex=grid.Columns.Count - 1;
            break;
          }
    }
    public static void AdjustForm(Form obj)
    {
      obj.Load += new EventHandler(obj_Load);
      obj.FormClosing += new FormClosingEventHandler(obj_FormClosing);
    }
    /// <summary>
    /// Re-reads the file on every form load, so entries written by forms closed earlier in the
    /// session are picked up.
    /// </summary>
    private static void LoadForm(Form obj)
    {
      Load();
      ClassForm cf = FindForm(obj);
      if (cf == null)
      {
        pFormLoaded = null;
        return;
      }
      // Mono centres a CenterParent form after Load, over the stored place; Manual keeps it.
      obj.StartPosition = FormStartPosition.Manual;
      obj.Left = cf.Left;
      obj.Top = cf.Top;
      obj.Width = cf.Width;
      obj.Height = cf.Height;
      List<SplitContainer> sc = new List<SplitContainer>();
      List<ClassColumn> cols = new List<ClassColumn>();
      // Cleared so that a grid found while loading an earlier form is not restored onto this one.
      pGridLoaded = null;
      FindControls(obj.Controls, sc, cols);
      foreach(SplitContainer s in sc)
      {
        // Only positive stored distances are applied, and every splitter of an orientation
        // receives the same value.
        if (s.Orientation==Orientation.Horizontal)
          if (cf.SplitDistH>0)
            s.SplitterDistance = cf.SplitDistH;
        if (s.Orientation==Orientation.Vertical)
          if (cf.SplitDistV>0)
          s.SplitterDistance=cf.SplitDistV;
      }
      // Set last, so LoadColumns sees this form's entry only after placement and splitters are
      // done.
      pFormLoaded=cf;
    }
    static void obj_Load(object sender, EventArgs e)
    {
      LoadForm((Form)sender);
      if (pGridLoaded!=null)
        LoadColumns(pGridLoaded);
    }
    static void obj_FormClosing(object sender, FormClosingEventArgs e)
    {
      SaveForm((Form)sender);
    }
    /// <summary>
    /// Adds a new entry the first time a form closes. When several splitters share an orientation,
    /// the last one visited wins, and the column list is replaced wholesale.
    /// </summary>
    private static void SaveForm(Form obj)
    {
      ClassForm cf = FindForm(obj);
      if (cf == null)
      {
        cf = new ClassForm();
        cf.Name = obj.Name;
        UI.Forms.Add(cf);
      }
      cf.Left = obj.Left;
      cf.Top = obj.Top;
      cf.Width = obj.Width;
      cf.Height = obj.Height;
      List<SplitContainer> sc = new List<SplitContainer>();
      List<ClassColumn> cols=new List<ClassColumn>();
      FindControls(obj.Controls, sc,cols);
      foreach(SplitContainer s in sc)
      {
        if (s.Orientation==Orientation.Horizontal)
          cf.SplitDistH=s.SplitterDistance;
        if (s.Orientation == Orientation.Vertical)
          cf.SplitDistV= s.SplitterDistance;
      }
      cf.Columns=cols;
      Save();
    }
  }
}
