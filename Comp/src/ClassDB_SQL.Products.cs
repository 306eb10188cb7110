/*
 * Reads and writes component photos and comments, products, and product structure rows in an SQL
 * Server database through ADO.NET, as one part of ClassDB_SQL. Each query is an SqlCommand on the
 * shared Connection. Reads fill a fresh DataSet through the shared Adapter, and ProductRowLoad
 * turns each Product row into a ClassProduct for the tree, list and single-record loaders. Inserts
 * return the new key by running SELECT @@IDENTITY on the same command. Multi-step deletes open the
 * shared Transaction field and roll it back on the first failed step. Writes catch exceptions and
 * report failure as false or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;


namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        #region Компоненты

        /// <summary>
        /// Returns the ID of a component whose Name matches exactly, or 0. With no matching row
        /// ExecuteScalar yields null, which is not DBNull.Value, so the value goes to
        /// Convert.ToInt32, which turns null into 0; a match such as 42 comes back as 42. Database
        /// errors propagate, since nothing here catches them.
        /// </summary>
        public override int ComponentFindIDByName(string Name)
        {
            // 0 is the "not found" result, as in the other finders in this file.
            int CompID = 0;
            SqlCommand Command = new SqlCommand("SELECT TOP 1 [ID] FROM [Component] WHERE [Name] = @Name", Connection);
            Command.Parameters.AddWithValue("@Name", Name);
            object Res = Command.ExecuteScalar();
            if (Res != DBNull.Value)
            { CompID = Convert.ToInt32(Res); }
            return CompID;
        }

        /// <summary>
        /// Looks up a component by Code, skipping the row whose ID equals ExcludeID, so an edit can
        /// check that no other record already uses a code. With ExcludeID 0, only a row whose ID is
        /// 0 is skipped.
        /// </summary>
        public override int ComponentFindIDByCode(string Code, int ExcludeID = 0)
        {
            SqlCommand Command = new SqlCommand("SELECT TOP 1 [ID] FROM [Component] WHERE [ID] <> @ID AND [Code] = @Code", Connection);
            Command.Parameters.AddWithValue("@ID", ExcludeID);
            Command.Parameters.AddWithValue("@Code", Code);
            object Result = Command.ExecuteScalar();
            // With no row, ExecuteScalar returns null rather than DBNull.Value, so the else branch
            // runs and Convert.ToInt32(null) gives 0; either way, no match yields 0.
            if (Result == DBNull.Value)
            { return 0; }
            else
            { return Convert.ToInt32(Result); }
        }

        /// <summary>
        /// Reads one component's Photo blob into Img. Img becomes null both when the column is NULL
        /// and when no row has that ID, because ExecuteScalar then returns null and casting null to
        /// byte[] keeps it null; the result is still true. Only an exception gives false, and then
        /// Img keeps what the caller passed in.
        /// </summary>
        public override bool ComponentPhotoLoad(int ID, ref byte[] Img)
        {
            SqlCommand Command = new SqlCommand("SELECT [Photo] FROM Component WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                object Result = Command.ExecuteScalar();
                if (Result == DBNull.Value)
                { Img = null; }
                else
                { Img = (byte[])Result; }
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>
        /// Writes or clears a component's photo. It returns false only on an exception and true
        /// even when no row has that ID, since the affected-row count is not checked.
        /// </summary>
        public override bool ComponentPhotoSave(int ID, byte[] Img)
        {
            SqlCommand Command = new SqlCommand("UPDATE Component SET [Photo] = @Img WHERE [ID] = @ID", Connection);
            // The parameter type is set to VarBinary before any value is assigned, so a null image
            // is written as a binary NULL; adding DBNull.Value through AddWithValue would not give
            // the parameter a binary type.
            Command.Parameters.Add("@Img", System.Data.SqlDbType.VarBinary);
            if (Img != null)
            { Command.Parameters["@Img"].Value = Img; }
            else
            { Command.Parameters["@Img"].Value = DBNull.Value; }
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }
        /// <summary>
        /// Replaces the contents of Comments with every row of the Comment table, for all users.
        /// The list is cleared first, so an empty table leaves it empty and returns false. Each
        /// column is cast directly, so a NULL in ID, CompID, UserID or Note throws
        /// InvalidCastException here.
        /// </summary>
        public override bool CommentsLoad(List<ClassComment> Comments)
        {
            Comments.Clear();
            SqlCommand Command = new SqlCommand("SELECT * FROM [Comment]", Connection);
            // Adapter is a shared field; each loader reassigns its SelectCommand right before
            // Fill, so the command used is the one set just above.
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0) { return false; }
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassComment Comment = new ClassComment();
                Comment.ID = (int)Row["ID"];
                Comment.CompID = (int)Row["CompID"];
                Comment.UserID = (int)Row["UserID"];
                Comment.Note = (string)Row["Note"];
                Comments.Add(Comment);
            }
            return true;
        }

        /// <summary>
        /// Fetches the note the active user left on one component. ID and Note are set to 0 and ""
        /// first, so the out values are defined when nothing matches and false is returned. If
        /// several rows match, the loop leaves the last row's values.
        /// </summary>
        public override bool CommentLoad(int CompID, out int ID, out string Note)
        {
            ID = 0;
            Note = "";
            SqlCommand Command = new SqlCommand("SELECT * FROM [Comment] WHERE [CompID] = @CompID AND [UserID] = @UserID", Connection);
            Command.Parameters.AddWithValue("@CompID", CompID);
            // The user comes from the global FormMain.DBase.Users.ActiveUser, so the result
            // depends on who is logged in, not on a parameter.
            Command.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0) { return false; }
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ID = (int)Row["ID"];
                Note = (string)Row["Note"];
            }
            return true;
        }

        /// <summary>
        /// Inserts a comment and returns its new ID, or 0 if the insert throws. A UserID of 0
        /// stands for the active user: CommentAdd(7, "text") stores the comment under
        /// ActiveUser.ID.
        /// </summary>
        public override int CommentAdd(int CompID, string Note, int UserID = 0)
        {
            if (UserID == 0) { UserID = FormMain.DBase.Users.ActiveUser.ID; }
            SqlCommand Command = new SqlCommand("INSERT INTO Comment ([CompID], [UserID], [Note]) VALUES (@CompID, @UserID, @Note)", Connection);
            Command.Parameters.AddWithValue("@CompID", CompID);
            Command.Parameters.AddWithValue("@UserID", UserID);
            Command.Parameters.AddWithValue("@Note", Note);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return 0; }
            // The same command object is reused for SELECT @@IDENTITY on the same connection,
            // which returns the last identity value created in this session by the insert above.
            // The old parameters stay attached, but the new text does not refer to them.
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            if (Result == DBNull.Value)
            { return 0; }
            else
            { return Convert.ToInt32(Result); }
        }

        /// <summary>
        /// Overwrites only the Note of comment ID. It returns false only when the update throws.
        /// </summary>
        public override bool CommentEdit(int ID, string Note)
        {
            SqlCommand Command = new SqlCommand("UPDATE Comment SET [Note] = @Note WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@Note", Note);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>
        /// Removes the comments of every user on one component, not just the active user's.
        /// </summary>
        public override bool CommentDel(int CompID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM Comment WHERE [CompID] = @CompID", Connection);
            Command.Parameters.AddWithValue("@CompID", CompID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;

        }

        /// <summary>
        /// Empties the Comment table. It returns false only on an exception.
        /// </summary>
        public override bool CommentsDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM Comment", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;

        }

        #endregion


        #region Изделия

        /// <summary>   Поиск изделия по имени. </summary>
        ///
        /// <param name="Name">             (required) Имя изделия для поиска. </param>
        /// <param name="ExcludeID">        (optional) ID изделия который исключается из поиска. </param>
        ///
        /// <returns>   Найденный ID изделия. </returns>

        public override int ProductFindIDByName( string Name, int ExcludeID = 0)
        {
            // ExcludeID lets an edit check a name against all other products. As with the
            // component finders, no row yields null, and Convert.ToInt32(null) returns 0.
            SqlCommand Command = new SqlCommand("SELECT TOP 1 [ID] FROM [Product] WHERE [ID] <> @ID AND [Name] = @Name", Connection);
            Command.Parameters.AddWithValue("@ID", ExcludeID);
            Command.Parameters.AddWithValue("@Name", Name);
            object ProductID = Command.ExecuteScalar();
            if (ProductID == DBNull.Value)
            { return 0; }
            else
            { return Convert.ToInt32(ProductID); }
        }

        /// <summary>   Загрузка всех изделий из БД в дерево _Products. </summary>
        public override bool ProductsLoad()
        {
            // The tree and counter are reset before the connection check, so with a closed
            // connection the caller gets an empty tree and false, not stale data.
            _Products.Node.Nodes.Clear();
            _Products.Count = 0;
            if(Connection.State != ConnectionState.Open) { return false; }
            // Recursion starts with Parent 0, so only rows whose Parent is 0 become top-level
            // nodes. Rows whose Parent points at an ID that does not exist are never reached.
            ProductLoad(_Products.Node, 0);
            return true;
        }

        /// <summary>   Загрузка всех изделий из БД в  список. </summary>
        public override bool ProductsLoad(ClassList<ClassProduct> Products, bool WithImage = false)
        {
            // The list is cleared first, so a false return for a closed connection leaves it
            // empty.
            Products.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            // Joined names come back as g_name, c_name and p_name, and DetailName and
            // DetailDescription are read from the product referenced by DetailID; ProductRowLoad
            // picks these up by checking for the alias columns. The correlated SUM gives the total
            // Goods quantity per product, which is NULL when the product has no Goods rows.
            SqlCommand Command = new SqlCommand("SELECT Product.*, Groups.Name AS g_name, Component.Name AS c_name, Providers.Name AS p_name, (SELECT SUM(Qty) FROM Goods WHERE Goods.ProductID = Product.ID) AS GoodsQty, (SELECT Name FROM Product AS P1 WHERE P1.ID = Product.DetailID) AS DetailName, (SELECT Description FROM Product AS P1 WHERE P1.ID = Product.DetailID) AS DetailDescription FROM Product LEFT JOIN Groups ON (Product.GroupID = Groups.ID) LEFT JOIN Component ON (Product.MaterialID = Component.ID) LEFT JOIN Providers ON (Product.ProviderID = Providers.ID) ORDER BY Product.Name", Connection);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassProduct Product = new ClassProduct();
                ProductRowLoad(Row, Product);
                // Photo is always selected through Product.*, but it is copied only when WithImage
                // is true.
                if (WithImage)
                { if (!Row.IsNull("Photo")) { Product.Img.olePhoto = (Byte[])Row["Photo"]; } }
                // With no Goods rows the sum is NULL, and GoodsQty keeps its initial value.
                if (!Row.IsNull("GoodsQty"))
                { Product.GoodsQty = Convert.ToInt32(Row["GoodsQty"]); }
                // SN is a 1-based running number in name order: the first product gets 1 and the
                // third gets 3.
                Product.SN = Products.Count + 1;
                Products.Add(Product);
            }
            return true;
        }

        /// <summary>
        /// Подэтап загрузки всех изделий из БД в дерево _Products. </summary>
        private void ProductLoad(TreeNode ParentNode, int ParentID)
        {
            // Loads one tree level, the products whose Parent equals ParentID sorted by name, then
            // recurses into each one. Each call runs its own query, so a tree of N products costs
            // N+1 queries. The nested calls reassign the shared Adapter, which does no harm
            // because DS is filled before the loop starts. The Parent links must form no cycle, or
            // the recursion would not end.
            SqlCommand Command = new SqlCommand("SELECT * FROM [Product] WHERE [Parent] = @Parent ORDER BY [Name]", Connection);
            Command.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassProduct Product = new ClassProduct();
                ProductRowLoad(Row, Product);
                // Unlike the list loader, the tree always carries the photo in each node's
                // product.
                if (!Row.IsNull("Photo")) { Product.Img.olePhoto = (Byte[])Row["Photo"]; }
                TreeNode Node = new TreeNode();
                // The node key is "z" plus the product ID, so ID 15 gives "z15", which is distinct
                // for each product ID.
                Node.Name = "z" + Product.ID.ToString();
                Node.Text = Product.Name;
                Node.Tag = Product;
                Node.ImageKey = "z";
                Node.SelectedImageKey = "z";
                ParentNode.Nodes.Add(Node);
                // _Products.Count ends as the number of nodes added at all levels, not just the
                // top-level ones.
                _Products.Count++;
                ProductLoad(Node, Product.ID);
            }
        }

        /// <summary>
        /// Загрузка всех атрибутов одного изделия (Product) в объект по его коду .
        /// </summary>
        /// <param name="ProductID">ID загружаемого изделия</param>
        /// <param name="obj">Переменная куда грузить.</param>
        /// <param name="WithImage">Загружать картинку или нет.</param>
        public override bool ProductLoadByID(int ProductID, ClassProduct obj, bool WithImage = false)
        {
            // Unlike the list query, this one has no DetailName, DetailDescription or GoodsQty
            // columns, so those fields of obj stay as they were.
            SqlCommand Command = new SqlCommand("SELECT Product.*, Component.Name AS c_name, Groups.Name AS g_name, Providers.Name AS p_name FROM Product " +
                "LEFT JOIN Component ON (Product.MaterialID = Component.ID) LEFT JOIN Groups ON (Product.GroupID = Groups.ID) LEFT JOIN Providers ON (Product.ProviderID = Providers.ID) " +
                "WHERE Product.ID = @ProductID", Connection);
            // Attaching the shared Transaction lets this read run while a transaction is open on
            // the connection; ProductStructLoad calls it with the same field attached to its own
            // query.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            // No row means the ID does not exist; obj is left untouched and false is returned.
            if (DS.Tables[0].Rows.Count == 0) { return false; }

            // If more than one row came back, each later row would overwrite the values copied
            // from the earlier ones.
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ProductRowLoad(Row, obj);
                if (WithImage)
                { if (!Row.IsNull("Photo")) { obj.Img.olePhoto = (Byte[])Row["Photo"]; } }
            }
            return true;
        }

        /// <summary>
        /// Copies one Product row into obj and is shared by the tree, list and single-record
        /// loaders. ID and Parent are cast with no null check, so those columns must be non-null.
        /// Every other field is set only when its column is non-NULL, leaving obj's current value
        /// otherwise. Group, Material, Detail and Provider get their IDs from the row, and their
        /// names only when the query supplied the alias columns.
        /// </summary>
        private void ProductRowLoad(DataRow iRow, ClassProduct obj)
        {
            obj.ID = (int)iRow["ID"];
            obj.Parent = (int)iRow["Parent"];
            if (!iRow.IsNull("Name")) { obj.Name = (string)iRow["Name"]; }
            if (!iRow.IsNull("Description")) { obj.Description = (string)iRow["Description"]; }
            if (!iRow.IsNull("Plan")) { obj.Plan = (int)iRow["Plan"]; }
            if (!iRow.IsNull("PlateX")) { obj.PlateX = (int)iRow["PlateX"]; }
            if (!iRow.IsNull("PlateY")) { obj.PlateY = (int)iRow["PlateY"]; }
            if (!iRow.IsNull("Height")) { obj.Height = (int)iRow["Height"]; }
            if (!iRow.IsNull("Project")) { obj.Project = (string)iRow["Project"]; }
            if (!iRow.IsNull("PartNumber")) { obj.PartNumber = (string)iRow["PartNumber"]; }
            if (!iRow.IsNull("Annex")) { obj.Annex = (string)iRow["Annex"]; }
            // Convert.ToSingle accepts whatever numeric type the Price column has, while the
            // direct casts around it need the exact stored type (int, string, decimal).
            if (!iRow.IsNull("Price")) { obj.Price = Convert.ToSingle(iRow["Price"]); }
            if (!iRow.IsNull("Duration")) { obj.Duration = (int)iRow["Duration"]; }
            if (!iRow.IsNull("AssemblyTime")) { obj.AssemblyTime = (int)iRow["AssemblyTime"]; }
            if (!iRow.IsNull("Weight")) { obj.Weight = (decimal)iRow["Weight"]; }
            if (!iRow.IsNull("Note")) { obj.Note = (string)iRow["Note"]; }
            if (!iRow.IsNull("Prefix")) { obj.Prefix = (string)iRow["Prefix"]; }
            if (!iRow.IsNull("SNLen")) { obj.SNLen = (int)iRow["SNLen"]; }
            if (!iRow.IsNull("Qty")) { obj.Qty = (int)iRow["Qty"]; }
            if (!iRow.IsNull("GroupID")) { obj.Group.ID = (int)iRow["GroupID"]; }
            // The four enum fields are stored as integer values, the same ints that
            // ProductCommandParamsAdd writes back.
            if (!iRow.IsNull("Kind")) { obj.Kind = (ClassProduct.eKind)iRow["Kind"]; }
            if (!iRow.IsNull("Goods")) { obj.KindGoods = (ClassProduct.eGoods)iRow["Goods"]; }
            if (!iRow.IsNull("Own")) { obj.KindOwn = (ClassProduct.eOwn)iRow["Own"]; }
            if (!iRow.IsNull("Blank")) { obj.Blank = (ClassProduct.eBlank)iRow["Blank"]; }
            if (!iRow.IsNull("MaterialID")) { obj.Material.ID = (int)iRow["MaterialID"]; }
            if (!iRow.IsNull("MaterialQty")) { obj.MaterialQty = (decimal)iRow["MaterialQty"]; }
            if (!iRow.IsNull("DetailID")) { obj.Detail.ID = (int)iRow["DetailID"]; }
            // Columns.Contains is needed because only some queries supply these aliases. The tree
            // loader uses SELECT * and has none, ProductLoadByID has g_name, c_name and p_name,
            // and the list loader has all five; indexing a missing column would throw.
            if (iRow.Table.Columns.Contains("g_name") && !iRow.IsNull("g_name")) { obj.Group.Name = (string)iRow["g_name"]; }
            if (iRow.Table.Columns.Contains("c_name") && !iRow.IsNull("c_name")) { obj.Material.Name = (string)iRow["c_name"]; }            
            if (iRow.Table.Columns.Contains("DetailName") && !iRow.IsNull("DetailName")) { obj.Detail.Name = (string)iRow["DetailName"]; }
            if (iRow.Table.Columns.Contains("DetailDescription") && !iRow.IsNull("DetailDescription")) { obj.Detail.Description = (string)iRow["DetailDescription"]; }
            if (!iRow.IsNull("Warranty")) { obj.Warranty = (int)iRow["Warranty"]; }
            if (!iRow.IsNull("ProviderID")) { obj.Provider.ID = (int)iRow["ProviderID"]; }
            if (iRow.Table.Columns.Contains("p_name") && !iRow.IsNull("p_name")) { obj.Provider.Name = (string)iRow["p_name"]; }            
            if (!iRow.IsNull("QRCode")) { obj.QRCode = (string)iRow["QRCode"]; }
            if (!iRow.IsNull("NeedSN")) { obj.NeedSN = (int)iRow["NeedSN"]; }
            // Convert.ToBoolean accepts either a bit column or an integer, where any non-zero
            // value gives true.
            if (!iRow.IsNull("Hidden")) { obj.Hidden = Convert.ToBoolean(iRow["Hidden"]); }
            
        }

        /// <summary>
        /// Добавление нового комплекта.
        /// </summary>
        /// <param name="obj">(required) Добавляемый комплект.</param>
        /// <returns>Возвращает ID добавленного комплекта. В случае неудачи 0</returns>
        public override int ProductAdd(ClassProduct obj)
        {
            // The parameter names here must match those that ProductCommandParamsAdd adds. A
            // missing one makes ExecuteNonQuery throw, which returns 0.
            SqlCommand Command = new SqlCommand("INSERT INTO Product ([Parent], [Name], [Description], [Plan], [PlateX], [PlateY], [Project], [Height], [Qty], [Annex], " +
                "[Price], [Duration], [AssemblyTime], [Weight], [Note], [Prefix], [SNLen], [GroupID], [Kind], [Goods], [Own], [Blank], [MaterialID], [MaterialQty], [DetailID], [Warranty], " +
                "[ProviderID], [QRCode], [NeedSN], [Hidden], [PartNumber])" +
                " VALUES (@Parent, @Name, @Description, @Plan, @PlateX, @PlateY, @Project, @Height, @Qty, @Annex, " +
                "@Price, @Duration, @AssemblyTime, @Weight, @Note, @Prefix, @SNLen, @GroupID, @Kind, @Goods, @Own, @Blank, @MaterialID, @MaterialQty, @DetailID, @Warranty, " +
                "@ProviderID, @QRCode, @NeedSN, @Hidden, @PartNumber)", Connection);
            ProductCommandParamsAdd(Command, obj);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return 0; }
            // SELECT @@IDENTITY runs on the same connection right after the insert and returns the
            // identity value that the insert created in this session.
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            if (Result == DBNull.Value)
            { return 0; }
            else
            { return Convert.ToInt32(Result); }
        }

        /// <summary>
        /// Редактирование существующего комплекта.
        /// </summary>
        /// <param name="obj">(required) Редактируемый комплект.</param>
        public override bool ProductEdit(ClassProduct obj)
        {
            // Rewrites every column except Photo and ID, so callers must pass a fully loaded
            // product, because fields left at their initial values overwrite the stored ones.
            // Photo is saved separately through ProductPhotoSave.
            SqlCommand Command = new SqlCommand("UPDATE Product SET [Parent] = @Parent, [Name] = @Name, [Description] = @Description, [Plan] = @Plan, [PlateX] = @PlateX, [PlateY] = @PlateY, [Project] = @Project, [Height] = @Height, [Qty] = @Qty, [Annex] = @Annex, " +
                "[Price] = @Price, [Duration] = @Duration, [AssemblyTime] = @AssemblyTime, [Weight] = @Weight, [Note] = @Note, [Prefix] = @Prefix, [SNLen] = @SNLen, [GroupID] = @GroupID, [Kind] = @Kind, [Goods] = @Goods, [Own] = @Own, [Blank] = @Blank, [MaterialID] = @MaterialID, [MaterialQty] = @MaterialQty, [DetailID] = @DetailID, [Warranty] = @Warranty, " +
                "[ProviderID] = @ProviderID, [QRCode] = @QRCode, [NeedSN] = @NeedSN, [Hidden] = @Hidden, [PartNumber] = @PartNumber WHERE [ID] = @ID", Connection);
            ProductCommandParamsAdd(Command, obj);
            // @ID is the only parameter not supplied by ProductCommandParamsAdd, which is shared
            // with the insert, and the insert has no WHERE.
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>
        /// Подпрограмма добавления параметров для команд добавления и редактирования изделий
        /// </summary>
        private void ProductCommandParamsAdd(SqlCommand Command, ClassProduct obj)
        {
            // Shared by insert and update so that both write the same columns from the same fields
            // of obj.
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
            // A zero ID means "none" and is written as NULL rather than 0: Group.ID 0 stores NULL
            // in GroupID, and ProductRowLoad then skips the NULL and leaves Group.ID unchanged.
            // The same rule applies to MaterialID, DetailID and ProviderID below, but not to
            // Parent, which stores 0 for a top-level product.
            if (obj.Group.ID != 0) 
            { Command.Parameters.AddWithValue("@GroupID", obj.Group.ID); }
            else 
            { Command.Parameters.AddWithValue("@GroupID", DBNull.Value); }
            // Enums are passed as int, so each column receives the numeric value that
            // ProductRowLoad casts back.
            Command.Parameters.AddWithValue("@Kind", (int)obj.Kind);
            Command.Parameters.AddWithValue("@Goods", (int)obj.KindGoods);
            Command.Parameters.AddWithValue("@Own", (int)obj.KindOwn);
            Command.Parameters.AddWithValue("@Blank", (int)obj.Blank);
            if (obj.Material.ID != 0)
            { Command.Parameters.AddWithValue("@MaterialID", obj.Material.ID); }
            else
            { Command.Parameters.AddWithValue("@MaterialID", DBNull.Value); }
            Command.Parameters.AddWithValue("@MaterialQty", obj.MaterialQty);
            if (obj.Detail.ID != 0)
            { Command.Parameters.AddWithValue("@DetailID", obj.Detail.ID); }
            else
            { Command.Parameters.AddWithValue("@DetailID", DBNull.Value); }
            Command.Parameters.AddWithValue("@Warranty", obj.Warranty);
            if (obj.Provider.ID != 0)
            { Command.Parameters.AddWithValue("@ProviderID", obj.Provider.ID); }
            else
            { Command.Parameters.AddWithValue("@ProviderID", DBNull.Value); }            
            Command.Parameters.AddWithValue("@QRCode", obj.QRCode);
            Command.Parameters.AddWithValue("@NeedSN", obj.NeedSN);            
            Command.Parameters.AddWithValue("@Hidden", obj.Hidden);
            Command.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
        }

        /// <summary>   Удаление всех изделий. </summary>
        /// <returns>   Возвращает false в случае ошибок. </returns>
        public override bool ProductsDel()
        {
            // The whole operation runs in one transaction held in the shared Transaction field.
            // ComplectsDel is called after it is opened, and a false result from it rolls
            // everything back. Doc references are cleared before the products are deleted, so no
            // Doc row is left pointing at a removed product.
            Transaction = Connection.BeginTransaction();
            if (!ComplectsDel())
            {
                Transaction.Rollback();
                return false;
            }

            SqlCommand Command = new SqlCommand("UPDATE [Doc] SET [Product] = @Product", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Product", DBNull.Value);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Command = new SqlCommand("DELETE FROM Product", Connection);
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
            Transaction.Commit();
            // The tree is reloaded only after the commit, so it shows the emptied table. A failed
            // reload returns false even though the deletion is already committed.
            if (!ProductsLoad()) { return false; }
            return true;
        }

        /// <summary>   Удаление изделия по ID. </summary>
        /// <param name="ID">   ID удаляемого изделия. </param>
        /// <returns>         Возвращает false в случае ошибок. </returns>
        public override bool ProductDel(int ID) 
        {
            // Follows the same transaction pattern as ProductsDel, for one product: its Kits rows,
            // its references in Doc, then ComplectsDelByProduct, with the Product row deleted
            // last. Any failure rolls back all earlier steps. The in-memory tree is not reloaded
            // here.
            Transaction = Connection.BeginTransaction();

            SqlCommand Command = new SqlCommand("DELETE FROM [Kits] WHERE [Product] = @ProductID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                // Only the Kits and Product steps log the exception message before rolling back.
                ClassLog.WriteEx(Ex.Message);
                Transaction.Rollback();
                return false;
            }

            // Only Doc rows that point at this product are cleared; the others keep their product.
            Command = new SqlCommand("UPDATE [Doc] SET [Product] = @Product WHERE [Product] = @ProductID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Product", DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            if (!ComplectsDelByProduct(ID))
            {
                Transaction.Rollback();
                return false;
            }

            Command = new SqlCommand("DELETE FROM Product WHERE [ID] = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                ClassLog.WriteEx(Ex.Message);
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            return true;
        }

        /// <summary>   Сохранение картинки для изделия. </summary>
        /// <param name="ID">   ID изделия для сохранения. </param>
        /// <param name="Img">  (required) Картинка. </param>
        public override bool ProductPhotoSave(int ID, byte[] Img)
        {
            // Follows the same pattern as ComponentPhotoSave: the VarBinary type is declared
            // first, so a null image is stored as a binary NULL.
            SqlCommand Command = new SqlCommand("UPDATE [Product] SET [Photo] = @Img WHERE [ID] = @ID", Connection);
            Command.Parameters.Add("@Img", SqlDbType.VarBinary);
            if (Img != null)
            { Command.Parameters["@Img"].Value = Img; }
            else
            { Command.Parameters["@Img"].Value = DBNull.Value; }
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>   Пополнение остатков на склад. </summary>
        /// <param name="ID">   ID изделия в БД.</param>
        /// <param name="Qty">  Количество для добавления.</param>
        public override bool ProductStockAdd(int ID, int Qty)
        {
            // The addition happens inside the UPDATE, so no read of the current stock is needed: a
            // stored Qty of 10 plus 5 becomes 15. The shared Transaction is attached so the change
            // can join a transaction the caller has opened.
            SqlCommand Command = new SqlCommand("UPDATE [Product] SET [Qty] = [Qty] + @Qty WHERE [ID] = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Qty", Qty);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>   Списание остатков со склада. </summary>
        /// <param name="ID">   ID изделия в БД.</param>
        /// <param name="Qty">  Количество для списания.</param>
        public override bool ProductStockSub(int ID, int Qty)
        {
            // Subtracts in place, so 10 minus 3 leaves 7. The statement has no lower bound, so 2
            // minus 5 stores -3.
            SqlCommand Command = new SqlCommand("UPDATE [Product] SET [Qty] = [Qty] - @Qty WHERE [ID] = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Qty", Qty);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        public override void ProductStructsLoad(List<ClassStructure> Struct)
        {
            // Appends every structure row to Struct, ordered by ParentID then ProductID, without
            // clearing the list first. Only IDs and quantities are filled; the products themselves
            // are not loaded.
            SqlCommand Command = new SqlCommand("SELECT * FROM [ProductStruct] ORDER BY [ParentID], [ProductID]", Connection);
            Command.Transaction = Transaction;
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassStructure StructRec = new ClassStructure();
                StructRec.ID = (int)Row["ID"];
                // A NULL ParentID marks a top-level row and leaves ParentID at its initial value.
                if (!Row.IsNull("ParentID")) { StructRec.ParentID = (int)Row["ParentID"]; }
                StructRec.Product.ID = (int)Row["ProductID"];
                StructRec.Qty = (int)Row["Qty"];
                Struct.Add(StructRec);
            }            
        }

        public override void ProductStructLoad(TreeNode ParentNode, int ParentID, bool AllLevels, List<ClassStructure> Struct = null, List<ClassESI> ESI = null, bool OnlyAsm = false)
        {
            // ParentID 0 selects rows stored with NULL ParentID, the same mapping that
            // ProductStructAdd and ProductStructEdit use when writing, since = never matches NULL
            // in SQL.
            string cmd = "";
            if (ParentID != 0)
            { cmd = "SELECT * FROM [ProductStruct] WHERE [ParentID] = @ParentID"; }
            else 
            { cmd = "SELECT * FROM [ProductStruct] WHERE [ParentID] IS NULL"; }
            SqlCommand Command = new SqlCommand(cmd, Connection);
            Command.Transaction = Transaction;
            if (ParentID != 0)
            { Command.Parameters.AddWithValue("@ParentID", ParentID); }
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);            
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassStructure StructRec = new ClassStructure();
                StructRec.ID = (int)Row["ID"];
                if (!Row.IsNull("ParentID")) { StructRec.ParentID = (int)Row["ParentID"]; }
                StructRec.Product.ID = (int)Row["ProductID"];
                StructRec.Qty = (int)Row["Qty"];
                // Each row loads its product with a separate query, so the kind and name are known
                // before the code decides how to show the row.
                ProductLoadByID(StructRec.Product.ID, StructRec.Product, false);
                // With OnlyAsm set, rows whose product is a Part are skipped together with
                // everything below them; otherwise every row is shown.
                if ((OnlyAsm && StructRec.Product.Kind != ClassProduct.eKind.Part) || (!OnlyAsm))
                {
                    TreeNode Node = new TreeNode();
                    // The key uses the structure record ID, not the product ID, so two rows for
                    // the same product still get distinct keys; record 8 gives "z8".
                    Node.Name = "z" + StructRec.ID.ToString();
                    Node.Text = StructRec.FullName;
                    Node.Tag = StructRec;
                    // Parts get the "z" image and other kinds the "zzz" image; both keys are
                    // looked up in the TreeView's image list.
                    if (StructRec.Product.Kind == ClassProduct.eKind.Part)
                    {
                        Node.ImageKey = "z";
                        Node.SelectedImageKey = "z";
                    }
                    else
                    {
                        Node.ImageKey = "zzz";
                        Node.SelectedImageKey = "zzz";
                    }
                    ParentNode.Nodes.Add(Node);
                    // Struct, when given, collects each record that was shown, in the same
                    // depth-first order as the nodes.
                    if (Struct != null) { Struct.Add(StructRec); }
                    // SubESI stays null when no ESI list was passed, so the recursive call builds
                    // no ESI either. Otherwise it is the new entry's own child list, so nested
                    // calls fill the children of this entry and ESI mirrors the tree.
                    List<ClassESI> SubESI = null;
                    if (ESI != null)
                    {
                        ClassESI ESIRec = new ClassESI();
                        ESIRec.Product = StructRec.Product;
                        ESIRec.Qty = StructRec.Qty;
                        ESI.Add(ESIRec);
                        SubESI = ESIRec.ESI;
                    }
                    // The child level is found by this row's product ID, so ParentID in
                    // ProductStruct holds the parent product's ID, not a structure record ID. The
                    // recursion ends only if those links form no cycle, and reassigning the shared
                    // Adapter inside it does no harm because DS is already filled.
                    if (AllLevels) { ProductStructLoad(Node, StructRec.Product.ID, true, Struct, SubESI, OnlyAsm); }
                }
            }
        }

        public override int ProductStructAdd(ClassStructure obj)
        {
            SqlCommand Command = new SqlCommand("INSERT INTO [ProductStruct] ([ParentID], [ProductID], [Qty]) VALUES (@ParentID, @ProductID, @Qty)", Connection);
            if (obj.ParentID != 0)
            { Command.Parameters.AddWithValue("@ParentID", obj.ParentID); }
            else
            { Command.Parameters.AddWithValue("@ParentID", DBNull.Value); }
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            if (Result == DBNull.Value)
            { return 0; }
            else
            { return Convert.ToInt32(Result); }
        }

        /// <summary>
        /// Rewrites the parent, product and quantity of row obj.ID, with the same 0-to-NULL rule
        /// for ParentID.
        /// </summary>
        public override bool ProductStructEdit(ClassStructure obj)
        {
            SqlCommand Command = new SqlCommand("UPDATE [ProductStruct] SET [ParentID] = @ParentID, [ProductID] = @ProductID, [Qty] = @Qty WHERE [ID] = @ID", Connection);
            if (obj.ParentID != 0)
            { Command.Parameters.AddWithValue("@ParentID", obj.ParentID); }
            else
            { Command.Parameters.AddWithValue("@ParentID", DBNull.Value); }
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>
        /// Removes the direct child rows of one parent, while deeper rows stay. It joins the shared
        /// Transaction so it can run inside a caller's transaction. ParentID 0 matches no NULL
        /// rows.
        /// </summary>
        public override bool ProductStructDelByParent(int ParentID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [ProductStruct] WHERE [ParentID] = @ParentID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ParentID", ParentID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        /// <summary>
        /// Removes one row, logs the message on failure, and joins the shared Transaction like
        /// ProductStructDelByParent.
        /// </summary>
        public override bool ProductStructDelByID(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [ProductStruct] WHERE [ID] = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                ClassLog.WriteEx("ProductStructDelByID Exception " + Ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empties ProductStruct. Unlike the other structure deletes, it does not attach
        /// Transaction.
        /// </summary>
        public override bool ProductStructDelAll()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [ProductStruct]", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            { return false; }
            return true;
        }

        #endregion

    }
}
