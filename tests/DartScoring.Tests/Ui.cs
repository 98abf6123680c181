using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DartScoring.Tests
{
    /// <summary>
    /// Runs one test on a UI thread of its own with the real form, constructed and shown as Main
    /// does, and drives it the way a user does: key and mouse events raised through the wired
    /// controls, PerformClick on buttons and menu items, shortcuts through the form's message filter,
    /// overlays answered from a timer while the form's wait loops pump messages.
    /// </summary>
    internal sealed class Ui
    {
        public const string Ini = "C:\\temp\\.valvinix.ini";

        public DartsScoreForm Form;

        public static void Run(Action<Ui> test, bool iniBehalten = false)
        {
            Exception fehler = null;
            var thread = new Thread(() =>
            {
                var ui = new Ui();
                try
                {
                    if (!iniBehalten) File.Delete(Ini);
                    ui.Form = new DartsScoreForm();
                    ui.Form.Show();
                    ui.Pump(200);
                    test(ui);
                }
                catch (Exception e) { fehler = e; }
                finally
                {
                    if (ui.Form != null)
                    {
                        Application.RemoveMessageFilter(ui.Form);
                        ui.Form.Dispose();
                    }
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("the form did not come back");
            if (fehler != null) ExceptionDispatchInfo.Capture(fehler).Throw();
        }

        /// <summary>Sets the start score and clicks START.</summary>
        public void Start(string zaehler = "501")
        {
            Get<ComboBox>("comboBox_501").Text = zaehler;
            Get<Button>("buttonStart").PerformClick();
            Pump(100);
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public TextBox Box(string name) => Get<TextBox>(name);

        public string Status => Get<Label>("StatusLabel").Text;

        public ToolStripMenuItem Menu(string name) => Alle(Form.MainMenuStrip.Items).Single(i => i.Name == name);

        static IEnumerable<ToolStripMenuItem> Alle(ToolStripItemCollection items) =>
            items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Alle(i.DropDownItems)));

        public List<TextBox> Liste(string feld) =>
            (List<TextBox>)typeof(DartsScoreForm).GetField(feld, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public void Pump(int ms)
        {
            var uhr = Stopwatch.StartNew();
            while (uhr.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        static void Raise(Control c, string methode, object args) =>
            typeof(Control).GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { args });

        /// <summary>Presses and releases a key on a control; the release goes to <paramref name="loslassen"/> when given.</summary>
        public void Key(Control c, Keys key, Control loslassen = null)
        {
            Raise(c, "OnKeyDown", new KeyEventArgs(key));
            Raise(loslassen ?? c, "OnKeyUp", new KeyEventArgs(key));
        }

        /// <summary>Types a visit into a throw box and books it with Enter.</summary>
        public void Wurf(string box, string text, Keys key = Keys.Enter)
        {
            var tb = Box(box);
            tb.Text = text;
            Key(tb, key);
            Pump(450);
        }

        public void Klick(string box) => Raise(Box(box), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

        /// <summary>A key message as the application hands it to the form's filter; the modifiers ride in the key data.</summary>
        public bool Filter(Keys key)
        {
            var m = Message.Create(Form.Handle, 256, (IntPtr)(int)key, IntPtr.Zero);
            return ((IMessageFilter)Form).PreFilterMessage(ref m);
        }

        public Control Overlay(Func<Control, bool> wo) => Form.Controls.Cast<Control>().FirstOrDefault(wo);

        public Button OkBox => (Button)Overlay(c => c is Button && c.Text.EndsWith("<Schliessen mit Klick>"));

        /// <summary>Clicks the overlay button with this text as soon as it shows; the form's wait loops pump the timer.</summary>
        public void Antworte(string text) => Spaeter(() =>
        {
            var b = Overlay(c => c is Button && c.Text == text) as Button;
            b?.PerformClick();
            return b != null;
        });

        /// <summary>Answers the checkout prompt: its last character is the answer, Enter takes it, Esc cancels.</summary>
        public void DartsAntwort(char antwort) => Spaeter(() =>
        {
            var tb = Overlay(c => c is TextBox && c.Text.StartsWith("->")) as TextBox;
            if (tb == null) return false;
            if (antwort == (char)27) Raise(tb, "OnKeyPress", new KeyPressEventArgs(antwort));
            else
            {
                tb.Text = tb.Text.Substring(0, tb.Text.Length - 1) + antwort;
                Raise(tb, "OnKeyPress", new KeyPressEventArgs('\r'));
            }
            return true;
        });

        public void Spaeter(Func<bool> aktion)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => { if (aktion()) timer.Dispose(); };
            timer.Start();
        }
    }
}
