using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs that a program opens while an action runs, so that no test
    /// waits on a MessageBox: message boxes are closed and their texts kept; a file dialog is
    /// given FileName and confirmed.
    /// </summary>
    public static class Dialogs
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static List<string> Run(Action action, string fileName = null)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Type type = form.GetType();
                    if (type.Name == "MessageBoxForm")
                    {
                        messages.Add((string)type.GetField("msgbox_text", Any).GetValue(form));
                        form.Close();
                    }
                    else if (type.Name == "DialogForm" && fileName != null)
                    {
                        object owner = type.GetField("owner", Any).GetValue(form);
                        var fields = typeof(FileDialog);
                        ((ComboBox)fields.GetField("fileNameComboBox", Any).GetValue(owner)).Text = fileName;
                        ((Button)fields.GetField("openSaveButton", Any).GetValue(owner)).PerformClick();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Runs the message loop until the condition holds (the pages update through Invoke from
        /// their timer threads), for at most five seconds.
        /// </summary>
        public static bool Pump(Func<bool> until)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>
        /// Runs an action in the folder where stubs/run links the converter's COM port (beside
        /// Mono's registry), as the programs run.
        /// </summary>
        public static void InSerialFolder(Action action)
        {
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"));
            try { action(); }
            finally { Environment.CurrentDirectory = folder; }
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }
    }
}
