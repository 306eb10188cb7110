/*
 * A dialog for reassigning the keys bound to seven functions, grouped into main-window and
 * dialog-window commands. The load handler fills a details list from parallel static arrays
 * indexed by function position. Pressing a key while a row is selected shows the new key in blue
 * and queues the change. Save applies the queued changes to the working key set in press order,
 * stores the set in the config and saves it. Default swaps in a fresh key set and drops the queue,
 * but nothing is stored until Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    public class FormFuncKeys : Form
    {
        private IContainer components;
        private ListView view;
        private Button btnSave;
        ClassConfig config;
        ClassFKeys newFKeys;
        /// <summary>
        /// Key presses made since the last Save or Default, in the order they were pressed. Several
        /// presses for one function are all applied, so the last one wins.
        /// </summary>
        List<KeyValuePair<enumFunction, Keys>> pendingKeys = new List<KeyValuePair<enumFunction, Keys>>();
        private ImageList imageList1;
        private Button btnDefault;

        /// <summary>
        /// FuncNameRU, FuncNameEN, ImageKeys, Groups and HotKeys are all read with the same index i
        /// in the load handler. They must keep the same length and order.
        /// </summary>
        static string[] FuncNameRU = new string[]
        {
            "Справочник компонентов",
            "Наличие компонентов",
            "Журнал операций",
            "Команда 'Просмотр'",
            "Команда 'Добавить'",
            "Команда 'Найти'",
            "Команда 'Выбрать'"
        };
        static string[] FuncNameEN = new string[]
        {
            "Components Catalog",
            "Find Components",
            "Event Log",
            "Command 'View'",
            "Command 'Add'",
            "Command 'Find'",
            "Command 'Select'"
        };
        /// <summary>
        /// These must match the key names set on imageList1, or the row icons will not show.
        /// </summary>
        public static string[] ImageKeys =
        {
            "comp",
            "stock",
            "log",
            "view",
            "add",
            "find",
            "select"
        };
        /// <summary>
        /// Index into view.Groups. 0 is the main-window group and 1 is the dialog-window group, in
        /// the order the load handler adds them.
        /// </summary>
        public static int[] Groups = new int[]
        {
            0,0,0,
            1,1,1,1
        };
        /// <summary>
        /// Fixed texts for the third column. This dialog only shows them and never edits them.
        /// </summary>
        public static string[] HotKeys = new string[]
        {
           "Ctrl+C",
            "Ctrl+W",
            "Ctrl+L",
            "Ctrl+V",
            "Ctrl+A",
            "Ctrl+F",
            "Ctrl+S"
        };

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is on so the form receives key presses while the list has focus. The Russian
        /// texts set here are replaced with localized ones in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFuncKeys));
            this.view = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // view
            // 
            this.view.LargeImageList = this.imageList1;
            this.view.Location = new System.Drawing.Point(12, 12);
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(325, 218);
            this.view.SmallImageList = this.imageList1;
            this.view.TabIndex = 0;
            this.view.UseCompatibleStateImageBehavior = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "comp");
            this.imageList1.Images.SetKeyName(1, "stock");
            this.imageList1.Images.SetKeyName(2, "log");
            this.imageList1.Images.SetKeyName(3, "view");
            this.imageList1.Images.SetKeyName(4, "add");
            this.imageList1.Images.SetKeyName(5, "find");
            this.imageList1.Images.SetKeyName(6, "select");
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(233, 238);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 31);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Image = ((System.Drawing.Image)(resources.GetObject("btnDefault.Image")));
            this.btnDefault.Location = new System.Drawing.Point(12, 238);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(126, 31);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "По умолчанию";
            this.btnDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // FormFuncKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 280);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.view);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFuncKeys";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Функциональные клавиши";
            this.Load += new System.EventHandler(this.FormFuncKeys_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormFuncKeys_KeyUp);
            this.ResumeLayout(false);

        }

        public FormFuncKeys(ClassConfig objConfig)
        {
            InitializeComponent();
            this.Text = ClassLoc.St("Функциональные клавиши|Function Keys");
            btnDefault.Text = ClassLoc.St("По умолчанию|Default");
            btnSave.Text = ClassLoc.Str("Save");

            config = objConfig;
            // newFKeys is the working key set that the dialog shows and edits. config.FKeys is
            // assigned from it only on Save.
            newFKeys = config.FKeys;
        }

        private void FormFuncKeys_Load(object sender, EventArgs e)
        {
            view.FullRowSelect = true;
            view.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            view.HideSelection = false;
            view.MultiSelect = false;
            view.View = View.Details;
            view.Columns.Add(ClassLoc.St("Функция|Function"), 160, HorizontalAlignment.Left);
            view.Columns.Add(ClassLoc.St("Клавиша|Key"), 70, HorizontalAlignment.Center);
            view.Columns.Add(ClassLoc.St("Аккорд|Alt"), 70, HorizontalAlignment.Center);

            view.Groups.Add("g1", ClassLoc.St("Главное окно|Main window"));
            view.Groups.Add("g2", ClassLoc.St("Диалоговые окна|Dialog windows"));

            for (int i = 0; i < FuncNameRU.Length; i++)
            {
                ListViewItem itm = new ListViewItem();
                // Any language other than ru gets the English names.
                if (ClassLoc.Lang == "ru")
                    itm.Text = FuncNameRU[i];
                else
                    itm.Text = FuncNameEN[i];
                itm.ImageKey = ImageKeys[i];
                itm.Group = view.Groups[Groups[i]];
                // The Tag carries the function, which KeyUp and Default read back to find the
                // binding the row shows.
                itm.Tag = ClassFuncKeys.eFunctions[i];
                itm.UseItemStyleForSubItems = false;
                view.Items.Add(itm);

                ListViewItem.ListViewSubItem sb1 = new ListViewItem.ListViewSubItem();
                // Named so the handlers can reach this cell through SubItems["key"].
                sb1.Name = "key";
                sb1.Text = ClassFuncKeys.GetSymbolByFunction(newFKeys, ClassFuncKeys.eFunctions[i]);
                itm.SubItems.Add(sb1);

                ListViewItem.ListViewSubItem sb2 = new ListViewItem.ListViewSubItem();
                sb2.Name = "k2";
                sb2.Text = HotKeys[i];
                itm.SubItems.Add(sb2);
            }
        }

        private void FormFuncKeys_KeyUp(object sender, KeyEventArgs e)
        {
            // Nothing happens without a selected row. Keys for which GetKeySymbol returns an empty
            // string are ignored too.
            if (view.SelectedItems.Count == 0)
                return;
            
            string ak = ClassFuncKeys.GetKeySymbol(e.KeyCode);
            if (ak == "")
                return;
            ListViewItem item = view.SelectedItems[0];
            item.SubItems["key"].Text = ak;
            item.SubItems["key"].ForeColor = Color.Blue;

            view.Invalidate();
            pendingKeys.Add(new KeyValuePair<enumFunction, Keys>((enumFunction)item.Tag, e.KeyCode));
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Replaces the working set with a new ClassFKeys and drops queued presses, so Save
            // stores only the new set's bindings. Blue marks every row as not yet saved.
            newFKeys = new ClassFKeys();
            pendingKeys.Clear();
            for (int i = 0; i < view.Items.Count; i++)
            {
                ListViewItem item = view.Items[i];
                item.SubItems["key"].Text = ClassFuncKeys
                    .GetSymbolByFunction(newFKeys,
                    (enumFunction)item.Tag);
                item.SubItems["key"].ForeColor = Color.Blue;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < view.Items.Count; i++)
            {
                ListViewItem item = view.Items[i];
                item.SubItems["key"].ForeColor = Color.Black;
            }

            // Queued keys reach newFKeys only here. Clearing the queue afterwards stops a second
            // Save from applying them again.
            foreach (KeyValuePair<enumFunction, Keys> p in pendingKeys)
                ClassFuncKeys.SetKey(newFKeys, p.Key, p.Value);
            pendingKeys.Clear();
            config.FKeys = newFKeys;
            config.Save();
        }
    }
}
