using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DartScoring.Tests
{
    public class BlattTests
    {
        [Fact]
        public void START_F1_und_Enter_mit_Ja_starten_ein_Spiel()
        {
            // Three ways to start a game, each checked in a fresh window. F1 must be reported as
            // handled by the key filter. Enter, answered with "Ja", must not be.
            var wege = new Action<Ui>[]
            {
                ui => ui.Get<Button>("buttonStart").PerformClick(),
                ui => Assert.True(ui.Filter(Keys.F1)),
                ui => { ui.Antworte("Ja"); Assert.False(ui.Filter(Keys.Enter)); },
            };
            foreach (var weg in wege)
                Ui.Run(ui =>
                {
                    // Bad values go in before the start. The asserts below expect the start to
                    // replace them with 501, 5 and 1, and to empty the leftover sheet text.
                    ui.Get<ComboBox>("comboBox_501").Text = "5o1";
                    // typed into the up-downs' edit boxes, which take any text until they are validated
                    ui.Get<NumericUpDown>("numericUpDown_Bof").Controls.OfType<TextBox>().Single().Text = "%";
                    ui.Get<NumericUpDown>("numericUpDown_Sets").Controls.OfType<TextBox>().Single().Text = "x";
                    ui.Box("textBox107").Text = "99";
                    weg(ui);
                    ui.Pump(100);
                    Assert.Equal("501", ui.Get<ComboBox>("comboBox_501").Text);
                    Assert.Equal("5", ui.Get<NumericUpDown>("numericUpDown_Bof").Text);
                    Assert.Equal("1", ui.Get<NumericUpDown>("numericUpDown_Sets").Text);
                    Assert.Equal("", ui.Box("textBox107").Text);
                    // Six row labels, starting at 3 and going up in steps of 3.
                    Assert.Equal(new[] { "3", "6", "9", "12", "15", "18" }, ui.Liste("tbListAD").ConvertAll(t => t.Text));
                    Assert.Contains("F1=0  F2=26", ui.Status);
                    Assert.False(ui.Box("textBox200").ReadOnly);
                    Assert.True(ui.Box("textBox101").Focused);
                });
        }

        /// <summary>
        /// P2_Starter hands the first throw to player 2 and Ctrl+W hands it back. Player 2's 60
        /// then leaves 501 - 60 = 441, and focus returns to player 1.
        /// </summary>
        [Fact]
        public void Anwurf_wechselt_mit_P2_Starter_und_Strg_W()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Get<Button>("P2_Starter").PerformClick();
                ui.Pump(50);
                Assert.True(ui.Box("textBox200").Focused);
                Assert.Equal(Color.GreenYellow, ui.Get<Button>("P2_Starter").BackColor);
                ui.Filter(Keys.Control | Keys.W);
                ui.Pump(50);
                Assert.True(ui.Box("textBox101").Focused);
                Assert.Equal(Color.GreenYellow, ui.Get<Button>("P1_Starter").BackColor);
                ui.Get<Button>("P2_Starter").PerformClick();
                ui.Wurf("textBox200", "60");
                Assert.Equal("441", ui.Box("textBox201").Text);
                Assert.True(ui.Box("textBox101").Focused);
            });
        }

        /// <summary>
        /// Worked numbers: 501 - 100 = 401 with average 100.0. F8 on an empty box books 100 (401 -
        /// 100 = 301). F2 books 26 (441 - 26 = 415). F9 takes the typed value as the new rest: 301
        /// - 160 = 141 scored, with the checkout for 160 shown.
        /// </summary>
        [Fact]
        public void Aufnahmen_werden_gebucht_und_der_naechste_Schluessel_genommen()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                var tb = ui.Box("textBox101");
                tb.Text = "100";
                ui.Key(tb, Keys.Enter, ui.Box("textBoxPrellen"));
                ui.Pump(500);
                Assert.Equal("401", ui.Box("textBox102").Text);
                Assert.Equal("100.0", ui.Box("textBox100").Text);
                Assert.Equal("401", ui.Get<Button>("rest3").Text);
                Assert.True(ui.Box("textBox200").Focused);
                ui.Wurf("textBox200", "60");
                Assert.Equal("441", ui.Box("textBox201").Text);
                ui.Wurf("textBox104", "", Keys.F8);
                Assert.Equal("100", ui.Box("textBox104").Text);
                Assert.Equal("301", ui.Box("textBox105").Text);
                ui.Wurf("textBox203", "", Keys.F2);
                Assert.Equal("415", ui.Box("textBox204").Text);
                ui.Wurf("textBox107", "160", Keys.F9);
                Assert.Equal("141", ui.Box("textBox107").Text);
                Assert.Equal("160", ui.Box("textBox108").Text);
                Assert.Equal("T20 T20 D20", ui.Box("textBoxCO1").Text);
            });
        }

        /// <summary>
        /// On 301, a score in row 2 before row 1 is refused, as is 181. After 180 the rest is 121.
        /// Then 120 would leave 1 and 122 overshoots, so both go red and rest3 stays 121.
        /// </summary>
        [Fact]
        public void Falsche_Aufnahmen_werden_rot_und_nicht_gebucht()
        {
            Ui.Run(ui =>
            {
                ui.Start("301");
                ui.Wurf("textBox104", "60");
                Assert.Equal(Color.OrangeRed, ui.Box("textBox104").BackColor);
                Assert.Equal("", ui.Box("textBox105").Text);
                ui.Wurf("textBox101", "181");
                Assert.Equal(Color.OrangeRed, ui.Box("textBox101").BackColor);
                Assert.Equal("", ui.Box("textBox102").Text);
                ui.Wurf("textBox101", "180");
                ui.Wurf("textBox104", "120");
                Assert.Equal(Color.OrangeRed, ui.Box("textBox104").BackColor);
                ui.Wurf("textBox104", "122");
                Assert.Equal(Color.OrangeRed, ui.Box("textBox104").BackColor);
                Assert.Equal("", ui.Box("textBox105").Text);
                Assert.Equal("121", ui.Get<Button>("rest3").Text);
                // With F9 a rest above the current 121 is refused. A rest of 121 books a score of
                // 0.
                ui.Wurf("textBox104", "130", Keys.F9);
                Assert.Equal("130", ui.Box("textBox104").Text);
                Assert.Equal("", ui.Box("textBox105").Text);
                ui.Wurf("textBox104", "121", Keys.F9);
                Assert.Equal("0", ui.Box("textBox104").Text);
                Assert.Equal("121", ui.Box("textBox105").Text);
            });
        }

        /// <summary>
        /// After six visits each, the sheet scrolls up one row. Row 1 then shows the second visits
        /// (21, 41), the last row is empty and the labels move to 6…21.
        /// </summary>
        [Fact]
        public void Nach_Zeile_6_rueckt_das_Blatt_hoch()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                for (int i = 0; i < 6; i++)
                {
                    ui.Wurf("textBox" + (101 + 3 * i), (20 + i).ToString());
                    ui.Wurf("textBox" + (200 + 3 * i), (40 + i).ToString());
                }
                Assert.Equal("21", ui.Box("textBox101").Text);
                Assert.Equal("41", ui.Box("textBox200").Text);
                Assert.Equal("", ui.Box("textBox116").Text);
                Assert.Equal("", ui.Box("textBox215").Text);
                Assert.Equal(new[] { "6", "9", "12", "15", "18", "21" }, ui.Liste("tbListAD").ConvertAll(t => t.Text));
                ui.Wurf("textBox116", "50");
                // Seventh visit: 501 - 135 - 50 = 316.
                Assert.Equal((501 - 20 - 21 - 22 - 23 - 24 - 25 - 50).ToString(), ui.Box("textBox117").Text);
            });
        }

        /// <summary>
        /// Correcting visit 1 from 100 to 140 recalculates later rests: 501 - 140 = 361, then 361 -
        /// 50 = 311. The average becomes (140 + 50) / 2 = 95.0.
        /// </summary>
        [Fact]
        public void Korrektur_rechnet_spaetere_Reste_neu_und_Pfeile_wandern()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Wurf("textBox101", "100");
                ui.Wurf("textBox200", "60");
                ui.Wurf("textBox104", "50");
                ui.Klick("textBox101");
                ui.Wurf("textBox101", "140");
                Assert.Equal("361", ui.Box("textBox102").Text);
                Assert.Equal("311", ui.Box("textBox105").Text);
                Assert.Equal("95.0", ui.Box("textBox103").Text);
            });
        }

        [Fact]
        public void Zurueck_und_Vor_wandern_durch_die_Eingaben()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Wurf("textBox101", "100");
                ui.Wurf("textBox200", "60");
                ui.Wurf("textBox104", "50");
                // Back steps through the filled boxes newest first, and forward retraces them.
                // Right from the last filled box lands on the next empty one, textBox203.
                var schritte = new (Action, string)[]
                {
                    (() => ui.Get<Button>("button_back").PerformClick(), "textBox104"),
                    (() => ui.Filter(Keys.Left), "textBox200"),
                    (() => ui.Filter(Keys.Control | Keys.B), "textBox101"),
                    (() => ui.Get<Button>("button_forward").PerformClick(), "textBox200"),
                    (() => ui.Filter(Keys.Control | Keys.F), "textBox104"),
                    (() => ui.Filter(Keys.Right), "textBox203"),
                };
                foreach (var (schritt, box) in schritte)
                {
                    schritt();
                    ui.Pump(50);
                    Assert.True(ui.Box(box).Focused, box);
                }
            });
        }
    }
}
