using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace HandSchematic.Tests
{
    /// <summary>
    /// Reaches the windows' private members, as the designer code names them, and closes the modal
    /// message boxes that a path opens so that the test goes on.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name) =>
            (T)FindField(owner.GetType(), name).GetValue(owner);

        public static void SetField(object owner, string name, object value) =>
            FindField(owner.GetType(), name).SetValue(owner, value);

        public static object Call(object owner, string name, params object[] arguments)
        {
            // Passing a Type lets its static methods be called.
            Type type = owner as Type ?? owner.GetType();
            for (; type != null; type = type.BaseType)
            {
                // DeclaredOnly on each base type in turn reaches private methods that a derived
                // type's lookup does not return. Only name and parameter count are matched, so the
                // first overload with that count wins.
                MethodInfo method = type.GetMethods(Members | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
                if (method != null)
                {
                    return method.Invoke(method.IsStatic ? null : owner, arguments);
                }
            }
            throw new MissingMethodException(owner.ToString(), name);
        }

        public static void Click(object owner, string handler) => Call(owner, handler, owner, EventArgs.Empty);

        public static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Runs the action and closes each modal window it opens, with the given answer where one is
        /// given; returns how many were closed.
        /// </summary>
        public static int ClosingDialogs(Action action, DialogResult answer = DialogResult.None)
        {
            // Forms already open are left alone.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int closed = 0;
            // A Windows Forms timer ticks on the UI thread's message loop, and the nested loop of
            // a modal dialog keeps it ticking while the action is blocked.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied because closing a form changes OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!before.Contains(form) && form.Modal)
                        {
                            closed++;
                            if (answer == DialogResult.None)
                            {
                                form.Close();
                            }
                            else
                            {
                                // Setting DialogResult on a modal form closes it and returns that
                                // answer from ShowDialog.
                                form.DialogResult = answer;
                            }
                        }
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        private static FieldInfo FindField(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(name);
        }
    }
}
