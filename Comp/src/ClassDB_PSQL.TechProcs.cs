/*
 * Moves technological processes, their operations and several small reference tables between
 * PostgreSQL tables and the program's list objects, using the Connection, Adapter and Transaction
 * members that ClassDB_PSQL shares across its methods. Each load method clears the target list,
 * returns false if the connection is not open, fills a DataSet through the shared Adapter and
 * copies each row into a new object, mostly skipping NULL columns. Add and edit methods bind each
 * column as a named parameter and write most optional reference IDs of 0 as SQL NULL. Add methods
 * then read the new key with SELECT LASTVAL() on the same command. Write statements run inside try
 * blocks that turn an exception into false or 0. TechProcDel opens a transaction in the shared
 * Transaction field, and OpsTPDel picks it up, so a process and its operations are deleted
 * together.
 */
using Npgsql;
using System.Data;
using System.IO;

namespace Comp {
    public partial class ClassDB_PSQL : ClassDB {
        #region PersonPositions
        /// <summary>
        /// Deletes the PersPos row with the given ID. Any exception from the statement gives false,
        /// while an ID that matches no row still gives true because the affected-row count is not
        /// checked.
        /// </summary>
        public override bool PersonPositionDel( int ID ) {
            NpgsqlCommand _Command = new NpgsqlCommand( "DELETE FROM PersPos WHERE ID = @ID", Connection );
            _Command.Parameters.AddWithValue( "@ID", ID );
            try {
                _Command.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        #endregion

        #region Техпроцессы
        /// <summary>
        /// Refills TPs with every TechProc row, ordered by Des. The list is cleared before the
        /// connection check, so on a closed connection the caller gets an empty list and false.
        /// Fill is not inside a try, so a query error propagates as an exception rather than a
        /// false result.
        /// </summary>
        public override bool TechProcsLoad( ClassList<ClassTechProc> TPs ) {
            TPs.Clear();
            if( Connection.State != ConnectionState.Open )
                return false;
            NpgsqlCommand _Command = new NpgsqlCommand( "SELECT * FROM TechProc ORDER BY Des", Connection );
            // The shared Adapter's SelectCommand is replaced on each load, so Fill always runs the
            // query built just above.
            Adapter.SelectCommand = _Command;
            DataSet DS = new DataSet();
            Adapter.Fill( DS );
            // Only the first table of the DataSet is read, which is the one the single SELECT
            // produces.
            foreach( DataRow _Row in DS.Tables[ 0 ].Rows ) {
                ClassTechProc _TP = new ClassTechProc();
                // ID is read without a null check, so it must be present in every row. The other
                // columns are copied only when they are not NULL; otherwise the object keeps
                // whatever value it was constructed with.
                _TP.ID = (int)_Row[ "ID" ];
                if( !_Row.IsNull( "Des" ) )
                    _TP.Des = (string)_Row[ "Des" ];
                if( !_Row.IsNull( "Name" ) )
                    _TP.Name = (string)_Row[ "Name" ];
                if( !_Row.IsNull( "Act" ) )
                    _TP.Act = (string)_Row[ "Act" ];
                if( !_Row.IsNull( "ActDate" ) )
                    _TP.ActDate = (System.DateTime)_Row[ "ActDate" ];
                if( !_Row.IsNull( "Mod" ) )
                    _TP.Mod = (int)_Row[ "Mod" ];
                if( !_Row.IsNull( "Notice" ) )
                    _TP.Notice = (string)_Row[ "Notice" ];
                if( !_Row.IsNull( "NoticeDate" ) )
                    _TP.NoticeDate = (System.DateTime)_Row[ "NoticeDate" ];
                if( !_Row.IsNull( "State" ) )
                    _TP.State = (ClassTechProc.eState)_Row[ "State" ];
                if( !_Row.IsNull( "Typical" ) )
                    _TP.Typical = (bool)_Row[ "Typical" ];
                if( !_Row.IsNull( "ProductID" ) )
                    _TP.Product.ID = (int)_Row[ "ProductID" ];
                if( !_Row.IsNull( "Products" ) )
                    _TP.GetObjFromJson( (string)_Row[ "Products" ] );
                if( !_Row.IsNull( "Archive" ) )
                    _TP.Archive = (bool)_Row[ "Archive" ];
                TPs.Add( _TP );
            }
            return true;
        }
        /// <summary>
        /// Inserts a TechProc row and returns its new ID, or 0 when the insert throws or LASTVAL
        /// yields NULL. ID is not in the column list. The new key is read afterwards with LASTVAL,
        /// which returns the value most recently taken from a sequence in this session.
        /// </summary>
        public override int TechProcAdd( ClassTechProc obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "INSERT INTO TechProc (Des, Name, Act, ActDate, Mod, Notice, NoticeDate, State, Typical, ProductID, Products, Archive) VALUES (@Des, @Name, @Act, @ActDate, @Mod, @Notice, @NoticeDate, @State, @Typical, @ProductID, @Products, @Archive)", Connection );
            _Com.Parameters.AddWithValue( "@Des", obj.Des );
            _Com.Parameters.AddWithValue( "@Name", obj.Name );
            _Com.Parameters.AddWithValue( "@Act", obj.Act );
            // A null ActDate is sent as DBNull, so the column is stored as SQL NULL. TechProcsLoad
            // skips NULL dates on read, so the round trip leaves the property unset.
            if( obj.ActDate != null )
                _Com.Parameters.AddWithValue( "@ActDate", obj.ActDate );
            else
                _Com.Parameters.AddWithValue( "@ActDate", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Mod", obj.Mod );
            _Com.Parameters.AddWithValue( "@Notice", obj.Notice );
            if( obj.NoticeDate != null )
                _Com.Parameters.AddWithValue( "@NoticeDate", obj.NoticeDate );
            else
                _Com.Parameters.AddWithValue( "@NoticeDate", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@State", (int)obj.State );
            _Com.Parameters.AddWithValue( "@Typical", obj.Typical );
            // A product ID of 0 means no product and is stored as NULL. This is the inverse of the
            // load path, which leaves Product.ID untouched for a NULL column.
            if( obj.Product.ID != 0 )
                _Com.Parameters.AddWithValue( "@ProductID", obj.Product.ID );
            else
                _Com.Parameters.AddWithValue( "@ProductID", System.DBNull.Value );
            // The object serialises itself to JSON for the Products column, and TechProcsLoad
            // reverses this with GetObjFromJson.
            _Com.Parameters.AddWithValue( "@Products", obj.GetJsonFromObj() );
            _Com.Parameters.AddWithValue( "@Archive", obj.Archive );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return 0;
            }
            // The same command object is reused to run LASTVAL. This call is outside the try, so
            // an error here propagates instead of returning 0.
            _Com.CommandText = "SELECT LASTVAL()";
            object _ID = _Com.ExecuteScalar();
            if( _ID == System.DBNull.Value )
                return 0;
            // LASTVAL returns a bigint, which Convert.ToInt32 narrows. A key above int.MaxValue
            // would throw OverflowException.
            return System.Convert.ToInt32( _ID );
        }
        /// <summary>
        /// Rewrites every column of the TechProc row whose ID equals obj.ID, using the same null
        /// and zero mapping as TechProcAdd. An ID that matches no row still returns true because
        /// the affected-row count is ignored.
        /// </summary>
        public override bool TechProcEdit( ClassTechProc obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "UPDATE TechProc SET Des = @Des, Name = @Name, Act = @Act, ActDate = @ActDate, Mod = @Mod, Notice = @Notice, NoticeDate = @NoticeDate, State = @State, Typical = @Typical, ProductID = @ProductID, Products = @Products, Archive = @Archive WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@Des", obj.Des );
            _Com.Parameters.AddWithValue( "@Name", obj.Name );
            _Com.Parameters.AddWithValue( "@Act", obj.Act );
            if( obj.ActDate != null )
                _Com.Parameters.AddWithValue( "@ActDate", obj.ActDate );
            else
                _Com.Parameters.AddWithValue( "@ActDate", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Mod", obj.Mod );
            _Com.Parameters.AddWithValue( "@Notice", obj.Notice );
            if( obj.NoticeDate != null )
                _Com.Parameters.AddWithValue( "@NoticeDate", obj.NoticeDate );
            else
                _Com.Parameters.AddWithValue( "@NoticeDate", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@State", (int)obj.State );
            _Com.Parameters.AddWithValue( "@Typical", obj.Typical );
            if( obj.Product.ID != 0 )
                _Com.Parameters.AddWithValue( "@ProductID", obj.Product.ID );
            else
                _Com.Parameters.AddWithValue( "@ProductID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Products", obj.GetJsonFromObj() );
            _Com.Parameters.AddWithValue( "@Archive", obj.Archive );
            // @ID is added last, but parameters are bound by name, so their order does not have to
            // follow the SQL text.
            _Com.Parameters.AddWithValue( "@ID", obj.ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes a process and its operations as one unit. The transaction is stored in the
        /// shared Transaction field before OpsTPDel runs, because OpsTPDel attaches that field to
        /// its own command.
        /// </summary>
        public override bool TechProcDel( int ID ) {
            Transaction = Connection.BeginTransaction();
            // Operations are removed first so that no OpTP row is left referring to a TechProc ID
            // that no longer exists. If this step fails, the rollback leaves both tables as they
            // were.
            if( !OpsTPDel( ID) ) {
                Transaction.Rollback();
                return false;
            }
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM TechProc WHERE ID = @ID", Connection );
            _Com.Transaction = Transaction;
            _Com.Parameters.AddWithValue( "@ID", ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                // A failure on the parent row also undoes the OpTP deletion, so operations are
                // never lost while their process row remains.
                Transaction.Rollback();
                return false;
            }
            // The commit makes both deletions take effect together.
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Removes every TechProc row. OpTP rows are cleared separately, by OpsTPDelAll.
        /// </summary>
        public override bool TechProcDelAll() {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM TechProc", Connection );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads operations into Recs, filtered by process, by map, by both, or not at all when
        /// both filters are 0, and sorted by OpTP.Num. Operation code and name, department name and
        /// partner name arrive as aliased columns. LEFT JOIN keeps operations whose references are
        /// missing or NULL.
        /// </summary>
        public override bool OpsTPLoad( int TProcID, ClassList<ClassTechProcOp> Recs, int MapID = 0 ) {
            Recs.Clear();
            if( Connection.State != ConnectionState.Open )
                return false;
            string _Query = "SELECT OpTP.*, Operation.Code AS op_code, Operation.Name AS op_name, Depts.Name AS d_name, Providers.Name AS p_name FROM OpTP LEFT JOIN Operation ON (OpTP.OperationID = Operation.ID) LEFT JOIN Depts ON (OpTP.DeptID = Depts.ID) LEFT JOIN Providers ON (OpTP.PartnerID = Providers.ID)";
            // With TProcID 5 and MapID 0 the text ends "WHERE TProcID = @TProcID ORDER BY
            // OpTP.Num". With TProcID 0 and MapID 3 it ends "WHERE MapID = @MapID ORDER BY
            // OpTP.Num". With both set, the MapID test is joined by AND.
            if( TProcID != 0 )
                _Query += " WHERE TProcID = @TProcID";
            if( MapID != 0 )
                _Query += ( TProcID != 0 ? " AND" : " WHERE" ) + " MapID = @MapID";
            // Num is read back as a string, so this ordering compares text: under
            // character-by-character comparison a Num of "10" sorts before "2".
            _Query += " ORDER BY OpTP.Num";
            NpgsqlCommand _Command = new NpgsqlCommand( _Query, Connection );
            // Parameters are added under the same conditions as the clauses above, so each
            // placeholder in the text gets exactly one value.
            if( TProcID != 0 )
                _Command.Parameters.AddWithValue( "@TProcID", TProcID );
            if( MapID != 0 )
                _Command.Parameters.AddWithValue( "@MapID", MapID );
            Adapter.SelectCommand = _Command;
            DataSet DS = new DataSet();
            Adapter.Fill( DS );
            foreach( DataRow _Row in DS.Tables[ 0 ].Rows ) {
                ClassTechProcOp _TPOp = new ClassTechProcOp();
                // SN is a 1-based position in the sorted result: the first row gets 1, the third
                // gets 3. It is computed here and not read from the database.
                _TPOp.SN = Recs.Count + 1;
                _TPOp.ID = (int)_Row[ "ID" ];
                if( !_Row.IsNull( "TProcID" ) )
                    _TPOp.TP.ID = (int)_Row[ "TProcID" ];
                if( !_Row.IsNull( "Num" ) )
                    _TPOp.Num = (string)_Row[ "Num" ];
                if( !_Row.IsNull( "Content" ) )
                    _TPOp.Content = (string)_Row[ "Content" ];
                if( !_Row.IsNull( "OperationID" ) )
                    _TPOp.Operation.ID = (int)_Row[ "OperationID" ];
                if( !_Row.IsNull( "op_code" ) )
                    _TPOp.Operation.Code = (string)_Row[ "op_code" ];
                if( !_Row.IsNull( "op_name" ) )
                    _TPOp.Operation.Name = (string)_Row[ "op_name" ];
                if( !_Row.IsNull( "DeptID" ) )
                    _TPOp.Dept.ID = (int)_Row[ "DeptID" ];
                if( !_Row.IsNull( "d_name" ) )
                    _TPOp.Dept.Name = (string)_Row[ "d_name" ];
                // Ext holds JSON written by GetJsonFromObj in OpTPAdd and OpTPEdit, and is read
                // back into the same object.
                if( !_Row.IsNull( "Ext" ) )
                    _TPOp.GetObjFromJson( (string)_Row[ "Ext" ] );
                if( !_Row.IsNull( "MapID" ) )
                    _TPOp.Map.ID = (int)_Row[ "MapID" ];
                if( !_Row.IsNull( "Path" ) )
                    _TPOp.Path = (string)_Row[ "Path" ];
                if( !_Row.IsNull( "Coop" ) )
                    _TPOp.Coop = (bool)_Row[ "Coop" ];
                if( !_Row.IsNull( "PartnerID" ) )
                    _TPOp.Partner.ID = (int)_Row[ "PartnerID" ];
                if( !_Row.IsNull( "p_name" ) )
                    _TPOp.Partner.Name = (string)_Row[ "p_name" ];
                Recs.Add( _TPOp );
            }
            return true;
        }
        /// <summary>
        /// Inserts an OpTP row and returns its new key from LASTVAL, or 0 on failure. Unlike the
        /// TechProc methods, the exception message is first written to ClassLog.
        /// </summary>
        public override int OpTPAdd( ClassTechProcOp obj ) {
            // Path is double-quoted, so PostgreSQL matches the column name with its exact case.
            // The other names are unquoted and are folded to lower case.
            NpgsqlCommand _Com = new NpgsqlCommand( "INSERT INTO OpTP (TProcID, Num, OperationID, Content, DeptID, Ext, MapID, \"Path\", Coop, PartnerID) VALUES (@TProcID, @Num, @OperationID, @Content, @DeptID, @Ext, @MapID, @Path, @Coop, @PartnerID)", Connection );
            // Process, department, map and partner IDs of 0 are stored as NULL. OperationID is
            // sent as given, so an ID of 0 reaches the database as 0.
            if( obj.TP.ID != 0 )
                _Com.Parameters.AddWithValue( "@TProcID", obj.TP.ID );
            else
                _Com.Parameters.AddWithValue( "@TProcID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Num", obj.Num );
            _Com.Parameters.AddWithValue( "@OperationID", obj.Operation.ID );
            _Com.Parameters.AddWithValue( "@Content", obj.Content );
            if( obj.Dept.ID != 0 )
                _Com.Parameters.AddWithValue( "@DeptID", obj.Dept.ID );
            else
                _Com.Parameters.AddWithValue( "@DeptID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Ext", obj.GetJsonFromObj() );
            if( obj.Map.ID != 0 )
                _Com.Parameters.AddWithValue( "@MapID", obj.Map.ID );
            else
                _Com.Parameters.AddWithValue( "@MapID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Path", obj.Path );
            _Com.Parameters.AddWithValue( "@Coop", obj.Coop );
            if( obj.Partner.ID != 0 )
                _Com.Parameters.AddWithValue( "@PartnerID", obj.Partner.ID );
            else
                _Com.Parameters.AddWithValue( "@PartnerID", System.DBNull.Value );
            try {
                _Com.ExecuteNonQuery();
            }
            catch( System.Exception e ) {
                ClassLog.WriteEx( "OpTPAdd Exception " + e.Message );
                return 0;
            }
            _Com.CommandText = "SELECT LASTVAL()";
            object _ID = _Com.ExecuteScalar();
            if( _ID == System.DBNull.Value )
                return 0;
            return System.Convert.ToInt32( _ID );
        }
        /// <summary>
        /// Updates every column of the OpTP row with ID obj.ID, using the same mapping as OpTPAdd.
        /// A failing statement is logged and gives false.
        /// </summary>
        public override bool OpTPEdit( ClassTechProcOp obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "UPDATE OpTP SET TProcID = @TProcID, Num = @Num, OperationID = @OperationID, Content = @Content, DeptID = @DeptID, Ext = @Ext, MapID = @MapID, \"Path\" = @Path, Coop = @Coop, PartnerID = @PartnerID WHERE ID = @ID", Connection );
            if( obj.TP.ID != 0 )
                _Com.Parameters.AddWithValue( "@TProcID", obj.TP.ID );
            else
                _Com.Parameters.AddWithValue( "@TProcID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Num", obj.Num );
            _Com.Parameters.AddWithValue( "@OperationID", obj.Operation.ID );
            _Com.Parameters.AddWithValue( "@Content", obj.Content );
            if( obj.Dept.ID != 0 )
                _Com.Parameters.AddWithValue( "@DeptID", obj.Dept.ID );
            else
                _Com.Parameters.AddWithValue( "@DeptID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Ext", obj.GetJsonFromObj() );
            if( obj.Map.ID != 0 )
                _Com.Parameters.AddWithValue( "@MapID", obj.Map.ID );
            else
                _Com.Parameters.AddWithValue( "@MapID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@Path", obj.Path );
            _Com.Parameters.AddWithValue( "@Coop", obj.Coop );
            if( obj.Partner.ID != 0 )
                _Com.Parameters.AddWithValue( "@PartnerID", obj.Partner.ID );
            else
                _Com.Parameters.AddWithValue( "@PartnerID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@ID", obj.ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch( System.Exception e ) {
                ClassLog.WriteEx( "OpTPEdit Exception " + e.Message );
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes one operation by its own ID, without attaching the shared Transaction field.
        /// </summary>
        public override bool OpTPDel( int ID ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM OpTP WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@ID", ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes all operations of one process. The command takes the shared Transaction field,
        /// so when called from TechProcDel it runs inside that transaction and is undone by its
        /// rollback.
        /// </summary>
        public override bool OpsTPDel( int TProcID ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM OpTP WHERE TProcID = @TProcID", Connection );
            _Com.Transaction = Transaction;
            _Com.Parameters.AddWithValue( "@TProcID", TProcID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every OpTP row, whatever process it belongs to.
        /// </summary>
        public override bool OpsTPDelAll() {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM OpTP", Connection );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        #endregion

        #region Очень вспомогательные НСИ
        /// <summary>
        /// Refills Items with all Works rows, ordered by Name. Name is read without a null check,
        /// so every row must have one; a NULL would make the string cast throw.
        /// </summary>
        public override bool WorksLoad( ClassList<ClassWork> Items ) {
            Items.Clear();
            if( Connection.State != ConnectionState.Open )
                return false;
            NpgsqlCommand _Command = new NpgsqlCommand( "SELECT * FROM Works ORDER BY Name", Connection );
            Adapter.SelectCommand = _Command;
            DataSet DS = new DataSet();
            Adapter.Fill( DS );
            foreach( DataRow _Row in DS.Tables[ 0 ].Rows ) {
                ClassWork _Rec = new ClassWork();
                _Rec.ID = (int)_Row[ "ID" ];
                _Rec.Name = (string)_Row[ "Name" ];
                Items.Add( _Rec );
            }
            return true;
        }
        /// <summary>
        /// Inserts a Works row and returns its key from LASTVAL, or 0 on failure. The command is
        /// given whatever the shared Transaction field holds at the time of the call.
        /// </summary>
        public override int WorkAdd( ClassWork obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "INSERT INTO Works (Name) VALUES (@Name)", Connection );
            _Com.Transaction = Transaction;
            _Com.Parameters.AddWithValue( "@Name", obj.Name );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return 0;
            }
            _Com.CommandText = "SELECT LASTVAL()";
            object _ID = _Com.ExecuteScalar();
            if( _ID == System.DBNull.Value )
                return 0;
            return System.Convert.ToInt32( _ID );
        }
        /// <summary>
        /// Renames the Works row with ID obj.ID. A missing row still yields true.
        /// </summary>
        public override bool WorkEdit( ClassWork obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "UPDATE Works SET Name = @Name WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@Name", obj.Name );
            _Com.Parameters.AddWithValue( "@ID", obj.ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes one Works row. Any exception gives false, and an unmatched ID gives true.
        /// </summary>
        public override bool WorkDel( int ID ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM Works WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@ID", ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every Works row.
        /// </summary>
        public override bool WorksDel() {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM Works", Connection );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refills Items with tool placements, joined with tool, person, workplace and department
        /// so their display fields load in one query. Rows are sorted by Tools.Name. A placement
        /// whose tool is missing has a NULL name, which PostgreSQL places last in ascending order
        /// by default.
        /// </summary>
        public override bool ToolsPlaceLoad( ClassList<ClassToolPlace> Items ) {
            Items.Clear();
            if( Connection.State != ConnectionState.Open )
                return false;
            NpgsqlCommand _Command = new NpgsqlCommand( "SELECT ToolsPlace.*, Tools.Des AS t_des, Tools.Name AS t_name, Person.LastName, Person.FirstName, Person.SecondName, Workplaces.Name AS w_name, Depts.Name AS d_name FROM ToolsPlace LEFT JOIN Tools ON (ToolsPlace.ToolID = Tools.ID) LEFT JOIN Person ON (ToolsPlace.PersonID = Person.ID) LEFT JOIN Workplaces ON (ToolsPlace.WorkplaceID = Workplaces.ID) LEFT JOIN Depts ON (ToolsPlace.DeptID = Depts.ID) ORDER BY Tools.Name", Connection );
            Adapter.SelectCommand = _Command;
            DataSet DS = new DataSet();
            Adapter.Fill( DS );
            foreach( DataRow _Row in DS.Tables[ 0 ].Rows ) {
                ClassToolPlace _Rec = new ClassToolPlace();
                _Rec.ID = (int)_Row[ "ID" ];
                if( !_Row.IsNull( "ToolID" ) )
                    _Rec.Tool.ID = (int)_Row[ "ToolID" ];
                if( !_Row.IsNull( "t_des" ) )
                    _Rec.Tool.Des = (string)_Row[ "t_des" ];
                if( !_Row.IsNull( "t_name" ) )
                    _Rec.Tool.Name = (string)_Row[ "t_name" ];
                if( !_Row.IsNull( "Inv" ) )
                    _Rec.Inv = (string)_Row[ "Inv" ];
                if( !_Row.IsNull( "PersonID" ) )
                    _Rec.Person.ID = (int)_Row[ "PersonID" ];
                // The person's three name parts are copied separately. Any of them may be NULL, in
                // which case it is left unset.
                if( !_Row.IsNull( "LastName" ) )
                    _Rec.Person.LastName = (string)_Row[ "LastName" ];
                if( !_Row.IsNull( "FirstName" ) )
                    _Rec.Person.FirstName = (string)_Row[ "FirstName" ];
                if( !_Row.IsNull( "SecondName" ) )
                    _Rec.Person.SecondName = (string)_Row[ "SecondName" ];
                if( !_Row.IsNull( "WorkplaceID" ) )
                    _Rec.Workplace.ID = (int)_Row[ "WorkplaceID" ];
                if( !_Row.IsNull( "w_name" ) )
                    _Rec.Workplace.Name = (string)_Row[ "w_name" ];
                if( !_Row.IsNull( "DeptID" ) )
                    _Rec.Dept.ID = (int)_Row[ "DeptID" ];
                if( !_Row.IsNull( "d_name" ) )
                    _Rec.Dept.Name = (string)_Row[ "d_name" ];
                // SN numbers the rows 1, 2, 3 in sorted order by counting the items already added.
                _Rec.SN = Items.Count + 1;
                Items.Add( _Rec );
            }
            return true;
        }
        /// <summary>
        /// Inserts a tool placement and returns its key, or 0 on failure. ToolID is sent as given,
        /// while person, workplace and department IDs of 0 become NULL, so a placement can be tied
        /// to any subset of those three.
        /// </summary>
        public override int ToolsPlaceAdd( ClassToolPlace obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "INSERT INTO ToolsPlace (ToolID, Inv, PersonID, WorkplaceID, DeptID) VALUES (@ToolID, @Inv, @PersonID, @WorkplaceID, @DeptID)", Connection );
            _Com.Transaction = Transaction;
            _Com.Parameters.AddWithValue( "@ToolID", obj.Tool.ID );
            _Com.Parameters.AddWithValue( "@Inv", obj.Inv );
            if( obj.Person.ID != 0 )
                _Com.Parameters.AddWithValue( "@PersonID", obj.Person.ID );
            else
                _Com.Parameters.AddWithValue( "@PersonID", System.DBNull.Value );
            if( obj.Workplace.ID != 0 )
                _Com.Parameters.AddWithValue( "@WorkplaceID", obj.Workplace.ID );
            else
                _Com.Parameters.AddWithValue( "@WorkplaceID", System.DBNull.Value );
            if( obj.Dept.ID != 0 )
                _Com.Parameters.AddWithValue( "@DeptID", obj.Dept.ID );
            else
                _Com.Parameters.AddWithValue( "@DeptID", System.DBNull.Value );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return 0;
            }
            _Com.CommandText = "SELECT LASTVAL()";
            object _ID = _Com.ExecuteScalar();
            if( _ID == System.DBNull.Value )
                return 0;
            return System.Convert.ToInt32( _ID );
        }
        /// <summary>
        /// Updates the placement with ID obj.ID using the same mapping as ToolsPlaceAdd. The shared
        /// Transaction field is not attached here.
        /// </summary>
        public override bool ToolsPlaceEdit( ClassToolPlace obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "UPDATE ToolsPlace SET ToolID = @ToolID, Inv = @Inv, PersonID = @PersonID, WorkplaceID = @WorkplaceID, DeptID = @DeptID WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@ToolID", obj.Tool.ID );
            _Com.Parameters.AddWithValue( "@Inv", obj.Inv );
            if( obj.Person.ID != 0 )
                _Com.Parameters.AddWithValue( "@PersonID", obj.Person.ID );
            else
                _Com.Parameters.AddWithValue( "@PersonID", System.DBNull.Value );
            if( obj.Workplace.ID != 0 )
                _Com.Parameters.AddWithValue( "@WorkplaceID", obj.Workplace.ID );
            else
                _Com.Parameters.AddWithValue( "@WorkplaceID", System.DBNull.Value );
            if( obj.Dept.ID != 0 )
                _Com.Parameters.AddWithValue( "@DeptID", obj.Dept.ID );
            else
                _Com.Parameters.AddWithValue( "@DeptID", System.DBNull.Value );
            _Com.Parameters.AddWithValue( "@ID", obj.ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes one placement by ID. A missing ID still gives true.
        /// </summary>
        public override bool ToolsPlaceDel( int ID ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM ToolsPlace WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@ID", ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// This overload takes no ID and removes every ToolsPlace row.
        /// </summary>
        public override bool ToolsPlaceDel() {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM ToolsPlace", Connection );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refills Items with RefMeasures rows ordered by Name, copying Name and Period only when
        /// they are not NULL.
        /// </summary>
        public override bool RefMeasuresLoad( ClassList<ClassRefMeasure> Items ) {
            Items.Clear();
            if( Connection.State != ConnectionState.Open )
                return false;
            NpgsqlCommand _Command = new NpgsqlCommand( "SELECT * FROM RefMeasures ORDER BY Name", Connection );
            Adapter.SelectCommand = _Command;
            DataSet DS = new DataSet();
            Adapter.Fill( DS );
            foreach( DataRow _Row in DS.Tables[ 0 ].Rows ) {
                ClassRefMeasure _Rec = new ClassRefMeasure();
                _Rec.ID = (int)_Row[ "ID" ];
                if( !_Row.IsNull( "Name" ) )
                    _Rec.Name = (string)_Row[ "Name" ];
                if( !_Row.IsNull( "Period" ) )
                    _Rec.Period = (int)_Row[ "Period" ];
                Items.Add( _Rec );
            }
            return true;
        }
        /// <summary>
        /// Inserts a reference measure and returns its key from LASTVAL, or 0 on failure. The
        /// command is given the shared Transaction field.
        /// </summary>
        public override int RefMeasureAdd( ClassRefMeasure obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "INSERT INTO RefMeasures (Name, Period) VALUES (@Name, @Period)", Connection );
            _Com.Transaction = Transaction;
            _Com.Parameters.AddWithValue( "@Name", obj.Name );
            _Com.Parameters.AddWithValue( "@Period", obj.Period );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return 0;
            }
            _Com.CommandText = "SELECT LASTVAL()";
            object _ID = _Com.ExecuteScalar();
            if( _ID == System.DBNull.Value )
                return 0;
            return System.Convert.ToInt32( _ID );
        }
        /// <summary>
        /// Updates Name and Period of the RefMeasures row with ID obj.ID. An unmatched ID still
        /// gives true.
        /// </summary>
        public override bool RefMeasureEdit( ClassRefMeasure obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "UPDATE RefMeasures SET Name = @Name, Period = @Period WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@Name", obj.Name );
            _Com.Parameters.AddWithValue( "@Period", obj.Period );
            _Com.Parameters.AddWithValue( "@ID", obj.ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes one reference measure by ID. Any exception from the statement gives false.
        /// </summary>
        public override bool RefMeasureDel( int ID ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM RefMeasures WHERE ID = @ID", Connection );
            _Com.Parameters.AddWithValue( "@ID", ID );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every RefMeasures row.
        /// </summary>
        public override bool RefMeasuresDel() {
            NpgsqlCommand _Com = new NpgsqlCommand( "DELETE FROM RefMeasures", Connection );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Refills Items with Measures rows, joined with the reference measure name and the
        /// workplace name, and sorted by that reference name. The IDs come from the Measures
        /// columns and the names from the joined aliases. An ID can therefore be set while its name
        /// stays empty when the joined row is missing.
        /// </summary>
        public override bool MeasuresLoad( ClassList<ClassMeasure> Items ) {
            Items.Clear();
            if( Connection.State != ConnectionState.Open )
                return false;
            NpgsqlCommand _Command = new NpgsqlCommand( "SELECT Measures.*, RefMeasures.Name AS r_name, Workplaces.Name AS w_name FROM Measures LEFT JOIN RefMeasures ON (Measures.RefMeasureID = RefMeasures.ID) LEFT JOIN Workplaces ON (Measures.PlaceID = Workplaces.ID) ORDER BY RefMeasures.Name", Connection );
            Adapter.SelectCommand = _Command;
            DataSet DS = new DataSet();
            Adapter.Fill( DS );
            foreach( DataRow _Row in DS.Tables[ 0 ].Rows ) {
                ClassMeasure _Rec = new ClassMeasure();
                _Rec.ID = (int)_Row[ "ID" ];
                if( !_Row.IsNull( "RefMeasureID" ) )
                    _Rec.RefMeasure.ID = (int)_Row[ "RefMeasureID" ];
                if( !_Row.IsNull( "Num" ) )
                    _Rec.Num = (string)_Row[ "Num" ];
                if( !_Row.IsNull( "DT" ) )
                    _Rec.DT = (System.DateTime)_Row[ "DT" ];
                if( !_Row.IsNull( "PlaceID" ) )
                    _Rec.Place.ID = (int)_Row[ "PlaceID" ];
                if( !_Row.IsNull( "r_name" ) )
                    _Rec.RefMeasure.Name = (string)_Row[ "r_name" ];
                if( !_Row.IsNull( "w_name" ) )
                    _Rec.Place.Name = (string)_Row[ "w_name" ];
                _Rec.SN = Items.Count + 1;
                Items.Add( _Rec );
            }
            return true;
        }
        /// <summary>
        /// Inserts a measure and returns its key, or 0 on failure. RefMeasureID is sent as given,
        /// while a PlaceID of 0 becomes NULL.
        /// </summary>
        public override int MeasureAdd( ClassMeasure obj ) {
            NpgsqlCommand _Com = new NpgsqlCommand( "INSERT INTO Measures (RefMeasureID, Num, DT, PlaceID) VALUES (@RefMeasureID, @Num, @DT, @PlaceID)", Connection );
            _Com.Transaction = Transaction;
            _Com.Parameters.AddWithValue( "@RefMeasureID", obj.RefMeasure.ID );
            _Com.Parameters.AddWithValue( "@Num", obj.Num );
            // Only the date part is stored: a value with a time of 14:30 is sent as midnight of
            // the same day. A null DT is stored as NULL, and MeasuresLoad then leaves DT unset.
            if( obj.DT != null )
                _Com.Parameters.AddWithValue( "@DT", ( (System.DateTime)obj.DT ).Date );
            else
                _Com.Parameters.AddWithValue( "@DT", System.DBNull.Value );
            if( obj.Place.ID != 0 )
                _Com.Parameters.AddWithValue( "@PlaceID", obj.Place.ID );
            else
                _Com.Parameters.AddWithValue( "@PlaceID", System.DBNull.Value );
            try {
                _Com.ExecuteNonQuery();
            }
            catch {
                return 0;
            }
            _Com.CommandText = "SELECT LASTVAL()";
            object _ID = _Com.ExecuteScalar();
            if( _ID == System.DBNull.Value )
                return 0;
            return System.Convert.ToInt32( _ID );
        }
        #endregion
    }
}
