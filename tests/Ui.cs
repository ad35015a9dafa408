using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives Mono's modal dialogs from inside their own message loop: a timer on the test's
    /// thread answers a message box or fills in a file dialog once it shows.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The message texts of the boxes answered so far.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Hidden | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Calls a method that no control of a test can reach, e.g. a tree's double-click, and
        /// returns its result.
        /// </summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Hidden | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// The texts of a chart's titles, joined by "|".
        /// </summary>
        public static string Title(System.Windows.Forms.DataVisualization.Charting.Chart chart)
        {
            return string.Join("|", Field<System.Collections.IEnumerable>(chart.Titles, "list").Cast<object>().Select(t => Field<string>(t, "text")));
        }

        private static Timer WhenShown(Func<bool> shown, Action answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (!shown()) return;
                timer.Stop();
                timer.Dispose();
                answer();
            };
            timer.Start();
            return timer;
        }

        private static Form OpenMessageBox()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>
        /// Answers the next message box with the given result and records its text; disposing the
        /// returned timer withdraws the answer.
        /// </summary>
        public static Timer AnswerMessageBox(DialogResult answer)
        {
            return WhenShown(() => OpenMessageBox() != null, () =>
            {
                Form box = OpenMessageBox();
                Messages.Add(Field<string>(box, "msgbox_text"));
                box.DialogResult = answer;
            });
        }

        /// <summary>
        /// Answers a dialog form the code shows modally (e.g. a rename window) by letting the
        /// test fill it in and close it.
        /// </summary>
        public static void AnswerForm<T>(Action<T> answer) where T : Form
        {
            WhenShown(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), () => answer(Application.OpenForms.OfType<T>().First(f => f.Visible)));
        }

        /// <summary>
        /// Picks color in the next showing of the given colour dialog and confirms it.
        /// </summary>
        public static void AnswerColorDialog(ColorDialog dialog, System.Drawing.Color color)
        {
            WhenShown(() => Field<Form>(dialog, "form") != null && Field<Form>(dialog, "form").Visible, () =>
            {
                Field<Panel>(dialog, "selectedColorPanel").BackColor = color;
                Field<Button>(dialog, "okButton").PerformClick();
            });
        }

        /// <summary>
        /// Enters path into the next showing of the given file dialog and confirms it.
        /// </summary>
        public static void AnswerFileDialog(FileDialog dialog, string path)
        {
            // Mono's dialog otherwise opens in the folder it last showed, which an earlier test
            // run may have removed.
            dialog.InitialDirectory = TestArchive.Folder;
            WhenShown(() => Field<Form>(dialog, "form") != null && Field<Form>(dialog, "form").Visible, () =>
            {
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }
    }
}
