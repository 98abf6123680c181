/*
 * Drives the real scoring form through the Ui helper and checks the effects of the robot modes,
 * the COM opponents, tournament mode, saving the config, the file overlays, the prompts and the
 * files written under c:\temp. Each Ui.Run starts a fresh form on its own STA thread and deletes
 * the ini first unless iniBehalten is set. Steps inside a scenario run in order on the form's
 * thread. Answers to overlays and prompts are queued in advance with Spaeter or Antworte, and
 * their 100 ms timers only tick while a later call pumps messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DartScoring.Tests
{
    public class ModusTests
    {
        /// <summary>
        /// The four robot menu entries; the mode test clicks them in this order and expects only
        /// the clicked one to be checked each time.
        /// </summary>
        static readonly string[] Roboter = { "toolStripRobot", "toolStripRobotM3", "toolStripRobotM3slow", "robotMode2SlowAktivToolStripMenuItem" };

        [Fact]
        public void Computer_wirft_nach_Spieler_1_und_beendet_das_Leg_ohne_Frage()
        {
            Ui.Run(ui =>
            {
                // With player 2 named COM3, booking player 1's 100 is expected to fill textBoxCO2
                // and textBox200 and to move focus to textBox104, player 1's next throw box.
                ui.Box("textBoxP2").Text = "COM3";
                ui.Start();
                ui.Wurf("textBox101", "100");
                Assert.NotEqual("", ui.Box("textBoxCO2").Text);
                // The remaining score must be 501 minus the booked visit; a visit of 60, for
                // example, must leave 441.
                Assert.Equal(501 - int.Parse(ui.Box("textBox200").Text), int.Parse(ui.Box("textBox201").Text));
                Assert.True(ui.Box("textBox104").Focused);
            });
            Ui.Run(ui =>
            {
                ui.Box("textBoxP2").Text = "COM5";
                // COM5 on a start score of 2: each pass books an empty visit with F1 in whichever
                // box has focus, for at most 12 passes, and stops once player 2's leg counter
                // leaves 0.
                ui.Start("2");
                for (int i = 0; i < 12 && ui.Box("textBoxLegP2").Text == "0"; i++)
                {
                    var box = ui.Form.ActiveControl as TextBox;
                    // No checkout prompt, which is a text box starting with "->", may be open
                    // before any of these visits.
                    Assert.Null(ui.Overlay(c => c is TextBox && c.Text.StartsWith("->")));
                    ui.Wurf(box.Name, "", Keys.F1);
                }
                Assert.NotEqual("0", ui.Box("textBoxLegP2").Text);
            });
        }

        [Fact]
        public void Robotermodi_schalten_sich_gegenseitig_und_spielen_allein()
        {
            Ui.Run(ui =>
            {
                foreach (var name in Roboter)
                {
                    ui.Menu(name).PerformClick();
                    // Compares the Checked flags with a pattern that is true only at the clicked
                    // entry; after the second click it expects false, true, false, false.
                    Assert.Equal(Roboter.Select(r => r == name), Roboter.Select(r => ui.Menu(r).Checked));
                }
                // The last entry is checked at this point, so this click switches to the first
                // one. With best-of 1, the 101 game must be over by the time Start returns, with
                // exactly one leg won in total.
                ui.Menu("toolStripRobot").PerformClick();
                ui.Get<NumericUpDown>("numericUpDown_Bof").Value = 1;
                ui.Start("101");
                Assert.Contains("Spiel beendet", ui.Status);
                Assert.Equal(1, int.Parse(ui.Box("textBoxLegP1").Text) + int.Parse(ui.Box("textBoxLegP2").Text));
                // A second click on the active entry turns it off.
                ui.Menu("toolStripRobot").PerformClick();
                Assert.False(ui.Menu("toolStripRobot").Checked);
            });
            Ui.Run(ui =>
            {
                ui.Menu("toolStripRobotM3slow").PerformClick();
                // The timer turns the slow mode off as soon as textBox200 has text; Start's pump
                // lets it tick, so the mode is unchecked while the game is under way.
                ui.Spaeter(() =>
                {
                    if (ui.Box("textBox200").Text == "") return false;
                    ui.Menu("toolStripRobotM3slow").PerformClick();
                    return true;
                });
                ui.Start();
                Assert.NotEqual("", ui.Box("textBox101").Text);
                Assert.NotEqual("", ui.Box("textBox200").Text);
                Assert.False(ui.Menu("toolStripRobotM3slow").Checked);
            });
        }

        [Fact]
        public void Turniermodus_wartet_auf_die_Konfig_und_startet_mit_F1()
        {
            Ui.Run(ui =>
            {
                ui.Menu("TurniermodusEin").PerformClick();
                // With tournament mode on, the form waits and pressing START opens a message
                // overlay that names the mode, while the status must not yet show F1=0.
                Assert.Equal("TURNIERMODUS - Warten auf nächstes Spiel", ui.Status);
                ui.Get<Button>("buttonStart").PerformClick();
                Assert.Contains("TURNIERMODUS", ui.OkBox.Text);
                Assert.DoesNotContain("F1=0", ui.Status);
                ui.OkBox.PerformClick();
                // The ini is written only after the mode is on, so the form has to find it while
                // waiting. The timer keeps the status once it contains "verteilt" and sends F1
                // through the filter, and the 8 s pump gives this time to happen.
                File.WriteAllLines(Ui.Ini, new[] { "[PLAYER]", "Player1=Dora", "Player2=Emil", "Schreiber=Fritz", "Board=3",
                    "[MODUS]", "Count=501", "BoF=3", "Sets=1", "[END]" });
                string verteilt = null;
                ui.Spaeter(() =>
                {
                    if (!ui.Status.Contains("verteilt")) return false;
                    verteilt = ui.Status;
                    ui.Filter(Keys.F1);
                    return true;
                });
                ui.Pump(8000);
                Assert.Contains("Neues Spiel verteilt", verteilt);
                Assert.Equal("Dora", ui.Box("textBoxP1").Text);
                Assert.Equal("Emil", ui.Box("textBoxP2").Text);
                Assert.Contains("F1=0", ui.Status);
                // After the tournament start, the first line of status.txt is expected to be 2.
                Assert.Equal("2", File.ReadAllLines("c:\\temp\\status.txt")[0]);
            });
            Ui.Run(ui =>
            {
                ui.Menu("TurniermodusEin").PerformClick();
                ui.Menu("TurniermodusAus").PerformClick();
                Assert.False(ui.Menu("TurniermodusEin").Checked);
                // Once the mode is off, the filter must report F1 as handled by returning true.
                Assert.True(ui.Filter(Keys.F1));
                Assert.Contains("F1=0", ui.Status);
            });
        }

        [Fact]
        public void Konfig_speichern_und_Board_setzen_werden_beim_naechsten_Start_gelesen()
        {
            Ui.Run(ui =>
            {
                ui.Box("textBoxP1").Text = "Gabi";
                ui.Box("textBoxP2").Text = "Hans";
                ui.Box("textBoxSchreiberName").Text = "Ida";
                // The board 7 menu entry sets the board box. Saving then writes exactly these ten
                // lines, taking the names from the boxes and BoF 3 and Sets 1 from the untouched
                // numeric controls.
                ui.Menu("Setzen_Board_7").PerformClick();
                Assert.Equal("7", ui.Box("textBoxBoardNr").Text);
                ui.Get<ComboBox>("comboBox_501").Text = "701";
                ui.Menu("Konfig_Speichern").PerformClick();
                Assert.StartsWith("Konfig in ini-Datei geschrieben!", ui.OkBox.Text);
                Assert.Equal(new[] { "[PLAYER]", "Player1=Gabi", "Player2=Hans", "Schreiber=Ida", "Board=7",
                    "[MODUS]", "Count=701", "BoF=3", "Sets=1", "[END]" }, File.ReadAllLines(Ui.Ini));
            });
            // iniBehalten keeps the saved file, so this fresh form must load the name, board and
            // count from it.
            Ui.Run(ui =>
            {
                Assert.Equal("Gabi", ui.Box("textBoxP1").Text);
                Assert.Equal("7", ui.Box("textBoxBoardNr").Text);
                Assert.Equal("701", ui.Get<ComboBox>("comboBox_501").Text);
            }, iniBehalten: true);
        }

        [Fact]
        public void Dateien_werden_angezeigt_und_geschlossen()
        {
            Ui.Run(ui =>
            {
                // The file overlays are unnamed ListBox controls added directly to the form.
                Func<ListBox> liste = () => ui.Overlay(c => c is ListBox && c.Name == "") as ListBox;
                File.WriteAllLines("c:\\temp\\letztes_Spiel.txt", new[] { "Anna:Bert", "2:0" });
                // Menu entry 1 shows letztes_Spiel.txt, entry 2 closes it, and Ctrl+H through the
                // filter shows it again.
                ui.Menu("toolStripMenuItem1").PerformClick();
                Assert.Equal(new[] { "Anna:Bert", "2:0" }, liste().Items.Cast<object>().Take(2));
                ui.Menu("toolStripMenuItem2").PerformClick();
                Assert.Null(liste());
                ui.Filter(Keys.Control | Keys.H);
                Assert.Equal("Anna:Bert", liste().Items[0]);
                // OnClick is protected, so the click on the list is raised through reflection;
                // that click closes the list.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(liste(), new object[] { EventArgs.Empty });
                Assert.Null(liste());
                ui.Start();
                // After a start, Ctrl+L lists the log, which must contain the leg-start line; a
                // click on the form itself also closes it.
                ui.Filter(Keys.Control | Keys.L);
                Assert.Contains("Start Spiel Leg 1", liste().Items.Cast<object>());
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(ui.Form, new object[] { EventArgs.Empty });
                Assert.Null(liste());
                // With the file deleted, the same menu entry reports a failed read in a message
                // overlay.
                File.Delete("c:\\temp\\letztes_Spiel.txt");
                ui.Menu("toolStripMenuItem1").PerformClick();
                Assert.Contains("Datei lesen nicht erfolgreich", ui.OkBox.Text);
            });
        }

        [Fact]
        public void Info_Ende_und_Reset_fragen_nach()
        {
            Ui.Run(ui =>
            {
                ui.Menu("toolStripMenuItem3").PerformClick();
                // The info box starts with the product name and the assembly version, and clicking
                // it removes it.
                Assert.StartsWith("valvinix Version" + typeof(DartsScoreForm).Assembly.GetName().Version, ui.OkBox.Text);
                ui.OkBox.PerformClick();
                Assert.Null(ui.OkBox);
                // Nein is queued before each click because the confirmation waits inside the click
                // and pumps timers there; a second timer records the question text it saw.
                foreach (var (item, frage) in new[] { ("toolStripMenuItem5", "Programm wirklich beenden?"), ("toolStripMenuItem4", "Programm wirklich neu starten?") })
                {
                    string gefragt = null;
                    ui.Spaeter(() => (gefragt = ui.Overlay(c => c.Text == frage)?.Text) != null);
                    ui.Antworte("Nein");
                    ui.Menu(item).PerformClick();
                    Assert.Equal(frage, gefragt);
                    Assert.True(ui.Form.Visible);
                }
                // Answering Ja to quit hides the form within a short pump.
                ui.Antworte("Ja");
                ui.Menu("toolStripMenuItem5").PerformClick();
                ui.Pump(100);
                Assert.False(ui.Form.Visible);
            });
            Ui.Run(ui =>
            {
                ui.Box("textBoxP2").Text = "COM3";
                ui.Start();
                // With a COM3 game running and the info box open, quitting must still ask. The
                // timer waits 3 s, records whether the question is shown and presses Nein, so the
                // form stays visible.
                ui.Menu("toolStripMenuItem3").PerformClick();
                var uhr = System.Diagnostics.Stopwatch.StartNew();
                bool offen = false;
                ui.Spaeter(() =>
                {
                    if (uhr.ElapsedMilliseconds < 3000) return false;
                    offen = ui.Overlay(c => c.Text == "Programm wirklich beenden?") != null;
                    (ui.Overlay(c => c.Text == "Nein") as Button)?.PerformClick();
                    return true;
                });
                ui.Menu("toolStripMenuItem5").PerformClick();
                Assert.True(offen);
                Assert.True(ui.Form.Visible);
            });
        }

        [Fact]
        public void Overlays_schliessen_mit_Enter_Klick_Strg_C_und_Strg_A()
        {
            Ui.Run(ui =>
            {
                // Queued first: once a focused Ja overlay appears, Enter through the filter
                // confirms it. Ctrl+N is expected to raise that question, and afterwards the
                // status shows F1=0.
                ui.Spaeter(() =>
                {
                    var ja = ui.Overlay(c => c.Text == "Ja");
                    if (ja == null || !ja.Focused) return false;
                    ui.Filter(Keys.Enter);
                    return true;
                });
                ui.Filter(Keys.Control | Keys.N);
                Assert.Contains("F1=0", ui.Status);
                ui.Menu("toolStripMenuItem3").PerformClick();
                // Enter while the info box is open closes the box without booking the visit, so
                // textBox102 stays empty.
                ui.Wurf("textBox101", "100");
                Assert.Null(ui.OkBox);
                Assert.Equal("", ui.Box("textBox102").Text);
                ui.Menu("toolStripMenuItem3").PerformClick();
                // Ctrl+C also closes the info box.
                ui.Filter(Keys.Control | Keys.C);
                Assert.Null(ui.OkBox);
                ui.Menu("toolStripRobotM3").PerformClick();
                ui.Menu("TurniermodusEin").PerformClick();
                ui.Menu("toolStripMenuItem3").PerformClick();
                // Ctrl+A closes the box and also switches off robot M3 and tournament mode.
                ui.Filter(Keys.Control | Keys.A);
                Assert.Null(ui.OkBox);
                Assert.False(ui.Menu("toolStripRobotM3").Checked);
                Assert.False(ui.Menu("TurniermodusEin").Checked);
            });
        }

        [Fact]
        public void Start_und_Aufnahmen_schreiben_Status_Punkte_und_Log()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                // Start writes status.txt as a 2, the two default names and 0:0.
                Assert.Equal(new[] { "2", "Spieler 1:Spieler 2", "0:0" }, File.ReadAllLines("c:\\temp\\status.txt"));
                ui.Wurf("textBox101", "100");
                var punkte = File.ReadAllLines("c:\\temp\\punkte_valvinix.txt");
                Assert.Equal(new[] { "Leg: 1", "Spieler 1:Spieler 2" }, punkte.Take(2));
                Assert.Equal(new[] { "1", "100", "3" }, punkte.Skip(3));
                ui.Wurf("textBox200", "60");
                Assert.Equal("2", File.ReadAllLines("c:\\temp\\punkte_valvinix.txt")[3]);
                var log = File.ReadAllLines("c:\\temp\\log_valvinix.txt");
                // Each booked visit is logged on a line ending in "-> name:points".
                Assert.Contains(log, l => l.EndsWith("-> Spieler 1:100"));
                Assert.Contains(log, l => l.EndsWith("-> Spieler 2:60"));
            });
        }
    }
}
