/*
 * Groups the shift tasks of one process operation for a route-sheet row, carrying planned and made
 * quantities and a note. It derives an overall state and a list of workers from its tasks, and the
 * copy constructor duplicates a row for reuse.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassRouteList
    {
        private int _SN;
        private ClassTechProcOp _Operation;
        private int _Qty;
        private int _MadeQty;
        private string _Note;

        /// <summary>
        /// The property has no setter, but the list it returns can be changed, and that is how
        /// tasks are added to the row.
        /// </summary>
        private List<ClassProdTask> _Tasks;
        public List<ClassProdTask> Tasks
        {
            get { return _Tasks; }
        }
        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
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
        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
        public string OperationNum
        {
            get { return _Operation.Num; }
        }
        public string OperationName
        {
            get { return _Operation.OperationName; }
        }
        /// <summary>
        /// The row's state is the least advanced of its tasks, by enum value: tasks that are
        /// Finished and Started give Started. With no tasks the row counts as Unknown, shown as not
        /// assigned.
        /// </summary>
        public ClassProdTask.enumState State
        {
            get
            {
                if (_Tasks.Count == 0) { return ClassProdTask.enumState.Unknown; }
                if (_Tasks.Count == 1) { return _Tasks[0].State; }
                ClassProdTask.enumState minState = _Tasks[0].State;
                foreach (ClassProdTask item in _Tasks)
                {
                    if (item.State < minState)
                    {
                        minState = item.State;
                    }
                }
                return minState;
            }
        }
        public string StateName
        {
            get
            {
                // These labels differ from ClassProdTask.GetStateName and describe the whole row,
                // e.g. Unknown reads as not assigned instead of an empty string.
                switch (State)
                {
                    case ClassProdTask.enumState.Unknown: return ClassLoc.S("Не назначен");
                    case ClassProdTask.enumState.Created: return ClassLoc.S("Назначен");
                    case ClassProdTask.enumState.Started: return ClassLoc.S("В работе");
                    case ClassProdTask.enumState.Paused: return ClassLoc.S("На паузе");
                    case ClassProdTask.enumState.Finished: return ClassLoc.S("Завершено");
                }
                return "";
            }
        }
        /// <summary>
        /// Joins the workers' names one per line in task order; a task with no person adds an empty
        /// line.
        /// </summary>
        public string PersonInfo
        {
            get
            {
                string s = "";
                for (int i = 0; i < _Tasks.Count; i++)
                {
                    if (i > 0) { s += Environment.NewLine; }
                    s += _Tasks[i].PersonFIO;
                }
                return s;
            }
        }
        public ClassRouteList()
        {
            _SN = 0;
            _Operation = new ClassTechProcOp();
            _Qty = 0;
            _MadeQty = 0;
            _Note = "";
            _Tasks = new List<ClassProdTask>();
        }
        /// <summary>
        /// The copy gets its own task list holding the source's tasks; SN is reset.
        /// </summary>
        public ClassRouteList(ClassRouteList obj)
        {
            _SN = 0;
            // The Operation object and the task objects are shared with the source, so changing
            // one of them shows up in both rows.
            _Operation = obj.Operation;
            _Qty = obj.Qty;
            _MadeQty = obj.MadeQty;
            _Note = obj.Note;
            _Tasks = new List<ClassProdTask>(obj.Tasks);
        }
    }
}
