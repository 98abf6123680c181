/*
 * Handles keyboard score entry for a two-player darts table and resets the table at the start of
 * each leg. A row's KeyDown handler first checks that the previous row already holds a rest. It
 * then turns the pressed key into a code with Sondertasten_einlesen, which passes ordinary keys to
 * Zahlenwerte_prüfen, and turns that code into a score with Sondertasten_verarbeiten before
 * handing the row to Player1_bearbeiten or Player2_bearbeiten. A change of the leg counter resets
 * the leg through clear_start_leg, picks the starter from leg and set parity and rebuilds the
 * back-button list. Shared form fields such as Zeile, Offset, F10_12 and the throw, rest and
 * average lists carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace DartScoring;



public partial class DartsScoreForm : Form, IMessageFilter
{
    /// <summary>
    /// Runs whenever the leg counter text changes, and starts the next leg unless one of the early
    /// exits below applies.
    /// </summary>
    private void textBoxAnzeigeLegs_TextChanged(object sender, EventArgs e)  //Nach Leg-Ende
    {
        // Text changes made while no game is running are ignored.
        if (!Spiel_aktiv)
            return;
        if (Back_Button_Flag)                                               //Back-Button im Spiel benutzt, ändert nur Anzeige der letzden Legs
            return;
        if (textBoxAnzeigeLegs.Text == "0")                               //nach BackButton wurde ein Leg auf 0 gesetzt
        {
            // Setting "1" runs this handler again, and that run starts the leg.
            textBoxAnzeigeLegs.Text = "1";
            return;
        }

        // The best-of count is parsed from the numericUpDown text, so a leg number above it ends
        // the game and nothing is reset.
        if (Anzahl_Legs > Convert.ToInt32(numericUpDown_Bof.Text))       //Spiel ist beendet
        {
            Logging_schreiben("Ausnahme Anzahl Legs > BoF-Angabe -> " + Anzahl_Legs.ToString());
            StatusLabel.Text = "Spiel beendet - Neues Spiel mit ^N";
            StatusLabel.BackColor = Color.LightYellow;
            textBoxBof.Focus();
            return;
        }
        //---------------------------------------
        clear_start_leg();

        // P1_ST or P2_ST is the match starter, and the starter alternates with the parity of leg
        // and set numbers. With P1_ST, leg 1 set 1 (both odd) gives Starter 1 and leg 2 set 1
        // gives Starter 2. With P2_ST, leg 1 set 1 gives Starter 2 and leg 2 set 1 gives Starter
        // 1. A computer player is asked for its first throw at once.
        if ((P1_ST && ((!istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets))
            || (istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)))) ||
            (P2_ST && ((istGerade(Anzahl_Legs) && !istGerade(Anzahl_Sets))
            || (!istGerade(Anzahl_Legs) && istGerade(Anzahl_Sets)))))



        { Starter = 1; Logging_schreiben("Nächstes Leg -> " + textBoxP1.Text + " hat Anwurf bei Leg:" + textBoxAnzeigeLegs.Text); textBox101.Focus(); textBox_Backcolor_setzen(textBox101); if (Comp1) { computer(1, textBox101); } }    //Anwurf für P1 mit allen darauffolgenden
        else
        { Starter = 2; Logging_schreiben("Nächstes Leg -> " + textBoxP2.Text + " hat Anwurf bei Leg:" + textBoxAnzeigeLegs.Text); textBox200.Focus(); textBox_Backcolor_setzen(textBox200); if (Comp2) { computer(2, textBox200); } } //Anwurf für P2 mit allen darauffolgenden
        // Rebuilt after the reset because clear_start_leg sets Back_Button_Index to 0 but leaves
        // the list as it was.
        Back_button_list_clear();
    }

/// <summary>
/// Refills Back_Button_List with the first-row box of each row in alternating player order (P1, P2,
/// P1, ...), twelve entries in all, and points the index back at the first one.
/// </summary>
void Back_button_list_clear()
 {   Back_Button_List.Clear();
        Back_Button_List.Add(textBox101);            //Name der TextBoxen, die im Leg den ersten Wurf machen
        Back_Button_List.Add(textBox200);            //in der Backbutton-Liste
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

    private bool istGerade(int Zahl)
    { return Zahl % 2 == 0; }



    //---------------------------------------------------------------------------------
    private void RestundAVG_anzeigen(int i)  //Zeigt Rest und Avg in der Tabelle an
    {
        // Any value other than 1 is treated as player 2.
        if (i == 1)
        {
            // Offset is the index of the list entry that belongs in the first visible row, so the
            // table can show a later part of a long leg.
            int y = Offset;

            foreach (TextBox tb in tbListR1)
            {
                // The list must hold more than Offset entries, otherwise this first read is out of
                // range.
                tb.Text = Lrest1[y].ToString();
                y = y + 1;
                // Stops when the list runs out, and the boxes further down keep their old text.
                // Example: Offset 2 and four rests fill the first two boxes with entries 2 and 3.
                if (y == Lrest1.Count) break;
            }
            y = Offset;

            foreach (TextBox tb in tbListA1)
            {
                // Averages are shown with one decimal place, formatted in the current culture.
                tb.Text = Lavg1[y].ToString("0.0");
                y = y + 1;
                if (y == Lavg1.Count) break;
            }
        }
        else
        {
            int y = Offset;
            foreach (TextBox tb in tbListR2)
            {
                tb.Text = Lrest2[y].ToString();
                y = y + 1;
                if (y == Lrest2.Count) break;
            }
            y = Offset;
            foreach (TextBox tb in tbListA2)
            {
                tb.Text = Lavg2[y].ToString("0.0");
                y = y + 1;
                if (y == Lavg2.Count) break;
            }
        }
    }
    //---------------------------------------------------------------------------------
    private void Rest_anzeigen(int i) //Zeigt Rest in der Tabelle an
    {
        // Same filling as RestundAVG_anzeigen, but for the rest column only, leaving the averages
        // as they are.
        if (i == 1)
        {
            int y = Offset;
            foreach (TextBox tb in tbListR1)
            {
                tb.Text = Lrest1[y].ToString();
                y = y + 1;
                if (y == Lrest1.Count) break;
            }
        }
        else
        {
            int y = Offset;
            foreach (TextBox tb in tbListR2)
            {
                tb.Text = Lrest2[y].ToString();
                y = y + 1;
                if (y == Lrest2.Count) break;
            }
        }
    }

    //---------------------------------------------------------------------------------
    private int Rest_berechnen(List<int> LW)
    {       //Berechnet Rest
        // Starts from the game's start score and subtracts the first Zeile + Offset throws.
        // Example: 501 with throws 60 and 100 and Zeile + Offset = 2 gives 341.
        int rest = Convert.ToInt32(comboBox_501.Text);
        // LW must hold at least Zeile + Offset entries, or the loop reads past its end.
        for (int xy = 0; xy < Zeile + Offset; xy++)
        {
            rest = rest - LW[xy];
        }
        return rest;
    }
    //---------------------------------------------------------------------------------
    private bool Plausi_Px(int w, int r)
    {       //Plausi für Punkte
        // Returns false for a score outside 0..180, one that would take the rest below zero, or
        // one that would leave exactly 1. Example: rest 40 and score 39 leave 1 and are refused,
        // while rest 40 and score 40 pass.
        bool flag = false;
        if (w < 0 || w > 180)
        {
            return flag;
        }       //0 < Punkte < 180
        if (r - w < 0)
        {
            return flag;
        }               //Ergebnis negativ
        if (r - w == 1)
        {
            return flag;
        }               //Ergebnis == 1
        // Landing on exactly 0 passes this check.
        flag = true;                    //Ergebnis gerade -> 0 auch nicht erlaubt, wird hier nicht geprüft
        return flag;                    //wird am Ende des Legs geprüft
    }

    //---------------------------------------------------------------------------------
    private int Sondertasten_verarbeiten(TextBox T, Int32 wurf, Int32 rest)
    {
        // -1 from Sondertasten_einlesen means there is no score to process, so the box is left as
        // it is.
        if (wurf == -1)
            return wurf;
        // 888 stands for an active CapsLock, and the box is marked red with its text selected so
        // the next key replaces it.
        if (wurf == 888)
        {
            T.BackColor = Color.OrangeRed;
            T.Select();
            T.Select(0, T.Text.Length); // select old text
            wurf = -1;
            return wurf;
        }

        // The box must contain digits only. An empty box passes this check, because All is true
        // for an empty string.
        if (!T.Text.All(char.IsDigit))
        {
            T.BackColor = Color.OrangeRed;
            T.Select();
            T.Select(0, T.Text.Length); // select old text
            wurf = -1;
            return wurf;
        }
        // Enter takes the typed number as the score, with no range check here.
        if (wurf == 999)       //ENTER-Taste / den eingestellten Rest diese Zeile
        {
            if (T.Text == "")
            {
                wurf = -1;          //Enter wurde gedrückt, aber kein Wurf eingegeben
                return wurf;
            }
            wurf = Convert.ToInt32(T.Text); //mit Enter wird der gesamte Inhalt der Text-Box übernommen
        }
        else if (wurf == 200)       //F9 -> eingegebener Wert ist der verbleibende Rest
        {
            // F9: the typed number is the rest left after the turn, and the score is the
            // difference. Example: rest 301, typed 121 gives a score of 180; the rest itself gives
            // 0. A typed value above the rest, a score above 180 or a score of 1 is refused.
            int x = 0;
            // An empty box gives no F9 result.
            if (T.Text != "") x = Convert.ToInt32(T.Text);
            else { wurf = -1; return wurf; }

            if (x <= rest)                   //Rest für Pat oder Mat
            {
                int y = rest - x;
                wurf = y;
                // A rest of 1 cannot be finished, and no single turn scores more than 180.
                if (y == 1 || wurf > 180) wurf = -1;
            }
            else wurf = -1;
        }
        else if (wurf == 300)   //F10 Darts Anzahl 1
        {
            // F10 finishes with one dart, so it works only for a rest of 50 or less. The dart
            // count is three for each full row before this one, plus one. Example: Zeile 3 and
            // Offset 0 give 2 * 3 + 1 = 7 darts.
            if (rest <= 50)
            {
                wurf = rest;
                Anzahl_Darts = (Zeile + Offset - 1) * 3 + 1;
            }
            else
            {
                wurf = -1;
                // A refused finish also clears the dart-count marker set by the key reader.
                F10_12 = 0;
            }
        }
        else if (wurf == 400)   //F11 Darts Anzahl 2
        {
            // Two darts can finish at most 110 here, and the count adds two darts to the full rows
            // before this one.
            if (rest <= 110)  //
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
        else if (wurf == 500)   //F12 Darts Anzahl 3
        {
            // Three darts can finish at most 170, and the count adds a full third turn.
            if (rest <= 170)  //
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
        //---------------------------------------------------------------------------
        if (wurf != -1)
            T.Text = wurf.ToString();
        // Scores that reach the end unchanged, such as the fixed F1–F8 values, are written into
        // the box. Example: F5 puts 60 in the box and returns 60.
        return wurf;
    }// end -of -verarbeite
    //---------------------------------------------------------------------------------
    private Int32 Sondertasten_einlesen(KeyEventArgs e)
    {
        // -1 is the "no score" result that makes the row handler stop.
        Int32 w = -1;

        if (!Spiel_aktiv)
        {
            return w;
        }

        switch (e.KeyCode)
        {
             // Enter is consumed here so the TextBox does not handle it itself.
             case Keys.Enter:
            {
                    e.Handled = true;
                    e.SuppressKeyPress = true;

                    if (Spiel_aktiv)
                    {
                        // While the okay button is shown, Enter only closes it and returns focus.
                        // It returns -1, so no score is taken from this key press.
                        if (OkayFlag)  //Okay-Button-Situation
                        {
                            Controls.Remove(ButtonOkay1);
                            OkayFlag = false;
                            if (!YesNoFlag) MyDialog = 1;
                            LastTextBox.Focus();
                        }
                        else w = 999;
                    }
                    break;
                 }

                // F1 to F8 stand for fixed scores from 0 to 100. Each is below the codes 200 to
                // 999 that Sondertasten_verarbeiten treats as commands.
                case Keys.F1: { w = 0; break; }
                case Keys.F2: { w = 26; break; }
                case Keys.F3: { w = 41; break; }
                case Keys.F4: { w = 45; break; }
                case Keys.F5: { w = 60; break; }
                case Keys.F6: { w = 81; break; }
                case Keys.F7: { w = 85; break; }
                case Keys.F8: { w = 100; break; }

                // F9 is a command code: the typed number is read as the rest after the turn.
                case Keys.F9: { w = 200; break; }


                // F10 to F12 are finish commands, and F10_12 records 1, 2 or 3 darts. Of these
                // three keys, only F10 is marked handled and suppressed here.
                case Keys.F10: { w = 300; F10_12 = 1; e.Handled = true; e.SuppressKeyPress = true; break; }	    //Rest mit 1 Dart
                case Keys.F11: { w = 400; F10_12 = 2; break; }   //Rest mit 2 Darts
                case Keys.F12: { w = 500; F10_12 = 3; break; }   //Rest mit 3 Darts

                // Any other key is either let through for typing or suppressed, and it never
                // yields a score itself.
                default:
                    {
                        w = Zahlenwerte_prüfen(e); break;
                    }
        }//end switch
        return w;
    }
    //---------------------------------------------------------------------------------
	private Int32 Zahlenwerte_prüfen(KeyEventArgs e)
	{
		// Decides only whether a key may reach the TextBox. Digits still return -1, because the
		// score is taken later on Enter or a function key.
		Int32 w = -1;
		bool flag = false;
		Int32 x = (Int32)e.KeyCode;

		// 48–57 are the main-row digit keys and 96–105 the numpad digits. A digit is refused when
		// Letzte_Taste holds the Shift (16) or CapsLock (20) key code.
		if ((x >= 48 && x <= 57) || (x >= 96 && x <= 105))      //Nur Zahlen Hauptblock oder Ziffernblock
			if (Letzte_Taste != 16 && Letzte_Taste != 20)       //Umlaute wegfiltern Shift/Capslock
				flag = true;

		// Tab (9), Backspace, Delete, the left and right arrows, Shift and Control are also
		// allowed.
		if (x == 9 || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete ||
			 e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey)
			flag = true;              //weitere zugelassene Tasten

		// An active CapsLock overrides all of the above and returns 888 whatever key was pressed.
		if (Control.IsKeyLocked(Keys.CapsLock)) { w = 888; return w; }   //Wert 888 w ist mit -1 verknüpft

		// In this method Letzte_Taste is written only for refused keys, and the refused key press
		// is dropped.
		if (flag == false)										//falsche Zahl
		{
			Letzte_Taste = (Char)e.KeyCode;
			e.SuppressKeyPress = true;
		}
		return w;
	}

    //---------------------------------------------------------------------------------
    //-----------------------------------------------------------------------------------
    private void TextBoxPlayer_KeyUp(object sender, KeyEventArgs e)
    {
    }



    //----------------------------------------------------------------------------------
    private void P1_ST_Click(object sender, EventArgs e)
    {
        P1_ST_Go();
    }


    /// <summary>
    /// Lets P1 be chosen as starter only before play has really begun. That is either the first leg
    /// while no game is running or Zeile is 0 or 1, or a point where neither throw list holds more
    /// than one entry and both players have won equally many legs. Because &amp;&amp; binds tighter
    /// than ||, the first leg test applies only to the first group.
    /// </summary>
    private void P1_ST_Go()
    {
        if ((!Spiel_aktiv || Zeile == 0 || Zeile == 1) && Anzahl_Legs == 1 ||
            (((Lwurf1.Count() == 0 || Lwurf1.Count() == 1) && (Lwurf2.Count() == 0 || Lwurf2.Count() == 1) &&
            Gew_Legs1 == Gew_Legs2)))         //Anfangssituation z.B. Tag2
        {                                               //oder vor dem ersten Wurf  im neuen Leg
            // Both flags are set together so that exactly one player is the starter, and the
            // leg-start parity test relies on that.
            P2_ST = false;
            P1_ST = true;
            Starter = 1;
            P1_Starter.BackColor = Color.GreenYellow;
            P2_Starter.BackColor = Color.White;
            textBox101.Focus(); textBox_Backcolor_setzen(textBox101);
        }
    }

    //----------------------------------------------------------------------------------
    private void P2_ST_Click(object sender, EventArgs e)
    {
        P2_ST_Go();
    }

    /// <summary>
    /// Mirror of P1_ST_Go with the same start condition, making P2 the starter and focusing P2's
    /// first box.
    /// </summary>
    private void P2_ST_Go()
    {
        if ((!Spiel_aktiv || Zeile == 0 || Zeile == 1) && Anzahl_Legs == 1 ||
            (((Lwurf1.Count() == 0 || Lwurf1.Count() == 1) &&
            (Lwurf2.Count() == 0 || Lwurf2.Count() == 1) && Gew_Legs1 == Gew_Legs2)))    //Anfangssituation z.B. vor dem ersten Wurf  im neuen Leg
        {
            P1_ST = false;
            P2_ST = true;
            Starter = 2;
            P2_Starter.BackColor = Color.GreenYellow;
            P1_Starter.BackColor = Color.White;
            textBox200.Focus(); textBox_Backcolor_setzen(textBox200);
        }
    }

    /// <summary>
    /// Returns the table to an empty leg: lists, counters, row and Offset are reset, and both rests
    /// are set to the chosen start score.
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

        // Both rest displays and Rest1/Rest2 take the start score from comboBox_501. A non-numeric
        // entry there makes Convert.ToInt32 throw.
        rest3.Text = comboBox_501.Text;
        rest2.Text = comboBox_501.Text;
        Rest1 = Convert.ToInt32(rest3.Text);
        Rest2 = Convert.ToInt32(rest2.Text);

        Change_BackColor_Restscore(rest3, Rest1);
        Change_BackColor_Restscore(rest2, Rest2);

        textBoxCO1.Text = "";
        textBoxCO2.Text = "";

        MyDialog = 2;

        // The darts column is filled with 3, 6, 9, … to show the darts thrown after each row.
        int y = 3;
        foreach (TextBox tb in tbListAD)         //DartsSpalte füllen
        {
            tb.Text = y.ToString();
            y = y + 3;
        }

        foreach (TextBox tb in tbListA1)       //AVG-Spalte
        {
            tb.Clear();
        }

        foreach (TextBox tb in tbListW1)       //Wurfe-Spalte
        {
            tb.Clear();
        }

        foreach (TextBox tb in tbListR1)       //Rest-Spalte
        {
            tb.Clear();
        }

        foreach (TextBox tb in tbListA2)       //  P2
        {
            tb.Clear();
        }

        foreach (TextBox tb in tbListW2)
        {
            tb.Clear();
        }

        foreach (TextBox tb in tbListR2)
        {
            tb.Clear();
        }

        // When checkBoxAVG1 is checked, the average text of both players is drawn in white, and
        // otherwise in black.
        if (checkBoxAVG1.Checked)
        {
            foreach (TextBox tb in tbListA1)
            {
                tb.ForeColor = Color.White;

            }
            foreach (TextBox tb in tbListA2)
            {
                tb.ForeColor = Color.White;
            }
        }
        else
        {
            foreach (TextBox tb in tbListA1)
            {
                tb.ForeColor = Color.Black;
            }
            foreach (TextBox tb in tbListA2)
            {
                tb.ForeColor = Color.Black;
            }
        }
    }

    //---------------------------------------------------------------------------------

    private void Clear_Leg_Clicked_SR()    //Leg hergestellen
    {
        // Resets the current leg without changing who starts it. The Starter set when the leg
        // began decides which first box gets focus.
        if (Spiel_aktiv)
        {
            clear_start_leg();
            if (Starter == 1)
            {
                Logging_schreiben("Clear Leg ausgelöst -> P1 Anwurf bei Leg " + textBoxAnzeigeLegs.Text);
                textBox101.Focus(); textBox_Backcolor_setzen(textBox101);
            }
            else
            {
                Logging_schreiben("Clear Leg ausgelöst -> P2 Anwurf bei Leg " + textBoxAnzeigeLegs.Text);
                textBox200.Focus(); textBox_Backcolor_setzen(textBox200);
            }
            // As at leg start, the back-button list is rebuilt after the reset.
            Back_button_list_clear();
        }

    }

    void Clear_Leg_Clicked(object sender, EventArgs e)
    {
        Clear_Leg_Clicked_SR();
    }

    /// <summary>
    /// Handles a key in P1's row 2. The row number is fixed here, and the rest comes from the entry
    /// just before this row.
    /// </summary>
    private void textBox104_KeyDown(object sender, KeyEventArgs e)    //P1 Zeile 3 KeyDown-Event
    {
        // Each row handler fixes the row number. TW is the input box, and the other boxes are
        // passed on to Player1_bearbeiten.
        TextBox TW = textBox104; TextBox TR = textBox105; TextBox TA = textBox103; TextBox TN1 = textBox203; TextBox TN2 = textBox206;
        // When Weiter returns false, nothing else in this handler runs.
        if (!Weiter(e)) return;                   //Falls im Change-Event
        Taste_Down = true;
        // Zeile is shared state, and Rest_berechnen and the F10–F12 dart counts read it later
        // during this key press.
        Zeile = 2;
        try
        {
            // Rows must be filled in order. Example: Zeile 2 with Offset 0 needs at least one
            // stored rest, the one at index 0, before this row accepts input.
            if (Lrest1.Count <= Zeile - 2 + Offset)     //nur in möglichen Zeilenreihenfolge weitergehen
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length); // select old text
                Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }
            // Rest before this turn, used to check F9 and F10–F12 input.
            Rest1 = Lrest1[(Zeile - 2) + Offset]; //Rest der letzten Zeile
            wurf1 = Sondertasten_einlesen(e);  //Komplette Textbox wird übernommen
            // The key code becomes a score, or -1 when there is nothing to score or the input is
            // refused.
            wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
            if (wurf1 == -1) return;
            // Only a real score reaches the player's processing step, with this row's input, rest
            // and average boxes and two boxes of the next rows.
            Player1_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex) { OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!"); Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex); }
    }

    /// <summary>
    /// P1 row 3, the same sequence as row 2 with Zeile 3, so index 1 + Offset of Lrest1 must exist.
    /// </summary>
    private void textBox107_KeyDown(object sender, KeyEventArgs e)
    {
        TextBox TW = textBox107; TextBox TR = textBox108; TextBox TA = textBox106; TextBox TN1 = textBox206; TextBox TN2 = textBox209;
        if (!Weiter(e)) return;
        Taste_Down = true;
        Zeile = 3;
        try
        {
            if (Lrest1.Count <= Zeile - 2 + Offset)     //nur in möglichen Zeilenreihenfolge weitergehen
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length); // select old text
                Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }
            Rest1 = Lrest1[(Zeile - 2) + Offset]; //Rest der letzten Zeile
            wurf1 = Sondertasten_einlesen(e);  //Komplette Textbox wird übernommen
            wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
            if (wurf1 == -1) return;
            Player1_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex) { OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!"); Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex); }
    }

    /// <summary>
    /// P1 row 4, with Zeile 4 and index 2 + Offset.
    /// </summary>
    private void textBox110_KeyDown(object sender, KeyEventArgs e)
    {
        TextBox TW = textBox110; TextBox TR = textBox111; TextBox TA = textBox109; TextBox TN1 = textBox209; TextBox TN2 = textBox212;
        if (!Weiter(e)) return;
        Taste_Down = true;
        Zeile = 4;
        try
        {
            if (Lrest1.Count <= Zeile - 2 + Offset)     //nur in möglichen Zeilenreihenfolge weitergehen
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length); // select old text
                Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }
            Rest1 = Lrest1[(Zeile - 2) + Offset]; //Rest der letzten Zeile
            wurf1 = Sondertasten_einlesen(e);  //Komplette Textbox wird übernommen
            wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
            if (wurf1 == -1) return;
            Player1_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex) { OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!"); Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex); }
    }

    /// <summary>
    /// P1 row 5, with Zeile 5 and index 3 + Offset.
    /// </summary>
    private void textBox113_KeyDown(object sender, KeyEventArgs e)
    {
        TextBox TW = textBox113; TextBox TR = textBox114; TextBox TA = textBox112; TextBox TN1 = textBox212; TextBox TN2 = textBox215;
        if (!Weiter(e)) return;
        Taste_Down = true;
        Zeile = 5;
        try
        {
            if (Lrest1.Count <= Zeile - 2 + Offset)     //nur in möglichen Zeilenreihenfolge weitergehen
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length); // select old text
                Logging_schreiben("Eingabe in falscher Zeile P1: " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }
            Rest1 = Lrest1[(Zeile - 2) + Offset]; //Rest der letzten Zeile
            wurf1 = Sondertasten_einlesen(e);  //Komplette Textbox wird übernommen
            wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
            if (wurf1 == -1) return;
            Player1_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex) { OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!"); Logging_schreiben("Exception Zeilenreihenfolge P1: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex); }
    }

    /// <summary>
    /// P1 row 6, the last handler of this kind for P1, with Zeile 6 and index 4 + Offset.
    /// </summary>
    private void textBox116_KeyDown(object sender, KeyEventArgs e)
    {
        TextBox TW = textBox116; TextBox TR = textBox117; TextBox TA = textBox115; TextBox TN1 = textBox215; TextBox TN2 = textBox215;
        if (!Weiter(e)) return;
        Taste_Down = true;
        Zeile = 6;
        try
        {
            if (Lrest1.Count <= Zeile - 2 + Offset)     //nur in möglichen Zeilenreihenfolge weitergehen
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length); // select old text
                Logging_schreiben("Eingabe in falscher Zeile P1: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }
            Rest1 = Lrest1[(Zeile - 2) + Offset]; //Rest der letzten Zeile
            wurf1 = Sondertasten_einlesen(e);  //Komplette Textbox wird übernommen
            wurf1 = Sondertasten_verarbeiten(TW, wurf1, Rest1);
            if (wurf1 == -1) return;
            Player1_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex) { OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch"); Logging_schreiben("Exception Zeilenreihenfolge P1: " + TW.Text + "/" + TW.Name + "\n" + ex); }
    } // end-of textbox_keyDown

    //------------------------------------------------------------------

    private void textBox203_KeyDown(object sender, KeyEventArgs e) //P2Z3
    {
        // P2 row 2, mirroring the P1 handler but with Lrest2, Rest2, wurf2 and Player2_bearbeiten.
        TextBox TW = textBox203; TextBox TR = textBox204; TextBox TA = textBox205; TextBox TN1 = textBox107; TextBox TN2 = textBox104;
        if (!Weiter(e)) return;                   //Falls im Change-Event
        Taste_Down = true;
        Zeile = 2;
        try
        {
            // P2 may enter row 2 only once Lrest2 holds the rest of the row before.
            if (Lrest2.Count <= Zeile - 2 + Offset)     //nur in möglichen Zeilenreihenfolge weitergehen
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length); // select old text
                Logging_schreiben("Eingabe in falscher Zeile P2: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }
            // Rest before this P2 turn, passed to the special-key processing.
            Rest2 = Lrest2[(Zeile - 2) + Offset];
            wurf2 = Sondertasten_einlesen(e);  //Komplette Textbox wird übernommen
            wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);
            if (wurf2 == -1) return;
            Player2_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex) { OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch"); Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex); }
    }

    /// <summary>
    /// P2 row 3, the same sequence with Zeile 3, so index 1 + Offset of Lrest2 must exist.
    /// </summary>
    private void textBox206_KeyDown(object sender, KeyEventArgs e)
    {
        TextBox TW = textBox206; TextBox TR = textBox207; TextBox TA = textBox208; TextBox TN1 = textBox110; TextBox TN2 = textBox107;
        if (!Weiter(e)) return;                   //Falls im Change-Event
        Taste_Down = true;
        Zeile = 3;
        try
        {
            if (Lrest2.Count <= Zeile - 2 + Offset)     //nur in möglichen Zeilenreihenfolge weitergehen
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length); // select old text
                Logging_schreiben("Eingabe in falscher Zeile P2: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }
            Rest2 = Lrest2[(Zeile - 2) + Offset];
            wurf2 = Sondertasten_einlesen(e);  //Komplette Textbox wird übernommen
            wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);
            if (wurf2 == -1) return;
            Player2_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex) { OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!"); Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex); }
    }
}
