using System.IO;
using Torlafen;
using Xunit;

namespace Tests
{
    public class ReportTests
    {
        [Fact]
        public void TemplateSavedAndLoadedBack()
        {
            var rep = new Report();
            rep.TableData.Objects.Add(new ClassObjectText { Name = "t1", Text = "Hello", Left = 5, Top = 7 });
            string path = Path.Combine(Path.GetTempPath(), "rep_" + Path.GetRandomFileName() + ".xml");
            Assert.True(rep.SaveAs(path));
            Report back = Report.Load(path);
            File.Delete(path);
            var t = Assert.IsType<ClassObjectText>(Assert.Single(back.TableData.Objects));
            Assert.Equal("Hello", t.Text);
            Assert.Equal(7, t.Top);
        }
    }
}
