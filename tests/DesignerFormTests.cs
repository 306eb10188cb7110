/*
 * These tests drive the report designer through its own windows. The static Ui helper opens a main
 * window, finds controls and menu items by name, and answers modal dialogs with a timer that polls
 * the open forms while a menu command's dialog is up. Each test builds its main window with
 * Ui.Main and acts through menus, tree selection, the property grid or protected event handlers
 * called by reflection. It then checks the report model, the widgets, the stored settings or the
 * licence state. The tests share FormMain.Config, its stored copy, the language set by
 * ClassLib.Init and the licence file beside the executable, and several of them put these back
 * when they finish.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torlafen;
using Xunit;

namespace Tests
{
    /// <summary>Drives the designer's own windows the way a user does: menus, dialogs, tree, grid and mouse.</summary>
    static class Ui
    {
        /// <summary>Acts on the first open window <paramref name="act"/> accepts, once a modal loop runs.</summary>
        public static void Answer(Func<Form, bool> act)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // while a modal dialog pumps its own loop. It must be started before the click that
            // opens the dialog. ToList takes a snapshot of OpenForms because act may close a form
            // and change the collection. Any stops at the first form act accepts, and the timer
            // then stops; otherwise it tries again every 100 ms.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) => { if (Application.OpenForms.Cast<Form>().ToList().Any(act)) t.Stop(); };
            t.Start();
        }

        /// <summary>
        /// The search covers all descendants, and Single throws when the name matches no control or
        /// more than one.
        /// </summary>
        public static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true).Single(); }

        public static ToolStripItem Item(Form f, string name)
        {
            // Only tool strips placed directly on the form are searched, in control order. First
            // throws if none of them holds an item with that name.
            return f.Controls.OfType<ToolStrip>().Select(s => Item(s.Items, name)).First(i => i != null);
        }

        /// <summary>
        /// The search is depth first: each item is compared before its drop-down children, and null
        /// tells the caller to try the next strip.
        /// </summary>
        static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                if (i.Name == name) return i;
                var found = i is ToolStripDropDownItem ? Item(((ToolStripDropDownItem)i).DropDownItems, name) : null;
                if (found != null) return found;
            }
            return null;
        }

        public static FormMain Main()
        {
            var fm = new FormMain();
            fm.Show(); // Load runs the splash and builds the tree
            return fm;
        }

        /// <summary>
        /// Section nodes sit under the root node keyed "g". The key indexer gives null for a key
        /// that is not there, and the caller then fails on first use.
        /// </summary>
        public static TreeNode Node(FormMain fm, string key) { return Find<TreeView>(fm, "treeDoc").Nodes["g"].Nodes[key]; }

        /// <summary>Objects > Add object on a section node, choosing <paramref name="radio"/> in the dialog.</summary>
        public static ClassObject Add(FormMain fm, string section, string radio)
        {
            TreeNode node = Node(fm, section);
            Find<TreeView>(fm, "treeDoc").SelectedNode = node;
            // The answer is armed before the menu click, because the click returns only after the
            // dialog it opens has been answered and closed.
            Answer(f =>
            {
                if (!(f is FormObjects)) return false;
                Find<RadioButton>(f, radio).Checked = true;
                Find<Button>(f, "btnOK").PerformClick();
                return true;
            });
            Item(fm, "menuObjectAdd").PerformClick();
            // The new object is read as the Tag of the section's last child node, so this relies
            // on the added node being appended at the end.
            return (ClassObject)node.Nodes[node.Nodes.Count - 1].Tag;
        }

        public static void Raise(Control c, string on, EventArgs e)
        {
            // The On… method is looked up by its name and by the exact runtime type of the event
            // args. This runs the control's own handler without real input. Inherited protected
            // methods are found, but if none matches, GetMethod yields null and Invoke throws.
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static void Close(Form f) { f.Hide(); f.Dispose(); }
    }

    /// <summary>
    /// All designer test classes share this collection. They therefore run one after another
    /// against the same static settings, language and licence state.
    /// </summary>
    [Collection("Designer")]
    public class DesignerFormTests
    {
        [Fact]
        public void AddObjectOffersTheSectionsTypesAndPlacesTheObject()
        {
            var dlg = new FormObjects(ClassFactory.EnumSection.TableHeader);
            dlg.Show();
            // The enabled radio buttons are the object types the dialog offers for the table
            // header. The names are sorted so the check does not depend on control order.
            Assert.Equal(new[] { "rbLine", "rbText" }, dlg.Controls.Find("gbObjects", true).Single().Controls.OfType<RadioButton>().Where(r => r.Enabled).Select(r => r.Name).OrderBy(n => n));
            dlg.Dispose();

            var fm = Ui.Main();
            var code = Ui.Add(fm, "d1", "rbBarCode");
            Assert.IsType<ClassObjectBarcode>(code);
            // The object added under "d1" lands in the ClassPage held by the root node's Tag, and
            // its widget is parented to the page panel.
            Assert.Contains(code, ((ClassPage)Ui.Find<TreeView>(fm, "treeDoc").Nodes["g"].Tag).Objects);
            Assert.Same(Ui.Find<Panel>(fm, "panelPage"), code.Widget.Parent);
            Ui.Close(fm);
        }

        [Fact]
        public void CloneCopiesAQRcodeThreeMillimetresOn()
        {
            var fm = Ui.Main();
            var qr = (ClassObjectQRcode)Ui.Add(fm, "d5", "rbQRcode");
            qr.Position = 2;
            Ui.Find<TreeView>(fm, "treeDoc").SelectedNode = qr.PNode;
            Ui.Item(fm, "menuObjectClone").PerformClick();
            var section = (ClassSection)Ui.Node(fm, "d5").Tag;
            var copy = Assert.IsType<ClassObjectQRcode>(section.Objects.Last());
            // The copy keeps Position 2 and is placed at Left 3 and Top 3. The section then holds
            // two child nodes, one for the original and one for the copy.
            Assert.Equal(new[] { 2, 3, 3 }, new[] { copy.Position, copy.Left, copy.Top });
            Assert.Equal(2, Ui.Node(fm, "d5").Nodes.Count);
            Ui.Close(fm);
        }

        [Fact]
        public void DeleteRemovesTheObjectItsWidgetAndNode()
        {
            var fm = Ui.Main();
            var text = Ui.Add(fm, "d6", "rbText");
            // The parent panel is taken before the delete, because the widget's Parent is what the
            // last check needs once the widget has been removed.
            Control panel = text.Widget.Parent;
            Ui.Find<TreeView>(fm, "treeDoc").SelectedNode = text.PNode;
            // The answer looks for a message box by type name and answers Yes to the question the
            // delete raises.
            Ui.Answer(f => { if (!f.GetType().Name.StartsWith("MessageBox")) return false; f.DialogResult = DialogResult.Yes; return true; });
            Ui.Item(fm, "menuObjectDel").PerformClick();
            Assert.Empty(((ClassSection)Ui.Node(fm, "d6").Tag).Objects);
            Assert.Empty(Ui.Node(fm, "d6").Nodes);
            Assert.DoesNotContain(text.Widget, panel.Controls.Cast<Control>());
            Ui.Close(fm);
        }

        [Fact]
        public void AFailedSaveAsLeavesTheTemplateChanged()
        {
            var fm = Ui.Main();
            Ui.Add(fm, "d2", "rbText");
            // Two answers are armed at once for different window titles, and each stops only when
            // its own window appears. The first types a path in a missing folder into the editable
            // file-name box and presses Save. The second closes the box titled "Save" that
            // follows.
            Ui.Answer(f =>
            {
                if (f.Text != "Save the report template to a file") return false;
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "/nonexistent/Report.xml";
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                return true;
            });
            Ui.Answer(f => { if (f.Text != "Save") return false; f.DialogResult = DialogResult.OK; return true; });
            Ui.Item(fm, "menuSaveAs").PerformClick();
            // After the failed save, Save stays disabled and New still raises the Warning
            // question. Both show the template is still counted as changed.
            Assert.False(Ui.Item(fm, "menuSave").Enabled);
            bool asked = false;
            Ui.Answer(f => { if (f.Text != "Warning") return false; asked = true; f.DialogResult = DialogResult.No; return true; });
            Ui.Item(fm, "menuFileNew").PerformClick();
            Assert.True(asked);
            Ui.Close(fm);
        }

        [Fact]
        public void PageMarginMenusHideAndShowTheirWidgets()
        {
            var fm = Ui.Main();
            var page = Ui.Add(fm, "d1", "rbDate").Widget;
            var first = Ui.Add(fm, "d7", "rbText").Widget;
            // click presses a margin menu item and returns the visibility of the widget under "d1"
            // and then of the one under "d7". HideAll hides both, Only1 shows just the "d7"
            // widget, Without1 shows just the "d1" widget, and ShowAll shows both.
            Func<string, bool[]> click = name => { Ui.Item(fm, name).PerformClick(); return new[] { page.Visible, first.Visible }; };
            Assert.Equal(new[] { false, false }, click("menuColonHideAll"));
            Assert.Equal(new[] { false, true }, click("menuColonOnly1"));
            Assert.Equal(new[] { true, false }, click("menuColonWithout1"));
            Assert.Equal(new[] { true, true }, click("menuColonShowAll"));
            Assert.Equal("Page margins", Ui.Item(fm, "menuColon").Text);
            Ui.Close(fm);
        }

        [Fact]
        public void GridAndRulerAreSavedAtOnce()
        {
            var fm = Ui.Main();
            // The starting values are kept so that the second pair of clicks restores them. Each
            // click writes the setting to storage at once, and that is what ClassConfig.Load reads
            // back.
            bool grid = FormMain.Config.GridShow, ruler = FormMain.Config.RulerShow;
            Ui.Item(fm, "menuGridShow").PerformClick();
            Ui.Item(fm, "menuRulerShow").PerformClick();
            ClassConfig saved = ClassConfig.Load();
            Assert.Equal(new[] { !grid, !ruler }, new[] { saved.GridShow, saved.RulerShow });
            Ui.Item(fm, "menuGridShow").PerformClick();
            Ui.Item(fm, "menuRulerShow").PerformClick();
            Assert.Equal(grid, ClassConfig.Load().GridShow);
            Ui.Close(fm);
        }

        [Fact]
        public void TreeSelectionFillsThePropertyGridAndEditsMoveTheWidget()
        {
            var fm = Ui.Main();
            var tree = Ui.Find<TreeView>(fm, "treeDoc");
            var prop = Ui.Find<PropertyGrid>(fm, "prop");
            // Selecting a margin node puts a ClassMargins in the grid and enables Add.
            tree.SelectedNode = Ui.Node(fm, "d7");
            Assert.IsType<ClassMargins>(prop.SelectedObject);
            Assert.True(Ui.Item(fm, "menuObjectAdd").Enabled);
            var field = (ClassObjectField)Ui.Add(fm, "d5", "rbField");
            tree.SelectedNode = field.PNode;
            Assert.Same(field, prop.SelectedObject);
            Assert.True(Ui.Item(fm, "menuObjectClone").Enabled);

            // Properties are set through their descriptors, as the grid would set them. Raising
            // the grid's value-changed handler then makes the form refresh the widget. Left 30
            // becomes 120 pixels, four pixels per unit.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(field);
            Assert.Equal("X position of the object.", props["Left"].Description);
            props["Left"].SetValue(field, 30);
            props["Example"].SetValue(field, "42");
            Ui.Raise(prop, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(null, 0));
            Assert.Equal(120, field.Widget.Left);
            Assert.Equal("42", field.Widget.Text);
            Ui.Close(fm);
        }

        [Fact]
        public void DraggingAWidgetMovesItAndItsEdgeResizesIt()
        {
            var fm = Ui.Main();
            var text = Ui.Add(fm, "d2", "rbText");
            var w = text.Widget;
            // The first move, with no button pressed, lets the widget see the pointer inside its
            // body before the press. Moving from (5,5) to (25,13) is 20 px right and 8 px down. At
            // four pixels a unit that gives the Left 5 and Top 2 checked.
            Func<int, int, MouseEventArgs> at = (x, y) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Ui.Raise(w, "OnMouseMove", at(5, 5));
            Ui.Raise(w, "OnMouseDown", at(5, 5));
            Ui.Raise(w, "OnMouseMove", at(25, 13));
            Ui.Raise(w, "OnMouseUp", at(25, 13));
            Assert.Equal(new[] { 5, 2 }, new[] { text.Left, text.Top });

            // The pointer is pressed on the widget's last pixel column, its right edge, and
            // dragged 40 px further, which resizes the widget instead of moving it.
            Ui.Raise(w, "OnMouseMove", at(w.Width - 1, 10));
            Ui.Raise(w, "OnMouseDown", at(w.Width - 1, 10));
            Ui.Raise(w, "OnMouseMove", at(w.Width + 39, 10));
            Ui.Raise(w, "OnMouseUp", at(w.Width - 1, 10));
            Assert.Equal(40, text.Width);
            Ui.Close(fm);
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            // The main form is built but not shown. The stored settings are kept so they can be
            // written back.
            new FormMain();
            ClassConfig before = ClassConfig.Load();
            var dlg = new FormParam();
            dlg.Show();
            Ui.Find<NumericUpDown>(dlg, "numRowCount").Value = 25;
            Ui.Find<NumericUpDown>(dlg, "numRowGroup").Value = 4;
            Ui.Find<NumericUpDown>(dlg, "numGridSize").Value = 5;
            Ui.Find<Button>(dlg, "btnOK").PerformClick();
            ClassConfig saved = ClassConfig.Load();
            // The earlier settings are saved back before the checks, so a failing assertion still
            // leaves the stored settings as they were.
            before.Save();
            Assert.Equal(new[] { 25, 4, 5 }, new[] { saved.RowCount, saved.RowGroup, saved.GridSize });
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
        }

        [Fact]
        public void AboutShowsNameVersionAndSite()
        {
            // English is set first so the dialog's labels come out in the language the checks
            // expect.
            ClassLib.Init("en");
            var about = new FormAbout();
            about.Show();
            Assert.Equal("Version 0.0", Ui.Find<Label>(about, "lblVersion").Text);
            Assert.Equal("www.northsoft.example", Ui.Find<LinkLabel>(about, "linkLabelURL").Text);
            Ui.Close(about);
        }

        [Fact]
        public void LanguageSwitchIsSavedAndReadAtTheNextStart()
        {
            var fm = Ui.Main();
            try
            {
                // Switching the language asks a Yes/No question, and the answer says Yes. The main
                // window then hides, and a new FormMain and the property display names both come
                // out in Russian.
                Ui.Answer(f => { if (!f.GetType().Name.StartsWith("MessageBox")) return false; f.DialogResult = DialogResult.Yes; return true; });
                Ui.Item(fm, "toolLangRus").PerformClick();
                Assert.False(fm.Visible);
                Assert.Equal("Конструктор отчетов", new FormMain().Text);
                Assert.Equal("Высота секции", TypeDescriptor.GetProperties(new ClassSection())["Height"].DisplayName);
            }
            finally
            {
                // The language is set back to English both in storage and in the loaded texts, so
                // later tests see English whatever happened above.
                FormMain.Config.Lang = "en";
                FormMain.Config.Save();
                ClassLib.Init("en");
            }
        }
    }

    /// <summary>The licence stays in force: without a valid key the designer runs in FREE.</summary>
    [Collection("Designer")]
    public class DesignerLicenceTests
    {
        /// <summary>
        /// The licence file is kept in the executable's folder under ClassLic.FileName, and these
        /// tests create and remove it there.
        /// </summary>
        static readonly string LicPath = Application.StartupPath + "\\" + ClassLic.FileName;

        [Fact]
        public void WithoutALicenceFileTheDesignerIsFree()
        {
            // File.Delete does not throw when the file is absent. ClassLib.Init then reads the
            // licence state again.
            File.Delete(LicPath);
            ClassLib.Init("en");
            Assert.False(ClassLib.Pro);
            Assert.Equal(ClassLic.eState.LicFileNo, ClassLic.State);
            var fm = Ui.Main();
            Assert.Equal("FREE", Ui.Item(fm, "statusLic").Text);
            Ui.Close(fm);
        }

        [Fact]
        public void AWrongKeyOrABrokenFileKeepsItFree()
        {
            try
            {
                // A well-formed licence whose key is not accepted gives FaultKey. The unclosed
                // file written next gives LicFileErr. In both cases Pro stays false.
                File.WriteAllText(LicPath, "<?xml version=\"1.0\"?><ClassLicense><Holder>Test Holder</Holder><Email>test@example.org</Email>" +
                    "<Date>2024-01-01</Date><Key>00000000-00000000-00000000-00000000</Key></ClassLicense>");
                ClassLib.Init("en");
                Assert.Equal(new object[] { false, ClassLic.eState.FaultKey }, new object[] { ClassLib.Pro, ClassLic.State });

                File.WriteAllText(LicPath, "<ClassLicense><Date>not a date</Date>");
                ClassLib.Init("en");
                Assert.Equal(new object[] { false, ClassLic.eState.LicFileErr }, new object[] { ClassLib.Pro, ClassLic.State });
            }
            finally
            {
                // The file is removed even after a failed check, so it cannot change the licence
                // state of later tests.
                File.Delete(LicPath);
            }
        }
    }
}
