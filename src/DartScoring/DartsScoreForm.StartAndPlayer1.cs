/*
 * Runs the darts scoring form's game start, the dart-count prompt and the input for player 1's
 * first scoring row. timer1_tick polls an ini file and, when it changes, loads a tournament game
 * and blinks the name boxes until START is pressed. buttonStart_Click and buttonStart_Abfrage
 * decide whether to start, warn or ask before ending a running game. ButtonStart_Enter resets the
 * scores, lists and layout, detects computer players and focuses the starter's first box. The
 * KeyDown handlers feed a visit into Player1_bearbeiten, which keeps the parallel lists Lwurf1,
 * Lrest1 and Lavg1 aligned at index Zeile + Offset - 1. Waits go through pause, which pumps
 * messages, so other handlers can run in the middle of these methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Versioning;
using System.Windows.Forms;



namespace DartScoring
{
    public partial class DartsScoreForm : Form, IMessageFilter
    {
        /// <summary>
        /// Escape (27) sets Okay_Result to 9. Enter reads only the last character of the box: a
        /// digit is clamped to 1..3, a non-digit counts as 3 and empty text gives 1. For example
        /// "-&gt;\n2" gives 2, "-&gt;\n7" gives 3 and "-&gt;\n0" gives 1. Other keys leave
        /// Okay_Result as it was, but every key is logged.
        /// </summary>
        private void keypressed(object o, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {

                Okay_Result = 9;
            }
            else
            {
                if (e.KeyChar == '\r')
                {
                    var dartNr = 0;
                    if (InputTextBox1.Text.Length != 0)
                    {
                        // Taking only the last character makes the "->" prompt that
                        // InputTextBox_einlesen writes above it irrelevant.
                        InputString1 = InputTextBox1.Text.Substring(InputTextBox1.Text.Length - 1, 1);

                        if (char.IsNumber(InputString1, 0) == true)
                        {

                            dartNr = Convert.ToInt32(InputString1);
                        }
                        else
                        {
                            dartNr = 3;
                        }

                        if (dartNr >= 3)
                        {
                            Okay_Result = 3;
                        }
                        else
                        {
                            if (dartNr <= 0)
                            {
                                Okay_Result = 1;
                            }
                            else
                            {
                                Okay_Result = dartNr;
                            }
                        }
                    }
                    else
                    {
                        Okay_Result = 1;
                    }
                    // The handler is detached before the box is removed because
                    // InputTextBox_einlesen attaches it again each time it shows the box; without
                    // this, a second prompt would run keypressed twice per key.
                    InputTextBox1.KeyPress -= new KeyPressEventHandler(keypressed);
                    e.Handled = true;
                    Controls.Remove(InputTextBox1);
                    LastTextBox.Focus();
                }
            }
            Logging_schreiben("keypressed: Okay_Result = " + Okay_Result + " Key=" + e.KeyChar);
            
        }

        /// <summary>
        /// Okay_Result is reset to 0 and keeps that value until keypressed sets 1 to 3 or 9. The
        /// box is added to Controls on every call and removed again only on Enter.
        /// </summary>
        private void InputTextBox_einlesen(string temp)
        {

            Okay_Result = 0;
            InputString1 = "0";

            InputTextBox1.Font = new Font("Arial", 28, FontStyle.Bold);
            InputTextBox1.BackColor = Color.Yellow;
            InputTextBox1.Location = new Point(900, 440);
            InputTextBox1.MinimumSize = new Size(500, 250);
            InputTextBox1.Multiline = true;
            InputTextBox1.TextAlign = HorizontalAlignment.Center;
            InputTextBox1.Text = "->\n" + temp;
            Controls.Add(InputTextBox1);
            InputTextBox1.KeyPress += new KeyPressEventHandler(keypressed);
            InputTextBox1.BringToFront();
            InputTextBox1.Select();
            // Highlighting the last character means a typed digit replaces it, so it becomes the
            // character keypressed reads.
            InputTextBox1.Select(InputTextBox1.Text.Length - 1, 1);


        }


        /// <summary>
        /// One tick ends the wait started by pause: the timer is disabled so it fires only once per
        /// pause call.
        /// </summary>
        private void timer_pause_tick(object sender, EventArgs e)
        {
            timer_pause.Enabled = false;
            Pause_aktiv = false;
        }

        /// <summary>
        /// Busy-waits while pumping messages with Application.DoEvents until timer_pause_tick
        /// clears Pause_aktiv, so the UI keeps repainting and handling clicks and keys. t is the
        /// Windows Forms timer interval in milliseconds and must be at least 1. Event handlers,
        /// including this form's own, can run re-entrantly during the wait.
        /// </summary>
        private void pause(int t)
        {

            timer_pause.Interval = t;
            timer_pause.Enabled = true;
            Pause_aktiv = true;
            while (Pause_aktiv)
            {
                Application.DoEvents();
            }

        }

        /// <summary>
        /// Acts only while no game is running. A new game is detected by the ini file's last write
        /// time differing from iniFileCreate, and the method waits 2 s before reading the file.
        /// </summary>
        private void timer1_tick(object sender, EventArgs e)
        {

            if (Spiel_aktiv == false)

            {


                if (File.Exists(Ini) == true && File.GetLastWriteTime(Ini) != iniFileCreate)

                {


                    Turniermodus = true;
                    TurniermodusEin.Checked = true;
                    pause(2000);

                    iniEinlesen();

                    StatusLabel.Text = " Neues Spiel verteilt - Starten mit Button \"START\" oder F1";
                    status_schreiben("1");

                    // Each blink cycle takes about 3 s (1.5 s green, 1.5 s white). The loop ends
                    // when a START handled during pause sets Spiel_aktiv, or when the status text
                    // no longer contains "verteilt". In Robot_Mode the game starts after the first
                    // cycle, and because ButtonStart_Enter sets Spiel_aktiv, the loop exits.
                    while (Spiel_aktiv == false & StatusLabel.Text.Contains("verteilt") == true)
                    {
                        Update();
                        pause(1500);

                        textBoxSchreiberName.BackColor = Color.GreenYellow;
                        textBoxP1.BackColor = Color.GreenYellow;
                        textBoxP2.BackColor = Color.GreenYellow;

                        Update();
                        pause(1500);


                        if (Spiel_aktiv == true)
                        {
                            textBoxSchreiberName.BackColor = Color.LightGray;
                            textBoxP1.BackColor = Color.LightGray;
                            textBoxP2.BackColor = Color.LightGray;
                        }
                        else
                        {
                            textBoxSchreiberName.BackColor = Color.White;
                            textBoxP1.BackColor = Color.White;
                            textBoxP2.BackColor = Color.White;

                            if (Robot_Mode)
                            {
                                ButtonStart_Enter();


                            }

                        }
                    }
                }
            }

        }
        /// <summary>
        /// The button flashes yellow for 400 ms before turning red. Start_Art records how the game
        /// was started and reappears in Player1_bearbeiten's error message.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {

            buttonStart.BackColor = Color.Yellow;
            pause(400);
            buttonStart.BackColor = Color.Red;
            Start_Art = "START Klick";
            buttonStart_Abfrage();
        }

        /// <summary>
        /// Three cases. In tournament mode a game starts only when a distributed game is waiting;
        /// otherwise a message is shown. Outside tournament mode, a running game with at least one
        /// row entered (Zeile != 0) triggers a yes/no question. In every other case the game starts
        /// directly.
        /// </summary>
        private void buttonStart_Abfrage()

        {

            if (Turniermodus == true)
            {

                // The assembly version is read only to be shown in the tournament messages.
                var MyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                if (Spiel_aktiv == false && StatusLabel.Text.Contains("verteilt"))
                {
                    ButtonStart_Enter();


                }
                else
                {
                    if (Spiel_aktiv == true)
                    {
                        OkayButtonText("valvinix Version" + MyVersion + "\nTURNIERMODUS \n bitte Spiel beenden und auf nächstes Spiel warten");

                    }
                    else

                        OkayButtonText("valvinix Version" + MyVersion + "\nTURNIERMODUS - bitte warten bis neues Spiel verteilt (blinkende Spielernamen)!\nDann START klicken oder F1 drücken!");


                }

            }


            else

            if (Spiel_aktiv == true && Zeile != 0)
            {


                YesNoButtonText("Spiel aktiv! Spiel wirklich beenden?");


                // MyDialog value 2 means no answer yet, so the loop polls every 300 ms. A value of
                // 1 ends the game with Spiel_beenden(1). Any other answer leaves the game running,
                // and 2 is restored afterwards for the next question.
                while (MyDialog == 2)
                {
                    pause(300);

                }

                if (MyDialog == 1)
                {
                    Spiel_beenden(1);
                }
                MyDialog = 2;
            }

            else
            {

                ButtonStart_Enter();
            }

        }

        /// <summary>
        /// Removes any overlay dialogs, stops timer1's ini polling and checks the setup fields. It
        /// then resets every counter and list, opens the log, detects computer players and gives
        /// focus to the starter's first box. Spiel_aktiv becomes true partway through, after the
        /// lists have been cleared.
        /// </summary>
        private void ButtonStart_Enter()

        {

            Controls.Remove(ButtonYesNo);
            Controls.Remove(ButtonYes);
            Controls.Remove(ButtonNo);
            Controls.Remove(ListBox1);
            Controls.Remove(ButtonOkay1);
            Controls.Remove(InputTextBox1);
            timer1.Enabled = false;
            textBoxAnzeigeLegs.Text = "1";
            textBoxStandSets.Text = "1";
            // Text made only of digits is kept and marked green; anything else is replaced by
            // "501" and marked yellow.
            if (comboBox_501.Text.All(char.IsDigit))
            {
                comboBox_501.BackColor = Color.GreenYellow;
            }
            else
            {
                comboBox_501.BackColor = Color.Yellow;
                comboBox_501.Text = "501";

            }

            clear_start_leg();

            PerformLayout();
            OkayFlag = false;


            Zeile = 0;
            Offset = 0;
            wurf1 = 0;
            wurf2 = 0;
            Anzahl_Darts = 0;
            Anzahl_Legs = 1;
            Anzahl_Sets = 1;
            Gew_Legs1 = 0;
            Gew_Legs2 = 0;
            Gew_Sets1 = 0;
            Gew_Sets2 = 0;
            AVG1 = 0;
            AVG2 = 0;
            LLD1.Clear();
            LLD2.Clear();
            listBoxStP1.Items.Clear();
            listBoxStP2.Items.Clear();
            All_TB_List.Clear();

            Back_Button_Index = 0;

            rest2.BackColor = Color.LightGray;
            rest3.BackColor = Color.LightGray;
            

            // A non-digit entry is replaced: "%" becomes 5 and any other text becomes 3.
            if (numericUpDown_Bof.Text.All(char.IsDigit))
            {
                numericUpDown_Bof.BackColor = Color.GreenYellow;
            }

            else
            {
                numericUpDown_Bof.BackColor = Color.Yellow;

                if (numericUpDown_Bof.Text == "%")
                {
                    numericUpDown_Bof.Text = "5";
                }

                else
                {
                    numericUpDown_Bof.Text = "3";
                }
            }

            comboBox_501.BackColor = Color.GreenYellow;

            if (numericUpDown_Sets.Text.All(char.IsDigit))
            {
                numericUpDown_Sets.BackColor = Color.GreenYellow;
            }

            else
            {
                numericUpDown_Sets.BackColor = Color.Yellow;
                numericUpDown_Sets.Text = "1";
            }

            // The status text only shows the key labels; the keys themselves are read elsewhere
            // through Sondertasten_einlesen.
            StatusLabel.Text = "F1=0  F2=26  F3=41  F4=45  F5=60  F6=81  F7=85  F8=100    <Spiel läuft>    F9=Rest   F10=1.Dart   F11=2.Dart   F12=3.Dart";
            StatusLabel.BackColor = Color.GreenYellow;

            textBoxLegP1.Text = "0";
            textBoxLegP2.Text = "0";
            textBoxSetP1.Text = "0";
            textBoxSetP2.Text = "0";
            foreach (TextBox z in tbListW1)
                z.ReadOnly = false;

            foreach (TextBox z in tbListW2)
                z.ReadOnly = false;

            Logging_open("Start Spiel Leg 1");
            Spiel_aktiv = true;
            Change_BackColor_Restscore(rest2, Rest2);
            Change_BackColor_Restscore(rest3, Rest1);
            textBoxSchreiberName.BackColor = Color.LightGray;
            textBoxSchreiber.BackColor = Color.LightGray;



            status_schreiben("2");

            // Moves the mouse pointer 250 pixels to the right of its current position.
            Cursor.Position = new Point(Cursor.Position.X + 250, Cursor.Position.Y);


            // "COM" in any case shown, anywhere in the name, marks a computer player. The
            // character at index 3 sets the level as digit minus 1, clamped to 0..4, and a
            // non-digit sets 3. For example "COM3" gives 2, "COM9" gives 4, "COM0" gives 0 and "Mr
            // COM" gives 3 (index 3 is 'C'). A name exactly three characters long keeps the
            // previous Level_P1.
            if (textBoxP1.Text.Contains("COM") || textBoxP1.Text.Contains("com") || textBoxP1.Text.Contains("Com")) // P1 Com
            {
                Comp1 = true;

                if (textBoxP1.Text.Length > 3)

                {
                    if (textBoxP1.Text.Substring(3, 1).All(char.IsDigit))
                    {
                        Level_P1 = Convert.ToInt32(textBoxP1.Text.Substring(3, 1)) - 1;

                        if (Level_P1 > 4)
                        {
                            Level_P1 = 4;
                        }

                        else
                        {
                            if (Level_P1 < 0)
                            {
                                Level_P1 = 0;
                            }
                        }
                    }
                    else
                    {
                        Level_P1 = 3;
                    }


                }


            }
            else
            {
                Comp1 = false;
            }

            // Robot_Mode makes player 1 a computer player whatever its name is.
            if (Robot_Mode)
            {
                Comp1 = true;
            }


            // Player 2 gets the same name rule; "COM1" gives Level_P2 0.
            if (textBoxP2.Text.Contains("COM") || textBoxP2.Text.Contains("com") || textBoxP2.Text.Contains("Com")) // P2 Com
            {
                Comp2 = true;

                if (textBoxP2.Text.Length > 3)

                {
                    if (textBoxP2.Text.Substring(3, 1).All(char.IsDigit))

                    {
                        Level_P2 = Convert.ToInt32(textBoxP2.Text.Substring(3, 1)) - 1;

                        if (Level_P2 > 4)
                        {
                            Level_P2 = 4;
                        }

                        else
                        {
                            if (Level_P2 < 0)
                            {
                                Level_P2 = 0;
                            }
                        }
                    }
                    else
                    {
                        Level_P2 = 3;

                    }
                }

            }
            else
            {
                Comp2 = false;
            }

            // Robot_Mode makes player 2 a computer player as well.
            if (Robot_Mode)
            {
                Comp2 = true;
            }


            // Back_Button_List holds the 12 entry boxes in throw order, alternating between the
            // players and beginning with whoever starts.
            if (P1_ST == true)
            {

                Starter = 1;

                P1_Starter.BackColor = Color.GreenYellow;

                textBox101.Focus();
                textBox_Backcolor_setzen(textBox101);

                if (Comp1 == true)
                {
                    computer(1, textBox101);
                }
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
                
            }

            else
            {
                Starter = 2;

                textBox200.Focus();
                textBox_Backcolor_setzen(textBox200);

                if (Comp2 == true)
                {
                    computer(2, textBox200);
                }
                Back_Button_List.Clear();
                Back_Button_List.Add(textBox200);
                Back_Button_List.Add(textBox101);
                Back_Button_List.Add(textBox203);
                Back_Button_List.Add(textBox104);
                Back_Button_List.Add(textBox206);
                Back_Button_List.Add(textBox107);
                Back_Button_List.Add(textBox209);
                Back_Button_List.Add(textBox110);
                Back_Button_List.Add(textBox212);
                Back_Button_List.Add(textBox113);
                Back_Button_List.Add(textBox215);
                Back_Button_List.Add(textBox116);

                Back_Button_Index = 0;
            }


        }

        /// <summary>
        /// Returns false and swallows the key while an earlier key is still being handled
        /// (Taste_Down) or either player's processing is running. This matters because the DoEvents
        /// inside pause can deliver a new key in the middle of processing.
        /// </summary>
        private bool Weiter(KeyEventArgs e)
        {

            bool Weiter1 = true;

            if (Taste_Down == true || P1_Aktiv == true || P2_Aktiv == true)

            {
                Weiter1 = false;

                e.Handled = true;
                e.SuppressKeyPress = true;
            }


            return Weiter1;

        }


        /// <summary>
        /// Row 1 of player 1. Rest1 is reset to the start score so the row is judged from the
        /// beginning of the leg. TN1 and TN2 are the two possible next boxes, and
        /// Player1_bearbeiten picks one of them. A result of -1 from Sondertasten_verarbeiten stops
        /// here.
        /// </summary>
        private void textBox101_KeyDown(object sender, KeyEventArgs e)
        {
            var TW = textBox101;
            var TR = textBox102;
            var TA = textBox100;
            var TN1 = textBox200;
            var TN2 = textBox203;


            if (Weiter(e) == false) return;
            Taste_Down = true;


            Zeile = 1;
            try
            {

                Rest1 = Convert.ToInt32(comboBox_501.Text);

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

                //Variable to hold the StackTrace Object for Capturing Trace Information
                var Trace = new StackTrace(ex, true);
                // Frame 0 is the frame where the exception was thrown. Its file and line are only
                // filled when debug symbols are available.
                var stackFrame = Trace.GetFrame(0);


                OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch");
                Logging_schreiben("Exception Zeilenreihenfolge Player1 bearbeiten: " + TW.Text + "/" + TW.Name + "\n" + ex);
                Logging_schreiben("Exception in file: " + stackFrame.GetFileName());
                Logging_schreiben("Exception in method: " + stackFrame.GetMethod());
                Logging_schreiben("Exception at line numer: " + stackFrame.GetFileLineNumber().ToString());


            }


        }

        /// <summary>
        /// Stores one visit at list index Zeile + Offset - 1, recomputes the rest and average, and
        /// moves focus to player 2's next box. A value is accepted only if Plausi_Px passes and the
        /// row is at most one past the stored visits, so rows cannot be skipped: with Lwurf1 empty
        /// only Zeile 1 is accepted.
        /// </summary>
        private void Player1_bearbeiten(TextBox TW, TextBox TR, TextBox TA, TextBox TN1, TextBox TN2)
        {

            P1_Aktiv = true;





            try
            {

                Logging_schreiben(" -> " + textBoxP1.Text + ":" + wurf1);

                if (Plausi_Px(wurf1, Rest1) && (Lwurf1.Count + 1) >= Zeile)
                {

                    TW.BackColor = Color.White;

                    if (wurf1 == 180)
                    {
                        listBoxStP1.Items.Insert(0, ("Leg" + Anzahl_Legs + " HS : " + wurf1));
                    }

                    Update();


                    // Correction of an existing row: the old visit and rest are dropped before the
                    // new value is inserted at the same index, and the dart count is reset to the
                    // earlier rows plus the darts F10 to F12 named (F10_12).
                    if (Lwurf1.Count >= (Zeile + Offset))
                    {
                        Lwurf1.RemoveAt((Zeile + Offset) - 1);
                        Lrest1.RemoveAt((Zeile + Offset) - 1);
                        Anzahl_Darts = (Zeile + Offset - 1) * 3 + F10_12;


                    }
                    // When F10_12 is 0, a full visit of 3 darts is added. For example, correcting
                    // row 2 with Offset 0 sets Anzahl_Darts to 3 and then to 6.
                    if (F10_12 == 0)
                        Anzahl_Darts = Anzahl_Darts + 3;


                    Lwurf1.Insert((Zeile + Offset) - 1, wurf1);
                    // index1 is the last stored visit, which is not the current row when an
                    // earlier row is being corrected.
                    index1 = Lwurf1.Count - 1;




                    Rest1 = Rest_berechnen(Lwurf1);

                    Lrest1.Insert((Zeile + Offset) - 1, Rest1);



                    Rest_anzeigen(1);
                    // Animates rest3 from the number it currently shows to the rest of the last
                    // stored visit, so rest3 must hold numeric text.
                    AnimateValue(rest3, Convert.ToInt32(rest3.Text), Lrest1[index1]);





                    // A rest of 0 ends the leg and returns at once, which skips the average update
                    // and the P1_Aktiv reset at the end. Only the -1 result of Ende_Leg_anzeigen
                    // clears both flags here.
                    if ((Rest1 == 0))
                    {
                        if (Ende_Leg_anzeigen(1, TA) == -1)
                        {
                            Controls.Remove(InputTextBox1);
                            P1_Aktiv = false;
                            Taste_Down = false;
                            LastTextBox.Focus();
                        }
                        return;
                    }




                    if (Lavg1.Count >= (Zeile + Offset))
                    {
                        Lavg1.RemoveAt((Zeile + Offset) - 1);

                    }

                    // The average covers the first Zeile + Offset visits and is rounded to one
                    // decimal: 60, 100 and 45 give 205 / 3 = 68.33, stored as 68.3.
                    AVG1 = (double)Lwurf1.Take(Zeile + Offset).Sum() / (Zeile + Offset);
                    AVG1 = Math.Round(AVG1, 1);
                    Lavg1.Insert((Zeile + Offset) - 1, AVG1);

                    // If more visits are stored than the current row number, later rows exist, so
                    // their rests and averages are rebuilt from the start score.
                    if (index1 + 1 > Zeile)
                    {
                        RestundAVG_neu_berechnen1();
                    }

                    RestundAVG_anzeigen(1);




                    AnimateValue(rest3, Convert.ToInt32(rest3.Text), Lrest1[index1]);




                    Punktestand_schreiben(textBoxAnzeigeLegs.Text);


                    if (All_TB_List.IndexOf(TW) == -1)

                        All_TB_List.Add(TW);





                    // Back_Button_Index counts the visits entered by player 1.
                    Back_Button_Index++;








                    // Neue Textbox aktivieren


                    if (Zeile == Zeile_Max && Starter == 2)
                    {
                        // When the last visible row is reached and player 2 started, the row is
                        // complete, so the display scrolls up one row before Offset grows.
                        // Back_Button_Index is then held at 10 so it stays inside the 12-entry
                        // Back_Button_List.
                        Display_hochschieben();

                        Offset++;

                        if (Back_Button_Index >= 12)

                        { Back_Button_Index = 10; }

                    }

                    Change_BackColor_Restscore(rest3, Rest1);

                    if (!Comp1)
                    {
                        textBoxCO1.Text = "";
                        Change_BackColor_Restscore(rest3, Rest1);

                        // The checkout hint appears only for a human player 1. checkouts is
                        // indexed 170 - Rest1, so a rest of 170 reads entry 0 and a rest of 2
                        // reads entry 168.
                        if (Rest1 < 171)
                        {
                            textBoxCO1.Text = checkouts[170 - Rest1];
                        }
                    }

                    // Picks the next box from the starter and the parity of the leg and set
                    // numbers. With P1_ST true, leg 1 and set 1 (both odd) send focus to TN1,
                    // while leg 2 and set 1 send it to TN2. With P2_ST true these cases are
                    // reversed.
                    if ((P1_ST == true && ((!istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)) || istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets))) || P2_ST == true && ((istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets)) || (!istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets))))
                    {
                        textBoxPrellen.Text = "";
                        // textBoxPrellen is emptied and holds focus for 200 ms before TN1 gets it.
                        textBoxPrellen.Focus();
                        pause(200);


                        TN1.Focus();
                        textBox_Backcolor_setzen(TN1);

                        if (All_TB_List.IndexOf(TN1) == -1)

                            All_TB_List.Add(TN1);
                        if ((Comp2 == true))

                        {
                            // P1_Aktiv is cleared before computer(2, ...) runs, because Weiter
                            // rejects keys while it is set.
                            P1_Aktiv = false;
                            computer(2, TN1);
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

                        if ((Comp2 == true))

                        {
                            // Same reason as above: the player 2 computer turn must run with
                            // P1_Aktiv already cleared.
                            P1_Aktiv = false;
                            computer(2, TN2);
                        }

                    }



                }
                else
                {
                    // A rejected value marks the box orange-red and selects its whole text, so
                    // retyping replaces it.
                    TW.BackColor = Color.OrangeRed;
                    TW.Select();
                    TW.Select(0, TW.Text.Length);

                    Logging_schreiben("Eingabefehler P1: " + TW.Text);
                }

            }



            catch (Exception ex)
            {
                // Exceptions here are shown together with Start_Art and then fall through to clear
                // P1_Aktiv.
                OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch! Startart:" + Start_Art);
                Logging_schreiben("Exception Zeilenreihenfolge Player1 bearbeiten: " + Start_Art + " " +  TW.Text + "/" + TW.Name + "\n" + ex);
            }

            P1_Aktiv = false;


        }

        /// <summary>
        /// Refills every row box from index i + Offset for i = 1 .. Zeile_Max - 1 and blanks the
        /// last box. Because Offset is raised only after this call, everything moves up one row;
        /// with Offset 0 the first box shows Lwurf1[1]. All six lists, player 2's included, must
        /// have enough entries or the indexer throws.
        /// </summary>
        private void Display_hochschieben()
        {
            var i = 1;

            foreach (TextBox z in tbListW1)
            {
                if (i == Zeile_Max)
                {
                    z.Text = "";
                    break;
                }
                z.Text = Convert.ToString(Lwurf1[i + Offset]);
                i = i + 1;

            }

            i = 1;

            foreach (TextBox z in tbListR1)
            {
                if (i == Zeile_Max)
                {
                    z.Text = "";
                    break;
                }

                z.Text = Convert.ToString(Lrest1[i + Offset]);
                i = i + 1;

            }
            i = 1;

            foreach (TextBox z in tbListA1)
            {
                if (i == Zeile_Max)
                {
                    z.Text = "";
                    break;
                }
                z.Text = Convert.ToString(Lavg1[i + Offset]);
                i = i + 1;

            }
            i = 1;


            foreach (TextBox z in tbListW2)
            {

                if (i == Zeile_Max)
                {
                    z.Text = "";
                    break;
                }

                z.Text = Convert.ToString(Lwurf2[i + Offset]);
                i = i + 1;

            }

            i = 1;

            foreach (TextBox z in tbListR2)
            {

                if (i == Zeile_Max)
                {
                    z.Text = "";
                    break;
                }

                z.Text = Convert.ToString(Lrest2[i + Offset]);
                i = i + 1;

            }
            i = 1;

            foreach (TextBox z in tbListA2)
            {
                if (i == Zeile_Max)
                {
                    z.Text = "";
                    break;
                }
                z.Text = Convert.ToString(Lavg2[i + Offset]);
                i = i + 1;

            }
            // The dart-count labels restart at 3 * Offset + 6 and step by 3, so with Offset 0 they
            // read 6, 9, 12 and so on.
            i = 3 * Offset + 6;
            foreach (TextBox z in tbListAD)
            {
                z.Text = Convert.ToString(i);
                i = i + 3;

            }


        }

        /// <summary>
        /// Rebuilds player 1's rests and averages from the start score up to index1. It stops at
        /// the first visit that would take the rest below zero, or where Lavg1 is shorter, and
        /// leaves later entries as they were. For example, 501 with visits 100 and 60 gives rests
        /// 401 and 341 and averages 100.0 and 80.0.
        /// </summary>
        private void RestundAVG_neu_berechnen1()
        {
            int k = Convert.ToInt32(comboBox_501.Text);

            for (int i = 0; i <= index1; i++)
            {

                if (k - Lwurf1[i] < 0 || Lavg1.Count <= i)

                {
                    break;
                }



                Lrest1[i] = k - Lwurf1[i];
                k = Lrest1[i];

                Lavg1[i] = (double)Lwurf1.Take(i + 1).Sum() / (i + 1);
                Lavg1[i] = Math.Round(Lavg1[i], 1);

            }
        }

        /// <summary>
        /// The same rebuild for player 2, bounded by index2 and Lavg2.
        /// </summary>
        private void RestundAVG_neu_berechnen2()
        {
            int k = Convert.ToInt32(comboBox_501.Text);

            for (int i = 0; i <= index2; i++)
            {
                if (k - Lwurf2[i] < 0 || Lavg2.Count <= i)
                {

                    break;

                }


                Lrest2[i] = k - Lwurf2[i];
                k = Lrest2[i];

                Lavg2[i] = (double)Lwurf2.Take(i + 1).Sum() / (i + 1);
                Lavg2[i] = Math.Round(Lavg2[i], 1);



            }
        }
        /// <summary>
        /// Row 1 of player 2, the mirror of textBox101_KeyDown: Rest2 restarts at the start score,
        /// and TN1 and TN2 are passed on to Player2_bearbeiten.
        /// </summary>
        private void textBox200_KeyDown(object sender, KeyEventArgs e)
        {
            var TW = textBox200;
            var TR = textBox201;
            var TA = textBox202;
            var TN1 = textBox104;
            var TN2 = textBox101;


            if (Weiter(e) == false) return;
            Taste_Down = true;

            Zeile = 1;
            try
            {


                Rest2 = Convert.ToInt32(comboBox_501.Text);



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
                OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                Logging_schreiben("Exception Zeilenreihenfolge P2: " + TW.Text + "/" + TW.Name + "\n" + ex);
            }
        }

        /// <summary>
        /// A rest of 170 or less turns green, except 169, 168, 166, 165, 163, 162 and 159, which
        /// turn yellow; these are the scores in that range that cannot be checked out with three
        /// darts. Rests above 170 are gray, and 0 or below counts as green.
        /// </summary>
        private void Change_BackColor_Restscore(Button restButton, int rest)
        {

            if (rest <= 170)
            {
                if ((rest == 169 || rest == 168 || rest == 166 || rest == 165 || rest == 163 || rest == 162 || rest == 159))
                { restButton.BackColor = Color.Yellow; }
                else
                {
                    restButton.BackColor = Color.LightGreen;
                };
            }
            else
            {
                restButton.BackColor = Color.LightGray;
            }

        }

    }


}
