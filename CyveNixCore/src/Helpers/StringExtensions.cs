using System.Linq;

namespace CyveNix.Core.Helpers
{
    public static class StringExtensions
    {
        /// <summary>
        /// Null or empty; a text of spaces is not empty.
        /// </summary>
        public static bool ISNOE(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        /// <summary>
        /// Joins the parts that are not null or empty, e.g. (" ", "1", null, "rue A") gives "1 rue A".
        /// </summary>
        public static string JoinIfNotEmpty(string separator, params string[] parts)
        {
            return string.Join(separator, parts.Where(p => !p.ISNOE()));
        }

        /// <summary>
        /// Picture of the customer's risk flag, the embedded resource flag_LEVEL.png (level in lower
        /// case); null when the core holds no picture for that level.
        /// </summary>
        public static byte[] ToFlagPictureByte(this string riskLevel)
        {
            var name = "flag_" + riskLevel.ToLowerInvariant() + ".png";
            return typeof(StringExtensions).Assembly.GetManifestResourceInfo(name) == null ? null : ImageHelper.LoadFromResource(name);
        }
    }
}
