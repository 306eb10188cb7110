/*
 * Reads and writes components, comments and products for a PostgreSQL database through the shared
 * Connection, Adapter and Transaction members of this partial class. Each method builds a
 * parameterized NpgsqlCommand, runs it, and turns the outcome into a bool, an ID or filled
 * objects; most writes catch the exception and return false or 0. Object IDs of 0 mean "no
 * reference" and are written as SQL NULL. Product reads share ProductRowLoad, so the two list
 * loaders, the by-ID loader and the tree builder fill ClassProduct the same way. Multi-step
 * product deletions run inside Transaction and are rolled back as a whole when any step fails.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using System.Collections.Generic;
using NpgsqlTypes;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        /// <summary>
        /// Overwrites every editable column of the Component row whose ID equals obj.ID and returns
        /// false after logging the exception message when the update throws. Each optional
        /// reference (body, manufacturer, store, unit, status, symbol, user, SParID) is written as
        /// NULL when its ID is 0, so a component with Body.ID 0 gets Body = NULL rather than a
        /// reference to row 0.
        /// </summary>
        public override bool ComponentEdit(ClassComponent obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand(@"UPDATE Component SET ""Group"" = @Group, Name = @Name, Body = @Body, Manufact = @Manufact, Store = @Store, Description = @Description, PriceMethod = @PriceMethod, PriceValue = @PriceValue, PartNumber = @PartNumber, Code = @Code, MinQty = @MinQty, Multiple = @Multiple, UnitID = @UnitID, DataSheet = @DataSheet, StatusID = @StatusID, SymbolID = @SymbolID, DT = @DT, UserID = @UserID, Val0 = @Val0, Val1 = @Val1, Val2 = @Val2, Val3 = @Val3, Val4 = @Val4, Val5 = @Val5, SParID = @SParID, Marking = @Marking, BOMSection = @BOMSection, QRCode = @QRCode, Margin = @Margin, URL = @URL, Hidden = @Hidden WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@Group", obj.Group.ID);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            if (obj.Body.ID != 0) Command.Parameters.AddWithValue("@Body", obj.Body.ID);
            else Command.Parameters.AddWithValue("@Body", DBNull.Value);
            if (obj.ManufacturerID != 0) Command.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            else Command.Parameters.AddWithValue("@Manufact", DBNull.Value);
            if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@Store", obj.Store.ID);
            else Command.Parameters.AddWithValue("@Store", DBNull.Value);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            // Enum values are stored as their integer values.
            Command.Parameters.AddWithValue("@PriceMethod", (int)obj.PriceMethod);
            Command.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
            Command.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@MinQty", obj.MinQty);
            Command.Parameters.AddWithValue("@Multiple", obj.Multiple);
            if (obj.Unit.ID != 0) Command.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
            else Command.Parameters.AddWithValue("@UnitID", DBNull.Value);
            Command.Parameters.AddWithValue("@DataSheet", obj.DataSheet);
            if (obj.Status.ID != 0) Command.Parameters.AddWithValue("@StatusID", obj.Status.ID);
            else Command.Parameters.AddWithValue("@StatusID", DBNull.Value);
            if (obj.Symbol.ID != 0) Command.Parameters.AddWithValue("@SymbolID", obj.Symbol.ID);
            else Command.Parameters.AddWithValue("@SymbolID", DBNull.Value);
            // The edit timestamp comes from the local clock at save time, not from the object.
            Command.Parameters.AddWithValue("@DT", DateTime.Now);
            if (obj.User.ID != 0) Command.Parameters.AddWithValue("@UserID", obj.User.ID);
            else Command.Parameters.AddWithValue("@UserID", DBNull.Value);
            Command.Parameters.AddWithValue("@Val0", obj.Val0);
            Command.Parameters.AddWithValue("@Val1", obj.Val1);
            Command.Parameters.AddWithValue("@Val2", obj.Val2);
            Command.Parameters.AddWithValue("@Val3", obj.Val3);
            Command.Parameters.AddWithValue("@Val4", obj.Val4);
            Command.Parameters.AddWithValue("@Val5", obj.Val5);
            if (obj.SParID != 0) Command.Parameters.AddWithValue("@SParID", obj.SParID);
            else Command.Parameters.AddWithValue("@SParID", DBNull.Value);
            Command.Parameters.AddWithValue("@Marking", obj.Marking);
            Command.Parameters.AddWithValue("@BOMSection", (int)obj.BOMSection);
            Command.Parameters.AddWithValue("@QRCode", obj.QRCode);
            Command.Parameters.AddWithValue("@Margin", obj.Margin);
            Command.Parameters.AddWithValue("@URL", obj.URL);
            Command.Parameters.AddWithValue("@Hidden", obj.Hidden);
            // ID is only used in the WHERE clause; an ID with no matching row updates nothing and
            // still returns true.
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch (Exception Ex)
            {
                ClassLog.WriteEx(Ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every row from Component with no WHERE clause; any exception is swallowed and
        /// reported as false.
        /// </summary>
        public override bool ComponentsDel()
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Component", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Deletes one component by primary key and logs the exception text with a method prefix on
        /// failure.
        /// </summary>
        public override bool ComponentDel(int ID)
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Component WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch (Exception Ex) { ClassLog.WriteEx("ComponentDel Exception " + Ex.Message); return false; }
            return true;
        }
        /// <summary>
        /// Reports whether another component (a different ID) has the same name, manufacturer and
        /// body, so an edited record can be checked against all others while ignoring itself. True
        /// means at least one such row exists.
        /// </summary>
        public override bool ComponentFind(ClassComponent obj)
        {
            // The joined manufacturer and body names are selected, but only the row count is read.
            NpgsqlCommand Command = new NpgsqlCommand("SELECT c.*, Manufact.Name AS mname, Body.Name AS bname FROM Component AS c LEFT JOIN Manufact ON (c.Manufact = Manufact.ID) LEFT JOIN Body ON (c.Body = Body.ID) WHERE c.ID <> @ID AND c.Name = @Name AND c.Manufact = @Manufact AND c.Body = @Body", Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            Command.Parameters.AddWithValue("@Body", obj.Body.ID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0) return false;
            return true;
        }
        /// <summary>
        /// Returns the ID of the first component with exactly this name, or 0 when the scalar comes
        /// back as DBNull.
        /// </summary>
        public override int ComponentFindIDByName(string Name)
        {
            int id = 0;
            NpgsqlCommand Command = new NpgsqlCommand("SELECT ID FROM Component WHERE Name = @Name LIMIT 1", Connection);
            Command.Parameters.AddWithValue("@Name", Name);
            object o = Command.ExecuteScalar();
            if (o != DBNull.Value)
            {
                id = Convert.ToInt32(o);
            }
            return id;
        }
        /// <summary>
        /// Looks up a component by Code, skipping the row whose ID is ExcludeID. With the default
        /// ExcludeID of 0 the filter ID &lt;&gt; 0 leaves every row in play; passing the edited
        /// component's own ID lets the caller detect a code that is already taken by another row.
        /// </summary>
        public override int ComponentFindIDByCode(string Code, int ExcludeID = 0)
        {
            NpgsqlCommand Command = new NpgsqlCommand("SELECT ID FROM Component WHERE ID <> @ID AND Code = @Code LIMIT 1", Connection);
            Command.Parameters.AddWithValue("@ID", ExcludeID);
            Command.Parameters.AddWithValue("@Code", Code);
            object o = Command.ExecuteScalar();
            if (o == DBNull.Value) return 0;
            return Convert.ToInt32(o);
        }
        /// <summary>
        /// Loads the raw photo bytes into Img. A NULL Photo column sets Img to null and still
        /// returns true, so true means the query ran, not that a photo exists.
        /// </summary>
        public override bool ComponentPhotoLoad(int ID, ref byte[] Img)
        {
            NpgsqlCommand Command = new NpgsqlCommand("SELECT Photo FROM Component WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                object o = Command.ExecuteScalar();
                if (o == DBNull.Value) Img = null;
                else Img = (byte[])o;
            }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Writes or clears a component photo; a null Img stores SQL NULL.
        /// </summary>
        public override bool ComponentPhotoSave(int ID, byte[] Img)
        {
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Component SET Photo = @Img WHERE ID = @ID", Connection);
            // The parameter is typed as bytea up front so that a DBNull value still reaches the
            // server with a column type.
            Command.Parameters.Add("@Img", NpgsqlDbType.Bytea);
            if (Img != null) Command.Parameters["@Img"].Value = Img;
            else Command.Parameters["@Img"].Value = DBNull.Value;
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Replaces the contents of Comments with every row of the Comment table. The list is
        /// cleared first, so an empty table leaves it empty and returns false.
        /// </summary>
        public override bool CommentsLoad(List<ClassComment> Comments)
        {
            Comments.Clear();
            NpgsqlCommand Command = new NpgsqlCommand("SELECT * FROM Comment", Connection);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0) return false;
            foreach (DataRow iRow in DS.Tables[0].Rows)
            {
                ClassComment Comment = new ClassComment();
                // Direct casts expect non-NULL ID, CompID, UserID and Note values in each row.
                Comment.ID = (int)iRow["ID"];
                Comment.CompID = (int)iRow["CompID"];
                Comment.UserID = (int)iRow["UserID"];
                Comment.Note = (string)iRow["Note"];
                Comments.Add(Comment);
            }
            return true;
        }
        /// <summary>
        /// Fetches the active user's comment on one component. The outputs start as 0 and an empty
        /// string so they are set even when nothing matches (return false); if several rows match,
        /// the last one read wins.
        /// </summary>
        public override bool CommentLoad(int CompID, out int ID, out string Note)
        {
            ID = 0;
            Note = "";
            NpgsqlCommand Command = new NpgsqlCommand("SELECT * FROM Comment WHERE CompID = @CompID AND UserID = @UserID", Connection);
            Command.Parameters.AddWithValue("@CompID", CompID);
            // The filter uses the user currently logged into the application, not a parameter.
            Command.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0) return false;
            foreach (DataRow iRow in DS.Tables[0].Rows)
            {
                ID = (int)iRow["ID"];
                Note = (string)iRow["Note"];
            }
            return true;
        }
        /// <summary>
        /// Inserts a comment and returns its new ID, or 0 when the insert fails. A UserID of 0 (the
        /// default) is replaced by the active user's ID.
        /// </summary>
        public override int CommentAdd(int CompID, string Note, int UserID = 0)
        {
            if (UserID == 0) UserID = FormMain.DBase.Users.ActiveUser.ID;
            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Comment (CompID, UserID, Note) VALUES (@CompID, @UserID, @Note)", Connection);
            Command.Parameters.AddWithValue("@CompID", CompID);
            Command.Parameters.AddWithValue("@UserID", UserID);
            Command.Parameters.AddWithValue("@Note", Note);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            // The same command object is reused to ask PostgreSQL for LASTVAL(), the value most
            // recently drawn from a sequence in this session, which is the new row's ID when the
            // insert took its key from a sequence.
            Command.CommandText = "SELECT LASTVAL()";
            object o = Command.ExecuteScalar();
            if (o == DBNull.Value) return 0;
            return Convert.ToInt32(o);
        }
        /// <summary>
        /// Replaces the text of one comment identified by its own ID.
        /// </summary>
        public override bool CommentEdit(int ID, string Note)
        {
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Comment SET Note = @Note WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@Note", Note);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Deletes all comments on a component from every user, not only the active user's.
        /// </summary>
        public override bool CommentDel(int CompID)
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Comment WHERE CompID = @CompID", Connection);
            Command.Parameters.AddWithValue("@CompID", CompID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Empties the Comment table.
        /// </summary>
        public override bool CommentsDel()
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Comment", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Finds a product with this name other than ExcludeID, returning its ID or 0; used the
        /// same way as the component code lookup for duplicate-name checks.
        /// </summary>
        public override int ProductFindIDByName(string Name, int ExcludeID = 0)
        {
            NpgsqlCommand Command = new NpgsqlCommand("SELECT ID FROM Product WHERE ID <> @ID AND Name = @Name LIMIT 1", Connection);
            Command.Parameters.AddWithValue("@ID", ExcludeID);
            Command.Parameters.AddWithValue("@Name", Name);
            object o = Command.ExecuteScalar();
            if (o == DBNull.Value) return 0;
            return Convert.ToInt32(o);
        }
        /// <summary>
        /// Rebuilds the _Products tree from scratch. The tree and count are reset before the
        /// connection check, so a closed connection leaves an empty tree and returns false.
        /// </summary>
        public override bool ProductsLoad()
        {
            _Products.Node.Nodes.Clear();
            _Products.Count = 0;
            if (Connection.State != ConnectionState.Open) return false;
            // Parent 0 marks root products, so the recursion starts from the top level.
            ProductLoad(_Products.Node, 0);
            return true;
        }
        /// <summary>
        /// Fills a flat list of all products sorted by name, with group, material and provider
        /// names joined in, plus the summed Goods quantity and the name and description of the
        /// referenced detail product taken from subqueries.
        /// </summary>
        public override bool ProductsLoad(ClassList<ClassProduct> Products, bool WithImage = false)
        {
            Products.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            NpgsqlCommand Command = new NpgsqlCommand(@"SELECT Product.*, Groups.Name AS g_name, Component.Name AS c_name, Providers.Name AS p_name, (SELECT SUM(Qty) FROM Goods WHERE Goods.ProductID = Product.ID) AS GoodsQty, (SELECT Name FROM Product AS P1 WHERE P1.ID = Product.DetailID) AS DetailName, (SELECT Description FROM Product AS P1 WHERE P1.ID = Product.DetailID) AS DetailDescription FROM Product LEFT JOIN Groups ON (Product.GroupID = Groups.ID) LEFT JOIN Component ON (Product.MaterialID = Component.ID) LEFT JOIN Providers ON (Product.ProviderID = Providers.ID) ORDER BY Product.Name", Connection);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow iRow in DS.Tables[0].Rows)
            {
                ClassProduct obj = new ClassProduct();
                ProductRowLoad(iRow, obj);
                // Photo bytes are copied only on request, keeping the list light by default.
                if (WithImage && !iRow.IsNull("Photo")) obj.Img.olePhoto = (byte[])iRow["Photo"];
                // GoodsQty is NULL when the product has no Goods rows, so the field is left
                // untouched in that case.
                if (!iRow.IsNull("GoodsQty")) obj.GoodsQty = Convert.ToInt32(iRow["GoodsQty"]);
                // Gives each product a 1-based position in name order: the first row gets 1, the
                // fifth gets 5.
                obj.SN = Products.Count + 1;
                Products.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// Adds one TreeNode under ParentNode for each product whose Parent equals ParentID, then
        /// recurses into each new node with that product's ID, building the tree depth-first with
        /// children sorted by name. Every added node increments _Products.Count.
        /// </summary>
        private void ProductLoad(TreeNode ParentNode, int ParentID)
        {
            NpgsqlCommand Command = new NpgsqlCommand("SELECT * FROM Product WHERE Parent = @Parent ORDER BY Name", Connection);
            Command.Parameters.AddWithValue("@Parent", ParentID);
            // The recursive call below replaces Adapter.SelectCommand, which does not disturb this
            // level because its rows are already copied into DS.
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow iRow in DS.Tables[0].Rows)
            {
                ClassProduct obj = new ClassProduct();
                ProductRowLoad(iRow, obj);
                // Tree products always carry their photo.
                if (!iRow.IsNull("Photo")) obj.Img.olePhoto = (byte[])iRow["Photo"];
                TreeNode Node = new TreeNode();
                // Node names are "z" followed by the product ID, e.g. ID 15 gives "z15", so a node
                // can be found by key; the "z" image key selects the icon.
                Node.Name = "z" + obj.ID;
                Node.Text = obj.Name;
                Node.Tag = obj;
                Node.ImageKey = "z";
                Node.SelectedImageKey = "z";
                ParentNode.Nodes.Add(Node);
                _Products.Count++;
                ProductLoad(Node, obj.ID);
            }
        }
        /// <summary>
        /// Fills an existing ClassProduct from the row with ProductID, returning false and leaving
        /// obj untouched when no row matches. The command is attached to the current Transaction so
        /// it can run while one is open on the connection.
        /// </summary>
        public override bool ProductLoadByID(int ProductID, ClassProduct obj, bool WithImage = false)
        {
            NpgsqlCommand Command = new NpgsqlCommand(@"SELECT Product.*, Component.Name AS c_name, Groups.Name AS g_name, Providers.Name AS p_name FROM Product LEFT JOIN Component ON (Product.MaterialID = Component.ID) LEFT JOIN Groups ON (Product.GroupID = Groups.ID) LEFT JOIN Providers ON (Product.ProviderID = Providers.ID) WHERE Product.ID = @ProductID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0) return false;
            foreach (DataRow iRow in DS.Tables[0].Rows)
            {
                ProductRowLoad(iRow, obj);
                if (WithImage && !iRow.IsNull("Photo")) obj.Img.olePhoto = (byte[])iRow["Photo"];
            }
            return true;
        }
        /// <summary>
        /// Copies one product row into obj. Nullable columns are checked so that NULL leaves the
        /// object's current value in place, and ID and Parent are required. The joined name columns
        /// (g_name, c_name, p_name, DetailName, DetailDescription) are read only when the query
        /// produced them: ProductLoad selects only Product columns, and ProductLoadByID has no
        /// detail columns.
        /// </summary>
        private void ProductRowLoad(DataRow iRow, ClassProduct obj)
        {
            obj.ID = (int)iRow["ID"];
            obj.Parent = (int)iRow["Parent"];
            if (!iRow.IsNull("Name")) obj.Name = (string)iRow["Name"];
            if (!iRow.IsNull("Description")) obj.Description = (string)iRow["Description"];
            if (!iRow.IsNull("Plan")) obj.Plan = (int)iRow["Plan"];
            if (!iRow.IsNull("PlateX")) obj.PlateX = (int)iRow["PlateX"];
            if (!iRow.IsNull("PlateY")) obj.PlateY = (int)iRow["PlateY"];
            if (!iRow.IsNull("Height")) obj.Height = (int)iRow["Height"];
            if (!iRow.IsNull("Project")) obj.Project = (string)iRow["Project"];
            if (!iRow.IsNull("PartNumber")) obj.PartNumber = (string)iRow["PartNumber"];
            if (!iRow.IsNull("Annex")) obj.Annex = (string)iRow["Annex"];
            // Convert accepts whatever numeric type the column returns, whereas the plain casts
            // elsewhere need the exact stored type, such as integer for int fields and numeric for
            // decimal fields.
            if (!iRow.IsNull("Price")) obj.Price = Convert.ToSingle(iRow["Price"]);
            if (!iRow.IsNull("Duration")) obj.Duration = (int)iRow["Duration"];
            if (!iRow.IsNull("AssemblyTime")) obj.AssemblyTime = (int)iRow["AssemblyTime"];
            if (!iRow.IsNull("Weight")) obj.Weight = (decimal)iRow["Weight"];
            if (!iRow.IsNull("Note")) obj.Note = (string)iRow["Note"];
            if (!iRow.IsNull("Prefix")) obj.Prefix = (string)iRow["Prefix"];
            if (!iRow.IsNull("SNLen")) obj.SNLen = (int)iRow["SNLen"];
            if (!iRow.IsNull("Qty")) obj.Qty = (int)iRow["Qty"];
            if (!iRow.IsNull("GroupID")) obj.Group.ID = (int)iRow["GroupID"];
            // Enum fields are stored as integers and cast back to their enum types.
            if (!iRow.IsNull("Kind")) obj.Kind = (ClassProduct.eKind)iRow["Kind"];
            if (!iRow.IsNull("Goods")) obj.KindGoods = (ClassProduct.eGoods)iRow["Goods"];
            if (!iRow.IsNull("Own")) obj.KindOwn = (ClassProduct.eOwn)iRow["Own"];
            if (!iRow.IsNull("Blank")) obj.Blank = (ClassProduct.eBlank)iRow["Blank"];
            if (!iRow.IsNull("MaterialID")) obj.Material.ID = (int)iRow["MaterialID"];
            if (!iRow.IsNull("MaterialQty")) obj.MaterialQty = (decimal)iRow["MaterialQty"];
            if (!iRow.IsNull("DetailID")) obj.Detail.ID = (int)iRow["DetailID"];
            if ((iRow.Table.Columns.Contains("g_name")) && (!iRow.IsNull("g_name"))) obj.Group.Name = (string)iRow["g_name"];
            if ((iRow.Table.Columns.Contains("c_name")) && (!iRow.IsNull("c_name"))) obj.Material.Name = (string)iRow["c_name"];
            if ((iRow.Table.Columns.Contains("DetailName")) && (!iRow.IsNull("DetailName"))) obj.Detail.Name = (string)iRow["DetailName"];
            if ((iRow.Table.Columns.Contains("DetailDescription")) && (!iRow.IsNull("DetailDescription"))) obj.Detail.Description = (string)iRow["DetailDescription"];
            if (!iRow.IsNull("Warranty")) obj.Warranty = (int)iRow["Warranty"];
            if (!iRow.IsNull("ProviderID")) obj.Provider.ID = (int)iRow["ProviderID"];
            if ((iRow.Table.Columns.Contains("p_name")) && (!iRow.IsNull("p_name"))) obj.Provider.Name = (string)iRow["p_name"];
            if (!iRow.IsNull("QRCode")) obj.QRCode = (string)iRow["QRCode"];
            if (!iRow.IsNull("NeedSN")) obj.NeedSN = (int)iRow["NeedSN"];
            // Convert allows the flag to be stored as either a boolean or a number.
            if (!iRow.IsNull("Hidden")) obj.Hidden = Convert.ToBoolean(iRow["Hidden"]);
        }
        /// <summary>
        /// Inserts a product with the shared parameter set and returns the new ID via LASTVAL(), or
        /// 0 if the insert throws.
        /// </summary>
        public override int ProductAdd(ClassProduct obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand(@"INSERT INTO Product (Parent, Name, Description, Plan, PlateX, PlateY, Project, Height, Qty, Annex, Price, Duration, AssemblyTime, Weight, Note, Prefix, SNLen, GroupID, Kind, Goods, Own, Blank, MaterialID, MaterialQty, DetailID, Warranty, ProviderID, QRCode, NeedSN, Hidden, PartNumber) VALUES (@Parent, @Name, @Description, @Plan, @PlateX, @PlateY, @Project, @Height, @Qty, @Annex, @Price, @Duration, @AssemblyTime, @Weight, @Note, @Prefix, @SNLen, @GroupID, @Kind, @Goods, @Own, @Blank, @MaterialID, @MaterialQty, @DetailID, @Warranty, @ProviderID, @QRCode, @NeedSN, @Hidden, @PartNumber)", Connection);
            ProductCommandParamsAdd(Command, obj);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            Command.CommandText = "SELECT LASTVAL()";
            object o = Command.ExecuteScalar();
            if (o == DBNull.Value) return 0;
            return Convert.ToInt32(o);
        }
        public override bool ProductEdit(ClassProduct obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand(@"UPDATE Product SET Parent = @Parent, Name = @Name, Description = @Description, Plan = @Plan, PlateX = @PlateX, PlateY = @PlateY, Project = @Project, Height = @Height, Qty = @Qty, Annex = @Annex, Price = @Price, Duration = @Duration, AssemblyTime = @AssemblyTime, Weight = @Weight, Note = @Note, Prefix = @Prefix, SNLen = @SNLen, GroupID = @GroupID, Kind = @Kind, Goods = @Goods, Own = @Own, Blank = @Blank, MaterialID = @MaterialID, MaterialQty = @MaterialQty, DetailID = @DetailID, Warranty = @Warranty, ProviderID = @ProviderID, QRCode = @QRCode, NeedSN = @NeedSN, Hidden = @Hidden, PartNumber = @PartNumber WHERE ID = @ID", Connection);
            ProductCommandParamsAdd(Command, obj);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Binds the column values used by both ProductAdd and ProductEdit, so the two SQL
        /// statements must use these exact parameter names. Group, material, detail and provider
        /// references with ID 0 become NULL, and enums are sent as integers.
        /// </summary>
        private void ProductCommandParamsAdd(NpgsqlCommand Command, ClassProduct obj)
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
        /// Deletes all products in one transaction: complects first, then every Doc reference to a
        /// product is set to NULL, then the Product table is emptied. Any failing step rolls
        /// everything back and returns false. After the commit the in-memory tree is rebuilt, and
        /// the result depends on that reload.
        /// </summary>
        public override bool ProductsDel()
        {
            Transaction = Connection.BeginTransaction();
            if (!ComplectsDel())
            {
                Transaction.Rollback();
                return false;
            }
            // Without a WHERE clause this clears the product link on every document.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Doc SET Product = @Product", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Product", DBNull.Value);
            try { Command.ExecuteNonQuery(); }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Command = new NpgsqlCommand("DELETE FROM Product", Connection);
            Command.Transaction = Transaction;
            try { Command.ExecuteNonQuery(); }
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
        /// Deletes one product in one transaction, in this order: its Kits rows, the product link
        /// on referencing Doc rows (set to NULL), its complects, then the product row itself. A
        /// failure at any step rolls back and returns false. The in-memory tree is not reloaded
        /// here.
        /// </summary>
        public override bool ProductDel(int ID)
        {
            Transaction = Connection.BeginTransaction();
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Kits WHERE Product = @ProductID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", ID);
            try { Command.ExecuteNonQuery(); }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Command = new NpgsqlCommand("UPDATE Doc SET Product = @Product WHERE Product = @ProductID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Product", DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            if (!ComplectsDelByProduct(ID)) { Transaction.Rollback(); return false; }
            Command = new NpgsqlCommand("DELETE FROM Product WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Stores or clears a product photo in the same way as ComponentPhotoSave, with a typed
        /// bytea parameter so a null image is written as SQL NULL.
        /// </summary>
        public override bool ProductPhotoSave(int ID, byte[] Img)
        {
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Product SET Photo = @Img WHERE ID = @ID", Connection);
            Command.Parameters.Add("@Img", NpgsqlDbType.Bytea);
            if (Img != null) Command.Parameters["@Img"].Value = Img;
            else Command.Parameters["@Img"].Value = DBNull.Value;
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
    }
}
