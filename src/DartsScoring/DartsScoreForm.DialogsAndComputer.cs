/*
 * Handles player 2's key entry for score rows 5 and 6, an in-form replacement for message boxes,
 * menu actions, and a computer player that plays up to three darts per turn. The yes/no panel sets
 * MyDialog to 2. Menu handlers then poll with Application.DoEvents until ButtonYes_Click sets
 * MyDialog to 1 or ButtonNo_Click sets it to 0. For a computer turn, computer maps a row's text
 * boxes by name and takes the remaining score from textBox501 or from Lrest1/Lrest2.
 * Comp_Zahl_finden then simulates the darts through RandomThrowValue and Doppel_Zufallszahl, which
 * report a double through the shared Doppeltreffer field. The result goes through the same
 * Player1_bearbeiten/Player2_bearbeiten path as typed input, sharing Zeile, Rest1/Rest2 and
 * wurf1/wurf2 with the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace DartsScoring
{
    public partial class DartsScoreForm : Form, IMessageFilter
    {
        /// <summary>
        /// Key handler for player 2's row 5 input box. It only acts when Weiter(e) accepts the key,
        /// and it marks the key as held through Taste_Down until textBox_KeyUp clears it.
        /// </summary>
        private void textBox212_KeyDown(object sender, KeyEventArgs e)
        {
            #region Eingabe Reihenfolge Test
            // TW, TR and TA are this row's three player 2 boxes, and TN1 and TN2 are the player 1
            // boxes of rows 6 and 5, the same set computer passes for textBox212.
            var TW = textBox212;
            var TR = textBox213;
            var TA = textBox214;
            var TN1 = textBox116;
            var TN2 = textBox113;
            if (Weiter(e))
            {
                Taste_Down = true;
                Zeile = 5;
                try
                {
                    // Row 5 reads entry Zeile - 2 + Offset of Lrest2, which is index 3 when Offset
                    // is 0. If the list is not that long yet, the box turns OrangeRed, its text is
                    // selected for re-entry, and nothing is scored.
                    if (Lrest2.Count <= Zeile - 2 + Offset)
                    {
                        TW.BackColor = Color.OrangeRed;
                        TW.Select();
                        TW.Select(0, TW.Text.Length);
                        Logging_schreiben("Eingabe in falscher Zeile P2: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                        return;
                    }
                    Rest2 = Lrest2[Zeile - 2 + Offset];
                    // The key is turned into a throw value first, and Sondertasten_verarbeiten may
                    // then replace it using the current remainder Rest2.
                    wurf2 = Sondertasten_einlesen(e);
                    wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);

                    // A value of -1 ends the handler without scoring the row.
                    if (wurf2 == -1) return;
                    #endregion
                    Player2_bearbeiten(TW, TR, TA, TN1, TN2);
                }
                catch (Exception ex)
                {
                    OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                    Debug.WriteLine("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
                    Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
                }
            }
        }

        /// <summary>
        /// Same flow as textBox212_KeyDown, for row 6, with Zeile 6 and Lrest2 index 4 when Offset
        /// is 0.
        /// </summary>
        private void textBox215_KeyDown(object sender, KeyEventArgs e)
        {
            #region Eingabe Reihenfolge Test
            var TW = textBox215;
            var TR = textBox216;
            var TA = textBox217;
            var TN1 = textBox116;
            // Both neighbour arguments here are textBox116, player 1's row 6 box, matching the
            // textBox215 case in computer.
            var TN2 = textBox116;
            if (Weiter(e))
            {
                Taste_Down = true;
                Zeile = 6;
                try
                {
                    if (Lrest2.Count <= Zeile - 2 + Offset)
                    {
                        TW.BackColor = Color.OrangeRed;
                        TW.Select();
                        TW.Select(0, TW.Text.Length);
                        Logging_schreiben("Eingabe in falscher Zeile P2: " + TW.Text + " TW.Name:" + TW.Name);
                        return;
                    }
                    Rest2 = Lrest2[Zeile - 2 + Offset];
                    wurf2 = Sondertasten_einlesen(e);
                    wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);

                    if (wurf2 == -1) return;
                    #endregion
                    Player2_bearbeiten(TW, TR, TA, TN1, TN2);
                }
                catch (Exception ex)
                {
                    OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch");
                    Debug.WriteLine("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
                    Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
                }
            }
        }


        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stops a click from jumping ahead: while a game row is in progress, clicking a box more
        /// than one row past Zeile sends the focus back to LastTextBox. The sender's name must end
        /// in three digits.
        /// </summary>
        private void TB_Click(object sender, MouseEventArgs e)
        {
            TextBox tb = sender as TextBox;
            var zeiger = 0;
            int zeile = 0;
            // The check only runs while Zeile is between 1 and Zeile_Max - 1; otherwise every
            // click just colours the box.
            if (Zeile < Zeile_Max && Zeile != 0)
            {
                // Names below 200 belong to player 1, whose rows start at 101 in steps of three,
                // and the others to player 2, starting at 200. For example, textBox110 gives
                // (110-101)/3+1 = 4 and textBox209 gives (209-200)/3+1 = 4.
                zeiger = Convert.ToInt32(tb.Name.Substring(tb.Name.Length - 3, 3));
                if (zeiger < 200)
                {
                    zeile = ((zeiger - 101) / 3) + 1;
                }
                else
                {
                    zeile = ((zeiger - 200) / 3) + 1;
                }
                if (zeile > Zeile + 1)
                {
                    LastTextBox.Focus();
                    return;
                }
            }

            textBox_Backcolor_setzen(tb);
        }

        /// <summary>
        /// Asks through the in-form yes/no panel and blocks this handler until the panel is
        /// answered.
        /// </summary>
        private void MenuItemReset_Click(object sender, EventArgs e)
        {

            YesNoButtonText("Programm wirklich neu starten?");

            // Application.DoEvents keeps the form processing clicks, so ButtonYes_Click or
            // ButtonNo_Click can change MyDialog while this loop waits. Because YesNoFlag is set,
            // closing an okay message in the meantime does not end the wait.
            while (MyDialog == 2)
            {
                Application.DoEvents();
                pause(400);
            }

            if (MyDialog == 1)
            {
                Application.Restart();
            }

            // Puts MyDialog back to the waiting value 2 after a "no" answer.
            MyDialog = 2;
        }
        private void MenuItemInfo_Click(object sender, EventArgs e)
        {
            // The version shown comes from the executing assembly's version number.
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            OkayButtonText("DartsScoring Version" + version + "\nDiese Software wird kostenfrei als Freeware bereitgestellt. Private Nutzung und Weitergabe erlaubt. Nutzung auf eigene Gefahr.\n Optimiert für eine Bildschirmauflösung von 1920x1080 Pixel\nEntwickelt von Max Mustermann, Alle Rechte vorbehalten\nweb: darts-scoring.example\nEmail: info@darts-scoring.example");
        }

        //Eigener Dialog statt MessageBox
        private void OkayButtonText(string temp)
        {
            // Messages containing TURNIERMODUS get a 36 point font, and all others get 24 points.
            if (temp.Contains("TURNIERMODUS")) ButtonOkay1.Font = new Font("Arial", 36, System.Drawing.FontStyle.Bold);
            else ButtonOkay1.Font = new Font("Arial", 24, System.Drawing.FontStyle.Bold);
            ButtonOkay1.BackColor = Color.Yellow;
            ButtonOkay1.Text = temp + "\n<Schliessen mit Klick>";
            ButtonOkay1.Location = new Point(650, 240);
            // Count() counts the characters through LINQ; a message longer than 40 characters gets
            // the large 680x500 panel.
            if (temp.Count() > 40)
            {
                ButtonOkay1.Size = new Size(680, 500);
            }
            else
            {
                ButtonOkay1.Size = new Size(350, 250);
            }
            // Removing the handler before adding it keeps exactly one ButtonOkay1_Click attached
            // however often a message is shown.
            ButtonOkay1.Click -= new EventHandler(ButtonOkay1_Click);
            ButtonOkay1.Click += new EventHandler(ButtonOkay1_Click);
            Controls.Add(ButtonOkay1);
            ButtonOkay1.BringToFront();
            // OkayFlag stays true until a click or timer_TB_Tick removes the panel.
            OkayFlag = true;
            // When a computer player is active, timer_TB closes the message by itself through
            // timer_TB_Tick, so computer play does not wait for a click.
            if (Comp1 || Comp2) timer_TB.Enabled = true;
            // Update repaints at once, because callers may go on without returning to the message
            // loop.
            this.Update();
        }

        /// <summary>
        /// Shows a question panel with Ja and Nein buttons on top of the form. It sets MyDialog to
        /// 2, the value that the waiting loops in MenuItemReset_Click and MenuItemEnde_Click poll.
        /// </summary>
        private void YesNoButtonText(string temp)
        {
            ButtonYesNo.Font = new Font("Arial", 20, FontStyle.Bold);
            ButtonYesNo.BackColor = Color.Yellow;
            ButtonYesNo.Text = temp;
            ButtonYesNo.Location = new Point(550, 440);
            ButtonYesNo.Size = new Size(300, 190);
            Controls.Add(ButtonYesNo);

            ButtonYes.Font = new Font("Arial", 20, FontStyle.Bold);
            ButtonYes.BackColor = Color.YellowGreen;
            ButtonYes.Text = "Ja";
            ButtonYes.Location = new Point(580, 580);
            ButtonYes.Size = new Size(90, 40);
            // Detaching before attaching keeps a single click handler on each button across
            // repeated questions.
            ButtonYes.Click -= new EventHandler(ButtonYes_Click);
            ButtonYes.Click += new EventHandler(ButtonYes_Click);
            Controls.Add(ButtonYes);

            ButtonNo.Font = new Font("Arial", 20, FontStyle.Bold);
            ButtonNo.BackColor = Color.White;
            ButtonNo.Text = "Nein";
            ButtonNo.Location = new Point(720, 580);
            ButtonNo.Size = new Size(90, 40);
            ButtonNo.Click -= new EventHandler(ButtonNo_Click);
            ButtonNo.Click += new EventHandler(ButtonNo_Click);
            Controls.Add(ButtonNo);

            // Ja gets the focus, so a key that activates the focused button answers yes.
            ButtonYes.Focus();
            ButtonYesNo.BringToFront();
            ButtonYes.BringToFront();
            ButtonNo.BringToFront();

            // YesNoFlag keeps ButtonOkay1_Click and timer_TB_Tick from overwriting MyDialog while
            // the question is open.
            YesNoFlag = true;
            MyDialog = 2;
            this.Update();
        }
        /// <summary>
        /// A "yes" answer closes all three question controls and sets MyDialog to 1, which ends the
        /// caller's waiting loop with a yes result.
        /// </summary>
        private void ButtonYes_Click(object sender, EventArgs e)
        {
            Controls.Remove(ButtonYesNo);
            Controls.Remove(ButtonYes);
            Controls.Remove(ButtonNo);
            MyDialog = 1;
            YesNoFlag = false;
            LastTextBox.Focus();
        }
        /// <summary>
        /// A "no" answer sets MyDialog to 0, which ends the caller's waiting loop; the caller then
        /// resets it to 2.
        /// </summary>
        private void ButtonNo_Click(object sender, EventArgs e)
        {
            Controls.Remove(ButtonYesNo);
            Controls.Remove(ButtonYes);
            Controls.Remove(ButtonNo);
            MyDialog = 0;
            YesNoFlag = false;
            LastTextBox.Focus();
        }

        private void ButtonOkay1_Click(object sender, EventArgs e)
        {
            Controls.Remove(ButtonOkay1);
            OkayFlag = false;
            // MyDialog is set to 1 here as well, so a loop waiting on MyDialog also ends when this
            // message closes, unless a yes/no question is open and waits for its own answer.
            if (!YesNoFlag) MyDialog = 1;
        }

        /// <summary>
        /// Click handler attached to ListBox1 in MenueItemLetztes_Spiel_anzeigen, so a click on the
        /// list closes it.
        /// </summary>
        private void ButtonLetztesSpiel_Click(object sender, EventArgs e)
        {

            Controls.Remove(ListBox1);
        }

        private void MenueItemLetztes_Spiel_Click(object sender, EventArgs e)
        {
            MenueItemLetztes_Spiel_anzeigen(@"c:\temp\letztes_Spiel.txt");
        }

        /// <summary>
        /// Shows the given text file line by line in ListBox1, followed by an empty entry and the
        /// close hint.
        /// </summary>
        private void MenueItemLetztes_Spiel_anzeigen(string dateiname)
        {
            try
            {
                ListBox1.Font = new Font("Arial", 20, FontStyle.Bold);
                ListBox1.BackColor = Color.Yellow;

                String temp;

                // FileMode.Open throws when the file does not exist; the catch then shows the
                // exception text in the okay panel instead of the list.
                StreamReader sr = new StreamReader(new FileStream(dateiname, FileMode.Open));
                ListBox1.Items.Clear();
                // Peek returns -1 at the end of the stream, so every line is read, including an
                // empty last one.
                while (sr.Peek() >= 0)
                {
                    temp = sr.ReadLine();
                    ListBox1.Items.Add(temp);
                }
                temp = "\n";
                ListBox1.Items.Add(temp);
                temp = "<Schliessen mit Klick>";
                ListBox1.Items.Add(temp);
                ListBox1.Location = new Point(550, 340);
                ListBox1.Size = new Size(600, 600);
                // The close handler is re-attached after removal, so it runs only once per click.
                ListBox1.Click -= new EventHandler(ButtonLetztesSpiel_Click);
                ListBox1.Click += new EventHandler(ButtonLetztesSpiel_Click);
                Controls.Add(ListBox1);
                ListBox1.BringToFront();
                this.Update();
                sr.Close();     //StreamReader schließen
            }
            catch (Exception e)
            {
                OkayButtonText(e + "\nDatei lesen nicht erfolgreich");
            }

        }

        private void MenuItemDateiAnzeigeAus(object sender, EventArgs e)
        {
            Controls.Remove(ListBox1);
            LastTextBox.Focus();
        }

        /// <summary>
        /// Same waiting pattern as MenuItemReset_Click, but a "yes" answer calls Application.Exit.
        /// </summary>
        private void MenuItemEnde_Click(object sender, EventArgs e)
        {
            YesNoButtonText("Programm wirklich beenden?");

            while (MyDialog == 2)
            {
                Application.DoEvents();
                pause(400);
            }

            if (MyDialog == 1)
            {
                Application.Exit();
            }

            MyDialog = 2;
        }


        /// <summary>
        /// Enter leaves the start score box and returns the focus to the last score box; every
        /// other key goes to Zahlenwerte_prüfen.
        /// </summary>
        private void textBox501_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LastTextBox.Focus();
                return;
            }
            Zahlenwerte_prüfen(e);
        }
        /// <summary>
        /// Same handling as textBox501_KeyDown, for the board number box.
        /// </summary>
        private void textBoxBofNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LastTextBox.Focus();
                return;
            }
            Zahlenwerte_prüfen(e);
        }

        /// <summary>
        /// Plays one computer turn for player cp (1, or anything else for player 2) in the row
        /// whose throw box is TBcpW. It picks the same five boxes the key handlers pass, sets
        /// Zeile, takes the remainder, simulates the darts and scores them like typed input. A name
        /// that matches no case does nothing.
        /// </summary>
        private void computer(int cp, TextBox TBcpW)
        {
            TextBox TBcpT = null;
            TextBox TBcpD = null;
            TextBox TBcpTWCO = null;
            TextBox TBcpWCO = null;
            TextBox TBcpDCO = null;

            if (cp == 1)
            {
                switch (TBcpW.Name)
                {
                    case "textBox101":
                        TBcpT = textBox101;
                        TBcpD = textBox102;
                        TBcpTWCO = textBox100;
                        TBcpWCO = textBox200;
                        TBcpDCO = textBox203;
                        // Row 1 has no earlier remainder, so it starts from the score in
                        // textBox501, which must hold an integer.
                        Rest1 = System.Convert.ToInt32(textBox501.Text);
                        Zeile = 1;
                        wurf1 = Comp_Zahl_finden(Rest1, 1);
                        Comp_Zahl_anzeigen(wurf1, TBcpT);
                        Player1_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox104":
                        TBcpT = textBox104;
                        TBcpD = textBox105;
                        TBcpTWCO = textBox103;
                        TBcpWCO = textBox203;
                        TBcpDCO = textBox206;
                        Zeile = 2;
                        // Later rows read the remainder from Lrest1 at Zeile - 2 + Offset; for
                        // example, row 3 with Offset 0 reads Lrest1[1].
                        Rest1 = Lrest1[Zeile - 2 + Offset];
                        wurf1 = Comp_Zahl_finden(Rest1, 1);
                        Comp_Zahl_anzeigen(wurf1, TBcpT);
                        Player1_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox107":
                        TBcpT = textBox107;
                        TBcpD = textBox108;
                        TBcpTWCO = textBox106;
                        TBcpWCO = textBox206;
                        TBcpDCO = textBox209;
                        Zeile = 3;
                        Rest1 = Lrest1[Zeile - 2 + Offset];
                        wurf1 = Comp_Zahl_finden(Rest1, 1);
                        Comp_Zahl_anzeigen(wurf1, TBcpT);
                        Player1_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox110":
                        TBcpT = textBox110;
                        TBcpD = textBox111;
                        TBcpTWCO = textBox109;
                        TBcpWCO = textBox209;
                        TBcpDCO = textBox212;
                        Zeile = 4;
                        Rest1 = Lrest1[Zeile - 2 + Offset];
                        wurf1 = Comp_Zahl_finden(Rest1, 1);
                        Comp_Zahl_anzeigen(wurf1, TBcpT);
                        Player1_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox113":
                        TBcpT = textBox113;
                        TBcpD = textBox114;
                        TBcpTWCO = textBox112;
                        TBcpWCO = textBox212;
                        TBcpDCO = textBox215;
                        Zeile = 5;
                        Rest1 = Lrest1[Zeile - 2 + Offset];
                        wurf1 = Comp_Zahl_finden(Rest1, 1);
                        Comp_Zahl_anzeigen(wurf1, TBcpT);
                        Player1_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox116":
                        TBcpT = textBox116;
                        TBcpD = textBox117;
                        TBcpTWCO = textBox115;
                        TBcpWCO = textBox215;
                        // For row 6, TBcpWCO and TBcpDCO are both textBox215, player 2's row 6
                        // box.
                        TBcpDCO = textBox215;
                        Zeile = 6;
                        Rest1 = Lrest1[Zeile - 2 + Offset];
                        wurf1 = Comp_Zahl_finden(Rest1, 1);
                        Comp_Zahl_anzeigen(wurf1, TBcpT);
                        Player1_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                }
            }
            else //cp2
            {
                // Player 2 mirrors player 1: here TBcpWCO is player 1's box of the next row and
                // TBcpDCO is player 1's box of the same row.
                switch (TBcpW.Name)
                {
                    case "textBox200":
                        TBcpT = textBox200;
                        TBcpD = textBox201;
                        TBcpTWCO = textBox202;
                        TBcpWCO = textBox104;
                        TBcpDCO = textBox101;
                        Zeile = 1;
                        Rest2 = System.Convert.ToInt32(textBox501.Text);
                        wurf2 = Comp_Zahl_finden(Rest2, 2);
                        Comp_Zahl_anzeigen(wurf2, TBcpT);
                        Player2_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox203":
                        TBcpT = textBox203;
                        TBcpD = textBox204;
                        TBcpTWCO = textBox205;
                        TBcpWCO = textBox107;
                        TBcpDCO = textBox104;
                        Zeile = 2;
                        Rest2 = Lrest2[Zeile - 2 + Offset];
                        wurf2 = Comp_Zahl_finden(Rest2, 2);
                        Comp_Zahl_anzeigen(wurf2, TBcpT);
                        Player2_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox206":
                        TBcpT = textBox206;
                        TBcpD = textBox207;
                        TBcpTWCO = textBox208;
                        TBcpWCO = textBox110;
                        TBcpDCO = textBox107;
                        Zeile = 3;
                        Rest2 = Lrest2[Zeile - 2 + Offset];
                        wurf2 = Comp_Zahl_finden(Rest2, 2);
                        Comp_Zahl_anzeigen(wurf2, TBcpT);
                        Player2_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox209":
                        TBcpT = textBox209;
                        TBcpD = textBox210;
                        TBcpTWCO = textBox211;
                        TBcpWCO = textBox113;
                        TBcpDCO = textBox110;
                        Zeile = 4;
                        Rest2 = Lrest2[Zeile - 2 + Offset];
                        wurf2 = Comp_Zahl_finden(Rest2, 2);
                        Comp_Zahl_anzeigen(wurf2, TBcpT);
                        Player2_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox212":
                        TBcpT = textBox212;
                        TBcpD = textBox213;
                        TBcpTWCO = textBox214;
                        TBcpWCO = textBox116;
                        TBcpDCO = textBox113;
                        Zeile = 5;
                        Rest2 = Lrest2[Zeile - 2 + Offset];
                        wurf2 = Comp_Zahl_finden(Rest2, 2);
                        Comp_Zahl_anzeigen(wurf2, TBcpT);
                        Player2_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                    case "textBox215":
                        TBcpT = textBox215;
                        TBcpD = textBox216;
                        TBcpTWCO = textBox217;
                        TBcpWCO = textBox116;
                        TBcpDCO = textBox116;
                        Zeile = 6;
                        Rest2 = Lrest2[Zeile - 2 + Offset];
                        wurf2 = Comp_Zahl_finden(Rest2, 2);
                        Comp_Zahl_anzeigen(wurf2, TBcpT);
                        Player2_bearbeiten(TBcpT, TBcpD, TBcpTWCO, TBcpWCO, TBcpDCO);
                        break;
                }
            }
        }

        /// <summary>
        /// Simulates up to three darts against the remainder rest and returns the points scored. It
        /// returns 0 on a bust or on a finish without a double, and the turn's total otherwise.
        /// Ziel keeps the starting remainder while rest falls with each dart.
        /// </summary>
        private int Comp_Zahl_finden(int rest, int p)  //p => Player 1 oder 2)
        {
            int key, Ziel;
            int Ergebnis = 0, wurf = 0;
            Ziel = rest;
            // Pauses before the first dart, and the later pauses leave each shown dart visible for
            // a moment.
            pause(750);
            for (key = 1; key < 4; key++)    //3 Pfeile (maximal)
            {
                // The aim depends on what is left: 120 or more aims at 20; 80 to 119 aims at 20
                // when even and 19 when odd; 41 to 79 aims at 12 or 11; 40 or less aims at the
                // double of rest / 2 when even, and at 3 when odd and above 5, otherwise at 1.
                if (rest >= 120)  //180..120     
                {
                    wurf = RandomThrowValue(20, p);
                }
                else if (rest > 79)    //119..80
                {
                    if (istGerade(rest))
                    {
                        wurf = RandomThrowValue(20, p);
                    }
                    else
                    {
                        wurf = RandomThrowValue(19, p);
                    }
                }
                else if (rest > 40)   // 79..41
                {
                    if (istGerade(rest))
                    {
                        wurf = RandomThrowValue(12, p);
                    }
                    else
                    {
                        wurf = RandomThrowValue(11, p);
                    }
                }
                else if (rest <= 40)  // 40..2
                {
                    if (istGerade(rest))
                    {
                        wurf = Doppel_Zufallszahl(rest / 2, p);
                    }
                    else
                    {
                        if (rest > 5) wurf = RandomThrowValue(3, p);
                        else wurf = RandomThrowValue(1, p);
                    }
                }
                // The darts of the turn are listed in the player's display box, separated by
                // spaces; the first dart clears the previous turn.
                if (p == 1)
                {
                    if (key == 1) textBoxCO1.Text = "";
                    textBoxCO1.Text = textBoxCO1.Text + " " + wurf.ToString();
                    this.Refresh();
                }

                if (p == 2)
                {
                    if (key == 1) textBoxCO2.Text = "";
                    textBoxCO2.Text = textBoxCO2.Text + " " + wurf.ToString();
                    this.Refresh();
                }
                // A dart that would leave exactly 1 or go below zero busts the turn. For example,
                // rest 50 and a dart of 49 leaves 1, so the display shows "No Score" and the turn
                // scores 0.
                if (((rest - wurf) == 1) || ((rest - wurf) < 0))
                {
                    if (p == 1)
                    {
                        pause(1000);
                        textBoxCO1.Text = "No Score";
                        this.Refresh();
                        pause(750);
                    }
                    if (p == 2)
                    {
                        pause(1000);
                        textBoxCO2.Text = "No Score";
                        this.Refresh();
                        pause(750);
                    }
                    return 0;
                }
                rest = rest - wurf;
                Ergebnis = Ergebnis + wurf;

                // Reaching zero is only valid when the last dart set Doppeltreffer. Each throw
                // helper resets that flag, so only the finishing dart counts.
                if (Ziel - Ergebnis == 0 && !Doppeltreffer)
                {
                    if (p == 1)
                    {
                        pause(1000);
                        textBoxCO1.Text = "No Score";
                        this.Refresh();
                        pause(750);
                    }
                    if (p == 2)
                    {
                        pause(1000);
                        textBoxCO2.Text = "No Score";
                        this.Refresh();
                        pause(750);
                    }
                    return 0;
                }

                // A valid finish records how many darts it took in Anzahl_Darts. For example, rest
                // 40 finished with the first dart on a double gives Anzahl_Darts 1 and returns 40.
                if (Ziel - Ergebnis == 0 && Doppeltreffer)
                {
                    Anzahl_Darts = key;
                    if (p == 1)
                    {
                        pause(1000);
                        textBoxCO1.Text = "Check";
                        this.Refresh();
                        pause(750);
                    }
                    if (p == 2)
                    {
                        pause(1000);
                        textBoxCO2.Text = "Check";
                        this.Refresh();
                        pause(750);
                    }
                    return Ergebnis;
                }
            }
            // After three darts without a bust or finish, the sum of the darts is returned.
            return Ergebnis;
        }
        private void Comp_Zahl_anzeigen(int w, TextBox TW)
        {
            TW.Text = w.ToString();
        }


        /// <summary>
        /// Draws one dart aimed at target Ziel for player p's level. The base value is read from
        /// ArrayT at Ziel * 3 plus an offset from ArraySWA[level, ztw], and it is multiplied by
        /// ArrayWSDT[level, zsd]. For example, Ziel 20 starts at index 60, and an offset of 1 would
        /// read ArrayT[61].
        /// </summary>
        private int RandomThrowValue(int Ziel, int p)
        {
            int ztw, zsd;
            int Zlevel;

            if (p == 1) Zlevel = Level_P1;
            else Zlevel = Level_P2;

            Doppeltreffer = false;
            // r.Next(10) returns a digit from 0 to 9, so each random draw picks one of ten columns
            // in the level's row.
            ztw = r.Next(10);   //Ziffer 0..9
            zsd = r.Next(10);
            int Ergebnis = ArrayT[ArraySWA[Zlevel, ztw] + (Ziel * 3)] * ArrayWSDT[Zlevel, zsd];
            // Doppeltreffer is true only when the drawn multiplier is 2, and Comp_Zahl_finden uses
            // it to accept a finish.
            if (ArrayWSDT[Zlevel, zsd] == 2)
            {
                Doppeltreffer = true;
            }
            return Ergebnis;
        }
        /// <summary>
        /// Unlike RandomThrowValue, no offset is added, so the value always comes from ArrayT[Ziel*3].
        /// Only the multiplier is random, taken from ArraySDT for the player's level.
        /// </summary>
        private int Doppel_Zufallszahl(int Ziel, int p)
        {
            int zsd;
            int Zlevel;

            if (p == 1) Zlevel = Level_P1;
            else Zlevel = Level_P2;

            // The flag is cleared first, so a dart that is not a double never inherits the
            // previous dart's result.
            Doppeltreffer = false;
            zsd = r.Next(10);
            int Ergebnis = ArrayT[(Ziel * 3)] * ArraySDT[Zlevel, zsd];
            if (ArraySDT[Zlevel, zsd] == 2)
            {
                Doppeltreffer = true;
            }
            return Ergebnis;
        }

        /// <summary>
        /// Closes the message the same way a click on ButtonOkay1 does, but only while a computer
        /// player is active. An open yes/no question stays unanswered.
        /// </summary>
        private void timer_TB_Tick(object sender, EventArgs e)      //Schließen der Meldung: Abschließen der Zeile
        {
            // The timer runs only while a computer player is active, so after manual play a
            // message stays open until it is clicked.
            if (Comp1 || Comp2)
            {
                Controls.Remove(ButtonOkay1);
                // Disabling the timer makes it close one message per start; OkayButtonText starts
                // it again for the next message.
                timer_TB.Enabled = false;
                OkayFlag = false;
                if (!YesNoFlag) MyDialog = 1;
            }
        }


        /// <summary>
        /// Enter returns the focus to the last score box; every other key is checked by
        /// Zahlenwerte_prüfen.
        /// </summary>
        private void textBoxSets_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LastTextBox.Focus();
                return;
            }

            Zahlenwerte_prüfen(e);
        }

        /// <summary>
        /// Clears the held-key flag that the KeyDown handlers set.
        /// </summary>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            Taste_Down = false;
        }

        /// <summary>
        /// The board number is the last character of the clicked menu item's name, so a name ending
        /// in 3 sets "3"; only one character is taken.
        /// </summary>
        private void Board_Nr_Setzen_Click(object sender, EventArgs e)
        {
            string temp = (sender as ToolStripMenuItem).Name;
            temp = temp.Substring(temp.Length - 1, 1);
            textBoxBoardNr.Text = temp;
        }
        /// <summary>
        /// Clicking the form itself closes any shown file list and message and returns the focus to
        /// the last score box.
        /// </summary>
        private void Hauptfenster_Click(object sender, EventArgs e)
        {
            Controls.Remove(ListBox1);
            Controls.Remove(ButtonOkay1);
            LastTextBox.Focus();
        }

        /// <summary>
        /// Toggles both players to computer play at level 4. Turning it on unchecks the level 2
        /// robot item, so only one robot mode is checked; turning it off leaves Level_P1 and
        /// Level_P2 as they are.
        /// </summary>
        private void ToolStripRobot_Click(object sender, EventArgs e)
        {
            if (!toolStripRobot.Checked)
            {
                Comp1 = true;
                Comp2 = true;
                Level_P1 = 4; Level_P2 = 4;
                Robot_Mode = true;

                toolStripRobot.Checked = true;
                toolStripRobotM3.Checked = false;
            }
            else
            {
                Comp1 = false;
                Comp2 = false;
                Robot_Mode = false;

                toolStripRobot.Checked = false;
            }
        }
        /// <summary>
        /// Same toggle as ToolStripRobot_Click, but at level 2 for both players.
        /// </summary>
        private void ToolStripRobotM3_Click(object sender, EventArgs e)
        {
            if (!toolStripRobotM3.Checked)
            {
                Comp1 = true;
                Comp2 = true;
                Level_P1 = 2; Level_P2 = 2;
                Robot_Mode = true;

                toolStripRobot.Checked = false;
                toolStripRobotM3.Checked = true;
            }
            else
            {
                Comp1 = false;
                Comp2 = false;
                Robot_Mode = false;

                toolStripRobotM3.Checked = false;
            }
        }

        private void Timer_robo_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tournament mode can only be switched while no game is active; otherwise the click
        /// changes nothing.
        /// </summary>
        private void Turniermodus_aus(object sender, EventArgs e)
        {
            if (!Spiel_aktiv)
            {
                Turniermodus = false;
                TurniermodusAus.Checked = false;
                TurniermodusEin.Checked = false;
                StatusLabel.Text = "Spiel beendet - Neues Spiel mit START oder F1";
            }
        }

        /// <summary>
        /// Switching on also only works between games, and the status line then shows that the next
        /// game is awaited.
        /// </summary>
        private void Turniermodus_ein(object sender, EventArgs e)
        {
            if (!Spiel_aktiv)
            {
                Turniermodus = true;
                TurniermodusEin.Checked = true;
                StatusLabel.Text = "TURNIERMODUS - Warten auf nächstes Spiel";
            }
        }

        private void Return_to_Last_Click(object sender, EventArgs e)
        {
            LastTextBox.Focus();
        }

        /// <summary>
        /// Delegates the back button to button_back_sr.
        /// </summary>
        private void button_back_Click(object sender, EventArgs e)
        {
            button_back_sr();
        }
    }
}
