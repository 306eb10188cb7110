/*
 * Holds one staff member's task counts together with their person and workplace records, and
 * derives display values from them. The constructor creates empty ClassPerson and ClassWorkplace
 * objects, so the derived name, position and department properties can be read before real records
 * are assigned. The remaining-task count is TaskQtyAll minus TaskQtyDone; TaskQtyExec takes no
 * part in it.
 */
namespace Comp
{
    /// <summary>
    /// Рабочая нагрузка персонала
    /// </summary>
    public class ClassWorkload
    {
        /// <summary>
        /// SN has no logic attached here; it is stored and returned as set.
        /// </summary>
        private int _SN;
        private int _TaskQtyAll;
        private int _TaskQtyDone;
        private int _TaskQtyExec;
        private ClassPerson _Person;
        private ClassWorkplace _Workplace;

        public int SN { get { return _SN; } set { _SN = value; } }
        public int TaskQtyAll { get { return _TaskQtyAll; } set { _TaskQtyAll = value; } }
        /// <summary>
        /// TaskQtyForExecution subtracts this from TaskQtyAll, e.g. 10 all and 4 done gives 6.
        /// Nothing here keeps Done at or below All, so the result can be negative.
        /// </summary>
        public int TaskQtyDone { get { return _TaskQtyDone; } set { _TaskQtyDone = value; } }
        public int TaskQtyExec { get { return _TaskQtyExec; } set { _TaskQtyExec = value; } }
        /// <summary>
        /// The derived properties read Person and Workplace without null checks, so assigning null
        /// makes PersonFIO, PersonPosition, PersonDeptName or WorkplaceName throw when read.
        /// </summary>
        public ClassPerson Person { get { return _Person; } set { _Person = value; } }
        public ClassWorkplace Workplace { get { return _Workplace; } set { _Workplace = value; } }
        /// <summary>
        /// Возвратить ФИО работника
        /// </summary>
        public string PersonFIO { get { return _Person.FIO; } }
        /// <summary>
        /// Возвратить должность работника
        /// </summary>
        public string PersonPosition { get { return _Person.Position; } }
        /// <summary>
        /// Возвратить наименование рабочего места
        /// </summary>
        public string WorkplaceName { get { return _Workplace.Name; } }
        /// <summary>
        /// Возвратить наименование подразделения работника
        /// </summary>
        public string PersonDeptName { get { return _Person.Dept.ID == 0 ? "" : _Person.DeptFullName; } }
        /// <summary>
        /// Возвратить количество заданий, оставшихся для выполнения
        /// </summary>
        public int TaskQtyForExecution { get { return TaskQtyAll - TaskQtyDone; } }

        public ClassWorkload()
        {
            _SN = 0;
            _TaskQtyAll = 0;
            _TaskQtyDone = 0;
            _TaskQtyExec = 0;
            // Using empty objects rather than null lets a default instance answer the derived
            // properties.
            _Person = new ClassPerson();
            _Workplace = new ClassWorkplace();
        }
    }
}
