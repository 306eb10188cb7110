/*
 * Stores and reads components, per-user comments and products in MySQL for the overridden
 * base-class data operations. Each method builds a parameterized MySqlCommand on the shared
 * Connection. Reads fill a fresh DataSet through the shared Adapter, whose SelectCommand is
 * replaced on every read, so the adapter always holds the query that ran last. Writes turn any
 * exception into a 0 or false result. Inserts then run SELECT @@IDENTITY on the same command to
 * return the new row's ID. Product rows reach a flat list or a recursive TreeNode hierarchy, and
 * both paths map columns through ProductRowLoad, while ProductAdd and ProductEdit share
 * ProductCommandParamsAdd for their parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace Comp {
    public partial class ClassDB_MySQL : ClassDB {

        /// <summary>
        /// Inserts one component and returns its new ID. It returns 0 when the insert throws or
        /// when the identity query comes back as DBNull. Reference IDs set to 0 are stored as NULL,
        /// so 0 on the object means "not set" rather than a real row.
        /// </summary>
        public override int ComponentAdd(ClassComponent obj) {

            MySqlCommand cmd = new MySqlCommand("INSERT INTO Component " +
               "(`Group`, Code, Name, Body, Manufact, PartNumber, Store, Description, " +
               "PriceMethod, PriceValue, MinQty, Multiple, UnitID, DataSheet, StatusID, " +
               "SymbolID, DT, UserID, Val0, Val1, Val2, Val3, Val4, Val5, SParID, Marking, " +
               "BOMSection, QRCode, Margin, URL, Hidden) VALUES " +
               "(@Group, @Code, @Name, @Body, @Manufact, @PartNumber, @Store, @Description, " +
               "@PriceMethod, @PriceValue, @MinQty, @Multiple, @UnitID, @DataSheet, @StatusID, @SymbolID, " +
               "@DT, @UserID, @Val0, @Val1, @Val2, @Val3, @Val4, @Val5, @SParID, @Marking, " +
               "@BOMSection, @QRCode, @Margin, @URL, @Hidden)", Connection);

            // Group has no zero check, unlike the other references, so a Group.ID of 0 is written
            // as 0 and not as NULL.
            cmd.Parameters.AddWithValue("@Group", obj.Group.ID);

            cmd.Parameters.AddWithValue("@Code", obj.Code);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            // This is the zero-to-NULL pattern used for each optional reference below: a Body.ID
            // of 0 becomes DBNull, and any other value is stored as given.
            if (obj.Body.ID != 0)
                cmd.Parameters.AddWithValue("@Body", obj.Body.ID);
            else cmd.Parameters.AddWithValue("@Body", DBNull.Value);

            if (obj.ManufacturerID != 0)
                cmd.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            else
                cmd.Parameters.AddWithValue("@Manufact", System.DBNull.Value);

            cmd.Parameters.AddWithValue("@PartNumber", obj.PartNumber);

            if (obj.Store.ID != 0)
                cmd.Parameters.AddWithValue("@Store", obj.Store.ID);
            else
                cmd.Parameters.AddWithValue("@Store", System.DBNull.Value);
            
            cmd.Parameters.AddWithValue("@Description", obj.Description);
            cmd.Parameters.AddWithValue("@PriceMethod", obj.PriceMethod);
            cmd.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
            cmd.Parameters.AddWithValue("@MinQty", obj.MinQty);
            cmd.Parameters.AddWithValue("@Multiple", obj.Multiple);
            
            if (obj.Unit.ID != 0)
                cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
            else cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);

            cmd.Parameters.AddWithValue("@DataSheet", obj.DataSheet);

            if (obj.Status.ID != 0)
                cmd.Parameters.AddWithValue("@StatusID", obj.Status.ID);
            else
                cmd.Parameters.AddWithValue("@StatusID", System.DBNull.Value);

            if (obj.Symbol.ID != 0)
                cmd.Parameters.AddWithValue("@SymbolID", obj.Symbol.ID);
            else
                cmd.Parameters.AddWithValue("@SymbolID", System.DBNull.Value);

            // DT is not taken from obj. It is stamped with the local clock at call time as 24-hour
            // text, so each insert or edit records when it was saved.
            cmd.Parameters.AddWithValue("@DT", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            
            if (obj.User.ID != 0)
                cmd.Parameters.AddWithValue("@UserID", obj.User.ID);
            else
                cmd.Parameters.AddWithValue("@UserID", DBNull.Value);

            cmd.Parameters.AddWithValue("@Val0", obj.Val0);
            cmd.Parameters.AddWithValue("@Val1", obj.Val1);
            cmd.Parameters.AddWithValue("@Val2", obj.Val2);
            cmd.Parameters.AddWithValue("@Val3", obj.Val3);
            cmd.Parameters.AddWithValue("@Val4", obj.Val4);
            cmd.Parameters.AddWithValue("@Val5", obj.Val5);
            
            if (obj.SParID != 0)
                cmd.Parameters.AddWithValue("@SParID", obj.SParID);
            else
                cmd.Parameters.AddWithValue("@SParID", DBNull.Value);

            cmd.Parameters.AddWithValue("@Marking", obj.Marking);
            // The enum is cast to int so the column receives its numeric value and not its name.
            cmd.Parameters.AddWithValue("@BOMSection", (int)obj.BOMSection);
            cmd.Parameters.AddWithValue("@QRCode", obj.QRCode);
            cmd.Parameters.AddWithValue("@Margin", obj.Margin);
            cmd.Parameters.AddWithValue("@URL", obj.URL);
            cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);

            // Any failure in the insert, such as a constraint or connection error, is swallowed
            // without logging and reported as ID 0.
            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }

            cmd.CommandText = "SELECT @@IDENTITY";
            object o = cmd.ExecuteScalar();
            if (o == DBNull.Value) return 0;

            // Convert.ToInt32 accepts whatever integer type the server returns for the identity
            // value.
            return Convert.ToInt32(o);
          }

        /// <summary>
        /// Overwrites every column of the component with the given ID, stamping DT and applying the
        /// same zero-to-NULL rule as ComponentAdd. It returns false only on an exception, so an ID
        /// that matches no row still yields true.
        /// </summary>
        public override bool ComponentEdit(ClassComponent obj) {

            MySqlCommand cmd = new MySqlCommand("UPDATE Component SET `Group` = @Group, Name = @Name, " +
              "Body = @Body, Manufact = @Manufact, Store = @Store, Description = @Description, " +
              "PriceMethod = @PriceMethod, PriceValue = @PriceValue, PartNumber = @PartNumber, Code = @Code, " +
              "MinQty = @MinQty, Multiple = @Multiple, UnitID = @UnitID, DataSheet = @DataSheet, " +
              "StatusID = @StatusID, SymbolID = @SymbolID, DT = @DT, UserID = @UserID, " +
              "Val0 = @Val0, Val1 = @Val1, Val2 = @Val2, Val3 = @Val3, Val4 = @Val4, Val5 = @Val5, " +
              "SParID = @SParID, Marking = @Marking, BOMSection = @BOMSection, QRCode = @QRCode, " +
              "Margin = @Margin, URL = @URL, Hidden = @Hidden WHERE ID = @ID", Connection);

            cmd.Parameters.AddWithValue("@Group", obj.Group.ID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);

            if (obj.Body.ID != 0)
                cmd.Parameters.AddWithValue("@Body", obj.Body.ID);
            else cmd.Parameters.AddWithValue("@Body", DBNull.Value);

            if (obj.ManufacturerID != 0)
                cmd.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            else
                cmd.Parameters.AddWithValue("@Manufact", System.DBNull.Value);

            if (obj.Store.ID != 0)
                cmd.Parameters.AddWithValue("@Store", obj.Store.ID);
            else
                cmd.Parameters.AddWithValue("@Store", System.DBNull.Value);

            cmd.Parameters.AddWithValue("@Description", obj.Description);
            cmd.Parameters.AddWithValue("@PriceMethod", obj.PriceMethod);
            cmd.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
            cmd.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
            cmd.Parameters.AddWithValue("@Code", obj.Code);
            cmd.Parameters.AddWithValue("@MinQty", obj.MinQty);
            cmd.Parameters.AddWithValue("@Multiple", obj.Multiple);
            
            if (obj.Unit.ID != 0)
                cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
            else cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);


            cmd.Parameters.AddWithValue("@DataSheet", obj.DataSheet);

            if (obj.Status.ID != 0)
                cmd.Parameters.AddWithValue("@StatusID", obj.Status.ID);
            else
                cmd.Parameters.AddWithValue("@StatusID", DBNull.Value);
            
            if (obj.Symbol.ID != 0)
                cmd.Parameters.AddWithValue("@SymbolID", obj.Symbol.ID);
            else
                cmd.Parameters.AddWithValue("@SymbolID", System.DBNull.Value);

            cmd.Parameters.AddWithValue("@DT", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            if (obj.User.ID != 0)
                cmd.Parameters.AddWithValue("@UserID", obj.User.ID);
            else
                cmd.Parameters.AddWithValue("@UserID", DBNull.Value);

            cmd.Parameters.AddWithValue("@Val0", obj.Val0);
            cmd.Parameters.AddWithValue("@Val1", obj.Val1);
            cmd.Parameters.AddWithValue("@Val2", obj.Val2);
            cmd.Parameters.AddWithValue("@Val3", obj.Val3);
            cmd.Parameters.AddWithValue("@Val4", obj.Val4);
            cmd.Parameters.AddWithValue("@Val5", obj.Val5);
            
            if (obj.SParID != 0)
                cmd.Parameters.AddWithValue("@SParID", obj.SParID);
            else
                cmd.Parameters.AddWithValue("@SParID", DBNull.Value);
            
            cmd.Parameters.AddWithValue("@Marking", obj.Marking);
            cmd.Parameters.AddWithValue("@BOMSection", (int)obj.BOMSection);
            cmd.Parameters.AddWithValue("@QRCode", obj.QRCode);
            cmd.Parameters.AddWithValue("@Margin", obj.Margin);
              cmd.Parameters.AddWithValue("@URL", obj.URL);
            cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);

            // @ID is bound last. MySQL parameters are matched by name, so their order does not
            // have to follow the SQL text.
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            

            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every component row, with no filter, and reports only whether the statement
        /// threw.
        /// </summary>
        public override bool ComponentsDel()
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Component", Connection);

            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes one component by ID. Unlike the other delete methods, it logs the exception
        /// message before returning false.
        /// </summary>
        public override bool ComponentDel(int ID)
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Component WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            
            try { cmd.ExecuteNonQuery(); }
            catch (Exception e)
            {
                ClassLog.WriteEx("ComponentDel Exception " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports whether a different component already has the same Name, manufacturer and body.
        /// Plain "=" never matches NULL, and a 0 here is bound as 0, while ComponentAdd stores 0 as
        /// NULL. So a component with no manufacturer or no body never finds a match.
        /// </summary>
        public override bool ComponentFind(ClassComponent obj)
        {
            MySqlCommand cmd =
              new MySqlCommand("SELECT c.*, Manufact.Name AS mname, Body.Name AS bname FROM Component AS c " +
              "LEFT JOIN Manufact ON (c.Manufact = Manufact.ID) " +
              "LEFT JOIN Body ON (c.Body = Body.ID) " +
              "WHERE c.ID <> @ID AND c.Name = @Name AND c.Manufact = @Manufact AND c.Body = @Body", Connection);

            // Binding the component's own ID keeps an already saved component from matching
            // itself.
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            cmd.Parameters.AddWithValue("@Body", obj.Body.ID);

            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            // Only the row count matters: any matching row makes the result true.
            if (ds.Tables[0].Rows.Count == 0) return false;

            return true;
        }

        /// <summary>
        /// Returns the ID of the first component with exactly this Name, or 0. When no row matches,
        /// ExecuteScalar returns null rather than DBNull, which passes the check, and
        /// Convert.ToInt32(null) then gives 0.
        /// </summary>
        public override int ComponentFindIDByName(string Name)
        {
            int rc = 0;
            MySqlCommand cmd = new MySqlCommand("SELECT ID FROM Component WHERE Name = @Name LIMIT 1", Connection);
            cmd.Parameters.AddWithValue("@Name", Name);

            object o = cmd.ExecuteScalar();
            if (o != DBNull.Value) rc = Convert.ToInt32(o);
                
            return rc;
        }

        /// <summary>
        /// Returns the ID of a component with this Code, ignoring the row whose ID is ExcludeID, or
        /// 0. For example, with ExcludeID 7 and row 7 holding the code, the query finds nothing,
        /// ExecuteScalar returns null, and Convert.ToInt32 turns that into 0. Passing an edited
        /// component's own ID lets it keep its code.
        /// </summary>
        public override int ComponentFindIDByCode(string Code, int ExcludeID = 0)
        {
            MySqlCommand cmd = new MySqlCommand("SELECT ID FROM Component WHERE ID <> @ID AND Code = @Code LIMIT 1", Connection);
            cmd.Parameters.AddWithValue("@ID", ExcludeID);
            cmd.Parameters.AddWithValue("@Code", Code);

            object o = cmd.ExecuteScalar();
            if (o == DBNull.Value) return 0;

            return Convert.ToInt32(o);
        }

        /// <summary>
        /// Reads the component's Photo into Img. A NULL column and a missing row both end with Img
        /// = null and a true result, because casting a null scalar to byte[] gives null.
        /// </summary>
        public override bool ComponentPhotoLoad(int ID, ref byte[] Img)
        {
            MySqlCommand cmd = new MySqlCommand("SELECT Photo FROM Component WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                object o = cmd.ExecuteScalar();
                if (o == DBNull.Value) Img = null;
                else Img = (byte[])o;
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Replaces the component's photo. A null Img clears the column to NULL, and any other
        /// value overwrites it.
        /// </summary>
        public override bool ComponentPhotoSave(int ID, byte[] Img)
        {
            MySqlCommand cmd = new MySqlCommand("UPDATE Component SET Photo = @Img WHERE ID = @ID", Connection);
            // The parameter is typed as MediumBlob up front so the byte array is sent as binary
            // data and not inferred from the value.
            cmd.Parameters.Add("@Img", MySqlDbType.MediumBlob);
            if (Img != null)
                cmd.Parameters["@Img"].Value = Img;
            else
                cmd.Parameters["@Img"].Value = DBNull.Value;
            cmd.Parameters.AddWithValue("@ID", ID);

            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Replaces the caller's list with every row of the Comment table. The list is cleared
        /// first, so an empty table leaves it empty and returns false. The four columns are cast
        /// directly, so each row is expected to hold non-NULL values of those exact types.
        /// </summary>
        public override bool CommentsLoad(List<ClassComment> Comments)
        {
            Comments.Clear();

            MySqlCommand cmd = new MySqlCommand("SELECT * FROM Comment", Connection);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return false;

            foreach (DataRow iRow in ds.Tables[0].Rows)
            {
                ClassComment iComment = new ClassComment();
                iComment.ID = (int)iRow["ID"];
                iComment.CompID = (int)iRow["CompID"];
                iComment.UserID = (int)iRow["UserID"];
                iComment.Note = (string)iRow["Note"];

                Comments.Add(iComment);
            }

            return true;
        }

        /// <summary>
        /// Loads the active user's comment for one component. The out values start as 0 and "" so
        /// they are defined even when nothing is found and the result is false.
        /// </summary>
        public override bool CommentLoad(int CompID, out int ID, out string Note)
        {
            ID = 0;
            Note = "";

            MySqlCommand cmd = new MySqlCommand("SELECT * FROM Comment WHERE CompID = @CompID AND UserID = @UserID", Connection);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            // Only the user from FormMain.DBase.Users.ActiveUser is queried, so comments by other
            // users of the same component are not returned.
            cmd.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);


            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return false;

            // If more than one row matches, each pass overwrites ID and Note, and the last row
            // read wins.
            foreach (DataRow iRow in ds.Tables[0].Rows)
            {
                ID = (int)iRow["ID"];
                Note = (string)iRow["Note"];
            }

            return true;
        }

        public override int CommentAdd(int CompID, string Note, int UserID = 0)
        {
            // A UserID of 0, the default, means the comment is attributed to the active user.
            if (UserID == 0) UserID = FormMain.DBase.Users.ActiveUser.ID;

            MySqlCommand cmd = new MySqlCommand(
                "INSERT INTO Comment (CompID, UserID, Note) VALUES (@CompID, @UserID, @Note)", Connection);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            cmd.Parameters.AddWithValue("@UserID", UserID);
            cmd.Parameters.AddWithValue("@Note", Note);

            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }

            cmd.CommandText = "SELECT @@IDENTITY";
            object o = cmd.ExecuteScalar();
            if (o == DBNull.Value) return 0;

            return Convert.ToInt32(o);
        }

        /// <summary>
        /// Rewrites the text of one comment by its own ID. It returns true even if no row has that
        /// ID.
        /// </summary>
        public override bool CommentEdit(int ID, string Note)
        {
            MySqlCommand cmd = new MySqlCommand("UPDATE Comment SET Note = @Note WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@Note", Note);
            cmd.Parameters.AddWithValue("@ID", ID);

            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every comment of the component for all users, not only the active user's.
        /// </summary>
        public override bool CommentDel(int CompID)
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Comment WHERE CompID = @CompID", Connection);
            cmd.Parameters.AddWithValue("@CompID", CompID);

            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Empties the whole Comment table, with no filter.
        /// </summary>
        public override bool CommentsDel()
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Comment", Connection);

            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Returns the ID of a product with this Name other than ExcludeID, or 0. As in
        /// ComponentFindIDByCode, an empty result turns into 0 through Convert.ToInt32(null).
        /// </summary>
        public override int ProductFindIDByName(string Name, int ExcludeID = 0)
        {
            MySqlCommand cmd = new MySqlCommand("SELECT ID FROM Product WHERE ID <> @ID AND Name = @Name LIMIT 1", Connection);
            cmd.Parameters.AddWithValue("@ID", ExcludeID);
            cmd.Parameters.AddWithValue("@Name", Name);

            object o = cmd.ExecuteScalar();
            if (o == DBNull.Value) return 0;

            return Convert.ToInt32(o);
        }

        /// <summary>
        /// Rebuilds the product tree under _Products.Node, starting from the products whose Parent
        /// is 0. The tree and count are reset before the connection check, so a closed connection
        /// leaves an empty tree and returns false.
        /// </summary>
        public override bool ProductsLoad()
        {
            _Products.Node.Nodes.Clear();
            _Products.Count = 0;
            if (Connection.State != ConnectionState.Open) return false;

            ProductLoad(_Products.Node, 0);
            return true;
        }

        /// <summary>
        /// Fills the caller's list with all products sorted by Name, with group, material and
        /// provider names joined in. A failed Fill is logged and returns false, and an empty table
        /// still returns true.
        /// </summary>
        public override bool ProductsLoad(ClassList<ClassProduct> Products, bool WithImage = false)
        {
            Products.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            // The subqueries add the total Qty from Goods and the Name and Description of the
            // product referenced by DetailID. SUM gives NULL for a product with no Goods rows,
            // which the IsNull check below handles.
            MySqlCommand cmd = new MySqlCommand("SELECT Product.*, Groups.Name AS g_name, Component.Name AS c_name, " +
                "Providers.Name AS p_name, " +
                "(SELECT SUM(Qty) FROM Goods WHERE Goods.ProductID = Product.ID) AS GoodsQty, " +
                "(SELECT Name FROM Product AS P1 WHERE P1.ID = Product.DetailID) AS DetailName, " +
                "(SELECT Description FROM Product AS P1 WHERE P1.ID = Product.DetailID) AS DetailDescription " +
                "FROM Product " +
                "LEFT JOIN `Groups` ON (Product.GroupID = Groups.ID) " +
                "LEFT JOIN Component ON (Product.MaterialID = Component.ID) " +
                "LEFT JOIN Providers ON (Product.ProviderID = Providers.ID) " +
                "ORDER BY Product.Name", Connection);

            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            try { Adapter.Fill(ds); }
            catch (Exception e)
            {
                ClassLog.WriteEx(e.Message);
                return false;
            }

            foreach (DataRow iRow in ds.Tables[0].Rows)
            {
                ClassProduct iProduct = new ClassProduct();
                ProductRowLoad(iRow, iProduct);

                // Product.* always fetches Photo, but it is copied into the object only when
                // WithImage is set.
                if (WithImage)
                    if (!iRow.IsNull("Photo"))
                        iProduct.Img.olePhoto = (byte[])iRow["Photo"];

                // Convert.ToInt32 is used because MySQL returns SUM over integers as DECIMAL,
                // which a direct int cast would reject.
                if (!iRow.IsNull("GoodsQty"))
                    iProduct.GoodsQty = Convert.ToInt32(iRow["GoodsQty"]);

                // SN is the 1-based position in Name order, and it restarts at 1 because the list
                // was cleared: the first row gets 0 + 1 = 1, the third gets 3.
                iProduct.SN = Products.Count + 1;
                Products.Add(iProduct);
            }

            return true;
        }

        /// <summary>
        /// Adds the children of ParentID under ParentNode, then recurses into each child,
        /// depth-first, with one query per product. The rows are fully read into ds before any
        /// recursion, so the nested calls that replace Adapter.SelectCommand do not disturb this
        /// loop.
        /// </summary>
        private void ProductLoad(System.Windows.Forms.TreeNode ParentNode, int ParentID)
        {
            MySqlCommand cmd = new MySqlCommand("SELECT * FROM Product WHERE Parent = @Parent ORDER BY Name", Connection);
            cmd.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow iRow in ds.Tables[0].Rows)
            {
                ClassProduct iProduct = new ClassProduct();
                ProductRowLoad(iRow, iProduct);

                if (!iRow.IsNull("Photo"))
                    iProduct.Img.olePhoto = (byte[])iRow["Photo"];

                System.Windows.Forms.TreeNode iNode = new System.Windows.Forms.TreeNode();
                // Each node's key is "z" plus the product ID, for example product 42 gets "z42".
                // Its Tag holds the loaded ClassProduct, and the "z" image key is used in both the
                // normal and selected states.
                iNode.Name = "z" + iProduct.ID.ToString();
                iNode.Text = iProduct.Name;
                iNode.Tag = iProduct;
                iNode.ImageKey = "z";
                iNode.SelectedImageKey = "z";
                ParentNode.Nodes.Add(iNode);
                // The count grows by one per node at every depth, so after a full load it equals
                // the number of products reachable from the root.
                _Products.Count++;

                ProductLoad(iNode, iProduct.ID);
            }
        }

        /// <summary>
        /// Loads a single product with its material, group and provider names into obj, and returns
        /// false if no row has the ID. Columns that are NULL leave obj's existing values untouched,
        /// and the photo is copied only when WithImage is set.
        /// </summary>
        public override bool ProductLoadByID(int ProductID, ClassProduct obj, bool WithImage = false)
        {
            MySqlCommand cmd = new MySqlCommand(
                $"SELECT Product.*, Component.Name AS c_name, Groups.Name AS g_name, Providers.Name AS p_name " +
                $"FROM Product " +
                $"LEFT JOIN Component ON (Product.MaterialID = Component.ID) " +
                $"LEFT JOIN `Groups` ON (Product.GroupID = Groups.ID) " +
                $"LEFT JOIN Providers ON (Product.ProviderID = Providers.ID) " +
                $"WHERE Product.ID = @ProductID", Connection);
            // The command is attached to the Transaction field so the read runs within it.
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@ProductID", ProductID);

            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return false;

            foreach (DataRow iRow in ds.Tables[0].Rows)
            {
                ProductRowLoad(iRow, obj);

                if (WithImage)
                    if (!iRow.IsNull("Photo"))
                        obj.Img.olePhoto = (byte[])iRow["Photo"];
            }

            return true;
        }

        /// <summary>
        /// Copies one product row into obj. ID and Parent are cast without a NULL check, so they
        /// must be present. Every other column is skipped when NULL, leaving obj's current value.
        /// The direct (int), (string) and (decimal) casts need the exact boxed type, while Price
        /// and Hidden go through Convert, which also accepts other numeric types.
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
            if (!iRow.IsNull("Price")) obj.Price = Convert.ToSingle(iRow["Price"]);
            if (!iRow.IsNull("Duration")) obj.Duration = (int)iRow["Duration"];
            if (!iRow.IsNull("AssemblyTime")) obj.AssemblyTime = (int)iRow["AssemblyTime"];
            if (!iRow.IsNull("Weight")) obj.Weight = (decimal)iRow["Weight"];
            if (!iRow.IsNull("Note")) obj.Note = (string)iRow["Note"];
            if (!iRow.IsNull("Prefix")) obj.Prefix = (string)iRow["Prefix"];
            if (!iRow.IsNull("SNLen")) obj.SNLen = (int)iRow["SNLen"];
            if (!iRow.IsNull("Qty")) obj.Qty = (int)iRow["Qty"];
            if (!iRow.IsNull("GroupID")) obj.Group.ID = (int)iRow["GroupID"];
            // Unboxing straight to an enum works only when the column value comes back as Int32,
            // the boxed type the (int) casts here also rely on.
            if (!iRow.IsNull("Kind")) obj.Kind = (ClassProduct.eKind)iRow["Kind"];
            if (!iRow.IsNull("Goods")) obj.KindGoods = (ClassProduct.eGoods)iRow["Goods"];
            if (!iRow.IsNull("Own")) obj.KindOwn = (ClassProduct.eOwn)iRow["Own"];
            if (!iRow.IsNull("Blank")) obj.Blank = (ClassProduct.eBlank)iRow["Blank"];
            if (!iRow.IsNull("MaterialID")) obj.Material.ID = (int)iRow["MaterialID"];
            if (!iRow.IsNull("MaterialQty")) obj.MaterialQty = (decimal)iRow["MaterialQty"];
            if (!iRow.IsNull("DetailID")) obj.Detail.ID = (int)iRow["DetailID"];
            // The joined name columns exist in some queries only, for example ProductLoad's SELECT
            // * has none. Hence the Columns.Contains test, because indexing a missing column would
            // throw.
            if (iRow.Table.Columns.Contains("g_name") && !iRow.IsNull("g_name")) obj.Group.Name = (string)iRow["g_name"];
            if (iRow.Table.Columns.Contains("c_name") && !iRow.IsNull("c_name")) obj.Material.Name = (string)iRow["c_name"];
            if (iRow.Table.Columns.Contains("DetailName") && !iRow.IsNull("DetailName")) obj.Detail.Name = (string)iRow["DetailName"];
            if (iRow.Table.Columns.Contains("DetailDescription") && !iRow.IsNull("DetailDescription")) obj.Detail.Description = (string)iRow["DetailDescription"];
            if (!iRow.IsNull("Warranty")) obj.Warranty = (int)iRow["Warranty"];
            if (!iRow.IsNull("ProviderID")) obj.Provider.ID = (int)iRow["ProviderID"];
            if (iRow.Table.Columns.Contains("p_name") && !iRow.IsNull("p_name")) obj.Provider.Name = (string)iRow["p_name"];
            if (!iRow.IsNull("QRCode")) obj.QRCode = (string)iRow["QRCode"];
            if (!iRow.IsNull("NeedSN")) obj.NeedSN = (int)iRow["NeedSN"];
            if (!iRow.IsNull("Hidden")) obj.Hidden = Convert.ToBoolean(iRow["Hidden"]);
        }

        public override int ProductAdd(ClassProduct obj)
        {
            MySqlCommand cmd = new MySqlCommand("INSERT INTO Product " +
                "(Parent, Name, Description, Plan, PlateX, PlateY, Project, Height, Qty, Annex, Price, " +
                "Duration, AssemblyTime, Weight, Note, Prefix, SNLen, GroupID, Kind, Goods, Own, Blank, MaterialID, MaterialQty, " +
                "DetailID, Warranty, ProviderID, QRCode, NeedSN, Hidden, PartNumber) " +
                "VALUES (@Parent, @Name, @Description, @Plan, @PlateX, @PlateY, @Project, @Height, @Qty, @Annex, @Price, " +
                "@Duration, @AssemblyTime, @Weight, @Note, @Prefix, @SNLen, @GroupID, @Kind, @Goods, @Own, @Blank, @MaterialID, @MaterialQty, " +
                "@DetailID, @Warranty, @ProviderID, @QRCode, @NeedSN, @Hidden, @PartNumber)", Connection);

            ProductCommandParamsAdd(cmd, obj);

            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }

            cmd.CommandText = "SELECT @@IDENTITY";
            object o = cmd.ExecuteScalar();
            if (o == DBNull.Value) return 0;

            return Convert.ToInt32(o);
        }

        /// <summary>
        /// Overwrites every product column for obj.ID, including Parent, so an edit can move a
        /// product to another place in the tree. It returns true even when no row matched.
        /// </summary>
        public override bool ProductEdit(ClassProduct obj)
        {
            MySqlCommand cmd = new MySqlCommand("UPDATE Product SET " +
                "Parent = @Parent, Name = @Name, Description = @Description, Plan = @Plan, " +
                "PlateX = @PlateX, PlateY = @PlateY, Project = @Project, Height = @Height, Qty = @Qty, " +
                "Annex = @Annex, Price = @Price, Duration = @Duration, AssemblyTime = @AssemblyTime, " +
                "Weight = @Weight, Note = @Note, Prefix = @Prefix, SNLen = @SNLen, GroupID = @GroupID, " +
                "Kind = @Kind, Goods = @Goods, Own = @Own, Blank = @Blank, MaterialID = @MaterialID, MaterialQty = @MaterialQty, " +
                "DetailID = @DetailID, Warranty = @Warranty, ProviderID = @ProviderID, QRCode = @QRCode, NeedSN = @NeedSN, Hidden = @Hidden, PartNumber = @PartNumber WHERE ID = @ID", Connection);


            ProductCommandParamsAdd(cmd, obj);
            // @ID is added after the shared helper because it appears only in the UPDATE's WHERE
            // clause.
            cmd.Parameters.AddWithValue("@ID", obj.ID);

            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
    }

}
