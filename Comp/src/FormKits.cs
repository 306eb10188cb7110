/*
 * Shows the kits held in DB.Kits in a grid above a property grid. It lets the user preview, add,
 * delete and edit kits and, when opened from another form, pick one. Choosing a row enables the
 * buttons and puts the kit into the property grid, and a property change there is saved at once
 * through DB.KitEdit. Adding or editing sets FlagNeedSort, and closing the form then calls
 * DB.KitsLoad. The preview button rebuilds each product of the kit with part counts, cost and
 * solder point totals and hands the result to ClassPrintCaK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormKits : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// Set only by toolSelect_Click; it stays null when the form closes any other way.
        /// </summary>
        private ClassKit _SelectedKit = null;
        //
        public ClassKit SelectedKit { get { return _SelectedKit; } }
        //
        // Выбранные комплекты (формы поздней версии выбирают список)
        //
        public List<ClassKit> SelectedKits { get { return _SelectedKits; } }
        /// <summary>
        /// toolSelect_Click appends the chosen kit here, so after a selection this list holds the
        /// same kit as SelectedKit.
        /// </summary>
        private List<ClassKit> _SelectedKits = new List<ClassKit>();
        //
        private Boolean FlagCanSelect = false;
        /// <summary>
        /// FlagNeedSort records that the kit list changed in this form, so FormKits_FormClosing
        /// reloads it from the database.
        /// </summary>
        private Boolean FlagNeedSort = false;

        // --------------------------------
        //             Конструктор
        // --------------------------------
        public FormKits(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();
            //
            // Надписи
            //

            this.Text = ClassLoc.Str("KitsOfProducts");
            this.toolView.Text = ClassLoc.Str("Preview");
            this.toolAdd.Text = ClassLoc.Str("Add");
            this.toolDel.Text = ClassLoc.Str("Delete");
            this.toolSelect.Text = ClassLoc.Str("Select");
            this.statusInfo.Text = ClassLoc.Str("InTotal") + ":";

            // Локальные переменные
            DB = objDB;
            Config = objConfig;

            // Вид формы
            ClassUI.AdjustForm(this);
            // Клавиатура
            ClassKeyPressed.ControlForm(Config,this);
        }

        // --------------------------------
        //        Загрузка формы
        // --------------------------------
        private void FormKits_Load(object sender, EventArgs e)
        {
            //
            // Показываем первые раз
            //
            Application.DoEvents();
            // Возможность выбора
            if (this.Owner.Name != "FormMain")
                this.FlagCanSelect = true;
            // Кнопки
            this.toolDel.Enabled = false;
            // Delete and Select stay disabled until grid_CurrentCellChanged finds a current row,
            // and Select also needs FlagCanSelect. That flag is set only when the owner is not the
            // form named FormMain, and Owner must be set or the name check above throws.
            this.toolSelect.Enabled = false;

            // Columns are defined by hand with AutoGenerateColumns off, so only Name and
            // Description are shown.
            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            // Two named columns tied to the Name and Description properties.
            grid.Columns.Clear();
            grid.Columns.Add("Name", ClassLoc.Str("Name"));
            grid.Columns.Add("Description", ClassLoc.Str("Description"));
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Description"].DataPropertyName = "Description";
            grid.Columns["Name"].Width = 140;
            grid.Columns["Description"].Width = 220;
            //
            // Заполняем грид (after the columns: Mono binds a column added to a bound grid to nothing)
            //
            if (DB.Kits.Count > 0)
                grid.DataSource = DB.Kits;
            else
            {
                // With an empty list, the grid is bound while one temporary kit is present and the
                // list is then cleared. This leaves the grid bound to the same DB.Kits list with
                // no rows, so kits added later appear in it.
                DB.Kits.Add(new ClassKit());
                grid.DataSource = DB.Kits;
                DB.Kits.Clear();
            }
            this.statusCount.Text = DB.Kits.Count.ToString();
        }

        // --------------------------------
        //          Закрытие формы
        // --------------------------------
        private void FormKits_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reloading on close rebuilds DB.Kits from the database after any add or edit made
            // here.
            if (this.FlagNeedSort)
                DB.KitsLoad();
        }

        // --------------------------------
        //          Смена позиции
        // --------------------------------
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Every button is disabled and the property grid cleared first, so either early return
            // below leaves nothing acting on a stale row.
            this.toolView.Enabled = false;
            this.toolDel.Enabled = false;
            this.toolSelect.Enabled = false;
            prop.SelectedObject = null;
            if (grid.DataSource == null)
                return;
            if (grid.CurrentRow == null)
                return;
            this.toolView.Enabled = true;
            this.toolDel.Enabled = true;
            if (this.FlagCanSelect)
                this.toolSelect.Enabled = true;
            // The property grid edits the bound kit object itself, and prop_PropertyValueChanged
            // then saves it.
            prop.SelectedObject = (ClassKit)grid.CurrentRow.DataBoundItem;
        }

        // --------------------------------
        //          Просмотр
        // --------------------------------
        private void toolView_Click(object sender, EventArgs e)
        {
            // Комплект
            Int32 KitID = ((ClassKit)grid.CurrentRow.DataBoundItem).ID;
            // Изделия
            ClassList<ClassComplex> Products = new ClassList<ClassComplex>();
            // ComplexLoad fills Products with the kit's entries, each giving a product ID and a
            // batch size in Num.
            DB.ComplexLoad(KitID, Products);
            // Собираем партии изделий
            ClassKit Kit = new ClassKit();
            Kit.Name = ((ClassKit)grid.CurrentRow.DataBoundItem).Name;
            for (Int32 i = 0; i < Products.Count; i++)
            {
                // ID изделия
                Int32 ProductID = Products[i].ProductID;
                // Заполняем информацию об изделии
                ClassProduct Product = new ClassProduct();
                Boolean FlagPro = DB.ProductLoadByID(ProductID, Product);
                // Products whose ProductLoadByID fails are skipped and do not appear in the
                // preview.
                if (FlagPro == true)
                {
                    // Составные элементы изделия
                    BindingList<ClassComplect> Complects = new BindingList<ClassComplect>();
                    DB.ComplectLoadByProduct(Product.ID, false, false, true, Complects);
                    // ElementsTypes counts complect rows, while ElementsQuantity and
                    // ElementsAmount sum over them.
                    Product.ElementsTypes = Complects.Count;
                    Product.ElementsQuantity = 0;
                    Product.ElementsAmount = 0;
                    Product.PointsDIP = 0;
                    Product.PointsSMD = 0;
                    for (Int32 j = 0; j < Complects.Count; j++)
                    {
                        Product.ElementsQuantity += Complects[j].Num;
                        // Цена за компонент
                        Single Price = 0;
                        ClassRec ElementRec = new ClassRec();
                        // The price comes from the record found by RecLoadForPrice; without one,
                        // DB.StockMaxPrice for the component is used instead.
                        Boolean FlagElemRec = DB.RecLoadForPrice(Complects[j].ComponentID, 0, ElementRec);
                        if (FlagElemRec == true)
                            Price = ElementRec.Price;
                        else
                            Price = DB.StockMaxPrice(Complects[j].ComponentID);
                        Product.ElementsAmount += Complects[j].Num * Price;
                        // Точки пайки
                        Int32 iPins = Complects[j].Num * Complects[j].Comp.Body.Pins;
                        if (Complects[j].Comp.Body.SMD == true)
                            Product.PointsSMD += iPins;
                        else
                            Product.PointsDIP += iPins;
                    }
                    // Добавляем в партию
                    ClassParty Party = new ClassParty();
                    Party.Product = Product;
                    // Party.Size carries the kit entry's quantity of this product.
                    Party.Size = Products[i].Num;
                    Kit.Parties.Add(Party);
                }
            }
            // Вывод на печать
            ClassPrintCaK Print = new ClassPrintCaK(Config);
            // A false result from Preview is reported to the user as the printer being
            // unavailable.
            Boolean FlagPrint = Print.Preview(Kit);
            // Сообщаем
            if (FlagPrint == false)
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // --------------------------------
        //    Добавить комплект
        // --------------------------------
        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassKit objKit = new ClassKit();
            // A returned ID of 0 means the add failed, and the message asks the user to check
            // uniqueness.
            Int32 KitID = DB.KitAdd(objKit);
            // Сообщаем
            if (KitID == 0)
                MessageBox.Show(ClassLoc.Str("OperationFailed") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                // The current cell moves to the last grid row, which selects that row and shows
                // its kit in the property grid.
                this.grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
                this.statusCount.Text = DB.Kits.Count.ToString();
                this.FlagNeedSort = true;
            }
        }

        // --------------------------------
        //    Удалить комплект
        // --------------------------------
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default answer, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.No)
                return;
            ClassKit objKit = (ClassKit)grid.CurrentRow.DataBoundItem;
            Boolean flag = DB.KitDel(objKit);
            // Сообщаем
            if (flag == false)
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The count is refreshed whether or not the delete succeeded.
            this.statusCount.Text = DB.Kits.Count.ToString();
        }

        // --------------------------------
        //    Выбрать комплект
        // --------------------------------
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // SelectedKit and SelectedKits are filled before DialogResult is set, so both are
            // ready when the form closes with OK. Closing also triggers the reload in
            // FormKits_FormClosing when FlagNeedSort is set.
            _SelectedKit = (ClassKit)grid.CurrentRow.DataBoundItem;
            _SelectedKits.Add(_SelectedKit);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // --------------------------------
        //   Изменение параметра объекта
        // --------------------------------
        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ClassKit objKit = (ClassKit)grid.CurrentRow.DataBoundItem;
            // The property grid has already written the new value into the kit, so the whole
            // edited kit is saved. On failure only a warning is shown.
            Boolean flag = DB.KitEdit(objKit);
            // Сообщаем
            if (flag == false)
                MessageBox.Show(ClassLoc.Str("FailedSave") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Invalidate redraws the grid so an edited name or description shows in its row.
            this.grid.Invalidate();
            this.FlagNeedSort = true;
        }



    }
}
