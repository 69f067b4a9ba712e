using System.Configuration;

namespace Clipboard
{
    /// <summary>
    /// The user's saved settings: language, user name and password of the last registration.
    /// </summary>
    internal sealed class UserSettings : ApplicationSettingsBase
    {
        public static UserSettings Default { get; } = (UserSettings)Synchronized(new UserSettings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Idioma
        {
            get => (string)this[nameof(Idioma)];
            set => this[nameof(Idioma)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Usuario
        {
            get => (string)this[nameof(Usuario)];
            set => this[nameof(Usuario)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Password
        {
            get => (string)this[nameof(Password)];
            set => this[nameof(Password)] = value;
        }
    }
}
