/*
 * MySQL data access for products, their assembly structure (ProductStruct) and their component
 * lists (Complect), written as parameterized commands on the shared Connection. Loads fill the
 * shared Adapter into a fresh DataSet and map each row onto the caller's objects; most numeric
 * failures return false or 0 instead of throwing. Multi-step deletes open the shared Transaction
 * first, and helpers that set Comm.Transaction = Transaction join it. So a caller can run several
 * helpers and commit or roll back once. Row IDs of 0 on linked objects are written as SQL NULL,
 * and NULL ParentID marks top-level structure rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        private void ProductCommandParamsAdd(MySqlCommand Command, ClassProduct obj)
        {
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@Plan", obj.Plan);
            Command.Parameters.AddWithValue("@PlateX", obj.PlateX);
            Command.Parameters.AddWithValue("@PlateY", obj.PlateY);
            Command.Parameters.AddWithValue("@Project", obj.Project);
            Command.Parameters.AddWithValue("@Height", obj.Height);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            Command.Parameters.AddWithValue("@Annex", obj.Annex);
            Command.Parameters.AddWithValue("@Price", obj.Price);
            Command.Parameters.AddWithValue("@Duration", obj.Duration);
            Command.Parameters.AddWithValue("@AssemblyTime", obj.AssemblyTime);
            Command.Parameters.AddWithValue("@Weight", obj.Weight);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Prefix", obj.Prefix);
            Command.Parameters.AddWithValue("@SNLen", obj.SNLen);
            if (obj.Group.ID != 0) Command.Parameters.AddWithValue("@GroupID", obj.Group.ID);
            else Command.Parameters.AddWithValue("@GroupID", DBNull.Value);
            Command.Parameters.AddWithValue("@Kind", (int)obj.Kind);
            Command.Parameters.AddWithValue("@Goods", (int)obj.KindGoods);
            Command.Parameters.AddWithValue("@Own", (int)obj.KindOwn);
            Command.Parameters.AddWithValue("@Blank", (int)obj.Blank);
            if (obj.Material.ID != 0) Command.Parameters.AddWithValue("@MaterialID", obj.Material.ID);
            else Command.Parameters.AddWithValue("@MaterialID", DBNull.Value);
            Command.Parameters.AddWithValue("@MaterialQty", obj.MaterialQty);
            if (obj.Detail.ID != 0) Command.Parameters.AddWithValue("@DetailID", obj.Detail.ID);
            else Command.Parameters.AddWithValue("@DetailID", DBNull.Value);
            Command.Parameters.AddWithValue("@Warranty", obj.Warranty);
            if (obj.Provider.ID != 0) Command.Parameters.AddWithValue("@ProviderID", obj.Provider.ID);
            else Command.Parameters.AddWithValue("@ProviderID", DBNull.Value);
            Command.Parameters.AddWithValue("@QRCode", obj.QRCode);
            Command.Parameters.AddWithValue("@NeedSN", obj.NeedSN);
            Command.Parameters.AddWithValue("@Hidden", obj.Hidden);
            Command.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
        }


        /// <summary>
        /// Removes every product in one transaction: all component-list rows, then every Doc link
        /// to a product, then all Product rows. A failure at any step rolls back and returns false.
        /// The product cache is reloaded after the commit. If that reload fails the method returns
        /// false even though the deletion is already committed.
        /// </summary>
        public override bool ProductsDel()
        {
            // The transaction goes into the shared field before ComplectsDel runs, because
            // ComplectsDel attaches its command to that field.
            this.Transaction = Connection.BeginTransaction();
            if (!ComplectsDel())
            {
                Transaction.Rollback();
                return false;
            }

            // Doc rows are cleared before Product rows are deleted, so no document keeps pointing
            // at a product that is gone.
            MySqlCommand Comm = new MySqlCommand("UPDATE Doc SET Product = @Product", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@Product", DBNull.Value);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

                Comm = new MySqlCommand("DELETE FROM Product", Connection);
                Comm.Transaction = Transaction;
                try
                {
                    Comm.ExecuteNonQuery();
                }
                catch
                {
                    Transaction.Rollback();
                    return false;
                }

            Transaction.Commit();
            if (!ProductsLoad()) return false;
            return true;
        }
        /// <summary>
        /// Deletes one product and everything that points to it, inside one transaction. The order
        /// is Kits rows, then the Doc links set to NULL, then Complect rows, then the Product row
        /// itself. Any failure rolls back all earlier steps and returns false. Unlike ProductsDel,
        /// the cached product list is not reloaded here.
        /// </summary>
        public override bool ProductDel(int ID)
        {
            Transaction = Connection.BeginTransaction();
            MySqlCommand Comm = new MySqlCommand("DELETE FROM Kits WHERE Product = @ProductID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@ProductID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            Comm = new MySqlCommand("UPDATE Doc SET Product = @Product WHERE Product = @ProductID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@Product", DBNull.Value);
            Comm.Parameters.AddWithValue("@ProductID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            // ComplectsDelByProduct joins the transaction through the shared Transaction field
            // opened above, so its delete is rolled back together with the rest.
            if (!ComplectsDelByProduct(ID))
            {
                Transaction.Rollback();
                return false;
            }

            Comm = new MySqlCommand("DELETE FROM Product WHERE ID = @ID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@ID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Stores or clears a product's photo. A null image writes SQL NULL, which removes the
        /// stored photo. The parameter is typed VarBinary explicitly, so both a byte array and
        /// DBNull are sent as a binary column value. Returns false if the update throws.
        /// </summary>
        public override bool ProductPhotoSave(int ID, byte[] Img)
        {
            MySqlCommand Comm = new MySqlCommand("UPDATE Product SET Photo = @Img WHERE ID = @ID", Connection);
            Comm.Parameters.Add("@Img", MySqlDbType.VarBinary);
            if (Img != null)
            {
                Comm.Parameters[@"@Img"].Value = Img;
            }
            else
            {
                Comm.Parameters[@"@Img"].Value = DBNull.Value;
            }
            Comm.Parameters.AddWithValue("@ID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ProductStockAdd(int ID, int Qty)
        {
            MySqlCommand Comm = new MySqlCommand("UPDATE Product SET Qty = Qty + @Qty WHERE ID = @ID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@Qty", Qty);
            Comm.Parameters.AddWithValue("@ID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Mirror of ProductStockAdd. A stock of 10 with Qty 3 becomes 7, and a negative Qty
        /// increases the stock.
        /// </summary>
        public override bool ProductStockSub(int ID, int Qty)
        {
            MySqlCommand Comm = new MySqlCommand("UPDATE Product SET Qty = Qty - @Qty WHERE ID = @ID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@Qty", Qty);
            Comm.Parameters.AddWithValue("@ID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends every ProductStruct row to Struct as a flat list ordered by ParentID, then
        /// ProductID, without building a tree. Only Product.ID is set on each record's product; no
        /// other product data is loaded. A NULL ParentID leaves the record's default ParentID.
        /// </summary>
        public override void ProductStructsLoad(List<ClassStructure> Struct)
        {
            ClassLog.WriteEx("ProductStructsLoad Loading");
            MySqlCommand Comm = new MySqlCommand("SELECT * FROM ProductStruct ORDER BY ParentID, ProductID", Connection);
            Comm.Transaction = Transaction;
            Adapter.SelectCommand = Comm;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassStructure Rec = new ClassStructure();
                Rec.ID = (int)DR[@"ID"];
                if (!DR.IsNull(@"ParentID"))
                    Rec.ParentID = (int)DR[@"ParentID"];
                Rec.Product.ID = (int)DR[@"ProductID"];
                Rec.Qty = (int)DR[@"Qty"];
                
                Struct.Add(Rec);
            }
            ClassLog.WriteEx("ProductStructsLoad Loaded - " + DS.Tables[0].Rows.Count.ToString());
        }

        /// <summary>
        /// Builds TreeView nodes for the structure rows under ParentID, where ParentID 0 selects
        /// the top-level rows stored with NULL ParentID. Each row's product is loaded in full to
        /// get its kind and display name. With AllLevels it recurses using the child's Product.ID
        /// as the next ParentID, so ParentID values in this table are product IDs. OnlyAsm drops
        /// Part rows and everything under them. Optional Struct and ESI lists collect the same
        /// records: Struct stays flat, while ESI is nested to match the tree.
        /// </summary>
        public override void ProductStructLoad(TreeNode ParentNode, int ParentID, bool AllLevels, List<ClassStructure> Struct = null, List<ClassESI> ESI = null, bool OnlyAsm = false)
        {
            ClassLog.WriteEx("ProductStructLoad Loading");
            string Sql = "";
            if (ParentID != 0)
                Sql = "SELECT * FROM ProductStruct WHERE ParentID = @ParentID";
            else
                Sql = "SELECT * FROM ProductStruct WHERE ParentID IS NULL";
            MySqlCommand Comm = new MySqlCommand(Sql, Connection);
            Comm.Transaction = Transaction;
            if (ParentID != 0)
                Comm.Parameters.AddWithValue("@ParentID", ParentID);
            Adapter.SelectCommand = Comm;
            DataSet DS = new DataSet();
            // The whole result set is buffered before the loop. Recursive calls that replace
            // Adapter.SelectCommand therefore do not disturb the rows being walked here.
            Adapter.Fill(DS);
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassStructure Rec = new ClassStructure();
                Rec.ID = (int)DR[@"ID"];
                if (!DR.IsNull(@"ParentID"))
                    Rec.ParentID = (int)DR[@"ParentID"];
                Rec.Product.ID= (int)DR[@"ProductID"];
                Rec.Qty = (int)DR[@"Qty"];
                
                ProductLoadByID(Rec.Product.ID, Rec.Product, false);
                if (!OnlyAsm || Rec.Product.Kind != ClassProduct.eKind.Part)
                {
                    TreeNode TN = new TreeNode();
                    // The node key is "z" plus the structure row ID, so the key is unique per row
                    // even when the same product appears twice.
                    TN.Name = "z" + Rec.ID.ToString();
                    TN.Text = Rec.FullName;
                    TN.Tag = Rec;
                    if (Rec.Product.Kind == ClassProduct.eKind.Part)
                    {
                        TN.ImageKey = "z";
                        TN.SelectedImageKey = "z";
                    }
                    else
                    {
                        TN.ImageKey = "zzz";
                        TN.SelectedImageKey = "zzz";
                    }
                    ParentNode.Nodes.Add(TN);
                    if (Struct != null) Struct.Add(Rec);
                    // Stays null when no ESI list was given, so deeper levels also skip building
                    // ESI entries.
                    List<ClassESI> TempList = null;
                    if (ESI != null)
                    {
                        ClassESI TempESI = new ClassESI();
                        TempESI.Product = Rec.Product;
                        TempESI.Qty = Rec.Qty;
                        ESI.Add(TempESI);
                        // The child's ESI list becomes the target for the recursive call, so a
                        // sub-assembly's parts are nested under its own entry instead of its
                        // parent's.
                        TempList = TempESI.ESI;
                    }
                    if (AllLevels) ProductStructLoad(TN, Rec.Product.ID, true, Struct, TempList, OnlyAsm);
                }
            }
            ClassLog.WriteEx("ProductStructLoad Loaded - " + DS.Tables[0].Rows.Count.ToString());
        }

        /// <summary>
        /// Inserts a structure row and returns its new ID, or 0 if the insert throws. ParentID 0 is
        /// stored as NULL, which is what ProductStructLoad reads as top level.
        /// </summary>
        public override int ProductStructAdd(ClassStructure obj)
        {
            MySqlCommand Comm = new MySqlCommand("INSERT INTO ProductStruct (ParentID, ProductID, Qty) VALUES (@ParentID, @ProductID, @Qty)", Connection);
            if (obj.ParentID != 0)
                Comm.Parameters.AddWithValue("@ParentID", obj.ParentID);
            else
                Comm.Parameters.AddWithValue("@ParentID", DBNull.Value);
            Comm.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Comm.Parameters.AddWithValue("@Qty", obj.Qty);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // The same command and connection are reused, so @@IDENTITY reads the auto-increment
            // value produced by this connection's insert just above.
            Comm.CommandText = "SELECT @@IDENTITY";
            object Obj = Comm.ExecuteScalar();
            if (Obj == DBNull.Value) return 0;
            return System.Convert.ToInt32(Obj);
        }

        /// <summary>
        /// Rewrites the parent, product and quantity of the row with obj.ID. ParentID 0 again maps
        /// to NULL, which moves the row to the top level.
        /// </summary>
        public override bool ProductStructEdit(ClassStructure obj)
        {
            MySqlCommand Comm = new MySqlCommand("UPDATE ProductStruct SET ParentID = @ParentID, ProductID = @ProductID, Qty = @Qty WHERE ID = @ID", Connection);
            if (obj.ParentID != 0)
                Comm.Parameters.AddWithValue("@ParentID", obj.ParentID);
            else
                Comm.Parameters.AddWithValue("@ParentID", DBNull.Value);
            Comm.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Comm.Parameters.AddWithValue("@Qty", obj.Qty);
            Comm.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes all direct children of one parent inside the shared Transaction. Deeper
        /// descendants stay in the table.
        /// </summary>
        public override bool ProductStructDelByParent(int ParentID)
        {
            MySqlCommand Comm = new MySqlCommand("DELETE FROM ProductStruct WHERE ParentID = @ParentID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@ParentID", ParentID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool ProductStructDelByID(int ID)
        {
            MySqlCommand Comm = new MySqlCommand("DELETE FROM ProductStruct WHERE ID = @ID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@ID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empties the whole structure table. The command is not attached to the shared
        /// Transaction.
        /// </summary>
        public override bool ProductStructDelAll()
        {
            MySqlCommand Comm = new MySqlCommand("DELETE FROM ProductStruct", Connection);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Depth-first search for whether product WhatID appears anywhere below WhereID. For
        /// example, with rows A-&gt;B and B-&gt;C, ProductStructFind(C, A) misses C among A's
        /// direct children, recurses into B, and finds C there. Each level runs its own query.
        /// WhereID 0 is sent as the value 0, so it matches ParentID = 0 and not the NULL top-level
        /// rows.
        /// </summary>
        public override bool ProductStructFind(int WhatID, int WhereID)
        {
            MySqlCommand Comm = new MySqlCommand("SELECT * FROM ProductStruct WHERE ParentID = @ParentID", Connection);
            Comm.Parameters.AddWithValue("@ParentID", WhereID);
            Adapter.SelectCommand = Comm;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                int ProductID= (int)DR["ProductID"];
                if (ProductID == WhatID) return true;
                else if (ProductStructFind(WhatID, ProductID)) return true;
            }
            return false;
        }
        /// <summary>
        /// Counts how many structure rows use the product as a child, i.e. how many places it is
        /// built into. A DBNull result leaves the count at 0.
        /// </summary>
        public override int ProductStructFindEntryCount(int ProductID)
        {
            int Count = 0;
            MySqlCommand Comm = new MySqlCommand("SELECT COUNT(ID) FROM ProductStruct WHERE ProductID = @ProductID",
                                                 Connection);
            Comm.Parameters.AddWithValue("@ProductID", ProductID);
            object O = Comm.ExecuteScalar();
            
            if (O != DBNull.Value) Count= System.Convert.ToInt32(O);
            return Count;
        }

        /// <summary>
        /// Replaces the contents of Complect with the component list of one BOM, and returns false
        /// with an empty list if the connection is closed. Component, body and unit data come from
        /// LEFT JOINs. The c.ID &gt; 0 filter drops rows without a matching component. SN numbers
        /// the output rows from 1 in result order.
        /// </summary>
        public override bool ComplectLoadByBOM(int BomID, bool FlagSum, BindingList<ClassBOM> Complect)
        {
            ClassLog.WriteEx("ComplectLoadByBOM Loading (BomID = " + BomID.ToString() + ")");
            Complect.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            string Sql = "";
            // With FlagSum, rows for the same component and Block flag collapse into one, with the
            // quantities summed into X. The summed query has no ID, Product, Position, Note, RowSN
            // or BomID columns, so those fields keep their defaults on the records.
            Sql = FlagSum ? "SELECT bom.Component, bom.Block, SUM(bom.Num) AS X," : "SELECT bom.*,";
            Sql += " c.Name AS cname, c.Code AS c_code, c.PartNumber AS c_pn, c.Description AS c_des, c.BOMSection AS c_bs, c.StatusID AS c_s, b.ID AS bid, b.Name AS b_name, b.Pins, b.SMT, u.ID AS uid, u.Symbol AS u_sym FROM Complect AS bom LEFT JOIN Component AS c ON (bom.Component = c.ID) LEFT JOIN Body AS b ON (c.Body = b.ID) LEFT JOIN Unit AS u ON (c.UnitID = u.ID) WHERE c.ID > 0 AND BomID = @BomID";

            if (FlagSum)
                Sql += " GROUP BY bom.Component, bom.Block, c.Name, c.Code, c.PartNumber, c.Description, c.BOMSection, c.StatusID, b.ID, b.Name, b.Pins, b.SMT, u.ID, u.Symbol ORDER BY c.Name";
            else
                Sql += " ORDER BY bom.RowSN, c.Name";


            
            MySqlCommand Comm = new MySqlCommand(Sql, Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@BomID", BomID);
            Adapter.SelectCommand = Comm;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            int SN = 0;
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                SN++;
                ClassBOM Rec = new ClassBOM();
                // Columns are probed with Contains because the two query forms return different
                // column sets.
                if (DS.Tables[0].Columns.Contains("ID")) Rec.ID = (int)DR["ID"];
                if (DS.Tables[0].Columns.Contains("Product")) Rec.Product = (int)DR["Product"];
                Rec.SN = SN;
                Rec.Comp.ID = (int)DR["Component"];
                Rec.Comp.Name = (string)DR["cname"];
                if (!DR.IsNull("c_code")) Rec.Comp.Code = (string)DR["c_code"];
                if (!DR.IsNull("c_pn")) Rec.Comp.PartNumber = (string)DR["c_pn"];
                if (!DR.IsNull("c_des")) Rec.Comp.Description = (string)DR["c_des"];
                if (!DR.IsNull("c_bs")) Rec.Comp.BOMSection = (ClassComponent.eBOMSection)DR["c_bs"];
                if (!DR.IsNull("c_s")) Rec.Comp.Status.ID = (int)DR["c_s"];

                if (!DR.IsNull("bid")) Rec.Comp.Body.ID = (int)DR["bid"];
                if (!DR.IsNull("b_name")) Rec.Comp.Body.Name = (string)DR["b_name"];
                
                if (!DR.IsNull("uid")) Rec.Comp.Unit.ID = (int)DR["uid"];
                if (!DR.IsNull("u_sym")) Rec.Comp.Unit.Symbol = (string)DR["u_sym"];
                if (!DR.IsNull("Pins")) Rec.Comp.Body.Pins = (int)DR["Pins"];
                if (!DR.IsNull("SMT")) Rec.Comp.Body.SMT = (int)DR["SMT"];
                if (DS.Tables[0].Columns.Contains("Position") && !DR.IsNull("Position")) Rec.Position = (string)DR["Position"];
                // PositionEx holds the overflow written by ComplectAdd and ComplectEdit. Appending
                // it restores position strings longer than 255 characters.
                if (DS.Tables[0].Columns.Contains("PositionEx") && !DR.IsNull("PositionEx")) Rec.Position += (string)DR["PositionEx"];
                if (DS.Tables[0].Columns.Contains("Num")) Rec.Num = System.Convert.ToDecimal(DR["Num"]);
                // Only one of Num and X exists in a given result, so these two lines never both
                // assign Num.
                if (DS.Tables[0].Columns.Contains("X")) Rec.Num = System.Convert.ToDecimal(DR["X"]);
                if (DS.Tables[0].Columns.Contains("Note") && !DR.IsNull("Note")) Rec.Note = (string)DR["Note"];
                if (DS.Tables[0].Columns.Contains("Block") && !DR.IsNull("Block")) Rec.Blocked = Convert.ToBoolean(DR["Block"]);
                if (DS.Tables[0].Columns.Contains("RowSN") && !DR.IsNull("RowSN")) Rec.RowSN = (int)DR["RowSN"];
                if (DS.Tables[0].Columns.Contains("BomID") && !DR.IsNull("BomID")) Rec.BomID = (int)DR["BomID"];
                Complect.Add(Rec);
            }
            ClassLog.WriteEx("ComplectLoadByBOM (Rows = " + DS.Tables[0].Rows.Count.ToString()  +") Loaded");
            return true;
        }

        /// <summary>
        /// Lists where a component is used: one row per Complect entry, carrying the owning
        /// product's ID, name, description and project, plus the position, quantity, BOM ID and BOM
        /// Mod. Recs is appended to, not cleared. OnlyActive keeps only rows whose BOM has State
        /// equal to 2.
        /// </summary>
        public override bool ComplectLoadByComponent(int ComponentID, bool OnlyActive, List<ClassApplicability> Recs)
        {
            if (Connection.State != ConnectionState.Open) return false;
            // Mod is quoted with backticks because MOD is a reserved word in MySQL.
            string Sql = "SELECT Complect.Position, Complect.Num, Complect.BomID, Product.*, Bom.`Mod` FROM Complect LEFT JOIN Product ON (Complect.Product = Product.ID) LEFT JOIN Bom ON (Complect.BomID = Bom.ID) WHERE Component = @ComponentID";
            if (OnlyActive) Sql += " AND Bom.State = 2";
            Sql += " ORDER BY Product.Name";

            MySqlCommand Comm = new MySqlCommand(Sql, Connection);
            Comm.Parameters.AddWithValue("@ComponentID", ComponentID);
            Adapter.SelectCommand = Comm;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            int SN = 0;
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                SN++;
                ClassApplicability Rec = new ClassApplicability();
                Rec.SN = SN;
                // ID and Name come from Product.*, because the Complect columns are selected by
                // name and include no ID.
                Rec.Product.ID = (int)DR["ID"];
                Rec.Product.Name = (string)DR["Name"];
                if (!DR.IsNull("Description")) Rec.Product.Description = (string)DR["Description"];
                if (!DR.IsNull("Project")) Rec.Product.Project = (string)DR["Project"];
                if (!DR.IsNull("Position")) Rec.Position = (string)DR["Position"];
                Rec.Qty = System.Convert.ToDecimal(DR["Num"]);
                if (!DR.IsNull("BomID")) Rec.BomID = (int)DR["BomID"];
                if (!DR.IsNull("Mod")) Rec.BomMod = (int)DR["Mod"];
                Recs.Add(Rec);
            }
            return true;
        }

        /// <summary>
        /// One row per component: X is the number of component list rows using it, and Y is the
        /// summed Num, kept as a decimal.
        /// </summary>
        public override bool ComplectLoadAll(ClassList<ClassRecPrim> Recs)
        {
            Recs.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            MySqlCommand Comm = new MySqlCommand("SELECT COUNT(Complect.Product) AS X, SUM(Complect.Num) AS Y, Component.ID AS c_id, Component.Name AS c_name, Body.ID AS b_id, Body.Name AS b_name, Unit.Symbol AS u_sym FROM Complect LEFT JOIN Component ON (Complect.Component = Component.ID) LEFT JOIN Body ON (Component.Body = Body.ID) LEFT JOIN Unit ON (Component.UnitID = Unit.ID) GROUP BY Component.ID, Component.Name, Body.ID, Body.Name, Unit.Symbol ORDER BY Component.Name", Connection);
            Adapter.SelectCommand = Comm;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            int SN = 0;
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                SN++;
                ClassRecPrim Rec = new ClassRecPrim();
                Rec.SN = SN;
                if (!DR.IsNull("c_id")) Rec.Comp.ID = (int)DR["c_id"];
                if (!DR.IsNull("c_name")) Rec.Comp.Name = (string)DR["c_name"];                
                if (!DR.IsNull("b_id")) Rec.Comp.Body.ID = (int)DR["b_id"];
                if (!DR.IsNull("b_name")) Rec.Comp.Body.Name = (string)DR["b_name"];
                Rec.Products = System.Convert.ToInt32(DR["X"]);
                Rec.Count = System.Convert.ToDecimal(DR["Y"]);
                if (!DR.IsNull("u_sym")) Rec.sUnit = (string)DR["u_sym"];
                Recs.Add(Rec);
            }
            return true;
        }

       
        public override int ComplectAdd(ClassBOM obj)
        {
            string Position1 = "";
            string Position2 = "";
            if (obj.Position.Length <= 255)
            {
                Position1 = obj.Position;
            }
            else
            {
                Position1 = obj.Position.Substring(0, 255);
                Position2 = obj.Position.Substring(255);
            }
            MySqlCommand Comm = new MySqlCommand("INSERT INTO Complect (Product, Component, Position, PositionEx, Num, Note, Block, RowSN, BomID) VALUES (@Product, @Component, @Position, @PositionEx, @Num, @Note, @Block, @RowSN, @BomID)", Connection);
            Comm.Parameters.AddWithValue("@Product", obj.Product);
            Comm.Parameters.AddWithValue("@Component", obj.Comp.ID);
            Comm.Parameters.AddWithValue("@Position", Position1);
            Comm.Parameters.AddWithValue("@PositionEx", Position2);
            Comm.Parameters.AddWithValue("@Num", obj.Num);
            Comm.Parameters.AddWithValue("@Note", obj.Note);
            Comm.Parameters.AddWithValue("@Block", obj.Blocked);
            if (obj.RowSN != 0)
                Comm.Parameters.AddWithValue("@RowSN", obj.RowSN);
            else
                Comm.Parameters.AddWithValue("@RowSN", DBNull.Value);
            Comm.Parameters.AddWithValue("@BomID", obj.BomID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Comm.CommandText = "SELECT @@IDENTITY";
            object Obj = Comm.ExecuteScalar();
            if (Obj == DBNull.Value) return 0;
            return System.Convert.ToInt32(Obj);
        }

        /// <summary>
        /// Updates the component, position (split at 255 characters as in ComplectAdd), quantity,
        /// note and Block flag of the row with obj.ID. Product, RowSN and BomID are left unchanged;
        /// ComplectEditSN handles RowSN.
        /// </summary>
        public override bool ComplectEdit(ClassBOM obj)
        {
            string Position1 = "";
            string Position2 = "";
            if (obj.Position.Length <= 255)
            {
                Position1 = obj.Position;
            }
            else
            {
                Position1 = obj.Position.Substring(0, 255);
                Position2 = obj.Position.Substring(255);
            }
            MySqlCommand Comm = new MySqlCommand("UPDATE Complect SET Component = @Component, Position = @Position, PositionEx = @PositionEx, Num = @Num, Note = @Note, Block = @Block WHERE ID = @ID", Connection);
            Comm.Parameters.AddWithValue("@Component", obj.Comp.ID);
            Comm.Parameters.AddWithValue("@Position", Position1);
            Comm.Parameters.AddWithValue("@PositionEx", Position2);
            Comm.Parameters.AddWithValue("@Num", obj.Num);
            Comm.Parameters.AddWithValue("@Note", obj.Note);
            Comm.Parameters.AddWithValue("@Block", obj.Blocked);
            Comm.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes only the row order number stored in obj.RowSN.
        /// </summary>
        public override bool ComplectEditSN(ClassBOM obj)
        {
            MySqlCommand Comm = new MySqlCommand("UPDATE Complect SET RowSN = @RowSN WHERE ID = @ID", Connection);
            Comm.Parameters.AddWithValue("@RowSN", obj.RowSN);
            Comm.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves a row to position newRowSN inside its BOM. First every row of that BOM at or after
        /// newRowSN is shifted up by one, then this row gets newRowSN. For example, with rows
        /// numbered 1 to 4, moving the row at 4 to 2 shifts 2, 3 and 4 to 3, 4 and 5, then sets the
        /// moved row to 2, giving 1 to 4 again. The old slot is not closed up, so numbers can gain
        /// gaps while the order stays correct. The two updates are not in a transaction, and a
        /// failure in the second leaves the shift in place.
        /// </summary>
        public override bool ComplectEditSN(ClassBOM obj, int newRowSN)
        {
            MySqlCommand Comm = new MySqlCommand("UPDATE Complect SET RowSN = RowSN + 1 WHERE BomID = @BomID AND RowSN >= @RowSN", Connection);
            Comm.Parameters.AddWithValue("@BomID", obj.BomID);
            Comm.Parameters.AddWithValue("@RowSN", newRowSN);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            Comm = new MySqlCommand("UPDATE Complect SET RowSN = @RowSN WHERE ID = @ID", Connection);
            Comm.Parameters.AddWithValue("@RowSN", newRowSN);
            Comm.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes every component-list row inside the shared Transaction, which lets ProductsDel
        /// roll it back.
        /// </summary>
        public override bool ComplectsDel()
        {
            MySqlCommand Comm = new MySqlCommand("DELETE FROM Complect", Connection);
            Comm.Transaction = Transaction;
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes all component-list rows of one product inside the shared Transaction, as used by
        /// ProductDel.
        /// </summary>
        public override bool ComplectsDelByProduct(int ProductID)
        {
            MySqlCommand Comm = new MySqlCommand("DELETE FROM Complect WHERE Product = @ProductID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@ProductID", ProductID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes all rows of one BOM inside the shared Transaction, so a caller's rollback can
        /// undo it.
        /// </summary>
        public override bool ComplectsDelByBOM(int BomID)
        {
            MySqlCommand Comm = new MySqlCommand("DELETE FROM Complect WHERE BomID = @BomID", Connection);
            Comm.Transaction = Transaction;
            Comm.Parameters.AddWithValue("@BomID", BomID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes a single component-list row by ID. The command is not attached to the shared
        /// Transaction.
        /// </summary>
        public override bool ComplectDel(int ID)
        {
            MySqlCommand Comm = new MySqlCommand("DELETE FROM Complect WHERE ID = @ID", Connection);
            Comm.Parameters.AddWithValue("@ID", ID);
            try
            {
                Comm.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
