/*
 * Runs warehouse stock movements and reference-table maintenance against PostgreSQL through Npgsql
 * for the ClassDB_PSQL database class. Each stock operation opens a transaction on the shared
 * Connection and keeps it in the shared Transaction member. It then calls record helpers such as
 * GoodAdd, StockAdd, RecAdd and the log writers in sequence. The first helper that reports failure
 * rolls the transaction back; otherwise it is committed, and product-level events then raise
 * EventProductRefresh. The reference methods share the Adapter to fill a DataSet and map its rows
 * to objects, skipping NULL columns. Their Add methods insert a row and then read LASTVAL() on the
 * same command to return the new ID, with 0 meaning failure.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using Npgsql;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        #region Процедуры работы со складом
        // Перемещение материала со склада в склад
        public override bool GoodsMove(ClassProductEx obj, int newStore, int MoveQty)
        {
            // The move is two writes, one into the target store and one out of the source record,
            // so both run in one transaction and a failure in either leaves stock unchanged.
            Transaction = Connection.BeginTransaction();
            // Ищем подходящую запись
            int TargetGood = newStore != 0 ? GoodFind(obj, 0, newStore) : 0;
            // A newStore of 0 skips the search, and a TargetGood of 0 means no matching record was
            // found in the target store, so a new record is created instead of topping up an
            // existing one.
            bool Ok;
            // Нет подходящей укладки
            if (TargetGood == 0)
            {
                // Creates a fresh stock record in newStore for this product that holds only the
                // moved quantity.
                Ok = GoodAdd(newStore, obj.ID, MoveQty);
            }
            else
            {
                // Добавляем количество в найденную укладку
                Ok = GoodAddQty(TargetGood, MoveQty);
            }
            // If the target-side write failed, nothing has yet been taken from the source, so a
            // rollback is enough to leave both stores as they were.
            if (!Ok)
            {
                Transaction.Rollback();
                return false;
            }
            // Если нужно убрать все из старой укладки
            if (obj.QtyStock == MoveQty)
            {
                // The source record is deleted only when the whole stocked quantity moves. For
                // example, QtyStock 5 with MoveQty 5 deletes it, while MoveQty 2 takes the other
                // branch and leaves 3.
                Ok = GoodDelete(obj.GoodID);
            }
            // Или коррекция укладки
            else
            {
                Ok = GoodSubQty(obj.GoodID, MoveQty);
            }
            if (!Ok)
            {
                // A failed source-side change also undoes the target-side addition made above, so
                // no quantity is created from nothing.
                Transaction.Rollback();
                return false;
            }
            // Commits only after both sides succeeded, so true means the quantity now sits in the
            // target store.
            Transaction.Commit();
            return true;
        }
        // Приход компонента
        public override bool EventCompAdd(ClassComponentEx Comp)
        {
            // Adding the stock record and writing the receipt journal entry share one transaction,
            // so a journal failure also removes the stock just added.
            Transaction = Connection.BeginTransaction();
            // Добавляем укладку
            if (!StockAdd(Comp.Store.ID, Comp.ID, Comp.Num, Comp.Price))
            {
                Transaction.Rollback();
                return false;
            }
            // Добавить в протокол приход
            ClassRec rec = new();
            // The receipt entry carries the same quantity and price that were just stocked, which
            // lets EventCancel locate that stock record again from the entry.
            rec.EventCode = ClassRec.enumEvent.Receipt;
            rec.Comp = Comp;
            rec.Num = Comp.Num;
            rec.Price = Comp.Price;

            // RecAdd returns 0 on failure; the stock addition above is then rolled back so stock
            // and journal stay in step.
            if (RecAdd(0, rec, true) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }
        // Списание компонента
        public override bool EventSub(ClassComponentEx Comp, decimal SubNum)
        {
            // Reducing the stock record and writing the issue journal entry share one transaction.
            Transaction = Connection.BeginTransaction();
            // Списываем количество
            if (!StockSub(Comp.StockID, SubNum))
            {
                Transaction.Rollback();
                return false;
            }
            // Добавить в протокол списание
            ClassRec rec = new();
            // The issue entry is priced at the component's SalePrice rather than its purchase
            // Price.
            rec.EventCode = ClassRec.enumEvent.Issue;
            rec.Comp = Comp;
            rec.Num = SubNum;
            rec.Price = Comp.SalePrice;

            // If the journal entry cannot be written, the quantity taken from stock by StockSub is
            // restored by the rollback.
            if (RecAdd(0, rec, true) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }
        // Отмена события
        public override bool EventCancel(ClassRec rec)
        {
            // A component ID of 0 means the entry names no component, so nothing is reversed. This
            // method opens no transaction of its own; its single stock change runs under whatever
            // Transaction state the caller has.
            if (rec.Comp.ID == 0) { return false; }
            // Количество
            decimal Qty = rec.Num;
            // Загружаем соответствующий компонент
            ComponentLoad(rec.Comp);
            // Если ед. изм. в событии и компоненте разные
            if (rec.Unit.ID != rec.Comp.Unit.ID)
            {
                // Коэффициенты компонента
                ClassUnitK uk = new();
                // When the entry's unit differs from the component's base unit, the coefficient
                // for that pair is loaded and the quantity is converted into base units. For
                // example, 3 in the alternate unit with Koef 10 becomes 30 before the stock
                // change.
                uk.BaseUnit.ID = rec.Comp.Unit.ID;
                uk.AltUnit.ID = rec.Unit.ID;
                UnitKoefLoad(uk);
                // Пересчитываем количество
                Qty *= uk.Koef;
                
            }
            // Ok starts false, so any event code not handled below, or a failed stock search,
            // returns false.
            bool Ok = false;
            int StockID;
            switch (rec.EventCode)
            {
                // Undoing a receipt looks for a stock record that matches store, component,
                // quantity and price, and subtracts the quantity from it. If no record matches,
                // StockIDFind gives 0 and the method returns false.
                case ClassRec.enumEvent.Receipt:
                    // Ищем укладку
                    StockID = StockIDFind(rec.Store.ID, rec.Comp.ID, Qty, rec.Price);
                    if (StockID != 0)
                        // Вычитаем количество
                        Ok = StockSub(StockID, Qty);
                    break;
                // Undoing an issue puts the quantity back as new stock at the price recorded in
                // the entry.
                case ClassRec.enumEvent.Issue:
                    Ok = StockAdd(rec.Store.ID, rec.Comp.ID, Qty, rec.Price);
                    break;
                // A restock entry is undone the same way as a receipt, by finding the matching
                // stock record and subtracting from it.
                case ClassRec.enumEvent.Restock:
                    // Ищем укладку
                    StockID = StockIDFind(rec.Store.ID, rec.Comp.ID, Qty, rec.Price);
                    if (StockID != 0)
                        // Вычитаем количество
                        Ok = StockSub(StockID, Qty); break;

            }
            // True only when the stock change for the handled event code succeeded.
            return Ok;
        }

        // Добавление готовой продукции
        public override bool EventGoodAdd(ClassFinishedGood fGood)
        {
            // The stock record, the optional journal entry and any serial numbers are written in
            // one transaction, so a finished good is either fully registered or not at all.
            Transaction = Connection.BeginTransaction();
            // Добавляем укладку
            ClassProductEx Product = new();
            // Builds a temporary stock object that carries only the product, quantity and store of
            // the finished good for GoodAdd.
            Product.ID = fGood.Product.ID;
            Product.QtyStock = fGood.Qty;
            Product.Store = fGood.Store;
            // This GoodAdd overload returns the new record's ID, and 0 signals failure.
            if (GoodAdd(Product) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            // Добавляем в журнал
            // Если событие не отменяется
            if (fGood.Reason == 0)
            {
                // A journal entry is written only when Reason is 0. Otherwise fGood.ID is left as
                // it was and only stock and serials are added.
                fGood.ID = LogProductAdd(fGood);
                if (fGood.ID == 0)
                {
                    Transaction.Rollback();
                    return false;
                }
            }
            // Генерация серийных номеров
            if (FormMain.Settings.AutoSN && fGood.Product.NeedSN != 0)
            {
                // One serial record is created per unit, so a Qty of 3 produces three records,
                // each with its own number from GetNewSN. This happens only when AutoSN is on and
                // the product needs serials.
                for (int i = 0; i < fGood.Qty; i++)
                {
                    ClassSN obj = new();
                    obj.Product = fGood.Product;
                    obj.Data = fGood.Data;
                    obj.Person = fGood.Person;
                    // Получить новый номер
                    obj.SerialNumber = fGood.Product.GetNewSN();
                    // Место хранения
                    obj.Store = fGood.Store;
                    // A single serial that cannot be stored rolls back all serials, the journal
                    // entry and the stock record.
                    if (SNAdd(obj) == 0)
                    {
                        Transaction.Rollback();
                        return false;
                    }
                }
            }
            Transaction.Commit();
            // The refresh event is raised only after a successful commit, so listeners never see
            // rolled-back data.
            EventProductRefresh?.Invoke();
            return true;
        }
        public override bool EventGoodAddCancel(ClassFinishedGood obj)
        {
            // Finds a stock record for the product with the cancelled quantity, passing 0 as the
            // store. If none is found, stock is left alone and only the journal entry is removed.
            Transaction = Connection.BeginTransaction();
            // Получить ID укладки
            int GoodID = GoodFind(obj.Product, obj.Qty, 0);
            // Если есть укладка
            if (GoodID != 0)
            {
                // Загружаем запись укладки
                ClassProductEx stock = new();
                stock.GoodID = GoodID;
                // The loaded record is reduced when it holds more than the cancelled quantity, and
                // deleted otherwise. For example, 10 on stock with 4 cancelled leaves 6; 4
                // cancelled from 4 deletes the record, and so does 4 cancelled from 3.
                GoodLoad(stock);
                // Если в укладке больше чем отменяемое кол-во
                if (stock.QtyStock > obj.Qty)
                {
                    // Уменьшаем на кол-во
                    stock.QtyStock -= obj.Qty;
                    // Корректируем укладку
                    if (!GoodEdit(stock))
                    {
                        Transaction.Rollback();
                        return false;
                    }
                }
                // Если укладка идентична отменяемой
                else
                {
                    // Удаляем запись
                    if (!GoodDelete(GoodID))
                    {
                        Transaction.Rollback();
                        return false;
                    }
                }
            }
            // Удаляем событие
            if (!LogProductDel(obj))
            {
                // A failure to delete the journal entry also undoes the stock change above.
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            EventProductRefresh?.Invoke();
            return true;
        }

        // Отгрузка
        public override bool EventGoodIssue(ClassShipmentGood obj)
        {
            // Reducing or removing the shipped stock and writing the shipment journal entry share
            // one transaction.
            Transaction = Connection.BeginTransaction();
            // Если в укладке больше остатка
            bool Ok;
            // A shipment smaller than the stocked quantity edits the record in place, for example
            // 3 from 10 leaves 7. A shipment equal to or larger than the stock deletes the record.
            // QtyStock on obj.Product is changed in memory even if the transaction later rolls
            // back.
            if (obj.Qty < obj.Product.QtyStock)
            {
                // Вычитаем из укладки остаток
                obj.Product.QtyStock -= obj.Qty;
                // Обновление укладки
                Ok = GoodEdit(obj.Product);
            }
            else
            {
                // Удаляем укладку
                Ok = GoodDelete(obj.Product.GoodID);
            }
            if (!Ok)
            {
                Transaction.Rollback();
                return false;
            }
            // Добавляем отгрузку в журнал
            if (LogShipmentAdd(obj) == 0)
            {
                // LogShipmentAdd returns 0 on failure; the stock change is then rolled back.
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            EventProductRefresh?.Invoke();
            return true;
        }
        // Отмена отгрузки
        public override bool EventGoodIssueCancel(ClassShipmentGood obj)
        {
            // Cancelling a shipment adds the shipped quantity back as a stock record and deletes
            // the shipment's journal entry in one transaction.
            Transaction = Connection.BeginTransaction();
            // Возвращаем количество в укладку
            obj.Product.QtyStock = obj.Qty;
            // QtyStock is overwritten with the shipped quantity, so GoodAdd creates a record
            // holding exactly what was shipped rather than merging into the old remainder. The
            // caller's Product object keeps this new value.
            if (GoodAdd(obj.Product) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            // Удаляем запись в журнале
            if (!LogShipmentDel(obj))
            {
                // If the journal entry cannot be removed, the re-added stock is rolled back too.
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            EventProductRefresh?.Invoke();
            return true;
        }

        // Разборка до комплектующих
        public override bool EventGoodDisassembleParts(ClassProductEx obj)
        {
            // Taking the product out of stock and putting its parts into stock happen in one
            // transaction, so the product never disappears without its parts appearing.
            Transaction = Connection.BeginTransaction();
            // Если в укладке больше остатка
            bool Ok;
            // The same reduce-or-delete rule as a shipment applies: disassembling 2 of 5 leaves 3,
            // while disassembling 5 of 5 deletes the record.
            if (obj.Qty < obj.QtyStock)
            {
                // Вычитаем из укладки остаток
                obj.QtyStock -= obj.Qty;
                // Обновление укладки
                Ok = GoodEdit(obj);
            }
            else
            {
                // Удаляем укладку
                Ok = GoodDelete(obj.GoodID);
            }
            if (!Ok)
            {
                Transaction.Rollback();
                return false;
            }
            // Приходуем компоненты и/или ПП
            List<ClassBOM> bomOut = obj.GetBOM();
            // Each bill-of-materials line is stocked in its component's own store with the line's
            // quantity and price. Any failed line undoes the whole disassembly.
            foreach (ClassBOM item in bomOut)
            {
                Ok = StockAdd(item.Comp.Store.ID, item.Comp.ID, item.Num, item.Price);
                if (!Ok)
                {
                    Transaction.Rollback();
                    return false;
                }
            }
            // Есть ли полуфабрикаты?
            List<ClassStructure> Dets = obj.GetESI(false);
            foreach (var item in Dets)
            {
                // The structure list can contain the product itself; that entry is skipped so the
                // disassembled product is not put back into stock.
                if (obj.ID != item.Product.ID)
                {
                    ClassProductEx prod = new();
                    prod.ID = item.Product.ID;
                    // The semi-finished quantity is the number of products taken apart times the
                    // per-unit quantity, for example 2 products × 3 per unit = 6 units. No store
                    // is set on this stock object.
                    prod.QtyStock = obj.Qty * item.Qty;
                    if (GoodAdd(prod) == 0)
                    {
                        Transaction.Rollback();
                        return false;
                    }
                }
            }
            Transaction.Commit();
            return true;
        }

        // Разборка до полуфабрикатов(не досконально)
        public override bool EventGoodDisassembleFull(ClassProductEx obj)
        {
            // Removes the product from stock and stocks the expanded component list in one
            // transaction; no semi-finished products are added here.
            Transaction = Connection.BeginTransaction();
            // Если в укладке больше остатка
            bool Ok;
            if (obj.Qty < obj.QtyStock)
            {
                // Вычитаем из укладки остаток
                obj.QtyStock -= obj.Qty;
                // Обновление укладки
                Ok = GoodEdit(obj);
            }
            else
            {
                // Удаляем укладку
                Ok = GoodDelete(obj.GoodID);
            }
            if (!Ok)
            {
                Transaction.Rollback();
                return false;
            }
            // The component list comes from GetESI_BOM, with the disassembled quantity obj.Qty
            // passed in.
            List<ClassBOM> bomOut = obj.GetESI_BOM(false, obj.Qty, 0);
            foreach (ClassBOM item in bomOut)
            {
                // Each component is stocked at its own store, quantity and price. The first
                // failure rolls back the removal of the product as well.
                Ok = StockAdd(item.Comp.Store.ID, item.Comp.ID, item.Num, item.Price);
                if (!Ok)
                {
                    Transaction.Rollback();
                    return false;
                }
            }
            Transaction.Commit();
            return true;
        }


        #endregion
        #region Процедуры работы с документацией
        // Выполнить SQL запрос
        public override DataTable ExecuteSQLQuery(string SQL)
        {
            // Runs the given SQL text as is and returns the first result table. The command goes
            // through the shared Adapter and is not attached to the current Transaction.
            NpgsqlCommand Cmd = new(SQL, Connection);
            Adapter.SelectCommand = Cmd;
            DataSet dataSet = new();
            try
            {
                Adapter.Fill(dataSet);
            }
            catch (Exception EX)
            {
                // Errors are only logged by message text and turned into a null result, so callers
                // must check for null before reading the table.
                ClassLog.WriteEx(EX.Message);
                return null;
            }
            // Возвращаем 1 таблицу
            return dataSet.Tables[0];

        }
        // Выполнить SQL-команду
        public override bool ExecuteSQLCommand(string SQL)
        {
            // The command runs through ExecuteNonQuery on the connection, outside the current
            // Transaction. Any exception becomes false without being logged.
            NpgsqlCommand Cmd = new(SQL, Connection);
            Adapter.SelectCommand = Cmd;
            try
            {
                // Выполняем команду
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Процедуры работы со справочниками
        // Чтение всех идентификаторов
        public override bool RulesLoad(int Rule, ClassList<ClassRule> Records)
        {
            // Отчищаем список
            Records.Clear();
            // Если нет подключения
            if (Connection.State != ConnectionState.Open)
            {
                // The list has already been cleared, so on a closed connection the caller gets an
                // empty list and false.
                return false;
            }
            // Запрос
            NpgsqlCommand Cmd = new(@"SELECT * FROM Rules WHERE Rule = @Rule ORDER BY Position", Connection);
            // Параметры
            Cmd.Parameters.AddWithValue(@"@Rule", Rule);
            // Выполнение запроса
            Adapter.SelectCommand = Cmd;
            DataSet dataSet = new();
            try
            {
                // Errors from Fill are logged and reported as false, and the list stays empty.
                Adapter.Fill(dataSet);
            }
            catch (Exception EX)
            {
                ClassLog.WriteEx(EX.Message);
                return false;
            }
            // Чтение строк
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                // Создаем новый объект
                ClassRule obj = new();
                // Заполняем свойства объекта
                obj.ID = (int)dataRow["ID"];
                // ID, Rule, Position and Attribute are cast without NULL checks, so those columns
                // must hold values; Prefix and Suffix may be NULL and then keep the object's
                // defaults.
                obj.Rule = (int)dataRow["Rule"];
                obj.Position = (int)dataRow["Position"];
                obj.Attribute = (string)dataRow["Attribute"];
                if (!dataRow.IsNull("Prefix")) { obj.Prefix = (string)dataRow["Prefix"]; }
                if (!dataRow.IsNull("Suffix")) { obj.Suffix = (string)dataRow["Suffix"]; }
                // Добавляем в список
                Records.Add(obj);
            }
            // Rows come back already sorted by Position, so the list order matches the rule's
            // attribute order.
            return true;
        }
        // Добавляет новую запись
        public override int RuleAdd(ClassRule obj)
        {
            // The insert is bound to the shared Transaction so it can be part of a larger
            // operation. If no transaction is open, it runs on its own.
            NpgsqlCommand Cmd = new(@"INSERT INTO Rules (Rule, Position, Attribute, Prefix, Suffix) VALUES " +
                "(@Rule, @Position, @Attribute, @Prefix, @Suffix)", Connection);
            Cmd.Transaction = Transaction;

            // Параметры запроса
            Cmd.Parameters.AddWithValue(@"@Rule", obj.Rule);
            Cmd.Parameters.AddWithValue(@"@Position", obj.Position);
            Cmd.Parameters.AddWithValue(@"@Attribute", obj.Attribute);
            Cmd.Parameters.AddWithValue(@"@Prefix", obj.Prefix);
            Cmd.Parameters.AddWithValue(@"@Suffix", obj.Suffix);
            Cmd.Parameters.AddWithValue(@"@ID", obj.ID);
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Any insert error is reported as 0, the same value used for "no ID", and is not
                // logged.
                return 0;
            }
            // Запрос последней вставленной строки
            Cmd.CommandText = @"SELECT LASTVAL()";
            // Возвращаем результат
            object Res = Cmd.ExecuteScalar();
            // LASTVAL() returns the value most recently produced by a sequence in this session,
            // which is the new row's ID when that ID comes from a sequence. A DBNull result is
            // reported as 0.
            if (Res == DBNull.Value)
            {
                return 0;
            }
            // Преобразуем в целое число
            return Convert.ToInt32(Res);
        }
        // Изменение существующей записи
        public override bool RuleEdit(ClassRule obj)
        {
            // Rule is not updated, so an existing row cannot move to another rule group; only its
            // position and text fields change.
            NpgsqlCommand Cmd = new(@"UPDATE Rules SET Position = @Position, Attribute = @Attribute, " +
                "Prefix = @Prefix, Suffix = @Suffix WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@Position", obj.Position);
            Cmd.Parameters.AddWithValue(@"@Attribute", obj.Attribute);
            Cmd.Parameters.AddWithValue(@"@Prefix", obj.Prefix);
            Cmd.Parameters.AddWithValue(@"@Suffix", obj.Suffix);
            Cmd.Parameters.AddWithValue(@"@ID", obj.ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Errors become false without logging; an ID that matches no row still returns
                // true because the affected row count is not checked.
                return false;
            }
            return true;
        }
        // Удаление из таблицы
        public override bool RuleDel(int ID)
        {
            // Deletes by primary key; a missing ID is not an error and returns true.
            NpgsqlCommand Cmd = new(@"DELETE FROM Rules WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@ID", ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        // Удаление всех объектов из таблицы
        public override bool RulesDel()
        {
            // Clears the whole table across all Rule groups, not just one group.
            NpgsqlCommand Cmd = new(@"DELETE FROM Rules", Connection);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        // Чтение операций
        public override bool OperationsLoad(ClassList<ClassOperation> Operations)
        {
            // The list is cleared before the connection check, so a closed connection leaves it
            // empty.
            Operations.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            NpgsqlCommand Cmd = new(@"SELECT * FROM Operation ORDER BY Parent, Name", Connection);
            // Выполнение запроса
            Adapter.SelectCommand = Cmd;
            DataSet dataSet = new();
            // Fill is not wrapped in try here, so database errors propagate to the caller as
            // exceptions.
            Adapter.Fill(dataSet);
            // Чтение строк
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                // Создаем новый объект
                ClassOperation obj = new();
                // Заполняем свойства объекта
                obj.ID = (int)row["ID"];
                obj.Name = (string)row["Name"];
                if (!row.IsNull("Code")) { obj.Code = (string)row["Code"]; }
                // A NULL Parent leaves the object's default Parent value; OperationAdd and
                // OperationEdit store a Parent of 0 as NULL, which keeps this round trip
                // consistent.
                if (!row.IsNull("Parent")) { obj.Parent = (int)row["Parent"]; }
                Operations.Add(obj);
            }
            return true;
        }
        // Добавляет новую запись
        public override int OperationAdd(ClassOperation obj)
        {
            NpgsqlCommand Cmd = new(@"INSERT INTO Operation (Name, Code, Parent) VALUES " +
                "(@Name, @Code, @Parent)", Connection);
            Cmd.Transaction = Transaction;
            // Параметры запроса
            Cmd.Parameters.AddWithValue(@"@Name", obj.Name);
            Cmd.Parameters.AddWithValue(@"@Code", obj.Code);
            // A Parent of 0 means top level and is written as NULL, so a foreign key on Parent is
            // not violated by a non-existent ID 0.
            if (obj.Parent != 0)
            {
                Cmd.Parameters.AddWithValue(@"@Parent", obj.Parent);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@Parent", DBNull.Value);
            }
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Insert errors return 0 without logging.
                return 0;
            }
            // Запрос последней вставленной строки
            Cmd.CommandText = @"SELECT LASTVAL()";
            // Возвращаем результат
            object Res = Cmd.ExecuteScalar();
            // A DBNull from LASTVAL() is reported as 0, the same value as a failed insert.
            if (Res == DBNull.Value)
            {
                return 0;
            }
            // Преобразуем в целое число
            return Convert.ToInt32(Res);
        }
        // Изменение существующей записи
        public override bool OperationEdit(ClassOperation obj)
        {
            // Rewrites all three columns of the row with the given ID; this command is not bound
            // to the shared Transaction.
            NpgsqlCommand Cmd = new(@"UPDATE Operation SET Name = @Name, Code = @Code, Parent = @Parent 
                WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@Name", obj.Name);
            Cmd.Parameters.AddWithValue(@"@Code", obj.Code);
            // Uses the same 0-to-NULL rule for Parent as the insert.
            if (obj.Parent != 0)
            {
                Cmd.Parameters.AddWithValue(@"@Parent", obj.Parent);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@Parent", DBNull.Value);
            }
            Cmd.Parameters.AddWithValue(@"@ID", obj.ID);
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        // Удаление из таблицы
        public override bool OperationDel(int ID)
        {
            // Deleting an operation still referenced elsewhere can raise a database error, which
            // is reported as false.
            NpgsqlCommand Cmd = new(@"DELETE FROM Operation WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@ID", ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        // Удаление всех объектов из таблицы
        public override bool OperationsDel()
        {
            // Clears the whole Operation table; any database error is reported as false.
            NpgsqlCommand Cmd = new(@"DELETE FROM Operation", Connection);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        // Чтение оборудования
        public override bool RefEquipmentsLoad(ClassList<ClassRefEquipment> Items)
        {
            // The list is cleared first, so a closed connection leaves it empty and returns false.
            Items.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            NpgsqlCommand Cmd = new(@"SELECT * FROM RefEquipment ORDER BY Name", Connection);
            // Выполнение запроса
            Adapter.SelectCommand = Cmd;
            DataSet dataSet = new();
            // Fill errors are not caught and reach the caller as exceptions.
            Adapter.Fill(dataSet);
            // Чтение строк
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                // Создаем новый объект
                ClassRefEquipment obj = new();
                // Заполняем свойства объекта
                obj.ID = (int)row["ID"];
                // Every column except ID may be NULL and then keeps the object's default.
                if (!row.IsNull("Name")) { obj.Name = (string)row["Name"]; }
                if (!row.IsNull("Code")) { obj.Code = (string)row["Code"]; }
                if (!row.IsNull("Note")) { obj.Note = (string)row["Note"]; }
                Items.Add(obj);
            }
            return true;
        }
        // Добавляет новую запись
        public override int RefEquipmentAdd(ClassRefEquipment obj)
        {
            // The insert joins the shared Transaction if one is open, like the other Add methods
            // in this class.
            NpgsqlCommand Cmd = new(@"INSERT INTO RefEquipment (Name, Code, Note) VALUES " +
                "(@Name, @Code, @Note)", Connection);
            Cmd.Transaction = Transaction;
            // Параметры запроса
            Cmd.Parameters.AddWithValue(@"@Name", obj.Name);
            Cmd.Parameters.AddWithValue(@"@Code", obj.Code);
            Cmd.Parameters.AddWithValue(@"@Note", obj.Note);
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Insert errors return 0 without logging.
                return 0;
            }
            // Запрос последней вставленной строки
            Cmd.CommandText = @"SELECT LASTVAL()";
            // Возвращаем результат
            object Res = Cmd.ExecuteScalar();
            // LASTVAL() gives the ID just generated in this session, and DBNull becomes 0.
            if (Res == DBNull.Value)
            {
                return 0;
            }
            // Преобразуем в целое число
            return Convert.ToInt32(Res);
        }
        // Изменение существующей записи
        public override bool RefEquipmentEdit(ClassRefEquipment obj)
        {
            // The update runs outside the shared Transaction and replaces all three text columns.
            NpgsqlCommand Cmd = new(@"UPDATE RefEquipment SET Name = @Name, Code = @Code, Note = @Note 
                WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@Name", obj.Name);
            Cmd.Parameters.AddWithValue(@"@Code", obj.Code);
            Cmd.Parameters.AddWithValue(@"@Note", obj.Note);
            Cmd.Parameters.AddWithValue(@"@ID", obj.ID);
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Errors become false; an ID that matches no row still returns true.
                return false;
            }
            return true;
        }
        // Удаление из таблицы
        public override bool RefEquipmentDel(int ID)
        {
            // Deletes one equipment type by ID; a database error, for example from a row that
            // still references it, is reported as false.
            NpgsqlCommand Cmd = new(@"DELETE FROM RefEquipment WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@ID", ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        // Удаление всех объектов из таблицы
        public override bool RefEquipmentsDel()
        {
            // Clears the whole equipment-type table; any database error is reported as false.
            NpgsqlCommand Cmd = new(@"DELETE FROM RefEquipment", Connection);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        // Чтение единиц оборудования
        public override bool EquipmentsLoad(ClassList<ClassEquipment> Items)
        {
            // The list is cleared first, so a failed connection check leaves it empty.
            Items.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            // Left joins keep equipment rows whose type, person, workplace or department is
            // missing, with NULLs in those columns. The workplace and department names are aliased
            // so they do not clash with RefEquipment.Name, which is read back simply as Name.
            NpgsqlCommand Cmd = new(@"SELECT Equipment.*, RefEquipment.Name, RefEquipment.Code, Person.LastName, Person.FirstName, Person.SecondName, Workplaces.Name AS w_name, Depts.Name AS d_name
                FROM Equipment LEFT JOIN RefEquipment ON (Equipment.RefEqID = RefEquipment.ID) 
                LEFT JOIN Person ON (Equipment.PersonID = Person.ID)
                LEFT JOIN Workplaces ON (Equipment.WorkplaceID = Workplaces.ID) 
                LEFT JOIN Depts ON (Equipment.DeptID = Depts.ID)
                ORDER BY RefEquipment.Name", Connection);
            // Выполнение запроса
            Adapter.SelectCommand = Cmd;
            DataSet dataSet = new();
            // Fill errors are not caught and reach the caller.
            Adapter.Fill(dataSet);
            // Чтение строк
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                // Создаем новый объект
                ClassEquipment obj = new();
                // Заполняем свойства объекта
                obj.ID = (int)row["ID"];
                if (!row.IsNull("Model")) { obj.Model = (string)row["Model"]; }
                if (!row.IsNull("Inv")) { obj.Inv = (string)row["Inv"]; }
                if (!row.IsNull("RefEqID")) { obj.RefEquipment.ID = (int)row["RefEqID"]; }
                // Name and Code here are the joined equipment type's columns, so the type's name
                // and code are filled from the same row.
                if (!row.IsNull("Name")) { obj.RefEquipment.Name = (string)row["Name"]; }
                if (!row.IsNull("Code")) { obj.RefEquipment.Code = (string)row["Code"]; }
                if (!row.IsNull("PersonID")) { obj.Person.ID = (int)row["PersonID"]; }
                if (!row.IsNull("LastName")) { obj.Person.LastName = (string)row["LastName"]; }
                if (!row.IsNull("FirstName")) { obj.Person.FirstName = (string)row["FirstName"]; }
                if (!row.IsNull("SecondName")) { obj.Person.SecondName = (string)row["SecondName"]; }
                if (!row.IsNull("WorkplaceID")) { obj.Workplace.ID = (int)row["WorkplaceID"]; }
                // The w_name and d_name aliases from the query carry the workplace and department
                // names.
                if (!row.IsNull("w_name")) { obj.Workplace.Name = (string)row["w_name"]; }
                if (!row.IsNull("DeptID")) { obj.Dept.ID = (int)row["DeptID"]; }
                if (!row.IsNull("d_name")) { obj.Dept.Name = (string)row["d_name"]; }
                // Для натуральной нумерации в отчете
                obj.SN = Items.Count + 1; 
                // SN is the running row number in the list, 1 for the first row and n for the
                // last. It follows the ordering by RefEquipment.Name and is not stored in the
                // database.
                Items.Add(obj);
            }
            return true;
        }
        // Добавляет новую запись
        public override int EquipmentAdd(ClassEquipment obj)
        {
            // The insert joins the shared Transaction if one is open and returns the new ID
            // through LASTVAL().
            NpgsqlCommand Cmd = new(@"INSERT INTO Equipment (RefEqID, Model, Inv, PersonID, WorkplaceID, DeptID) VALUES " +
                "(@RefEqID, @Model, @Inv, @PersonID, @WorkplaceID, @DeptID)", Connection);
            Cmd.Transaction = Transaction;
            // Параметры запроса
            Cmd.Parameters.AddWithValue(@"@RefEqID", obj.RefEquipment.ID);
            Cmd.Parameters.AddWithValue(@"@Model", obj.Model);
            Cmd.Parameters.AddWithValue(@"@Inv", obj.Inv);
            // Person, Workplace and Dept IDs of 0 are stored as NULL so the row stays valid
            // without those links. RefEqID is always written as given, including 0.
            if (obj.Person.ID != 0)
            {
                Cmd.Parameters.AddWithValue(@"@PersonID", obj.Person.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@PersonID", DBNull.Value);
            }
            if (obj.Workplace.ID != 0)
            {
                Cmd.Parameters.AddWithValue(@"@WorkplaceID", obj.Workplace.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@WorkplaceID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                Cmd.Parameters.AddWithValue(@"@DeptID", obj.Dept.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@DeptID", DBNull.Value);
            }
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Insert errors return 0 without logging.
                return 0;
            }
            // Запрос последней вставленной строки
            Cmd.CommandText = @"SELECT LASTVAL()";
            // Возвращаем результат
            object Res = Cmd.ExecuteScalar();
            // A DBNull from LASTVAL() is reported as 0.
            if (Res == DBNull.Value)
            {
                return 0;
            }
            // Преобразуем в целое число
            return Convert.ToInt32(Res);
        }
        // Изменение существующей записи
        public override bool EquipmentEdit(ClassEquipment obj)
        {
            // Replaces every column of the row with the given ID; this command is not bound to the
            // shared Transaction.
            NpgsqlCommand Cmd = new(@"UPDATE Equipment SET RefEqID = @RefEqID, Model = @Model, Inv = @Inv, PersonID = @PersonID, WorkplaceID = @WorkplaceID, DeptID = @DeptID 
                WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@RefEqID", obj.RefEquipment.ID);
            Cmd.Parameters.AddWithValue(@"@Model", obj.Model);
            Cmd.Parameters.AddWithValue(@"@Inv", obj.Inv);
            // Applies the same 0-to-NULL rule as the insert for the person, workplace and
            // department links.
            if (obj.Person.ID != 0)
            {
                Cmd.Parameters.AddWithValue(@"@PersonID", obj.Person.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@PersonID", DBNull.Value);
            }
            if (obj.Workplace.ID != 0)
            {
                Cmd.Parameters.AddWithValue(@"@WorkplaceID", obj.Workplace.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@WorkplaceID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                Cmd.Parameters.AddWithValue(@"@DeptID", obj.Dept.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@DeptID", DBNull.Value);
            }
            Cmd.Parameters.AddWithValue(@"@ID", obj.ID);
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Errors become false; an ID that matches no row still returns true.
                return false;
            }
            return true;
        }
        // Удаление из таблицы
        public override bool EquipmentDel(int ID)
        {
            // Deletes one equipment unit by ID; a missing ID still returns true.
            NpgsqlCommand Cmd = new(@"DELETE FROM Equipment WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue(@"@ID", ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        // Удаление всех объектов из таблицы
        public override bool EquipmentsDel()
        {
            // Clears the whole Equipment table.
            NpgsqlCommand Cmd = new(@"DELETE FROM Equipment", Connection);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        // Чтение технологической карты для продукта
        public override bool TechCardLoad(int ProductID, ClassList<ClassTechCardPos> Recs)
        {
            // The list is cleared before the connection check, so a closed connection returns
            // false with an empty list.
            Recs.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            // The operation and equipment-type columns are aliased because both joined tables have
            // Code and Name columns. Rows are limited to one product and sorted by Position.
            NpgsqlCommand Cmd = new(@"SELECT TechCard.*, Operation.Code AS o_code, Operation.Name AS o_name, RefEquipment.Code AS r_code, RefEquipment.Name AS r_name
                FROM TechCard LEFT JOIN Operation ON (TechCard.OperationID = Operation.ID) LEFT JOIN RefEquipment ON (TechCard.RefEqID = RefEquipment.ID) 
                WHERE ProductID = @ProductID ORDER BY Position", Connection);
            Cmd.Parameters.AddWithValue(@"@ProductID", ProductID);
            Adapter.SelectCommand = Cmd;
            DataSet dataSet = new();
            // Fill errors are not caught and reach the caller.
            Adapter.Fill(dataSet);
            // Чтение строк
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                // Создаем новый объект
                ClassTechCardPos obj = new();
                // Заполняем свойства объекта
                obj.ID = (int)row["ID"];
                obj.Position = (int)row["Position"];
                // OperationID is cast without a NULL check, so every technology card row must have
                // an operation; the equipment type is optional.
                obj.Operation.ID = (int)row["OperationID"];
                if (!row.IsNull("o_code")) { obj.Operation.Code = (string)row["o_code"]; }
                if (!row.IsNull("o_name")) { obj.Operation.Name = (string)row["o_name"]; }
                if (!row.IsNull("RefEqID")) { obj.RefEquipment.ID = (int)row["RefEqID"]; }
                if (!row.IsNull("r_code")) { obj.RefEquipment.Code = (string)row["r_code"]; }
                if (!row.IsNull("r_name")) { obj.RefEquipment.Name = (string)row["r_name"]; }
                // Convert.ToSingle accepts whatever numeric type the column returns and turns it
                // into a float.
                if (!row.IsNull("Duration")) { obj.Duration = Convert.ToSingle(row["Duration"]); }
                if (!row.IsNull("Content")) { obj.Content = (string)row["Content"]; }
                if (!row.IsNull("Path")) { obj.Path = (string)row["Path"]; }
                if (!row.IsNull("Num")) { obj.Num = (string)row["Num"]; }
                if (!row.IsNull("DocDes")) { obj.DocDes = (string)row["DocDes"]; }
                // Rows are added in Position order, so list order matches the card's step order.
                Recs.Add(obj);
            }
            return true;
        }
        // Добавляет новую запись
        public override bool TechCardAdd(ClassTechCardPos obj)
        {
            // Path is written as a quoted identifier, so the column must be named exactly Path.
            // The insert is not bound to the shared Transaction and returns only success, not the
            // new ID.
            NpgsqlCommand Cmd = new(@"INSERT INTO TechCard (ProductID, Position, OperationID, RefEqID, Duration, Content, ""Path"", Num, DocDes) VALUES " +
                "(@ProductID, @Position, @OperationID, @RefEqID, @Duration, @Content, @Path, @Num, @DocDes)", Connection);
            // Параметры запроса
            Cmd.Parameters.AddWithValue(@"@ProductID", obj.Product.ID);
            Cmd.Parameters.AddWithValue(@"@Position", obj.Position);
            Cmd.Parameters.AddWithValue(@"@OperationID", obj.Operation.ID);
            // An equipment type ID of 0 is stored as NULL, matching the optional RefEqID read back
            // in TechCardLoad.
            if (obj.RefEquipment.ID != 0)
            {
                Cmd.Parameters.AddWithValue(@"@RefEqID", obj.RefEquipment.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue(@"@RefEqID", DBNull.Value);
            }
            Cmd.Parameters.AddWithValue(@"@Duration", obj.Duration);
            Cmd.Parameters.AddWithValue(@"@Content", obj.Content);
            Cmd.Parameters.AddWithValue(@"@Path", obj.Path);
            Cmd.Parameters.AddWithValue(@"@Num", obj.Num);
            Cmd.Parameters.AddWithValue(@"@DocDes", obj.DocDes);
            // Выполнить запрос
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                // Insert errors return false without logging.
                return false;
            }
            return true;
        }


        #endregion
    }
}
