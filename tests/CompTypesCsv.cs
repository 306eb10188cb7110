using Comp;
using Xunit;

namespace Tests
{
    public class CompTypesCsv
    {
        [Fact]
        public void QuotedFieldKeepsSeparatorAndQuote()
        {
            // Doubled quotes inside a quoted field become one. A trailing separator gives an empty
            // last field.
            Assert.Equal(new[] { "a", "b;c", "d\"e", "" }, ClassCSV.GetFieldValues("a;\"b;c\";\"d\"\"e\";", ";"));
            Assert.Equal(new[] { "1", "2" }, ClassCSV.GetFieldValues("1,2", ","));
        }
    }
}
