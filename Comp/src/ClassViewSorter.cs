using System.Collections;
using System.Windows.Forms;

namespace Comp
{
 public class ClassViewSorter : IComparer
 {
  private int ColumnToSort;
  private SortOrder OrderOfSort;
  private CaseInsensitiveComparer ObjectCompare;
  
  // Constructor
  
  public ClassViewSorter()
  {
   ColumnToSort = 0;
   OrderOfSort = SortOrder.None;
   ObjectCompare = new CaseInsensitiveComparer();
  }
  
  // Implement IComparer
  
  public int Compare(object x, object y)
  {
   int x1;
   var xx = (ListViewItem)x;
   var yy = (ListViewItem)y;

   x1 = ObjectCompare.Compare(xx.SubItems[ColumnToSort].Text, yy.SubItems[ColumnToSort].Text);
   if (xx.SubItems[0].Text == " " || yy.SubItems[0].Text == " ") return 0;
   if (OrderOfSort == SortOrder.Ascending)
   {
    // Ascending sort is selected, return normal result of compare operation
    return x1;
   }

   if (OrderOfSort == SortOrder.Descending)
   {
    // Descending sort is selected, return negative result of compare operation
    return (-x1);
   }
   return 0;
  }
  
  // Public properties
  
  public int SortColumn
  {
   set { ColumnToSort = value; }
   get { return ColumnToSort; }
  }
  
  public SortOrder Order
  {
   set { OrderOfSort = value; }
   get { return OrderOfSort; }
  }
 }
}
