/*
 * Models a shift production task: one worker doing a quantity of one process operation on one
 * batch, with its state, timing and made quantity. SetState drives the lifecycle, stamping begin
 * and end times, taking the worked seconds from ClassTimer and saving the task through
 * FormMain.DBase on every call. The readiness helpers reload tasks and operations from the
 * database or ClassCash and compare operations by their iNum order within the batch, so a later
 * operation is only ready while the earlier one has made more pieces. CreateFinishedGoods closes
 * the chain after the last operation by booking the made quantity as finished goods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Comp
{
public class ClassProdTask : ICloneable
{
    /// <summary>
    /// The numeric order matters: ClassRouteList takes the smallest value among its tasks as the
    /// overall state, so Created &lt; Started &lt; Paused &lt; Finished must stay ascending.
    /// </summary>
    public enum enumState
    {
        Unknown = 0,
        Created = 1,
        Started = 2,
        Paused = 3,
        Finished = 4
    }
    /// <summary>
    /// Unknown and any value outside the enum both map to an empty string.
    /// </summary>
    static public string GetStateName(ClassProdTask.enumState iState) // Наименование состояния
    {
        switch (iState)
        {
            case ClassProdTask.enumState.Unknown:
                return "";
            case ClassProdTask.enumState.Created:
                return ClassLoc.S("Сформировано");
            case ClassProdTask.enumState.Started:
                return ClassLoc.S("Выполняется");
            case ClassProdTask.enumState.Paused:
                return ClassLoc.S("Приостановлено");
            case ClassProdTask.enumState.Finished:
                return ClassLoc.S("Выполнено");
        }
        return "";
    }
    private int _SN;
    private int _ID;
    private DateTime _DT;
    private ClassShift _Shift;
    private ClassPerson _Person;
    private ClassBatch _Batch;
    private ClassTechProcOp _Operation;
    private int _Qty;
    private int _MadeQty;
    private DateTime? _TimeBegin;
    private DateTime? _TimeEnd;
    private int _Duration;
    private ClassProdTask.enumState _State;
    private string _Note;

    public int SN
    {
        get { return _SN; }
        set { _SN = value; }
    }
    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }
    public DateTime DT
    {
        get { return _DT; }
        set { _DT = value; }
    }
    public ClassShift Shift
    {
        get { return _Shift; }
        set { _Shift = value; }
    }
    public ClassPerson Person
    {
        get { return _Person; }
        set { _Person = value; }
    }
    public ClassBatch Batch
    {
        get { return _Batch; }
        set { _Batch = value; }
    }
    public ClassTechProcOp Operation
    {
        get { return _Operation; }
        set { _Operation = value; }
    }
    public int Qty
    {
        get { return _Qty; }
        set { _Qty = value; }
    }
    public int MadeQty
    {
        get { return _MadeQty; }
        set { _MadeQty = value; }
    }
    public DateTime? TimeBegin
    {
        get { return _TimeBegin; }
        set { _TimeBegin = value; }
    }
    public DateTime? TimeEnd
    {
        get { return _TimeEnd; }
        set { _TimeEnd = value; }
    }
    public int Duration
    {
        get { return _Duration; }
        set { _Duration = value; }
    }
    public ClassProdTask.enumState State
    {
        get { return _State; }
        set { _State = value; }
    }
    public string Note
    {
        get { return _Note; }
        // Notes longer than 100 characters are cut to their first 100.
        set { _Note = value; if (_Note.Length > 100) { _Note = _Note.Remove(100); } }
    }
    public string PersonFIO
    {
        get
        {
            // A person with ID 0 is the unassigned placeholder, so an empty name is shown instead
            // of its FIO.
            if (_Person.ID == 0) { return ""; }
            return _Person.FIO;
        }
    }
    public string BatchNum
    {
        get
        {
            if (_Batch.ID == 0) { return ""; }
            return _Batch.Num;
        }
    }
    public string OperationNum
    {
        get
        {
            if (_Operation.ID == 0) { return ""; }
            return _Operation.Num;
        }
    }
    public string OperationName
    {
        get
        {
            if (_Operation.ID == 0) { return ""; }
            return _Operation.OperationName;
        }
    }
    public string OrderNum
    {
        get { return _Batch.OrderName; }
    }
    public string ProductDes
    {
        get { return _Batch.Product.Name; }
    }
    public string ProductName
    {
        get { return _Batch.Product.Description; }
    }
    public string ShiftDes
    {
        get { return _Shift.Des; }
    }
    /// <summary>
    /// Uses only the time of day, so the dates are ignored: begin 23:00 and end 01:00 gives -79200
    /// seconds, unlike sDuration below.
    /// </summary>
    public int iDuration // Временной интервал в секундах
    {
        get
        {
            if (_TimeBegin.HasValue && _TimeEnd.HasValue)
            {
                return (int)_TimeEnd.Value.TimeOfDay.Subtract(_TimeBegin.Value.TimeOfDay).TotalSeconds;
            }
            else { return 0; }
        }
    }
    public string sDuration // Временной интервал
    {
        get
        {
            if (_TimeBegin.HasValue && _TimeEnd.HasValue)
            {
                // Subtracts full date-times; a negative span gets one day added, so begin 23:00
                // and end 01:00 on the same date becomes 02:00:00.
                TimeSpan span = _TimeEnd.Value.Subtract(_TimeBegin.Value);
                if (span.TotalSeconds < 0)
                {
                    span = span.Add(TimeSpan.FromDays(1));
                }
                return span.ToString();
            }
            else { return ""; }
        }
    }
    public string StateName
    {
        get { return GetStateName(_State); }
    }
    /// <summary>
    /// Planned time is Qty times the operation's Tst; when UnitTO is 1 the result is divided by
    /// 3600, e.g. 5 × 720 = 3600 becomes 1 hour, otherwise the product is returned unchanged.
    /// </summary>
    public decimal DurationPlan // Часы
    {
        get
        {
            decimal l = _Qty * _Operation.Tst;
            if (FormMain.Settings.UnitTO == 1) { l = l / 3600; }
            return l;
        }
    }
    public TimeSpan DurationPlanHMS
    {
        get
        {
            // Converts the planned hours back to whole seconds, truncating: 1.5 h gives 5400 s,
            // shown as 01:30:00.
            return new TimeSpan(0, 0, (int)(DurationPlan * 3600));
        }
    }
    public decimal DurationFact
    {
        // Duration holds seconds, so 5400 becomes 1.5 hours.
        get { return (decimal)(_Duration / 3600.0); } // Часы
    }
    public ClassProdTask()
    {
        _SN = 0;
        _ID = 0;
        // The task date is today without a time part; TimeBegin and TimeEnd stay null, so the
        // duration properties give 0 and "" until the task is started and finished.
        _DT = DateTime.Now.Date;
        _Shift = new ClassShift();
        _Person = new ClassPerson();
        _Batch = new ClassBatch();
        _Operation = new ClassTechProcOp();
        _Qty = 0;
        _MadeQty = 0;
        _Duration = 0;
        _State = ClassProdTask.enumState.Unknown;
        _Note = "";
    }
    public object Clone()
    {
        // Shallow copy: Shift, Person, Batch and Operation stay shared with the source task.
        return this.MemberwiseClone();
    }
    /// <summary>
    /// Replaces the ID-only Person, Batch and Operation objects with full records looked up by ID;
    /// each cache is refreshed first, and a missing ID leaves the existing object in place.
    /// </summary>
    public void LoadAttributes() // Дополнить задания информацией об атрибутах
    {
        ClassCash.RefreshPersons();
        var foundPerson = ClassCash.Persons.FirstOrDefault(x => x.ID == _Person.ID);
        if (foundPerson != null) { _Person = foundPerson; }
        ClassCash.RefreshBatches();
        var foundBatch = ClassCash.Batches.FirstOrDefault(x => x.ID == _Batch.ID);
        if (foundBatch != null) { _Batch = foundBatch; }
        ClassList<ClassTechProcOp> ops = new ClassList<ClassTechProcOp>();
        FormMain.DBase.OpsTPLoad(0, ops, 0);
        var foundOperation = ops.FirstOrDefault(x => x.ID == _Operation.ID);
        if (foundOperation != null) { _Operation = foundOperation; }
    }
    public void SetState(ClassProdTask.enumState newState)
    {
        // TimeBegin is overwritten on every switch to Started, so resuming after a pause moves the
        // begin time forward.
        _State = newState;
        if (_State == ClassProdTask.enumState.Started)
        {
            _TimeBegin = DateTime.Now;
        }
        else if (_State == ClassProdTask.enumState.Finished)
        {
            _TimeEnd = DateTime.Now;
        }
        if (_State == ClassProdTask.enumState.Paused ||
            _State == ClassProdTask.enumState.Finished)
        {
            // The worked time comes from the shared ClassTimer, not from TimeBegin and TimeEnd, so
            // that timer must reflect this task when it is paused or finished.
            _Duration = (int)ClassTimer.OperationTime.TotalSeconds;
        }
        // Every state change is written to the database immediately.
        FormMain.DBase.ProdTaskEdit(this);
    }
    public decimal GetLaborDuration(int newQty)
    {
        // Setup time plus per-piece time times the quantity, e.g. Tpz 600, Tst 30 and 10 pieces
        // give 900, in the operation's own unit.
        return this.Operation.Tpz + this.Operation.Tst * newQty;
    }
    public bool IsReadyToRun(out string Info)
    {
        // Info holds this message on every return except the final false, which replaces it.
        Info = ClassLoc.S("Информация о МК недоступна");
        if (_Operation.Map.ID == 0)
        {
            return false;
        }
        ClassList<ClassProdTask> taskList = new ClassList<ClassProdTask>();
        FormMain.DBase.ProdTasksLoad(taskList);
        // Narrows all loaded tasks to this batch, then swaps in cached operations so each task has
        // its iNum for the ordering below.
        taskList = new ClassList<ClassProdTask>(taskList.Where(x => x.Batch.ID == _Batch.ID).ToList());
        ClassTechProcOp found;
        ClassCash.RefreshTOperations();
        foreach (ClassProdTask item in taskList)
        {
            found = ClassCash.TOperations.FirstOrDefault(x => x.ID == item.Operation.ID);
            if (found != null) 
            { item.Operation = found; }
        }

        // Picks the task of the nearest earlier operation (highest iNum below this one, ignoring
        // iNum 0); if there is none, this is the first step and it is ready.
        var prevTask = taskList
            .Where(x => x.Operation.iNum < _Operation.iNum && x.Operation.iNum != 0)
            .OrderByDescending(x => x.Operation.iNum).FirstOrDefault();
        if (prevTask == null) // Отсутствует предыдущая операция для проверки
        {
            return true;
        }
        // When logging is enabled, writes one line per task of this batch and person with its key
        // figures.
        if (FormMain.Conf.Log)
        {
            foreach (ClassProdTask item in taskList)
            {
                if (item.Batch.ID == _Batch.ID && item.Person.ID == _Person.ID)
                {
                    ClassLog.WriteEx(item.Batch.ID.ToString() + " - " + item.ID.ToString() + " - " + item.DT.ToShortDateString() + " - " + item.Qty.ToString() + " - " + item.MadeQty.ToString() + " - " + item.StateName +
                        " - " + item.Operation.ID.ToString() + " - " + item.OperationNum + " - " + item.Operation.iNum.ToString());
                }
            }
        }
        // Ready while the previous operation has made more pieces in total than this one: 10 made
        // before and 7 here gives true, 10 and 10 gives false.
        int tp = taskList.Where(x => x.Batch.ID == _Batch.ID && x.Operation.iNum == prevTask.Operation.iNum).Sum(x => x.MadeQty);// все сменные задания прошлой операции
        int td = taskList.Where(x => x.Batch.ID == _Batch.ID && x.Operation.iNum == _Operation.iNum).Sum(x => x.MadeQty);// все сменные задания текущей операции
        if (tp > td)
        {
            return true;
        }

        Info = ClassLoc.S("Нет доступных изделий для операции");
        return false;
    }

    /// <summary>
    /// Counts pieces the previous operation has made for this batch; the previous operation is the
    /// one with the highest iNum below this one in the same map, and a first operation returns 0.
    /// Unlike IsReadyToRun, tasks are matched by operation ID rather than iNum.
    /// </summary>
    public int QtyReadyToRun()
    {
        ClassList<ClassTechProcOp> ops = new ClassList<ClassTechProcOp>();
        FormMain.DBase.OpsTPLoad(0, ops, _Operation.Map.ID);
        var prevOperation = ops
            .Where(x => x.iNum < _Operation.iNum)
            .OrderByDescending(x => x.iNum).FirstOrDefault();
        if (prevOperation == null) // Отсутствует предыдущая операция для проверки
        { return 0; }
        ClassList<ClassProdTask> taskList = new ClassList<ClassProdTask>();
        FormMain.DBase.ProdTasksLoad(taskList);
        return taskList.Where(x => x.Batch.ID == _Batch.ID && x.Operation.ID == prevOperation.ID).Sum(x => x.MadeQty);
    }

    /// <summary>
    /// First when no operation in this task's map has a lower iNum; each call reloads the
    /// operations from the database.
    /// </summary>
    public bool IsFirst()
    {
        ClassList<ClassTechProcOp> ops = new ClassList<ClassTechProcOp>();
        FormMain.DBase.OpsTPLoad(0, ops, _Operation.Map.ID);
        if (ops.Where(x => x.iNum < _Operation.iNum).Count() == 0) { return true; }
        return false;
    }
    /// <summary>
    /// Last when no operation in this task's map has a higher iNum.
    /// </summary>
    public bool IsLast()
    {
        ClassList<ClassTechProcOp> ops = new ClassList<ClassTechProcOp>();
        FormMain.DBase.OpsTPLoad(0, ops, _Operation.Map.ID);
        if (ops.Where(x => x.iNum > _Operation.iNum).Count() == 0) { return true; }
        return false;
    }
    public void CreateFinishedGoods()
    {
        // Only the last operation produces finished goods, and the user must confirm before
        // anything is written.
        if (!IsLast()) { return; }
        if (System.Windows.Forms.MessageBox.Show(
            ClassLoc.S("Изготовление продукции завершено") + Environment.NewLine +
            ClassLoc.S("Поместить произведенную продукцию на склад?"),
            ClassLoc.S("Удалить"),
            System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question,
            System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) { return; }
        // The finished-goods record takes the batch's product, this task's made quantity and
        // worker, and the store of the batch's production order, dated today.
        ClassFinishedGood f = new ClassFinishedGood();
        f.Reason = 0;
        f.Data = DateTime.Now.Date;
        f.Product = _Batch.Product;
        f.Qty = _MadeQty;
        f.Person = _Person;
        f.Store = _Batch.ProdOrder.Store;
        f.ProdOrder = _Batch.ProdOrder;
        // On a failed save the user is told and nothing is logged; the action is logged only after
        // a successful save.
        if (!FormMain.DBase.EventGoodAdd(f))
        {
            System.Windows.Forms.MessageBox.Show(
                ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
                ClassLoc.S("Проверьте уникальность данных"),
                ClassLoc.S("Добавить"),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        FormMain.DBase.UserLogAdd(ClassUserLog.eAction.ProductFinished, 0, f.ProductFullName);
    }

    /// <summary>
    /// Sums the planned quantity of every stored task for this batch and operation, so a saved copy
    /// of this task is included.
    /// </summary>
    public int GetQtyAssigned()
    {
        ClassList<ClassProdTask> prodtaskList = new ClassList<ClassProdTask>();
        FormMain.DBase.ProdTasksLoad(prodtaskList);
        return prodtaskList.Where(x => x.Batch.ID == _Batch.ID && x.Operation.ID == _Operation.ID)
                            .Sum(x => x.Qty);
    }
}
}
