/*
 * Runs the main scoring form of a darts program: the constructor stops a second running instance,
 * builds the controls, groups the score-grid text boxes into per-player lists and loads saved
 * settings. The form also registers itself as an application message filter, so PreFilterMessage
 * sees every key-down before any control does and turns Enter, F1, the arrow keys and Ctrl
 * shortcuts into game actions. Yes/No questions are answered through the shared MyDialog field,
 * which waiting loops poll while pumping messages. Konfig_Speichern_Click and iniEinlesen write
 * and read the same fixed-order ini layout. AnimateValue and Timer_Tick count a button's text from
 * one number to another over 400 ms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace DartScoring
{
    public partial class DartsScoreForm : Form, IMessageFilter
    {
        private TextBox textBoxBoard;

        private TextBox textBoxBoardNr;

        private TextBox textBoxBof;

        private TextBox textBoxP2;

        private TextBox textBoxP1;

        private TextBox textBoxSchreiberName;

        private Button buttonStart;

        private TextBox textBoxSchreiber;

        private TextBox textBoxAnzeigeLegs;

        private TextBox textBoxSet;
        private TextBox textBoxStand;

        private TextBox textBoxLegP2;

        private TextBox textBoxLegP1;

        private TextBox textBoxWurf1;

        private TextBox textBoxRest1;

        private TextBox textBoxDarts;
        private TextBox textBoxRest2;

        private TextBox textBoxW2;

        private TextBox textBoxAVG2;

        private TextBox textBoxAVG1;

        private TextBox textBoxST1;

        private TextBox textBoxST2;

        private Button rest2;

        private TextBox textBox100;

        private TextBox textBox202;

        private TextBox textBox201;

        private TextBox textBox200;
        private TextBox textBox19;

        private TextBox textBox102;

        private TextBox textBox101;

        private TextBox textBox103;

        private TextBox textBox205;

        private TextBox textBox204;

        private TextBox textBox203;
        private TextBox textBox26;

        private TextBox textBox105;

        private TextBox textBox104;

        private TextBox textBox106;

        private TextBox textBox208;

        private TextBox textBox207;

        private TextBox textBox206;
        private TextBox textBox33;

        private TextBox textBox108;

        private TextBox textBox107;

        private TextBox textBox109;

        private TextBox textBox211;

        private TextBox textBox210;

        private TextBox textBox209;
        private TextBox textBox40;

        private TextBox textBox111;

        private TextBox textBox110;

        private TextBox textBox112;

        private TextBox textBox214;

        private TextBox textBox213;

        private TextBox textBox212;
        private TextBox textBox47;

        private TextBox textBox114;

        private TextBox textBox113;

        private TextBox textBox115;

        private TextBox textBox217;

        private TextBox textBox216;

        private TextBox textBox215;
        private TextBox textBox54;

        private TextBox textBox117;

        private TextBox textBox116;
        private Label StatusLabel;
        private TextBox textBoxSets;

        private TextBox textBoxSetP1;

        private TextBox textBox2;

        private TextBox textBoxSetP2;
        private TextBox textBoxStandSets;

        private Button rest3;

        private ListBox listBoxStP1;

        private ListBox listBoxStP2;

        /// <summary>
        /// Created here rather than by the designer; Ctrl+C and Ctrl+A take it, ButtonOkay1 and
        /// InputTextBox1 off the form.
        /// </summary>
        private ListBox ListBox1 = new ListBox();

        private bool MyModalResult;

        private Button ButtonOkay1 = new Button();

        private TextBox InputTextBox1 = new TextBox();
        private Timer timer1;
        private Timer timer_pause;

        private Button ButtonYesNo = new Button();

        private Button ButtonYes = new Button();

        private Button ButtonNo = new Button();

        /// <summary>
        /// Tri-state answer to a Yes/No question: 2 means no answer yet, 1 is set when Enter is
        /// pressed with ButtonYes focused, and 0 when ButtonNo is focused. Each waiting loop in
        /// PreFilterMessage spins while the value is 2 and sets it back to 2 afterwards, so the
        /// next question starts unanswered.
        /// </summary>
        private int MyDialog = 2;

        private string Back_Button_RP1;

        private string Back_Button_RP2;

        private int Back_Button_Index;

        private bool Back_Button_Flag;

        private List<int> Lwurf1 = new List<int>();

        private List<int> Lwurf2 = new List<int>();

        private List<int> Lrest1 = new List<int>();

        private List<int> Lrest2 = new List<int>();

        private List<int> Back_Button_Lwurf1 = new List<int>();

        private List<int> Back_Button_Lwurf2 = new List<int>();

        private List<int> Back_Button_Lrest1 = new List<int>();

        private List<int> Back_Button_Lrest2 = new List<int>();

        private List<double> LLD1 = new List<double>();

        private List<double> LLD2 = new List<double>();

        private List<double> Lavg1 = new List<double>();

        private List<double> Lavg2 = new List<double>();

        private List<double> Back_Button_Lavg1 = new List<double>();

        private List<double> Back_Button_Lavg2 = new List<double>();

        private List<TextBox> All_TB_List = new List<TextBox>();

        private List<TextBox> All_TB_List_Save = new List<TextBox>();

        private List<TextBox> Back_Button_List = new List<TextBox>();

        /// <summary>
        /// Starts as textBox101. After a Yes/No answer, focus goes back to this box. Ctrl+W
        /// compares it with textBox101 and textBox200 to pick between P2_ST_Go and P1_ST_Go.
        /// </summary>
        private TextBox LastTextBox;

        private TextBox LastTextBoxLastLeg;

        private int LastLegWinner = 0;

        private int Starter = 1;

        private int Back_Button_Starter;

        /// <summary>
        /// Filled by the constructor with six boxes per list. Index i in tbListA1, tbListW1 and
        /// tbListR1 (and in the player 2 lists) addresses the same grid row.
        /// </summary>
        private List<TextBox> tbListW1 = new List<TextBox>();

        private List<TextBox> tbListW2 = new List<TextBox>();

        private List<TextBox> tbListR1 = new List<TextBox>();

        private List<TextBox> tbListR2 = new List<TextBox>();

        private List<TextBox> tbListA1 = new List<TextBox>();

        private List<TextBox> tbListA2 = new List<TextBox>();

        /// <summary>
        /// Holds textBox19 through textBox54 in steps of 7, six boxes in all.
        /// </summary>
        private List<TextBox> tbListAD = new List<TextBox>();

        private int index1;

        private int index2;

        private bool Comp1;

        private bool Comp2;

        /// <summary>
        /// Equals the six entries the constructor adds to each tbList.
        /// </summary>
        private const int Zeile_Max = 6;

        private int Zeile;

        private int Offset;

        private int Back_Button_Zeile;

        private int Back_Button_Offset;

        private int Back_Button_Index_Save;

        private int F10_12 = 0;

        private int wurf1;

        private int wurf2;

        private int Anzahl_Darts;

        private int Back_Button_Darts;

        private int Anzahl_Legs = 1;

        private int Anzahl_Sets = 1;

        private int Back_Button_Legs;

        private int Gew_Legs1;

        private int Gew_Legs2;

        private int Gew_Sets1;

        private int Gew_Sets2;

        private string InputString1;

        private double AVG1;

        private double AVG2;

        private int Rest1;

        private int Rest2;

        private bool Spiel_aktiv;

        /// <summary>
        /// Defaults to "other". PreFilterMessage overwrites it with "ENTER", "F1 verteilt", "F1" or
        /// "STRG N" just before starting a game, so it records which key started the game.
        /// </summary>
        private string Start_Art = "other";

        private bool P2_ST;

        private bool P1_ST = true;

        private bool Taste_Down;

        private bool P1_Aktiv;

        private bool P2_Aktiv;

        private int Level_P1 = 2;

        private int Level_P2 = 2;

        private DateTime iniFileCreate;

        /// <summary>
        /// Settings file read by iniEinlesen at construction and rewritten by
        /// Konfig_Speichern_Click. The constructor creates its folder if that folder is missing.
        /// </summary>
        private string Ini = "C:\\temp\\.valvinix.ini";
        /// <summary>
        /// Drives only the number animation through Timer_Tick. It is separate from the designer
        /// timers timer1, timer_pause and timer_TB.
        /// </summary>
        private readonly Timer timer = new Timer();
        /// <summary>
        /// Measures real time since AnimateValue started. Progress therefore follows the clock, and
        /// late or skipped ticks do not stretch the 400 ms run.
        /// </summary>
        private readonly Stopwatch stopwatch = new Stopwatch();

        private int startValue;

        private int targetValue;

        private const int duration = 400;

        /// <summary>
        /// Only one button animates at a time; a new AnimateValue call takes the animation over for
        /// its own button.
        /// </summary>
        private Button animatedButton;

        private readonly Random r = new Random();

        private int[] ArrayT = new int[]
        {
            0,
            0,
            0,
            1,
            20,
            18,
            2,
            15,
            17,
            3,
            17,
            19,
            4,
            13,
            18,
            5,
            12,
            20,
            6,
            10,
            13,
            7,
            16,
            19,
            8,
            11,
            16,
            9,
            12,
            14,
            10,
            6,
            15,
            11,
            8,
            14,
            12,
            5,
            9,
            13,
            4,
            6,
            14,
            9,
            11,
            15,
            2,
            10,
            16,
            8,
            11,
            17,
            2,
            3,
            18,
            1,
            4,
            19,
            3,
            7,
            20,
            5,
            1
        };

        /// <summary>
        /// Each of these three tables is five rows by ten columns. Valid indices are 0 to 4 and 0
        /// to 9, and anything outside throws IndexOutOfRangeException.
        /// </summary>
        private int[,] ArraySWA = new int[5, 10]
        {
            {
                1,
                1,
                1,
                0,
                0,
                0,
                2,
                2,
                2,
                2
            },
            {
                1,
                1,
                1,
                0,
                0,
                0,
                0,
                2,
                2,
                2
            },
            {
                1,
                1,
                0,
                0,
                0,
                0,
                0,
                2,
                2,
                2
            },
            {
                1,
                1,
                0,
                0,
                0,
                0,
                0,
                0,
                2,
                2
            },
            {
                1,
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                2
            }
        };

        private int[,] ArraySDT = new int[5, 10]
        {
            {
                0,
                0,
                0,
                0,
                1,
                1,
                1,
                1,
                2,
                2
            },
            {
                0,
                0,
                0,
                0,
                1,
                1,
                1,
                1,
                2,
                2
            },
            {
                0,
                0,
                0,
                0,
                1,
                1,
                1,
                2,
                2,
                2
            },
            {
                0,
                0,
                0,
                0,
                1,
                1,
                1,
                2,
                2,
                2
            },
            {
                2,
                0,
                0,
                0,
                1,
                1,
                2,
                2,
                2,
                2
            }
        };

        private int[,] ArrayWSDT = new int[5, 10]
        {
            {
                1,
                1,
                1,
                1,
                1,
                1,
                1,
                3,
                3,
                2
            },
            {
                1,
                1,
                1,
                1,
                1,
                1,
                1,
                3,
                3,
                2
            },
            {
                1,
                1,
                1,
                1,
                1,
                1,
                3,
                3,
                3,
                2
            },
            {
                1,
                1,
                1,
                1,
                1,
                3,
                3,
                3,
                3,
                2
            },
            {
                1,
                1,
                1,
                2,
                1,
                3,
                3,
                3,
                3,
                3
            }
        };

        /// <summary>
        /// The declared size of 169 must equal the number of initializer entries, or the code does
        /// not compile. Entries are space-separated tokens; some entries end in a trailing space,
        /// so splitting them on spaces yields an empty last token.
        /// </summary>
        private string[] checkouts = new string[169]
        {
            "T20 T20 DB",
            "- - -",
            "- - -",
            "T20 T19 DB",
            "- - -",
            "- - -",
            "T20 T18 DB",
            "- - -",
            "- - -",
            "T20 T17 DB",
            "T20 T20 D20",
            "- - -",
            "T20 T20 D19",
            "T20 T19 D20",
            "T20 T20 D18",
            "T20 T19 D19",
            "T20 T18 D20",
            "T20 T19 D18",
            "T20 T20 D16",
            "T20 T17 D20",
            "T20 T18 D18",
            "T20 T19 D16",
            "T20 T20 D14",
            "T20 T17 D18",
            "T20 T18 D16",
            "T20 T19 D14",
            "T20 T20 D12",
            "T20 T17 D16",
            "T20 T14 D20",
            "T20 T19 D12",
            "T20 T20 D10",
            "T20 T13 D20",
            "T20 T18 D12",
            "T20 T19 D10",
            "T20 T20 D8",
            "T20 T17 D12",
            "T17 T17 D16",
            "T20 T19 D8",
            "T20 T16 D12",
            "T19 T14 D16",
            "T20 T20 D5",
            "T19 T16 D12",
            "T18 T14 D16",
            "T20 T17 D8",
            "T19 T19 D6",
            "B T20 D20",
            "T20 T14 D11",
            "T19 T16 D9",
            "T18 T18 D7",
            "T20 T11 D14",
            "T20 20 D20",
            "T19 T10 D16",
            "T20 18 D20",
            "T19 20 D20",
            "T19 19 D20",
            "T20 15 D20",
            "T20 14 D20",
            "T19 16 D20",
            "T20 T12 D8",
            "T19 14 D20",
            "T20 T10 D10",
            "T20 9 D20",
            "T20 8 D20",
            "T19 T10 D10",
            "T20 T10 D8",
            "T20 13 D16",
            "T19 15 D16",
            "T19 10 D18",
            "T20 10 D16",
            "T20 9 D16",
            "T20 D20 ",
            "T19 10 D18",
            "T20 D19 ",
            "T19 D20 ",
            "T20 D18 ",
            "T19 D19 ",
            "T18 D20 ",
            "T19 D18 ",
            "T20 D16 ",
            "T17 D20 ",
            "T20 D15 ",
            "T19 D16 ",
            "T20 D14 ",
            "T17 D18 ",
            "T18 D16 ",
            "T15 D20 ",
            "T20 D12 ",
            "T17 D16 ",
            "DB D16 ",
            "T19 D12 ",
            "T20 D10 ",
            "T19 D11 ",
            "T18 D12 ",
            "T19 D10 ",
            "T20 D8 ",
            "T17 D12 ",
            "T14 D16 ",
            "T19 D8 ",
            "T16 D12 ",
            "T13 D16 ",
            "T18 D8 ",
            "T19 D6 ",
            "T20 D4 ",
            "T9 D20 ",
            "T10 D18 ",
            "T11 D16 ",
            "T16 D8 ",
            "T13 D12 ",
            "T10 D16 ",
            "T15 D8 ",
            "20 D20 ",
            "19 D20 ",
            "18 D20 ",
            "17 D20 ",
            "16 D20 ",
            "15 D20 ",
            "14 D20 ",
            "13 D20 ",
            "12 D20 ",
            "11 D20 ",
            "10 D20 ",
            "9 D20 ",
            "8 D20 ",
            "7 D20 ",
            "6 D20 ",
            "13 D16 ",
            "12 D16 ",
            "3 D20 ",
            "10 D16 ",
            "9 D16 ",
            "D20",
            "7 D16",
            "D19",
            "5 D16",
            "D18",
            "3 D16",
            "D17",
            "17 D8",
            "D16",
            "15 D8",
            "D15",
            "13 D8",
            "D14",
            "11 D8",
            "D13",
            "9 D8",
            "D12",
            "7 D8",
            "D11",
            "5 D8",
            "D10",
            "3 D8",
            "D9",
            "9 D4",
            "D8",
            "7 D4",
            "D7",
            "9 D2",
            "D6",
            "3 D4",
            "D5",
            "1 D4",
            "D4",
            "3 D2",
            "D3",
            "1 D2",
            "D2",
            "1 D1",
            "D1"
        };

        /// <summary>
        /// Set to 2 when Ctrl+C or Ctrl+A dismiss the Okay controls.
        /// </summary>
        private int Okay_Result;

        private char Letzte_Taste;

        private bool Doppeltreffer;

        private bool Trippeltreffer;

        private bool Pause_aktiv;

        /// <summary>
        /// While true, an Enter key-down is handled as the answer to the visible Yes/No buttons
        /// instead of as a request for a new game.
        /// </summary>
        private bool YesNoFlag;

        /// <summary>
        /// While true, Enter is left to the focused control, so the Okay dialog receives it.
        /// </summary>
        private bool OkayFlag;

        /// <summary>
        /// When set, Enter does not offer a new game and plain F1 does not start one. F1 still
        /// starts a game when StatusLabel contains "verteilt".
        /// </summary>
        private bool Turniermodus;

        private bool Robot_Mode;

        private MenuStrip menuStrip1;

        private ToolStripMenuItem toolStripMenuSpiel;

        private ToolStripMenuItem toolStripMenuItem3;

        private Button P1_Starter;

        private Button P2_Starter;

        private ToolStripMenuItem toolStripMenuItem2;

        private ToolStripMenuItem toolStripMenuItem4;

        private ToolStripMenuItem toolStripMenuItem5;

        private TextBox textBox1;

        private TextBox textBox3;

        private TextBox textBox4;

        private Button button1;

        private Timer timer_TB;

        private TextBox textBoxCO1;

        private TextBox textBoxCO2;

        private CheckBox checkBoxAVG1;

        private TextBox textBoxPrellen;

        private ToolStripMenuItem Konfig;

        private ToolStripMenuItem Konfig_Speichern;

        private ToolStripMenuItem Konfig_BoardNr;

        private ToolStripMenuItem Setzen_Board_1;

        private ToolStripMenuItem Setzen_Board_2;

        private ToolStripMenuItem Setzen_Board_3;

        private ToolStripMenuItem Setzen_Board_4;

        private ToolStripMenuItem Setzen_Board_5;

        private ToolStripMenuItem Setzen_Board_6;

        private ToolStripMenuItem Setzen_Board_7;

        private ToolStripMenuItem Setzen_Board_8;

        private ComboBox comboBox_501;

        private NumericUpDown numericUpDown_Bof;

        private NumericUpDown numericUpDown_Sets;

        private ToolStripMenuItem spezialToolStripMenuItem;

        private ToolStripMenuItem toolStripRobot;

        private ToolStripMenuItem toolStripRobotM3;

        private ToolStripMenuItem TurniermodusAus;

        private ToolStripMenuItem TurniermodusEin;

        private Button button_back;

        private Button button2;

        private Button button3;

        private Button button_forward;

        private ToolStripMenuItem toolStripMenuItem1;

        private ToolStripMenuItem toolStripRobotM3slow;

        private ToolStripMenuItem robotMode2SlowAktivToolStripMenuItem;

        private Button button4;
        private Button button5;

        private IContainer components;

        /// <summary>
        /// Thirteen slots each, initialised to empty strings.
        /// </summary>
        private string[] Back_Button_Wurf = new string[13] { "", "", "", "", "", "", "", "", "", "", "", "", "" };
        private string[] Back_Button_Rest = new string[13] { "", "", "", "", "", "", "", "", "", "", "", "", "" };
        private string[] Back_Button_Anzeige = new string[13] { "", "", "", "", "", "", "", "", "", "", "", "", "" };
        public DartsScoreForm()
        {

            // A 20 ms tick gives about twenty text updates over the 400 ms animation.
            timer.Interval = 20;
            timer.Tick += Timer_Tick;

            // Counts processes that share this process's name. A count above 1 means another
            // instance is already running.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // The whole check runs before InitializeComponent, so a second instance ends
                // before any form control is created.
                if (MessageBox.Show("Das Programm läuft bereits. Alten Prozess beenden mit Ja!\nNeuen Aufruf beenden mit Nein!", "mehrfach versuchter Programmstart", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    // On Yes, processes named "valvinix" are killed; in both cases this start ends.
                    foreach (Process process in Process.GetProcessesByName("valvinix"))
                    {
                        process.Kill();
                    }
                }
                // Environment.Exit ends the process at once, so the rest of the constructor never
                // runs for the second instance.
                Application.Exit();
                Environment.Exit(0);
            }
            PerformAutoScale();
            InitializeComponent();
            // From here on, PreFilterMessage sees each posted message on this UI thread before the
            // message is dispatched to a control.
            Application.AddMessageFilter(this);
            Text = "valvinix ";
            // The title becomes the fixed text followed by the assembly version.
            Text += Assembly.GetExecutingAssembly().GetName().Version;
            WindowState = FormWindowState.Maximized;
            // Folder for the ini file and for the text files that Ctrl+H and Ctrl+L open.
            // CreateDirectory is called only when the folder is missing.
            string path = "c:\\temp";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }


            tbListAD.Add(textBox19);
            tbListAD.Add(textBox26);
            tbListAD.Add(textBox33);
            tbListAD.Add(textBox40);
            tbListAD.Add(textBox47);
            tbListAD.Add(textBox54);

            // Player 1 boxes go in the per-row order A, W, R. For example, row 2 is textBox106 in
            // tbListA1, textBox107 in tbListW1 and textBox108 in tbListR1.
            tbListA1.Add(textBox100);
            tbListW1.Add(textBox101);
            tbListR1.Add(textBox102);
            tbListA1.Add(textBox103);
            tbListW1.Add(textBox104);
            tbListR1.Add(textBox105);
            tbListA1.Add(textBox106);
            tbListW1.Add(textBox107);
            tbListR1.Add(textBox108);
            tbListA1.Add(textBox109);
            tbListW1.Add(textBox110);
            tbListR1.Add(textBox111);
            tbListA1.Add(textBox112);
            tbListW1.Add(textBox113);
            tbListR1.Add(textBox114);
            tbListA1.Add(textBox115);
            tbListW1.Add(textBox116);
            tbListR1.Add(textBox117);

            // Player 2 boxes go in the per-row order W, R, A. For example, row 2 is textBox206 in
            // tbListW2, textBox207 in tbListR2 and textBox208 in tbListA2.
            tbListW2.Add(textBox200);
            tbListR2.Add(textBox201);
            tbListA2.Add(textBox202);
            tbListW2.Add(textBox203);
            tbListR2.Add(textBox204);
            tbListA2.Add(textBox205);
            tbListW2.Add(textBox206);
            tbListR2.Add(textBox207);
            tbListA2.Add(textBox208);
            tbListW2.Add(textBox209);
            tbListR2.Add(textBox210);
            tbListA2.Add(textBox211);
            tbListW2.Add(textBox212);
            tbListR2.Add(textBox213);
            tbListA2.Add(textBox214);
            tbListW2.Add(textBox215);
            tbListR2.Add(textBox216);
            tbListA2.Add(textBox217);

            buttonStart.Focus();
            LastTextBox = textBox101;
            timer1.Enabled = true;
            // Every box in both W lists is read-only, so typing into them does not change their
            // text.
            foreach (TextBox tbListW in tbListW1)
            {
                tbListW.ReadOnly = true;
            }
            foreach (TextBox tbListW in tbListW2)
            {
                tbListW.ReadOnly = true;
            }

            // Runs last, after all controls exist, so values saved in the ini file replace the
            // designer defaults.
            iniEinlesen();
        }

        /// <summary>
        /// Returning true swallows the message; returning false lets it go on to the focused
        /// control.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // 256 is the Win32 key-down message, and WParam carries the virtual-key code: 13 is
            // Enter, 112 is F1, 37 is Left and 39 is Right.
            if (m.Msg == 256)
            {
                if ((int)m.WParam == 13 && OkayFlag)
                {
                    return false;
                }

                // If neither ButtonYes nor ButtonNo has focus, nothing changes, MyDialog stays 2
                // and the method returns false at the end.
                if ((int)m.WParam == 13 && YesNoFlag)
                {
                    if (ButtonYes.Focused)
                    {
                        // Removing the three buttons and setting MyDialog ends the polling loop
                        // that is waiting for this answer.
                        Controls.Remove(ButtonYesNo);
                        Controls.Remove(ButtonYes);
                        Controls.Remove(ButtonNo);
                        MyDialog = 1;
                        YesNoFlag = false;
                        LastTextBox.Focus();
                    }
                    if (ButtonNo.Focused)
                    {
                        Controls.Remove(ButtonYesNo);
                        Controls.Remove(ButtonYes);
                        Controls.Remove(ButtonNo);
                        MyDialog = 0;
                        YesNoFlag = false;
                        LastTextBox.Focus();
                    }
                }
                else
                {
                    // The loop pumps messages with DoEvents, so the Enter that answers the
                    // question re-enters this method through the Yes/No branch. This call then
                    // returns false, which passes the original Enter on to the focused control.
                    if ((int)m.WParam == 13 && !Spiel_aktiv && !Turniermodus)
                    {
                        YesNoButtonText("Neues Spiel?");
                        while (MyDialog == 2)
                        {
                            Application.DoEvents();
                            pause(300);
                        }
                        if (MyDialog == 1)
                        {
                            Start_Art = "ENTER";
                            ButtonStart_Enter();
                        }
                        MyDialog = 2;
                        return false;
                    }

                    // Checked before the plain F1 case, so this F1 start works even in
                    // Turniermodus. It returns false, so the F1 also reaches the control, whereas
                    // the plain F1 case swallows the key.
                    if ((int)m.WParam == 112 && !Spiel_aktiv && StatusLabel.Text.Contains("verteilt"))
                    {
                        Start_Art = "F1 verteilt";
                        ButtonStart_Enter();
                        return false;
                    }

                    if ((int)m.WParam == 112 && !Spiel_aktiv && !Turniermodus)
                    {
                        Start_Art = "F1";
                        ButtonStart_Enter();
                        return true;
                    }

                    // The arrow keys are taken over only while Spiel_aktiv is true; otherwise they
                    // move the caret or focus as usual.
                    if ((int)m.WParam == 39 && Spiel_aktiv)
                    {
                        button_forward_sr();
                        return true;
                    }

                    if ((int)m.WParam == 37 && Spiel_aktiv)
                    {
                        button_back_sr();
                        return true;
                    }

                    // Combining the key code with ModifierKeys makes Ctrl+letter match the cases.
                    // Because Shift and Alt are also in ModifierKeys, a combination such as
                    // Ctrl+Shift+N matches none of them.
                    switch ((Keys)(int)m.WParam | ModifierKeys)
                    {
                        // Unlike Enter, Ctrl+N asks even while a game is running, and on Yes it
                        // calls buttonStart_Abfrage instead of ButtonStart_Enter.
                        case Keys.Control | Keys.N:
                            YesNoButtonText("Neues Spiel?");
                            while (MyDialog == 2)
                            {
                                Application.DoEvents();
                                pause(400);
                            }
                            if (MyDialog == 1)
                            {
                                Start_Art = "STRG N";
                                buttonStart_Abfrage();
                            }
                            MyDialog = 2;
                            return true;
                        // Removes the ListBox, Okay button and input box, and clears every dialog
                        // flag. MyDialog is not changed.
                        case Keys.Control | Keys.C:
                            Controls.Remove(ListBox1);
                            Controls.Remove(ButtonOkay1);
                            Controls.Remove(InputTextBox1);
                            Okay_Result = 2;
                            Pause_aktiv = false;
                            YesNoFlag = false;
                            OkayFlag = false;
                            return true;
                        case Keys.Control | Keys.H:
                            MenueItemLetztes_Spiel_anzeigen("c:\\temp\\letztes_Spiel.txt");
                            return true;
                        case Keys.Control | Keys.L:
                            MenueItemLetztes_Spiel_anzeigen("c:\\temp\\log_valvinix.txt");
                            return true;
                        // Does the same as Ctrl+C and also turns off Robot_Mode and Turniermodus
                        // and unchecks the matching menu items. TurniermodusAus is left as it is.
                        case Keys.Control | Keys.A:
                            Controls.Remove(ListBox1);
                            Controls.Remove(ButtonOkay1);
                            Controls.Remove(InputTextBox1);
                            Okay_Result = 2;
                            Pause_aktiv = false;
                            YesNoFlag = false;
                            OkayFlag = false;
                            Robot_Mode = false;
                            Turniermodus = false;
                            toolStripRobot.Checked = false;
                            toolStripRobotM3.Checked = false;
                            toolStripRobotM3slow.Checked = false;
                            robotMode2SlowAktivToolStripMenuItem.Checked = false;
                            TurniermodusEin.Checked = false;
                            return true;
                        // Acts only when LastTextBox is the first W box of either player. The key
                        // is swallowed in every case.
                        case Keys.Control | Keys.W:
                            if (LastTextBox == textBox101)
                            {
                                P2_ST_Go();
                            }
                            else if (LastTextBox == textBox200)
                            {
                                P1_ST_Go();
                            }
                            return true;
                        case Keys.Control | Keys.B:
                            button_back_sr();
                            return true;
                        case Keys.Control | Keys.F:
                            button_forward_sr();
                            return true;
                        // Asks only while a game is active, but the key is swallowed even when no
                        // game runs.
                        case Keys.Control | Keys.X:
                            if (Spiel_aktiv)
                            {
                                YesNoButtonText("Clear Leg?");
                                while (MyDialog == 2)
                                {
                                    Application.DoEvents();
                                    pause(400);
                                }
                                if (MyDialog == 1)
                                {
                                    Clear_Leg_Clicked_SR();
                                }
                                MyDialog = 2;
                            }
                            return true;
                    }
                }
            }
            // Every other message, including all non-key-down messages, passes through unchanged.
            return false;
        }
        private void AnimateValue(Button button, int from, int to)
        {
            // Stopping first abandons a running animation wherever it is. The new run starts from
            // the from value, not from the button's current text.
            if (timer.Enabled)
            {
                timer.Stop(); // falls noch aktiv → neu starten
            }

            animatedButton = button;
            startValue = from;
            targetValue = to;

            // Restart zeroes the elapsed time and starts it again, so progress begins at 0 for the
            // new run.
            stopwatch.Restart();
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            long elapsed = stopwatch.ElapsedMilliseconds;
            // Fraction of the 400 ms run that has passed; for example, 200 ms elapsed gives 0.5.
            double progress = (double)elapsed / duration;

            // Clamping to 1.0 makes the final tick show exactly targetValue, and it stops both the
            // timer and the stopwatch.
            if (progress >= 1.0)
            {
                progress = 1.0;
                timer.Stop();
                stopwatch.Stop();
            }

            // Linear step truncated toward zero. From 0 to 180 at 130 ms, progress 0.325 gives
            // 58.5, so 58 is shown. From 180 to 0 at the same moment, the step is -58, so 122 is
            // shown.
            int newValue = startValue + (int)((targetValue - startValue) * progress);

            animatedButton.Text = newValue.ToString();
        }

        private void Konfig_Speichern_Click(object sender, EventArgs e)
        {
            try
            {
                // FileMode.Create replaces any existing file. The lines are written in exactly the
                // order iniEinlesen reads them: a section header, then the keys in fixed order.
                StreamWriter iniFile = new(new FileStream(Ini, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
                string content = "[PLAYER]";
                iniFile.WriteLine(content);
                content = "Player1=" + textBoxP1.Text;
                iniFile.WriteLine(content);
                content = "Player2=" + textBoxP2.Text;
                iniFile.WriteLine(content);
                content = "Schreiber=" + textBoxSchreiberName.Text;
                iniFile.WriteLine(content);
                content = "Board="+textBoxBoardNr.Text;
                iniFile.WriteLine(content);
                content = "[MODUS]";
                iniFile.WriteLine(content);
                content = "Count=" + comboBox_501.Text;
                iniFile.WriteLine(content);
                // NumericUpDown.Text is the value as currently displayed, so the file stores that
                // text.
                content = "BoF=" + numericUpDown_Bof.Text;
                iniFile.WriteLine(content);
                content = "Sets=" + numericUpDown_Sets.Text;
                iniFile.WriteLine(content);
                content = "[END]";
                iniFile.WriteLine(content);
                iniFile.Close();
                OkayButtonText("Konfig in ini-Datei geschrieben!");
            }
            catch (Exception ex)
            {
                // Any I/O error, such as a locked file or a denied path, is shown through
                // OkayButtonText instead of being thrown.
                OkayButtonText(ex.Message);
            }
        }

        private void iniEinlesen()
        {
            try
            {
                // When the file is missing, no message appears and the designer defaults stay.
                if (File.Exists(Ini))
                {
                    // Stores the file's last write time.
                    iniFileCreate = File.GetLastWriteTime(Ini);
                    string[] source;
                    using StreamReader iniFile = new(new FileStream(Ini, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));
                    // Each pass reads one line and tests it for "[PLAYER]", then reads another
                    // line and tests it for "[MODUS]". With the saved layout, the first pass
                    // consumes the PLAYER block and the MODUS block. The second pass reads
                    // "[END]", and its next ReadLine returns null at end of file.
                    while (iniFile.Peek() >= 0)
                    {
                        if (iniFile.ReadLine() == "[PLAYER]")
                        {
                            // Split on '=': source[1] is the text after the first '=' and before
                            // any second '='. A line without '=' makes source[1] throw, and the
                            // catch below reports the error.
                            source = iniFile.ReadLine().Split(new char[1] { '=' });
                            // The line is consumed even when its key does not match, so a missing
                            // or reordered key shifts every later value.
                            if (source[0] == "Player1")
                            {
                                textBoxP1.Text = source[1];
                            }
                            source = iniFile.ReadLine().Split(new char[1] { '=' });
                            if (source[0] == "Player2")
                            {
                                textBoxP2.Text = source[1];
                            }
                            source = iniFile.ReadLine().Split(new char[1] { '=' });
                            if (source[0] == "Schreiber")
                            {
                                textBoxSchreiberName.Text = source[1];
                            }
                            source = iniFile.ReadLine().Split(new char[1] { '=' });
                            if (source[0] == "Board")
                            {
                                textBoxBoardNr.Text = source[1];
                            }
                        }

                        if (iniFile.ReadLine() == "[MODUS]")
                        {
                            source = iniFile.ReadLine().Split(new char[1] { '=' });
                            if (source[0] == "Count")
                            {
                                // The values are assigned as text to the combo box and the numeric
                                // controls, exactly as they appear in the file.
                                comboBox_501.Text = source[1];
                            }
                            source = iniFile.ReadLine().Split(new char[1] { '=' });
                            if (source[0] == "BoF")
                            {
                                numericUpDown_Bof.Text = source[1];
                            }
                            source = iniFile.ReadLine().Split(new char[1] { '=' });
                            if (source[0] == "Sets")
                            {
                                numericUpDown_Sets.Text = source[1];
                            }
                        }
                    }
                    iniFile.Close();
                }
            }
            catch (Exception ex)
            {
                // Any read or parse error, such as a line without '=', shows its message, and the
                // fields filled so far keep their new values.
                OkayButtonText(ex.Message);
            }
        }
    }
}
