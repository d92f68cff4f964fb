using CyveNix.Core.Helpers;
using Xunit;

namespace CyveNix.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void JoinIfNotEmptySkipsNullAndEmptyPartsOnly()
        {
            Assert.Equal("1 rue A", StringExtensions.JoinIfNotEmpty(" ", "1", null, "", "rue A"));
            Assert.Equal("", StringExtensions.JoinIfNotEmpty(",", null, ""));
            Assert.True("".ISNOE());
            Assert.False(" ".ISNOE());
        }
    }
}
