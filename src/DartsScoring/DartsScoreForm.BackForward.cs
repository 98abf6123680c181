using System;
using System.Data.Common;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using System.Media;


namespace DartsScoring

{
    public partial class DartsScoreForm : Form, IMessageFilter


    {
        /// <summary>
        /// Steps back one entry. While either leg counter is not "0" and textBox101 and textBox200
        /// are both empty, it instead offers to restore the whole previous leg.
        /// </summary>
        private void button_back_sr()
        {
            int i;

            if (Spiel_aktiv) //Zeilen und Offset werden mit den werten aus Back_Button_Zeile und Back_button_offset überschrieben.
                             //Anzahl der berechnungen wird mit Back_Button_Index überschrieben.
            {
                // Stays true for the whole routine and is reset to false only at the end.
                Back_Button_Flag = true;
                bool legZurueck = false;
                if (textBoxLegP1.Text != "0" || textBoxLegP2.Text != "0") /// Wenn es ein Leg Rückgängig zustand in diesem Programm ist.
                {

                    if (textBox101.Text == "" && textBox200.Text == "") // nur wenn ein Leg Rückgängig Zustand vorhanden ist kann man den Dialog öffnen
                    {
                        YesNoButtonText("Willst du wirklich zum letzten Leg zurück?");    // quasie Messagebox
                        // MyDialog 2 means no answer yet. The loop spins until the dialog sets 1
                        // for yes or another value for no.
                        while (MyDialog == 2) { pause(300); }

                        if (MyDialog == 1) //wenn mit Ja geantwortet wird (Leg Rückgängig)
                        {
                            i = 1;
                            // ind runs 1, 3, 5, 7, 9, 11, so six rows are filled. Even array slots
                            // go to player 1 and odd slots to player 2. For example, ind 3 fills
                            // row index 1 from slots 2 and 3.
                            for (int ind = 1; ind <= 12; ind += 2)
                            {
                                tbListW1[i - 1].Text = Back_Button_Wurf[ind - 1];
                                tbListW2[i - 1].Text = Back_Button_Wurf[ind];
                                tbListR1[i - 1].Text = Back_Button_Rest[ind - 1];
                                tbListR2[i - 1].Text = Back_Button_Rest[ind];
                                tbListA1[i - 1].Text = Back_Button_Anzeige[ind - 1];
                                tbListA2[i - 1].Text = Back_Button_Anzeige[ind];
                                i++;
                            }

                            // Add appends, so the saved entries are added after whatever these
                            // lists already hold.
                            for (int ind = 0; ind < Back_Button_Lwurf1.Count; ind++)
                            { Lwurf1.Add(Back_Button_Lwurf1[ind]); }

                            for (int ind = 0; ind < Back_Button_Lwurf2.Count; ind++)
                            { Lwurf2.Add(Back_Button_Lwurf2[ind]); }

                            for (int ind = 0; ind < Back_Button_Lrest1.Count; ind++)
                            { Lrest1.Add(Back_Button_Lrest1[ind]); }

                            for (int ind = 0; ind < Back_Button_Lrest2.Count; ind++)
                            { Lrest2.Add(Back_Button_Lrest2[ind]); }

                            for (int ind = 0; ind < Back_Button_Lavg1.Count; ind++)
                            { Lavg1.Add(Back_Button_Lavg1[ind]); }

                            for (int ind = 0; ind < Back_Button_Lavg2.Count; ind++)
                            { Lavg2.Add(Back_Button_Lavg2[ind]); }

                            for (int ind = 0; ind < All_TB_List_Save.Count; ind++)
                            { All_TB_List.Add(All_TB_List_Save[ind]); }

                            rest3.Text = Back_Button_RP1;
                            rest2.Text = Back_Button_RP2;
                            // Convert.ToInt32 throws a FormatException if the saved text is not a
                            // number.
                            Rest1 = Convert.ToInt32(Back_Button_RP1);
                            Rest2 = Convert.ToInt32(Back_Button_RP2);
                            Zeile = Back_Button_Zeile;
                            Offset = Back_Button_Offset;
                            Starter = Back_Button_Starter;
                            Anzahl_Darts = Back_Button_Darts;
                            Anzahl_Legs = Back_Button_Legs;
                            textBoxAnzeigeLegs.Text = Convert.ToString(Anzahl_Legs);
                            Back_Button_Index = Back_Button_Index_Save;

                            // Only the winner of the last leg loses one won leg. Any value other
                            // than 1 is counted as player 2.
                            if (LastLegWinner == 1)
                            {
                                i = Convert.ToInt32(textBoxLegP1.Text);
                                i--;
                                textBoxLegP1.Text = Convert.ToString(i);
                                Gew_Legs1--;
                            }
                            else
                            {
                                i = Convert.ToInt32(textBoxLegP2.Text);
                                i--;
                                textBoxLegP2.Text = Convert.ToString(i);
                                Gew_Legs2--;
                            }

                            LastTextBox = LastTextBoxLastLeg;

                            Logging_schreiben("Leg Rückgängig bestätigt auf Leg Nr: " + Convert.ToString(Anzahl_Legs) + " Zeile:" + Convert.ToString(Zeile) + " Rest1:" + Convert.ToString(Rest1) + " Rest2:" + Convert.ToString(Rest2));
                        }
                        // Reset to 2 so the next dialog waits again.
                        MyDialog = 2;
                        Refresh();
                        // This is also set after a "no" answer, so declining skips the
                        // single-entry step back as well.
                        legZurueck = true;
                    }
                }

                if (!legZurueck)
                {
                    // An index past the end of the list is set back to 12.
                    if (Back_Button_List.Count - 1 < Back_Button_Index)  //fängt den Fehler ab, das index größer als die liste ist.
                    {
                        Back_Button_Index = 12;
                    }
                    // At index 0 nothing is stepped back, and focus stays on the current field.
                    if (Back_Button_Index > 0)
                    {
                        LastTextBox = Back_Button_List[Back_Button_Index - 1];
                        Back_Button_Index--;
                        button_back.BackColor = Color.Yellow;
                        pause(200);
                        button_back.BackColor = Color.LawnGreen;
                    }
                }

                // Focus and highlight are applied on every path, including after the leg dialog.
                LastTextBox.Focus();
                textBox_Backcolor_setzen(LastTextBox);
                Back_Button_Flag = false;
            }
        }

        /// <summary>
        /// Behandelt das Klickereignis für den Vorwärtsbutton, wenn das Spiel aktiv ist.
        /// </summary>
        /// <param name="sender">Das Objekt, das das Ereignis auslöst.</param>
        /// <param name="e">Die Ereignisargumente, die enthalten.</param>
        private void button_forward_Click(object sender, EventArgs e)
        {
            if (Spiel_aktiv)
            {
                button_forward_sr();
            }
        }

        /// <summary>
        /// Verarbeitet das Ereignis, wenn der Vorwärtsbutton geklickt wird, und schaltet die Fokussierung zwischen verschiedenen Textfeldern um.
        /// </summary>
		private void button_forward_sr()
        {
            // Advances only when the current field is in All_TB_List, is not the last one, and is
            // not empty.
            TextBox myTextBox = LastTextBox;

            // Den Index des aktuellen Textfelds in der Liste "All_TB_List" ermitteln
            int index = All_TB_List.IndexOf(myTextBox);

            // Überprüfen, ob das Textfeld in der Liste gefunden wurde und ob es einen nächsten Textfeld gibt
            if (index != -1 && index < All_TB_List.Count - 1)
            {
                // Überprüfen, ob das aktuelle Textfeld nicht leer ist
                if (myTextBox.Text != "")
                {
                    // Das nächste Textfeld als neues "LastTextBox" zuweisen
                    LastTextBox = All_TB_List[index + 1];

                    // Den Index "Back_Button_Index" erhöhen, um die Anzahl der Berechnungen zu verfolgen
                    Back_Button_Index++;
                }
            }

            // Den Hintergrund des Vorwärtsbuttons gelb färben
            button_forward.BackColor = Color.Yellow;

            // Eine Pause einlegen, um den Button kurzzeitig sichtbar gelb zu machen
            pause(200);

            // Den Hintergrund des Vorwärtsbuttons wieder grün färben
            button_forward.BackColor = Color.LawnGreen;

            // Den Fokus auf das neue "LastTextBox" setzen
            LastTextBox.Focus();
            // The button flashes yellow even when the field did not move.
            textBox_Backcolor_setzen(LastTextBox);
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
