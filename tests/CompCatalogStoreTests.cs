using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The names FormStoreAdd gives a group of store sections (FormStore adds them).
    /// </summary>
    public class CompCatalogStoreTests
    {
        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void StoreSectionNamesFromPrefixAndFirstNumber()
        {
            FormStoreAdd form = new FormStoreAdd();
            form.Show();
            Field<NumericUpDown>(form, "numCount").Value = 3;
            Field<TextBox>(form, "txtPrefix").Text = "R";
            Field<TextBox>(form, "txtFirst").Text = "05";
            Assert.True(Field<Button>(form, "btnOK").Enabled);
            // FormStore names the sections so: R05, R06, R07.
            Assert.Equal("R07", form.SectionPrefix + (form.SectionFirst + form.SectionCount - 1).ToString(form.Format));

            Field<TextBox>(form, "txtFirst").Text = "5a";
            Assert.False(Field<Button>(form, "btnOK").Enabled);
        }
    }
}
