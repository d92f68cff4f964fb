namespace CyveNix.Core
{
    public static class Constants
    {
        /// <summary>
        /// Page size of the paged lists.
        /// </summary>
        public const int LOAD_COUNT_SIZE = 20;
    }
}
