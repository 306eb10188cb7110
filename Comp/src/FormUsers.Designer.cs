using System;
using System.ComponentModel;
 
namespace Comp
{
  partial class FormUsers
  {
    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUsers));
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolAdd = new System.Windows.Forms.ToolStripButton();
      this.toolEdit = new System.Windows.Forms.ToolStripButton();
      this.toolDel = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSet = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSelect = new System.Windows.Forms.ToolStripButton();
      this.tree = new System.Windows.Forms.TreeView();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.statusStrip1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
      this.statusStrip1.Location = new System.Drawing.Point(0, 240);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(284, 22);
      this.statusStrip1.TabIndex = 10;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // statusInfo
      // 
      this.statusInfo.Name = "statusInfo";
      this.statusInfo.Size = new System.Drawing.Size(130, 17);
      this.statusInfo.Text = "Число пользователей:";
      // 
      // statusCount
      // 
      this.statusCount.Name = "statusCount";
      this.statusCount.Size = new System.Drawing.Size(13, 17);
      this.statusCount.Text = "0";
      // 
      // toolStrip1
      // 
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator1,
            this.toolSet,
            this.toolStripSeparator2,
            this.toolSelect});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(284, 39);
      this.toolStrip1.TabIndex = 11;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolAdd
      // 
      this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
      this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolAdd.Name = "toolAdd";
      this.toolAdd.Size = new System.Drawing.Size(36, 36);
      this.toolAdd.Text = "Добавить...";
      this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
      // 
      // toolEdit
      // 
      this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
      this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolEdit.Name = "toolEdit";
      this.toolEdit.Size = new System.Drawing.Size(36, 36);
      this.toolEdit.Text = "Изменить...";
      this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
      // 
      // toolDel
      // 
      this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
      this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolDel.Name = "toolDel";
      this.toolDel.Size = new System.Drawing.Size(36, 36);
      this.toolDel.Text = "Удалить";
      this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
      // 
      // toolSet
      // 
      this.toolSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSet.Image = ((System.Drawing.Image)(resources.GetObject("toolSet.Image")));
      this.toolSet.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSet.Name = "toolSet";
      this.toolSet.Size = new System.Drawing.Size(36, 36);
      this.toolSet.Text = "Параметры авторизации...";
      this.toolSet.Click += new System.EventHandler(this.toolSet_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
      // 
      // toolSelect
      // 
      this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
      this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSelect.Name = "toolSelect";
      this.toolSelect.Size = new System.Drawing.Size(36, 36);
      this.toolSelect.Text = "Выбрать секцию";
      this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
      // 
      // tree
      // 
      this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tree.HideSelection = false;
      this.tree.ImageIndex = 0;
      this.tree.ImageList = this.imageList1;
      this.tree.ItemHeight = 18;
      this.tree.Location = new System.Drawing.Point(0, 39);
      this.tree.Name = "tree";
      this.tree.SelectedImageIndex = 0;
      this.tree.Size = new System.Drawing.Size(284, 201);
      this.tree.TabIndex = 12;
      this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "folder_user");
      this.imageList1.Images.SetKeyName(1, "user_go");
      this.imageList1.Images.SetKeyName(2, "user");
      // 
      // FormUsers
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.Controls.Add(this.tree);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.statusStrip1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormUsers";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Пользователи";
      this.Load += new System.EventHandler(this.FormUsers_Load);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel statusInfo;
    private System.Windows.Forms.ToolStripStatusLabel statusCount;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolAdd;
    private System.Windows.Forms.ToolStripButton toolEdit;
    private System.Windows.Forms.ToolStripButton toolDel;
    private System.Windows.Forms.TreeView tree;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolSet;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolSelect;
  }
}
