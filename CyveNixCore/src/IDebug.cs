namespace CyveNix.Core {
    /// <summary>
    /// Debug helper used to add a pause while testing.
    /// </summary>
    public interface IDebug {
        /// <summary>
        /// Wait xx ms.
        /// </summary>
        /// <param name="milliseconds">Milliseconds.</param>
        void Wait(int milliseconds);
    }
}
