/*
 * Stores and reads parameter sets, a group hierarchy and components in SQL Server for this ClassDB
 * subclass. Every method builds a SqlCommand on the shared Connection. Reads replace
 * Adapter.SelectCommand and fill a new DataSet. Most writes turn an exception into false or 0, so
 * callers must check the return value. Groups form a tree through their Parent column, with roots
 * at Parent = 0. GroupLoad turns that tree into TreeNodes, and GroupSubset turns it into an ID
 * list that ComponentsLoad uses as a filter. Optional references whose ID is 0 are written as
 * NULL, and ComponentLoadRow skips NULL columns when it reads a row back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        //*******************************************************
        // Local param procedures

        public override bool SParamEdit(ClassSParam obj)
        {
            // Updates the name and all six parameter references of one SPar row, found by obj.ID.
            SqlCommand cmd = new SqlCommand("UPDATE [SPar] SET [Name] = @Name, [P0ID] = @P0ID, [P1ID] = @P1ID, [P2ID] = @P2ID, [P3ID] = @P3ID, [P4ID] = @P4ID, [P5ID] = @P5ID WHERE [ID] = @ID", Connection);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            // An ID of 0 means the slot is unset, so it is stored as NULL rather than as 0. The
            // same rule repeats for slots 1 to 5.
            if (obj.Par0.ID != 0) { cmd.Parameters.AddWithValue("@P0ID", obj.Par0.ID); } else { cmd.Parameters.AddWithValue("@P0ID", DBNull.Value); }
            if (obj.Par1.ID != 0) { cmd.Parameters.AddWithValue("@P1ID", obj.Par1.ID); } else { cmd.Parameters.AddWithValue("@P1ID", DBNull.Value); }
            if (obj.Par2.ID != 0) { cmd.Parameters.AddWithValue("@P2ID", obj.Par2.ID); } else { cmd.Parameters.AddWithValue("@P2ID", DBNull.Value); }
            if (obj.Par3.ID != 0) { cmd.Parameters.AddWithValue("@P3ID", obj.Par3.ID); } else { cmd.Parameters.AddWithValue("@P3ID", DBNull.Value); }
            if (obj.Par4.ID != 0) { cmd.Parameters.AddWithValue("@P4ID", obj.Par4.ID); } else { cmd.Parameters.AddWithValue("@P4ID", DBNull.Value); }
            if (obj.Par5.ID != 0) { cmd.Parameters.AddWithValue("@P5ID", obj.Par5.ID); } else { cmd.Parameters.AddWithValue("@P5ID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            // Any database error becomes false. A successful call returns true even if no row has
            // this ID, because the affected-row count is ignored.
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool SParamDel(ClassSParam obj)
        {
            // Removes only the row whose ID matches. Returns false only when the command throws.
            SqlCommand cmd = new SqlCommand("DELETE FROM [SPar] WHERE [ID] = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool SParamsDel()
        {
            // Deletes every SPar row with no filter.
            SqlCommand cmd = new SqlCommand("DELETE FROM [SPar]", Connection);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //*******************************************************
        // Group procedures

        public override bool GroupsLoad()
        {
            // Init
            _Groups.Node.Nodes.Clear();
            // The tree and the counter are reset before the connection check. A closed connection
            // therefore leaves an empty tree, and the method returns false.
            _Groups.Count = 0;

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Root groups are the rows with Parent = 0. Recursion starts there and attaches them
            // under the container node _Groups.Node.
            GroupLoad(_Groups.Node, 0);
            
            return true;
        }

        void GroupLoad(TreeNode ParentNode, int ParentID)
        {
            // Runs one query per tree node to fetch its direct children, sorted by name so
            // siblings appear alphabetically.
            SqlCommand cmd = new SqlCommand("SELECT * FROM Groups WHERE [Parent] = @Parent ORDER BY [Name]", Connection);
            cmd.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            // Fill reads every row before the loop starts. The nested calls below can then replace
            // Adapter.SelectCommand without disturbing this level's rows.
            Adapter.Fill(st);
            foreach (DataRow iRow in st.Tables[0].Rows)
            {
                ClassGroup group = new ClassGroup();
                group.ID = (int)iRow["ID"];
                group.ParentID = (int)iRow["Parent"];
                group.Name = (string)iRow["Name"];
                // Description is optional. When it is NULL, the group keeps its default
                // description and the tooltip shows that default.
                if (!iRow.IsNull("Description")) { group.Description = (string)iRow["Description"]; }

                TreeNode tmpNode = new TreeNode();
                // The node key is "z" followed by the group ID, so ID 12 gives "z12". This lets a
                // node be looked up by its group.
                tmpNode.Name = "z" + group.ID;
                tmpNode.Text = group.Name;
                tmpNode.ToolTipText = group.Description;
                // The full ClassGroup object is stored in Tag, so a selected node gives back its
                // ID, parent and description.
                tmpNode.Tag = group;
                tmpNode.ImageKey = "z";
                tmpNode.SelectedImageKey = "z";
                ParentNode.Nodes.Add(tmpNode);

                // Counts every group loaded at any depth, not only the roots.
                _Groups.Count++;
                // Depth-first: a group's whole subtree is added before its next sibling. Parent
                // links must form a tree, because a cycle would recurse without end.
                GroupLoad(tmpNode, group.ID);
            }

        }

        /// <summary>
        /// Appends the IDs of every descendant of GroupID to Subset, each preceded by a comma, and
        /// visits them depth-first in name order.
        /// </summary>
        void GroupSubset(int GroupID, ref string Subset)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM Groups WHERE [Parent] = @ID ORDER BY [Name]", Connection);
            cmd.Parameters.AddWithValue("@ID", GroupID);
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            Adapter.Fill(st);
            foreach (DataRow iRow in st.Tables[0].Rows)
            {
                int tID = (int)iRow["ID"];
                // Example: Subset starts as "3". Group 3 has children 5 and 8, and 5 has child 9.
                // Subset ends as "3,5,9,8", ready to use inside an IN (...) list.
                Subset = Subset + "," + tID.ToString();
                GroupSubset(tID, ref Subset);
            }
         }

        /// <summary>
        /// Looks a group up by name alone, across the whole tree.
        /// </summary>
        public override bool GroupFindByName(ClassGroup obj)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM [Groups] WHERE [Name] = @Name", Connection);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            Adapter.Fill(st);
            // With no match, the method returns false and obj is not changed.
            if (st.Tables[0].Rows.Count == 0) { return false; }
            // If several groups share the name, the first row is used. The query has no ORDER BY,
            // so which one that is has no fixed rule.
            DataRow iRow = st.Tables[0].Rows[0];
            obj.ID = (int)iRow["ID"];
            obj.ParentID = (int)iRow["Parent"];
            obj.Name = (string)iRow["Name"];
            // A NULL Description leaves obj.Description unchanged, so it may still hold an earlier
            // value.
            if (!iRow.IsNull("Description")) { obj.Description = (string)iRow["Description"]; }
            return true;
        }

        /// <summary>
        /// Same lookup as GroupFindByName, but limited to one parent. The same name can therefore
        /// exist under different parents.
        /// </summary>
        public override bool GroupFindByNamePID(ClassGroup obj)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM [Groups] WHERE [Parent] = @Parent AND [Name] = @Name", Connection);
            cmd.Parameters.AddWithValue("@Parent", obj.ParentID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            Adapter.Fill(st);
            if (st.Tables[0].Rows.Count == 0) { return false; }
            DataRow iRow = st.Tables[0].Rows[0];
            obj.ID = (int)iRow["ID"];
            obj.ParentID = (int)iRow["Parent"];
            obj.Name = (string)iRow["Name"];
            if (!iRow.IsNull("Description")) { obj.Description = (string)iRow["Description"]; }
            return true;
        }

        public override int GroupAdd(ClassGroup obj)
        {
            // The insert and SCOPE_IDENTITY run in one batch, so the returned value is the ID
            // generated by this insert.
            SqlCommand cmd = new SqlCommand(@"INSERT INTO Groups ([Parent], [Name], [Description])
                                              VALUES (@Parent, @Name, @Description); SELECT SCOPE_IDENTITY();", Connection);
            cmd.Parameters.AddWithValue("@Parent", obj.ParentID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Description", obj.Description);
            // Returns the new group's ID, or 0 when the insert fails. Callers can treat 0 as
            // failure.
            try { return Convert.ToInt32(cmd.ExecuteScalar()); }
            catch { return 0; }
        }

        public override bool GroupEdit(ClassGroup obj)
        {
            // Can also move a group by changing its ParentID. The tree in _Groups is not reloaded
            // here.
            SqlCommand cmd = new SqlCommand("UPDATE Groups SET [Parent] = @Parent, [Name] = @Name, [Description] = @Description WHERE [ID] = @ID", Connection);
            cmd.Parameters.AddWithValue("@Parent", obj.ParentID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Description", obj.Description);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool GroupsDel()
        {
            // Deletes all groups at once.
            SqlCommand cmd = new SqlCommand("DELETE FROM Groups", Connection);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            // The tree is reloaded so _Groups shows the now empty table. The method returns false
            // if that reload cannot run because the connection is closed.
            if (!GroupsLoad()) { return false; }
            return true;
        }

        public override bool GroupDel(int ID)
        {
            // Deletes only this row. Child groups keep a Parent value pointing at the deleted ID,
            // so a later GroupLoad starting from 0 no longer reaches them.
            SqlCommand cmd = new SqlCommand("DELETE FROM Groups WHERE [ID] = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //*******************************************************
        // Component procedures

        public override int ComponentsCount()
        {
            // Counts all components without any filter. Exceptions are not caught here and pass to
            // the caller.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM Component", Connection);
            object result = cmd.ExecuteScalar();
            if (result == DBNull.Value) { return 0; }
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Proposes the next numeric component code, based on the Code of the component with the
        /// highest ID.
        /// </summary>
        public override int ComponentsGetAutoCompID()
        {
            int tmp = 0;

            SqlCommand cmd = new SqlCommand("SELECT TOP 1 [Code] FROM [Component] ORDER BY [ID] DESC", Connection);
            object result = cmd.ExecuteScalar();
            // An empty table makes ExecuteScalar return null, not DBNull. The cast then yields
            // null, TryParse fails, and tmp stays 0.
            if (result != DBNull.Value)
            {
                // Example: Code "0042" parses to 42, so the method returns 43. A code such as
                // "R10" fails TryParse, leaving tmp at 0, so the method returns 1.
                int.TryParse((string)result, out tmp);
            }
            tmp++;

            return tmp;
        }

        /// <summary>
        /// Adds to Components the components of every group below ParentID, at any depth.
        /// Components stored directly in ParentID itself are not loaded. The list is appended to,
        /// not cleared.
        /// </summary>
        public override bool ComponentsLoadByParent(int ParentID, BindingList<ClassComponent> Components)
        {
            ClassLog.WriteEx("ComponentsLoadByParent (ID = " + ParentID.ToString() + ") Loading");
            if (Connection.State != ConnectionState.Open) { return false; }

            // Reads the direct child groups in name order. Each child's own components are loaded
            // first, then the method descends into it.
            SqlCommand cmd = new SqlCommand("SELECT * FROM Groups WHERE [Parent] = @Parent ORDER BY [Name]", Connection);
            cmd.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            Adapter.Fill(st);
            foreach (DataRow iRow in st.Tables[0].Rows)
            {
                int tID = (int)iRow["ID"];

                ClassFilter tmpFilter = new ClassFilter();
                // Filters on this exact group only. GroupSubset is left off because the recursion
                // below already covers descendants.
                tmpFilter.IsGroup = true;
                tmpFilter.GroupID = tID;

                // WithLimit is true, so Conf.RecLimit caps the rows of each group separately, not
                // the total. Images are not loaded.
                if (!ComponentsLoad(tmpFilter, Components, false, true))
                {
                    return false;
                }
                ComponentsLoadByParent(tID, Components);
            }

            ClassLog.WriteEx("ComponentsLoadByParent (ID = " + ParentID.ToString() + ", Rows = " + st.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }

        /// <summary>
        /// Builds one SELECT from the filter flags and appends one ClassComponent per row to
        /// Components without clearing it first.
        /// </summary>
        public override bool ComponentsLoad(ClassFilter Filter, BindingList<ClassComponent> Components, bool WithImage = false, bool WithLimit = true)
        {
            ClassLog.WriteEx("ComponentsLoad (ID = " + Filter.GroupID.ToString() + ") Loading");
            if (Connection.State != ConnectionState.Open) { return false; }
            string tmpStr;
            tmpStr = @"SELECT";

            // Лимит по количеству записей одной выборки (защита)
            if (FormMain.Conf.RecLimit != 0 & WithLimit) { tmpStr += " TOP " + FormMain.Conf.RecLimit.ToString(); }

            // Joins every lookup table with LEFT JOIN, so components with NULL or missing
            // references still appear. QtyStockSum is the total of Stock.Num for the component,
            // and it is NULL when the component has no stock rows.
            tmpStr += @" c.*, Groups.Name AS g_name, Unit.Symbol AS u_sym, Manufact.Name AS m_name, Body.Name AS b_name,
                        Store.Name AS sname, Status.Name AS stat_name, Status.Color, Symbol.Name AS sym_name, Users.Name AS u_name,
                        (SELECT SUM(Num) FROM Stock WHERE Stock.Comp = c.ID) AS QtyStockSum
                        FROM Component AS c
                        LEFT JOIN Groups      ON (c.[Group] = Groups.ID)
                        LEFT JOIN Unit        ON (c.UnitID = Unit.ID)
                        LEFT JOIN Manufact    ON (c.Manufact = Manufact.ID)
                        LEFT JOIN Body        ON (c.Body = Body.ID)
                        LEFT JOIN Store       ON (c.Store = Store.ID)
                        LEFT JOIN Status      ON (c.StatusID = Status.ID)
                        LEFT JOIN Symbol      ON (c.SymbolID = Symbol.ID)
                        LEFT JOIN Users       ON (c.UserID = Users.ID)";

            // Фильтр по имени
            string Where = " WHERE ";
            // Where starts as " WHERE " and switches to " AND " after the first condition. For
            // example, a name filter plus group 7 gives "WHERE c.Name LIKE @CompName AND [Group] =
            // 7".
            if (Filter.IsName) { tmpStr += Where + "c.Name LIKE @CompName"; Where = " AND "; }

            // Фильтр по группам
            if (Filter.IsGroup)
            {
                // GroupSubset selects the whole subtree: the group itself and all of its
                // descendants.
                if (Filter.GroupSubset)
                {
                    // Isolate root group from search
                    if (Filter.GroupID != 0)
                    {
                        string tmpStr1;
                        tmpStr1 = Filter.GroupID.ToString();
                        // Example: GroupID 3 with descendants 5, 9 and 8 produces "[Group] IN
                        // (3,5,9,8)". A GroupID of 0 adds no group condition, so every group is
                        // searched.
                        GroupSubset(Filter.GroupID, ref tmpStr1);
                        tmpStr += Where + "[Group] IN (" + tmpStr1 + ")"; Where = " AND ";
                    }
                }
                else
                {
                    // GroupID is an int, so concatenating it directly produces only digits.
                    tmpStr += Where + "[Group] = " + Filter.GroupID.ToString(); Where = " AND ";
                }
            }

            // Полнотекстовый поиск
            if (Filter.IsFullText) { tmpStr += Where + "(c.Name LIKE @FullText OR c.Code LIKE @FullText OR c.PartNumber LIKE @FullText OR c.Marking LIKE @FullText OR c.Description LIKE @FullText)"; }


            // ORDER BY is applied before TOP, so the row limit keeps the first N rows by name.
            tmpStr += " ORDER BY c.Name";

            SqlCommand cmd = new SqlCommand(tmpStr, Connection);
            // Wrapping the value in % makes LIKE match the text anywhere in the name. The
            // full-text parameter below does the same across five columns.
            if (Filter.IsName) { cmd.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%"); }
            if (Filter.IsFullText) { cmd.Parameters.AddWithValue("@FullText", "%" + Filter.FullText + "%"); }
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            Adapter.Fill(st);
            foreach (DataRow iRow in st.Tables[0].Rows)
            {
                ClassComponent tmpComp = new ClassComponent();
                // WithImage controls whether Photo bytes are copied. Leaving it false keeps large
                // lists light.
                ComponentLoadRow(tmpComp, iRow, WithImage);
                Components.Add(tmpComp);
            }
            
            ClassLog.WriteEx("ComponentsLoad (ID = " + Filter.GroupID.ToString() + ", Rows = " + st.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }

        public override bool ComponentLoad(ClassComponent obj)
        {
            // Loads one component by obj.ID, including the joined lookup names. Returns false if
            // the connection is closed or no row matches.
            if (Connection.State != ConnectionState.Open) { return false; }
            // This query has no QtyStockSum column. ComponentLoadRow checks that column exists
            // before reading it.
            SqlCommand cmd = new SqlCommand(@"SELECT c.*, Groups.Name AS g_name, Unit.Symbol AS u_sym, Manufact.Name AS m_name,
                                              Body.Name AS b_name, Store.Name AS sname, Status.Name AS stat_name, Status.Color, Symbol.Name AS sym_name, Users.Name AS u_name FROM Component AS c
                                              LEFT JOIN Groups      ON (c.[Group] = Groups.ID)
                                              LEFT JOIN Unit        ON (c.UnitID = Unit.ID)
                                              LEFT JOIN Manufact    ON (c.Manufact = Manufact.ID)
                                              LEFT JOIN Body        ON (c.Body = Body.ID)
                                              LEFT JOIN Store       ON (c.Store = Store.ID)
                                              LEFT JOIN Status      ON (c.StatusID = Status.ID)
                                              LEFT JOIN Symbol      ON (c.SymbolID = Symbol.ID)
                                              LEFT JOIN Users       ON (c.UserID = Users.ID)
                                              WHERE c.ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            Adapter.Fill(st);
            if (st.Tables[0].Rows.Count == 0) { return false; }
            DataRow iRow = st.Tables[0].Rows[0];

            // WithImage takes its default of false here, so obj.Img is not filled by this call.
            ComponentLoadRow(obj, iRow);

            return true;
        }

        /// <summary>
        /// Copies a joined row into obj. Any NULL column is skipped, so obj keeps whatever value it
        /// already had for that field.
        /// </summary>
        private void ComponentLoadRow(ClassComponent obj, DataRow iRow, bool WithImage = false)
        {
            // ID and Group are read without a NULL check, so both columns must be non-NULL or the
            // cast throws.
            obj.ID = (int)iRow["ID"];
            obj.Group.ID = (int)iRow["Group"];
            if (!iRow.IsNull("g_name")) { obj.Group.Name = (string)iRow["g_name"]; }
            if (!iRow.IsNull("Code")) { obj.Code = (string)iRow["Code"]; }
            if (!iRow.IsNull("Name")) { obj.Name = (string)iRow["Name"]; }
            if (!iRow.IsNull("UnitID")) { obj.Unit.ID = (int)iRow["UnitID"]; }
            if (!iRow.IsNull("u_sym")) { obj.Unit.Symbol = (string)iRow["u_sym"]; }
            if (!iRow.IsNull("Description")) { obj.Description = (string)iRow["Description"]; }
            if (!iRow.IsNull("Body")) { obj.Body.ID = (int)iRow["Body"]; }
            if (!iRow.IsNull("b_name")) { obj.Body.Name = (string)iRow["b_name"]; }
            if (!iRow.IsNull("Manufact")) { obj.ManufacturerID = (int)iRow["Manufact"]; }
            if (!iRow.IsNull("m_name")) { obj.ManufactName = (string)iRow["m_name"]; }
            if (!iRow.IsNull("PartNumber")) { obj.PartNumber = (string)iRow["PartNumber"]; }
            if (!iRow.IsNull("Store")) { obj.Store.ID = (int)iRow["Store"]; }
            if (!iRow.IsNull("sname")) { obj.Store.Name = (string)iRow["sname"]; }
            // The stored integer is cast straight to the enum. Values with no named member are
            // kept as they are.
            if (!iRow.IsNull("PriceMethod")) { obj.PriceMethod = (ClassComponent.ePriceMethod)iRow["PriceMethod"]; }
            // Convert.ToSingle accepts any numeric column type here, whereas the (int) casts
            // elsewhere need an exact int column.
            if (!iRow.IsNull("PriceValue")) { obj.PriceValue = Convert.ToSingle(iRow["PriceValue"]); }
            if (!iRow.IsNull("MinQty")) { obj.MinQty = (int)iRow["MinQty"]; }
            if (WithImage && !iRow.IsNull("Photo")) { obj.Img.olePhoto = (byte[])iRow["Photo"]; }
            if (!iRow.IsNull("Multiple")) { obj.Multiple = (int)iRow["Multiple"]; }
            if (!iRow.IsNull("DataSheet")) { obj.DataSheet = (string)iRow["DataSheet"]; }
            if (!iRow.IsNull("StatusID")) { obj.Status.ID = (int)iRow["StatusID"]; }
            if (!iRow.IsNull("stat_name")) { obj.Status.Name = (string)iRow["stat_name"]; }
            if (!iRow.IsNull("Color")) { obj.Status.Color = (int)iRow["Color"]; }
            if (!iRow.IsNull("SymbolID")) { obj.Symbol.ID = (int)iRow["SymbolID"]; }
            if (!iRow.IsNull("sym_name")) { obj.Symbol.Name = (string)iRow["sym_name"]; }
            if (!iRow.IsNull("DT")) { obj.DT = (DateTime)iRow["DT"]; }
            if (!iRow.IsNull("UserID")) { obj.User.ID = (int)iRow["UserID"]; }
            if (!iRow.IsNull("u_name")) { obj.User.Name = (string)iRow["u_name"]; }
            if (!iRow.IsNull("Val0")) { obj.Val0 = (string)iRow["Val0"]; }
            if (!iRow.IsNull("Val1")) { obj.Val1 = (string)iRow["Val1"]; }
            if (!iRow.IsNull("Val2")) { obj.Val2 = (string)iRow["Val2"]; }
            if (!iRow.IsNull("Val3")) { obj.Val3 = (string)iRow["Val3"]; }
            if (!iRow.IsNull("Val4")) { obj.Val4 = (string)iRow["Val4"]; }
            if (!iRow.IsNull("Val5")) { obj.Val5 = (string)iRow["Val5"]; }
            if (!iRow.IsNull("SParID")) { obj.SParID = (int)iRow["SParID"]; }
            if (!iRow.IsNull("Marking")) { obj.Marking = (string)iRow["Marking"]; }
            if (!iRow.IsNull("BOMSection")) { obj.BOMSection = (ClassComponent.eBOMSection)iRow["BOMSection"]; }
            if (!iRow.IsNull("QRCode")) { obj.QRCode = (string)iRow["QRCode"]; }
            // QtyStockSum is read only when the query produced that column and it is not NULL. It
            // stays unset for components with no stock rows.
            if (iRow.Table.Columns.Contains("QtyStockSum") && !iRow.IsNull("QtyStockSum")) { obj.QtyStockSum = Convert.ToDecimal(iRow["QtyStockSum"]); }
            if (!iRow.IsNull("Margin")) { obj.Margin = (int)iRow["Margin"]; }
            if (!iRow.IsNull("URL")) { obj.URL = (string)iRow["URL"]; }
            if (!iRow.IsNull("Hidden")) { obj.Hidden = (bool)iRow["Hidden"]; }
        }

        public override int ComponentAdd(ClassComponent obj)
        {
            // Inserts every column of a component. The new ID is fetched after the insert
            // succeeds.
            SqlCommand cmd = new SqlCommand(@" INSERT INTO Component ([Group], [Code], [Name], [Body], [Manufact], [PartNumber], [Store],
                                               [Description], [PriceMethod], [PriceValue], [MinQty], [Multiple], [UnitID], [DataSheet],
                                               [StatusID], [SymbolID], [DT], [UserID], [Val0], [Val1], [Val2], [Val3], [Val4], [Val5], [SParID],
                                               [Marking], [BOMSection], [QRCode], [Margin], [URL], [Hidden])
                                             VALUES (@Group, @Code, @Name, @Body, @Manufact, @PartNumber, @Store,
                                               @Description, @PriceMethod, @PriceValue, @MinQty, @Multiple, @UnitID, @DataSheet,
                                               @StatusID, @SymbolID, @DT, @UserID, @Val0, @Val1, @Val2, @Val3, @Val4, @Val5, @SParID,
                                               @Marking, @BOMSection, @QRCode, @Margin, @URL, @Hidden)", Connection);
            cmd.Parameters.AddWithValue("@Group", obj.Group.ID);
            cmd.Parameters.AddWithValue("@Code", obj.Code);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            // Optional references with ID 0 are stored as NULL. The same rule applies to Manufact,
            // Store, UnitID, StatusID, SymbolID, UserID and SParID below.
            if (obj.Body.ID != 0) { cmd.Parameters.AddWithValue("@Body", obj.Body.ID); } else { cmd.Parameters.AddWithValue("@Body", DBNull.Value); }
            if (obj.ManufacturerID != 0) { cmd.Parameters.AddWithValue("@Manufact", obj.ManufacturerID); } else { cmd.Parameters.AddWithValue("@Manufact", DBNull.Value); }
            cmd.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
            if (obj.Store.ID != 0) { cmd.Parameters.AddWithValue("@Store", obj.Store.ID); } else { cmd.Parameters.AddWithValue("@Store", DBNull.Value); }

            cmd.Parameters.AddWithValue("@Description", obj.Description);
            cmd.Parameters.AddWithValue("@PriceMethod", obj.PriceMethod);
            cmd.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
            cmd.Parameters.AddWithValue("@MinQty", obj.MinQty);
            cmd.Parameters.AddWithValue("@Multiple", obj.Multiple);
            if (obj.Unit.ID != 0) { cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID); } else { cmd.Parameters.AddWithValue("@UnitID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@DataSheet", obj.DataSheet);
            if (obj.Status.ID != 0) { cmd.Parameters.AddWithValue("@StatusID", obj.Status.ID); } else { cmd.Parameters.AddWithValue("@StatusID", DBNull.Value); }
            if (obj.Symbol.ID != 0) { cmd.Parameters.AddWithValue("@SymbolID", obj.Symbol.ID); } else { cmd.Parameters.AddWithValue("@SymbolID", DBNull.Value); }
            // The timestamp is the current local time, sent as a "yyyy-MM-dd HH:mm:ss" string. Any
            // DT value already in obj is ignored.
            cmd.Parameters.AddWithValue("@DT", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (obj.User.ID != 0) { cmd.Parameters.AddWithValue("@UserID", obj.User.ID); } else { cmd.Parameters.AddWithValue("@UserID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Val0", obj.Val0);
            cmd.Parameters.AddWithValue("@Val1", obj.Val1);
            cmd.Parameters.AddWithValue("@Val2", obj.Val2);
            cmd.Parameters.AddWithValue("@Val3", obj.Val3);
            cmd.Parameters.AddWithValue("@Val4", obj.Val4);
            cmd.Parameters.AddWithValue("@Val5", obj.Val5);
            if (obj.SParID != 0) { cmd.Parameters.AddWithValue("@SParID", obj.SParID); } else { cmd.Parameters.AddWithValue("@SParID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Marking", obj.Marking);
            // The enum is sent as its integer value, which is the form ComponentLoadRow casts back
            // from.
            cmd.Parameters.AddWithValue("@BOMSection", (int)obj.BOMSection);
            cmd.Parameters.AddWithValue("@QRCode", obj.QRCode);

            cmd.Parameters.AddWithValue("@Margin", obj.Margin);
            cmd.Parameters.AddWithValue("@URL", obj.URL);
            cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);

            try { cmd.ExecuteNonQuery(); }
            catch (Exception e) { ClassLog.WriteEx(e.Message); return 0; }
            // Reuses the same command and connection for SELECT @@IDENTITY. The parameters still
            // attached to the command go unused.
            cmd.CommandText = "SELECT @@IDENTITY";
            object result = cmd.ExecuteScalar();
            // Returns the new ID, or 0 when the identity value is NULL.
            if (result == DBNull.Value) { return 0; }
            return Convert.ToInt32(result);
        }

        public override bool ComponentEdit(ClassComponent obj)
        {
            // Overwrites every column of the row with ID = obj.ID. It writes no QtyStockSum,
            // because that value is computed from Stock.
            SqlCommand cmd = new SqlCommand(@"UPDATE Component SET [Group] = @Group, [Name] = @Name, [Body] = @Body, [Manufact] = @Manufact, [Store] = @Store,
                                                [Description] = @Description, [PriceMethod] = @PriceMethod, [PriceValue] = @PriceValue, [PartNumber] = @PartNumber,
                                                [Code] = @Code, [MinQty] = @MinQty, [Multiple] = @Multiple, [UnitID] = @UnitID, [DataSheet] = @DataSheet,
                                                [StatusID] = @StatusID, [SymbolID] = @SymbolID, [DT] = @DT, [UserID] = @UserID,
                                                [Val0] = @Val0, [Val1] = @Val1, [Val2] = @Val2, [Val3] = @Val3, [Val4] = @Val4, [Val5] = @Val5, [SParID] = @SParID,
                                                [Marking] = @Marking, [BOMSection] = @BOMSection, [QRCode] = @QRCode,
                                                [Margin] = @Margin, [URL] = @URL, [Hidden] = @Hidden
                                              WHERE [ID] = @ID", Connection);
            cmd.Parameters.AddWithValue("@Group", obj.Group.ID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            if (obj.Body.ID != 0) { cmd.Parameters.AddWithValue("@Body", obj.Body.ID); } else { cmd.Parameters.AddWithValue("@Body", DBNull.Value); }
            if (obj.ManufacturerID != 0) { cmd.Parameters.AddWithValue("@Manufact", obj.ManufacturerID); } else { cmd.Parameters.AddWithValue("@Manufact", DBNull.Value); }
            if (obj.Store.ID != 0) { cmd.Parameters.AddWithValue("@Store", obj.Store.ID); } else { cmd.Parameters.AddWithValue("@Store", DBNull.Value); }

            cmd.Parameters.AddWithValue("@Description", obj.Description);
            cmd.Parameters.AddWithValue("@PriceMethod", obj.PriceMethod);
            cmd.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
            cmd.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
            cmd.Parameters.AddWithValue("@Code", obj.Code);
            cmd.Parameters.AddWithValue("@MinQty", obj.MinQty);
            cmd.Parameters.AddWithValue("@Multiple", obj.Multiple);
            if (obj.Unit.ID != 0) { cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID); } else { cmd.Parameters.AddWithValue("@UnitID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@DataSheet", obj.DataSheet);
            if (obj.Status.ID != 0) { cmd.Parameters.AddWithValue("@StatusID", obj.Status.ID); } else { cmd.Parameters.AddWithValue("@StatusID", DBNull.Value); }
            if (obj.Symbol.ID != 0) { cmd.Parameters.AddWithValue("@SymbolID", obj.Symbol.ID); } else { cmd.Parameters.AddWithValue("@SymbolID", DBNull.Value); }
            // DT is always reset to the current time, so it records the last edit.
            cmd.Parameters.AddWithValue("@DT", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (obj.User.ID != 0) { cmd.Parameters.AddWithValue("@UserID", obj.User.ID); } else { cmd.Parameters.AddWithValue("@UserID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Val0", obj.Val0);
            cmd.Parameters.AddWithValue("@Val1", obj.Val1);
            cmd.Parameters.AddWithValue("@Val2", obj.Val2);
            cmd.Parameters.AddWithValue("@Val3", obj.Val3);
            cmd.Parameters.AddWithValue("@Val4", obj.Val4);
            cmd.Parameters.AddWithValue("@Val5", obj.Val5);
            if (obj.SParID != 0) { cmd.Parameters.AddWithValue("@SParID", obj.SParID); } else { cmd.Parameters.AddWithValue("@SParID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Marking", obj.Marking);
            cmd.Parameters.AddWithValue("@BOMSection", (int)obj.BOMSection);
            cmd.Parameters.AddWithValue("@QRCode", obj.QRCode);

            cmd.Parameters.AddWithValue("@Margin", obj.Margin);
            cmd.Parameters.AddWithValue("@URL", obj.URL);
            cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);

            cmd.Parameters.AddWithValue("@ID", obj.ID);
            // Returns true even when no row has this ID, because the affected-row count is not
            // checked.
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool ComponentsDel()
        {
            // Removes every component. Related Stock rows are not touched here.
            SqlCommand cmd = new SqlCommand("DELETE FROM Component", Connection);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool ComponentDel(int ID)
        {
            SqlCommand cmd = new SqlCommand("DELETE FROM Component WHERE [ID] = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); }
            catch (Exception Exc)
            {
                // Logs the error text before returning false.
                ClassLog.WriteEx("ComponentDel Exception " + Exc.Message);
                return false;
            }
            return true;
        }
        public override bool ComponentFind(ClassComponent obj)
        {
            // Checks whether another component (different ID) has the same name, manufacturer and
            // body. It returns true if at least one exists and does not change obj.
            SqlCommand cmd = new SqlCommand(@"SELECT c.*, Manufact.Name AS mname, Body.Name AS bname FROM Component AS c
                                              LEFT JOIN Manufact ON (c.Manufact = Manufact.ID)
                                              LEFT JOIN Body ON (c.Body = Body.ID)
                                              WHERE c.ID <> @ID AND c.Name = @Name AND c.Manufact = @Manufact AND c.Body = @Body", Connection);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            // The raw IDs are compared with =, unlike ComponentAdd, which writes 0 as NULL.
            cmd.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            cmd.Parameters.AddWithValue("@Body", obj.Body.ID);
            Adapter.SelectCommand = cmd;
            DataSet st = new DataSet();
            Adapter.Fill(st);
            if (st.Tables[0].Rows.Count == 0) { return false; }

            return true;
        }
    }
}
