// Stand-in for the program's default text, which is in no file: like the Strings stand-in it
// returns its own name.
namespace Clipboard
{
    internal static class AppText
    {
        public static string DefaultText => nameof(DefaultText);
    }
}
