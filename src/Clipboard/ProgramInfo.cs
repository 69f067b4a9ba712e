namespace Clipboard
{
    /// <summary>
    /// Program-wide values.
    /// </summary>
    internal static class ProgramInfo
    {
        /// <summary>
        /// The program's current version, from its assembly.
        /// </summary>
        public static readonly string CurrentVersion = typeof(ProgramInfo).Assembly.GetName().Version.ToString();
    }
}
