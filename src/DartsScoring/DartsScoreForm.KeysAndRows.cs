/*
 * Handles keyboard entry and row bookkeeping for a two-player darts score sheet built from fixed
 * rows of throw, remainder and average boxes. Each KeyDown handler fixes its row in Zeile and
 * checks that the row before it already has a remainder. It then turns the key into a code with
 * Sondertasten_einlesen and into a score with Sondertasten_verarbeiten, and passes a valid score
 * to the player processing routine. Codes travel as plain ints: -1 books nothing, 888 flags caps
 * lock, 999 is Enter, and 200, 300, 400 and 500 stand for F9 to F12. The shared state (the
 * per-player throw, remainder and average lists, Zeile, Offset, F10_12, Anzahl_Darts) is reset by
 * clear_start_leg. Offset shifts every list index, so the first row of boxes shows list entry
 * Offset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using System.Reflection.Emit;

namespace DartsScoring
{
    public partial class DartsScoreForm : Form
    {
        /// <summary>
        /// Refills the back list with the twelve throw boxes in entry order, alternating player 1
        /// and player 2 row by row (101, 200, 104, 203, ...), and puts Back_Button_Index on its
        /// first element.
        /// </summary>
        private void Back_button_list_clear()
        {
            Back_Button_List.Clear();
            Back_Button_List.Add(textBox101);
            Back_Button_List.Add(textBox200);
            Back_Button_List.Add(textBox104);
            Back_Button_List.Add(textBox203);
            Back_Button_List.Add(textBox107);
            Back_Button_List.Add(textBox206);
            Back_Button_List.Add(textBox110);
            Back_Button_List.Add(textBox209);
            Back_Button_List.Add(textBox113);
            Back_Button_List.Add(textBox212);
            Back_Button_List.Add(textBox116);
            Back_Button_List.Add(textBox215);
            Back_Button_Index = 0;
        }
        /// <summary>
        /// Writes player 1's values (i == 1), or player 2's for any other i, into the remainder and
        /// average columns, starting at list entry Offset with one entry per box. The loop stops
        /// after the last list entry, so boxes past it keep their old text. Example: Offset 2 with
        /// five remainders fills the first three rest boxes with entries 2, 3 and 4. The list must
        /// have an entry at index Offset, or indexing throws ArgumentOutOfRangeException.
        /// </summary>
        private void RestundAVG_anzeigen(int i)
        {
            if (i == 1)
            {
                int j = Offset;
                foreach (var q in tbListR1)
                {
                    // j tracks the list index separately from the box being filled, which is why
                    // the break check compares j with the list's last index.
                    q.Text = Lrest1[j].ToString();
                    if (j == (Lrest1.Count - 1))
                    {
                        break;
                    }
                    j = j + 1;
                }
                j = Offset;
                foreach (var p in tbListA1)
                {
                    // Averages show one decimal place, so 45.333 is shown as 45.3.
                    p.Text = Lavg1[j].ToString("0.0");
                    if (j == (Lavg1.Count - 1))
                    {
                        break;
                    }
                    j = j + 1;
                }
            }

            else
            {
                // Same walk for player 2 over its own lists and boxes.
                int j = Offset;
                foreach (var q in tbListR2)
                {
                    q.Text = Lrest2[j].ToString();
                    if (j == (Lrest2.Count - 1))
                    {
                        break;
                    }
                    j = j + 1;
                }
                j = Offset;
                foreach (var p in tbListA2)
                {
                    p.Text = Lavg2[j].ToString("0.0");
                    if (j == (Lavg2.Count - 1))
                    {
                        break;
                    }
                    j = j + 1;
                }
            }
        }
        /// <summary>
        /// Remainder-only form of RestundAVG_anzeigen, with the same start at Offset, the same
        /// early stop and the same need for an entry at index Offset.
        /// </summary>
        private void Rest_anzeigen(int i)
        {
            if (i == 1)
            {
                int j = Offset;
                foreach (var q in tbListR1)
                {
                    q.Text = Lrest1[j].ToString();
                    if (j == (Lrest1.Count - 1))
                    {
                        break;
                    }
                    j = j + 1;
                }
            }
            else
            {
                int j = Offset;
                foreach (var q in tbListR2)
                {
                    q.Text = Lrest2[j].ToString();
                    if (j == (Lrest2.Count - 1))
                    {
                        break;
                    }
                    j = j + 1;
                }
            }
        }
        /// <summary>
        /// Recomputes a remainder from the starting score in textBox501 by subtracting the first
        /// Zeile + Offset scores of LW. Example: start 501, scores 60 and 100, Zeile 2 and Offset 0
        /// give 341. LW must hold at least Zeile + Offset entries, and a start text that is not a
        /// number makes Convert.ToInt32 throw.
        /// </summary>
        private int Rest_berechnen(List<int> LW)
        {
            int Rest = Convert.ToInt32(textBox501.Text);
            for (int i = 0; i < (Zeile + Offset); i++)
            {
                Rest = Rest - LW[i];
            }
            return Rest;
        }
        /// <summary>
        /// Accepts score w against remainder r only if w lies in 0..180, does not go below zero and
        /// does not leave exactly 1. Examples with r 60: w 60 passes (leaves 0), w 59 fails (leaves
        /// 1), w 61 fails (leaves -1).
        /// </summary>
        private bool Plausi_Px(int w, int r)
        {
            bool ErgebnisPlausiPx = false;
            if (w < 0 || w > 180)
            {
                return ErgebnisPlausiPx;
            }
            if (r - w < 0)
            {
                return ErgebnisPlausiPx;
            }
            if ((r - w) == 1)
            {
                return ErgebnisPlausiPx;
            }
            ErgebnisPlausiPx = true;
            return ErgebnisPlausiPx;
        }
        /// <summary>
        /// Turns a code from Sondertasten_einlesen into the score for box T, or into -1 when
        /// nothing is to be booked. The codes 888 and 999, F9 and F10 to F12 are handled below. Any
        /// other value, such as the fixed F1 to F8 scores, is kept unchanged and is not checked
        /// against rest. A result other than -1 is written back into T.
        /// </summary>
        private int Sondertasten_verarbeiten(TextBox T, int wurf, int rest)    // Sondertasten worten verarbeitet (Enter, F10,...)
        {
            // -1 means the key was only typing or was refused, so the box is left untouched.
            if (wurf == -1)
            {
                return wurf;
            }
            // Caps lock marks the box red and selects its text, so the next keystroke replaces it.
            if (wurf == 888)
            {
                T.BackColor = Color.OrangeRed;
                T.Select();
                T.SelectAll();
                wurf = -1;
                return wurf;
            }

            // This runs before the codes are told apart, so letters in the box block every key, F
            // keys included. An empty box passes here, because All is true for an empty sequence.
            if (!T.Text.All(char.IsDigit))
            {
                T.BackColor = Color.OrangeRed;
                T.Select();
                T.SelectAll();
                wurf = -1;
                return wurf;
            }

            if (wurf == 999) // Enter gedrückt man möchte Wert aus dem TB
            {
                // Enter on an empty box books nothing.
                if (T.Text == "")
                {
                    wurf = -1;
                    return wurf;
                }
                // The typed number is not range-checked here. A digit string too long for an int
                // makes Convert.ToInt32 throw, and the KeyDown handlers' catch block receives it.
                wurf = Convert.ToInt32(T.Text);
            }
            else if (wurf == 200) // CO button gedrückt man möchte Rest - TBValue 
            {
                // An empty box with F9 books nothing, because the remainder to subtract is
                // unknown.
                int x = 0;
                if (T.Text != "")
                {
                    x = Convert.ToInt32(T.Text);
                }
                else
                {
                    wurf = -1;
                    return wurf;
                }
                // The typed value is what stays after the visit, so the score is the difference.
                // Example: rest 121 and typed 40 give 81, and typed 121 gives 0. A value above the
                // rest, a score of 1 or a score above 180 is refused.
                if (x <= rest)
                {
                    // y is the visit's score. Example: rest 60 and typed 0 give 60.
                    int y = rest - x;
                    wurf = y;
                    if (y == 1)
                    {
                        wurf = -1;
                    }
                    if (wurf > 180)
                    {
                        wurf = -1;
                    }
                }
                else
                {
                    wurf = -1;
                }
            }
            else if (wurf == 300) // F10 gedrückt man will den F10 Wert
            {
                // F10 takes the whole remainder as the score when it is at most 50. Anzahl_Darts
                // counts each earlier row as three darts plus one dart of this visit. Example:
                // Zeile 3 with Offset 0 gives (3 + 0 - 1) * 3 + 1 = 7.
                if (rest <= 50)
                {
                    wurf = rest;
                    Anzahl_Darts = (Zeile + Offset - 1) * 3 + 1;
                }
                else
                {
                    // A remainder too high for this key is refused, and F10_12, set to 1, 2 or 3
                    // by Sondertasten_einlesen, goes back to 0.
                    wurf = -1;
                    F10_12 = 0;
                }
            }
            else if (wurf == 400) // F11 gedrückt man will den F11 Wert
            {
                // Same as F10 with a limit of 110 and two darts of this visit. Example: Zeile 2
                // with Offset 0 gives 3 + 2 = 5.
                if (rest <= 110)
                {
                    wurf = rest;
                    Anzahl_Darts = (Zeile + Offset - 1) * 3 + 2;
                }
                else
                {
                    wurf = -1;
                    F10_12 = 0;
                }
            }
            else if (wurf == 500) // F12 gedrückt man will den F12 Wert
            {
                // Same with a limit of 170 and three darts, so the count equals (Zeile + Offset) *
                // 3.
                if (rest <= 170)
                {
                    wurf = rest;
                    Anzahl_Darts = (Zeile + Offset - 1) * 3 + 3;
                }
                else
                {
                    wurf = -1;
                    F10_12 = 0;
                }
            }

            // Writing the score back shows the derived value in place of what was typed, for
            // example 81 after F9 with 40 typed against rest 121.
            if (wurf != -1)
            {
                T.Text = wurf.ToString();
            }
            return wurf;
        }
        /// <summary>
        /// Maps the pressed key to a code for Sondertasten_verarbeiten. It returns -1 when no game
        /// is active, fixed scores for F1 to F8, and 999, 200, 300, 400 and 500 for Enter, F9, F10,
        /// F11 and F12. Every other key goes to Zahlenwerte_prüfen.
        /// </summary>
        private int Sondertasten_einlesen(KeyEventArgs e)    // Sondertast wird gewählt
        {
            int wurfValue = -1;
            if (!Spiel_aktiv)
            {
                return wurfValue;
            }
            switch (e.KeyCode)
            {
                case Keys.Enter: // Enter wird gedrückt
                    // Handled and SuppressKeyPress keep the Enter keystroke from reaching the text
                    // box.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    if (Spiel_aktiv)
                    {
                        // While OkayFlag is set, Enter only dismisses the OK button. The button is
                        // removed, MyDialog becomes 1 unless YesNoFlag is set, focus returns to
                        // LastTextBox, and the code stays -1, so no score is booked.
                        if (OkayFlag)   // Okay-Button ist aktiv und wird gedrückt   Enter -> OK
                        {
                            this.Controls.Remove(ButtonOkay1);
                            OkayFlag = false;
                            if (!YesNoFlag) MyDialog = 1;
                            LastTextBox.Focus();
                            break;
                        }
                        wurfValue = 999;
                    }
                    break;
                case Keys.F1: // F1 wird gedrückt
                    wurfValue = 0;
                    break;
                case Keys.F2: // F2 wird gedrückt
                    wurfValue = 26;
                    break;
                case Keys.F3: // F3 wird gedrückt
                    wurfValue = 41;
                    break;
                case Keys.F4: // F4 wird gedrückt
                    wurfValue = 45;
                    break;
                case Keys.F5: // F5 wird gedrückt
                    wurfValue = 60;
                    break;
                case Keys.F6: // F6 wird gedrückt
                    wurfValue = 81;
                    break;
                case Keys.F7: // F7 wird gedrückt
                    wurfValue = 85;
                    break;
                case Keys.F8: // F8 wird gedrückt
                    wurfValue = 100;
                    break;
                case Keys.F9: // F9 wird gedrückt
                    wurfValue = 200;
                    break;
                // F10 to F12 also store in F10_12 how many darts finished the visit (1 to 3). Only
                // F10 suppresses its keystroke.
                case Keys.F10: // F10 wird gedrückt
                    wurfValue = 300;
                    F10_12 = 1;
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F11: // F11 wird gedrückt
                    wurfValue = 400;
                    F10_12 = 2;
                    break;
                case Keys.F12: // F12 wird gedrückt
                    wurfValue = 500;
                    F10_12 = 3;
                    break;
                default:
                    // Ordinary keys yield -1, or 888 while caps lock is on.
                    wurfValue = Zahlenwerte_prüfen(e);
                    break;
            }
            return wurfValue;
        }
        /// <summary>
        /// Filters ordinary keys. It returns 888 while caps lock is on and -1 otherwise, so plain
        /// typing books nothing until Enter or an F key arrives. Allowed keys reach the box. Any
        /// other key is stored in Letzte_Taste and suppressed, so its character never appears.
        /// </summary>
        private int Zahlenwerte_prüfen(KeyEventArgs e)    // Sondertasten Werte o. ä. verarbeitet (Enter, F10,...)
        {
            int wurfValue = -1;
            bool flag = false;
            int tastenvalue = (int)e.KeyCode;

            // Key codes 48 to 57 and 96 to 105 are the top-row and numeric-keypad digit keys of
            // the Keys enumeration. They are allowed only when Letzte_Taste is neither 16 nor 20.
            if ((tastenvalue >= 48 && tastenvalue <= 57) | (tastenvalue >= 96 && tastenvalue <= 105))
            {
                if (Letzte_Taste != 16 && Letzte_Taste != 20)
                {
                    flag = true;
                }
            }

            // Tab, Backspace, Delete, the left and right arrows, Shift and Control stay usable for
            // editing and for moving between boxes.
            if (tastenvalue == 9 || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey)
            {
                flag = true;
            }

            // The caps lock test comes before suppression, so while caps lock is on every key
            // arriving here yields 888 and is not suppressed by this method.
            if (Control.IsKeyLocked(Keys.CapsLock))
            {
                wurfValue = 888;        //CapsLock gedrückt
                return wurfValue;
            }

            if (!flag)
            {
                // Within this method only refused keys update Letzte_Taste, so the digit test
                // above looks at the last refused key.
                Letzte_Taste = (char)e.KeyCode;
                e.SuppressKeyPress = true;
            }

            return wurfValue;
        }
        /// <summary>
        /// True for even values, including 0 and negative even numbers.
        /// </summary>
        private bool istGerade(int Zahl)
        {
            return (Zahl % 2 == 0);
        }
        private void TextBoxPlayer_KeyUp(object sender, KeyEventArgs e)
        {
        }
        private void P1_ST_Click(object sender, EventArgs e)
        {
            P1_ST_Go();
        }
        /// <summary>
        /// Makes player 1 the starter, but only when one of two conditions holds. Either the game
        /// is inactive or in row 0 or 1 while Anzahl_Legs is 1, or both throw lists hold at most
        /// one entry and both players have won equally many legs. Otherwise the call changes
        /// nothing.
        /// </summary>
        private void P1_ST_Go()
        {
            if (((Spiel_aktiv == false || Zeile == 0 || Zeile == 1) && (Anzahl_Legs == 1)) ||
                (Lwurf1.Count() <= 1 && Lwurf2.Count() <= 1 && Gew_Legs1 == Gew_Legs2))
            {
                // Both starter flags are set together, so exactly one player is marked as starter.
                P2_ST = false;
                P1_ST = true;
                Starter = 1;
                P1_Starter.BackColor = Color.GreenYellow;
                P2_Starter.BackColor = Color.White;
                // Focus and highlight go to player 1's first throw box, so entry begins there.
                textBox101.Focus();
                textBox_Backcolor_setzen(textBox101);
            }
        }
        private void P2_ST_Click(object sender, EventArgs e)
        {
            P2_ST_Go();
        }
        /// <summary>
        /// Mirror of P1_ST_Go under the same condition: it makes player 2 the starter (Starter 2)
        /// and focuses textBox200.
        /// </summary>
        private void P2_ST_Go()
        {
            if (((Spiel_aktiv == false || Zeile == 0 || Zeile == 1) && (Anzahl_Legs == 1)) || (Lwurf1.Count() <= 1 && Lwurf2.Count() <= 1 && Gew_Legs1 == Gew_Legs2))
            {
                P1_ST = false;
                P2_ST = true;
                Starter = 2;
                P2_Starter.BackColor = Color.GreenYellow;
                P1_Starter.BackColor = Color.White;
                textBox200.Focus();
                textBox_Backcolor_setzen(textBox200);
            }
        }
        /// <summary>
        /// Resets a leg to its starting state. All throw, remainder, average and box lists are
        /// emptied, counters, Zeile and Offset are zeroed, both remainders are set to the start
        /// score in textBox501, and every score column is cleared. This method sets neither focus
        /// nor the back list; Clear_Leg_Clicked_SR does both after calling it.
        /// </summary>
        private void clear_start_leg()
        {
            Lwurf1.Clear();
            Lwurf2.Clear();
            Lrest1.Clear();
            Lrest2.Clear();
            Lavg1.Clear();
            Lavg2.Clear();
            All_TB_List.Clear();
            Back_Button_Index = 0;
            F10_12 = 0;
            Anzahl_Darts = 0;
            Zeile = 0;
            Offset = 0;

            // Both remainder displays and Rest1/Rest2 start from the same start score. A
            // non-numeric start text makes Convert.ToInt32 throw before any column is cleared.
            rest3.Text = textBox501.Text;
            rest2.Text = textBox501.Text;
            Rest1 = Convert.ToInt32(rest3.Text);
            Rest2 = Convert.ToInt32(rest2.Text);

            textBoxCO1.Text = "";
            textBoxCO2.Text = "";

            MyDialog = 2;

            // The darts column is renumbered 3, 6, 9, ..., one visit of three darts per row.
            int j = 3;
            foreach (var q in tbListAD)                             // TB Darts
            {
                q.Text = j.ToString();
                j = j + 3;
            }
            foreach (var q in tbListA1)                             // TB Average
            {
                q.Clear();
            }
            foreach (var q in tbListW1)                             // TB Wurf
            {
                q.Clear();
            }
            foreach (var q in tbListR1)                             // TB Rest
            {
                q.Clear();
            }
            foreach (var q in tbListA2)                             // TB Average
            {
                q.Clear();
            }
            foreach (var q in tbListW2)                             // TB Wurf
            {
                q.Clear();
            }
            foreach (var q in tbListR2)                             // TB Rest
            {
                q.Clear();
            }

            // Average text is white when checkBoxAVG1 is checked and black otherwise, for both
            // players' average boxes.
            if (checkBoxAVG1.Checked == true)
            {
                foreach (var q in tbListA1)
                {
                    q.ForeColor = Color.White;
                }
                foreach (var q in tbListA2)
                {
                    q.ForeColor = Color.White;
                }
            }
            else
            {
                foreach (var q in tbListA1)
                {
                    q.ForeColor = Color.Black;
                }
                foreach (var q in tbListA2)
                {
                    q.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// Acts only while a game is active. It clears the leg, logs who throws first in the leg
        /// shown in textBoxAnzeigeLegs, focuses and highlights that player's first box and rebuilds
        /// the back list. Any Starter value other than 1 is treated as player 2.
        /// </summary>
        private void Clear_Leg_Clicked_SR()
        {
            if (Spiel_aktiv == true)
            {
                clear_start_leg();

                if (Starter == 1)     //Player 1
                {
                    Logging_schreiben("Clear Leg ausgelöst -> P1 Anwurf bei Leg " + textBoxAnzeigeLegs.Text);
                    textBox101.Focus();
                    textBox_Backcolor_setzen(textBox101);
                }
                else                // Player2
                {
                    Logging_schreiben("Clear Leg ausgelöst -> P2 Anwurf bei Leg " + textBoxAnzeigeLegs.Text);
                    textBox200.Focus();
                    textBox_Backcolor_setzen(textBox200);
                }

                Back_button_list_clear();
            }
        }
        private void Clear_Leg_Clicked(object sender, EventArgs e)
        {
            Clear_Leg_Clicked_SR();
        }
        /// <summary>
        /// Handles keys in player 1's row-2 throw box. TR and TA are that row's rest and average
        /// boxes, and TN1 and TN2 (player 2's row-2 and row-3 boxes) are handed to
        /// Player1_bearbeiten. Keys for which Weiter returns false end the handler before any state
        /// changes.
        /// </summary>
        private void textBox104_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox104;
            TextBox TR = textBox105;
            TextBox TA = textBox103;
            TextBox TN1 = textBox203;
            TextBox TN2 = textBox206;
            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            // Zeile is set before the checks and keeps this value even when the entry is refused.
            Zeile = 2;
            try
            {
                // Lrest1[Zeile - 2 + Offset] is the remainder this row starts from. If it is
                // missing, an earlier row has not been entered yet. Example: row 2 with Offset 0
                // needs at least one remainder, row 3 at least two.
                if (Lrest1.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest1 = Lrest1[Zeile - 2 + Offset];
                // Decoding runs in two stages: the key becomes a code, then the code and the box
                // text become a score against Rest1. A -1 from the second stage, which is also the
                // result of plain digit typing, ends the handler.
                wurf1 = Sondertasten_einlesen(e);
                wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
                if (wurf1 == -1)
                {
                    return;
                }
                Player1_bearbeiten(TW, TR, TA, TN1, TN2);

            }
            catch (Exception ex)
            {
                OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + textBox104.Text + "/" + textBox104.Name + "\n" + ex);
            }
        }
        /// <summary>
        /// Row-3 form of the row-2 handler. It needs at least Offset + 2 player 1 remainders and
        /// passes player 2's row-3 and row-4 boxes on.
        /// </summary>
        private void textBox107_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox107;
            TextBox TR = textBox108;
            TextBox TA = textBox106;
            TextBox TN1 = textBox206;
            TextBox TN2 = textBox209;

            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            Zeile = 3;
            try
            {
                if (Lrest1.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest1 = Lrest1[Zeile - 2 + Offset];
                wurf1 = Sondertasten_einlesen(e);
                wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
                if (wurf1 == -1)
                {
                    return;
                }
                Player1_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ex)
            {
                OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + textBox107.Text + "/" + textBox107.Name + "\n" + ex);
            }
        }
        /// <summary>
        /// Row-4 form. It needs at least Offset + 3 remainders and passes player 2's row-4 and
        /// row-5 boxes on.
        /// </summary>
        private void textBox110_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox110;
            TextBox TR = textBox111;
            TextBox TA = textBox109;
            TextBox TN1 = textBox209;
            TextBox TN2 = textBox212;

            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            Zeile = 4;
            try
            {
                if (Lrest1.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest1 = Lrest1[Zeile - 2 + Offset];
                wurf1 = Sondertasten_einlesen(e);
                wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
                if (wurf1 == -1)
                {
                    return;
                }
                Player1_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ex)
            {
                OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + textBox110.Text + "/" + textBox110.Name + "\n" + ex);
            }
        }
        /// <summary>
        /// Row-5 form. It needs at least Offset + 4 remainders and passes player 2's row-5 and
        /// row-6 boxes on.
        /// </summary>
        private void textBox113_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox113;
            TextBox TR = textBox114;
            TextBox TA = textBox112;
            TextBox TN1 = textBox212;
            TextBox TN2 = textBox215;

            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            Zeile = 5;
            try
            {
                if (Lrest1.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest1 = Lrest1[Zeile - 2 + Offset];
                wurf1 = Sondertasten_einlesen(e);
                wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
                if (wurf1 == -1)
                {
                    return;
                }
                Player1_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ex)
            {
                OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + textBox113.Text + "/" + textBox113.Name + "\n" + ex);
            }
        }
        /// <summary>
        /// Row-6 form. It needs at least Offset + 5 remainders and passes player 2's row-6 box
        /// textBox215 as both TN1 and TN2.
        /// </summary>
        private void textBox116_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox116;
            TextBox TR = textBox117;
            TextBox TA = textBox115;
            TextBox TN1 = textBox215;
            TextBox TN2 = textBox215;

            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            Zeile = 6;
            try
            {
                if (Lrest1.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P1: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest1 = Lrest1[Zeile - 2 + Offset];
                wurf1 = Sondertasten_einlesen(e);
                wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
                if (wurf1 == -1)
                {
                    return;
                }
                Player1_bearbeiten(TW, TR, TA, TN1, TN2);
            }

            catch (Exception ex)
            {
                OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch");
                Logging_schreiben("Exception Zeilenreihenfolge P1: " + textBox116.Text + "/" + textBox116.Name + "\n" + ex);
            }
        }
        /// <summary>
        /// Player 2's row-2 handler. It runs the same steps against Lrest2, Rest2 and wurf2 and
        /// ends in Player2_bearbeiten. TN1 and TN2 are player 1's row-3 and row-2 boxes.
        /// </summary>
        private void textBox203_KeyDown(object sender, KeyEventArgs e)   // Player2 hat geworfen
        {
            TextBox TW = textBox203;
            TextBox TR = textBox204;
            TextBox TA = textBox205;
            TextBox TN1 = textBox107;
            TextBox TN2 = textBox104;



            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            Zeile = 2;
            try
            {
                // Same index rule as for player 1: with Offset 0, row 2 needs at least one player
                // 2 remainder.
                if (Lrest2.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P2: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest2 = Lrest2[Zeile - 2 + Offset];
                wurf2 = Sondertasten_einlesen(e);
                wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);
                if (wurf2 == -1)
                {
                    return;
                }
                Player2_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ex)
            {
                OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch");
                Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + textBox203.Text + "/" + textBox203.Name + "\n" + ex);
            }
        }
        /// <summary>
        /// Row-3 form for player 2. It needs at least Offset + 2 remainders in Lrest2 and passes
        /// player 1's row-4 and row-3 boxes on.
        /// </summary>
        private void textBox206_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox206;
            TextBox TR = textBox207;
            TextBox TA = textBox208;
            TextBox TN1 = textBox110;
            TextBox TN2 = textBox107;

            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            Zeile = 3;
            try
            {
                if (Lrest2.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P2: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest2 = Lrest2[Zeile - 2 + Offset];
                wurf2 = Sondertasten_einlesen(e);
                wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);
                if (wurf2 == -1)
                {
                    return;
                }
                Player2_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ex)
            {
                OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + textBox206.Text + "/" + textBox206.Name + "\n" + ex);
            }
        }
        /// <summary>
        /// Row-4 form for player 2. It needs at least Offset + 3 remainders in Lrest2 and passes
        /// player 1's row-5 and row-4 boxes on.
        /// </summary>
        private void textBox209_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox209;
            TextBox TR = textBox210;
            TextBox TA = textBox211;
            TextBox TN1 = textBox113;
            TextBox TN2 = textBox110;

            if (!Weiter(e))
            {
                return;
            }
            Taste_Down = true;
            Zeile = 4;
            try
            {
                if (Lrest2.Count <= Zeile - 2 + Offset)
                {
                    TW.BackColor = Color.OrangeRed;               // war in der falschen Zeile
                    TW.Select();
                    TW.SelectAll();
                    Logging_schreiben("Eingabe in falscher Zeile P2: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                    return;
                }
                Rest2 = Lrest2[Zeile - 2 + Offset];
                wurf2 = Sondertasten_einlesen(e);
                wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);
                if (wurf2 == -1)
                {
                    return;
                }
                Player2_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ex)
            {
                OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch");
                Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + textBox209.Text + "/" + textBox209.Name + "\n" + ex);
            }
        }
    }
}
