/*
 * Handles undoing a finished leg and stepping back and forth through the darts form's score-entry
 * text boxes. The back routine takes one of two paths. If the leg counts are not both "0" and
 * textBox101 and textBox200 are empty, it asks a yes/no question and, on yes, restores the
 * previous leg from the Back_Button_* snapshot fields. Otherwise it moves LastTextBox one step
 * back through Back_Button_List. The forward routine moves LastTextBox to the next box in
 * All_TB_List, and both routines end by focusing and recoloring LastTextBox through
 * textBox_Backcolor_setzen.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System;
using System.Linq;

namespace DartScoring
{
    public partial class DartsScoreForm : Form, IMessageFilter
    {
        /// <summary>
        /// Does anything only while Spiel_aktiv is true, and holds Back_Button_Flag true until its
        /// last line.
        /// </summary>
        private void button_back_sr()
        {
            // i starts as a 1-based row counter for the restore loop and is later reused to hold a
            // decremented leg count.
            int i = 1;
            if (Spiel_aktiv)
            {
                Back_Button_Flag = true;
                // For example, legs 1:0 with both boxes empty asks about undoing the leg, while
                // legs 0:0 always takes the step-back path below.
                if (!(textBoxLegP1.Text == "0" && textBoxLegP2.Text == "0") && textBox101.Text == "" && textBox200.Text == "")
                {
                    YesNoButtonText("Willst du wirklich zum letzten Leg zurück?");
                    // MyDialog 2 means no answer yet, so this polls every 300 ms until it changes;
                    // only the value 1 is treated as yes.
                    while (MyDialog == 2)
                    {
                        pause(300);
                    }
                    if (MyDialog == 1)
                    {
                        // j takes the values 1, 3, 5, 7, 9 and 11, so six rows are filled, and
                        // each row gets snapshot entries j-1 and j; for example, j=3 and i=2 put
                        // entries 2 and 3 into row 1.
                        for (int j = 1; j <= 12; j += 2)
                        {
                            tbListW1[i - 1].Text = Back_Button_Wurf[j - 1];
                            tbListW2[i - 1].Text = Back_Button_Wurf[j];
                            tbListR1[i - 1].Text = Back_Button_Rest[j - 1];
                            tbListR2[i - 1].Text = Back_Button_Rest[j];
                            tbListA1[i - 1].Text = Back_Button_Anzeige[j - 1];
                            tbListA2[i - 1].Text = Back_Button_Anzeige[j];
                            i++;
                        }
                        // Snapshot entries are appended, so anything these lists already hold
                        // stays in front of them.
                        for (int k = 0; k < Back_Button_Lwurf1.Count; k++)
                        {
                            Lwurf1.Add(Back_Button_Lwurf1[k]);
                        }
                        for (int k = 0; k < Back_Button_Lwurf2.Count; k++)
                        {
                            Lwurf2.Add(Back_Button_Lwurf2[k]);
                        }
                        for (int k = 0; k < Back_Button_Lrest1.Count; k++)
                        {
                            Lrest1.Add(Back_Button_Lrest1[k]);
                        }
                        for (int k = 0; k < Back_Button_Lrest2.Count; k++)
                        {
                            Lrest2.Add(Back_Button_Lrest2[k]);
                        }
                        for (int k = 0; k < Back_Button_Lavg1.Count; k++)
                        {
                            Lavg1.Add(Back_Button_Lavg1[k]);
                        }
                        for (int k = 0; k < Back_Button_Lavg2.Count; k++)
                        {
                            Lavg2.Add(Back_Button_Lavg2[k]);
                        }
                        for (int k = 0; k < All_TB_List_Save.Count; k++)
                        {
                            All_TB_List.Add(All_TB_List_Save[k]);
                        }
                        rest3.Text = Back_Button_RP1;
                        rest2.Text = Back_Button_RP2;
                        // Convert.ToInt32 throws if the saved rest text is not a number.
                        Rest1 = Convert.ToInt32(Back_Button_RP1);
                        Rest2 = Convert.ToInt32(Back_Button_RP2);
                        Zeile = Back_Button_Zeile;
                        Offset = Back_Button_Offset;
                        Starter = Back_Button_Starter;
                        Anzahl_Darts = Back_Button_Darts;
                        Anzahl_Legs = Back_Button_Legs;
                        textBoxAnzeigeLegs.Text = Anzahl_Legs.ToString();
                        Back_Button_Index = Back_Button_Index_Save;
                        // Only a LastLegWinner of 1 takes the leg from player 1; any other value
                        // takes it from player 2, both on screen and in the win counter.
                        if (LastLegWinner == 1)
                        {
                            i = Convert.ToInt32(textBoxLegP1.Text);
                            i--;
                            textBoxLegP1.Text = i.ToString();
                            Gew_Legs1--;
                        }
                        else
                        {
                            i = Convert.ToInt32(textBoxLegP2.Text);
                            i--;
                            textBoxLegP2.Text = i.ToString();
                            Gew_Legs2--;
                        }
                        LastTextBox = LastTextBoxLastLeg;
                        Logging_schreiben("Leg Rückgängig bestätigt auf Leg Nr: " + Anzahl_Legs.ToString() + " Zeile:" + Zeile.ToString() + " Rest1:" + Rest1.ToString() + " Rest2:" + Rest2.ToString());
                    }
                    // Reset to 2 whatever the answer was, so the next question waits again.
                    MyDialog = 2;
                    Refresh();
                }
                else
                {
                    // An index past the last list position is set to 12; then, for example, index
                    // 3 selects list entry 2 and leaves the index at 2, and index 0 moves nothing.
                    if (Back_Button_List.Count() - 1 < Back_Button_Index)
                    {
                        Back_Button_Index = 12;
                    }
                    if (Back_Button_Index > 0)
                    {
                        LastTextBox = Back_Button_List[Back_Button_Index - 1];
                        Back_Button_Index--;
                        button_back.BackColor = Color.Yellow;
                        pause(200);
                        button_back.BackColor = Color.LawnGreen;
                    }
                }
                // Runs on both paths, including after a declined question.
                LastTextBox.Focus();
                textBox_Backcolor_setzen(LastTextBox);
                Back_Button_Flag = false;
            }
        }

        private void button_forward_Click(object sender, EventArgs e)
        {
            if (Spiel_aktiv)
            {
                button_forward_sr();
            }
        }

        /// <summary>
        /// Advances only if LastTextBox is in All_TB_List, is not its last box and holds text;
        /// otherwise the button just flashes. Back_Button_Index is raised so a later back step
        /// starts from the new box.
        /// </summary>
        private void button_forward_sr()
        {
            TextBox myTextBox = LastTextBox;
            int index = All_TB_List.IndexOf(myTextBox);
            if (index != -1 && index < All_TB_List.Count - 1 && myTextBox.Text != "")
            {
                LastTextBox = All_TB_List[index + 1];
                Back_Button_Index++;
            }
            button_forward.BackColor = Color.Yellow;
            pause(200);
            button_forward.BackColor = Color.LawnGreen;
            LastTextBox.Focus();
            textBox_Backcolor_setzen(LastTextBox);
        }

        /// <summary>
        /// Switching on makes both players computer players at level 1 and unchecks the other robot
        /// menu items; switching off leaves the levels and other items as they are.
        /// </summary>
        private void ToolStrip_robot_Mode2_slow_Click(object sender, EventArgs e)
        {
            if (!robotMode2SlowAktivToolStripMenuItem.Checked)
            {
                Comp1 = true;
                Comp2 = true;
                Level_P1 = 1;
                Level_P2 = 1;
                Robot_Mode = true;
                toolStripRobot.Checked = false;
                toolStripRobotM3.Checked = false;
                toolStripRobotM3slow.Checked = false;
                robotMode2SlowAktivToolStripMenuItem.Checked = true;
            }
            else
            {
                Comp1 = false;
                Comp2 = false;
                Robot_Mode = false;
                robotMode2SlowAktivToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, and the base class is always
            // called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
