/*
 * Sends plain-text UTF-8 email over SMTP and turns application events into templated
 * notifications. CheckEvent loads the notice definitions and, for each one registered for the
 * event, resolves its recipients against the cached person list. It then fills placeholder
 * variables from the event's source object, substitutes them into the notice topic and body, and
 * hands the result to Send. Send builds a MailMessage from a ClassMailParam and, on any exception,
 * records the message in the static Error property and the log and returns false. CheckEvent
 * relies on FormMain.Conf, FormMain.DBase and ClassCash being ready before it is called.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Linq;
using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Параметры почтовых уведомлений
    /// </summary>
    public class ClassMailParam
    {
        /// <summary>
        /// Исходящий сервер (SMTP)
        /// </summary>
        public string Server { get; set; }
        /// <summary>
        /// Порт
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// Шифрование SSL
        /// </summary>
        public bool SSL { get; set; }
        /// <summary>
        /// Имя пользователя (логин)
        /// </summary>
        public string Login { get; set; }
        /// <summary>
        /// Пароль
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Must parse as a mail address; an empty From makes the MailAddress constructor throw, so
        /// Send fails.
        /// </summary>
        public string From { get; set; }
        /// <summary>
        /// To, ToCopy and ToBcc may each hold one address or a comma-separated list; an empty
        /// string leaves that field out of the message.
        /// </summary>
        public string To { get; set; }
        public string ToCopy { get; set; }
        public string ToBcc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// A file path read from disk at send time; empty means no attachment.
        /// </summary>
        public string Attachment { get; set; }
        /// <summary>
        /// Extra CC addresses, added after ToCopy.
        /// </summary>
        public List<string> CcEmails { get; set; }

        /// <summary>
        /// Empty strings keep Send's != "" tests from adding blank recipients, and a non-null
        /// CcEmails lets its loop run without a null check. The defaults are port 587 with SSL on.
        /// </summary>
        public ClassMailParam()
        {
            this.Server = "";
            this.Port = 587;
            this.SSL = true;
            this.Login = "";
            this.Password = "";
            this.From = "";
            this.To = "";
            this.ToCopy = "";
            this.ToBcc = "";
            this.Subject = "";
            this.Body = "";
            this.Attachment = "";
            this.CcEmails = new List<string>();
        }
    }

    public class ClassMail
    {
        /// <summary>
        /// Holds the message of the most recent failure. A successful send does not reset it, so it
        /// can describe an earlier call.
        /// </summary>
        private static string _Error;
        public static string Error
        {
            get { return _Error; }
        }
        /// <summary>
        /// Почтовые уведомления
        /// </summary>
        public static bool Send(ClassMailParam param)
        {
            // A new client is built on every call with a 10-second timeout (10000 ms). Credentials
            // are always set, even when Login is empty.
            SmtpClient SmtpServer = new SmtpClient(param.Server, param.Port);
            SmtpServer.Timeout = 10000;
            SmtpServer.EnableSsl = param.SSL;
            SmtpServer.Credentials = new NetworkCredential(param.Login, param.Password);

            var email = new MailMessage();
            // UTF-8 encoding keeps non-ASCII text in the subject and body intact.
            email.SubjectEncoding = Encoding.UTF8;
            email.BodyEncoding = Encoding.UTF8;

            try
            {
                // A malformed From or recipient address throws here and fails the send like any
                // other error.
                email.From = new MailAddress(param.From);
                // Each recipient field is added only when non-empty, so a notice with no To still
                // sends if it has other recipients.
                if (param.To != "") email.To.Add(param.To);
                if (param.ToCopy != "") email.CC.Add(param.ToCopy);
                foreach (var emailstr in param.CcEmails) email.CC.Add(emailstr);
                if (param.ToBcc != "") email.Bcc.Add(param.ToBcc);

                email.Subject = param.Subject;
                email.Body = param.Body;
                email.Priority = MailPriority.Normal;
                email.IsBodyHtml = false;

                // The attachment file is opened only here, so a missing or locked file fails the
                // whole send through the catch below.
                if (param.Attachment != "") email.Attachments.Add(new Attachment(param.Attachment));
                SmtpServer.Send(email);
            }
            catch (Exception ex)
            {
                // Callers get only true or false; the reason goes to Error and to the log.
                _Error = ex.Message;
                ClassLog.Write(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends one mail for each stored notice whose Event matches. Source must be the type that
        /// the event's case casts to, or the cast throws. An event with no case still sends, with
        /// its single-value tokens left in the text and the list tokens removed.
        /// </summary>
        public static void CheckEvent(ClassNotice.enumEvent Event, object Source)
        {
            // With mail disabled, nothing is loaded or sent.
            if (FormMain.Conf.MailEnable == false) return;

            // The person cache is refreshed first so the lookups below see current email
            // addresses.
            ClassCash.RefreshPersons();
            ClassList<ClassNotice> list = new ClassList<ClassNotice>();
            // Notices are reloaded on every call, so template edits take effect at once, and the
            // substitutions below change only these in-memory copies.
            FormMain.DBase.NoticesLoad(list);

            foreach (ClassNotice notice in list)
                if (notice.Event == Event)
                {
                    // A recipient slot may hold only an ID at this point; it is swapped for the
                    // cached person with that ID so that Email is filled. An ID of 0, or one
                    // missing from the cache, leaves the stored person unchanged.
                    if (notice.ToPerson.ID != 0)
                    {
                        ClassPerson per = (from x in ClassCash.Persons
                                           where x.ID == notice.ToPerson.ID
                                           select x).FirstOrDefault();
                        if (per != null) notice.ToPerson = per;
                    }

                    if (notice.CcPerson.ID != 0)
                    {
                        ClassPerson per = (from x in ClassCash.Persons
                                           where x.ID == notice.CcPerson.ID
                                           select x).FirstOrDefault();
                        if (per != null) notice.CcPerson = per;
                    }

                    // CcEmails is rebuilt from ListCopyID each time; IDs missing from the cache or
                    // people with an empty Email are skipped.
                    notice.CcEmails.Clear();
                    for (int i = 0; i < notice.ListCopyID.Count; i ++)
                    {
                        ClassPerson per = (from x in ClassCash.Persons
                                           where x.ID == notice.ListCopyID[i]
                                           select x).FirstOrDefault();
                        if (per != null && per.Email != "") notice.CcEmails.Add(per.Email);
                    }

                    if (notice.BccPerson.ID != 0)
                    {
                        ClassPerson per = (from x in ClassCash.Persons
                                           where x.ID == notice.BccPerson.ID
                                           select x).FirstOrDefault();
                        if (per != null) notice.BccPerson = per;
                    }

                    // Each variable starts as its own token text, and a case that sets it makes it
                    // differ. The replacement block below substitutes only variables that differ,
                    // so a token the event does not supply stays in the mail.
                    string author = "{Author}";
                    string code = "{Code}";
                    string contracts = "{Contract}";
                    string data = "{Date}";
                    string datedelivery = "{DateD}";
                    string manager = "{Manager}";
                    string minqty = "{MinQty}";
                    string name = "{Name}";
                    string note = "{Note}";
                    string num = "{Num}";
                    string order = "{Order}";
                    string partner = "{Partner}";
                    string partnumber = "{PartNumber}";
                    string qty = "{Qty}";
                    string status = "{Status}";
                    string version = "{Version}";
                    string worker = "{Worker}";
                    // The list variables start empty instead, so their tokens are always removed,
                    // even when the event yields no lines.
                    string items = "";
                    string items2 = "";
                    string products = "";

                    switch (Event)
                    {
                        case ClassNotice.enumEvent.CustomerOrderCreated:
                        case ClassNotice.enumEvent.CustomerOrderPaid:
                        case ClassNotice.enumEvent.CustomerOrderReady:
                        case ClassNotice.enumEvent.CustomerOrderShipped:
                        case ClassNotice.enumEvent.CustomerOrderCorrected:
                            // The same handling covers every customer order event. Its positions
                            // are loaded to build one line per position in the form name -
                            // quantity.
                            ClassCustomerOrder custOrder = (ClassCustomerOrder)Source;
                            contracts = custOrder.Contract;
                            data = custOrder.Data.ToShortDateString();
                            datedelivery = custOrder.DeliveryData.ToShortDateString();
                            manager = custOrder.PersonFIO;
                            note = custOrder.Note;
                            num = custOrder.Number;
                            partner = custOrder.CustomerName;

                            ClassList<ClassCustomerOrderPos> orderPositions = new ClassList<ClassCustomerOrderPos>();
                            FormMain.DBase.CustomerOrderPosLoad(new ClassFilterRec { Order = custOrder.ID }, orderPositions);
                            foreach (ClassCustomerOrderPos item in orderPositions)
                            {
                                // When a position names a component, the cached component with
                                // that ID replaces it before the line is built.
                                if (item.Comp.ID != 0)
                                {
                                    ClassComponent comp = (from x in ClassCash.Components
                                                           where x.ID == item.Comp.ID
                                                           select x).FirstOrDefault();
                                    if (comp != null) item.Comp = comp;
                                }
                                // Lines are joined with newlines; e.g. two positions give "Bolt -
                                // 10" and "Nut - 20" on separate lines. Quantity uses the
                                // configured QtyFormat.
                                items += (items != "" ? Environment.NewLine : "") + item.ItemName + " - " + item.Qty.ToString(FormMain.Conf.QtyFormat);
                            }
                            break;
                        case ClassNotice.enumEvent.ProductionOrderCompleted:
                            ClassKit kit = (ClassKit)Source;
                            data = kit.Data.ToShortDateString();
                            // An unset plan date becomes an empty string, which still differs from
                            // {DateD}, so the token is removed rather than left in place.
                            datedelivery = kit.DataPlan.HasValue ? kit.DataPlan.Value.ToShortDateString() : "";
                            manager = kit.PersonFIO;
                            note = kit.Description;
                            num = kit.Name;
                            order = kit.CustomerOrderInfo;
                            worker = kit.ExecPersonFIO;
                            // Product quantities use the default ToString here, not QtyFormat as
                            // in the customer order case.
                            foreach (ClassProduct item in kit.Products) items +=  (items != "" ? Environment.NewLine : "") + item.ItemName + " - " + item.Qty.ToString();
                            break;
                        case ClassNotice.enumEvent.SupplierOrderReceived:
                            ClassOrder supplierOrder = (ClassOrder)Source;
                            data = supplierOrder.Data.ToShortDateString();
                            note = supplierOrder.Note;
                            num = supplierOrder.Num;
                            partner = supplierOrder.ProviderName;
                            status = supplierOrder.sState;
                            ClassList<ClassOrderPos> supplierPositions = new ClassList<ClassOrderPos>();
                            // Positions are loaded with State 0 and this order's ID, and each line
                            // is name - ordered quantity.
                            ClassOrder.OrderPosLoad(new ClassFilterRec { State = 0, Order = supplierOrder.ID }, supplierPositions);
                            foreach (ClassOrderPos item in supplierPositions) items +=  (items != "" ? Environment.NewLine : "") + item.ItemName + " - " + item.QtyOrdered.ToString();
                            break;
                        case ClassNotice.enumEvent.LessMinQty:
                            // Fills the component fields and lists, comma-separated, the product
                            // names that ComplectLoadByComponent returns for this component.
                            ClassComponentEx ex = (ClassComponentEx)Source;
                            code = ex.Code;
                            minqty = ex.MinQty.ToString();
                            name = ex.Name;
                            partnumber = ex.PartNumber;
                            qty = ex.QtyStockAll.ToString();

                            List<ClassApplicability> applicability = new List<ClassApplicability>();
                            FormMain.DBase.ComplectLoadByComponent(ex.ID, true, applicability);
                            foreach (ClassApplicability item in applicability) products += (products != "" ? ", " : "") + item.ProductName;
                            break;
                        case ClassNotice.enumEvent.BOMActivated:
                            ClassBomInfo info = (ClassBomInfo)Source;
                            author = info.UserName;
                            code = info.ProductDes;
                            data = info.Data.HasValue ? info.Data.Value.ToShortDateString() : "";
                            name = info.ProductName;
                            note = info.Note;
                            version = info.Modification.ToString();

                            // The BOM whose ID GetActiveBomID returns is loaded for comparison.
                            // {Items} gets every line of the BOM being activated, and {Items+}
                            // gets only lines with no match in that comparison BOM.
                            int BOMid_old = info.Product.GetActiveBomID();
                            ClassList<ClassBOM> bomlist_old = new ClassList<ClassBOM>();
                            FormMain.DBase.ComplectLoadByBOM(BOMid_old, false, bomlist_old);

                            ClassList<ClassBOM> bomlist = new ClassList<ClassBOM>();
                            FormMain.DBase.ComplectLoadByBOM(info.ID, false, bomlist);
                            foreach (ClassBOM item in bomlist)
                            {
                                items += (items != "" ? Environment.NewLine : "") + item.PartName + " - " + item.CompCode + " - " + item.Num.ToString();

                                // A match needs equal PartName, CompCode, Num and Position, so a
                                // line whose Num changed from 2 to 3 appears in {Items+} with 3.
                                ClassBOM oldItem = (from x in bomlist_old
                                                    where x.PartName == item.PartName && x.CompCode == item.CompCode && x.Num == item.Num && x.Position == item.Position
                                                    select x).FirstOrDefault();
                                if (oldItem == null) items2 += (items2 != "" ? Environment.NewLine : "") + item.PartName + " - " + item.CompCode + " - " + item.Num.ToString();
                            }
                            break;
                        case ClassNotice.enumEvent.InvoiceInSaved:
                            ClassDoc doc_in = (ClassDoc)Source;
                            data = doc_in.Data.ToShortDateString();
                            num = doc_in.DocN;
                            // Each line reads as name, code and part number, then +Num and =Qty,
                            // e.g. "Bolt B1 P1 +5 =12".
                            foreach (ClassRec item in doc_in.Recs) items += (items != "" ? Environment.NewLine : "") + item.ItemName + " " + item.ItemCode + " " + item.ItemPartNumber + " +" + item.Num.ToString() + " =" + item.Qty.ToString();
                            break;
                        case ClassNotice.enumEvent.InvoiceOutSaved:
                        case ClassNotice.enumEvent.InvoiceCompleted:
                            ClassDoc doc_out = (ClassDoc)Source;
                            data = doc_out.Data.ToShortDateString();
                            num = doc_out.DocN;
                            // When the notice's ToList is non-empty and the document names a
                            // requesting person, that cached person replaces the To recipient for
                            // this send.
                            if (notice.ToList.Count > 0 && doc_out.RequestedPerson.ID != 0)
                            {
                                int perID = doc_out.RequestedPerson.ID;
                                ClassPerson per = (from x in ClassCash.Persons
                                                       where x.ID == perID
                                                       select x).FirstOrDefault();
                                if (per != null) notice.ToPerson = per;
                            }
                            break;
                    }
                    
                    // Each set token is replaced in both topic and body. A value that contains
                    // another token's text can be replaced again by a later step in this chain.
                    if (author != "{Author}")
                    {
                        notice.Topic = notice.Topic.Replace("{Author}", author);
                        notice.Body = notice.Body.Replace("{Author}", author);
                    }
                    if (code != "{Code}")
                    {
                        notice.Topic = notice.Topic.Replace("{Code}", code);
                        notice.Body = notice.Body.Replace("{Code}", code);
                    }
                    if (contracts != "{Contract}")
                    {
                        notice.Topic = notice.Topic.Replace("{Contract}", contracts);
                        notice.Body = notice.Body.Replace("{Contract}", contracts);
                    }
                    if (data != "{Date}")
                    {
                        notice.Topic = notice.Topic.Replace("{Date}", data);
                        notice.Body = notice.Body.Replace("{Date}", data);
                    }
                    if (datedelivery != "{DateD}")
                    {
                        notice.Topic = notice.Topic.Replace("{DateD}", datedelivery);
                        notice.Body = notice.Body.Replace("{DateD}", datedelivery);
                    }
                    if (manager != "{Manager}")
                    {
                        notice.Topic = notice.Topic.Replace("{Manager}", manager);
                        notice.Body = notice.Body.Replace("{Manager}", manager);
                    }
                    if (minqty != "{MinQty}")
                    {
                        notice.Topic = notice.Topic.Replace("{MinQty}", minqty);
                        notice.Body = notice.Body.Replace("{MinQty}", minqty);
                    }
                    if (name != "{Name}")
                    {
                        notice.Topic = notice.Topic.Replace("{Name}", name);
                        notice.Body = notice.Body.Replace("{Name}", name);
                    }
                    if (note != "{Note}")
                    {
                        notice.Topic = notice.Topic.Replace("{Note}", note);
                        notice.Body = notice.Body.Replace("{Note}", note);
                    }
                    if (num != "{Num}")
                    {
                        notice.Topic = notice.Topic.Replace("{Num}", num);
                        notice.Body = notice.Body.Replace("{Num}", num);
                    }
                    if (order != "{Order}")
                    {
                        notice.Topic = notice.Topic.Replace("{Order}", order);
                        notice.Body = notice.Body.Replace("{Order}", order);
                    }
                    if (partner != "{Partner}")
                    {
                        notice.Topic = notice.Topic.Replace("{Partner}", partner);
                        notice.Body = notice.Body.Replace("{Partner}", partner);
                    }
                    if (partnumber != "{PartNumber}")
                    {
                        notice.Topic = notice.Topic.Replace("{PartNumber}", partnumber);
                        notice.Body = notice.Body.Replace("{PartNumber}", partnumber);
                    }
                    if (qty != "{Qty}")
                    {
                        notice.Topic = notice.Topic.Replace("{Qty}", qty);
                        notice.Body = notice.Body.Replace("{Qty}", qty);
                    }
                    if (status != "{Status}")
                    {
                        notice.Topic = notice.Topic.Replace("{Status}", status);
                        notice.Body = notice.Body.Replace("{Status}", status);
                    }
                    if (version != "{Version}")
                    {
                        notice.Topic = notice.Topic.Replace("{Version}", version);
                        notice.Body = notice.Body.Replace("{Version}", version);
                    }
                    if (worker != "{Worker}")
                    {
                        notice.Topic = notice.Topic.Replace("{Worker}", worker);
                        notice.Body = notice.Body.Replace("{Worker}", worker);
                    }
                    // The three list tokens are replaced in the body only, never in the topic.
                    notice.Body = notice.Body.Replace("{Items}", items);
                    notice.Body = notice.Body.Replace("{Items+}", items2);
                    notice.Body = notice.Body.Replace("{Products}", products);
                    
                    // The password is stored encrypted in the configuration and decrypted for each
                    // send. A failed send is recorded by Send itself, and the loop goes on to the
                    // next notice.
                    Send(new ClassMailParam {
                        Server = FormMain.Conf.MailServer,
                        Port = FormMain.Conf.MailPort,
                        SSL = FormMain.Conf.MailSSL,
                        Login = FormMain.Conf.MailLogin,
                        Password = ClassCrypt.DecryptString(FormMain.Conf.MailPassword),
                        From = FormMain.Conf.MailFrom,
                        To = notice.ToPerson.Email,
                        ToCopy = notice.CcPerson.Email,
                        CcEmails = notice.CcEmails,
                        ToBcc = notice.BccPerson.Email,
                        Subject = notice.Topic,
                        Body = notice.Body,
                        Attachment = notice.Attachment
                    });
                }
        }
    }
}
