/*
 * Checks that Resolve applies a selector to a value and gives the result type's default for null,
 * 0 for a string's length. It also checks that FirstResolveOrDefault maps the first element and
 * gives null for an empty or null array.
 */
using ELNENIX.ResolveIT;
using Xunit;

namespace CyveNix.Tests
{
    public class ResolveExtensionsTests
    {
        [Fact]
        public void ResolvesFromAnObjectAndGivesTheDefaultForNone()
        {
            Assert.Equal(3, "abc".Resolve(s => s.Length));
            Assert.Equal(0, ((string)null).Resolve(s => s.Length));
            Assert.Equal("A", new[] { "a", "b" }.FirstResolveOrDefault(s => s.ToUpper()));
            Assert.Null(new string[0].FirstResolveOrDefault(s => s.ToUpper()));
            Assert.Null(((string[])null).FirstResolveOrDefault(s => s.ToUpper()));
        }
    }
}
