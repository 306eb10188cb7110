/*
 * Gives a DataGridView a context menu that lists its columns and toggles their visibility. The
 * menu is rebuilt from the grid each time it opens, so it always matches the current columns. Each
 * check mark shows whether its column is visible.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;

namespace Comp {
	// Контекстное меню таблиц
	public class ClassTabMenu {
		private ContextMenuStrip contextMenuGrid;
		private DataGridView grid;
		
		public ClassTabMenu(DataGridView pGrid) {
			grid = pGrid;
			
			this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip();
			
			// Обработчик событий - открытие меню
			this.contextMenuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGrid_Opening);
			// Обработчик событий - выбор действия
			this.contextMenuGrid.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuGrid_ItemClicked);
		}
		
		private void contextMenuGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			// Построение меню - список колонок
			this.contextMenuGrid.Items.Clear();
			foreach (DataGridViewColumn col in grid.Columns) {
				ToolStripMenuItem menuItem;
				menuItem = new System.Windows.Forms.ToolStripMenuItem();
				// The item name equals the column name, so the click handler can find the column
				// by it.
				menuItem.Name    = col.Name;
				menuItem.Text    = col.HeaderText;
				menuItem.Checked = col.Visible;
				
				this.contextMenuGrid.Items.Add(menuItem);
			}
		}
		
		private void contextMenuGrid_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
			// Показ/ скрытие колонки
			grid.Columns[e.ClickedItem.Name].Visible = !grid.Columns[e.ClickedItem.Name].Visible;
		}
		
		public void Show() {
			this.contextMenuGrid.Visible = true;
			// Shows the menu at the grid's top-left corner rather than at the cursor.
			this.contextMenuGrid.Show(grid, 0, 0);
		}
	}
}
