using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaskingTape.Tests
{
    /// <summary>
    /// Runs the tests' window work on one thread, as the program runs on one: Form1's
    /// single-instance mutex belongs to the thread that showed the first window.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly List<System.Windows.Forms.Timer> answers = new List<System.Windows.Forms.Timer>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Answers the next modal window for which answer returns true, from a timer.</summary>
        public static void Answer(Func<Form, bool> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            answers.Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Modal && form.Visible && answer(form))
                    {
                        timer.Stop();
                        answers.Remove(timer);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Drops the answers that no window asked for.</summary>
        public static void ForgetAnswers()
        {
            answers.ForEach(timer => timer.Stop());
            answers.Clear();
        }

        /// <summary>Raises a control's event as the mouse does, through its On... method.</summary>
        public static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        /// <summary>Whether form is the window of the given common dialog.</summary>
        public static bool IsFormOf(CommonDialog dialog, Form form) => ReferenceEquals(Private(dialog, "form"), form);

        public static object Private(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>A message box: its caption and text go to seen, the button is result.</summary>
        public static void AnswerMessageBox(DialogResult result, Action<string, string> seen = null)
        {
            Answer(form =>
            {
                if (form.GetType().Name != "MessageBoxForm") return false;
                seen?.Invoke(form.Text, (string)Private(form, "msgbox_text"));
                form.DialogResult = result;
                return true;
            });
        }

        /// <summary>A colour or font dialog: set picks the value on the component, then OK.</summary>
        public static void AnswerCommonDialog(Action set)
        {
            Answer(form =>
            {
                if (form.GetType().Name != "DialogForm") return false;
                set();
                form.DialogResult = DialogResult.OK;
                return true;
            });
        }

        /// <summary>A file dialog: the name is typed into it and its own Open or Save button clicked.</summary>
        public static void AnswerFileDialog(FileDialog dialog, string fileName)
        {
            Answer(form =>
            {
                if (!IsFormOf(dialog, form)) return false;
                ((ComboBox)Private(dialog, "fileNameComboBox")).Text = fileName;
                ((Button)Private(dialog, "openSaveButton")).PerformClick();
                // a dialog still setting itself up drops the name: type it again on the next tick
                return form.DialogResult == DialogResult.OK;
            });
        }
    }

    /// <summary>The main window as a user meets it; its controls are reached by their names.</summary>
    public sealed class App : IDisposable
    {
        public readonly Form1 Form;

        public App()
        {
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) => (T)Ui.Private(Form, name);

        public void Set(string name, object value) =>
            typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value);

        /// <summary>Clicks a button, check box, radio button, list or menu item by name.</summary>
        public void Click(string name)
        {
            object control = Get<object>(name);
            // as a user does, first bring forward the tab pages that hold the control
            for (var parent = (control as Control)?.Parent; parent != null; parent = parent.Parent)
                if (parent is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            switch (control)
            {
                case Button button: button.PerformClick(); break;
                case RadioButton radio: radio.PerformClick(); break;
                case ToolStripItem item: item.PerformClick(); break;
                default: Ui.Raise((Control)control, "OnClick", EventArgs.Empty); break;
            }
            Application.DoEvents();
        }

        /// <summary>Picks item index of a pattern list and clicks it.</summary>
        public void ClickListItem(string listName, int index)
        {
            var list = Get<ListView>(listName);
            list.Items[index].Selected = true;
            Click(listName);
        }

        /// <summary>Chooses a colour in the colour dialog that clicking name opens.</summary>
        public void PickColor(string name, Color color)
        {
            var dialog = Get<ColorDialog>("colorDialog");
            Ui.AnswerCommonDialog(() => dialog.Color = color);
            Click(name);
        }

        /// <summary>The sheet's pixel at x, y mm from the first strip's top-left corner.</summary>
        public Color Sheet(float xMm, float yMm)
        {
            var image = (Bitmap)Get<PictureBox>("DrawShowBox").Image;
            return image.GetPixel((int)((5 + xMm) * 100 / 25.4f), (int)((5 + yMm) * 100 / 25.4f));
        }

        public void Dispose()
        {
            Ui.ForgetAnswers();
            Set("dataNoSaved", false);
            Form.Dispose();
            Application.DoEvents();
        }
    }
}
