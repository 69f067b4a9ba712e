using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Clipboard;
using HandSchematic_by_MelriTix;
using Localization;
using Xunit;

namespace HandSchematic.Tests
{
    public class StartAndLoginTests
    {
        [Fact]
        public void ProgramStartsAtTheLoginWindow()
        {
            Form shown = null;
            bool hasLogIn = false;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // The handler removes itself first so it runs only once. Closing the only form
                // ends Application.Run, and then Main returns.
                Application.Idle -= idle;
                shown = Application.OpenForms.Cast<Form>().Single();
                var controls = Ui.All(shown).ToList();
                hasLogIn = controls.OfType<TextBox>().Count(b => b.UseSystemPasswordChar) >= 1
                    && controls.OfType<Button>().Any(b => b.Text == "Log in");
                shown.Close();
            };
            Application.Idle += idle;

            // Main is private and blocks in its message loop until the idle handler closes the
            // window.
            typeof(Startup).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

            Assert.IsType<Form1>(shown);
            Assert.True(hasLogIn);
        }

        [Fact]
        public void RegisterRefusesMissingFieldsAndDifferentPasswordsBeforeTheDatabase()
        {
            DatabaseService service = new DatabaseService();
            UserLicense complete() => new UserLicense
            {
                Usuario = "user", Password = "secret12", ConPassword = "secret12", Nombre = "Name", CodeId = "machine"
            };

            UserLicense noName = complete();
            noName.Nombre = "";
            // Each refusal returns its message before any database call, so no server is needed.
            Assert.Equal(Strings.dj(), service.RegisterUser(noName));

            UserLicense otherRepeat = complete();
            otherRepeat.ConPassword = "secret13";
            Assert.Equal(Strings.dK(), service.RegisterUser(otherRepeat));
        }

        [Fact]
        public void RecoveryCodeMustMatchTheMailedCodeBeforeThePasswordCanChange()
        {
            using (ControlRecuperarContraseña recovery = new ControlRecuperarContraseña())
            {
                Button change = Ui.Field<Button>(recovery, "button3");
                // The countdown running out expires the code; what it used to leave there opens nothing.
                Ui.SetField(recovery, "valorCuentaAtras", 1);
                Ui.Click(recovery, "timer1_Tick");
                Ui.Field<TextBox>(recovery, "textBox5").Text = Strings.C();
                Assert.Equal(1, Ui.ClosingDialogs(() => Ui.Click(recovery, "button2_Click")));
                Assert.False(change.Enabled);

                // RecoveryCode is static; once set, only the same text enables the change button.
                AppSettings.RecoveryCode = "123456";

                Ui.Field<TextBox>(recovery, "textBox5").Text = "654321";
                Assert.Equal(1, Ui.ClosingDialogs(() => Ui.Click(recovery, "button2_Click")));
                Assert.False(change.Enabled);

                Ui.Field<TextBox>(recovery, "textBox5").Text = "123456";
                Ui.Click(recovery, "button2_Click");
                Assert.True(change.Enabled);
            }
        }

        [Fact]
        public void RecoveryCodesHaveSixDigits()
        {
            RandomCodeGenerator generator = new RandomCodeGenerator();
            // Many draws make an out-of-range code likely to show up; int.Parse also fails the
            // test on any text that is not a number.
            for (int i = 0; i < 2000; i++)
            {
                int code = int.Parse(generator.GenerateRandomCode());
                Assert.InRange(code, 100000, 999998);
            }
        }
    }
}
