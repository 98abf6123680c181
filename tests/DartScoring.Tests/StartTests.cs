/*
 * Writes an ini and keeps it with iniBehalten, then checks that the freshly shown form loads
 * names, board, start score, best-of and sets from it into their controls and builds its lists of
 * throw boxes.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DartScoring.Tests
{
    public class StartTests
    {
        [Fact]
        public void Fenster_baut_das_Blatt_und_liest_die_Konfig()
        {
            File.WriteAllLines(Ui.Ini, new[] { "[PLAYER]", "Player1=Anna", "Player2=Bert", "Schreiber=Carl", "Board=5",
                "[MODUS]", "Count=301", "BoF=5", "Sets=2", "[END]" });
            Ui.Run(ui =>
            {
                Assert.StartsWith("valvinix ", ui.Form.Text);
                // The lists are private fields read through reflection. Player 1's throw boxes
                // step by 3 from textBox101, the AD boxes step by 7 from textBox19, and the five
                // other lists must each hold six boxes.
                Assert.Equal(new[] { "textBox101", "textBox104", "textBox107", "textBox110", "textBox113", "textBox116" },
                    ui.Liste("tbListW1").ConvertAll(t => t.Name));
                Assert.Equal(new[] { "textBox19", "textBox26", "textBox33", "textBox40", "textBox47", "textBox54" },
                    ui.Liste("tbListAD").ConvertAll(t => t.Name));
                foreach (var liste in new[] { "tbListA1", "tbListR1", "tbListW2", "tbListR2", "tbListA2" })
                    Assert.Equal(6, ui.Liste(liste).Count);
                Assert.Equal("Anna", ui.Box("textBoxP1").Text);
                Assert.Equal("Bert", ui.Box("textBoxP2").Text);
                Assert.Equal("Carl", ui.Box("textBoxSchreiberName").Text);
                Assert.Equal("5", ui.Box("textBoxBoardNr").Text);
                Assert.Equal("301", ui.Get<ComboBox>("comboBox_501").Text);
                Assert.Equal("5", ui.Get<NumericUpDown>("numericUpDown_Bof").Text);
                Assert.Equal("2", ui.Get<NumericUpDown>("numericUpDown_Sets").Text);
            }, iniBehalten: true);
        }
    }
}
