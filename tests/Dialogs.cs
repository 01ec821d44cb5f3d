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
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }
    }
}
