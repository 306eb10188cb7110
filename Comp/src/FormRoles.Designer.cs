using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
	{
	public partial class FormRoles
		{
		// КОМПОНЕНТЫ
		private IContainer components;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusInfo;
		private ToolStripStatusLabel statusCount;
		private ToolStrip toolStrip1;
		private ToolStripButton toolAdd;
		private ToolStripButton toolEdit;
		private ToolStripButton toolDel;
		private ImageList imageList1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolSelect;
		private DataGridView grid;

		protected override void Dispose(bool disposing)
			{ // освобождение ресурсов
			if(disposing && components!=null) components.Dispose();
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{ // размещение компонентов формы
			components=new Container();
			ComponentResourceManager resources=new ComponentResourceManager(typeof(FormRoles));
			statusStrip1=new StatusStrip();
			statusInfo=new ToolStripStatusLabel();
			statusCount=new ToolStripStatusLabel();
			toolStrip1=new ToolStrip();
			toolAdd=new ToolStripButton();
			toolEdit=new ToolStripButton();
			toolDel=new ToolStripButton();
			toolStripSeparator1=new ToolStripSeparator();
			toolSelect=new ToolStripButton();
			imageList1=new ImageList(components);
			grid=new DataGridView();
			statusStrip1.SuspendLayout();
			toolStrip1.SuspendLayout();
			((ISupportInitialize)grid).BeginInit();
			SuspendLayout();
			// statusStrip1
			statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusCount });
			statusStrip1.Location=new Point(0,179);
			statusStrip1.Name="statusStrip1";
			statusStrip1.Size=new Size(344,22);
			statusStrip1.TabIndex=10;
			statusStrip1.Text="statusStrip1";
			// statusInfo
			statusInfo.Name="statusInfo";
			statusInfo.Size=new Size(82,17);
			statusInfo.Text="Число ролей:";
			// statusCount
			statusCount.Name="statusCount";
			statusCount.Size=new Size(13,17);
			statusCount.Text="0";
			// toolStrip1
			toolStrip1.ImageScalingSize=new Size(32,32);
			toolStrip1.Items.AddRange(new ToolStripItem[] { toolAdd, toolEdit, toolDel, toolStripSeparator1, toolSelect });
			toolStrip1.Location=new Point(0,0);
			toolStrip1.Name="toolStrip1";
			toolStrip1.Size=new Size(344,39);
			toolStrip1.TabIndex=11;
			toolStrip1.Text="toolStrip1";
			// toolAdd
			toolAdd.DisplayStyle=ToolStripItemDisplayStyle.Image;
			toolAdd.Image=Comp.Properties.Resources.Document_2_Add;
			toolAdd.ImageTransparentColor=Color.Magenta;
			toolAdd.Name="toolAdd";
			toolAdd.Size=new Size(36,36);
			toolAdd.Text="Добавить...";
			toolAdd.Click+=new EventHandler(toolAdd_Click);
			// toolEdit
			toolEdit.DisplayStyle=ToolStripItemDisplayStyle.Image;
			toolEdit.Image=(Image)resources.GetObject("toolEdit.Image");
			toolEdit.ImageTransparentColor=Color.Magenta;
			toolEdit.Name="toolEdit";
			toolEdit.Size=new Size(36,36);
			toolEdit.Text="Изменить...";
			toolEdit.Click+=new EventHandler(toolEdit_Click);
			// toolDel
			toolDel.DisplayStyle=ToolStripItemDisplayStyle.Image;
			toolDel.Image=(Image)resources.GetObject("toolDel.Image");
			toolDel.ImageTransparentColor=Color.Magenta;
			toolDel.Name="toolDel";
			toolDel.Size=new Size(36,36);
			toolDel.Text="Удалить";
			toolDel.Click+=new EventHandler(toolDel_Click);
			// toolStripSeparator1
			toolStripSeparator1.Name="toolStripSeparator1";
			toolStripSeparator1.Size=new Size(6,39);
			// toolSelect
			toolSelect.DisplayStyle=ToolStripItemDisplayStyle.Image;
			toolSelect.Image=Comp.Properties.Resources.Document_2_Check;
			toolSelect.ImageTransparentColor=Color.Magenta;
			toolSelect.Name="toolSelect";
			toolSelect.Size=new Size(36,36);
			toolSelect.Text="Выбрать";
			toolSelect.Click+=new EventHandler(toolSelect_Click);
			// imageList1
			imageList1.ImageStream=(ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor=Color.Transparent;
			imageList1.Images.SetKeyName(0,"folder_user");
			imageList1.Images.SetKeyName(1,"user_go");
			imageList1.Images.SetKeyName(2,"user");
			imageList1.Images.SetKeyName(3,"user_del");
			// grid
			grid.AllowUserToAddRows=false;
			grid.AllowUserToDeleteRows=false;
			grid.AllowUserToResizeRows=false;
			grid.BorderStyle=BorderStyle.Fixed3D;
			grid.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grid.Dock=DockStyle.Fill;
			grid.Location=new Point(0,39);
			grid.MultiSelect=false;
			grid.Name="grid";
			grid.ReadOnly=true;
			grid.SelectionMode=DataGridViewSelectionMode.FullRowSelect;
			grid.Size=new Size(344,140);
			grid.TabIndex=12;
			grid.CurrentCellChanged+=new EventHandler(grid_CurrentCellChanged);
			// FormRoles
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			ClientSize=new Size(344,201);
			Controls.Add(grid);
			Controls.Add(toolStrip1);
			Controls.Add(statusStrip1);
			Icon=(Icon)resources.GetObject("$this.Icon");
			MaximizeBox=false;
			MinimizeBox=false;
			Name="FormRoles";
			ShowInTaskbar=false;
			StartPosition=FormStartPosition.CenterScreen;
			Text="Роли пользователей";
			Load+=new EventHandler(FormRoles_Load);
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			((ISupportInitialize)grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
			}
		}
	}
