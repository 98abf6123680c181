/*
 * Runs the scoring side of the darts form, from game start through each throw typed for the first
 * row. ButtonStart_Enter resets every counter, list and display box, sets Spiel_aktiv, picks
 * computer players from the names and focuses the starting player's first throw box. The KeyDown
 * handlers take a typed or function-key score and hand it to Player1_bearbeiten, which checks it,
 * stores it in the parallel throw, rest and average lists and moves focus to the opponent's next
 * box. Waiting is done through pause, which keeps pumping window messages, so clicks and keys can
 * run other handlers mid-wait. The flags Taste_Down, P1_Aktiv and P2_Aktiv keep a second key from
 * being processed during that time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DartsScoring
{
    public partial class DartsScoreForm : Form, IMessageFilter
    {
        #region keypressed
        /// <summary>
        /// Handles keys typed into the yellow popup built by InputTextBox_einlesen and turns the
        /// answer into Okay_Result. Escape gives 9. Enter reads only the last character, clamped to
        /// 1..3: "2" gives 2, "7" gives 3, "0" gives 1, a non-digit gives 3 and empty text gives 1.
        /// Other keys are only logged.
        /// </summary>
        private void keypressed(object o, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Okay_Result = 9;  //Abbruch
            }
            else if(e.KeyChar == 13)
            {
                int dartNr = 0;

                if (InputTextBox1.Text.Length != 0)
                {
                    // Only the final character counts, so a typed "12" is read as 2.
                    InputString1 = InputTextBox1.Text.Substring(InputTextBox1.Text.Length - 1, 1);

                    if (char.IsNumber(InputString1 , 0))
                        dartNr = Convert.ToInt32(InputString1);
                    else
                        dartNr = 3;   //YES

                    // Clamps the dart count into 1..3, the only counts keypressed ever stores
                    // after Enter.
                    if (dartNr >= 3)
                        Okay_Result = 3; //YES
                    else if (dartNr <= 0)
                        Okay_Result = 1; //NEIN
                    else
                        Okay_Result = dartNr;
                }
                else
                    Okay_Result = 1;  //NEIN   default
               
                // Detaching here matters because InputTextBox_einlesen attaches the handler again
                // on every call; a handler left attached would run once more per key.
                InputTextBox1.KeyPress -= new KeyPressEventHandler(this.keypressed);
                // Marking Enter handled keeps it from adding a line break to the multiline box.
                e.Handled = true;
                this.Controls.Remove(InputTextBox1);

                // Gives focus back to the throw box that was last in use, so score entry can go
                // on.
                LastTextBox.Focus();
            }
            Logging_schreiben("keypressed: Okay_Result = " + Okay_Result.ToString()+" Key="+e.KeyChar.ToString ());
        }

        
        /// <summary>
        /// Shows a prompt in a large yellow box and attaches keypressed. Okay_Result is set to 0
        /// first; keypressed stores 1, 2, 3 or 9, so a non-zero value means the user has answered.
        /// </summary>
        private void InputTextBox_einlesen(string temp)
        {
            Okay_Result = 0; 
            InputString1 = "0";
            InputTextBox1.Font = new Font("Arial", 28, FontStyle.Bold);
            InputTextBox1.BackColor = Color.Yellow;
            InputTextBox1.Location = new Point(900, 440);
            InputTextBox1.MinimumSize = new Size (500, 250);
            InputTextBox1.Multiline = true;
            InputTextBox1.TextAlign = HorizontalAlignment.Center;
            // The prompt goes below the "->" line, so the text always ends with the prompt's last
            // character.
            InputTextBox1.Text = "->" + "\n" + temp;
            this.Controls.Add(InputTextBox1);           
            InputTextBox1.KeyPress += new KeyPressEventHandler(this.keypressed);
            InputTextBox1.BringToFront();
            InputTextBox1.Select();
            // Highlights that last character, so the first key typed replaces it, and that
            // character is the one keypressed reads on Enter.
            InputTextBox1.Select(InputTextBox1.Text.Length - 1,1);
        }
        #endregion

        #region timer_pause_tick
        /// <summary>
        /// One-shot end of a pause: stops the timer and clears the flag that pause is polling.
        /// </summary>
        private void timer_pause_tick(object sender, EventArgs e)
        {
            timer_pause.Enabled = false;
            Pause_aktiv = false;
        }
        /// <summary>
        /// Waits about t milliseconds without freezing the form. It spins on Application.DoEvents
        /// until timer_pause_tick clears Pause_aktiv, so other event handlers can run during the
        /// wait. pause(400) returns after roughly 400 ms.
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
        #endregion

        #region Timer1_tick
        /// <summary>
        /// Polls for a game sent in tournament mode. When no game is running and the ini file's
        /// write time differs from iniFileCreate, it switches tournament mode on, reads the file
        /// and makes the name boxes blink until a game starts.
        /// </summary>
        private void timer1_tick(object sender, EventArgs e)
        {
            if (!Spiel_aktiv && File.Exists(Ini) && File.GetLastWriteTime(Ini) != iniFileCreate)
            {
                Turniermodus = true;
                TurniermodusEin.Checked = true;
                
                pause(2000);

                iniEinlesen();
                StatusLabel.Text = " Neues Spiel verteilt - Starten mit Button \"START\" oder F1";
                status_schreiben("1");
                
                // The loop runs inside this tick. It ends when a START click or F1, handled during
                // a pause, sets Spiel_aktiv or replaces the "verteilt" status text.
                // buttonStart_Abfrage checks for that same word.
                while (!Spiel_aktiv && StatusLabel.Text.Contains("verteilt"))
                {
                    Update();
                    pause(1500);
                    textBoxSchreiberName.BackColor = Color.GreenYellow;
                    textBoxP1.BackColor = Color.GreenYellow;
                    textBoxP2.BackColor = Color.GreenYellow;
                    Update();
                    pause(1500);

                    // Spiel_aktiv may have turned true during the second pause, so the boxes take
                    // the gray that ButtonStart_Enter uses.
                    if (Spiel_aktiv)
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
                        // In robot mode the game starts on its own after one blink;
                        // ButtonStart_Enter sets Spiel_aktiv, which ends the loop.
                        if (Robot_Mode) ButtonStart_Enter();

                    }
                }
            }
        }
        #endregion

        #region Buttonaktionen
        /// <summary>
        /// Flashes the button yellow for 400 ms, then red. Start_Art is recorded so later exception
        /// messages can show how the game was started.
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
        /// Decides whether START may begin a game. In tournament mode only a sent game that is not
        /// yet running starts; otherwise a message is shown. In free mode a running game with a row
        /// already entered asks for confirmation first.
        /// </summary>
        private void buttonStart_Abfrage( )
        {
            if (Turniermodus)
            {
                // The assembly version is read only for the message text.
                string MyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                if (!Spiel_aktiv && StatusLabel.Text.Contains("verteilt"))
                {
                    ButtonStart_Enter();
                }
                else if (Spiel_aktiv)
                {
                    OkayButtonText("valvinix Version" + MyVersion + "\nTURNIERMODUS \n bitte Spiel beenden und auf nächstes Spiel warten");
                }
                else
                {
                    OkayButtonText("valvinix Version" + MyVersion + "\nTURNIERMODUS - bitte warten bis neues Spiel verteilt (blinkende Spielernamen)!\nDann START klicken oder F1 drücken!");
                }
            }
            else
            {
                if (Spiel_aktiv && Zeile != 0)   //und wurf eingegeben
                {
                    YesNoButtonText("Spiel aktiv! Spiel wirklich beenden?");
                    // MyDialog stays 2 until the yes/no buttons change it. pause keeps events
                    // flowing so the click can arrive, and 1 ends the game.
                    while (MyDialog == 2)
                    {
                        pause(300);
                    }
                    if (MyDialog == 1) Spiel_beenden(1);
                    // Setting it back to 2 marks the question unanswered for the next dialog.
                    MyDialog = 2;
                }
                else ButtonStart_Enter();
            }
        }

        /// <summary>
        /// Sets up a fresh game. It removes leftover popups, stops ini polling, zeroes rows,
        /// offset, darts, legs, sets and averages, clears the lists and unlocks the throw boxes. It
        /// then starts a new log, marks the game active, finds the computer players and focuses the
        /// starter's first box.
        /// </summary>
        private void ButtonStart_Enter()
        {
            // alle stehenden User-Elemente da es erneutes Spiel geben kann
            this.Controls.Remove(ButtonYesNo);
            this.Controls.Remove(ButtonYes);
            this.Controls.Remove(ButtonNo);
            this.Controls.Remove(ListBox1);
            this.Controls.Remove(ButtonOkay1);
            this.Controls.Remove(InputTextBox1);

            // Stopping timer1 also stops timer1_tick from reading the ini file during the game.
            timer1.Enabled = false;
            

            // ab hier vorberitung für neues Spiel

            textBoxAnzeigeLegs.Text = "1";
            textBoxStandSets.Text = "1";
            

            // Row and offset both start at 0. Player1_bearbeiten uses Zeile + Offset - 1 as the
            // list index.
            clear_start_leg();
            Zeile =0;
            Offset =0;

            wurf1 = 0;
            wurf2 = 0;
            Anzahl_Darts = 0;
            
            Anzahl_Legs = 1;
            Anzahl_Sets = 1;

            Gew_Legs1 = 0;
            Gew_Legs2 = 0;

            Gew_Sets1 = 0;
            Gew_Sets2 = 0;

            LLD1.Clear();
            LLD2.Clear();

            AVG1 = 0;
            AVG2 = 0;

            // darts listbox löschen
            listBoxStP1.Items.Clear();
            listBoxStP2.Items.Clear();

            All_TB_List.Clear();

            Back_Button_Index = 0;
            
            // Farben zurücksetzen 
            textBoxBofNr.BackColor = Color.GreenYellow;
            textBox501.BackColor = Color.GreenYellow;
            textBoxNrSets.BackColor = Color.GreenYellow;

            StatusLabel.Text = "F1=0  F2=26  F3=41  F4=45  F5=60  F6=81  F7=85  F8=100    <Spiel läuft>    F9=Rest   F10=1.Dart   F11=2.Dart   F12=3.Dart";
            StatusLabel.BackColor = Color.GreenYellow;

            textBoxLegP1.Text = "0";
            textBoxLegP2.Text = "0";
            textBoxSetP1.Text = "0";
            textBoxSetP2.Text = "0";

            foreach (TextBox tb in tbListW1) tb.ReadOnly = false;
            foreach (TextBox tb in tbListW2) tb.ReadOnly = false;

            Logging_open("ButtonStart_Enter");  //neues Spiel neues Logging

            Spiel_aktiv = true;

            textBoxP1.BackColor = Color.LightGray;
            textBoxP2.BackColor = Color.LightGray;
            textBoxSchreiberName.BackColor = Color.LightGray;
            textBoxSchreiber.BackColor = Color.LightGray;

            status_schreiben("2");
       
            // Moves the mouse pointer 250 pixels to the right.
            Cursor.Position = new Point(Cursor.Position.X + 250, Cursor.Position.Y);

            // COM Spieler festlegen
            if (textBoxP1.Text.Contains("COM") || textBoxP1.Text.Contains("com") || textBoxP1.Text.Contains("Com"))
            {
                Comp1 = true;
                if (textBoxP1.Text.Length > 3)
                {
                    if (textBoxP1.Text.Substring(3, 1).All(char.IsDigit))
                    {
                        Level_P1 = Convert.ToInt32(textBoxP1.Text.Substring(3, 1)) - 1;
                        if (Level_P1 > 4)Level_P1 = 4;
                        else if (Level_P1 < 0)Level_P1 = 0;
     
                    }
                    else Level_P1 = 3;
                }
            }
            else Comp1 = false;
            // Robot mode makes both players computers, whatever their names are.
            if (Robot_Mode) Comp1 = true ;

            if (textBoxP2.Text.Contains("COM") || textBoxP2.Text.Contains("com") || textBoxP2.Text.Contains("Com"))
            {
                Comp2 = true;
                if (textBoxP2.Text.Length > 3)
                {
                    if (textBoxP2.Text.Substring(3, 1).All(char.IsDigit))
                    {
                        Level_P2 = Convert.ToInt32(textBoxP2.Text.Substring(3, 1)) - 1;
                        if (Level_P2 > 4)Level_P2 = 4;
                        else if (Level_P2 < 0) Level_P2 = 0;
                        
                    }
                    else Level_P2 = 3;
                }
            }
            else Comp2 = false;
            if (Robot_Mode) Comp2 = true;

            // Back_Button_List holds the first 12 throw boxes in throwing order, alternating
            // between players row by row. The starter's box comes first in each row.
            if (P1_ST)
            {
                // Zeilenreihenfolge = F1-P1   F1-P2   F2-P1   F2-P2  usw
                Starter = 1;
                P1_Starter.BackColor = Color.GreenYellow;
                textBox101.Focus();
                textBox_Backcolor_setzen(textBox101);
                // When the starter is a computer, its first throw is generated right away.
                if (Comp1) computer(1, textBox101);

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
                // Zeilenreihenfolge = F1-P2   F1-P1   F2-P2   F2-P1  usw
                Starter = 2;
                textBox200.Focus();
                textBox_Backcolor_setzen(textBox200);
                if (Comp2) computer(2, textBox200);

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
        #endregion
        #region Player_Eingabe

        /// <summary>
        /// Returns false and swallows the key while a previous key is still being handled or a
        /// player's entry is running. Without this, keys arriving during pause's DoEvents would
        /// start a second, overlapping entry.
        /// </summary>
        private bool Weiter(KeyEventArgs e)
        {
            bool b = true;
            if (Taste_Down || P1_Aktiv || P2_Aktiv)
            {
                b = false;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            return b;
        }

        #region P1 in Textbox 101
        /// <summary>
        /// Handles a key in player 1's first-row box. TW, TR and TA are the throw, rest and average
        /// boxes. TN1 is player 2's box in the same row and TN2 is player 2's box in the next row.
        /// Rest1 begins at the starting score in textBox501.
        /// </summary>
        private void textBox101_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox101;
            TextBox TR = textBox102;
            TextBox TA = textBox100;
            TextBox TN1 = textBox200;
            TextBox TN2 = textBox203;

            if (!Weiter(e)) return;
            Taste_Down = true;

            // Zeile is the visible row of the box being entered. Player1_bearbeiten adds Offset to
            // it.
            Zeile = 1;

            try
            {
                Rest1 = Convert.ToInt32(textBox501.Text);
                wurf1 = Sondertasten_einlesen(e);
                wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);

                // Sondertasten_verarbeiten reports Escape as -1, and nothing is stored then.
                if (wurf1 == -1) return; // Escape gedrückt 

                // Tastatureingabe 
                Player1_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ee)
            {
                // Frame 0 of the exception's stack trace is where it was thrown. File and line
                // come back only when debug symbols are present.
                StackFrame sf = new StackTrace(ee, true).GetFrame(0);
                OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch");
                Logging_schreiben("Exception Zeilenreihenfolge Player1 bearbeiten: " + TW.Text + "/" + TW.Name + "\n" + ee);
                Logging_schreiben("Exception in file: " + sf.GetFileName());
                Logging_schreiben("Exception in method: " + sf.GetMethod());
                Logging_schreiben("Exception at line numer: " + sf.GetFileLineNumber());
            }
        }
        /// <summary>
        /// Stores and shows one throw of player 1, then passes focus to player 2. A throw is
        /// accepted only when Plausi_Px agrees and no earlier row is empty: with two throws stored,
        /// rows up to 3 can be entered while Offset is 0. A rejected entry turns the box red.
        /// </summary>
        private void Player1_bearbeiten(TextBox TW,TextBox TR , TextBox TA, TextBox TN1, TextBox TN2)
        {
            P1_Aktiv = true;
            try
            {
                Logging_schreiben("Player1: " + TW.Name + " Rest1:" + Rest1.ToString() + " Wurf1:" + wurf1.ToString());
                // Each accepted throw is kept at the same index in Lwurf1, Lrest1 and Lavg1, and
                // every later step depends on that alignment.
                if (Plausi_Px(wurf1, Rest1) && Lwurf1.Count + 1 >= Zeile)
                {
                    TW.BackColor = Color.White;
                    if (wurf1 == 180)listBoxStP1.Items.Insert(0, "Leg" + Anzahl_Legs.ToString() + " HS : " + wurf1.ToString());

                    Update();

                    // Zeile + Offset - 1 is the list index of the shown row once the display has
                    // scrolled. An existing entry means a correction, and the dart count is reset
                    // to the earlier rows plus the darts F10 to F12 named: row 2 with Offset 0
                    // gives 3, and the 3 of this row are added below.
                    if (Lwurf1.Count >= Zeile + Offset)
                    {
                        Lwurf1.RemoveAt(Zeile + Offset - 1);
                        Lrest1.RemoveAt(Zeile + Offset - 1);
                        Anzahl_Darts = (Zeile + Offset - 1) * 3 + F10_12;
                    }
            
                    // An F10_12 of 0 counts a full visit of three darts; a non-zero value adds
                    // nothing here.
                    if (F10_12 == 0) Anzahl_Darts += 3;                    

                    Lwurf1.Insert(Zeile + Offset - 1, wurf1);           // merken des Wurfes
                 
                    // index1 is the last stored throw. It limits the recalculation and selects the
                    // rest shown in rest3.
                    index1 = Lwurf1.Count - 1;                          
                    Rest1 = Rest_berechnen(Lwurf1);                     // Rest in die Rest Liste einfügen
                    Lrest1.Insert(Zeile + Offset - 1, Rest1);

                    Rest_anzeigen(1);
                    rest3.Text = Lrest1[index1].ToString();

                    // A rest of 0 ends the leg, so the average and the focus change are skipped.
                    // When Ende_Leg_anzeigen returns -1, the popup is removed and both entry flags
                    // are cleared so typing can continue.
                    if (Rest1 == 0)
                    {
                        if ( Ende_Leg_anzeigen(1, TA) == -1)
                        {
                            this.Controls.Remove(InputTextBox1);
                            P1_Aktiv = false;
                            Taste_Down = false;
                            LastTextBox.Focus();
                        }
                        return;
                    }
                    if (Lavg1.Count >= Zeile + Offset) Lavg1.RemoveAt(Zeile + Offset - 1);

                    // Running average over the throws up to this row: 60 and 45 give 105 / 2 =
                    // 52.5, rounded to one decimal.
                    AVG1 = (double)Lwurf1.Take(Zeile + Offset).Sum() / (Zeile + Offset);
                    AVG1 = Math.Round(AVG1, 1);
                    Lavg1.Insert(Zeile + Offset - 1, AVG1);

                    // If throws exist after this row, this was a correction, so every later rest
                    // and average is rebuilt.
                    if (index1 + 1 > Zeile) RestundAVG_neu_berechnen1();

                    RestundAVG_anzeigen(1);
                    rest3.Text = Lrest1[index1].ToString();

                    Punktestand_schreiben(textBoxAnzeigeLegs.Text);

                    if (All_TB_List.IndexOf(TW) == -1) // wenn der Wurf noch nicht in der Liste ist aufnehmen
                        All_TB_List.Add(TW);

                    Back_Button_Index++;
                    // When player 2 starts, player 1 throws second, so filling the last visible
                    // row completes it. The display scrolls up one row and Offset grows.
                    // Back_Button_Index is then held at 10.
                    if (Zeile == Zeile_Max && Starter == 2) // darf nicht oben stehen  
                    {
                        Display_hochschieben();
                        Offset++;
                        if (Back_Button_Index >= 12) Back_Button_Index = 10; // limitieren
                    }

                    // CheckOut anzeigen für Mensch
                    if (Comp1 == false)
                    {
                        textBoxCO1.Text = "";
                        // Checkout hints exist only for rests up to 170 and use index 170 - Rest1:
                        // rest 170 reads entry 0 and rest 40 reads entry 130. A higher rest leaves
                        // the box empty.
                        if (Rest1 < 171)
                        {
                            textBoxCO1.Text = checkouts[170 - Rest1];
                        }    
                    }

                    // Picks who throws next. When this condition holds, player 2 throws in the
                    // same row (TN1); otherwise in the next row (TN2). The condition depends on
                    // who started the game and on istGerade of the leg and set counts.
                    if ((P1_ST && istGerade(Anzahl_Legs) == istGerade(Anzahl_Sets)) ||
                        (P2_ST && istGerade(Anzahl_Legs) != istGerade(Anzahl_Sets)))
                    {
                        // For 200 ms focus sits on textBoxPrellen, so stray keys during the pause
                        // land there and not in the next throw box.
                        textBoxPrellen.Text = "";
                        textBoxPrellen.Focus();
                        pause(200);
                        TN1.Focus();
                        textBox_Backcolor_setzen(TN1);
                        if (All_TB_List.IndexOf(TN1) == -1) All_TB_List.Add(TN1);
                        if (Comp2)
                        {
                            // P1_Aktiv is cleared before the computer throws for player 2.
                            P1_Aktiv = false;
                            computer(2 , TN1);
                        }
                    }
                    else 
                    {
                        textBoxPrellen.Text = "";
                        textBoxPrellen.Focus();
                        pause(200);
                        TN2.Focus();
                        textBox_Backcolor_setzen(TN2);
                        if (All_TB_List.IndexOf(TN2) == -1) All_TB_List.Add(TN2);
                        if (Comp2) 
                        {
                            P1_Aktiv = false;
                            computer(2, TN2);
                        }

                    }
                }
                else
                {
                    // The rejected text stays selected, so the next key replaces it.
                    TW.BackColor = Color.OrangeRed;
                    TW.Select();
                    TW.Select(0, TW.Text.Length);
                    Logging_schreiben("Eingabefehler P1: " + TW.Text);
                }
            }
            catch (Exception ee)
            {
                // Start_Art is shown and logged, because the row order depends on how the game was
                // started.
                OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch! Startart:" + Start_Art);
                
                Logging_schreiben("Exception Zeilenreihenfolge Player1 bearbeiten: " +Start_Art+" "+ TW.Text + "/" + TW.Name + "\n" + ee);
            }
            P1_Aktiv = false;
        }

        /// <summary>
        /// Scrolls every visible column up one row by rewriting the boxes from the lists. Box i
        /// shows entry i + Offset, and the last box is emptied. It runs before Offset is raised, so
        /// with Offset 0 the top box gets index 1. Each list must reach index Zeile_Max - 1 +
        /// Offset, or the exception goes to the caller's catch.
        /// </summary>
        private void Display_hochschieben()
        {
            int i = 1;
            foreach (TextBox tb in tbListW1)
            {
                if (i == Zeile_Max)
                {
                    tb.Text = "";
                    break;
                }
                tb.Text = Lwurf1[i + Offset].ToString();
                i++;
            }
            i = 1;
            foreach (TextBox tb in tbListR1)
            {
                if (i == Zeile_Max)
                {
                    tb.Text = "";
                    break;
                }
                tb.Text = Lrest1[i + Offset].ToString();
                i++;
            }
            i = 1;
            foreach (TextBox tb in tbListA1)
            {
                if (i == Zeile_Max)
                {
                    tb.Text = "";
                    break;
                }
                tb.Text = Lavg1[i + Offset].ToString();
                i++;
            }

            i = 1;
            foreach (TextBox tb in tbListW2)
            {
                if (i == Zeile_Max)
                {
                    tb.Text = "";
                    break;
                }
                tb.Text = Lwurf2[i + Offset].ToString();
                i++;
            }
            i = 1;
            foreach (TextBox tb in tbListR2)
            {
                if (i == Zeile_Max)
                {
                    tb.Text = "";
                    break;
                }
                tb.Text = Lrest2[i + Offset].ToString();
                i++;
            }
            i = 1;
            foreach (TextBox tb in tbListA2)
            {
                if (i == Zeile_Max)
                {
                    tb.Text = "";
                    break;
                }
                tb.Text = Lavg2[i + Offset].ToString();
                i++;
            }

            // The dart number labels start at 3 * Offset + 6 and step by 3: Offset 0 gives 6, 9,
            // 12 and so on.
            i = 3 * Offset + 6;                           // Dartnummer hochschieben
            foreach (TextBox tb in tbListAD)
            {
                tb.Text = i.ToString();
                i = i + 3;
            }
        }

        /// <summary>
        /// Rebuilds player 1's rests and running averages from the starting score through index1.
        /// Start 501 with throws 100 and 60 gives rests 401 and 341 and averages 100 and 80. It
        /// stops early if a throw would push the rest below zero, or if Lavg1 is shorter, which
        /// happens when the leg-ending throw got no average.
        /// </summary>
        private void RestundAVG_neu_berechnen1()
        {   // bis zum letzten wurf

            int temp = Convert.ToInt32(textBox501.Text);

            for (int i = 0; i <= index1; i++)
            {
                if (temp - Lwurf1[i] < 0 || Lavg1.Count <= i) break;

                temp = temp - Lwurf1[i];
                Lrest1[i] = temp;

                Lavg1[i] = (double)Lwurf1.Take(i + 1).Sum() / (i + 1);
                Lavg1[i] = Math.Round(Lavg1[i], 1);
            }
        }
        /// <summary>
        /// Same rebuild for player 2, up to index2, using Lwurf2, Lrest2 and Lavg2.
        /// </summary>
        private void RestundAVG_neu_berechnen2()
        {           
            int temp = Convert.ToInt32(textBox501.Text);

            for (int i = 0; i <= index2; i++)
            {
                if (temp - Lwurf2[i] < 0 || Lavg2.Count <= i) break;

                temp = temp - Lwurf2[i];
                Lrest2[i] = temp;

                Lavg2[i] = (double)Lwurf2.Take(i + 1).Sum() / (i + 1);
                Lavg2[i] = Math.Round(Lavg2[i], 1);

            }
        }

        #endregion
        #region P2 Textbox 200
        /// <summary>
        /// Mirror of textBox101_KeyDown for player 2's first-row box. Here TN1 is player 1's box in
        /// the next row and TN2 is player 1's box in the same row. Exceptions are logged without
        /// the stack frame details.
        /// </summary>
        private void textBox200_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox TW = textBox200;
            TextBox TR = textBox201;
            TextBox TA = textBox202;
            TextBox TN1 = textBox104;
            TextBox TN2 = textBox101;

            if (!Weiter(e)) return;
            Taste_Down = true;

            Zeile = 1;

            try
            {
                Rest2 = Convert.ToInt32(textBox501.Text);
                wurf2 = Sondertasten_einlesen(e);
                wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);

                if (wurf2 == -1) return; // Escape gedrückt 

                // Tastatureingabe  
                Player2_bearbeiten(TW, TR, TA, TN1, TN2);
            }
            catch (Exception ee)
            {
                OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
                Logging_schreiben("Exception Zeilenreihenfolge P2: " + TW.Text + "/" + TW.Name + "\n" + ee);
            }
        }
        #endregion
        #endregion
    }
}
