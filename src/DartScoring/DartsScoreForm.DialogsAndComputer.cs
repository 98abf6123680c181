/*
 * Partial class of the WinForms darts score form that handles the rest of the score entry and the
 * form's dialogs. Key handlers for player 2's rows 4 to 6 check that the row's remainder exists in
 * Lrest2, read the throw through Sondertasten_einlesen and Sondertasten_verarbeiten, and pass the
 * boxes on to Player2_bearbeiten. Dialogs are overlay controls added to the form; yes/no questions
 * report through MyDialog (2 pending, 1 yes, 0 no), and callers poll it in a DoEvents loop. The
 * computer player picks a target from its remaining score, draws random throws from per-level
 * tables and feeds the total into the same Player1_bearbeiten and Player2_bearbeiten path as typed
 * input. Menu handlers switch robot levels, tournament mode and the board number.
 */
using System.Reflection;
namespace DartScoring;



public partial class DartsScoreForm : Form, IMessageFilter
{
    /// <summary>
    /// Handles a key in player 2's row-4 score box; rows 5 and 6 below follow the same steps and
    /// differ only in their boxes and row number.
    /// </summary>
    private void textBox209_KeyDown(object sender, KeyEventArgs e)
    {
        // TW is the box that got the key, so it is the one marked, selected and logged on error;
        // TR, TA, TN1 and TN2 are only handed on to Player2_bearbeiten.
        TextBox TW = textBox209;
        TextBox TR = textBox210;
        TextBox TA = textBox211;
        TextBox TN1 = textBox113;
        TextBox TN2 = textBox110;

        
        // When Weiter rejects the key, the handler returns before Taste_Down or Zeile are touched.
        if (!Weiter(e))
        {
            return;
        }

        // Taste_Down stays true until textBox_KeyUp clears it.
        Taste_Down = true;
        Zeile = 4;

        try
        {


            // Row 4 reads Lrest2[2 + Offset]; with Offset 0 the list needs at least three entries,
            // otherwise the entry is too early and the box turns OrangeRed with its text selected
            // for retyping.
            if (Lrest2.Count <= Zeile - 2 + Offset)
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length);// text selektieren
                Logging_schreiben("Eingabe in falscher Zeile P2: " + Start_Art + " " + TW.Text + " TW.Name:" + TW.Name);
                return;
            }

            // Safe to index here because the check above proved the entry exists.
            Rest2 = Lrest2[Zeile - 2 + Offset];




            // The key is turned into a throw value first, then checked against the remainder; -1
            // from the second step means nothing further should be booked.
            wurf2 = Sondertasten_einlesen(e);
            wurf2 = Sondertasten_verarbeiten(TW, wurf2, Rest2);

            if (wurf2 == -1)
            {
                return;
            }
            // TN1 and TN2 are P1's boxes of rows 5 and 4.
            Player2_bearbeiten(TW, TR, TA, TN1, TN2);
        }
        catch (Exception ex)
        {
            // Any exception raised while booking the row is shown as a row-order hint in the
            // overlay and logged with the start type and the box's text and name.
            OkayButtonText("\nBitte Zeilenreihenfolge einhalten! Ggf. Starter falsch");
            Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
        }
    }

    /// <summary>
    /// Same steps as row 4 with Zeile 5, so the remainder is Lrest2[3 + Offset] and the list needs
    /// at least four entries when Offset is 0.
    /// </summary>
    private void textBox212_KeyDown(object sender, KeyEventArgs e)
    {

        TextBox TW = textBox212;
        TextBox TR = textBox213;
        TextBox TA = textBox214;
        // P1's boxes of rows 6 and 5, going by the row numbering that TB_Click derives from box
        // names.
        TextBox TN1 = textBox116;
        TextBox TN2 = textBox113;

        if (!Weiter(e))
        {
            return;
        }
        Taste_Down = true;
        Zeile = 5;

        try
        {

            if (Lrest2.Count <= Zeile - 2 + Offset)
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length);// text selektieren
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
            OkayButtonText("Bitte Zeilenreihenfolge einhalten! Ggf. Starter falsch!");
            Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
        }
    }

    /// <summary>
    /// Same steps as row 4 with Zeile 6, so the remainder is Lrest2[4 + Offset].
    /// </summary>
    private void textBox215_KeyDown(object sender, KeyEventArgs e)
    {

        TextBox TW = textBox215;
        TextBox TR = textBox216;
        TextBox TA = textBox217;
        // Here TN1 and TN2 are both textBox116, P1's row-6 box.
        TextBox TN1 = textBox116;
        TextBox TN2 = textBox116;

        if (!Weiter(e))
        {
            return;
        }
        Taste_Down = true;
        Zeile = 6;

        try
        {
            if (Lrest2.Count <= Zeile - 2 + Offset)
            {
                TW.BackColor = Color.OrangeRed;
                TW.Select();
                TW.Select(0, TW.Text.Length);// text selektieren
                Logging_schreiben("Eingabe in falscher Zeile P2: " + TW.Text + " TW.Name:" + TW.Name);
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
            Logging_schreiben("Exception Zeilenreihenfolge P2: " + Start_Art + " " + TW.Text + "/" + TW.Name + "\n" + ex);
        }
    }


    private void textBox2_TextChanged(object sender, EventArgs e)
    {

    }



    /// <summary>
    /// Mouse click on a score box: while a row is set and the last row is not reached, it refuses
    /// clicks more than one row ahead of Zeile; otherwise it passes the box to
    /// textBox_Backcolor_setzen.
    /// </summary>
    private void TB_Click(object sender, MouseEventArgs e)
    {
        var tb = sender as TextBox;
        int zeiger;
        int zeile = 0;

        // Wenn in eine andere zeite geklickt wird, als erlaubt dann
        // ggf. bisherige TB zurücksetzen und Focus auf letzte TB legen

        if (Zeile < Zeile_Max && Zeile != 0)// Wenn die letzte zeile noch nicht da ist und die Zeile gesetzt ist
        {
            // The sender must be a TextBox whose name ends in three digits, e.g. "textBox110"
            // gives 110; other names make Convert.ToInt32 or the null sender throw.
            zeiger = Convert.ToInt32(tb.Name.Substring(tb.Name.Length - 3, 3));
            if (zeiger < 200)
            {
                // Player 1 boxes: 110 gives (9)/3+1 = 4 and 111 gives 10/3+1 = 4, so each three
                // consecutive numbers share a row; 100 gives -1/3 = 0 in integer division, hence
                // row 1.
                zeile = (zeiger - 101) / 3 + 1;

            }
            else
            {
                // Player 2 boxes: 209 gives 9/3+1 = 4 and 202 gives 2/3+1 = 1.
                zeile = (zeiger - 200) / 3 + 1;

            }


            // wenn der Klick in eine falsche Zeile erfolgt ist zählt die Aktion nicht
            if (zeile > Zeile + 1)
            {
                // With Zeile 3, a click in row 5 lands here, while a click in row 4 passes on.
                LastTextBox.Focus(); // den Focus zurück auf die letzte TB leten
                return;
            }
        }
        // Reached for allowed rows, and for every click when Zeile is 0 or has reached Zeile_Max.
        textBox_Backcolor_setzen(tb);
    }



    /// <summary>
    /// Asks for confirmation and restarts the application only on "Ja".
    /// </summary>
    private void MenuItemReset_Click(object sender, EventArgs e)
    {

        YesNoButtonText("Programm wirklich neu starten?");
        // YesNoButtonText has just set MyDialog to 2; DoEvents keeps the form processing messages
        // so the Ja/Nein click handlers can run and change it.
        while (MyDialog == 2)
        {
            Application.DoEvents();

            pause(400);
        }

        if (MyDialog == 1)
        {
            Application.Restart();
        }
        // Put back to the pending value after the answer is read.
        MyDialog = 2; // Nein

    }


    /// <summary>
    /// Shows the assembly version from the executing assembly's metadata together with the
    /// program's info text in the overlay.
    /// </summary>
    private void MenuItemInfo_Click(object sender, EventArgs e)
    {

        string versionsstring = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        OkayButtonText("valvinix Version" + versionsstring + "\nDiese Software wird kostenfrei als Freeware bereitgestellt. Private Nutzung und Weitergabe erlaubt. Nutzung auf eigene Gefahr.\n Optimiert für eine Bildschirmauflösung von 1920x1080 Pixel\nEntwickelt von Max Mustermann, Alle Rechte vorbehalten\nweb: dartscoring.example\nEmail: info@dartscoring.example");




    }
    /// <summary>
    /// Shows a message as a large yellow overlay button that closes on click or, with a computer
    /// player active, by the timer_TB tick.
    /// </summary>
    private void OkayButtonText(string temp)
    {

        // Messages containing "TURNIERMODUS" get 36 pt text, all others 24 pt.
        if (temp.Contains("TURNIERMODUS"))
        {
            ButtonOkay1.Font = new Font("Arial", 36, FontStyle.Bold);
        }
        else
        {
            ButtonOkay1.Font = new Font("Arial", 24, FontStyle.Bold);
        }
        ButtonOkay1.BackColor = Color.Yellow;
        ButtonOkay1.Text = temp + "\n<Schliessen mit Klick>";
        ButtonOkay1.Location = new Point(650, 240);

        // Count() counts characters, so a 41-character message gets the 680x500 size and a
        // 40-character one the 350x250 size.
        if (temp.Count() > 40)
        {
            ButtonOkay1.Size = new Size(680, 500);
        }
        else
        {
            ButtonOkay1.Size = new Size(350, 250);
        }
        // Removed first, so the button keeps a single subscription however often it is shown.
        ButtonOkay1.Click -= new EventHandler(ButtonOkay1_Click);
        ButtonOkay1.Click += new EventHandler(ButtonOkay1_Click);
        this.Controls.Add(ButtonOkay1);
        ButtonOkay1.BringToFront();
        OkayFlag = true;
        // timer_TB_Tick removes the overlay, so games involving the computer are not held up by a
        // message.
        if (Comp1 == true || Comp2 == true)
        {
            timer_TB.Enabled = true;
        }
        // Screen refresh
        this.Update();
    }

    /// <summary>
    /// Builds the yes/no overlay from three buttons: a question panel and the Ja and Nein buttons
    /// placed on top of it.
    /// </summary>
    private void YesNoButtonText(string temp)
    {



        ButtonYesNo.Font = new Font("Arial", 20, FontStyle.Bold);
        ButtonYesNo.BackColor = Color.Yellow;
        ButtonYesNo.Text = temp;
        ButtonYesNo.Location = new Point(550, 440);
        ButtonYesNo.Size = new Size(300, 190);
        this.Controls.Add(ButtonYesNo);

        ButtonYes.Font = new Font("Arial", 20, FontStyle.Bold);
        ButtonYes.BackColor = Color.YellowGreen;
        ButtonYes.Text = "Ja";
        ButtonYes.Location = new Point(580, 580);
        ButtonYes.Size = new Size(90, 40);
        // Each Click handler is removed before it is added, so showing the dialog repeatedly
        // leaves one subscription per button.
        ButtonYes.Click -= new EventHandler(ButtonYes_Click);
        ButtonYes.Click += new EventHandler(ButtonYes_Click);
        this.Controls.Add(ButtonYes);

        ButtonNo.Font = new Font("Arial", 20, FontStyle.Bold);
        ButtonNo.BackColor = Color.White;
        ButtonNo.Text = "Nein";
        ButtonNo.Location = new Point(720, 580);
        ButtonNo.Size = new Size(90, 40);
        ButtonNo.Click -= new EventHandler(ButtonNo_Click);
        ButtonNo.Click += new EventHandler(ButtonNo_Click);
        this.Controls.Add(ButtonNo);




        ButtonYes.Focus();

        // The panel spans x 550 to 850 and y 440 to 630 and contains both answer buttons at y 580,
        // so they are brought to the front after it to stay clickable.
        ButtonYesNo.BringToFront();
        ButtonYes.BringToFront();
        ButtonNo.BringToFront();

        YesNoFlag = true;
        // 2 marks the question as open; the caller's wait loop runs until a click handler sets 1
        // or 0.
        MyDialog = 2; // Nein
        // Screen refresh
        this.Update();
    }
    /// <summary>
    /// Ja answer: removes the three overlay controls, stores 1 for the waiting caller and returns
    /// focus to the last score box.
    /// </summary>
    private void ButtonYes_Click(object sender, EventArgs e)
    {
        this.Controls.Remove(ButtonYesNo);
        this.Controls.Remove(ButtonYes);
        this.Controls.Remove(ButtonNo);
        MyDialog = 1; // Ja
        YesNoFlag = false;

        LastTextBox.Focus(); // den Focus zurück auf die letzte TB leten
    }
    /// <summary>
    /// Nein answer: same clean-up as Ja but stores 0, which the callers treat as no.
    /// </summary>
    private void ButtonNo_Click(object sender, EventArgs e)
    {
        this.Controls.Remove(ButtonYesNo);
        this.Controls.Remove(ButtonYes);
        this.Controls.Remove(ButtonNo);
        MyDialog = 0;
        YesNoFlag = false;

        LastTextBox.Focus(); // den Focus zurück auf die letzte TB leten
    }



    /// <summary>
    /// Click handler that OkayButtonText attaches; it removes the overlay and clears OkayFlag.
    /// </summary>
    private void ButtonOkay1_Click(object sender, EventArgs e)
    {
        this.Controls.Remove(ButtonOkay1);
        OkayFlag = false;
        // Closing the overlay also answers a pending wait loop with 1, unless a yes/no question
        // is open: that one waits for its own answer.
        if (!YesNoFlag) MyDialog = 1;
    }

    /// <summary>
    /// Attached to ListBox1.Click, so a click anywhere in the shown list closes it.
    /// </summary>
    private void ButtonLetztesSpiel_Click(object sender, EventArgs e)
    {

        this.Controls.Remove(ListBox1);
    }

    /// <summary>
    /// Shows the last game from a fixed file path.
    /// </summary>
    private void MenueItemLetztes_Spiel_Click(object sender, EventArgs e)
    {
        MenueItemLetztes_Spiel_anzeigen(@"c:\temp\letztes_Spiel.txt");

    }


    /// <summary>
    /// Fills ListBox1 with the file's lines followed by an empty line and a closing hint, then
    /// shows it as an overlay.
    /// </summary>
    private void MenueItemLetztes_Spiel_anzeigen(string dateiname)
    {
        try
        {
            ListBox1.Font = new Font("Arial", 20, FontStyle.Bold);
            ListBox1.BackColor = Color.Yellow;

            string zeile;
            // FileMode.Open throws when the file does not exist; the catch below then reports it
            // in the message overlay instead.
            StreamReader Datei = new StreamReader(new FileStream(dateiname, FileMode.Open)); // Datei öffnen

            ListBox1.Items.Clear();
            // Datei zeilenweise lesen
            while (Datei.Peek() >= 0) // bis zum Ende der Datei
            {
                zeile = Datei.ReadLine(); // Zeile einlesen
                ListBox1.Items.Add(zeile);
            }
            zeile = "\n";
            ListBox1.Items.Add(zeile);
            zeile = "<Schliessen mit Klick>";
            ListBox1.Items.Add(zeile);

            ListBox1.Location = new Point(550, 340);
            ListBox1.Size = new Size(600, 600);
            // Removed before added so repeated display keeps one Click subscription.
            ListBox1.Click -= new EventHandler(ButtonLetztesSpiel_Click);
            ListBox1.Click += new EventHandler(ButtonLetztesSpiel_Click);
            this.Controls.Add(ListBox1);
            ListBox1.BringToFront();
            // Screen refresh
            this.Update();
            Datei.Close(); // Datei schliessen
        }
        catch (Exception exc)
        {
            // The exception's full text is placed in the message, so it always exceeds 40
            // characters and gets the large overlay size.
            OkayButtonText(exc + "\nDatei lesen nicht erfolgreich");
        }

    }

    /// <summary>
    /// Hides the last-game list and returns focus to the last score box.
    /// </summary>
    private void MenuItemDateiAnzeigeAus(object sender, EventArgs e)
    {

        this.Controls.Remove(ListBox1);

        LastTextBox.Focus(); // den Focus zurück auf die letzte TB leten
    }


    /// <summary>
    /// Same confirm-and-wait pattern as the restart item, ending the application on "Ja".
    /// </summary>
    private void MenuItemEnde_Click(object sender, EventArgs e)
    {

        YesNoButtonText("Programm wirklich beenden?");

        // warten bis Button gedrückt wird
        while (MyDialog == 2)
        {
            Application.DoEvents();
            pause(400);
        }

        if (MyDialog == 1)
        {
            Application.Exit();
        }
        MyDialog = 2; // Nein
    }

    private void computer(int cp, TextBox TBcpW)
    {
        TextBox TB;
        TextBox TBA;
        TextBox TBB;
        TextBox TBcp;

        if (cp == 1)
        {

            // Player 1 is the computer: the box name picks the row, the computer's own boxes, and
            // player 2's boxes of the same row (TBcp) and the next row (TBcpW).
            switch (TBcpW.Name)
            {
                case "textBox101":

                    TB = textBox101;
                    TBA = textBox102;
                    TBB = textBox100;

                    TBcp = textBox200;
                    TBcpW = textBox203;
                    // Row 1 has no stored remainder yet, so the start value is read from the combo
                    // box; a non-numeric text makes Convert.ToInt32 throw.
                    Rest1 = Convert.ToInt32(comboBox_501.Text); // vergleichsweise 501

                    Zeile = 1;
                    wurf1 = Comp_Zahl_finden(Rest1, 1);
                    Comp_Zahl_anzeigen(wurf1, TB);
                    // The computer's score is written into TB first, so Player1_bearbeiten books
                    // it as if it had been typed.
                    Player1_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;


                case "textBox104":

                    TB = textBox104;
                    TBA = textBox105;
                    TBB = textBox103;

                    TBcp = textBox203;
                    TBcpW = textBox206;
                    Zeile = 2;
                    // Rows 2 to 6 take the remainder from Lrest1[Zeile - 2 + Offset], e.g. row 2
                    // with Offset 0 reads Lrest1[0].
                    Rest1 = Lrest1[Zeile - 2 + Offset];
                    wurf1 = Comp_Zahl_finden(Rest1, 1);
                    Comp_Zahl_anzeigen(wurf1, TB);
                    Player1_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox107":

                    TB = textBox107;
                    TBA = textBox108;
                    TBB = textBox106;

                    TBcp = textBox206;
                    TBcpW = textBox209;
                    Zeile = 3;
                    Rest1 = Lrest1[Zeile - 2 + Offset];

                    wurf1 = Comp_Zahl_finden(Rest1, 1);
                    Comp_Zahl_anzeigen(wurf1, TB);
                    Player1_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox110":
                    TB = textBox110;
                    TBA = textBox111;
                    TBB = textBox109;

                    TBcp = textBox209;
                    TBcpW = textBox212;
                    Zeile = 4;
                    Rest1 = Lrest1[Zeile - 2 + Offset];
                    wurf1 = Comp_Zahl_finden(Rest1, 1);
                    Comp_Zahl_anzeigen(wurf1, TB);
                    Player1_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox113":

                    TB = textBox113;
                    TBA = textBox114;
                    TBB = textBox112;

                    TBcp = textBox212;
                    TBcpW = textBox215;
                    Zeile = 5;
                    Rest1 = Lrest1[Zeile - 2 + Offset];
                    wurf1 = Comp_Zahl_finden(Rest1, 1);
                    Comp_Zahl_anzeigen(wurf1, TB);
                    Player1_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox116":

                    TB = textBox116;
                    TBA = textBox117;
                    TBB = textBox115;

                    TBcp = textBox215;
                    // In row 6 both player 2 boxes are textBox215.
                    TBcpW = textBox215;
                    Zeile = 6;
                    Rest1 = Lrest1[Zeile - 2 + Offset];
                    wurf1 = Comp_Zahl_finden(Rest1, 1);
                    Comp_Zahl_anzeigen(wurf1, TB);
                    Player1_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

            }
        }
        else
        {  // Spieler 2 Computer


            // Player 2 is the computer; here TBcp is player 1's next-row box and TBcpW its
            // same-row box, the reverse of the player 1 branch, e.g. textBox203 gives textBox107
            // and textBox104.
            switch (TBcpW.Name)
            {
                case "textBox200":

                    TB = textBox200;
                    TBA = textBox201;
                    TBB = textBox202;

                    TBcp = textBox104;
                    TBcpW = textBox101;

                    Zeile = 1;

                    Rest2 = Convert.ToInt32(comboBox_501.Text); // vergleichsweise 501
                    wurf2 = Comp_Zahl_finden(Rest2, 2);
                    Comp_Zahl_anzeigen(wurf2, TB);
                    Player2_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;


                case "textBox203":

                    TB = textBox203;
                    TBA = textBox204;
                    TBB = textBox205;

                    TBcp = textBox107;
                    TBcpW = textBox104;
                    Zeile = 2;
                    Rest2 = Lrest2[Zeile - 2 + Offset];
                    wurf2 = Comp_Zahl_finden(Rest2, 2);
                    Comp_Zahl_anzeigen(wurf2, TB);
                    Player2_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox206":

                    TB = textBox206;
                    TBA = textBox207;
                    TBB = textBox208;

                    TBcp = textBox110;
                    TBcpW = textBox107;
                    Zeile = 3;
                    Rest2 = Lrest2[Zeile - 2 + Offset];
                    wurf2 = Comp_Zahl_finden(Rest2, 2);
                    Comp_Zahl_anzeigen(wurf2, TB);
                    Player2_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox209":
                    TB = textBox209;
                    TBA = textBox210;
                    TBB = textBox211;

                    TBcp = textBox113;
                    TBcpW = textBox110;
                    Zeile = 4;
                    Rest2 = Lrest2[Zeile - 2 + Offset];
                    wurf2 = Comp_Zahl_finden(Rest2, 2);
                    Comp_Zahl_anzeigen(wurf2, TB);
                    Player2_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox212":

                    TB = textBox212;
                    TBA = textBox213;
                    TBB = textBox214;

                    TBcp = textBox116;
                    TBcpW = textBox113;
                    Zeile = 5;
                    Rest2 = Lrest2[Zeile - 2 + Offset];
                    wurf2 = Comp_Zahl_finden(Rest2, 2);
                    Comp_Zahl_anzeigen(wurf2, TB);
                    Player2_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

                case "textBox215":

                    TB = textBox215;
                    TBA = textBox216;
                    TBB = textBox217;

                    TBcp = textBox116;
                    TBcpW = textBox116;

                    Zeile = 6;
                    Rest2 = Lrest2[Zeile - 2 + Offset];
                    wurf2 = Comp_Zahl_finden(Rest2, 2);
                    Comp_Zahl_anzeigen(wurf2, TB);
                    Player2_bearbeiten(TB, TBA, TBB, TBcp, TBcpW);
                    break;

            }

        }
    }


    /// <summary>
    /// Simulates up to three darts for player p from the remainder rest and returns the points
    /// scored, 0 on a bust or on a finish not made with a double; each dart is also written to the
    /// CO box.
    /// </summary>
    private int Comp_Zahl_finden(int rest, int p)
    {
        int anz;
        int zahl;
        int sum = 0;
        int score = 0;
        // zahl keeps the starting remainder, since rest is reduced after every dart.
        zahl = rest;

        pause(750); // Simulation Weg von der Scheibe
        // bis zu 3 Dart durchführen

        for (anz = 1; anz < 4; anz++)
        {

            // berecgne Zufallszahl für T20,20,19
            if (rest >= 120)
            {
                // Above 119 every dart uses target value 20.
                score = RandomThrowValue(20, p);
            }
            else
            if (rest > 79)
            {
                // rest gerade? dann checkout zum schuss auf D20

                if (istGerade(rest) == true)
                {
                    // From 80 to 119 the target is 20 or 19, chosen by istGerade on the current
                    // remainder.
                    score = RandomThrowValue(20, p);
                }
                else
                {
                    score = RandomThrowValue(19, p);
                }

            }
            else
            if (rest > 40)
            {
                if (istGerade(rest) == true)
                {
                    // From 41 to 79 the target is 12 or 11, again chosen by istGerade.
                    score = RandomThrowValue(12, p);
                }
                else
                {
                    score = RandomThrowValue(11, p);
                }
            }
            else
                if (rest <= 40)
            {
                if (istGerade(rest) == true)
                {
                    // At 40 or below an istGerade remainder throws at the double of half of it,
                    // e.g. 32 uses Doppel_Zufallszahl(16, p).
                    score = Doppel_Zufallszahl(rest / 2, p);
                }
                else
                {
                    if (rest > 5)
                    {
                        // Other remainders use target 3 above 5 and target 1 up to 5.
                        score = RandomThrowValue(3, p);
                    }
                    else
                    {
                        score = RandomThrowValue(1, p);
                    }
                }
            }

            // je nach Wurf anzeigen
            if (p == 1)
            {
                // The first dart clears the CO box; later darts append to it.
                if (anz == 1)
                {
                    textBoxCO1.Text = "";
                }
                if (Doppeltreffer == true)
                {
                    // A double worth 40 is shown as " D20", followed by an extra pause.
                    textBoxCO1.Text = textBoxCO1.Text + " D" + (score / 2).ToString();
                    pause(1000);
                }
                else
                 if ((Trippeltreffer == true) && (score > 0))
                {
                    // A triple worth 57 is shown as " T19"; a triple of 0 is shown as a plain
                    // number.
                    textBoxCO1.Text = textBoxCO1.Text + " T" + (score / 3).ToString();
                }
                else
                {
                    textBoxCO1.Text = textBoxCO1.Text + " " + score.ToString();
                }
                this.Refresh();

            }

            if (p == 2)
            {
                if (anz == 1)
                {
                    textBoxCO2.Text = "";
                }
                if (Doppeltreffer == true)
                {
                    textBoxCO2.Text = textBoxCO2.Text + " D" + (score / 2).ToString();
                    pause(1000);
                }
                else
                 if ((Trippeltreffer == true) && (score > 0))
                {
                    textBoxCO2.Text = textBoxCO2.Text + " T" + (score / 3).ToString();
                }
                else
                {
                    textBoxCO2.Text = textBoxCO2.Text + " " + score.ToString();
                }
                this.Refresh();
            }

            // bust?
            if (((rest - score) == 1) || ((rest - score) < 0))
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

                // A dart that leaves 1 or goes below 0 busts the whole visit, e.g. rest 32 and
                // score 40 gives -8, rest 3 and score 2 leaves 1.
                return 0;
            }

            // Updated only after the bust check, so a bust never changes the remainder.
            rest = rest - score;
            sum = sum + score;

            // Reaching 0 with a dart that set no double flag counts as no score.
            if ((zahl - sum == 0) && (Doppeltreffer == false))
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

            if ((zahl - sum == 0) && (Doppeltreffer == true))
            {
                // Doppeltreffer reflects the current dart, so a double finish records in
                // Anzahl_Darts how many darts were needed, e.g. 2 when the second dart checks out.
                Anzahl_Darts = anz;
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
                return sum; // Check with double-out
            }

        }
        // Only the slow robot modes add this long pause after three darts.
        if ((toolStripRobotM3slow.Checked == true) || (robotMode2SlowAktivToolStripMenuItem.Checked == true))
        {
            pause(7000);
        }
           
        

        // After three darts without bust or finish the total of all three is returned.
        return sum;
    }


    /// <summary>
    /// Writes the throw into the score box for the booking step that follows.
    /// </summary>
    private void Comp_Zahl_anzeigen(int w, TextBox TW)
    {

        TW.Text = w.ToString();
    }

    /// <summary>
    /// Returns one dart's points for target Ziel, using player p's level: a random table entry
    /// times a random multiplier, and sets the double and triple flags from that multiplier.
    /// </summary>
    private int RandomThrowValue(int Ziel, int p)
    {
        int Zufall;
        int WSD;
        int Level;
        int Zufalls_range;
        int point;

        if (p == 1)
        {
            Level = Level_P1;
        }
        else
        {
            Level = Level_P2;

        }
        // Both flags are cleared on every dart so they describe only this throw.
        Doppeltreffer = false;
        Trippeltreffer = false;
        Zufalls_range = 10;

        // Next(10) returns 0 to 9, so both tables need at least ten columns per level.
        Zufall = r.Next(Zufalls_range);

        WSD = r.Next(Zufalls_range);

        // For Ziel 20 the base index into ArrayT is 60, shifted by the level-dependent entry of
        // ArraySWA.
        point = ArrayT[ArraySWA[Level, Zufall] + Ziel * 3] * ArrayWSDT[Level, WSD];
        if (ArrayWSDT[Level, WSD] == 2)
        {
            Doppeltreffer = true;
        }

        if (ArrayWSDT[Level, WSD] == 3)
        {
            Trippeltreffer = true;
        }
        return point;
    }

    /// <summary>
    /// Returns one dart at double target Ziel for player p: the ArrayT entry at Ziel*3 times a
    /// level-dependent factor from ArraySDT; Trippeltreffer is always false here.
    /// </summary>
    private int Doppel_Zufallszahl(int Ziel, int p)
    {
        int Zufall;
        int Level;
        int Zufalls_range;

        Trippeltreffer = false;

        if (p == 1)
        {
            Level = Level_P1;
        }
        else
        {
            Level = Level_P2;
        }
        Doppeltreffer = false;

        Zufalls_range = 10;
        Zufall = r.Next(Zufalls_range);


        // For Ziel 16 the entry ArrayT[48] is used, multiplied by the drawn factor.
        int point = ArrayT[Ziel * 3] * ArraySDT[Level, Zufall];


        if (ArraySDT[Level, Zufall] == 2)
        {
            // Only a factor of 2 counts as a double, which Comp_Zahl_finden requires for a finish.
            Doppeltreffer = true;
        }
        return point;
    }


    /// <summary>
    /// Closes the message overlay automatically while a computer player is active.
    /// </summary>
    private void timer_TB_Tick(object sender, EventArgs e)
    {
        if (Comp1 == true || Comp2 == true)
        {
            this.Controls.Remove(ButtonOkay1);
            // Turning the timer off makes each OkayButtonText call produce one automatic close.
            timer_TB.Enabled = false;
            OkayFlag = false;

            // Acts like a click on the overlay; an open yes/no question stays unanswered.
            if (!YesNoFlag) MyDialog = 1;
        }
    }
    /// <summary>
    /// Key handler of the sets box; Enter leaves the box, all other keys are passed to
    /// Zahlenwerte_prüfen.
    /// </summary>
    private void textBoxSets_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)//checken tut in diesem fall nicht was also auf enter gehen
        {
            LastTextBox.Focus(); // den Focus zurück auf die letzte TB leten
        }
        else
        {
            Zahlenwerte_prüfen(e);

        }
    }

    /// <summary>
    /// Clears the flag that the KeyDown handlers set once Weiter accepted a key.
    /// </summary>
    private void textBox_KeyUp(object sender, KeyEventArgs e)
    {
        Taste_Down = false;
    }

    /// <summary>
    /// Takes the last character of the clicked menu item's name as the board number, e.g. a name
    /// ending in "3" shows "3"; the sender must be a ToolStripMenuItem.
    /// </summary>
    private void Board_Nr_Setzen_Click(object sender, EventArgs e)
    {
        string boardno;

        boardno = (sender as ToolStripMenuItem).Name;
        boardno = boardno.Substring(boardno.Length - 1, 1);
        textBoxBoardNr.Text = boardno;




    }

    /// <summary>
    /// A click on the form hides the last-game list and the message overlay and returns focus to
    /// the last score box.
    /// </summary>
    private void Hauptfenster_Click(object sender, EventArgs e)
    {
        this.Controls.Remove(ListBox1); // Letztes Spiel aus
        this.Controls.Remove(ButtonOkay1); // Info-Fenster aus

        LastTextBox.Focus(); // den Focus zurück auf die letzte TB leten
    }


    /// <summary>
    /// Toggles robot mode: both players become computers at level 4 and the other robot items are
    /// unchecked; a second click turns both computers off.
    /// </summary>
    private void ToolStripRobot_Click(object sender, EventArgs e)
    {
        if (toolStripRobot.Checked == false)
        {
            Comp1 = true;
            Comp2 = true;
            Level_P1 = 4;
            Level_P2 = 4;
            Robot_Mode = true;
            toolStripRobot.Checked = true;
            toolStripRobotM3.Checked = false;
            toolStripRobotM3slow.Checked = false;
            robotMode2SlowAktivToolStripMenuItem.Checked = false;


        }
        else
        {
            Comp1 = false;
            Comp2 = false;
            Robot_Mode = false;
            toolStripRobot.Checked = false;
        }
    }


    private void ToolStripRobotM3_Click(object sender, EventArgs e)
    {
        if (toolStripRobotM3.Checked == false)
        {
            Comp1 = true;
            Comp2 = true;
            // Same toggle as ToolStripRobot_Click but with level 2 for both players.
            Level_P1 = 2;
            Level_P2 = 2;
            Robot_Mode = true;
            toolStripRobot.Checked = false;
            toolStripRobotM3slow.Checked = false;
            robotMode2SlowAktivToolStripMenuItem.Checked = false;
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

    /// <summary>
    /// Like ToolStripRobotM3_Click, also at level 2, but this item's check mark makes
    /// Comp_Zahl_finden pause after each three-dart visit.
    /// </summary>
    private void ToolStrip_robot_Mode3_slow_Click(object sender, EventArgs e)
    {
        if (toolStripRobotM3slow.Checked == false)
        {
           

            Comp1 = true;
            Comp2 = true;
            Level_P1 = 2;
            Level_P2 = 2;
            Robot_Mode = true;
            toolStripRobot.Checked = false;
            toolStripRobotM3.Checked = false;
            robotMode2SlowAktivToolStripMenuItem.Checked = false;

            toolStripRobotM3slow.Checked = true;
            
        }
        else
        {
            Comp1 = false;
            Comp2 = false;
            Robot_Mode = false;
            toolStripRobotM3slow.Checked = false;
        }
    }

    private void Timer_robo_Tick(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Changes the tournament mode only between games; while Spiel_aktiv is true the click has no
    /// effect.
    /// </summary>
    private void Turniermodus_aus(object sender, EventArgs e)
    {
        if (Spiel_aktiv == false)
        {
            Turniermodus = false;

            TurniermodusAus.Checked = false;
            TurniermodusEin.Checked = false;
            StatusLabel.Text = "Spiel beendet - Neues Spiel mit START oder F1";
        }

    }

    /// <summary>
    /// Switches tournament mode on under the same between-games condition and shows the waiting
    /// status.
    /// </summary>
    private void Turniermodus_ein(object sender, EventArgs e)
    {
        if (Spiel_aktiv == false)
        {
            Turniermodus = true;

            TurniermodusEin.Checked = true;
            StatusLabel.Text = "TURNIERMODUS - Warten auf nächstes Spiel";
        }
    }

    /// <summary>
    /// Puts the focus back on the last score box.
    /// </summary>
    private void Return_to_Last_Click(object sender, EventArgs e)
    {

        LastTextBox.Focus(); // den Focus zurück auf die letzte TB leten
    }

    /// <summary>
    /// Delegates to button_back_sr.
    /// </summary>
    private void button_back_Click(object sender, EventArgs e)
    {
        button_back_sr();
    }


}
