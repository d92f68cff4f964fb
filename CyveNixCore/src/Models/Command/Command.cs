namespace CyveNix.Core.Models.Command
{
    /// <summary>
    /// Shortcut tile of the home screen; Id selects the section it opens.
    /// </summary>
    public class Command
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public byte[] PictureBytes { get; set; }
    }
}
