/*
 * Stores and reads PostgreSQL data for product stock counts, the product structure tree
 * (ProductStruct), bill-of-materials lines (Complect) and production orders (Kit). Each method
 * builds a parameterized NpgsqlCommand on the shared Connection. Reads point the shared Adapter at
 * that command, fill a new DataSet and map each row of Tables[0] onto objects. Write methods catch
 * exceptions and report failure as false or 0, and inserts get the new key by running LASTVAL on
 * the same command. ProductStructLoad recurses to build a TreeNode tree and nested ESI lists, and
 * KitsDel runs its own transaction and then refreshes the _Kits cache.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static Comp.ClassBOM;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {

        // Описание наличия продуктов на складе (START)
        public override bool ProductStockAdd(int ID, int Qty) // приём на склад
        {
            // The increment happens in SQL, so it starts from the stored value and not from a copy
            // read earlier: stock 10 with Qty 3 becomes 13. An ID with no row updates zero rows,
            // raises no exception, and still returns true.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Product SET Qty = Qty + @Qty WHERE ID = @ID", Connection);
            // Puts the command in whatever transaction the caller holds in the shared Transaction
            // field, so the stock change commits or rolls back with the caller's other work.
            Command.Transaction = Transaction;

            Command.Parameters.AddWithValue("@Qty", Qty);
            Command.Parameters.AddWithValue("@ID", ID);

            try
            {
                // The affected-row count is discarded, so true only means the statement raised no
                // exception.
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ProductStockSub(int ID, int Qty) // отгрузка со склада
        {
            // Subtracts in SQL, so stock 10 with Qty 3 becomes 7. This method does not check the
            // result against zero, so 2 minus 5 gives -3.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Product SET Qty = Qty - @Qty WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;

            Command.Parameters.AddWithValue("@Qty", Qty);
            Command.Parameters.AddWithValue("@ID", ID);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        // Описание структурного состава изделия (START)
        public override void ProductStructsLoad(List<ClassStructure> Struct)
        {
            // Reads the whole table, ordered so that rows sharing a ParentID are adjacent.
            // PostgreSQL sorts NULLs last in ascending order, so top-level rows with no parent
            // come at the end.
            NpgsqlCommand Command = new NpgsqlCommand("SELECT * FROM ProductStruct ORDER BY ParentID, ProductID", Connection);
            Command.Transaction = Transaction;
            // Every read method here re-points the shared Adapter at its own command before Fill,
            // so Fill always runs the query that was assigned last.
            Adapter.SelectCommand = Command;

            // Each call uses a fresh DataSet, so the result is always Tables[0].
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            // Rows are appended to the caller's list without clearing it first, so two calls give
            // duplicates.
            foreach (DataRow Row in dataSet.Tables[0].Rows)
            {
                ClassStructure Rec = new ClassStructure();
                Rec.ID = (int)Row["ID"];
                // A NULL ParentID leaves Rec.ParentID as constructed. ProductStructAdd and
                // ProductStructEdit turn a ParentID of 0 back into NULL.
                if (! Row.IsNull("ParentID")) Rec.ParentID = (int)Row["ParentID"];
                // Only the product ID is set here. Unlike ProductStructLoad, this method does not
                // call ProductLoadByID, so names and kinds stay unloaded.
                Rec.Product.ID = (int)Row["ProductID"];
                Rec.Qty = (int)Row["Qty"];

                Struct.Add(Rec);
            }
        }

        /// <summary>
        /// Adds the child rows of ParentID under ParentNode, or the whole subtree when AllLevels is
        /// set. The recursive call passes NewRec.Product.ID as the next ParentID, so
        /// ProductStruct.ParentID holds a product ID, not a structure row ID. For example, a root
        /// row with ID 7 and ProductID 12 becomes node "z7", and its children are read with
        /// ParentID = 12. The recursion goes as deep as the structure and keeps no visited set, so
        /// the data must not contain a product inside itself.
        /// </summary>
        public override void ProductStructLoad(TreeNode ParentNode, int ParentID, bool AllLevels, List<ClassStructure> Struct = null, List<ClassESI> ESI = null, bool OnlyAsm = false)
        {
            string SqlText = "";
            // A ParentID of 0 marks the top level. That needs IS NULL, because "ParentID = NULL"
            // never matches in SQL.
            if (ParentID != 0)
                SqlText = "SELECT * FROM ProductStruct WHERE ParentID = @ParentID";
            else
                SqlText = "SELECT * FROM ProductStruct WHERE ParentID IS NULL";

            NpgsqlCommand Command = new NpgsqlCommand(SqlText, Connection);
            Command.Transaction = Transaction;
            // The parameter is added only in the branch whose SQL contains the @ParentID
            // placeholder.
            if (ParentID != 0)  Command.Parameters.AddWithValue("@ParentID", ParentID);
            Adapter.SelectCommand = Command;

            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            foreach (DataRow Row in dataSet.Tables[0].Rows)
            {
                ClassStructure NewRec = new ClassStructure();
                NewRec.ID = (int)Row["ID"];
                if (!Row.IsNull("ParentID")) NewRec.ParentID = (int)Row["ParentID"];
                NewRec.Product.ID = (int)Row["ProductID"];
                NewRec.Qty = (int)Row["Qty"];
                // Loads the product's Kind and other data, which the OnlyAsm filter and the node
                // text below need.
                ProductLoadByID(NewRec.Product.ID, NewRec.Product, false);

                // With OnlyAsm set, a Part row is skipped entirely. It gets no node, no Struct or
                // ESI entry and no recursion, so nothing under it appears either.
                if (OnlyAsm == false || NewRec.Product.Kind != ClassProduct.eKind.Part)
                {
                    TreeNode NewNode = new TreeNode();
                    // The node key is built from the structure row ID: row 7 gives "z7". A product
                    // used twice under different parents therefore gets two distinct keys.
                    NewNode.Name = "z" + NewRec.ID.ToString();
                    NewNode.Text = NewRec.FullName;
                    NewNode.Tag = NewRec;
                    // The image key pair is chosen by Kind: Part nodes get one image and every
                    // other kind gets the other.
                    if (NewRec.Product.Kind == ClassProduct.eKind.Part)
                    {
                        NewNode.ImageKey = "z";
                        NewNode.SelectedImageKey = "z";
                    }
                    else
                    {
                        NewNode.ImageKey = "zzz";
                        NewNode.SelectedImageKey = "zzz";
                    }
                    ParentNode.Nodes.Add(NewNode);
                    // Struct receives rows in depth-first order, a parent before its children,
                    // because the recursive call comes after this Add.
                    if (Struct != null) Struct.Add(NewRec);

                    // When ESI is null, NextESI stays null and deeper calls build no ESI either.
                    // Otherwise the children go into the new entry's own ESI list, which mirrors
                    // the tree as nested lists.
                    List<ClassESI> NextESI = null;
                    if (ESI != null)
                    {
                        ClassESI NewESI = new ClassESI();
                        NewESI.Product = NewRec.Product;
                        NewESI.Qty = NewRec.Qty;
                        ESI.Add(NewESI);
                        NextESI = NewESI.ESI;
                    }
                    if (AllLevels) ProductStructLoad(NewNode, NewRec.Product.ID, true, Struct, NextESI, OnlyAsm);
                }
            }
        }

        public override int ProductStructAdd(ClassStructure obj)
        {
            // Unlike the stock and delete methods, this command is not given the shared
            // Transaction.
            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO ProductStruct (ParentID, ProductID, Qty) VALUES (@ParentID, @ProductID, @Qty)", Connection);
            // A ParentID of 0 is stored as NULL, which makes the row top-level. This matches the
            // IS NULL branch of ProductStructLoad.
            if (obj.ParentID != 0) Command.Parameters.AddWithValue("@ParentID", obj.ParentID);
            else Command.Parameters.AddWithValue("@ParentID", System.DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // 0 stands for failure, and callers cannot tell it apart from a missing key.
                return 0;
            }
            // LASTVAL returns the value a sequence most recently produced in this session, which
            // right after the INSERT is the new row's serial ID, for example 42.
            Command.CommandText = "SELECT LASTVAL()";
            object res = Command.ExecuteScalar();
            if (res == System.DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(res);
        }

        public override bool ProductStructEdit(ClassStructure obj)
        {
            // Rewrites ParentID, ProductID and Qty together. A ParentID of 0 becomes NULL, as on
            // insert, and an ID with no row still returns true.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE ProductStruct SET ParentID = @ParentID, ProductID = @ProductID, Qty = @Qty WHERE ID = @ID", Connection);
            if (obj.ParentID != 0) Command.Parameters.AddWithValue("@ParentID", obj.ParentID);
            else Command.Parameters.AddWithValue("@ParentID", System.DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes only the direct children of this parent. Deeper levels are stored under their
        /// own parent product IDs, so they are left in place.
        /// </summary>
        public override bool ProductStructDelByParent(int ParentID) // удаление ВСЕХ строк технологической структуры для указанного родителя
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM ProductStruct WHERE ParentID = @ParentID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ParentID", ParentID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ProductStructDelByID(int ID) // удаление строки технологической структуры с указанным ID
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM ProductStruct WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ProductStructDelAll()
        {
            // Empties the whole table, with no WHERE clause and no transaction.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM ProductStruct", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// поиск в структуре заданного вхождения Комплектующего (WhatID) в Комплект (WhereID)
        /// </summary>
        /// <param name="WhatID">ID - комплектующего</param>
        /// <param name="WhereID">ID - комплекта</param>
        public override bool ProductStructFind(int WhatID, int WhereID)
        {
            // Searches depth first. It reads the direct children of WhereID and descends into each
            // child product. If product 1 contains 2 and 2 contains 3, then Find(3,1) sees
            // ProductID 2, not 3, calls Find(3,2), finds 3 there and returns true. Each node it
            // visits costs one query.
            NpgsqlCommand Command = new NpgsqlCommand("SELECT * FROM ProductStruct WHERE ParentID = @ParentID", Connection);
            Command.Parameters.AddWithValue("@ParentID", WhereID);
            // The recursive call re-points the Adapter, but this level's rows already sit in its
            // own dataSet, so the loop below is not disturbed.
            Adapter.SelectCommand = Command;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            foreach (DataRow Row in dataSet.Tables[0].Rows)
            {
                int ProductID = (int)Row["ProductID"];
                // Returns at the first match. False comes back only after the whole subtree under
                // WhereID has been searched.
                if (ProductID == WhatID)
                    return true;
                else if (ProductStructFind(WhatID, ProductID)) // уходим в следующий уровень
                    return true;
            }
            return false;
        }

        public override int ProductStructFindEntryCount(int ProductID)
        {
            int Res = 0;

            // Counts the structure rows that use the product as a component, under any parent and
            // at direct level only. A product used in two assemblies gives 2.
            string SqlText = "SELECT COUNT(ID) FROM ProductStruct WHERE ProductID = @ProductID";

            NpgsqlCommand Command = new NpgsqlCommand(SqlText, Connection);

            Command.Parameters.AddWithValue("@ProductID", ProductID);

            // PostgreSQL's COUNT returns bigint, so the value is converted and not cast straight
            // to int.
            object res = Command.ExecuteScalar();
            if (res != System.DBNull.Value) Res = Convert.ToInt32(res);

            return Res; // если Res = 0, то нет вхождений
        }
        // Описание структурного состава изделия (FINISH)

        // Описание работы с Комплектующими (START)
        public override bool ComplectLoadByBOM(int BomID, bool FlagSum, BindingList<ClassBOM> Complect)
        {
            // The list is cleared before the connection check, so a false result also leaves it
            // empty.
            Complect.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            string SqlText;

            // With FlagSum set, lines are grouped by component and Block flag, and their Num
            // values are summed into X. Three lines of one component with Num 2, 1 and 1 and the
            // same Block value become one row with X = 4. Without FlagSum, every raw line is
            // returned.
            if (FlagSum)
                SqlText = "SELECT bom.Component, bom.Block, SUM(bom.Num) AS X,";
            else
                SqlText = "SELECT bom.*,";

            // Because of the c.ID > 0 test, lines whose component has no match in Component are
            // dropped: a LEFT JOIN with no match gives a NULL c.ID, and the comparison fails.
            SqlText += " c.Name AS cname, c.Code AS c_code, c.PartNumber AS c_pn, c.Description AS c_des, c.BOMSection AS c_bs, c.StatusID AS c_s, b.ID AS bid, b.Name AS b_name, b.Pins, b.SMT, u.ID AS uid, u.Symbol AS u_sym FROM Complect AS bom LEFT JOIN Component AS c ON (bom.Component = c.ID) LEFT JOIN Body AS b ON (c.Body = b.ID) LEFT JOIN Unit AS u ON (c.UnitID = u.ID) WHERE c.ID > 0 AND BomID = @BomID";

            // GROUP BY has to list every selected column that is not aggregated, which makes the
            // list long. Summed rows are ordered by name only, since RowSN is not selected.
            if (FlagSum)
                SqlText += " GROUP BY bom.Component, bom.Block, c.Name, c.Code, c.PartNumber, c.Description, c.BOMSection, c.StatusID, b.ID, b.Name, b.Pins, b.SMT, u.ID, u.Symbol ORDER BY c.Name";
            else
                SqlText += " ORDER BY bom.RowSN, c.Name";

            NpgsqlCommand Command = new NpgsqlCommand(SqlText, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@BomID", BomID);
            Adapter.SelectCommand = Command;

            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            // SN numbers the rows 1, 2, 3 and so on in result order, independent of the stored
            // RowSN.
            int SN = 0;

            foreach (DataRow Row in dataSet.Tables[0].Rows)
            {
                SN++;
                ClassBOM NewREC = new ClassBOM();
                // The grouped query has no ID, Product, Position, Num, Note, RowSN or BomID
                // columns. These checks leave those fields at their defaults in summed mode.
                if (dataSet.Tables[0].Columns.Contains("ID")) NewREC.ID = (int)Row["ID"];
                if (dataSet.Tables[0].Columns.Contains("Product")) NewREC.Product = (int)Row["Product"];
                NewREC.SN = SN;
                NewREC.Comp.ID = (int)Row["Component"];
                // Read without a NULL check. The WHERE clause ensures a component row was joined.
                NewREC.Comp.Name = (string)Row["cname"];
                if (! Row.IsNull("c_code")) NewREC.Comp.Code = (string)Row["c_code"];
                if (! Row.IsNull("c_pn")) NewREC.Comp.PartNumber = (string)Row["c_pn"];
                if (! Row.IsNull("c_des")) NewREC.Comp.Description = (string)Row["c_des"];
                // The stored integer is cast straight to the eBOMSection enum.
                if (! Row.IsNull("c_bs")) NewREC.Comp.BOMSection = (ClassComponent.eBOMSection)((int)Row["c_bs"]);
                if (! Row.IsNull("c_s")) NewREC.Comp.Status.ID = (int)Row["c_s"];
                if (! Row.IsNull("bid")) NewREC.Comp.Body.ID = (int)Row["bid"];
                if (! Row.IsNull("b_name")) NewREC.Comp.Body.Name = (string)Row["b_name"];
                if (! Row.IsNull("uid")) NewREC.Comp.Unit.ID = (int)Row["uid"];
                if (! Row.IsNull("u_sym")) NewREC.Comp.Unit.Symbol = (string)Row["u_sym"];
                if (! Row.IsNull("Pins"))  NewREC.Comp.Body.Pins = (int)Row["Pins"];
                if (! Row.IsNull("SMT"))   NewREC.Comp.Body.SMT = (int)Row["SMT"];
                if (dataSet.Tables[0].Columns.Contains("Position") && ! Row.IsNull("Position")) NewREC.Position = (string)Row["Position"];
                // Appending PositionEx rebuilds the text that ComplectAdd and ComplectEdit split
                // at 255 characters: a 300-character value stored as 255 plus 45 comes back as
                // 300.
                if (dataSet.Tables[0].Columns.Contains("PositionEx") && ! Row.IsNull("PositionEx")) NewREC.Position += (string)Row["PositionEx"];
                // Only one of Num or X is present in a given query, so Num always comes from the
                // column that exists. Convert.ToDecimal accepts any numeric column type.
                if (dataSet.Tables[0].Columns.Contains("Num")) NewREC.Num = Convert.ToDecimal(Row["Num"]);
                if (dataSet.Tables[0].Columns.Contains("X")) NewREC.Num = Convert.ToDecimal(Row["X"]);
                if (dataSet.Tables[0].Columns.Contains("Note") && ! Row.IsNull("Note")) NewREC.Note = (string)Row["Note"];
                // Convert.ToBoolean accepts either a boolean or an integer Block column.
                if (dataSet.Tables[0].Columns.Contains("Block") && ! Row.IsNull("Block")) NewREC.Blocked = Convert.ToBoolean(Row["Block"]);
                if (dataSet.Tables[0].Columns.Contains("RowSN") && ! Row.IsNull("RowSN")) NewREC.RowSN = (int)Row["RowSN"];
                if (dataSet.Tables[0].Columns.Contains("BomID") && ! Row.IsNull("BomID")) NewREC.BomID = (int)Row["BomID"];
                Complect.Add(NewREC);
            }
            return true;
        }

        public override bool ComplectLoadByComponent(int ComponentID, bool OnlyActive, List<ClassApplicability> Recs)
        {
            if (Connection.State != ConnectionState.Open)
                return false;

            // Returns one record per Complect line that uses the component, joined to its product
            // and BOM. Several lines in one product stay as separate records.
            string SqlText = "SELECT Complect.Position, Complect.Num, Complect.BomID, Product.*, Bom.Mod FROM Complect " + 
                             "LEFT JOIN Product ON (Complect.Product = Product.ID) " + 
                             "LEFT JOIN Bom ON (Complect.BomID = Bom.ID) " +
                             "WHERE Component = @ComponentID";
            // The Active enum's integer is concatenated into the SQL text. Testing Bom.State also
            // drops lines that have no joined BOM, because the condition is not true for NULL.
            if (OnlyActive) SqlText += " AND Bom.State = " + ((int)ClassProduct.eState.Active).ToString();
            SqlText += " ORDER BY Product.Name";

            NpgsqlCommand Command = new NpgsqlCommand(SqlText, Connection);
            Command.Parameters.AddWithValue("@ComponentID", ComponentID);
            Adapter.SelectCommand = Command;

            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            // Unlike ComplectLoadByBOM, this method appends to Recs without clearing it.
            int SN = 0;
            foreach (DataRow Row in dataSet.Tables[0].Rows)
            {
                SN++;
                ClassApplicability Rec = new ClassApplicability();
                Rec.SN = SN;
                // ID and Name come from Product.*, because no other selected column has those
                // names. They are read without NULL checks.
                Rec.Product.ID = (int)Row["ID"];
                Rec.Product.Name = (string)Row["Name"];
                if (! Row.IsNull("Description")) Rec.Product.Description = (string)Row["Description"];
                if (! Row.IsNull("Project")) Rec.Product.Project = (string)Row["Project"];
                if (! Row.IsNull("Position")) Rec.Position = (string)Row["Position"];
                Rec.Qty = Convert.ToDecimal(Row["Num"]);
                if (! Row.IsNull("BomID")) Rec.BomID = (int)Row["BomID"];
                if (! Row.IsNull("Mod")) Rec.BomMod = (int)Row["Mod"];
                Recs.Add(Rec);
            }
            return true;
        }

        public override bool ComplectLoadAll(ClassList<ClassRecPrim> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            // Produces one row per component across all BOMs. X counts the lines with a non-NULL
            // Product, not distinct products, so three lines in the same product give X = 3. Y
            // sums their Num.
            string SqlText = "SELECT COUNT(Complect.Product) AS X, SUM(Complect.Num) AS Y, " + 
                             "Component.ID AS c_id, Component.Name AS c_name, Body.ID AS b_id, Body.Name AS b_name, Unit.Symbol AS u_sym " + 
                             "FROM Complect " + 
                             "LEFT JOIN Component ON (Complect.Component = Component.ID) " +
                             "LEFT JOIN Body ON (Component.Body = Body.ID) " +
                             "LEFT JOIN Unit ON (Component.UnitID = Unit.ID) " +
                             "GROUP BY Component.ID, Component.Name, Body.ID, Body.Name, Unit.Symbol " +
                             "ORDER BY Component.Name";

            NpgsqlCommand Command = new NpgsqlCommand(SqlText, Connection);
            Adapter.SelectCommand = Command;

            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            int SN = 0;
            foreach (DataRow Row in dataSet.Tables[0].Rows)
            {
                SN++;
                ClassRecPrim Rec = new ClassRecPrim();
                Rec.SN = SN;
                // A line whose component has no match falls into a group with a NULL c_id, which
                // leaves Rec.Comp.ID as constructed.
                if (! Row.IsNull("c_id")) Rec.Comp.ID = (int)Row["c_id"];
                if (! Row.IsNull("c_name")) Rec.Comp.Name = (string)Row["c_name"];
                if (! Row.IsNull("b_id")) Rec.Comp.Body.ID = (int)Row["b_id"];
                if (! Row.IsNull("b_name")) Rec.Comp.Body.Name = (string)Row["b_name"];
                // COUNT returns bigint in PostgreSQL, so the value is converted and not cast.
                Rec.Products = Convert.ToInt32(Row["X"]);
                // The decimal sum is kept as it is, so a total of 2.5 stays 2.5.
                Rec.Count = Convert.ToDecimal(Row["Y"]);
                if (! Row.IsNull("u_sym")) Rec.sUnit = (string)Row["u_sym"];
                Recs.Add(Rec);
            }
            return true;
        }

        public override int ComplectAdd(ClassBOM obj)
        {
            // obj.Position must not be null. Text up to 255 characters goes to Position. Anything
            // longer is split so that a 300-character value stores 255 characters in Position and
            // 45 in PositionEx.
            string Pos = "";
            string PosEx = "";
            if (obj.Position.Length <= 255) Pos = obj.Position;
            else
            {
                Pos = obj.Position.Substring(0, 255);
                PosEx = obj.Position.Substring(255);
            }

            // This command is not given the shared Transaction.
            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Complect (Product, Component, Position, PositionEx, Num, Note, Block, RowSN, BomID) VALUES (@Product, @Component, @Position, @PositionEx, @Num, @Note, @Block, @RowSN, @BomID)", Connection);
            Command.Parameters.AddWithValue("@Product", obj.Product);
            Command.Parameters.AddWithValue("@Component", obj.Comp.ID);
            Command.Parameters.AddWithValue("@Position", Pos);
            Command.Parameters.AddWithValue("@PositionEx", PosEx);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Block", obj.Blocked);
            // A RowSN of 0 is stored as NULL, meaning the line has no running number.
            if (obj.RowSN != 0) Command.Parameters.AddWithValue("@RowSN", obj.RowSN); else Command.Parameters.AddWithValue("@RowSN", System.DBNull.Value);
            Command.Parameters.AddWithValue("@BomID", obj.BomID);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Logs the message before returning 0. The other write methods here return without
                // logging.
                ClassLog.WriteEx(e.Message);
                return 0;
            }
            Command.CommandText = "SELECT LASTVAL()";
            object res = Command.ExecuteScalar();
            if (res == System.DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(res);
        }

        public override bool ComplectEdit(ClassBOM obj) // только не позиционные параметры
        {
            string Pos = "";
            string PosEx = "";
            // The same 255-character split as in ComplectAdd, so reads rebuild the text the same
            // way.
            if (obj.Position.Length <= 255) Pos = obj.Position;
            else
            {
                Pos = obj.Position.Substring(0, 255);
                PosEx = obj.Position.Substring(255);
            }
            // Product, Component, RowSN and BomID are left unchanged. The row number is changed
            // through ComplectEditSN.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Complect SET Position = @Position, PositionEx = @PositionEx, Num = @Num, Note = @Note, Block = @Block WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@Position", Pos);
            Command.Parameters.AddWithValue("@PositionEx", PosEx);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Block", obj.Blocked);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ComplectEditSN(ClassBOM obj) // только сквозной номер строки
        {
            // Sets the number directly without shifting other lines, so two lines can end up with
            // the same RowSN.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Complect SET RowSN = @RowSN WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@RowSN", obj.RowSN);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ComplectEditSN(ClassBOM obj, int newRowSN)
        {
            // To insert at a position, this first moves every line of the same BOM with RowSN at
            // or above the target up by one, and then gives this line the target. With lines A1 B2
            // C3 D4 E5, moving E to 2 gives B3 C4 D5 E6 and then E2. Moving B from 2 to 4 instead
            // leaves the sequence 1, 3, 4, 5, 6, because numbers below the old place are not
            // closed up.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Complect SET RowSN = RowSN + 1 WHERE BomID = @BomID AND RowSN >= @RowSN", Connection);
            Command.Parameters.AddWithValue("@BomID", obj.BomID);
            Command.Parameters.AddWithValue("@RowSN", newRowSN);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            // A new command is built because the parameters differ from the shift step above. If
            // this step fails, the shift has already been applied.
            Command = new NpgsqlCommand("UPDATE Complect SET RowSN = @RowSN WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@RowSN", newRowSN);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ComplectsDel()
        {
            // Empties the whole Complect table inside the caller's transaction.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Complect", Connection);
            Command.Transaction = Transaction;
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ComplectsDelByProduct(int ProductID)
        {
            // Deletes every line of the product, across all of its BOMs.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Complect WHERE Product = @ProductID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", ProductID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ComplectsDelByBOM(int BomID)
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Complect WHERE BomID = @BomID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@BomID", BomID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ComplectDel(int ID)
        {
            // This command is not given the shared Transaction.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Complect WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        // Описание работы с Комплектующими (FINISH)

        // Работа с заказами на производство (START)
        public override bool KitsLoad(ClassFilterRec Filter = null, ClassList<ClassKit> Kits = null)
        {
            // Without a list argument, the results go into the shared _Kits cache.
            if (Kits == null) Kits = _Kits;
            // Cleared before the connection check, so a false result leaves the list empty.
            Kits.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            string SqlText = "SELECT k.*, p.Name AS p_name, o.Number AS o_num, o.Data AS o_data " +
                             "FROM Kit k " +
                             "LEFT JOIN Providers p ON (k.ClientID = p.ID) " +
                             "LEFT JOIN CustomerOrder o ON (k.ClientOrderID = o.ID) " +
                             "WHERE k.ID > 0";
            // Each filter part is added only when it is set. The matching parameter is added under
            // the same condition below, so placeholders and parameters always pair up.
            if (Filter != null && Filter.IsPeriod == true)
                SqlText += " AND (k.Data >= @Begin AND k.Data < @End)";
            // State Unknown means no state filter is applied.
            if (Filter != null && Filter.State != (int)ClassKit.enumProduction.Unknown)
                SqlText += " AND k.State = @State";
            if (Filter != null && Filter.CustomerOrder.ID != 0)
                SqlText += " AND k.ClientOrderID = @ClientOrderID";
            if (Filter != null && Filter.OrderID != 0)
                SqlText += " AND k.ID = @OrderID";
            SqlText += " ORDER BY k.Name";

            NpgsqlCommand Command = new NpgsqlCommand(SqlText, Connection);
            if (Filter != null && Filter.IsPeriod == true)
            {
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // The range is half-open, from midnight at the start of DTBegin to midnight of the
                // day after DTEnd, using "<". DTBegin at day 3, 15:00 and DTEnd at day 5, 09:00
                // select from day 3, 00:00 up to but not including day 6, 00:00, so the whole end
                // day is included.
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter != null && Filter.State != (int)ClassKit.enumProduction.Unknown)
                Command.Parameters.AddWithValue("@State", Filter.State);
            if (Filter != null && Filter.CustomerOrder.ID != 0)
                Command.Parameters.AddWithValue("@ClientOrderID", Filter.CustomerOrder.ID);
            if (Filter != null && Filter.OrderID != 0)
                Command.Parameters.AddWithValue("@OrderID", Filter.OrderID);
            Adapter.SelectCommand = Command;

            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            foreach (DataRow Row in dataSet.Tables[0].Rows)
            {
                ClassKit REC = new ClassKit();
                // The list was cleared above, so SN runs 1, 2, 3 and so on in name order.
                REC.SN = Kits.Count + 1;
                REC.ID = (int)Row["ID"];
                // Name and Description are read without NULL checks.
                REC.Name = (string)Row["Name"];
                if (! Row.IsNull("Data")) REC.Data = (DateTime)Row["Data"];
                if (! Row.IsNull("ClientID")) REC.Customer.ID = (int)Row["ClientID"];
                if (! Row.IsNull("p_name")) REC.Customer.Name = (string)Row["p_name"];
                REC.Description = (string)Row["Description"];
                if (! Row.IsNull("State")) REC.State = (ClassKit.enumProduction)((int)Row["State"]);
                if (! Row.IsNull("ClientOrderID")) REC.CustomerOrder.ID = (int)Row["ClientOrderID"];
                if (! Row.IsNull("o_num")) REC.CustomerOrder.Number = (string)Row["o_num"];
                if (! Row.IsNull("o_data")) REC.CustomerOrder.Data = (DateTime)Row["o_data"];
                if (! Row.IsNull("DataPlan")) REC.DataPlan = (DateTime)Row["DataPlan"];
                if (! Row.IsNull("DataFact")) REC.DataFact = (DateTime)Row["DataFact"];
                if (! Row.IsNull("Purpose")) REC.Purpose = (ClassKit.enumPurpose)((int)Row["Purpose"]);
                if (! Row.IsNull("StoreID")) REC.Store.ID = (int)Row["StoreID"];
                if (! Row.IsNull("PersonID")) REC.Person.ID = (int)Row["PersonID"];
                if (! Row.IsNull("ExecPersonID")) REC.ExecPerson.ID = (int)Row["ExecPersonID"];
                // The parent order gets only its ID, and none of its other fields are loaded.
                if (! Row.IsNull("ParentOrderID")) REC.ParentOrder = new ClassKit() { ID = (int)Row["ParentOrderID"] };
                Kits.Add(REC);
            }
            return true;
        }

        public override bool KitsDel()
        {
            // Opens its own transaction and stores it in the shared Transaction field. The two
            // deletes then either both take effect or neither does.
            Transaction = Connection.BeginTransaction();

            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Kits", Connection);
            // Set once. The second statement reuses this command, so it runs in the same
            // transaction.
            Command.Transaction = Transaction;

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            // Kit is emptied only after Kits has been cleared.
            Command.CommandText = "DELETE FROM Kit";
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();

            // Reloads the _Kits cache with no filter, so after a successful delete the cache holds
            // whatever rows remain.
            if (! this.KitsLoad(null)) return false;
            return true;
        }

        public override int KitAdd(ClassKit obj)
        {
            // An ID of 0 for an optional link is stored as NULL, and so is a null DataPlan or
            // DataFact.
            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Kit (Name, Data, ClientID, Description, State, ClientOrderID, DataPlan, DataFact, Purpose, StoreID, PersonID, ExecPersonID, ParentOrderID) VALUES (@Name, @Data, @ClientID, @Description, @State, @ClientOrderID, @DataPlan, @DataFact, @Purpose, @StoreID, @PersonID, @ExecPersonID, @ParentOrderID)", Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.Customer.ID != 0) Command.Parameters.AddWithValue("@ClientID", obj.Customer.ID); else Command.Parameters.AddWithValue("@ClientID", System.DBNull.Value);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.CustomerOrder.ID != 0) Command.Parameters.AddWithValue("@ClientOrderID", obj.CustomerOrder.ID); else Command.Parameters.AddWithValue("@ClientOrderID", System.DBNull.Value);
            if (obj.DataPlan != null) Command.Parameters.AddWithValue("@DataPlan", obj.DataPlan); else Command.Parameters.AddWithValue("@DataPlan", System.DBNull.Value);
            if (obj.DataFact != null) Command.Parameters.AddWithValue("@DataFact", obj.DataFact); else Command.Parameters.AddWithValue("@DataFact", System.DBNull.Value);
            Command.Parameters.AddWithValue("@Purpose", (int)obj.Purpose);
            if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@StoreID", obj.Store.ID); else Command.Parameters.AddWithValue("@StoreID", System.DBNull.Value);
            if (obj.Person.ID != 0) Command.Parameters.AddWithValue("@PersonID", obj.Person.ID); else Command.Parameters.AddWithValue("@PersonID", System.DBNull.Value);
            if (obj.ExecPerson.ID != 0) Command.Parameters.AddWithValue("@ExecPersonID", obj.ExecPerson.ID); else Command.Parameters.AddWithValue("@ExecPersonID", System.DBNull.Value);
            // A missing ParentOrder object and one with ID 0 are both stored as NULL.
            if (obj.ParentOrder != null && obj.ParentOrder.ID != 0) Command.Parameters.AddWithValue("@ParentOrderID", obj.ParentOrder.ID); else Command.Parameters.AddWithValue("@ParentOrderID", System.DBNull.Value);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Command.CommandText = "SELECT LASTVAL()";
            object res = Command.ExecuteScalar();
            if (res == System.DBNull.Value)
                return 0;
            else
            {
                int id = Convert.ToInt32(res);

                // On success, the new key is written back into obj, and the same object is added
                // to the _Kits cache, so it appears without a reload. Its SN is not assigned here.
                if (id != 0)
                {
                    obj.ID = id;
                    _Kits.Add(obj);
                }

                return Convert.ToInt32(res);
            }
        }
        // Работа с заказами на производство (FINISH)
    }
}
