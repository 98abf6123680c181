/*
 * Handles a validated visit score for the second player, keeps the per-row throw, rest and average
 * lists in step with the on-screen rows, and moves input focus to whichever player throws next.
 * When a rest reaches zero, the leg-end code snapshots the board for the back button, counts
 * darts, writes per-leg statistics and advances the leg, the set or the match. Finishing the match
 * locks the inputs and saves a result file, which is archived with the log into a logs folder.
 * Every step also rewrites small text files under c:\temp for the score, the status and a running
 * log. The flags P1_Aktiv and P2_Aktiv mark whose turn is being processed, and the score file
 * reads them to decide which player's average it writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Drawing.Drawing2D;

namespace DartScoring
{
    public partial class DartsScoreForm : Form, IMessageFilter
    {
        /// Player2 bearbeiten -> Neuer Wurf
        /// params: TextBox TW / TextBox TR / TextBox TA / mögliche Textboxen für Prellen TextBox
        private void Player2_bearbeiten(
            TextBox TW,
            TextBox TR,
            TextBox TA,
            TextBox TN1,
            TextBox TN2
        )
        {
            // Set first so that Punktestand_schreiben, called further down, reports this player's
            // average and dart count.
            P2_Aktiv = true;
            try
            {
                Logging_schreiben(
                    " -> " + textBoxP2.Text + ":" + wurf2.ToString()
                );
                // The throw must pass Plausi_Px against the current rest, and the list may be at
                // most one entry short of the current row. This stops a row from being entered
                // before the rows above it exist.
                if (Plausi_Px(wurf2, Rest2) && Lwurf2.Count + 1 >= Zeile)
                {
                    TW.BackColor = Color.White;
                    if (wurf2 == 180)
                        listBoxStP2.Items.Insert(
                            0,
                            "Leg" + Anzahl_Legs.ToString() + " HS : " + wurf2.ToString()
                        );
                    Update();
                    // An entry already at this row is a correction, so it is removed from both
                    // lists and replaced below. Dropping it keeps the row index and the list index
                    // aligned.
                    if (Lwurf2.Count >= Zeile + Offset)
                    {
                        Lwurf2.RemoveAt(Zeile + Offset - 1);
                        Lrest2.RemoveAt(Zeile + Offset - 1);
                        // Darts of the earlier rows plus those F10 to F12 named; the plain 3 of
                        // this row is added below. For example, Zeile 3 with Offset 0 gives 6.
                        Anzahl_Darts = (Zeile + Offset - 1) * 3 + F10_12;
                    }

                    // A non-zero F10_12 has already set the dart count for this row, so the usual
                    // 3 darts are added only when it is zero.
                    if (F10_12 == 0)
                        Anzahl_Darts = Anzahl_Darts + 3;

                    Lwurf2.Insert(Zeile + Offset - 1, wurf2);

                    // index2 points at the last stored throw, not at the edited row. The animation
                    // reads the rest that belongs to the latest row.
                    index2 = Lwurf2.Count - 1;
                    // The rest is computed from the whole throw list, so a corrected earlier row
                    // changes the current rest too.
                    Rest2 = Rest_berechnen(Lwurf2);
                    Lrest2.Insert(Zeile + Offset - 1, Rest2);

                    Rest_anzeigen(2);
                    AnimateValue(rest2, Convert.ToInt32(rest2.Text), Lrest2[index2]);
                    if (Rest2 == 0)
                    {
                        // A return of -1 means the dart-count prompt was cancelled. The pending
                        // input box is removed and focus goes back to the last active field, so
                        // the throw can be entered again.
                        if (Ende_Leg_anzeigen(2, TA) == -1)
                        {
                            Controls.Remove(InputTextBox1);
                            P2_Aktiv = false;
                            Taste_Down = false;
                            LastTextBox.Focus();
                        }
                        // Returning here skips the reset of P2_Aktiv at the end of the method.
                        // Ende_Leg_anzeigen clears both flags itself when it completes.
                        return;
                    }

                    if (Lavg2.Count >= Zeile + Offset)
                        Lavg2.RemoveAt(Zeile + Offset - 1);

                    // The average per visit covers only the rows up to this one. For example,
                    // throws 60, 100 and 45 with Zeile + Offset = 3 give 205 / 3 = 68.33, which is
                    // rounded to 68.3.
                    AVG2 = (double)Lwurf2.Take(Zeile + Offset).Sum() / (Zeile + Offset);
                    AVG2 = Math.Round(AVG2, 1);
                    Lavg2.Insert(Zeile + Offset - 1, AVG2);

                    // When the list holds more entries than Zeile, later rows exist whose rests
                    // and averages depend on this one, so they are recalculated.
                    if (index2 + 1 > Zeile)
                        RestundAVG_neu_berechnen2();

                    RestundAVG_anzeigen(2);
                    AnimateValue(rest2, Convert.ToInt32(rest2.Text), Lrest2[index2]);

                    Punktestand_schreiben(textBoxAnzeigeLegs.Text);

                    if (All_TB_List.IndexOf(TW) == -1)
                        All_TB_List.Add(TW);

                    Back_Button_Index++;

                    // The display is scrolled only after the last visible row is filled and player
                    // 1 started. Offset then counts the scrolled rows, and Back_Button_Index is
                    // capped at 10.
                    if (Zeile == Zeile_Max && Starter == 1)
                    {
                        Display_hochschieben();
                        Offset++;
                        if (Back_Button_Index >= 12)
                            Back_Button_Index = 10;
                    }

                    Change_BackColor_Restscore(rest2, Rest2);

                    // Checkout hints are looked up by 170 - Rest2. A rest of 170 reads entry 0 and
                    // a rest of 2 reads entry 168, and rests above 170 leave the box empty.
                    if (!Comp2)
                    {
                        textBoxCO2.Text = "";
                        if (Rest2 < 171)
                            textBoxCO2.Text = checkouts[170 - Rest2];
                    }

                    // Picks the next input box from the starter flags and the parity of the leg
                    // and set numbers. For example, with P1_ST in leg 1 of set 1 both numbers are
                    // odd, so focus goes to TN1. With P1_ST in leg 2 of set 1, focus goes to TN2.
                    if (
                        (P1_ST
                            && (
                                !istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)
                                || istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)
                            ))
                        || (P2_ST
                            && (
                                istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)
                                || !istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)
                            ))
                    )
                    {
                        // Focus passes through textBoxPrellen and waits 200 ms before landing on
                        // the target box, and the prellen box is cleared each time.
                        textBoxPrellen.Text = "";
                        textBoxPrellen.Focus();
                        pause(200);
                        TN1.Focus();
                        textBox_Backcolor_setzen(TN1);
                        if (All_TB_List.IndexOf(TN1) == -1)
                            All_TB_List.Add(TN1);
                        // When player 1 is computer-controlled, its turn is started straight away.
                        // P2_Aktiv is cleared first so that player 1's run is not reported as
                        // player 2's.
                        if (Comp1)
                        {
                            P2_Aktiv = false;
                            computer(1, TN1);
                        }
                    }
                    else
                    {
                        textBoxPrellen.Text = "";
                        textBoxPrellen.Focus();
                        pause(200);
                        TN2.Focus();
                        textBox_Backcolor_setzen(TN2);
                        if (All_TB_List.IndexOf(TN2) == -1)
                            All_TB_List.Add(TN2);
                        if (Comp1)
                        {
                            P2_Aktiv = false;
                            computer(1, TN2);
                        }
                    }
                }
                else
                {
                    // On a rejected throw the box is marked and its text is selected, so the next
                    // keystroke overwrites it. The row lists stay unchanged.
                    TW.BackColor = Color.OrangeRed;
                    TW.Select();
                    TW.Select(0, TW.Text.Length);
                    Logging_schreiben("Eingabefehler:" + TW.Text);
                }
            }
            catch (Exception e)
            {
                // Any exception in the row bookkeeping, such as an index that does not match Zeile
                // + Offset, ends here and is shown as a row-order or starter problem.
                OkayButtonText(
                  "Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch! Startart:"
                    + Start_Art
                );
                Logging_schreiben(
                    "Exception Zeilenreihenfolge Player2 bearbeiten: "
                       + Start_Art + " " 
                      + TW.Text  + "/" + TW.Name + "\n" + e
                );
            }
            P2_Aktiv = false;
        }

        /// <summary>
        /// Clears the highlight from every throw box of both players, then highlights T and records
        /// it as LastTextBox while a game is running.
        /// </summary>
        private void textBox_Backcolor_setzen(TextBox T)
        {
            foreach (TextBox TextB in tbListW1)
                TextB.BackColor = Color.White;
            foreach (TextBox TextB in tbListW2)
                TextB.BackColor = Color.White;

            if (Spiel_aktiv)
            {
                T.BackColor = Color.GreenYellow;
                LastTextBox = T;
                // The starter can be chosen by focus only before any throw is stored. This holds
                // in the very first leg of set 1, or in set 1 while both players have won the same
                // number of legs.
                if (
                    Lwurf1.Count() == 0 &&
                    Lwurf2.Count() == 0 &&
                    Anzahl_Legs == 1 &&
                    Anzahl_Sets == 1
                    ||
                    (Lwurf1.Count() == 0 &&
                      Lwurf2.Count() == 0 &&
                      Gew_Legs1 == Gew_Legs2 &&
                      Anzahl_Sets == 1)
                )
                {
                    // Focusing textBox101 makes player 1 the starter and focusing textBox200 makes
                    // player 2 the starter. Any other box leaves the starter unchanged.
                    if (T == textBox101)
                    {
                        P2_ST = false;
                        P1_ST = true;
                        Starter = 1;
                        P1_Starter.BackColor = Color.GreenYellow;
                        P2_Starter.BackColor = Color.White;
                    }
                    if (T == textBox200)
                    {
                        P1_ST = false;
                        P2_ST = true;
                        Starter = 2;
                        P1_Starter.BackColor = Color.White;
                        P2_Starter.BackColor = Color.GreenYellow;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the visible board and all row lists into the Back_Button fields before a leg is
        /// scored, so the state before the finish can be restored. i is recorded as the leg winner.
        /// </summary>
        private void Back_Button_RT(
            int i
        )
        {
            int k = 1;

            LastLegWinner = i;
            LastTextBoxLastLeg = LastTextBox;  // Focus-Mgmt

            // zuerst Anzeige
            for (int j = 1; j <= 12; j = j + 2)
            {
                Back_Button_Wurf[j - 1] = tbListW1[k - 1].Text;
                Back_Button_Wurf[j] = tbListW2[k - 1].Text;
                Back_Button_Rest[j - 1] = tbListR1[k - 1].Text;
                Back_Button_Rest[j] = tbListR2[k - 1].Text;
                Back_Button_Anzeige[j - 1] = tbListA1[k - 1].Text;
                Back_Button_Anzeige[j] = tbListA2[k - 1].Text;
                k++;
            }
           
            // Each list is copied element by element into its own backup list. Later edits to the
            // live lists then leave the snapshot unchanged.
            Back_Button_Lwurf1.Clear();
            for ( int j=0;j<Lwurf1.Count;j++)
                Back_Button_Lwurf1.Add(Lwurf1[j]);
            Back_Button_Lwurf2.Clear();
            for (int j = 0; j < Lwurf2.Count;j++)
                Back_Button_Lwurf2.Add(Lwurf2[j]);

            Back_Button_Lrest1.Clear();
            for (int j = 0; j < Lrest1.Count;j++)
                Back_Button_Lrest1.Add(Lrest1[j]);
            Back_Button_Lrest2.Clear();
            for (int j = 0; j < Lrest2.Count;j++)
                Back_Button_Lrest2.Add(Lrest2[j]);

            Back_Button_Lavg1.Clear();
            for (int j = 0; j < Lavg1.Count;j++)
                Back_Button_Lavg1.Add(Lavg1[j]);
            Back_Button_Lavg2.Clear();
            for (int j = 0; j < Lavg2.Count;j++)
                Back_Button_Lavg2.Add(Lavg2[j]);

            // All_TB_List_Save is appended to here and is not cleared first.
            for (int j = 0; j < All_TB_List.Count; j++)
                  All_TB_List_Save.Add(All_TB_List[j]);

            // rest3 is player 1's rest display and rest2 is player 2's, which matches the order
            // written by Punktestand_schreiben.
            Back_Button_RP1 = rest3.Text;
            Back_Button_RP2 = rest2.Text;
            Back_Button_Darts = Anzahl_Darts;
            Back_Button_Legs = Anzahl_Legs;
            Back_Button_Zeile = Zeile;
            Back_Button_Offset = Offset;
            Back_Button_Starter = Starter;
            Back_Button_Index_Save = Back_Button_Index;
        }

        /// Leg und ggf. Set
        private int Ende_Leg_anzeigen(int i, TextBox TA)
        {
            Back_Button_RT(i);  // speichern aktuellen Stand
            string eingabe;

            if (i == 1)
            {
                // The finishing dart count is asked for only for a human player when F10_12 is
                // zero. Otherwise Anzahl_Darts keeps the value set earlier.
                if (F10_12 == 0)
                {
                    if ((Comp1 == false))
                    {
                        // A finishing visit above 110 is counted as all three darts. Finishes
                        // above 50 or odd finishes offer 2 or 3 darts, and even finishes of 50 or
                        // less offer 1 to 3 darts.
                        if (wurf1 > 110)
                        {
                            Anzahl_Darts = 3 + (Zeile + Offset - 1) * 3;
                        }
                        else if (wurf1 > 50 || !istGerade(wurf1))
                        {
                            InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC) \r\nNr.: 2");
                            // Okay_Result is polled every 500 ms until the input box sets it. Any
                            // answer outside the allowed set falls back to 3.
                            while (Okay_Result == 0) { pause(500); }
                            InputString1 = Okay_Result.ToString();
                            if (InputString1 == "9") { return -1; }
                            if (!((InputString1 == "2") || (InputString1 == "3")))
                                InputString1 = "3";
                            // The total is the darts of this visit plus 3 for every earlier row.
                            // For example, a 2-dart finish with Zeile + Offset = 5 gives 2 + 12 =
                            // 14.
                            Anzahl_Darts = Convert.ToInt32(InputString1) + (Zeile + Offset - 1) * 3;
                        }
                        else
                        {
                            InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC) \r\nNr.: 1");
                            while (Okay_Result == 0) { pause(500); }
                            eingabe = Okay_Result.ToString();
                            if (eingabe == "9") { return -1; }

                            if (!((eingabe == "1") || (eingabe == "2") || (eingabe == "3")))
                                eingabe = "3";
                            Anzahl_Darts = Convert.ToInt32(eingabe) + (Zeile + Offset - 1) * 3;
                        }

                    }
                }
                // For a computer player, the 3 darts of the finishing row are replaced by the
                // darts of all earlier rows.
                if (Comp1)
                    Anzahl_Darts = Anzahl_Darts - 3 + (Zeile + Offset - 1) * 3;

                // The box shows the sum of the throws divided by the darts, times 3. The
                // statistics entry instead divides the start score from comboBox_501, so 501 in 15
                // darts gives 100.2.
                AVG1 = (double)Lwurf1.Sum() / Anzahl_Darts * 3;
                AVG1 = Math.Round(AVG1, 1);
                TA.Text = AVG1.ToString();
                AVG1 = Convert.ToDouble(comboBox_501.Text) / Anzahl_Darts * 3;
                AVG1 = Math.Round(AVG1, 1);
                listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " AVG: " + AVG1.ToString());
                // A finish of 100 or more is also listed. Entries are inserted at index 0, so the
                // newest line appears at the top.
                if (Lwurf1[Lwurf1.Count - 1] >= 100)
                    listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " HF : " + Lwurf1[Lwurf1.Count - 1].ToString());
                listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " LD : " + Anzahl_Darts.ToString());
                LLD1.Add(Anzahl_Darts);
                // The loser's last running average is listed. From it, a dart count for the loser
                // is estimated as start score / average * 3, so 501 at 50.0 gives 30.06.
                if (Lavg2.Count > 0)
                {
                    listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " AVG: " + Lavg2[Lavg2.Count - 1].ToString());
                    LLD2.Add(Convert.ToDouble(comboBox_501.Text) / Lavg2[Lavg2.Count - 1] * 3);
                }
                else
                {
                    listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " AVG: 0");
                }
                Gew_Legs1++;
                textBoxLegP1.Text = Gew_Legs1.ToString();
                Logging_schreiben("Leg beendet von " + textBoxP1.Text + " LD: " + Anzahl_Darts.ToString() + " AVG: " + TA.Text + " Spielstand: " + textBoxLegP1.Text + ":" + textBoxLegP2.Text);
            }
            else if (i == 2)
            {
                // Same dart-count rules as for player 1, applied to the second player's finishing
                // throw.
                if (F10_12 == 0)
                {
                    if (Comp2 == false)
                    {
                        if (wurf2 > 110)
                        {
                            Anzahl_Darts = 3 + (Zeile + Offset - 1) * 3;
                        }
                        else if (wurf2 > 50 || !istGerade(wurf2))
                        {
                            InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC) \r\nNr.: 2");
                            while (Okay_Result == 0) { pause(500); }
                            eingabe = Okay_Result.ToString();
                            if (eingabe == "9") { return -1; }
                            if (!((eingabe == "2") || (eingabe == "3")))
                                eingabe = "3";
                            Anzahl_Darts = Convert.ToInt32(eingabe) + (Zeile + Offset - 1) * 3;
                        }
                        else
                        {
                            InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC)\r\nNr.: 1");
                            while (Okay_Result == 0) { pause(500); }
                            eingabe = Okay_Result.ToString();
                            if (eingabe == "9") { return -1; }
                            if (!((eingabe == "1") || (eingabe == "2") || (eingabe == "3")))
                                eingabe = "3";
                            Anzahl_Darts = Convert.ToInt32(eingabe) + (Zeile + Offset - 1) * 3;
                        }
                    }
                }
                if (Comp2)
                    Anzahl_Darts = Anzahl_Darts - 3 + (Zeile + Offset - 1) * 3;

                // As for player 1: the box shows the average from the thrown points, and the
                // statistics list shows the average from the start score.
                AVG2 = (double)Lwurf2.Sum() / Anzahl_Darts * 3;
                AVG2 = Math.Round(AVG2, 1);
                TA.Text = AVG2.ToString();
                AVG2 = Convert.ToDouble(comboBox_501.Text) / Anzahl_Darts * 3;
                AVG2 = Math.Round(AVG2, 1);
                listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " AVG: " + AVG2.ToString());

                if (Lwurf2[Lwurf2.Count - 1] >= 100)
                    listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " HF : " + Lwurf2[Lwurf2.Count - 1].ToString());
                listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " LD : " + Anzahl_Darts.ToString());
                LLD2.Add(Anzahl_Darts);
                // Player 1 lost this leg, so their last running average is listed and their dart
                // count is estimated from it.
                if (Lavg1.Count > 0)
                {
                    listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " AVG: " + Lavg1[Lavg1.Count - 1].ToString());
                    LLD1.Add(Convert.ToDouble(comboBox_501.Text) / Lavg1[Lavg1.Count - 1] * 3);
                }
                else
                {
                    listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " AVG: 0");
                }
                Gew_Legs2++;
                textBoxLegP2.Text = Gew_Legs2.ToString();
                Logging_schreiben("Leg beendet von " + textBoxP2.Text + " LD: " + Anzahl_Darts.ToString() + " AVG: " + TA.Text + " Spielstand: " + textBoxLegP1.Text + ":" + textBoxLegP2.Text);
            }
            Punktestand_schreiben(textBoxAnzeigeLegs.Text);

            pause(800);
            P1_Aktiv = false;
            P2_Aktiv = false;
            int nbof = 3;
            // Best-of falls back to 3 unless the field holds only digits.
            if (numericUpDown_Bof.Text.All(Char.IsDigit))
            {
                nbof = Convert.ToInt32(numericUpDown_Bof.Text);
            }
            // Legs needed to win a set. For example, best of 5 gives 5 / 2 + 1 = 3. A set also
            // ends when the legs played reach the best-of count.
            int lc = nbof / 2 + 1;
            if (Gew_Legs1 == lc || Gew_Legs2 == lc || Gew_Legs1 + Gew_Legs2 == nbof)
            {
                if (LLD1.Count > 0)
                {
                    // The average over the set is the start score times the number of legs,
                    // divided by all recorded darts, times 3. For example, 501 over two legs of 15
                    // and 18 darts gives 501 * 2 / 33 * 3 = 91.1.
                    AVG1 = Convert.ToDouble(comboBox_501.Text) * LLD1.Count / LLD1.Sum() * 3;
                    AVG1 = Math.Round(AVG1, 1);
                    listBoxStP1.Items.Insert(0, "AVG: " + AVG1.ToString());
                }
                if (LLD2.Count > 0)
                {
                    AVG2 = Convert.ToDouble(comboBox_501.Text) * LLD2.Count / LLD2.Sum() * 3;
                    AVG2 = Math.Round(AVG2, 1);
                    listBoxStP2.Items.Insert(0, "AVG: " + AVG2.ToString());
                }

                if (!numericUpDown_Sets.Text.All(Char.IsDigit))
                    numericUpDown_Sets.Text = "1";
                // If this was the last configured set, the match ends. Spiel_beenden also credits
                // the set to the winner, which this branch does not do.
                if (Anzahl_Sets == Convert.ToInt32(numericUpDown_Sets.Text))
                {
                    Spiel_beenden(i);
                    return 1;
                }
                else
                {
                    // Otherwise the winner is credited with the set, both leg counters are reset
                    // and the leg number goes back to 1.
                    Anzahl_Sets++;
                    textBoxStandSets.Text = Anzahl_Sets.ToString();
                    if (i == 1)
                    {
                        Gew_Sets1++;
                        textBoxSetP1.Text = Gew_Sets1.ToString();
                        textBoxLegP1.Text = "0";
                        Gew_Legs1 = 0;
                        textBoxLegP2.Text = "0";
                        Gew_Legs2 = 0;
                    }
                    else
                    {
                        Gew_Sets2++;
                        textBoxSetP2.Text = Gew_Sets2.ToString();
                        textBoxLegP1.Text = "0";
                        textBoxLegP2.Text = "0";
                        Gew_Legs1 = 0;
                        Gew_Legs2 = 0;
                    }
                    Anzahl_Legs = 1;
                    // For a new set, textBoxAnzeigeLegs flips between "1" and "0" instead of
                    // showing the leg number.
                    if (textBoxAnzeigeLegs.Text == "1")
                    {
                        textBoxAnzeigeLegs.Text = "0";
                    }
                    else
                    {
                        textBoxAnzeigeLegs.Text = "1";
                    }
                    status_schreiben("2");
                }
            }
            else
            {
                // A set still in progress only advances the leg number, and status code "2" is
                // written.
                Anzahl_Legs++;
                status_schreiben("2");
                textBoxAnzeigeLegs.Text = Anzahl_Legs.ToString();
            }
            return 1;
        }

        /// <summary>
        /// Ends the match: stops play, credits the final set to player i, locks every throw box,
        /// saves a result file and archives copies. It then turns timer1 on.
        /// </summary>
        private void Spiel_beenden(int i)
        {
            Spiel_aktiv = false;
            // In tournament mode the operator is also told to wait for the next match before
            // pressing START or F1.
            if (Turniermodus)
            {
                StatusLabel.Text = "TURNIERMODUS - Warten auf nächstes Spiel";
                OkayButtonText(
                  "\nTURNIERMODUS - bitte warten bis neues Spiel verteilt (blinkende Spielernamen)!" +
                  "\nDann START klicken oder F1 drücken!");
            }
            else
                StatusLabel.Text = "Spiel beendet - Neues Spiel mit START-Klick oder F1";
            StatusLabel.Focus();

            numericUpDown_Bof.BackColor = Color.MediumTurquoise;
            comboBox_501.BackColor = Color.MediumTurquoise;
            StatusLabel.BackColor = Color.Red;
            numericUpDown_Sets.BackColor = Color.MediumTurquoise;
            textBoxP1.BackColor = Color.White;
            textBoxP2.BackColor = Color.White;

            if (i == 1)  
            {   
                Gew_Sets1++;
                textBoxSetP1.Text = Gew_Sets1.ToString();
            }
            else 
            {  
                Gew_Sets2++;
                textBoxSetP2.Text = Gew_Sets2.ToString();
            }

            // Making the throw boxes read-only blocks further entries once the match is over.
            foreach (TextBox TextB in tbListW1)
                TextB.ReadOnly = true;
            foreach (TextBox TextB in tbListW2)
                TextB.ReadOnly = true;

            /// letztes Spiel speichern
            string path;
            string path2;
            string path3;
            // The result file holds both names, the leg score, the start score with the best-of
            // count, and then each player's statistics list.
            path = "c:\\temp\\letztes_Spiel.txt";
            path2 = "c:\\temp";
            path3 = "c:\\temp\\logs";
            string stLine;

            try
            {
                Random rnd = new Random();

                if (!Directory.Exists(path2)) Directory.CreateDirectory(path2);
                var sw = new StreamWriter(new FileStream(path, FileMode.Create));
                stLine = textBoxP1.Text + ":" + textBoxP2.Text;
                sw.WriteLine(stLine);
                stLine = textBoxLegP1.Text + ":" + textBoxLegP2.Text;
                sw.WriteLine(stLine);
                stLine = comboBox_501.Text + " Best of " + numericUpDown_Bof.Text + "\n";
                sw.WriteLine(stLine);
                stLine = textBoxP1.Text;
                sw.WriteLine(stLine);
                // The loop counter reuses parameter i. The winner has already been credited above,
                // so nothing later reads i as the winner.
                for (i = 0; i < listBoxStP1.Items.Count; i++)
                {
                    stLine = listBoxStP1.Items[i]?.ToString() ?? "";
                    sw.WriteLine(stLine);
                }
                stLine = "\n" + textBoxP2.Text;
                sw.WriteLine(stLine);

                for (i = 0; i < listBoxStP2.Items.Count; i++)
                {
                    stLine = listBoxStP2.Items[i]?.ToString() ?? "";
                    sw.WriteLine(stLine);
                }
                sw.Close();
                // Status code "3" is written only after the result file has been closed.
                status_schreiben("3");

                // A suffix from 100 to 998 gives the result backup and the log backup the same
                // name part. The upper bound of Random.Next is exclusive.
                string snum = rnd.Next(100, 999).ToString();
                if (File.Exists(path))
                    File.Copy(path, "c:\\temp\\letztes_Spiel." + snum + ".bak", true);

                string pfad = "c:\\temp\\log_valvinix.txt";
                if (File.Exists(pfad))
                    File.Copy(pfad, "c:\\temp\\log_valvinix." + snum + ".bak", true);
                if (!Directory.Exists(path3))
                {
                    Directory.CreateDirectory(path3);  // neues Dir anlegen
                }

                // Every .bak file in c:\temp is copied into the logs folder, overwriting any file
                // with the same name, and the original is then deleted.
                DirectoryInfo di = new DirectoryInfo(path2);
                FileInfo[] fi;
                fi = di.GetFiles("*.bak");

                for (int j=0;j<fi.Length;j++)
                { 
                    File.Copy(fi[j].FullName, path3+"\\"+fi[j].Name, true); fi[j].Delete(); //verschieben mit Überschreiben!
                }
            }
            catch (Exception e)
            {
                Logging_schreiben(e + "\nFehler beim Schreiben der Datei");
            }
            textBoxBof.Focus();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Overwrites status.txt with the status code, both player names and the leg score. Code
        /// "1" always writes 0:0 as the leg score.
        /// </summary>
        private void status_schreiben(string st)
        {
            string stLine;
            string path;
            path = "c:\\temp\\status.txt";

            try
            {
                // FileShare.ReadWrite lets other processes keep the file open while it is
                // rewritten.
                var sw = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
                sw.WriteLine(st);
                stLine = textBoxP1.Text + ":" + textBoxP2.Text;
                sw.WriteLine(stLine);
                if (st == "1")
                {
                    stLine = "0:0";
                }
                else
                {
                    stLine = textBoxLegP1.Text + ":" + textBoxLegP2.Text;
                }
                sw.WriteLine(stLine);
                sw.Close();
            }
            catch (Exception e)
            {
                Logging_schreiben(e + "\nFehler beim Schreiben der Datei");
            }
        }

        /// <summary>
        /// Overwrites punkte_valvinix.txt with the leg label st, both names and both rests,
        /// followed by the active player's number, average and darts used.
        /// </summary>
        private void Punktestand_schreiben(string st)
        {
            string stLine;
            string path;
            string path2;
            path2 = "c:\\temp";
            path = "c:\\temp\\punkte_valvinix.txt";
            try
            {
                if (!Directory.Exists(path2)) Directory.CreateDirectory(path2);
                var sw = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
                stLine = "Leg: " + st;
                sw.WriteLine(stLine);
                stLine = textBoxP1.Text + ":" + textBoxP2.Text;
                sw.WriteLine(stLine);
                stLine = rest3.Text + ":" + rest2.Text;
                sw.WriteLine(stLine);
                // Player 1's data is written only when P1_Aktiv is set; otherwise player 2's data
                // is written. Player 2 is therefore the default when neither flag is set.
                if (P1_Aktiv)
                {
                    stLine = "1";
                    sw.WriteLine(stLine);
                    stLine = AVG1.ToString();
                    sw.WriteLine(stLine);
                    // After a finish the exact dart count is written. Otherwise it is 3 per row
                    // reached, so row 4 with no offset gives 12.
                    if (Rest1 == 0)
                        stLine = Anzahl_Darts.ToString();
                    else
                        stLine = ((Zeile + Offset) * 3).ToString();
                    sw.WriteLine(stLine);
                }
                else
                {
                    stLine = "2";
                    sw.WriteLine(stLine);
                    stLine = AVG2.ToString();
                    sw.WriteLine(stLine);
                    if (Rest2 == 0)
                        stLine = Anzahl_Darts.ToString();
                    else
                        stLine = ((Zeile + Offset) * 3).ToString();
                    sw.WriteLine(stLine);
                }
                sw.Close();
            }
            catch (Exception e)
            {
                Logging_schreiben(e + "\nFehler beim Schreiben der Datei");
            }
        }

        /// Log file -> anlegen
        private void Logging_open(string st)
        {
            string stLine;
            string path;

            path = "c:\\temp\\log_valvinix.txt";

            try
            {
                if (File.Exists(path))
                    File.Copy(path, "c:\\temp\\log_valvinix.bak", true);
                var sw = new StreamWriter(new FileStream(path, FileMode.Create));
                stLine = textBoxP1.Text + ":" + textBoxP2.Text;
                sw.WriteLine(stLine);
                sw.WriteLine(st);
                sw.Close();
            }
            catch (Exception e)
            {
                // This catch appends to the same log path through Logging_schreiben.
                Logging_schreiben(e + "\nFehler beim Schreiben " + path);
            }
        }

        /// Log File -> schreiben
        private void Logging_schreiben(string st)
        {
            string stLine;
            string path;

            path = "c:\\temp\\log_valvinix.txt";
            try
            {
                var sw = new StreamWriter(new FileStream(path, FileMode.Append));
                stLine = rest3.Text + ":" + rest2.Text + "   " + st;
                sw.WriteLine(stLine);
                sw.Close();
            }
            catch (Exception e)
            {
                // Failures are shown in a message instead of being logged, since logging is the
                // operation that failed.
                OkayButtonText(e + "\nFehler beim Schreiben der Datei");
            }
        }

    }
}
