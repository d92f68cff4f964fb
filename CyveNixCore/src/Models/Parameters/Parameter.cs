namespace CyveNix.Core.Models.Parameters
{
    /// <summary>
    /// Entry of the settings list.
    /// </summary>
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public ParamType ParamType { get; set; }
    }
}
