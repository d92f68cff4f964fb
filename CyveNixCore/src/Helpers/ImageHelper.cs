using System.IO;

namespace CyveNix.Core.Helpers
{
    /// <summary>
    /// Reads the images embedded in the core (folder Resources, resource name = file name).
    /// </summary>
    public static class ImageHelper
    {
        public static byte[] LoadFromResource(string name)
        {
            using (var stream = typeof(ImageHelper).Assembly.GetManifestResourceStream(name))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
