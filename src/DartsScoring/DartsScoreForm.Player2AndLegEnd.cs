/*
 * Scores player 2's visits, keeps the per-row lists of throws, remaining scores and averages, and
 * handles the end of each leg, set and game. Player2_bearbeiten checks the entry, writes it into
 * Lwurf2, Lrest2 and Lavg2 at index Zeile + Offset - 1, and passes focus to the next box. When the
 * remaining score reaches 0 it calls Ende_Leg_anzeigen, which first snapshots the leg through
 * Back_Button_RT, then counts darts, records statistics and either ends the game or changes
 * textBoxAnzeigeLegs. That change fires textBoxAnzeigeLegs_TextChanged, which clears the board and
 * picks the next starter from leg and set parity. Status, score and log text files are rewritten
 * as play goes on, and Spiel_beenden also writes a summary and moves backup logs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace DartsScoring;

public partial class DartsScoreForm : Form, IMessageFilter
{
    /// <summary>
    /// TW is the throw box for this row, TA receives the leg average when the leg ends, and TN1 or
    /// TN2 gets the focus next; TR is not read here. The entry is accepted only if Plausi_Px passes
    /// and the row is at most one past the throws already stored, so rows cannot be skipped.
    /// </summary>
    private void Player2_bearbeiten(TextBox TW, TextBox TR, TextBox TA, TextBox TN1, TextBox TN2)
    {
        // Marks player 2's entry as in progress. Only the success path stops at
        // Ende_Leg_anzeigen's return, which clears this flag itself.
        P2_Aktiv = true;
        try
        {
            Logging_schreiben("Player2: " + TW.Name + " Rest2:" + Rest2 + " Wurf2:" + wurf2);
            if (Plausi_Px(wurf2, Rest2) && Lwurf2.Count + 1 >= Zeile)
            {
                TW.BackColor = Color.White;
                // A maximum visit is recorded as an "HS" line at the top of player 2's statistics
                // list.
                if (wurf2 == 180)
                {
                    listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs + " HS : " + wurf2);
                }
                Update();
                // A row that already holds a throw is replaced, and the dart count is reset to the
                // earlier rows plus the darts F10 to F12 named.
                if (Lwurf2.Count >= Zeile + Offset)
                {
                    Lwurf2.RemoveAt(Zeile + Offset - 1);
                    Lrest2.RemoveAt(Zeile + Offset - 1);
                    Anzahl_Darts = (Zeile + Offset - 1) * 3 + F10_12;
                }
                // F10_12 of zero means no dart count was given with F10 to F12, so a full visit of
                // three darts is added. Example: replacing row 2 with Offset 0 gives 3 + 0, then
                // 6.
                if (F10_12 == 0)
                {
                    Anzahl_Darts += 3;
                }
                // Offset counts rows scrolled off the display, so visible row Zeile maps to list
                // index Zeile + Offset - 1. Example: row 4 with Offset 2 is index 5, the sixth
                // throw.
                Lwurf2.Insert(Zeile + Offset - 1, wurf2);
                // index2 always points at the last stored throw, which is not the edited row when
                // an earlier row was changed.
                index2 = Lwurf2.Count - 1;
                Rest2 = Rest_berechnen(Lwurf2);
                // Lrest2 is kept parallel to Lwurf2, one remaining score per throw at the same
                // index.
                Lrest2.Insert(Zeile + Offset - 1, Rest2);
                Rest_anzeigen(2);
                rest2.Text = Convert.ToString(Lrest2[index2]);
                // A remaining score of 0 ends the leg. Ende_Leg_anzeigen returns -1 only when the
                // checkout-dart prompt is cancelled; then the prompt box is removed and focus
                // returns to the last box. Either way the method stops here, so no average row is
                // stored for the finishing visit.
                if (Rest2 == 0)
                {
                    if (Ende_Leg_anzeigen(2, TA) == -1)
                    {
                        Controls.Remove(InputTextBox1);
                        P2_Aktiv = false;
                        Taste_Down = false;
                        LastTextBox.Focus();
                    }
                    return;
                }
                if (Lavg2.Count >= Zeile + Offset)
                {
                    Lavg2.RemoveAt(Zeile + Offset - 1);
                }
                // Average per visit over the throws up to this row. Example: 60, 100 and 45 in
                // rows 1 to 3 give 205 / 3 = 68.33, rounded to 68.3.
                AVG2 = (double)Lwurf2.Take(Zeile + Offset).Sum() / (Zeile + Offset);
                AVG2 = Math.Round(AVG2, 1);
                Lavg2.Insert(Zeile + Offset - 1, AVG2);
                // True when the list holds more throws than the current row number, which happens
                // after an earlier row was edited or once Offset is above zero; later rests and
                // averages are then recomputed.
                if (index2 + 1 > Zeile)
                {
                    RestundAVG_neu_berechnen2();
                }
                RestundAVG_anzeigen(2);
                rest2.Text = Convert.ToString(Lrest2[index2]);
                Punktestand_schreiben(textBoxAnzeigeLegs.Text);
                // All_TB_List collects each box that received a throw, once each; Back_Button_RT
                // copies it at the end of a leg.
                if (All_TB_List.IndexOf(TW) == -1)
                {
                    All_TB_List.Add(TW);
                }
                Back_Button_Index++;
                // When player 1 started, player 2 closes each row, so on the last display row the
                // rows scroll up and Offset grows by one. Back_Button_Index is then kept below 12,
                // the number of throw boxes saved by Back_Button_RT (six rows for each player).
                if (Zeile == Zeile_Max && Starter == 1)
                {
                    Display_hochschieben();
                    Offset++;
                    if (Back_Button_Index >= 12)
                    {
                        Back_Button_Index = 10;
                    }
                }
                if (!Comp2)
                {
                    textBoxCO2.Text = "";
                    // Checkout hints are indexed from the top: a rest of 170 reads checkouts[0]
                    // and a rest of 2 reads checkouts[168]. A rest of 0 never gets here because of
                    // the return above.
                    if (Rest2 < 171)
                    {
                        textBoxCO2.Text = checkouts[170 - Rest2];
                    }
                }
                // True when player 1 has the throw-off in this leg, the same test
                // textBoxAnzeigeLegs_TextChanged uses to set Starter. Example: P1_ST with leg 2 of
                // set 1 fails both parts, so the else branch runs.
                if ((P1_ST && ((!istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)) || (istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)))) || (P2_ST && ((istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)) || (!istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)))))
                {
                    textBoxPrellen.Text = "";
                    textBoxPrellen.Focus();
                    pause(200);
                    TN1.Focus();
                    textBox_Backcolor_setzen(TN1);
                    if (All_TB_List.IndexOf(TN1) == -1)
                    {
                        All_TB_List.Add(TN1);
                    }
                    // P2_Aktiv is cleared before the computer plays player 1, so the score file
                    // written during its turn does not treat player 2 as still active.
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
                    {
                        All_TB_List.Add(TN2);
                    }
                    if (Comp1)
                    {
                        P2_Aktiv = false;
                        computer(1, TN2);
                    }
                }
            }
            else
            {
                // A rejected entry turns the box red and selects its text so it can be typed over.
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length);
                Logging_schreiben("Eingabefehler:" + TW.Text);
            }
        }
        catch (Exception ex)
        {
            OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch! Startart:" + Start_Art);
            Logging_schreiben("Exception Zeilenreihenfolge Player2 bearbeiten: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
        }
        // Reached on the error and invalid-input paths and after a normal visit, but not after the
        // leg-end return.
        P2_Aktiv = false;
    }

    /// <summary>
    /// Resets every throw box of both players to white, then, while a game is active, highlights T
    /// and stores it as LastTextBox. If no throw has been made and it is either leg 1 of set 1, or
    /// set 1 with both players on equal legs won, choosing player 1's or player 2's first box also
    /// makes that player the starter.
    /// </summary>
    private void textBox_Backcolor_setzen(TextBox T)
    {
        foreach (TextBox item in tbListW1)
        {
            item.BackColor = Color.White;
        }
        foreach (TextBox item in tbListW2)
        {
            item.BackColor = Color.White;
        }
        if (Spiel_aktiv)
        {
            T.BackColor = Color.GreenYellow;
            LastTextBox = T;
            if ((Lwurf1.Count() == 0 && Lwurf2.Count() == 0 && Anzahl_Legs == 1 && Anzahl_Sets == 1) || (Lwurf1.Count() == 0 && Lwurf2.Count() == 0 && Gew_Legs1 == Gew_Legs2 && Anzahl_Sets == 1))
            {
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
    /// Saves the finished leg's state for the back button: the winner, the six visible rows of
    /// throw, rest and average boxes, copies of all six lists, the rest labels and the counters.
    /// Arrays are interleaved, with player 1 at even and player 2 at odd indexes; j = 1 and k = 1
    /// fill indexes 0 and 1 from row 1.
    /// </summary>
    private void Back_Button_RT(int i)
    {
        int k = 1;
        LastLegWinner = i;
        LastTextBoxLastLeg = LastTextBox;
        for (int j = 1; j <= 12; j += 2)
        {
            Back_Button_Wurf[j - 1] = tbListW1[k - 1].Text;
            Back_Button_Wurf[j] = tbListW2[k - 1].Text;
            Back_Button_Rest[j - 1] = tbListR1[k - 1].Text;
            Back_Button_Rest[j] = tbListR2[k - 1].Text;
            Back_Button_Anzeige[j - 1] = tbListA1[k - 1].Text;
            Back_Button_Anzeige[j] = tbListA2[k - 1].Text;
            k++;
        }
        // The lists are copied element by element, so later changes to the live lists leave the
        // saved values as they are.
        Back_Button_Lwurf1.Clear();
        for (int j = 0; j < Lwurf1.Count; j++)
        {
            Back_Button_Lwurf1.Add(Lwurf1[j]);
        }
        Back_Button_Lwurf2.Clear();
        for (int j = 0; j < Lwurf2.Count; j++)
        {
            Back_Button_Lwurf2.Add(Lwurf2[j]);
        }
        Back_Button_Lrest1.Clear();
        for (int j = 0; j < Lrest1.Count; j++)
        {
            Back_Button_Lrest1.Add(Lrest1[j]);
        }
        Back_Button_Lrest2.Clear();
        for (int j = 0; j < Lrest2.Count; j++)
        {
            Back_Button_Lrest2.Add(Lrest2[j]);
        }
        Back_Button_Lavg1.Clear();
        for (int j = 0; j < Lavg1.Count; j++)
        {
            Back_Button_Lavg1.Add(Lavg1[j]);
        }
        Back_Button_Lavg2.Clear();
        for (int j = 0; j < Lavg2.Count; j++)
        {
            Back_Button_Lavg2.Add(Lavg2[j]);
        }
        for (int j = 0; j < All_TB_List.Count; j++)
        {
            All_TB_List_Save.Add(All_TB_List[j]);
        }
        Back_Button_RP1 = rest3.Text;
        Back_Button_RP2 = rest2.Text;
        Back_Button_Darts = Anzahl_Darts;
        Back_Button_Legs = Anzahl_Legs;
        Back_Button_Zeile = Zeile;
        Back_Button_Offset = Offset;
        Back_Button_Starter = Starter;
        Back_Button_Index_Save = Back_Button_Index;
    }

    /// <summary>
    /// i is the player who checked out (1 or 2) and TA shows that player's leg average. Returns -1
    /// if the checkout-dart prompt is answered with 9, otherwise 1. After the snapshot it fixes the
    /// dart count, writes leg statistics, credits the leg, and then starts the next leg, starts a
    /// new set, or ends the game.
    /// </summary>
    private int Ende_Leg_anzeigen(int i, TextBox TA)
    {
        Back_Button_RT(i);
        string text;
        if (i == 1)
        {
            // Darts are asked for only when no count was given with F10 to F12 and the player is
            // human. With a double finish, a single dart can take at most 50 and only an even
            // score, and two darts at most 110. So finishes above 110 take three darts, finishes
            // above 50 or odd ones take two or three, and the rest take one to three.
            if (F10_12 == 0 && !Comp1)
            {
                if (wurf1 > 110)
                {
                    // Example: a 120 finish in row 4 with Offset 0 counts 3 + 9 = 12 darts.
                    Anzahl_Darts = 3 + (Zeile + Offset - 1) * 3;
                }
                else if (wurf1 > 50 || !istGerade(wurf1))
                {
                    // The prompt runs in InputTextBox1 while this loop polls Okay_Result every 500
                    // ms until it is non-zero. Any answer other than 2 or 3 counts as 3. Example:
                    // answer 2 in row 3 with Offset 1 gives 2 + 9 = 11 darts.
                    InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC) \r\nNr.: 2");
                    while (Okay_Result == 0)
                    {
                        pause(500);
                    }
                    InputString1 = Okay_Result.ToString();
                    if (InputString1 == "9")
                    {
                        return -1;
                    }
                    if (!(InputString1 == "2") && !(InputString1 == "3"))
                    {
                        InputString1 = "3";
                    }
                    Anzahl_Darts = Convert.ToInt32(InputString1) + (Zeile + Offset - 1) * 3;
                }
                else
                {
                    InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC) \r\nNr.: 1");
                    while (Okay_Result == 0)
                    {
                        pause(500);
                    }
                    text = Okay_Result.ToString();
                    if (text == "9")
                    {
                        return -1;
                    }
                    // Any answer other than 1, 2 or 3 counts as three darts.
                    if (!(text == "1") && !(text == "2") && !(text == "3"))
                    {
                        text = "3";
                    }
                    Anzahl_Darts = Convert.ToInt32(text) + (Zeile + Offset - 1) * 3;
                }
            }
            // For a computer player three darts are taken off the count and three are added for
            // each earlier row.
            if (Comp1)
            {
                Anzahl_Darts = Anzahl_Darts - 3 + (Zeile + Offset - 1) * 3;
            }
            // The three-dart leg average from the stored throws goes into TA. Example: 501 in 15
            // darts gives 501 / 15 × 3 = 100.2.
            AVG1 = (double)Lwurf1.Sum() / Anzahl_Darts * 3.0;
            AVG1 = Math.Round(AVG1, 1);
            TA.Text = AVG1.ToString();
            // The average in the statistics list uses the starting score from textBox501 instead
            // of the list sum. Lines are inserted at the top, so the last line written (LD) is
            // shown first.
            AVG1 = Convert.ToDouble(textBox501.Text) / Anzahl_Darts * 3.0;
            AVG1 = Math.Round(AVG1, 1);
            listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs + " AVG: " + AVG1);
            if (Lwurf1[Lwurf1.Count - 1] >= 100.0)
            {
                listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs + " HF : " + Lwurf1[Lwurf1.Count - 1]);
            }
            listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs + " LD : " + Anzahl_Darts);
            // LLD1 holds darts per leg for player 1 and feeds the match average below.
            LLD1.Add(Anzahl_Darts);
            Logging_schreiben("Ende_Leg_anzeigen P1 LD: " + Anzahl_Darts);
            // The loser gets the last row average as its leg average. Its leg counts in LLD2 as
            // the darts it would need at that average; at 60 that is 501 / 60 × 3 = 25.05. With no
            // rows, "AVG: 0" is written and nothing is added.
            if (Lavg2.Count > 0)
            {
                listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs + " AVG: " + Lavg2.Last());
                LLD2.Add(Convert.ToDouble(textBox501.Text) / Lavg2.Last<double>() * 3.0);
            }
            else
            {
                listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs + " AVG: 0");
            }
            Gew_Legs1++;
            textBoxLegP1.Text = Gew_Legs1.ToString();
        }
        else if (i == 2)
        {
            if (F10_12 == 0 && !Comp2)
            {
                if (wurf2 > 110)
                {
                    Anzahl_Darts = 3 + (Zeile + Offset - 1) * 3;
                }
                else if (wurf2 > 50 || !istGerade(wurf2))
                {
                    InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC) \r\nNr.: 2");
                    while (Okay_Result == 0)
                    {
                        pause(500);
                    }
                    text = Okay_Result.ToString();
                    if (text == "9")
                    {
                        return -1;
                    }
                    if (!(text == "2") && !(text == "3"))
                    {
                        text = "3";
                    }
                    Anzahl_Darts = Convert.ToInt32(text) + (Zeile + Offset - 1) * 3;
                }
                else
                {
                    InputTextBox_einlesen("\r\nCheckout mit Dart (Abbruch mit ESC)\r\nNr.: 1");
                    while (Okay_Result == 0)
                    {
                        pause(500);
                    }
                    text = Okay_Result.ToString();
                    if (text == "9")
                    {
                        return -1;
                    }
                    if (!(text == "1") && !(text == "2") && !(text == "3"))
                    {
                        text = "3";
                    }
                    Anzahl_Darts = Convert.ToInt32(text) + (Zeile + Offset - 1) * 3;
                }
            }
            if (Comp2)
            {
                Anzahl_Darts = Anzahl_Darts - 3 + (Zeile + Offset - 1) * 3;
            }
            AVG2 = (double)Lwurf2.Sum() / Anzahl_Darts * 3.0;
            AVG2 = Math.Round(AVG2, 1);
            TA.Text = AVG2.ToString();
            AVG2 = Convert.ToDouble(textBox501.Text) / Anzahl_Darts * 3.0;
            AVG2 = Math.Round(AVG2, 1);
            listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs + " AVG: " + AVG2);
            if (Lwurf2[Lwurf2.Count - 1] >= 100.0)
            {
                listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs + " HF : " + Lwurf2[Lwurf2.Count - 1]);
            }
            listBoxStP2.Items.Insert(0, "Leg" + Anzahl_Legs + " LD : " + Anzahl_Darts);
            LLD2.Add(Anzahl_Darts);
            Logging_schreiben("Ende_Leg_anzeigen P2 LD: " + Anzahl_Darts);
            if (Lavg1.Count > 0)
            {
                listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs + " AVG: " + Lavg1.Last());
                LLD1.Add(Convert.ToDouble(textBox501.Text) / Lavg1.Last<double>() * 3.0);
            }
            else
            {
                listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs + " AVG: 0");
            }
            Gew_Legs2++;
            textBoxLegP2.Text = Gew_Legs2.ToString();
        }
        Punktestand_schreiben(textBoxAnzeigeLegs.Text);
        pause(800);
        P1_Aktiv = false;
        P2_Aktiv = false;
        // nbof is the best-of leg count of a set; a non-numeric entry throws, and the caller's
        // catch reports it.
        int nbof = Convert.ToInt32(textBoxBofNr.Text);
        // Legs needed to win: best of 5 needs 3, and best of 4 also needs 3. The set also ends
        // once all nbof legs are played.
        int lc = nbof / 2 + 1;
        if (Gew_Legs1 == lc || Gew_Legs2 == lc || Gew_Legs1 + Gew_Legs2 == nbof)
        {
            if (LLD1.Count > 0)
            {
                // Match average over all legs: starting score times legs, divided by total darts,
                // times three. Example: legs of 15 and 18 darts give 1002 / 33 × 3 = 91.09, shown
                // as 91.1.
                AVG1 = Convert.ToDouble(textBox501.Text) * LLD1.Count / LLD1.Sum() * 3.0;
                AVG1 = Math.Round(AVG1, 1);
                listBoxStP1.Items.Insert(0, "AVG: " + AVG1);
            }
            if (LLD2.Count > 0)
            {
                AVG2 = Convert.ToDouble(textBox501.Text) * LLD2.Count / LLD2.Sum() * 3.0;
                AVG2 = Math.Round(AVG2, 1);
                listBoxStP2.Items.Insert(0, "AVG: " + AVG2);
            }
            // After the last set Spiel_beenden credits that set itself, since the set counters
            // below are not reached.
            if (Anzahl_Sets == Convert.ToInt32(textBoxNrSets.Text))
            {
                Spiel_beenden(i);
                return 1;
            }
            Anzahl_Sets++;
            textBoxStandSets.Text = Anzahl_Sets.ToString();
            // The set goes to the leg winner i, and both leg counts start again from zero.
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
            // Toggling between "0" and "1" makes sure the text really changes, so TextChanged
            // fires and starts the next leg. The handler turns "0" back into "1", and that second
            // run starts the leg.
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
        else
        {
            // The new leg number always differs from the shown one, so TextChanged fires and
            // starts the next leg.
            Anzahl_Legs++;
            status_schreiben("2");
            textBoxAnzeigeLegs.Text = Anzahl_Legs.ToString();
        }
        return 1;
    }

    /// <summary>
    /// i is the player who won the last leg; that player gets the final set here. The throw boxes
    /// are made read-only, a summary of names, legs, format and both statistics lists is written,
    /// and the log backups are moved into a logs folder. timer1 is enabled at the end.
    /// </summary>
    private void Spiel_beenden(int i)
    {
        Spiel_aktiv = false;
        if (Turniermodus)
        {
            StatusLabel.Text = "TURNIERMODUS - Warten auf nächstes Spiel";
            OkayButtonText("\nTURNIERMODUS - bitte warten bis neues Spiel verteilt (blinkende Spielernamen)!\nDann START klicken oder F1 drücken!");
        }
        else
        {
            StatusLabel.Text = "Spiel beendet - Neues Spiel mit START oder F1";
        }
        StatusLabel.Focus();
        textBoxBofNr.BackColor = Color.MediumTurquoise;
        textBox501.BackColor = Color.MediumTurquoise;
        StatusLabel.BackColor = Color.Red;
        textBoxNrSets.BackColor = Color.MediumTurquoise;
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
        foreach (TextBox item in tbListW1)
        {
            item.ReadOnly = true;
        }
        foreach (TextBox item in tbListW2)
        {
            item.ReadOnly = true;
        }
        string path = "c:\\temp\\letztes_Spiel.txt";
        string text = "c:\\temp";
        string path2 = "c:\\temp\\logs";
        try
        {
            if (!Directory.Exists(text))
            {
                Directory.CreateDirectory(text);
            }
            // FileMode.Create replaces any earlier summary.
            StreamWriter streamWriter = new StreamWriter(new FileStream(path, FileMode.Create));
            string value = textBoxP1.Text + ":" + textBoxP2.Text;
            streamWriter.WriteLine(value);
            value = textBoxLegP1.Text + ":" + textBoxLegP2.Text;
            streamWriter.WriteLine(value);
            value = textBox501.Text + " Best of " + textBoxBofNr.Text + "\n";
            streamWriter.WriteLine(value);
            value = textBoxP1.Text;
            streamWriter.WriteLine(value);
            // i is reused as a loop counter; the winner was already credited above, so its value
            // is no longer needed.
            for (i = 0; i < listBoxStP1.Items.Count; i++)
            {
                value = listBoxStP1.Items[i]?.ToString() ?? "";
                streamWriter.WriteLine(value);
            }
            value = "\n" + textBoxP2.Text;
            streamWriter.WriteLine(value);
            for (i = 0; i < listBoxStP2.Items.Count; i++)
            {
                value = listBoxStP2.Items[i]?.ToString() ?? "";
                streamWriter.WriteLine(value);
            }
            streamWriter.Close();
            status_schreiben("3");
            // Random.Next(100, 999) gives a suffix from 100 to 998; an equal suffix overwrites the
            // older backup.
            System.Random random = new System.Random();
            string fileName = "c:\\temp\\log_valvinix.txt";
            if (File.Exists(fileName))
            {
                File.Copy(fileName, "c:\\temp\\log_valvinix." + random.Next(100, 999) + ".bak", overwrite: true);
            }
            if (!Directory.Exists(path2))
            {
                Directory.CreateDirectory(path2);
            }
            // Every .bak file in the folder is moved, including the one Logging_open makes.
            FileInfo[] files = new DirectoryInfo(text).GetFiles("*.bak");
            foreach (FileInfo fileInfo in files)
            {
                fileInfo.MoveTo(path2 + "\\" + fileInfo.Name, overwrite: true);
            }
        }
        catch (Exception ex)
        {
            Logging_schreiben(string.Concat(ex, "\nFehler beim Schreiben der Datei"));
        }
        textBoxBof.Focus();
        timer1.Enabled = true;
    }

    /// <summary>
    /// Rewrites a three-line status file: the status code, the player names, and the legs won, or
    /// "0:0" when the code is "1". In this part the code is "2" after each leg and "3" at game end.
    /// FileShare.ReadWrite lets other programs open the file while it is written.
    /// </summary>
    private void status_schreiben(string st)
    {
        string value;
        string path = "c:\\temp\\status.txt";
        try
        {
            StreamWriter streamWriter = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
            streamWriter.WriteLine(st);
            value = textBoxP1.Text + ":" + textBoxP2.Text;
            streamWriter.WriteLine(value);
            value = ((!(st == "1")) ? (textBoxLegP1.Text + ":" + textBoxLegP2.Text) : "0:0");
            streamWriter.WriteLine(value);
            streamWriter.Close();
        }
        catch (Exception ex)
        {
            Logging_schreiben(string.Concat(ex, "\nFehler beim Schreiben der Datei"));
        }
    }

    /// <summary>
    /// Rewrites the score file: leg number, names, both rests (rest3 is player 1's label), the
    /// active player, that player's average and a dart count.
    /// </summary>
    private void Punktestand_schreiben(string st)
    {
        string value;
        string path = "c:\\temp";
        string path2 = "c:\\temp\\punkte_valvinix.txt";
        try
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            StreamWriter streamWriter = new StreamWriter(new FileStream(path2, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
            streamWriter.WriteLine("Leg: " + st);
            value = textBoxP1.Text + ":" + textBoxP2.Text;
            streamWriter.WriteLine(value);
            value = rest3.Text + ":" + rest2.Text;
            streamWriter.WriteLine(value);
            // P1_Aktiv alone picks the player, so any call made while it is false reports player
            // 2.
            if (P1_Aktiv)
            {
                value = "1";
                streamWriter.WriteLine(value);
                value = AVG1.ToString();
                streamWriter.WriteLine(value);
                // While the leg runs, the count is three darts per stored row; row 5 with Offset 1
                // gives 18. After a checkout it is the exact Anzahl_Darts.
                value = ((Rest1 != 0) ? ((Zeile + Offset) * 3).ToString() : Anzahl_Darts.ToString());
            }
            else
            {
                value = "2";
                streamWriter.WriteLine(value);
                value = AVG2.ToString();
                streamWriter.WriteLine(value);
                value = ((Rest2 != 0) ? ((Zeile + Offset) * 3).ToString() : Anzahl_Darts.ToString());
            }
            streamWriter.WriteLine(value);
            streamWriter.Close();
        }
        catch (Exception ex)
        {
            Logging_schreiben(string.Concat(ex, "\nFehler beim Schreiben der Datei"));
        }
    }

    /// <summary>
    /// Starts a new log holding the names and st, after copying any existing log to a .bak file
    /// that Spiel_beenden later moves.
    /// </summary>
    private void Logging_open(string st)
    {
        string path = "c:\\temp\\log_valvinix.txt";
        try
        {
            if (File.Exists(path))
            {
                File.Copy(path, "c:\\temp\\log_valvinix.bak", overwrite: true);
            }
            StreamWriter streamWriter = new StreamWriter(new FileStream(path, FileMode.Create));
            string value = textBoxP1.Text + ":" + textBoxP2.Text;
            streamWriter.WriteLine(value);
            streamWriter.WriteLine(st);
            streamWriter.Close();
        }
        catch (Exception ex)
        {
            Logging_schreiben(ex + "\nFehler beim Schreiben " + path);
        }
    }

    /// <summary>
    /// Appends the leg number, both rests and the message to the log. A failure is shown with
    /// OkayButtonText, because logging it would call this method again.
    /// </summary>
    private void Logging_schreiben(string st)
    {
        string value;
        string path = "c:\\temp\\log_valvinix.txt";
        try
        {
            StreamWriter streamWriter = new StreamWriter(new FileStream(path, FileMode.Append));
            streamWriter.WriteLine("Leg: " + textBoxAnzeigeLegs.Text);
            value = rest3.Text + ":" + rest2.Text;
            streamWriter.WriteLine(value);
            streamWriter.WriteLine(st);
            streamWriter.Close();
        }
        catch (Exception ex)
        {
            OkayButtonText(ex + "\nFehler beim Schreiben der Datei");
        }
    }

    /// <summary>
    /// Starts a leg whenever the leg display changes while a game runs; while Back_Button_Flag is
    /// set, changes do nothing. A leg number above the best-of count stops the game instead.
    /// </summary>
    private void textBoxAnzeigeLegs_TextChanged(object sender, EventArgs e)
    {
        if (Spiel_aktiv && !Back_Button_Flag)
        {
            if (textBoxAnzeigeLegs.Text == "0")
            {
                // Setting "1" runs this handler again, and that run starts the leg.
                textBoxAnzeigeLegs.Text = "1";
                return;
            }
            if (Anzahl_Legs > Convert.ToInt32(textBoxBofNr.Text))
            {
                Logging_schreiben("Ausnahme Anzahl Legs > BoF-Angabe -> " + Anzahl_Legs);
                StatusLabel.Text = "Spiel beendet - Neues Spiel mit ^N";
                StatusLabel.BackColor = Color.LightYellow;
                textBoxBof.Focus();
                return;
            }
            clear_start_leg();
            // Player 1 throws first when legs and sets have the same parity and P1_ST is set, or
            // when they differ and P2_ST is set. Example: with P1_ST, leg 3 of set 1 goes to
            // player 1, and leg 1 of set 2 goes to player 2.
            if ((P1_ST && ((!istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)) || (istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)))) || (P2_ST && ((istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)) || (!istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)))))
            {
                Starter = 1;
                Logging_schreiben("Anzeige Legs geändert -> P1 Anwurf bei Leg " + textBoxAnzeigeLegs.Text);
                textBox101.Focus();
                textBox_Backcolor_setzen(textBox101);
                // A computer starter throws at once through computer.
                if (Comp1)
                {
                    computer(1, textBox101);
                }
                Back_button_list_clear();
            }
            else
            {
                Starter = 2;
                Logging_schreiben("Anzeige Legs geändert -> P2 Anwurf bei Leg  " + textBoxAnzeigeLegs.Text);
                textBox200.Focus();
                textBox_Backcolor_setzen(textBox200);
                if (Comp2)
                {
                    computer(2, textBox200);
                }
                Back_button_list_clear();
            }
        }
    }
}
