/*
 * PostgreSQL-backed data access for four tables (the product log, the shipment log, the user
 * action log and stock documents), built on the shared Connection, Transaction and Adapter members
 * of ClassDB_PSQL. Insert methods bind parameters, store a zero reference ID as SQL NULL and
 * return the new row ID via LASTVAL(), with 0 meaning failure. Load methods build a WHERE clause
 * from a ClassFilterRec, fill a DataSet through Adapter and copy each row into a model object,
 * skipping NULL columns. DocAddFull opens a transaction, inserts the document and its records and
 * then adjusts stock. Any failed step rolls the whole transaction back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Npgsql;
using System.ComponentModel;
using NpgsqlTypes;

namespace Comp
{
   public partial class ClassDB_PSQL : ClassDB
   {

//----------------------------

public override int LogProductAdd (ClassFinishedGood obj)
{
   // Inserts one finished-goods log row and returns its generated ID, or 0 if the insert fails.
   // The command joins the current Transaction, so inside DocAddFull-style batches a later
   // rollback also removes this row.
   const string Sql = "INSERT INTO LogProduct (Data, ProductID, Qty, PersonID, ProdOrderID, BatchID, DocN, Note) VALUES (@Data, @ProductID, @Qty, @PersonID, @ProdOrderID, @BatchID, @DocN, @Note)";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Transaction = Transaction;
   Cmd.Parameters.AddWithValue("@Data", obj.Data);
   Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
   Cmd.Parameters.AddWithValue("@Qty", obj.Qty);
   
   // An ID of 0 means "not set" on the model side, so the person, production order and batch
   // references are written as NULL instead of 0. A row therefore never points at a nonexistent ID
   // 0.
   if (obj.Person.ID != 0)
      Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
   else
      Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);

   if (obj.ProdOrder.ID != 0)
      Cmd.Parameters.AddWithValue("@ProdOrderID", obj.ProdOrder.ID);
   else
      Cmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);

   if (obj.Batch.ID != 0)
      Cmd.Parameters.AddWithValue("@BatchID", obj.Batch.ID);
   else
      Cmd.Parameters.AddWithValue("@BatchID", DBNull.Value);
   
   Cmd.Parameters.AddWithValue("@DocN", obj.DocN);
   Cmd.Parameters.AddWithValue("@Note", obj.Note);

   try
   {
      Cmd.ExecuteNonQuery();
   }
   catch
   {
      // Any database error is swallowed and reported only through the 0 return value, which
      // callers must treat as failure.
      return 0;
   }
   
   // LASTVAL() returns the last sequence value generated in this session, which here is the ID
   // just assigned by the insert. It must run on the same connection and before any other insert.
   Cmd.CommandText = "SELECT LASTVAL()";
   Object obj1 = Cmd.ExecuteScalar();

   if (obj1 == DBNull.Value)
      return 0;
      
   return Convert.ToInt32(obj1);
}
//----------------------------

public override bool LogProductEdit (ClassFinishedGood obj)
{
   // Updates only the date, person, document number and note. The product, quantity, production
   // order and batch of an existing log row are never changed here.
   const string Sql = "UPDATE LogProduct SET Data = @Data, PersonID = @PersonID, DocN = @DocN, Note = @Note WHERE ID = @ID";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Parameters.AddWithValue("@Data", obj.Data);

   if (obj.Person.ID != 0)
      Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
   else
      Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
   
   Cmd.Parameters.AddWithValue("@DocN", obj.DocN);
   Cmd.Parameters.AddWithValue("@Note", obj.Note);
   Cmd.Parameters.AddWithValue("@ID", obj.ID);
      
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
//----------------------------

public override bool LogProductDel (ClassFinishedGood obj)
{
   // Removes one product log row by its ID inside the current Transaction. It returns false on a
   // database error, and true even when no row matched.
   const string Sql = "DELETE FROM LogProduct WHERE ID = @ID";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Transaction = Transaction;
   Cmd.Parameters.AddWithValue("@ID", obj.ID);
      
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
//----------------------------

public override bool LogProductsDel()
{
   // Empties the whole product log table in one statement.
   const string Sql = "DELETE FROM LogProduct";
   var Cmd = new NpgsqlCommand(Sql, Connection);
      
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
//----------------------------

public override bool LogShipmentsLoad (ClassFilterRec Filter, ClassList<ClassShipmentGood> Records)
{

   // The output list is cleared before the connection check, so a caller always gets an empty list
   // when false is returned.
   Records.Clear();
   if (Connection.State != System.Data.ConnectionState.Open)
      return false;
      
   // The LEFT JOINs keep shipments whose order, kit, store or customer is missing. The customer
   // (Providers) is reached only through CustomerOrder, so customer fields stay unset unless the
   // shipment has a customer order.
   string Sql = "SELECT LogShipment.*, Product.Name AS p_name, Product.Description AS p_des, Product.Price AS p_price, CustomerOrder.Number AS o_num, Kit.Name AS k_name, Store.Name AS s_name, Providers.ID AS pid, Providers.Name AS pr_name FROM LogShipment LEFT JOIN Product ON (LogShipment.ProductID = Product.ID) LEFT JOIN CustomerOrder ON (LogShipment.OrderID = CustomerOrder.ID) LEFT JOIN Kit ON (LogShipment.ProdOrderID = Kit.ID) LEFT JOIN Store ON (LogShipment.StoreID = Store.ID) LEFT JOIN Providers ON (CustomerOrder.CustomerID = Providers.ID)";
   // The always-true "ID > 0" condition lets every optional filter below be appended uniformly
   // with " AND ...".
   Sql += " WHERE LogShipment.ID > 0";
      
   if (Filter.IsPeriod)
      Sql += " AND (LogShipment.Data >= @Begin AND LogShipment.Data < @End)";
   if (Filter.Product.ID != 0)
      Sql += " AND ProductID = @ProductID";
   // Filter.OrderID filters the ProdOrderID column, while Filter.CustomerOrder.ID filters the
   // OrderID column.
   if (Filter.OrderID != 0)
      Sql += " AND ProdOrderID = @ProdOrderID";
   if (Filter.State != 0)
      Sql += " AND LogShipment.Kind = @Kind";
   if (Filter.CustomerOrder.ID != 0)
      Sql += " AND OrderID = @ClientOrderID";
   Sql += " ORDER BY LogShipment.Data DESC, Product.Name";

   var Cmd = new NpgsqlCommand(Sql, Connection);
   // The parameters must be added under exactly the same conditions as the SQL fragments above,
   // otherwise the query would reference an unbound placeholder.
   if (Filter.IsPeriod)
   {
      Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
      // The end bound is exclusive and moved to midnight after DTEnd, so a period ending on day D
      // includes every shipment time on D.
      Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
   }
   if (Filter.Product.ID != 0)
      Cmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
   if (Filter.OrderID != 0)
      Cmd.Parameters.AddWithValue("@ProdOrderID", Filter.OrderID);
   if (Filter.State != 0)
      Cmd.Parameters.AddWithValue("@Kind", Filter.State);
   if (Filter.CustomerOrder.ID != 0)
      Cmd.Parameters.AddWithValue("@ClientOrderID", Filter.CustomerOrder.ID);
   // Adapter is a shared member, and its SelectCommand is replaced on every load.
   Adapter.SelectCommand = Cmd;

   var    DataS= new DataSet();
   Adapter.Fill(DataS);
      
   foreach (DataRow Row in DataS.Tables[0].Rows)
   {
      var  Zap = new ClassShipmentGood();
      Zap.ID = (int) Row["ID"];
      Zap.Data = (DateTime) Row["Data"];
      Zap.Product.ID = (int) Row["ProductID"];
      
      if (!Row.IsNull("p_name"))
         Zap.Product.Name = (string) Row["p_name"];
      if (!Row.IsNull("p_des"))
         Zap.Product.Description = (string)Row["p_des"];
      if (!Row.IsNull("p_price"))
         Zap.Product.Price = Convert.ToSingle(Row["p_price"]);

      Zap.Qty = (int) Row["Qty"];

      if (!Row.IsNull("OrderID"))
         Zap.CustomerOrder.ID = (int)Row["OrderID"];
      if (!Row.IsNull("o_num"))
         Zap.CustomerOrder.Number = (string) Row["o_num"];

      if (!Row.IsNull("ProdOrderID"))
         Zap.ProdOrder.ID = (int) Row["ProdOrderID"];
      if (!Row.IsNull("k_name"))
         Zap.ProdOrder.Name = (string)Row["k_name"];

      if (!Row.IsNull("StoreID"))
         Zap.Store.ID = (int)Row["StoreID"];
      if (!Row.IsNull("s_name"))
         Zap.Store.Name = (string)Row["s_name"];

      if (!Row.IsNull("pid"))
         Zap.CustomerOrder.Customer.ID = (int)Row["pid"];
      if (!Row.IsNull("pr_name"))
         Zap.CustomerOrder.Customer.Name = (string)Row["pr_name"];

      // Kind is stored as an integer and cast straight to the eKind enum, so unknown stored values
      // become unnamed enum values rather than errors.
      if (!Row.IsNull("Kind"))
         Zap.Kind = (ClassShipmentGood.eKind) Row["Kind"];
      if (!Row.IsNull("Note"))
         Zap.Note = (string) Row["Note"];

      // SN is a 1-based running number in display order (newest date first), e.g. the third row
      // gets SN 3. It is not stored in the database.
      Zap.SN = Records.Count + 1;
      Records.Add(Zap);
   }
   return true;
}
//----------------------------

public override int LogShipmentAdd (ClassShipmentGood obj)
{
   // Inserts one shipment row in the current Transaction and returns its new ID, or 0 on failure.
   // Zero order, production order and store IDs are stored as NULL.
   const string Sql = "INSERT INTO LogShipment (Data, ProductID, Qty, OrderID, ProdOrderID, StoreID, Kind, Note) VALUES (@Data, @ProductID, @Qty, @OrderID, @ProdOrderID, @StoreID, @Kind, @Note)";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Transaction = Transaction;
   Cmd.Parameters.AddWithValue("@Data", obj.Data);
   Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
   Cmd.Parameters.AddWithValue("@Qty", obj.Qty);
   
   if (obj.CustomerOrder.ID != 0)
      Cmd.Parameters.AddWithValue("@OrderID", obj.CustomerOrder.ID);
   else
      Cmd.Parameters.AddWithValue("@OrderID", DBNull.Value);

   if (obj.ProdOrder.ID != 0)
      Cmd.Parameters.AddWithValue("@ProdOrderID", obj.ProdOrder.ID);
   else
      Cmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);

   if (obj.Store.ID != 0)
      Cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
   else
      Cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);

   // The enum is stored as its integer value, matching the cast back to eKind in LogShipmentsLoad.
   Cmd.Parameters.AddWithValue("@Kind", (int)obj.Kind);
   Cmd.Parameters.AddWithValue("@Note", obj.Note);

   try
   {
      Cmd.ExecuteNonQuery();
   }
   catch
   {
      return 0;
   }
   
   Cmd.CommandText = "SELECT LASTVAL()";
   Object obj1 = Cmd.ExecuteScalar();

   if (obj1 == DBNull.Value)
      return 0;
      
   return Convert.ToInt32(obj1);
}
//----------------------------

public override bool LogShipmentDel(ClassShipmentGood obj)
{
   // Deletes a single shipment by ID within the current Transaction. Success is reported even if
   // no row had that ID.
   const string Sql = "DELETE FROM LogShipment WHERE ID = @ID";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Transaction = Transaction;
   Cmd.Parameters.AddWithValue("@ID", obj.ID);
      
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
//----------------------------

public override bool LogShipmentsDel()
{
   // Clears the entire shipment log.
   const string Sql = "DELETE FROM LogShipment";
   var          Cmd = new NpgsqlCommand(Sql, Connection);
      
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
//----------------------------

public override bool UserLogsLoad (ClassFilterRec Filter, ClassList<ClassUserLog> Logs)
{
   // As with shipments, the list is emptied first and false means the connection was not open.
   Logs.Clear();
   if (Connection.State != System.Data.ConnectionState.Open)
      return false;
   
   // The joined user and component names are optional. A log row whose component was detached
   // (CompID NULL) still loads, just without a component.
   string Sql = "SELECT UserLog.*, Users.Name AS u_name, Component.Name AS c_name FROM UserLog LEFT JOIN Users ON (UserLog.UserID = Users.ID) LEFT JOIN Component ON (UserLog.CompID = Component.ID) WHERE UserLog.ID > 0";
      
   if (Filter.IsPeriod)
      Sql += " AND UserLog.DT >= @Begin AND UserLog.DT < @End";
   if (Filter.UserID != 0)
      Sql += " AND UserLog.UserID = @UserID";
   if (Filter.State != 0)
      Sql += " AND Action = @Action";
   Sql += " ORDER BY UserLog.DT";
      
   var Cmd = new NpgsqlCommand(Sql, Connection);
   if (Filter.IsPeriod)
   {
      // Unlike the other loaders, the begin bound keeps its time of day. The end bound is DTEnd
      // plus exactly 24 hours, not midnight after DTEnd.
      Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin);
      Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1));
   }
   if (Filter.UserID != 0)
      Cmd.Parameters.AddWithValue("@UserID", Filter.UserID);
   if (Filter.State != 0)
      Cmd.Parameters.AddWithValue("@Action", Filter.State);
   Adapter.SelectCommand = Cmd;

   var    DataS= new DataSet();
   Adapter.Fill(DataS);
   
   foreach (DataRow Row in DataS.Tables[0].Rows)
   {
      var Log    = new ClassUserLog();
      Log.ID     = (int) Row["ID"];
      Log.DT     = (DateTime) Row["DT"];
      Log.User.ID= (int) Row["UserID"];
      if (!Row.IsNull("u_name"))
         Log.User.Name = (string) Row["u_name"];
      // Action is read without a NULL check, so the column is expected to be filled for every row,
      // as UserLogAdd always does.
      Log.Action = (ClassUserLog.eAction) Row["Action"];
         
      if (!Row.IsNull("CompID"))
         Log.Comp.ID = (int) Row["CompID"];
      if (!Row.IsNull("c_name"))
         Log.Comp.Name = (string) Row["c_name"];
      
      if (!Row.IsNull("Note"))
         Log.Note = (string) Row["Note"];
      
      Logs.Add(Log);
   }
   return true;
}
//----------------------------

public override int UserLogAdd (ClassUserLog.eAction Action, int CompID=0, string Note="", int UserID=0, DateTime? DT=null)
{
   // When user logging is switched off in the configuration, nothing is written and 0 is returned,
   // the same value as a failure.
   if (!FormMain.Conf.UserLog)
      return 0;
         
   // Missing arguments fall back to defaults. UserID becomes the active user if one is logged in
   // (otherwise it stays 0), and DT becomes the current local time.
   if (UserID == 0 && FormMain.DBase.Users.ActiveUser != null)
      UserID = FormMain.DBase.Users.ActiveUser.ID;

   if (DT == null)
      DT = DateTime.Now;
            
   // The note is cut to its first 100 characters, e.g. a 130-character note keeps characters 0 to
   // 99.
   if (Note.Length > 100)
      Note = Note.Remove(100);
            
   string Sql = "INSERT INTO UserLog (DT, UserID, Action, CompID, Note) VALUES (@DT, @UserID, @Action, @CompID, @Note)";
   // This insert does not set Cmd.Transaction.
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Parameters.AddWithValue("@DT", DT.Value);
   Cmd.Parameters.AddWithValue("@UserID", UserID);
   Cmd.Parameters.AddWithValue("@Action", (int)Action);
   if (CompID != 0)
      Cmd.Parameters.AddWithValue("@CompID", CompID);
   else
      Cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
   Cmd.Parameters.AddWithValue("@Note", Note);

   try
   {
      Cmd.ExecuteNonQuery();
   }
   catch
   {
      return 0;
   }

   Cmd.CommandText = "SELECT LASTVAL()";
   Object obj1 = Cmd.ExecuteScalar();

   if (obj1 == DBNull.Value)
      return 0;
      
   return Convert.ToInt32(obj1);
}
//----------------------------

public override bool UserLogModify(int CompID)
{
   // Detaches every log entry from the given component by setting CompID to NULL. The entries
   // stay, but they no longer refer to that component.
   const string Sql = "UPDATE UserLog SET CompID = NULL WHERE CompID = @CompID";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Transaction = Transaction;
   Cmd.Parameters.AddWithValue("@CompID", CompID);
      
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
//----------------------------

public override bool UserLogDelAll()
{
   // Deletes all user log entries unconditionally.
   const string Sql = "DELETE FROM UserLog";
   var Cmd = new NpgsqlCommand(Sql, Connection);
      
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
//***************************

public override int DocsCount(ClassDoc.enumKind Kind)
{
   // Counts documents of one kind. COUNT never yields NULL, so the DBNull branch only guards
   // against unexpected results.
   string Sql = "SELECT COUNT(DocN) FROM Doc WHERE Kind = @Kind";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Parameters.AddWithValue("@Kind", (int)Kind);

   Object obj = Cmd.ExecuteScalar();

   if (obj == DBNull.Value)
      return 0;
      
   return Convert.ToInt32(obj);
}
//----------------------------

public override int DocsGetAutoNo (ClassDoc.enumKind Kind)
{
   // Proposes the next document number for a kind from the DocN of the most recently inserted
   // document (highest ID), not the highest number. For example, "57" gives 58.
   int KodInt= 0;
   
   string Sql = "SELECT DocN FROM Doc WHERE Kind = @Kind ORDER BY ID DESC LIMIT 1";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Parameters.AddWithValue("@Kind", (int)Kind);

   // When no document of this kind exists, ExecuteScalar returns null, TryParse fails and the
   // result is 1. A non-numeric DocN also restarts at 1.
   Object obj = Cmd.ExecuteScalar();

   if (obj != DBNull.Value)
      int.TryParse((string)obj, out KodInt);

   KodInt++;
   return KodInt;
}
//----------------------------

public override bool DocsLoad (ClassFilterRec Filter, BindingList<ClassDoc> Docs)
{
   ClassLog.WriteEx("DocsLoad Loading");
   string Where = "";
   Docs.Clear();
   if (Connection.State != System.Data.ConnectionState.Open)
      return false;
               
   string Sql = "";
   // The event chooses one of two query shapes. Receipt and Posting join the provider and purchase
   // order, and the other listed events join the product, batch and production kit. Both compute
   // the record count and the sum of Num × Price.
   switch (Filter.Event)
   {
      case ClassRec.enumEvent.Receipt:
      case ClassRec.enumEvent.Posting:
         Sql = "SELECT Doc.*, Providers.Name, Providers.Address, Providers.INN, Providers.KPP, Providers.VAT, Orders.Num AS o_num, Orders.Data AS o_data, (SELECT COUNT(ID) FROM Rec WHERE Doc.ID = Rec.Doc) AS PosQty, (SELECT SUM(Num * Price) FROM Rec WHERE Doc.ID = Rec.Doc) AS Amount FROM Doc LEFT JOIN Providers ON (Doc.Provider = Providers.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID)";
         break;
      case ClassRec.enumEvent.Issue:
      case ClassRec.enumEvent.Restock:
      case ClassRec.enumEvent.Moving:
      case ClassRec.enumEvent.Request:
         Sql = "SELECT Doc.*, Product.Name, Product.Description, Batch.ID AS bid, Batch.Num AS b_num, Kit.Name AS k_name, (SELECT COUNT(ID) FROM Rec WHERE Doc.ID = Rec.Doc) AS PosQty, (SELECT SUM(Num * Price) FROM Rec WHERE Doc.ID = Rec.Doc) AS Amount FROM Doc LEFT JOIN Product ON (Doc.Product = Product.ID) LEFT JOIN Batch ON (Doc.Batch = Batch.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID)";
         break;
   }
   // The document kind is matched against the filter's event value, which is bound below as
   // (int)Filter.Event. This relies on the two enums sharing numeric values.
   Where = " WHERE Doc.Kind = @Kind";
      
   if (Filter.IsPeriod)
      Where += " AND (Doc.Data >= @Begin AND Doc.Data < @End)";
   if (Filter.Provider.ID > 0)
      Where += " AND Doc.Provider = @Provider";
   // The order filter targets Doc.OrderID for Receipt and Doc.ProdOrderID for Issue. For other
   // events no clause is added, although the parameter is still bound below.
   if (Filter.OrderID > 0)
   {
      switch (Filter.Event)
      {
         case  ClassRec.enumEvent.Receipt:
            Where += " AND Doc.OrderID = @OrderID";
            break;
         case  ClassRec.enumEvent.Issue:
            Where += " AND Doc.ProdOrderID = @OrderID";
            break;
      }
   }
   Sql += Where;

   Sql += " ORDER BY Doc.Data DESC, Doc.DocN DESC";

   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Parameters.AddWithValue("@Kind", NpgsqlDbType.Integer, (int)Filter.Event);
   if (Filter.IsPeriod)
   {
      Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
      // The date range is exclusive at midnight after DTEnd, so documents dated on the last day
      // are included.
      Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.Date.AddDays(1));
   }
   if (Filter.Provider.ID > 0)
      Cmd.Parameters.AddWithValue("@Provider", Filter.Provider.ID);
   if (Filter.OrderID > 0)
      Cmd.Parameters.AddWithValue("@OrderID", Filter.OrderID);
   Adapter.SelectCommand = Cmd;
   
   var    DataS= new DataSet();
      
   // Only this loader catches fill errors. It writes the message to ClassLog and returns false
   // with the list already cleared.
   try
   {
      Adapter.Fill(DataS);
   }
   catch (Exception exc)
   {
      ClassLog.WriteEx(exc.Message);
      return  false;
   }
      
   foreach (DataRow Row in DataS.Tables[0].Rows)
   {
      var  Zap = new ClassDoc();
      Zap.ID = (int) Row["ID"];
      Zap.Kind = (ClassDoc.enumKind) Row["Kind"];
      Zap.Data = (DateTime) Row["Data"];
      Zap.DocN = (string) Row["DocN"];
      
      // Related entities are copied according to the filter's event, not the stored kind. Provider
      // and order fields are read only for Receipt, even though Posting uses the same query shape.
      switch (Filter.Event)
      {
         case ClassRec.enumEvent.Receipt:
            if (!Row.IsNull("Provider"))
               Zap.Provider.ID = (int) Row["Provider"];
            if (!Row.IsNull("Name"))
               Zap.Provider.Name = (string) Row["Name"];
            if (!Row.IsNull("Address"))
               Zap.Provider.Address = (string) Row["Address"];
            if (!Row.IsNull("INN"))
               Zap.Provider.INN = (string) Row["INN"];
            if (!Row.IsNull("KPP"))
               Zap.Provider.KPP = (string) Row["KPP"];
            if (!Row.IsNull("VAT"))
               Zap.Provider.VAT = Convert.ToBoolean(Row["VAT"]);

            if (!Row.IsNull("OrderID"))
               Zap.Order.ID = (int) Row["OrderID"];
            if (!Row.IsNull("o_num"))
               Zap.Order.Num = (string) Row["o_num"];
            if (!Row.IsNull("o_data"))
               Zap.Order.Data = (DateTime) Row["o_data"];
            
            if (!Row.IsNull("Invoice"))
               Zap.Invoice = (string) Row["Invoice"];
            if (!Row.IsNull("ComInv"))
               Zap.ComInv = (string)Row["ComInv"];
            if (!Row.IsNull("DocDate"))
               Zap.DocDate = (DateTime) Row["DocDate"];
            break;
         
         case ClassRec.enumEvent.Issue:
         case ClassRec.enumEvent.Restock:
         case ClassRec.enumEvent.Moving:
         case ClassRec.enumEvent.Request:
            if (!Row.IsNull("Product"))
               Zap.Product.ID = (int) Row["Product"];
            if (!Row.IsNull("Name"))
               Zap.Product.Name = (string) Row["Name"];
            if (!Row.IsNull("Description"))
               Zap.Product.Description = (string) Row["Description"];
            break;
      }

      if (!Row.IsNull("Note"))
         Zap.Note = (string) Row["Note"];

      // Columns.Contains guards are needed because bid, b_num and k_name exist only in the
      // product-shaped query. Without them, reading them on the provider shape would throw.
      if (DataS.Tables[0].Columns.Contains("ReleasedID") && !Row.IsNull("ReleasedID"))
         Zap.ReleasedPerson.ID = (int) Row["ReleasedID"];
      if (DataS.Tables[0].Columns.Contains("ReceivedID") && !Row.IsNull("ReceivedID"))
         Zap.ReceivedPerson.ID = (int) Row["ReceivedID"];
      if (DataS.Tables[0].Columns.Contains("WhomID") && !Row.IsNull("WhomID"))
         Zap.WhomPerson.ID = (int) Row["WhomID"];
      if (DataS.Tables[0].Columns.Contains("RequestedID") && !Row.IsNull("RequestedID"))
         Zap.RequestedPerson.ID = (int) Row["RequestedID"];
      if (DataS.Tables[0].Columns.Contains("AllowedID") && !Row.IsNull("AllowedID"))
         Zap.AllowedPerson.ID = (int) Row["AllowedID"];
      if (DataS.Tables[0].Columns.Contains("bid") && !Row.IsNull("bid"))
         Zap.Batch.ID = (int) Row["bid"];
      if (DataS.Tables[0].Columns.Contains("b_num") && !Row.IsNull("b_num"))
         Zap.Batch.Num = (string) Row["b_num"];
      if (DataS.Tables[0].Columns.Contains("ProdOrderID") && !Row.IsNull("ProdOrderID"))
         Zap.ProdOrder.ID = (int) Row["ProdOrderID"];
      if (DataS.Tables[0].Columns.Contains("k_name") && !Row.IsNull("k_name"))
         Zap.ProdOrder.Name = (string) Row["k_name"];
               
      // PosQty is read without a NULL check because COUNT always returns a number. Amount is NULL
      // for a document with no records, so it stays at its default.
      Zap.PosQty = Convert.ToInt32(Row["PosQty"]);
      if (!Row.IsNull("Amount"))
         Zap.Amount = Convert.ToSingle(Row["Amount"]);
      
      Docs.Add(Zap);
   }
   ClassLog.WriteEx("DocsLoad (Rows = " + DataS.Tables[0].Rows.Count + ") Loaded");
   return true;
}
//----------------------------

public override bool DocLoad (ClassDoc obj)
{
   if (Connection.State != System.Data.ConnectionState.Open)
      return false;
               
	// Reloads one document by ID into the given object. It returns false when the connection is
	// closed or no row exists, and leaves obj unchanged in that case.
	const string Sql = "SELECT Doc.*, Providers.Name, Orders.Num AS o_num, Orders.Data AS o_data FROM Doc LEFT JOIN Providers ON (Doc.Provider = Providers.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID) WHERE Doc.ID = @ID";
	var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Parameters.AddWithValue("@ID", obj.ID);
   Adapter.SelectCommand = Cmd;
   
   var   DataS= new DataSet();
   Adapter.Fill(DataS);

   if (DataS.Tables[0].Rows.Count == 0)
      return false;

   var Row = DataS.Tables[0].Rows[0];
   obj.ID = (int) Row["ID"];
   obj.Kind = (ClassDoc.enumKind) Row["Kind"];
   obj.Data = (DateTime) Row["Data"];
   obj.DocN = (string) Row["DocN"];
   
   if (!Row.IsNull("Provider"))
      obj.Provider.ID = (int) Row["Provider"];
   if (!Row.IsNull("Name"))
      obj.Provider.Name = (string) Row["Name"];
   if (!Row.IsNull("OrderID"))
      obj.Order.ID = (int) Row["OrderID"];
   if (!Row.IsNull("o_num"))
      obj.Order.Num = (string) Row["o_num"];
   if (!Row.IsNull("o_data"))
      obj.Order.Data = (DateTime) Row["o_data"];
   
   return true;
}
//***************************

public override bool DocsDel()
{
   // Starts a new transaction on the shared Transaction member. RecsDel runs first with a default
   // filter, and the Doc rows are deleted only if it succeeds.
   Transaction = Connection.BeginTransaction();
   var CommonFilter = new ClassFilterRec();
   if (!RecsDel(CommonFilter))
      return false;
   
   const string Sql = "DELETE FROM Doc";
   var Cmd = new NpgsqlCommand(Sql, Connection);
   Cmd.Transaction = Transaction;
   try
   {
      Cmd.ExecuteNonQuery();
   }
   catch
   {
      // A failed Doc delete rolls back the record deletion performed by RecsDel in the same
      // transaction.
      Transaction.Rollback();
      return false;
   }
   Transaction.Commit();
   return true;
}
//----------------------------

public override bool DocAddFull (ClassDoc Doc, BindingList<ClassRec> Recs)
{
   // Opens the connection if needed. If it is neither open nor openable, nothing is written.
   if (!IsDBOpen() && !Open())
      return false;
      
   // Everything below, the document, each record and each stock change, is one unit. The first
   // failure rolls back all of it, including a document created here.
   Transaction = Connection.BeginTransaction();
   // A document that already has an ID is reused and only gets the records appended. A new one
   // gets its ID from DocAdd, where 0 signals failure.
   if (Doc.ID == 0)
   {
      Doc.ID = DocAdd(Doc);
      if (Doc.ID == 0)
      {
         Transaction.Rollback();
         return false;
      }
   }
   
   decimal BaseNum;
   for (int Indx = 0; Indx < Recs.Count; Indx++)
   {
      // For incoming kinds, a record with no store of its own inherits the document's store before
      // it is saved, so the stored record and the stock change name the same store.
      switch (Doc.Kind)
      {
         case ClassDoc.enumKind.Input: 
         case ClassDoc.enumKind.Restock: 
         case ClassDoc.enumKind.Posting:
         if (Recs[Indx].Comp.Store.ID == 0 && Doc.Store.ID != 0)
            Recs[Indx].Comp.Store.ID = Doc.Store.ID;
         break;
      }
      if (RecAdd (Doc.ID, Recs[Indx], true) == 0)
      {
         Transaction.Rollback();
         return false;
      }

      bool IsOK = true;
      switch (Doc.Kind)
      {
         case ClassDoc.enumKind.Input: 
         case ClassDoc.enumKind.Restock: 
         case ClassDoc.enumKind.Posting:
            int        StoreID= 0;
            if (Recs[Indx].Comp.Store.ID != 0)
               StoreID = Recs[Indx].Comp.Store.ID;
            else
               StoreID = Doc.Store.ID;
            // ProductKind 0 marks a component tracked in stock quantities. Any other value is a
            // finished good whose quantity is truncated to an int.
            if (Recs[Indx].ProductKind == 0)
            {
               BaseNum = Recs[Indx].GetUnitQty();
               IsOK = StockAdd(StoreID, Recs[Indx].Comp.ID, BaseNum, Recs[Indx].Price);
            }
            else
            {
               IsOK = GoodAdd(StoreID, Recs[Indx].Item.ID, (int) Recs[Indx].Num);
            }
            break;
         case ClassDoc.enumKind.Output:
            if (Recs[Indx].ProductKind == 0)
            {
               // The quantity is converted to the component's base unit when the record uses
               // another unit. For example, Num 3 in a unit with Koef 10 becomes 30 base units.
               BaseNum = Recs[Indx].Num;
               if (Recs[Indx].Unit.ID != Recs[Indx].Comp.Unit.ID)
                  BaseNum *= Recs[Indx].Unit.Koef;
               IsOK = StockSub (Recs[Indx].Comp.StockID, BaseNum);
            }
            else
            {
               var Good = Recs[Indx].Item as ClassProductEx;
               // If the whole remaining quantity (or more) is shipped, the good row is deleted
               // instead of being reduced. For example, shipping 5 of 8 subtracts, and shipping 8
               // of 8 deletes.
               if (Recs[Indx].Num < Good.QtyStock)
                  IsOK = GoodSubQty(Good.GoodID, (int) Recs[Indx].Num);
               else
                  IsOK = GoodDelete(Good.GoodID);
            }
            break;
         // Moving subtracts from the source stock row and then adds the same base quantity to the
         // document's store. Because of the && the add is skipped if the subtraction failed.
         case ClassDoc.enumKind.Moving:
            if (Recs[Indx].ProductKind == 0)
            {
               BaseNum = Recs[Indx].Num;
               if (Recs[Indx].Unit.ID != Recs[Indx].Comp.Unit.ID)
                  BaseNum *= Recs[Indx].Unit.Koef;
               IsOK = StockSub (Recs[Indx].Comp.StockID, BaseNum);
         // Приходование комплектующих, товарных позиций
               IsOK = IsOK && StockAdd(Doc.Store.ID, Recs[Indx].Comp.ID, BaseNum, Recs[Indx].Price);
            }
            else
            {
               var Good = Recs[Indx].Item as ClassProductEx;
               if (Recs[Indx].Num < Good.QtyStock)
                  IsOK = GoodSubQty(Good.GoodID, (int) Recs[Indx].Num);
               else
                  IsOK = GoodDelete(Good.GoodID);
         // Приходование (Restock) (product)
               IsOK = IsOK && GoodAdd(Doc.Store.ID, Recs[Indx].Item.ID, (int) Recs[Indx].Num);
            }
            break;
      }
      // A failed stock change aborts the loop, and the rollback also undoes the records and stock
      // changes already made for earlier records.
      if (!IsOK)
      {
         Transaction.Rollback();
         return false;
      }
   }
   // Commit happens only after every record has been saved and applied. An empty record list
   // commits just the document insert.
   Transaction.Commit();
   return true;
}
}
}
