/*
 * Builds a right-click menu for hiding and showing the columns of one ListView. The menu is
 * rebuilt from the columns each time it opens, and each item is named after its column. Clicking
 * an item toggles that column's width, and Show opens the menu only for users allowed to
 * customize.
 */
using System.Windows.Forms;
using System.DirectoryServices;

namespace Comp
{
 public class ClassTabMenuL
 { 
  private ContextMenuStrip contextMenu;
  private ListView view;

  // View - представление которому присоединяется данное контекстное меню
  public ClassTabMenuL(ListView lstView)
  {
   view = lstView;
   contextMenu = new ContextMenuStrip();
   contextMenu.Opening += new System.ComponentModel.CancelEventHandler(contextMenu_Opening);
   contextMenu.ItemClicked += new ToolStripItemClickedEventHandler(contextMenu_ItemClicked);
  }

  // Действия при открытии контекстного меню
  private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
  {
   // Rebuilding on each opening keeps the check marks in step with the current widths; columns
   // with empty header text are never listed.
   contextMenu.Items.Clear();
   foreach (ColumnHeader column in view.Columns)
   {
    if (column.Text != "")
    {
     ToolStripMenuItem item = new ToolStripMenuItem();
     item.Name = column.Name;
     item.Text = column.Text;
     if (column.Width > 0)
     {
      item.Checked = true;
     }
     else
     {
      item.Checked = false;
     }
     contextMenu.Items.Add(item);
    }
   }
  }


  // Действия при клике по элементу контекстного меню
  private void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
  {
   // The item's Name is used as the column key; a hidden column returns at width 100, not at its
   // earlier width.
   if (view.Columns[e.ClickedItem.Name].Width > 0)
   {
    // если секция видимая
    // скрываем секцию
    view.Columns[e.ClickedItem.Name].Width = 0;
   }
   else
   {
    // если секция не видимая
    // отображаем секцию
    view.Columns[e.ClickedItem.Name].Width = 100;
   }
  }

  public void Show()
  {
   if (!FormMain.DBase.Users.ActiveUser.GrantCustomize)
   {
    MessageBox.Show(ClassLoc.S(401001), ClassLoc.S(401002), MessageBoxButtons.OK, MessageBoxIcon.Warning);
    return;
   }
   contextMenu.Visible = true;
   contextMenu.Show(view, 0, 0);
  }
 }

}
