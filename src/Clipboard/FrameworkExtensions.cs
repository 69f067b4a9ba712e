using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// DPI modes of Application.SetHighDpiMode (the framework's own enum is .NET Core only).
    /// </summary>
    public enum HighDpiMode
    {
        DpiUnaware
    }
}

/// <summary>
/// Members the program calls that .NET Framework 4.8 lacks, so the calling lines stay as written.
/// In the global namespace, so that every file sees them without a using line.
/// </summary>
internal static class FrameworkExtensions
{
    private static readonly ConditionalWeakTable<TextBox, string> placeholders = new ConditionalWeakTable<TextBox, string>();

    extension(Application)
    {
        /// <summary>
        /// The process DPI awareness is not set by Windows Forms on .NET Framework (nor under Mono):
        /// the program stays DPI unaware, which is the mode it asks for.
        /// </summary>
        public static bool SetHighDpiMode(HighDpiMode highDpiMode) => highDpiMode == HighDpiMode.DpiUnaware;
    }

    extension(TextBox textBox)
    {
        public string PlaceholderText
        {
            get => placeholders.TryGetValue(textBox, out string text) ? text : string.Empty;
            set
            {
                placeholders.Remove(textBox);
                placeholders.Add(textBox, value ?? string.Empty);
            }
        }
    }

    extension(RandomNumberGenerator)
    {
        public static int GetInt32(int toExclusive) => RandomNumberGenerator.GetInt32(0, toExclusive);

        /// <summary>
        /// Uniform in [fromInclusive, toExclusive), from the crypto generator, by rejection of the
        /// values that would bias the modulo.
        /// </summary>
        public static int GetInt32(int fromInclusive, int toExclusive)
        {
            if (fromInclusive >= toExclusive)
            {
                throw new ArgumentException(nameof(toExclusive));
            }
            uint range = (uint)(toExclusive - fromInclusive);
            uint limit = uint.MaxValue - uint.MaxValue % range;
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                uint value;
                do
                {
                    generator.GetBytes(bytes);
                    value = BitConverter.ToUInt32(bytes, 0);
                }
                while (value >= limit);
                return (int)(fromInclusive + value % range);
            }
        }
    }

    extension(File)
    {
        public static async Task WriteAllBytesAsync(string path, byte[] bytes, CancellationToken cancellationToken = default)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, true))
            {
                await stream.WriteAsync(bytes, 0, bytes.Length, cancellationToken);
            }
        }
    }

    extension(string text)
    {
        public string[] Split(char separator, int count) => text.Split(new[] { separator }, count);
    }
}
