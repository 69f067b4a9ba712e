namespace Clipboard
{
    /// <summary>
    /// Values the program shares between its windows while it runs. The names are the program's
    /// own; what each holds is whatever LoadUser, AuthenticateUser, CheckLicense and the windows
    /// store in it.
    /// </summary>
    internal static class AppSettings
    {
        public static string Website;
        public static string Company;
        public static string Phone;
        public static string Address;
        public static string Email;
        public static string Nickname;
        public static string FullName;
        public static string Department;
        public static string RequestCountUserName;
        public static string Region;
        public static string RecoveryCode;
        public static string RecoveryEmail;
        public static string UserName;
        public static int UserId;
        public static int UserRole;
    }
}
