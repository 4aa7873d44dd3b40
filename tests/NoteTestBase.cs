using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Welvirex;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welvirex.Tests
{
    /// <summary>
    /// FormMain on a folder of its own, started as Program starts it, and the ways a user reaches
    /// the forms' private handlers: menu items, mouse and key events, and answers to modal dialogs.
    /// </summary>
    public abstract class NoteTestBase : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        protected readonly string dir = Path.Combine(Path.GetTempPath(), "welvirex-" + Guid.NewGuid().ToString("N"));
        protected FormMain main;
        /// <summary> The texts of the message boxes the tests answered </summary>
        protected readonly List<string> messages = new List<string>();

        protected NoteTestBase()
        {
            _ = Directory.CreateDirectory(dir);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            Hold(Keys.None);
            if (main != null) main.Tag = "_";
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary> A note's tag: place 120,80, size 300x200, zoom 1.5, caret 3 </summary>
        protected static string NoteTag(string id, string alarm = "0000000000000", char topMost = '0', string hidden = "") =>
            id + topMost + "0011403263" + "20261214101500" + "015" + "0000" + "0003" + alarm + "+0120+0080" + "0300" + "0200" + hidden;

        protected void WriteNote(string tag, string text)
        {
            using (RichTextBox rtb = new RichTextBox { Text = text }) rtb.SaveFile(NoteFile(tag), RichTextBoxStreamType.RichText);
        }

        protected string NoteFile(object tag) => Path.Combine(dir, "hatt" + tag);

        protected string[] NoteFiles() => Directory.GetFiles(dir, "hatt*").Select(p => Path.GetFileName(p).Substring(4)).ToArray();

        protected void Start()
        {
            main = new FormMain { saveFldr = dir };
            main.Show();
            Application.DoEvents();
        }

        protected const string Id = "20260101000001";

        protected FormData StartWithNote(string tag = null)
        {
            WriteNote(tag ?? NoteTag(Id), "first note");
            Start();
            return Note(Id);
        }

        protected static FormData[] Notes() => Application.OpenForms.OfType<FormData>().ToArray();

        protected static FormData Note(string id) => Notes().Single(n => ((string)n.Tag).StartsWith(id));

        protected static RichTextBox Rtb(FormData note) => Field<RichTextBox>(note, "richTextBox");

        protected static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Any).GetValue(target);

        protected static object Call(object target, string name, params object[] args) => target.GetType().GetMethod(name, Any).Invoke(target, args);

        /// <summary> A click on a menu item or button of a form </summary>
        protected static void Click(object form, string item)
        {
            object c = Field<object>(form, item);
            if (c is ToolStripItem t) t.PerformClick(); else ((Button)c).PerformClick();
        }

        protected static void Mouse(FormData note, string handler, MouseButtons button, int x, int y) =>
            Call(note, handler, Rtb(note), new MouseEventArgs(button, 1, x, y, 0));

        /// <summary> Holds Ctrl and Shift down as the X11 driver sees them, as Control.ModifierKeys reads them </summary>
        protected static void Hold(Keys keys)
        {
            object driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            FieldInfo kbf = driver.GetType().GetField("Keyboard", Any | BindingFlags.Static);
            byte[] state = Field<byte[]>(kbf.GetValue(kbf.IsStatic ? null : driver), "key_state_table");
            state[0x10] = (byte)((keys & Keys.Shift) != 0 ? 0x80 : 0);
            state[0x11] = (byte)((keys & Keys.Control) != 0 ? 0x80 : 0);
        }

        /// <summary> A key pressed in a control as the window system sends it: WM_KEYDOWN, then the character it makes (WM_CHAR) </summary>
        protected static void Press(Control c, Keys modifiers, Keys key, char ch)
        {
            Hold(modifiers);
            _ = Call(c, "WndProc", Message.Create(c.Handle, 0x0100, (IntPtr)key, IntPtr.Zero));
            _ = Call(c, "WndProc", Message.Create(c.Handle, 0x0102, (IntPtr)ch, IntPtr.Zero));
            Hold(Keys.None);
        }

        /// <summary> Answers the next modal form of that class name, once it is shown </summary>
        protected void Answer(string formClass, Action<Form> act)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(g => g.GetType().Name == formClass && g.Visible);
                if (f == null) return;
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        /// <summary> Answers the next message box with its first button (OK), keeping its text </summary>
        protected void AnswerMessage() => Answer("MessageBoxForm", f =>
        {
            messages.Add(Field<string>(f, "msgbox_text"));
            Field<Button[]>(f, "buttons").First(b => b != null).PerformClick();
        });
    }
}
