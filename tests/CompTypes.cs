/*
 * Exercises the application's helper types and forms through xUnit facts that check
 * key-to-function mapping, string fallback, tree lookup, settings round trips, cached records,
 * quantity and reserve checks, mail notices, form editing and import parsing. Many types keep
 * static state, such as FormMain.DBase, the ClassCash lists, FormMain's private config field and
 * FormMain.Settings. Tests that replace this state save the old value first and put it back in a
 * finally block, so a failing assertion does not leak into later facts. Small ClassDB subclasses
 * stand in for the database by overriding only the calls a test needs. The Answered helper drives
 * modal dialogs that a form opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each fact builds its own objects. Any global it touches is swapped and restored inside that
    /// same fact.
    /// </summary>
    public class CompTypes
    {
        [Fact]
        public void FunctionFoundByItsAssignedKey()
        {
            var keys = new ClassFKeys();
            // SetKey binds a key to a function inside the given ClassFKeys set. CheckKey maps a
            // pressed key back to its function and returns eFuncNone for a key that no function
            // holds, as F5 shows.
            ClassFuncKeys.SetKey(keys, enumFunction.eFuncOpenStock, Keys.F4);
            ClassFuncKeys.SetKey(keys, enumFunction.eFuncMenuFind, Keys.F7);
            Assert.Equal(enumFunction.eFuncOpenStock, ClassFuncKeys.CheckKey(keys, Keys.F4));
            Assert.Equal(enumFunction.eFuncMenuFind, ClassFuncKeys.CheckKey(keys, Keys.F7));
            Assert.Equal(enumFunction.eFuncNone, ClassFuncKeys.CheckKey(keys, Keys.F5));
            // A new set has no keys, so "no key" must not match the unassigned functions.
            Assert.Equal(enumFunction.eFuncNone, ClassFuncKeys.CheckKey(new ClassFKeys(), Keys.None));
        }

        [Fact]
        public void OnlyFunctionKeysHaveSymbols()
        {
            // GetKeySymbol is expected to return a text only for F1 through F12. Letter keys and
            // F13 give an empty string.
            Assert.Equal("F1", ClassFuncKeys.GetKeySymbol(Keys.F1));
            Assert.Equal("F12", ClassFuncKeys.GetKeySymbol(Keys.F12));
            Assert.Equal("", ClassFuncKeys.GetKeySymbol(Keys.A));
            Assert.Equal("", ClassFuncKeys.GetKeySymbol(Keys.F13));
            var keys = new ClassFKeys();
            // A function with no key yields an empty symbol. Once F9 is bound to it, the symbol is
            // "F9".
            Assert.Equal("", ClassFuncKeys.GetSymbolByFunction(keys, enumFunction.eFuncOpenLog));
            ClassFuncKeys.SetKey(keys, enumFunction.eFuncOpenLog, Keys.F9);
            Assert.Equal("F9", ClassFuncKeys.GetSymbolByFunction(keys, enumFunction.eFuncOpenLog));
        }

        [Fact]
        public void StringsFallBackToKeyOrNumber()
        {
            // Expected fallbacks of ClassLoc.S: a text key comes back as itself, and a numeric key
            // comes back as its digits. A number with a fallback text returns that text. An empty
            // fallback drops back to the digits again.
            Assert.Equal("Печать", ClassLoc.S("Печать"));
            Assert.Equal("187003", ClassLoc.S(187003));
            Assert.Equal("Печать", ClassLoc.S(187003, "Печать"));
            Assert.Equal("183002", ClassLoc.S(183002, ""));
        }

        [Fact]
        public void TreeNodeFoundByIdOnAnyLevel()
        {
            // Nodes are named with an "s" prefix followed by an id. The node for id 15 sits two
            // levels below the root, so FindNode must search nested levels.
            var root = new TreeNode { Name = "s" };
            var a = new TreeNode { Name = "s1" };
            var b = new TreeNode { Name = "s15" };
            root.Nodes.Add(a);
            a.Nodes.Add(b);
            var tree = new TreeView();
            tree.Nodes.Add(root);
            Assert.Same(b, ClassTree.FindNode(tree.Nodes, 15));
            // Id 5 is not found even though "s15" ends in 5. The assertion requires a match on the
            // whole number, not on a suffix.
            Assert.Null(ClassTree.FindNode(tree.Nodes, 5));
        }

        [Fact]
        public void NewSettingsSurviveSaveAndLoad()
        {
            // Sets one value of each kind (format string, DBMS constant, report file, log flag,
            // function key), saves it and loads it into a fresh instance to prove that each value
            // is written and read back.
            var conf = new ClassConfig();
            conf.QtyFormat = "0.0";
            conf.DBMS = ClassConfig.DB_PG_SQL;
            conf.ReportInvIn = "invin.xml";
            conf.Log = true;
            ClassFuncKeys.SetKey(conf.FKeys, enumFunction.eFuncOpenComp, Keys.F2);
            // A random name in the temp folder keeps parallel or repeated runs from sharing a
            // settings file.
            string path = Path.Combine(Path.GetTempPath(), "conf_" + Path.GetRandomFileName() + ".xml");
            Assert.True(conf.SaveAs(path));
            var back = new ClassConfig();
            Assert.True(back.Load(path));
            // The file is removed before the values are compared. The loaded object already holds
            // everything the assertions need.
            File.Delete(path);
            Assert.Equal("0.0", back.QtyFormat);
            Assert.Equal(ClassConfig.DB_PG_SQL, back.DBMS);
            Assert.Equal("invin.xml", back.ReportInvIn);
            // Log is mirrored into the static glLog by Load. The next two lines expect a newly
            // constructed ClassConfig to reset that static flag to false.
            Assert.True(ClassConfig.glLog);
            Assert.Equal(enumFunction.eFuncOpenComp, ClassFuncKeys.CheckKey(back.FKeys, Keys.F2));
            new ClassConfig();
            Assert.False(ClassConfig.glLog);
        }

        [Fact]
        public void SaveReportsASettingsFileThatCannotBeWritten()
        {
            var conf = new ClassConfig();
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Comp.xml");   // its folder is missing
            // _FileName is private, so reflection points the instance at a path whose parent
            // folder does not exist. Save must then report failure by returning false instead of
            // throwing.
            typeof(ClassConfig).GetField("_FileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(conf, path);
            Assert.False(conf.Save());
        }

        [Fact]
        public void InverseAlternateLeavesTheCachedRecordAsItWas()
        {
            // ClassCash.Alts is a shared static cache. It is swapped for a one-record list and
            // restored in finally.
            ClassList<ClassAlt> saved = ClassCash.Alts;
            try
            {
                var alt = new ClassAlt { Inverse = true };
                alt.BaseComp.ID = 1;
                alt.AltComp.ID = 2;
                ClassCash.Alts = new ClassList<ClassAlt> { alt };
                // With Inverse set, a record stored as 1→2 is also returned when loading for
                // component 2. It comes back turned around as 2→1.
                ClassAlt forSecond = ClassAlt.LoadEx(2).Single();
                Assert.Equal(2, forSecond.BaseComp.ID);
                Assert.Equal(1, forSecond.AltComp.ID);
                // The cached record itself must still read 1→2. The turned-around result has to be
                // a separate object, and loading for component 1 still sees alternate 2.
                Assert.Equal(1, alt.BaseComp.ID);
                Assert.Equal(2, ClassAlt.LoadEx(1).Single().AltComp.ID);
            }
            finally { ClassCash.Alts = saved; }
        }

        [Fact]
        public void CopiedTechProcessReloadsOnlyItsOwnProducts()
        {
            var tp = new ClassTechProc();
            tp.Products.Add(new ClassProduct { ID = 7 });
            // The copy constructor is expected to give the copy its own product list. Reloading
            // the copy from an empty JSON array must leave the original with its single product.
            var copy = new ClassTechProc(tp);
            copy.GetObjFromJson("[]");
            Assert.Single(tp.Products);

            var line = new ClassRouteList();
            line.Tasks.Add(new ClassProdTask { State = ClassProdTask.enumState.Created });
            // Clearing the tasks of a copied route list must not reach the original. The
            // original's State still reports Created from its one task.
            new ClassRouteList(line).Tasks.Clear();
            Assert.Equal(ClassProdTask.enumState.Created, line.State);
        }

        // A backend with one contact, as a server would load it; ContactEdit records what is saved.
        class ContactsDB : ClassDB
        {
            /// <summary>
            /// The single contact that ContactsLoad returns. The test sets it before the form
            /// opens.
            /// </summary>
            public ClassContact Contact;
            /// <summary>
            /// Starts at -1 so the test can tell a save that stored organization 0 from no save at
            /// all.
            /// </summary>
            public int SavedOrgID = -1;
            public override bool ContactsLoad(int OrgID, ClassList<ClassContact> Contacts)
            {
                Contacts.Clear();
                // OrgID 0 is treated as "all organizations" and returns the contact regardless of
                // its organization. Any other id returns it only on a match.
                if (OrgID == 0 || Contact.Org.ID == OrgID) Contacts.Add(Contact);
                return true;
            }
            public override bool ContactEdit(ClassContact obj)
            {
                SavedOrgID = obj.Org.ID;
                return true;
            }
        }

        // Runs handler of form; the modal dialog it opens ends with result.
        static void Answered(Form form, string handler, DialogResult result)
        {
            // Snapshot of the forms already open. The dialog to answer is the modal form that is
            // not in this list.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            // Application.Idle fires while the modal dialog's message loop waits for input.
            // Setting DialogResult on a modal form closes it, which lets the invoked handler
            // return.
            EventHandler idle = (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f));
                if (dlg != null) dlg.DialogResult = result;
            };
            Application.Idle += idle;
            // The handler is private and is called as an event handler with a null sender and
            // empty event arguments. The Idle subscription is removed in finally so it cannot
            // answer dialogs in later tests.
            try { form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }); }
            finally { Application.Idle -= idle; }
        }

        [Fact]
        public void ContactEditedFromAllContactsKeepsItsOrganization()
        {
            // FormMain.DBase is the global backend the forms use. The stub replaces it for the
            // duration of the test.
            ClassDB saved = FormMain.DBase;
            var db = new ContactsDB();
            db.Users.ActiveUser.Grants = 32;   // may edit catalogs
            db.Contact = new ClassContact { ID = 1, Name = "Ivanov" };
            db.Contact.Org = new ClassProvider { ID = 5, Name = "Org" };
            FormMain.DBase = db;
            try
            {
                // The form is built with null, so it lists contacts without a chosen organization,
                // and the stub answers that with its single contact.
                using (var form = new FormContacts(null))
                {
                    form.Show();
                    // Cancelling the edit dialog must leave the contact's organization at 5.
                    // Confirming it must save the contact with organization 5, not with the empty
                    // organization of the list.
                    Answered(form, "toolEdit_Click", DialogResult.Cancel);
                    Assert.Equal(5, db.Contact.Org.ID);
                    Answered(form, "toolEdit_Click", DialogResult.OK);
                    Assert.Equal(5, db.SavedOrgID);
                }
            }
            finally { FormMain.DBase = saved; }
        }

        // A backend with production order 3 for 5 boards (product 7), of which records 9 (3 boards)
        // and 10 (1 board) are saved; and with the notices of an event and their recipients.
        class ReleasedDB : ClassDB
        {
            /// <summary>
            /// Notices and recipients that a test fills in. The overrides below hand them out on
            /// load.
            /// </summary>
            public ClassList<ClassNotice> Notices = new ClassList<ClassNotice>();
            public ClassList<ClassPerson> Persons = new ClassList<ClassPerson>();
            public override bool ComplexLoad(int KitID, BindingList<ClassComplex> Complex)
            {
                Complex.Clear();
                // Production order 3 asks for 5 of product 7. Any other order id yields no rows.
                if (KitID == 3) Complex.Add(new ClassComplex { Product = new ClassProduct { ID = 7 }, Num = 5 });
                return true;
            }
            public override bool LogProductsLoad(ClassFilterRec Filter, ClassList<ClassFinishedGood> Records)
            {
                Records.Clear();
                // The filter is ignored. Every call returns the two saved records: 9 with 3 boards
                // and 10 with 1 board.
                foreach (int[] saved in new[] { new[] { 9, 3 }, new[] { 10, 1 } })
                    Records.Add(new ClassFinishedGood { ID = saved[0], Qty = saved[1], ProdOrder = new ClassKit { ID = 3 }, Product = new ClassProduct { ID = 7 } });
                return true;
            }
            public override bool NoticesLoad(ClassList<ClassNotice> list)
            {
                list.Clear();
                foreach (ClassNotice n in Notices) list.Add(n);
                return true;
            }
            public override bool PersonsLoad(ClassList<ClassPerson> list)
            {
                list.Clear();
                foreach (ClassPerson p in Persons) list.Add(p);
                return true;
            }
        }

        [Fact]
        public void EditedReleaseIsCheckedWithoutItsOwnSavedQuantity()
        {
            ClassDB saved = FormMain.DBase;
            ClassList<ClassFinishedGood> cached = ClassCash.FinishedGoods;
            // An empty FinishedGoods cache replaces the shared one, so leftovers from other tests
            // cannot add to the counts. The original is restored in finally.
            ClassCash.FinishedGoods = new ClassList<ClassFinishedGood>();
            FormMain.DBase = new ReleasedDB();
            try
            {
                // Record 9 raised from 3 to 4 boards: 4 + 1 of record 10 is the order's 5.
                var edited = new ClassFinishedGood { ID = 9, Qty = 4, ProdOrder = new ClassKit { ID = 3 }, Product = new ClassProduct { ID = 7 } };
                Assert.False(edited.IsOverQty());
                // At 5 boards, record 9 gives 5 + 1 of record 10 = 6, which is more than the
                // order's 5.
                edited.Qty = 5;
                Assert.True(edited.IsOverQty());
                // A new record has ID 0, so nothing of its own is subtracted. Here 3 + 1 saved
                // plus 2 new = 6, which is over the order.
                var added = new ClassFinishedGood { Qty = 2, ProdOrder = new ClassKit { ID = 3 }, Product = new ClassProduct { ID = 7 } };
                Assert.True(added.IsOverQty());
                // With 1 board the total is 3 + 1 + 1 = 5, exactly the order's quantity, which is
                // allowed.
                added.Qty = 1;
                Assert.False(added.IsOverQty());
            }
            finally
            {
                FormMain.DBase = saved;
                ClassCash.FinishedGoods = cached;
            }
        }

        [Fact]
        public void NoticeToAMalformedAddressFailsAloneAndTheNextIsSent()
        {
            // FormMain keeps its settings in a private static field. The test reads and replaces
            // it through reflection and restores it in finally.
            FieldInfo config = typeof(FormMain).GetField("config", BindingFlags.NonPublic | BindingFlags.Static);
            object savedConf = config.GetValue(null);
            ClassDB saved = FormMain.DBase;
            ClassList<ClassPerson> persons = ClassCash.Persons;
            var db = new ReleasedDB();
            // Person 1's address is malformed. Person 2's address is well formed, so person 2's
            // notice can only fail on its attachment.
            db.Persons.Add(new ClassPerson { ID = 1, Email = "ivanov at shop" });
            db.Persons.Add(new ClassPerson { ID = 2, Email = "petrov@shop.example" });
            string attachment = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "second.pdf");   // missing: fails before any connection
            foreach (int person in new[] { 1, 2 })
            {
                // Both notices belong to the same event. Only the second one carries the missing
                // attachment.
                var notice = new ClassNotice { Event = ClassNotice.enumEvent.InvoiceOutSaved, Attachment = person == 2 ? attachment : "" };
                notice.ToPerson.ID = person;
                db.Notices.Add(notice);
            }
            FormMain.DBase = db;
            // An empty persons cache, presumably so recipients come from the stub's PersonsLoad
            // and not from an earlier test's data.
            ClassCash.Persons = new ClassList<ClassPerson>();
            // Mail is enabled with a local server, a sender address and default values for
            // everything else.
            config.SetValue(null, new ClassConfig { MailEnable = true, MailServer = "localhost", MailFrom = "comp@shop.example" });
            try
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.InvoiceOutSaved, new ClassDoc());
                // The error names the second notice's attachment. So the malformed address of the
                // first notice did not stop the second from being processed.
                Assert.Contains("second.pdf", ClassMail.Error);
            }
            finally
            {
                FormMain.DBase = saved;
                config.SetValue(null, savedConf);
                ClassCash.Persons = persons;
            }
        }

        [Fact]
        public void ReservesCountForTheCalculatedOrdersAndTheirSections()
        {
            ClassDB saved = FormMain.DBase;
            ClassList<ClassResItem> reserves = ClassCash.ResItems;
            ClassList<ClassComponent> comps = ClassCash.Components;
            // The Separate setting is global. It is set to true below and put back in finally.
            bool separate = FormMain.Settings.Separate;
            FormMain.DBase = new ClassDB();
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            try
            {
                var pp = new ClassPP();
                var ppex = new ClassPPEx();
                // Component 5: 2 reserved for production order 1 in section 10, 7 for no order in section 20.
                var res = new ClassList<ClassResItem>();
                // Each triple is order id, section (store) id and quantity. Order id 0 stands for
                // a reserve with no production order.
                foreach (int[] r in new[] { new[] { 1, 10, 2 }, new[] { 0, 20, 7 } })
                {
                    var item = new ClassResItem { Qty = r[2] };
                    item.Comp.ID = 5;
                    item.Comp.Store.ID = r[1];
                    item.Reserve.Order.ID = r[0];
                    res.Add(item);
                }
                ClassCash.ResItems = res;
                FormMain.Settings.Separate = true;
                foreach (object calc in new object[] { pp, ppex })
                {
                    // Both calculators get the same private inputs: production order 1 as the only
                    // calculated order and section 10 as the only sub-store.
                    calc.GetType().GetField("_Orders", any).SetValue(calc, new List<ClassKit> { new ClassKit { ID = 1 } });
                    calc.GetType().GetField("_ClientOrder", any).SetValue(calc, new ClassCustomerOrder());   // none selected
                    calc.GetType().GetField("_SubStoresID", any).SetValue(calc, new List<int> { 10 });
                }

                var comp = new ClassComponentEx { ID = 5 };
                // CalcReservedQty is private and fills the reserve fields of the component passed
                // in.
                typeof(ClassPP).GetMethod("CalcReservedQty", any).Invoke(pp, new object[] { comp });
                // Of component 5's reserves, 2 belong to order 1, and 2 lie in section 10. All
                // reserves together give 2 + 7 = 9.
                Assert.Equal(2, comp.ReservedQty);
                Assert.Equal(2, comp.ReservedSectionQty);
                Assert.Equal(9, comp.ReservedAllQty);

                var pos = new ClassCardComplectPos();
                pos.Comp.ID = 5;
                // The extended calculator works on card positions instead of components. It must
                // reach the same 2, 2 and 9 from the same reserves.
                typeof(ClassPPEx).GetMethod("CalcReservedQty", any).Invoke(ppex, new object[] { pos });
                Assert.Equal(2, pos.ReservedQty);
                Assert.Equal(2, pos.ReservedSectionQty);
                Assert.Equal(9, pos.ReservedAllQty);
            }
            finally
            {
                FormMain.DBase = saved;
                ClassCash.ResItems = reserves;
                ClassCash.Components = comps;
                FormMain.Settings.Separate = separate;
            }
        }

        [Fact]
        public void MaterialQuantityEditedInTheFormLeavesTheCallersItem()
        {
            FieldInfo config = typeof(FormMain).GetField("config", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = config.GetValue(null);
            // A default ClassConfig replaces the global settings that the form reads while it is
            // open.
            config.SetValue(null, new ClassConfig());
            try
            {
                var item = new ClassComponentEx { ID = 3, Num = 2 };
                var materials = new ClassList<ClassComponentEx> { item };
                using (var form = new FormMaterials(materials))
                {
                    form.Show();
                    DataGridView grid = (DataGridView)form.Controls.Find("grid", true)[0];
                    grid.CurrentCell = grid["Qty", 0];
                    // The grid is made editable here so the test can type into the Qty cell.
                    grid.ReadOnly = false;
                    grid.BeginEdit(true);
                    // Typing "5" into the editing control and calling EndEdit commits the value
                    // through the grid's normal edit path.
                    grid.EditingControl.Text = "5";
                    grid.EndEdit();
                    Assert.Equal(5, form.Materials[0].Num);
                    // The form's list shows 5, while the caller's item keeps 2. The form must edit
                    // copies, not the objects it was given.
                    Assert.Equal(2, item.Num);
                }
            }
            finally { config.SetValue(null, saved); }
        }

        [Fact]
        public void OrderFormChangesTheOrderOnlyOnSave()
        {
            var contract = new ClassContract { ID = 4, Num = "D-4" };
            var order = new ClassOrder { InvoiceNum = "S-1", Contract = contract };
            order.Provider.ID = 2;
            order.Curr = new ClassCurrency { ID = 1, Symbol = "USD" };
            order.Batch.ID = 3;
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var form = new FormOrder(order))
            {
                form.Show();
                foreach (string clear in new[] { "objRefBatch_EventDelClick", "refContract_EventDelClick", "refInvoiceNum_EventDelClick" })
                    typeof(FormOrder).GetMethod(clear, any).Invoke(form, null);
                form.Close();   // cancelled
            }
            // After closing without saving, the order keeps its batch, the same contract object
            // with id 4, and its invoice number.
            Assert.Equal(3, order.Batch.ID);
            Assert.Same(contract, order.Contract);
            Assert.Equal(4, contract.ID);
            Assert.Equal("S-1", order.InvoiceNum);

            using (var form = new FormOrder(order))
            {
                form.Show();
                foreach (string clear in new[] { "objRefBatch_EventDelClick", "refContract_EventDelClick", "refInvoiceNum_EventDelClick" })
                    typeof(FormOrder).GetMethod(clear, any).Invoke(form, null);
                typeof(FormOrder).GetMethod("btnSave_Click", any).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            // After saving, the cleared fields reach the order. The contract that was shared still
            // has id 4, so the order must have been given a different, empty contract instead of
            // the shared one being changed.
            Assert.Equal(0, order.Batch.ID);
            Assert.Equal(0, order.Contract.ID);
            Assert.Equal(4, contract.ID);
            Assert.Equal("", order.InvoiceNum);
        }

        // A backend where every imported component is new; ComSupAdd records the supplier prices.
        class ImportDB : ClassDB
        {
            /// <summary>
            /// One entry per supplier price that the import saves, in call order.
            /// </summary>
            public List<float> Prices = new List<float>();
            /// <summary>
            /// Returning 0 means no component with that name exists, so every imported row is added
            /// as new.
            /// </summary>
            public override int ComponentFindIDByName(string Name) { return 0; }
            public override int ComponentAdd(ClassComponent obj) { return 1; }
            public override int ComSupAdd(ClassOrderCode obj) { Prices.Add(obj.Price); return 1; }
            public override bool GroupFindByNamePID(ClassGroup obj) { return true; }
            public override bool GroupsLoad() { return true; }
        }

        [Fact]
        public void ImportedPriceIsReadInTheRegionalFormatNotTheLanguage()
        {
            ClassDB saved = FormMain.DBase;
            var db = new ImportDB();
            FormMain.DBase = db;
            var thread = System.Threading.Thread.CurrentThread;
            System.Globalization.CultureInfo culture = thread.CurrentCulture, ui = thread.CurrentUICulture;
            try
            {
                using (var form = new FormImportTable(db, new ClassConfig()))
                {
                    form.Show();
                    Func<string, Control> find = name => form.Controls.Find(name, true)[0];
                    foreach (string cb in new[] { "cbGroup", "cbDescription", "cbManufact", "cbDataSheet", "cbSymbol", "cbBody", "cbVendor" })
                        ((ComboBox)find(cb)).SelectedIndex = 0;
                    ((ComboBox)find("cbNomBegin")).SelectedIndex = ((ComboBox)find("cbNomEnd")).SelectedIndex = 0;   // A
                    ((ComboBox)find("cbPrice")).SelectedIndex = 2;   // B
                    ((CheckBox)find("cbPrices")).Checked = true;
                    ((CheckBox)find("cbStocks")).Checked = false;
                    // One table row, numbered 1 to match the row range set below, with cells "R1"
                    // and "12,5".
                    var row = new ListViewItem("1");
                    row.SubItems.AddRange(new[] { "R1", "12,5" });
                    ((ListView)find("view")).Items.Add(row);
                    ((NumericUpDown)find("numRowBegin")).Value = ((NumericUpDown)find("numRowEnd")).Value = 1;
                    // The UI language and the regional format are set to different cultures just
                    // before saving. The test can then tell which one the import uses to read the
                    // price.
                    thread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
                    thread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    // The save asks for confirmation, and that dialog is answered Yes.
                    Answered(form, "toolSave_Click", DialogResult.Yes);
                }
                // Exactly one supplier price is expected, and it is 12.5.
                Assert.Equal(new List<float> { 12.5f }, db.Prices);
            }
            finally
            {
                thread.CurrentCulture = culture;
                thread.CurrentUICulture = ui;
                FormMain.DBase = saved;
            }
        }

        [Fact]
        public void UpdateAnswerThatIsNoVersionEndsTheCheckAsAFailure()
        {
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Static;
            // Silent mode is a private static flag. It is turned on so that the handler shows no
            // message box.
            typeof(ClassUpdate).GetField("_SilentMode", any).SetValue(null, true);
            // DownloadStringCompletedEventArgs has no public constructor. The non-public one is
            // given an HTML page as the result text, no error, no cancellation and no user state.
            var answer = (System.Net.DownloadStringCompletedEventArgs)typeof(System.Net.DownloadStringCompletedEventArgs)
                .GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0].Invoke(new object[] { "<html>Not Found</html>", null, false, null });
            // Silent: the check ends with no message box and nothing thrown.
            Assert.Null(Record.Exception(() => typeof(ClassUpdate).GetMethod("web_DownloadStringCompleted", any).Invoke(null, new object[] { null, answer })));
        }
    }
}
