/*
 * Builds a read-only route sheet for one batch. Each operation of the batch's route map becomes
 * one line with the batch quantity, that batch's production tasks for the operation, and their
 * total made quantity. Load gets the operations through FormMain.DBase.OpsTPLoad and refreshes the
 * shared ClassCash.ProdTasks cache. It then filters that cache for each operation and binds the
 * resulting lines to the grid. The form has no selection or edit handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Маршрутный лист партии: операции маршрутной карты партии с количеством, изготовленным по
    /// заданиям, состоянием и исполнителями (только просмотр).
    /// </summary>
    public partial class FormRouteList : Form
    {
        private ClassBatch Batch;
        private ClassList<ClassRouteList> Lines;

        public FormRouteList(ClassBatch objBatch)
        {
            InitializeComponent();
            Batch = objBatch;
            Lines = new ClassList<ClassRouteList>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormRouteList_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so the batch number is appended to the title as it
            // stands at that point.
            Text += ": " + Batch.Num;
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("OperationNum", ClassLoc.S("Номер"));
            grid.Columns.Add("OperationName", ClassLoc.S("Операция"));
            grid.Columns.Add("Qty", ClassLoc.S("Количество"));
            grid.Columns.Add("MadeQty", ClassLoc.S("Изготовлено"));
            grid.Columns.Add("StateName", ClassLoc.S("Состояние"));
            grid.Columns.Add("PersonInfo", ClassLoc.S("Исполнитель"));
            grid.Columns["OperationNum"].DataPropertyName = "OperationNum";
            grid.Columns["OperationName"].DataPropertyName = "OperationName";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            grid.Columns["MadeQty"].DataPropertyName = "MadeQty";
            grid.Columns["StateName"].DataPropertyName = "StateName";
            grid.Columns["PersonInfo"].DataPropertyName = "PersonInfo";
            grid.Columns["OperationNum"].Width = 60;
            grid.Columns["OperationName"].Width = 200;
            grid.Columns["Qty"].Width = 70;
            grid.Columns["MadeQty"].Width = 80;
            grid.Columns["StateName"].Width = 90;
            grid.Columns["PersonInfo"].Width = 120;
            // Wrapping combined with AllCells row sizing lets rows grow to show multi-line
            // executor text in full.
            grid.Columns["PersonInfo"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // Операции маршрутной карты партии и задания партии по каждой из них
            ClassList<ClassTechProcOp> Ops = new ClassList<ClassTechProcOp>();
            FormMain.DBase.OpsTPLoad(0, Ops, Batch.Map.ID);
            // Must run before the loop so that the tasks matched below come from freshly loaded
            // data, not an earlier cache state.
            ClassCash.RefreshProdTasks();
            foreach (ClassTechProcOp Op in Ops)
            {
                ClassRouteList Line = new ClassRouteList();
                // Lines.Count grows by one each pass, so SN runs 1, 2, 3… in the order OpsTPLoad
                // returned the operations.
                Line.SN = Lines.Count + 1;
                Line.Operation = Op;
                // Every line gets the full batch quantity, not a share of it.
                Line.Qty = Batch.Qty;
                // A task must match both the batch ID and the operation ID. An operation with no
                // tasks gets an empty list, and Sum then gives MadeQty 0.
                Line.Tasks.AddRange(ClassCash.ProdTasks.Where(x => x.Batch.ID == Batch.ID && x.Operation.ID == Op.ID));
                Line.MadeQty = Line.Tasks.Sum(x => x.MadeQty);
                Lines.Add(Line);
            }
            grid.DataSource = Lines;
            statusTotal.Text = Lines.Count.ToString();
        }
    }
}
