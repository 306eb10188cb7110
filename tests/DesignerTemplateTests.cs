/*
 * These tests cover the designer's template files. A report with objects in its sections is
 * written with SaveAs to a random temporary XML file, read back with Report.Load, and compared
 * value by value. Broken, hostile or missing files load as null, and a path in a missing folder
 * makes SaveAs return false. ClassFactory.CreateWidget builds the matching widget for each object
 * type, placed at four pixels per unit of the object's position and size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using Torlafen;
using Xunit;

namespace Tests
{
    /// <summary>File jobs of the designer (New, Open, Save, Save as) and the template rules under them.</summary>
    [Collection("Designer")]
    public class DesignerTemplateTests
    {
        /// <summary>
        /// A random name keeps temporary files from colliding, and each test deletes its file after
        /// use.
        /// </summary>
        static string TempXml() { return Path.Combine(Path.GetTempPath(), "tpl_" + Path.GetRandomFileName() + ".xml"); }

        [Fact]
        public void EveryObjectTypeSurvivesSaveAndLoad()
        {
            var rep = new Report();
            rep.Page.Orientation = ClassPage.ePage.Landscape;
            rep.Page.Objects.Add(new ClassObjectNumber { Left = 95, Top = 280 });
            // The colour is stored as an ARGB integer and comes back through ForeColor.
            rep.Page1.Objects.Add(new ClassObjectDate { FColor = Color.Red.ToArgb() });
            // The font string gives family, size and style; it is read back as a 12-point bold
            // font.
            rep.ReportHeader.Objects.Add(new ClassObjectText { Text = "Stock", StrFont = "DejaVu Sans;12;1", Alignment = ContentAlignment.TopLeft });
            rep.ReportHeader.Objects.Add(new ClassObjectImage { FileName = "/tmp/logo.png" });
            rep.ReportHeader.Objects.Add(new ClassObjectTime());
            rep.TableHeader.Objects.Add(new ClassObjectLine { Orientation = ClassObjectLine.eOrientation.Vertical, Thickness = 2, Style = DashStyle.Dash });
            rep.TableData.Objects.Add(new ClassObjectField { Field = "SN", Example = "7", Autosize = true, Position = 1 });
            rep.TableData.Objects.Add(new ClassObjectBarcode { Standard = ClassObjectBarcode.eStandard.Code_39, Position = 1 });
            rep.ReportFooter.Objects.Add(new ClassObjectQRcode { Position = 2, Width = 25 });
            string path = TempXml();
            Assert.True(rep.SaveAs(path));
            Report back = Report.Load(path);
            File.Delete(path);

            Assert.Equal(ClassPage.ePage.Landscape, back.Page.Orientation);
            Assert.Equal(280, Assert.IsType<ClassObjectNumber>(back.Page.Objects.Single()).Top);
            Assert.Equal(Color.Red.ToArgb(), Assert.IsType<ClassObjectDate>(back.Page1.Objects.Single()).ForeColor.ToArgb());
            var text = Assert.IsType<ClassObjectText>(back.ReportHeader.Objects[0]);
            Assert.Equal(new object[] { "Stock", 12f, FontStyle.Bold, ContentAlignment.TopLeft }, new object[] { text.Text, text.TextFont.Size, text.TextFont.Style, text.Alignment });
            Assert.Equal("/tmp/logo.png", Assert.IsType<ClassObjectImage>(back.ReportHeader.Objects[1]).FileName);
            Assert.IsType<ClassObjectTime>(back.ReportHeader.Objects[2]);
            var line = Assert.IsType<ClassObjectLine>(back.TableHeader.Objects.Single());
            Assert.Equal(new object[] { ClassObjectLine.eOrientation.Vertical, 2f, DashStyle.Dash }, new object[] { line.Orientation, line.Thickness, line.Style });
            var field = Assert.IsType<ClassObjectField>(back.TableData.Objects[0]);
            Assert.Equal(new object[] { "SN", "7", true, 1 }, new object[] { field.Field, field.Example, field.Autosize, field.Position });
            Assert.Equal(ClassObjectBarcode.eStandard.Code_39, Assert.IsType<ClassObjectBarcode>(back.TableData.Objects[1]).Standard);
            var qr = Assert.IsType<ClassObjectQRcode>(back.ReportFooter.Objects.Single());
            Assert.Equal(new[] { 2, 25 }, new[] { qr.Position, qr.Width });
        }

        [Fact]
        public void CorruptOrMissingTemplateLoadsAsNull()
        {
            string path = TempXml();
            // The first file has an unknown enum value and is left unclosed. The second declares a
            // DTD entity. The third load is of a file that no longer exists. All three must give
            // null.
            File.WriteAllText(path, "<?xml version=\"1.0\"?><Report><Page><Orientation>Sideways</Orientation>");
            Assert.Null(Report.Load(path));
            // The failed load has let go of the file, so it can be written again.
            File.WriteAllText(path, "<?xml version=\"1.0\"?><!DOCTYPE Report [<!ENTITY e \"x\">]><Report><Name>&e;</Name></Report>");
            Assert.Null(Report.Load(path));
            File.Delete(path);
            Assert.Null(Report.Load(path));
        }

        [Fact]
        public void SaveAsWritesTheTemplateAndFailsOnABadPath()
        {
            var rep = new Report();
            rep.TableData.Objects.Add(new ClassObjectBarcode());
            string path = TempXml();
            Assert.True(rep.SaveAs(path));
            string xml = File.ReadAllText(path);
            File.Delete(path);
            // The xsi:type attribute shows each object is written under its concrete class name,
            // and a new barcode's Standard is EAN_8.
            Assert.Contains("xsi:type=\"ClassObjectBarcode\"", xml);
            Assert.Contains("<Standard>EAN_8</Standard>", xml);
            // A path under a missing folder makes SaveAs return false instead of throwing.
            Assert.False(rep.SaveAs(Path.Combine(Path.GetTempPath(), "no_such_dir_" + Path.GetRandomFileName(), "r.xml")));
        }

        [Fact]
        public void OpenRestoresEveryObjectWithItsWidget()
        {
            var rep = new Report();
            rep.Page.Objects.Add(new ClassObjectBarcode { Left = 150, Top = 260 });
            rep.ReportHeader.Objects.Add(new ClassObjectText { Text = "Stock report", Left = 20, Top = 22, Width = 120 });
            rep.TableData.Objects.Add(new ClassObjectField { Example = "Value", Left = 5 });
            string path = TempXml();
            rep.SaveAs(path);
            Report back = Report.Load(path);
            File.Delete(path);

            var objects = back.Page.Objects.Concat(back.ReportHeader.Objects).Concat(back.TableData.Objects).ToList();
            var widgets = objects.Select(ClassFactory.CreateWidget).ToList();
            Assert.IsType<ClassWidgetBarcode>(widgets[0]);
            // Widgets are placed at four pixels per unit: Left 20, Top 22 and Width 120 become 80,
            // 88 and 480.
            Assert.Equal(new Rectangle(80, 88, 480, 28), widgets[1].Bounds);
            Assert.Equal("Stock report", widgets[1].Text);
            Assert.Equal("Value", widgets[2].Text);
            // The barcode's Left 150 and Top 260 likewise become (600, 1040).
            Assert.Equal(new Point(600, 1040), widgets[0].Location);
        }

        [Fact]
        public void AddObjectMakesTheWidgetOfEachType()
        {
            ClassObject[] objects = { new ClassObjectText(), new ClassObjectLine(), new ClassObjectImage(), new ClassObjectField(),
                new ClassObjectDate(), new ClassObjectTime(), new ClassObjectNumber(), new ClassObjectBarcode(), new ClassObjectQRcode() };
            var widgets = objects.Select(ClassFactory.CreateWidget).ToArray();
            // Each object type gets the widget class named ClassWidget plus its type name, and
            // each widget points back to its object through PObject.
            Assert.Equal(new[] { "Text", "Line", "Image", "Field", "Date", "Time", "Number", "Barcode", "QRcode" },
                widgets.Select(w => w.GetType().Name.Substring("ClassWidget".Length)));
            Assert.All(widgets.Zip(objects, (w, o) => new { w, o }), p => Assert.Same(p.o, p.w.PObject));
            Assert.Equal(new Size(104, 84), widgets[7].Size);
            // A new QR code's widget is 120 px square, 30 units at four pixels each.
            Assert.Equal(new Size(120, 120), widgets[8].Size);
        }
    }
}
