using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DartScoring.Tests
{
    public class LegTests
    {
        /// <summary>
        /// Player p's leg statistics, as display strings in list order.
        /// </summary>
        static string[] Statistik(Ui ui, int p) => ui.Get<ListBox>("listBoxStP" + p).Items.Cast<object>().Select(o => o.ToString()).ToArray();

        [Fact]
        public void F10_bis_F12_beenden_das_Leg_mit_1_2_3_Darts()
        {
            // F10, F11 and F12 finish on the rest with 1, 2 or 3 darts. After two visits (6 darts)
            // that gives 7, 8 and 9. The first visit is sized to leave 40, 110 or 170 after player
            // 1's 100.
            foreach (var (taste, rest, darts) in new[] { (Keys.F10, "40", "7"), (Keys.F11, "110", "8"), (Keys.F12, "170", "9") })
                Ui.Run(ui =>
                {
                    ui.Start("301");
                    ui.Wurf("textBox101", (301 - 100 - int.Parse(rest)).ToString());
                    ui.Wurf("textBox200", "0");
                    ui.Wurf("textBox104", "100");
                    ui.Wurf("textBox203", "0");
                    ui.Wurf("textBox107", "", taste);
                    ui.Pump(900);
                    Assert.Equal("1", ui.Box("textBoxLegP1").Text);
                    Assert.Contains("Leg1 LD : " + darts, Statistik(ui, 1));
                });
            // F10 with 201 left cannot finish. No leg is counted and the rest stays.
            Ui.Run(ui =>
            {
                ui.Start("301");
                ui.Wurf("textBox101", "100");
                ui.Wurf("textBox200", "0");
                ui.Wurf("textBox104", "", Keys.F10);
                Assert.Equal("0", ui.Box("textBoxLegP1").Text);
                Assert.Equal("201", ui.Get<Button>("rest3").Text);
            });
            // The rest of 20 is booked as a normal score first, then corrected into a one-dart
            // finish. It still counts 7 darts.
            Ui.Run(ui =>
            {
                ui.Start("301");
                ui.Wurf("textBox101", "161");
                ui.Wurf("textBox200", "0");
                ui.Wurf("textBox104", "100");
                ui.Wurf("textBox203", "0");
                ui.Wurf("textBox107", "20");
                ui.Klick("textBox107");
                ui.Wurf("textBox107", "", Keys.F10);
                ui.Pump(900);
                Assert.Contains("Leg1 LD : 7", Statistik(ui, 1));
            });
        }

        [Fact]
        public void Satzende_startet_das_naechste_Leg_einmal()
        {
            // The log is deleted first, so the count below sees only this run.
            File.Delete("c:\\temp\\log_valvinix.txt");
            Ui.Run(ui =>
            {
                // One leg per set, two sets. Winning the first leg wins a set, and the next leg
                // must be started exactly once.
                ui.Get<NumericUpDown>("numericUpDown_Bof").Value = 1;
                ui.Get<NumericUpDown>("numericUpDown_Sets").Value = 2;
                ui.Start("301");
                ui.Wurf("textBox101", "180");
                ui.Wurf("textBox200", "0");
                ui.Wurf("textBox104", "121");
                Assert.Equal("1", ui.Box("textBoxSetP1").Text);
                Assert.Equal("1", ui.Box("textBoxAnzeigeLegs").Text);
                Assert.Single(File.ReadAllLines("c:\\temp\\log_valvinix.txt"), l => l.Contains("Nächstes Leg"));
            });
        }

        [Fact]
        public void Leg_und_Spiel_enden_mit_Statistik_und_Datei()
        {
            // Deleted so the file read below comes only from this game.
            File.Delete("c:\\temp\\letztes_Spiel.txt");
            Ui.Run(ui =>
            {
                ui.Start("301");
                ui.Box("textBoxP1").Text = "Anna";
                ui.Box("textBoxP2").Text = "Bert";
                ui.Wurf("textBox101", "180");
                ui.Wurf("textBox200", "0");
                ui.Wurf("textBox104", "121");
                Assert.Equal("1", ui.Box("textBoxLegP1").Text);
                // 180 + 121 finishes 301 in 6 darts. AVG 150.5 is 301 over 2 visits.
                Assert.Equal(new[] { "Leg1 LD : 6", "Leg1 HF : 121", "Leg1 AVG: 150.5", "Leg1 HS : 180" }, Statistik(ui, 1));
                Assert.Equal(new[] { "Leg1 AVG: 0" }, Statistik(ui, 2));
                // Leg 2 is started by player 2, so focus goes to textBox200.
                Assert.Equal("2", ui.Box("textBoxAnzeigeLegs").Text);
                Assert.True(ui.Box("textBox200").Focused);
                Assert.Equal("", ui.Box("textBox101").Text);

                ui.Wurf("textBox200", "100");
                ui.Wurf("textBox101", "0");
                ui.Wurf("textBox203", "140");
                ui.Wurf("textBox104", "0");
                // Escape at the darts question leaves the finishing 61 unbooked and the leg open.
                // Answering 2 then gives 3 + 3 + 2 = 8 darts.
                ui.DartsAntwort((char)27);
                ui.Wurf("textBox206", "61");
                Assert.Equal("0", ui.Box("textBoxLegP2").Text);
                Assert.Equal("61", ui.Box("textBox206").Text);
                ui.DartsAntwort('2');
                ui.Wurf("textBox206", "61");
                ui.Pump(900);
                Assert.Equal("1", ui.Box("textBoxLegP2").Text);
                Assert.Contains("Leg2 LD : 8", Statistik(ui, 2));

                ui.Wurf("textBox101", "180");
                ui.Wurf("textBox200", "0");
                // Leg 3: 180 plus a three-dart finish on 121 is 6 darts. At 2:1 in best of 3 the
                // game ends and the sheet locks.
                ui.Wurf("textBox104", "", Keys.F12);
                ui.Pump(900);
                Assert.Contains("Spiel beendet", ui.Status);
                Assert.True(ui.Box("textBox101").ReadOnly);
                var datei = File.ReadAllLines("c:\\temp\\letztes_Spiel.txt");
                Assert.Equal(new[] { "Anna:Bert", "2:1", "301 Best of 3" }, datei.Take(3));
                Assert.Contains("Leg3 LD : 6", datei);
                Assert.Contains("Leg2 LD : 8", datei);
            });
        }

        [Fact]
        public void Letztes_Leg_wird_mit_Ja_zurueckgeholt()
        {
            Ui.Run(ui =>
            {
                ui.Start("301");
                ui.Wurf("textBox101", "180");
                ui.Wurf("textBox200", "60");
                ui.Wurf("textBox104", "121");
                Assert.Equal("1", ui.Box("textBoxLegP1").Text);
                // The answer is queued before the click, because going back after a won leg asks
                // first.
                ui.Antworte("Ja");
                ui.Get<Button>("button_back").PerformClick();
                ui.Pump(100);
                Assert.Equal("0", ui.Box("textBoxLegP1").Text);
                Assert.Equal("1", ui.Box("textBoxAnzeigeLegs").Text);
                Assert.Equal("180", ui.Box("textBox101").Text);
                // The leg is undone but its entries stay: 301 - 60 = 241 and 301 - 180 = 121.
                Assert.Equal("241", ui.Box("textBox201").Text);
                Assert.Equal("121", ui.Box("textBox102").Text);
                Assert.Equal("241", ui.Get<Button>("rest2").Text);
            });
        }

        [Fact]
        public void Clear_Leg_mit_Knopf_und_Strg_X()
        {
            Ui.Run(ui =>
            {
                ui.Start("301");
                ui.Wurf("textBox101", "100");
                // button1 clears without asking. Ctrl+X asks first, and after Ja focus returns to
                // player 1.
                ui.Get<Button>("button1").PerformClick();
                ui.Pump(50);
                Assert.Equal("", ui.Box("textBox101").Text);
                Assert.Equal("301", ui.Get<Button>("rest3").Text);
                ui.Wurf("textBox101", "100");
                ui.Wurf("textBox200", "60");
                ui.Antworte("Ja");
                ui.Filter(Keys.Control | Keys.X);
                ui.Pump(50);
                Assert.Equal("", ui.Box("textBox200").Text);
                Assert.Equal("301", ui.Get<Button>("rest2").Text);
                Assert.True(ui.Box("textBox101").Focused);
            });
        }
    }
}
