namespace Clipboard
{
    /// <summary>
    /// Program-wide values.
    /// </summary>
    internal static class g
    {
        /// <summary>
        /// The program's current version, from its assembly.
        /// </summary>
        public static readonly string versionactual = typeof(g).Assembly.GetName().Version.ToString();
    }
}
