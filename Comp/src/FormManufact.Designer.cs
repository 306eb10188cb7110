namespace Comp
{
   partial class FormManufact : global::System.Windows.Forms.Form
   {
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      [global::System.Diagnostics.DebuggerStepThrough]
      private void InitializeComponent()
      {
         global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormManufact));
         this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
         this.grid = new global::System.Windows.Forms.DataGridView();
         this.prop = new global::System.Windows.Forms.PropertyGrid();
         this.toolStrip1 = new global::System.Windows.Forms.ToolStrip();
         this.toolSave = new global::System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
         this.toolAdd = new global::System.Windows.Forms.ToolStripButton();
         this.toolDel = new global::System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
         this.toolRefresh = new global::System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
         this.toolLabelFilter = new global::System.Windows.Forms.ToolStripLabel();
         this.toolFilter = new global::System.Windows.Forms.ToolStripDropDownButton();
         this.toolFilterSelect = new global::System.Windows.Forms.ToolStripMenuItem();
         this.toolFilterClear = new global::System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new global::System.Windows.Forms.ToolStripSeparator();
         this.toolLinkOn = new global::System.Windows.Forms.ToolStripMenuItem();
         this.toolLinkOff = new global::System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator5 = new global::System.Windows.Forms.ToolStripSeparator();
         this.toolCustom = new global::System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator6 = new global::System.Windows.Forms.ToolStripSeparator();
         this.toolSelect = new global::System.Windows.Forms.ToolStripButton();
         this.status = new global::System.Windows.Forms.StatusStrip();
         this.statusInfo = new global::System.Windows.Forms.ToolStripStatusLabel();
         this.statusCount = new global::System.Windows.Forms.ToolStripStatusLabel();
         this.toolImport = new global::System.Windows.Forms.ToolStripButton();
         ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         ((global::System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
         this.toolStrip1.SuspendLayout();
         this.status.SuspendLayout();
         this.SuspendLayout();
         // 
         // splitContainer1
         // 
         this.splitContainer1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
         this.splitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.Location = new global::System.Drawing.Point(0, 39);
         this.splitContainer1.Name = "splitContainer1";
         this.splitContainer1.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.Controls.Add(this.grid);
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.Controls.Add(this.prop);
         this.splitContainer1.Size = new global::System.Drawing.Size(548, 374);
         this.splitContainer1.SplitterDistance = 179;
         this.splitContainer1.SplitterWidth = 2;
         this.splitContainer1.TabIndex = 8;
         // 
         // grid
         // 
         this.grid.AllowUserToAddRows = false;
         this.grid.AllowUserToDeleteRows = false;
         this.grid.AllowUserToResizeRows = false;
         this.grid.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
         this.grid.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.grid.Dock = global::System.Windows.Forms.DockStyle.Fill;
         this.grid.Location = new global::System.Drawing.Point(0, 0);
         this.grid.MultiSelect = false;
         this.grid.Name = "grid";
         this.grid.ReadOnly = true;
         this.grid.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.grid.Size = new global::System.Drawing.Size(544, 175);
         this.grid.TabIndex = 1;
         this.grid.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
         this.grid.CurrentCellChanged += new global::System.EventHandler(this.grid_CurrentCellChanged);
         this.grid.RowPrePaint += new global::System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_RowPrePaint);
         // 
         // prop
         // 
         this.prop.Dock = global::System.Windows.Forms.DockStyle.Fill;
         this.prop.Location = new global::System.Drawing.Point(0, 0);
         this.prop.Name = "prop";
         this.prop.PropertySort = global::System.Windows.Forms.PropertySort.Categorized;
         this.prop.Size = new global::System.Drawing.Size(544, 189);
         this.prop.TabIndex = 1;
         this.prop.PropertyValueChanged += new global::System.Windows.Forms.PropertyValueChangedEventHandler(this.prop_PropertyValueChanged);
         // 
         // toolStrip1
         // 
         this.toolStrip1.ImageScalingSize = new global::System.Drawing.Size(32, 32);
         this.toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolImport,
            this.toolSave,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolRefresh,
            this.toolStripSeparator3,
            this.toolLabelFilter,
            this.toolFilter,
            this.toolStripSeparator5,
            this.toolCustom,
            this.toolStripSeparator6,
            this.toolSelect});
         this.toolStrip1.Location = new global::System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new global::System.Drawing.Size(548, 39);
         this.toolStrip1.TabIndex = 5;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // toolSave
         // 
         this.toolSave.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolSave.Image = ((global::System.Drawing.Image)(resources.GetObject("toolSave.Image")));
         this.toolSave.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolSave.Name = "toolSave";
         this.toolSave.Size = new global::System.Drawing.Size(36, 36);
         this.toolSave.Text = "Экспорт в файл...";
         this.toolSave.Click += new global::System.EventHandler(this.toolSave_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new global::System.Drawing.Size(6, 39);
         // 
         // toolAdd
         // 
         this.toolAdd.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
         this.toolAdd.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolAdd.Name = "toolAdd";
         this.toolAdd.Size = new global::System.Drawing.Size(36, 36);
         this.toolAdd.Text = "Добавить производителя";
         this.toolAdd.Click += new global::System.EventHandler(this.toolAdd_Click);
         // 
         // toolDel
         // 
         this.toolDel.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolDel.Image = ((global::System.Drawing.Image)(resources.GetObject("toolDel.Image")));
         this.toolDel.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolDel.Name = "toolDel";
         this.toolDel.Size = new global::System.Drawing.Size(36, 36);
         this.toolDel.Text = "Удалить производителя";
         this.toolDel.Click += new global::System.EventHandler(this.toolDel_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new global::System.Drawing.Size(6, 39);
         // 
         // toolRefresh
         // 
         this.toolRefresh.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolRefresh.Image = ((global::System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
         this.toolRefresh.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolRefresh.Name = "toolRefresh";
         this.toolRefresh.Size = new global::System.Drawing.Size(36, 36);
         this.toolRefresh.Text = "Обновить";
         this.toolRefresh.Click += new global::System.EventHandler(this.toolRefresh_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new global::System.Drawing.Size(6, 39);
         // 
         // toolLabelFilter
         // 
         this.toolLabelFilter.Name = "toolLabelFilter";
         this.toolLabelFilter.Size = new global::System.Drawing.Size(16, 36);
         this.toolLabelFilter.Text = "...";
         // 
         // toolFilter
         // 
         this.toolFilter.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolFilter.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolFilterSelect,
            this.toolFilterClear,
            this.toolStripSeparator4,
            this.toolLinkOn,
            this.toolLinkOff});
         this.toolFilter.Image = ((global::System.Drawing.Image)(resources.GetObject("toolFilter.Image")));
         this.toolFilter.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolFilter.Name = "toolFilter";
         this.toolFilter.Size = new global::System.Drawing.Size(45, 36);
         this.toolFilter.Text = "Линии поставок";
         this.toolFilter.DropDownOpening += new global::System.EventHandler(this.toolFilter_DropDownOpening);
         // 
         // toolFilterSelect
         // 
         this.toolFilterSelect.Name = "toolFilterSelect";
         this.toolFilterSelect.Size = new global::System.Drawing.Size(266, 22);
         this.toolFilterSelect.Text = "Выбор поставщика...";
         this.toolFilterSelect.Click += new global::System.EventHandler(this.toolFilterSelect_Click);
         // 
         // toolFilterClear
         // 
         this.toolFilterClear.Name = "toolFilterClear";
         this.toolFilterClear.Size = new global::System.Drawing.Size(266, 22);
         this.toolFilterClear.Text = "Сброс фильтра";
         this.toolFilterClear.Click += new global::System.EventHandler(this.toolFilterClear_Click);
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         this.toolStripSeparator4.Size = new global::System.Drawing.Size(263, 6);
         // 
         // toolLinkOn
         // 
         this.toolLinkOn.Name = "toolLinkOn";
         this.toolLinkOn.Size = new global::System.Drawing.Size(266, 22);
         this.toolLinkOn.Text = "Включить возможность поставки";
         this.toolLinkOn.Click += new global::System.EventHandler(this.toolLinkOn_Click);
         // 
         // toolLinkOff
         // 
         this.toolLinkOff.Name = "toolLinkOff";
         this.toolLinkOff.Size = new global::System.Drawing.Size(266, 22);
         this.toolLinkOff.Text = "Отключить возможность поставки";
         this.toolLinkOff.Click += new global::System.EventHandler(this.toolLinkOff_Click);
         // 
         // toolStripSeparator5
         // 
         this.toolStripSeparator5.Name = "toolStripSeparator5";
         this.toolStripSeparator5.Size = new global::System.Drawing.Size(6, 39);
         // 
         // toolCustom
         // 
         this.toolCustom.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolCustom.Image = global::Comp.Properties.Resources.Document_Table;
         this.toolCustom.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolCustom.Name = "toolCustom";
         this.toolCustom.Size = new global::System.Drawing.Size(36, 36);
         this.toolCustom.Text = "Настройка таблицы...";
         this.toolCustom.Click += new global::System.EventHandler(this.toolCustom_Click);
         // 
         // toolStripSeparator6
         // 
         this.toolStripSeparator6.Name = "toolStripSeparator6";
         this.toolStripSeparator6.Size = new global::System.Drawing.Size(6, 39);
         // 
         // toolSelect
         // 
         this.toolSelect.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
         this.toolSelect.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolSelect.Name = "toolSelect";
         this.toolSelect.Size = new global::System.Drawing.Size(36, 36);
         this.toolSelect.Text = "Выбрать поставщика";
         this.toolSelect.Click += new global::System.EventHandler(this.toolSelect_Click);
         // 
         // status
         // 
         this.status.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
         this.status.Location = new global::System.Drawing.Point(0, 413);
         this.status.Name = "status";
         this.status.Size = new global::System.Drawing.Size(548, 22);
         this.status.TabIndex = 7;
         // 
         // statusInfo
         // 
         this.statusInfo.Name = "statusInfo";
         this.statusInfo.Size = new global::System.Drawing.Size(218, 17);
         this.statusInfo.Text = "Всего производителей в справочнике:";
         // 
         // statusCount
         // 
         this.statusCount.Name = "statusCount";
         this.statusCount.Size = new global::System.Drawing.Size(13, 17);
         this.statusCount.Text = "0";
         // 
         // toolImport
         // 
         this.toolImport.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolImport.Image = ((global::System.Drawing.Image)(resources.GetObject("toolImport.Image")));
         this.toolImport.ImageTransparentColor = global::System.Drawing.Color.Magenta;
         this.toolImport.Name = "toolImport";
         this.toolImport.Size = new global::System.Drawing.Size(36, 36);
         this.toolImport.Text = "Импорт данных...";
         this.toolImport.Click += new global::System.EventHandler(this.toolImport_Click);
         // 
         // FormManufact
         // 
         this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new global::System.Drawing.Size(548, 435);
         this.Controls.Add(this.splitContainer1);
         this.Controls.Add(this.status);
         this.Controls.Add(this.toolStrip1);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormManufact";
         this.ShowIcon = false;
         this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Производители электронных компонентов";
         this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FormManufact_FormClosing);
         this.Load += new global::System.EventHandler(this.FormManufact_Load);
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
         this.splitContainer1.ResumeLayout(false);
         ((global::System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.status.ResumeLayout(false);
         this.status.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private global::System.ComponentModel.IContainer components;
      private global::System.Windows.Forms.ToolStrip toolStrip1;
      private global::System.Windows.Forms.ToolStripButton toolAdd;
      private global::System.Windows.Forms.ToolStripButton toolDel;
      private global::System.Windows.Forms.StatusStrip status;
      private global::System.Windows.Forms.ToolStripStatusLabel statusInfo;
      private global::System.Windows.Forms.ToolStripStatusLabel statusCount;
      private global::System.Windows.Forms.SplitContainer splitContainer1;
      private global::System.Windows.Forms.DataGridView grid;
      private global::System.Windows.Forms.PropertyGrid prop;
      private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private global::System.Windows.Forms.ToolStripButton toolRefresh;
      private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private global::System.Windows.Forms.ToolStripButton toolCustom;
      private global::System.Windows.Forms.ToolStripLabel toolLabelFilter;
      private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private global::System.Windows.Forms.ToolStripDropDownButton toolFilter;
      private global::System.Windows.Forms.ToolStripMenuItem toolFilterSelect;
      private global::System.Windows.Forms.ToolStripMenuItem toolFilterClear;
      private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private global::System.Windows.Forms.ToolStripMenuItem toolLinkOn;
      private global::System.Windows.Forms.ToolStripMenuItem toolLinkOff;
      private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
      private global::System.Windows.Forms.ToolStripButton toolSelect;
      private global::System.Windows.Forms.ToolStripButton toolSave;
      private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
      private global::System.Windows.Forms.ToolStripButton toolImport;
   }
}
