namespace DartScoring
{
    partial class DartsScoreForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuSpiel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.Konfig = new System.Windows.Forms.ToolStripMenuItem();
            this.Konfig_Speichern = new System.Windows.Forms.ToolStripMenuItem();
            this.Konfig_BoardNr = new System.Windows.Forms.ToolStripMenuItem();
            this.spezialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRobot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRobotM3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRobotM3slow = new System.Windows.Forms.ToolStripMenuItem();
            this.robotMode2SlowAktivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TurniermodusEin = new System.Windows.Forms.ToolStripMenuItem();
            this.TurniermodusAus = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.Setzen_Board_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxP1 = new System.Windows.Forms.TextBox();
            this.P1_Starter = new System.Windows.Forms.Button();
            this.textBoxLegP1 = new System.Windows.Forms.TextBox();
            this.textBoxSetP1 = new System.Windows.Forms.TextBox();
            this.rest3 = new System.Windows.Forms.Button();
            this.textBoxCO1 = new System.Windows.Forms.TextBox();
            this.textBoxST1 = new System.Windows.Forms.TextBox();
            this.listBoxStP1 = new System.Windows.Forms.ListBox();
            this.textBoxP2 = new System.Windows.Forms.TextBox();
            this.P2_Starter = new System.Windows.Forms.Button();
            this.textBoxLegP2 = new System.Windows.Forms.TextBox();
            this.textBoxSetP2 = new System.Windows.Forms.TextBox();
            this.rest2 = new System.Windows.Forms.Button();
            this.textBoxCO2 = new System.Windows.Forms.TextBox();
            this.textBoxST2 = new System.Windows.Forms.TextBox();
            this.listBoxStP2 = new System.Windows.Forms.ListBox();
            this.textBoxStand = new System.Windows.Forms.TextBox();
            this.textBoxAnzeigeLegs = new System.Windows.Forms.TextBox();
            this.textBoxSet = new System.Windows.Forms.TextBox();
            this.textBoxStandSets = new System.Windows.Forms.TextBox();
            this.textBoxSchreiber = new System.Windows.Forms.TextBox();
            this.textBoxSchreiberName = new System.Windows.Forms.TextBox();
            this.textBoxBoard = new System.Windows.Forms.TextBox();
            this.textBoxBoardNr = new System.Windows.Forms.TextBox();
            this.comboBox_501 = new System.Windows.Forms.ComboBox();
            this.textBoxBof = new System.Windows.Forms.TextBox();
            this.numericUpDown_Bof = new System.Windows.Forms.NumericUpDown();
            this.textBoxSets = new System.Windows.Forms.TextBox();
            this.numericUpDown_Sets = new System.Windows.Forms.NumericUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.checkBoxAVG1 = new System.Windows.Forms.CheckBox();
            this.button_back = new System.Windows.Forms.Button();
            this.button_forward = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.textBoxPrellen = new System.Windows.Forms.TextBox();
            this.textBoxAVG1 = new System.Windows.Forms.TextBox();
            this.textBoxWurf1 = new System.Windows.Forms.TextBox();
            this.textBoxRest1 = new System.Windows.Forms.TextBox();
            this.textBoxDarts = new System.Windows.Forms.TextBox();
            this.textBoxW2 = new System.Windows.Forms.TextBox();
            this.textBoxRest2 = new System.Windows.Forms.TextBox();
            this.textBoxAVG2 = new System.Windows.Forms.TextBox();
            this.textBox100 = new System.Windows.Forms.TextBox();
            this.textBox101 = new System.Windows.Forms.TextBox();
            this.textBox102 = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox200 = new System.Windows.Forms.TextBox();
            this.textBox201 = new System.Windows.Forms.TextBox();
            this.textBox202 = new System.Windows.Forms.TextBox();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.textBox105 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.textBox203 = new System.Windows.Forms.TextBox();
            this.textBox204 = new System.Windows.Forms.TextBox();
            this.textBox205 = new System.Windows.Forms.TextBox();
            this.textBox106 = new System.Windows.Forms.TextBox();
            this.textBox107 = new System.Windows.Forms.TextBox();
            this.textBox108 = new System.Windows.Forms.TextBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.textBox206 = new System.Windows.Forms.TextBox();
            this.textBox207 = new System.Windows.Forms.TextBox();
            this.textBox208 = new System.Windows.Forms.TextBox();
            this.textBox109 = new System.Windows.Forms.TextBox();
            this.textBox110 = new System.Windows.Forms.TextBox();
            this.textBox111 = new System.Windows.Forms.TextBox();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.textBox209 = new System.Windows.Forms.TextBox();
            this.textBox210 = new System.Windows.Forms.TextBox();
            this.textBox211 = new System.Windows.Forms.TextBox();
            this.textBox112 = new System.Windows.Forms.TextBox();
            this.textBox113 = new System.Windows.Forms.TextBox();
            this.textBox114 = new System.Windows.Forms.TextBox();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.textBox212 = new System.Windows.Forms.TextBox();
            this.textBox213 = new System.Windows.Forms.TextBox();
            this.textBox214 = new System.Windows.Forms.TextBox();
            this.textBox115 = new System.Windows.Forms.TextBox();
            this.textBox116 = new System.Windows.Forms.TextBox();
            this.textBox117 = new System.Windows.Forms.TextBox();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.textBox215 = new System.Windows.Forms.TextBox();
            this.textBox216 = new System.Windows.Forms.TextBox();
            this.textBox217 = new System.Windows.Forms.TextBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_pause = new System.Windows.Forms.Timer(this.components);
            this.timer_TB = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bof)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sets)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuSpiel,
            this.Konfig,
            this.spezialToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1904, 30);
            this.menuStrip1.TabIndex = 86;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuSpiel
            // 
            this.toolStripMenuSpiel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.toolStripMenuSpiel.Name = "toolStripMenuSpiel";
            this.toolStripMenuSpiel.Size = new System.Drawing.Size(80, 26);
            this.toolStripMenuSpiel.Text = "Spiel";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(240, 26);
            this.toolStripMenuItem1.Text = "letztes Spiel";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.MenueItemLetztes_Spiel_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(240, 26);
            this.toolStripMenuItem2.Text = "Anzeige aus";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.MenuItemDateiAnzeigeAus);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(240, 26);
            this.toolStripMenuItem3.Text = "Info";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.MenuItemInfo_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(240, 26);
            this.toolStripMenuItem4.Text = "Reset";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.MenuItemReset_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(240, 26);
            this.toolStripMenuItem5.Text = "Ende";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.MenuItemEnde_Click);
            // 
            // Konfig
            // 
            this.Konfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Konfig_Speichern,
            this.Konfig_BoardNr});
            this.Konfig.Name = "Konfig";
            this.Konfig.Size = new System.Drawing.Size(80, 26);
            this.Konfig.Text = "Konfig";
            // 
            // Konfig_Speichern
            // 
            this.Konfig_Speichern.Name = "Konfig_Speichern";
            this.Konfig_Speichern.Size = new System.Drawing.Size(240, 26);
            this.Konfig_Speichern.Text = "speichern";
            this.Konfig_Speichern.Click += new System.EventHandler(this.Konfig_Speichern_Click);
            // 
            // Konfig_BoardNr
            // 
            this.Konfig_BoardNr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Setzen_Board_1,
            this.Setzen_Board_2,
            this.Setzen_Board_3,
            this.Setzen_Board_4,
            this.Setzen_Board_5,
            this.Setzen_Board_6,
            this.Setzen_Board_7,
            this.Setzen_Board_8});
            this.Konfig_BoardNr.Name = "Konfig_BoardNr";
            this.Konfig_BoardNr.Size = new System.Drawing.Size(240, 26);
            this.Konfig_BoardNr.Text = "Board Nr";
            // 
            // Setzen_Board_1
            // 
            this.Setzen_Board_1.Name = "Setzen_Board_1";
            this.Setzen_Board_1.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_1.Text = "1";
            this.Setzen_Board_1.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // Setzen_Board_2
            // 
            this.Setzen_Board_2.Name = "Setzen_Board_2";
            this.Setzen_Board_2.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_2.Text = "2";
            this.Setzen_Board_2.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // Setzen_Board_3
            // 
            this.Setzen_Board_3.Name = "Setzen_Board_3";
            this.Setzen_Board_3.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_3.Text = "3";
            this.Setzen_Board_3.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // Setzen_Board_4
            // 
            this.Setzen_Board_4.Name = "Setzen_Board_4";
            this.Setzen_Board_4.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_4.Text = "4";
            this.Setzen_Board_4.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // Setzen_Board_5
            // 
            this.Setzen_Board_5.Name = "Setzen_Board_5";
            this.Setzen_Board_5.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_5.Text = "5";
            this.Setzen_Board_5.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // Setzen_Board_6
            // 
            this.Setzen_Board_6.Name = "Setzen_Board_6";
            this.Setzen_Board_6.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_6.Text = "6";
            this.Setzen_Board_6.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // Setzen_Board_7
            // 
            this.Setzen_Board_7.Name = "Setzen_Board_7";
            this.Setzen_Board_7.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_7.Text = "7";
            this.Setzen_Board_7.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // Setzen_Board_8
            // 
            this.Setzen_Board_8.Name = "Setzen_Board_8";
            this.Setzen_Board_8.Size = new System.Drawing.Size(240, 26);
            this.Setzen_Board_8.Text = "8";
            this.Setzen_Board_8.Click += new System.EventHandler(this.Board_Nr_Setzen_Click);
            // 
            // spezialToolStripMenuItem
            // 
            this.spezialToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRobot,
            this.toolStripRobotM3,
            this.toolStripRobotM3slow,
            this.robotMode2SlowAktivToolStripMenuItem,
            this.TurniermodusEin,
            this.TurniermodusAus});
            this.spezialToolStripMenuItem.Name = "spezialToolStripMenuItem";
            this.spezialToolStripMenuItem.Size = new System.Drawing.Size(80, 26);
            this.spezialToolStripMenuItem.Text = "Spezial";
            // 
            // toolStripRobot
            // 
            this.toolStripRobot.Name = "toolStripRobot";
            this.toolStripRobot.Size = new System.Drawing.Size(240, 26);
            this.toolStripRobot.Text = "Robot";
            this.toolStripRobot.Click += new System.EventHandler(this.ToolStripRobot_Click);
            // 
            // toolStripRobotM3
            // 
            this.toolStripRobotM3.Name = "toolStripRobotM3";
            this.toolStripRobotM3.Size = new System.Drawing.Size(240, 26);
            this.toolStripRobotM3.Text = "Robot M3";
            this.toolStripRobotM3.Click += new System.EventHandler(this.ToolStripRobotM3_Click);
            // 
            // toolStripRobotM3slow
            // 
            this.toolStripRobotM3slow.Name = "toolStripRobotM3slow";
            this.toolStripRobotM3slow.Size = new System.Drawing.Size(240, 26);
            this.toolStripRobotM3slow.Text = "Robot M3 slow";
            this.toolStripRobotM3slow.Click += new System.EventHandler(this.ToolStrip_robot_Mode3_slow_Click);
            // 
            // robotMode2SlowAktivToolStripMenuItem
            // 
            this.robotMode2SlowAktivToolStripMenuItem.Name = "robotMode2SlowAktivToolStripMenuItem";
            this.robotMode2SlowAktivToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
            this.robotMode2SlowAktivToolStripMenuItem.Text = "Robot Mode2 slow";
            this.robotMode2SlowAktivToolStripMenuItem.Click += new System.EventHandler(this.ToolStrip_robot_Mode2_slow_Click);
            // 
            // TurniermodusEin
            // 
            this.TurniermodusEin.Name = "TurniermodusEin";
            this.TurniermodusEin.Size = new System.Drawing.Size(240, 26);
            this.TurniermodusEin.Text = "Turniermodus ein";
            this.TurniermodusEin.Click += new System.EventHandler(this.Turniermodus_ein);
            // 
            // TurniermodusAus
            // 
            this.TurniermodusAus.Name = "TurniermodusAus";
            this.TurniermodusAus.Size = new System.Drawing.Size(240, 26);
            this.TurniermodusAus.Text = "Turniermodus aus";
            this.TurniermodusAus.Click += new System.EventHandler(this.Turniermodus_aus);
            // 
            // textBoxP1
            // 
            this.textBoxP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxP1.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxP1.Location = new System.Drawing.Point(20, 40);
            this.textBoxP1.Name = "textBoxP1";
            this.textBoxP1.Size = new System.Drawing.Size(350, 44);
            this.textBoxP1.TabIndex = 1;
            this.textBoxP1.Text = "Spieler 1";
            // 
            // P1_Starter
            // 
            this.P1_Starter.BackColor = System.Drawing.Color.White;
            this.P1_Starter.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P1_Starter.Location = new System.Drawing.Point(20, 92);
            this.P1_Starter.Name = "P1_Starter";
            this.P1_Starter.Size = new System.Drawing.Size(150, 44);
            this.P1_Starter.TabIndex = 2;
            this.P1_Starter.Text = "Anwurf";
            this.P1_Starter.Click += new System.EventHandler(this.P1_ST_Click);
            // 
            // textBoxLegP1
            // 
            this.textBoxLegP1.BackColor = System.Drawing.Color.White;
            this.textBoxLegP1.ReadOnly = true;
            this.textBoxLegP1.TabStop = false;
            this.textBoxLegP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxLegP1.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLegP1.Location = new System.Drawing.Point(180, 90);
            this.textBoxLegP1.Name = "textBoxLegP1";
            this.textBoxLegP1.Size = new System.Drawing.Size(90, 50);
            this.textBoxLegP1.TabIndex = 3;
            this.textBoxLegP1.Text = "0";
            // 
            // textBoxSetP1
            // 
            this.textBoxSetP1.BackColor = System.Drawing.Color.White;
            this.textBoxSetP1.ReadOnly = true;
            this.textBoxSetP1.TabStop = false;
            this.textBoxSetP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSetP1.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSetP1.Location = new System.Drawing.Point(280, 90);
            this.textBoxSetP1.Name = "textBoxSetP1";
            this.textBoxSetP1.Size = new System.Drawing.Size(90, 50);
            this.textBoxSetP1.TabIndex = 4;
            this.textBoxSetP1.Text = "0";
            // 
            // rest3
            // 
            this.rest3.BackColor = System.Drawing.Color.LightGray;
            this.rest3.Font = new System.Drawing.Font("Arial", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rest3.Location = new System.Drawing.Point(20, 148);
            this.rest3.Name = "rest3";
            this.rest3.Size = new System.Drawing.Size(350, 120);
            this.rest3.TabIndex = 5;
            this.rest3.Text = "501";
            // 
            // textBoxCO1
            // 
            this.textBoxCO1.BackColor = System.Drawing.Color.White;
            this.textBoxCO1.ReadOnly = true;
            this.textBoxCO1.TabStop = false;
            this.textBoxCO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCO1.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCO1.Location = new System.Drawing.Point(20, 276);
            this.textBoxCO1.Name = "textBoxCO1";
            this.textBoxCO1.Size = new System.Drawing.Size(350, 50);
            this.textBoxCO1.TabIndex = 6;
            // 
            // textBoxST1
            // 
            this.textBoxST1.BackColor = System.Drawing.Color.LightGray;
            this.textBoxST1.ReadOnly = true;
            this.textBoxST1.TabStop = false;
            this.textBoxST1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxST1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxST1.Location = new System.Drawing.Point(20, 336);
            this.textBoxST1.Name = "textBoxST1";
            this.textBoxST1.Size = new System.Drawing.Size(350, 32);
            this.textBoxST1.TabIndex = 7;
            this.textBoxST1.Text = "Statistik";
            // 
            // listBoxStP1
            // 
            this.listBoxStP1.FormattingEnabled = true;
            this.listBoxStP1.ItemHeight = 25;
            this.listBoxStP1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxStP1.Location = new System.Drawing.Point(20, 372);
            this.listBoxStP1.Name = "listBoxStP1";
            this.listBoxStP1.Size = new System.Drawing.Size(350, 420);
            this.listBoxStP1.TabIndex = 8;
            // 
            // textBoxP2
            // 
            this.textBoxP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxP2.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxP2.Location = new System.Drawing.Point(1550, 40);
            this.textBoxP2.Name = "textBoxP2";
            this.textBoxP2.Size = new System.Drawing.Size(350, 44);
            this.textBoxP2.TabIndex = 9;
            this.textBoxP2.Text = "Spieler 2";
            // 
            // P2_Starter
            // 
            this.P2_Starter.BackColor = System.Drawing.Color.White;
            this.P2_Starter.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P2_Starter.Location = new System.Drawing.Point(1550, 92);
            this.P2_Starter.Name = "P2_Starter";
            this.P2_Starter.Size = new System.Drawing.Size(150, 44);
            this.P2_Starter.TabIndex = 10;
            this.P2_Starter.Text = "Anwurf";
            this.P2_Starter.Click += new System.EventHandler(this.P2_ST_Click);
            // 
            // textBoxLegP2
            // 
            this.textBoxLegP2.BackColor = System.Drawing.Color.White;
            this.textBoxLegP2.ReadOnly = true;
            this.textBoxLegP2.TabStop = false;
            this.textBoxLegP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxLegP2.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLegP2.Location = new System.Drawing.Point(1710, 90);
            this.textBoxLegP2.Name = "textBoxLegP2";
            this.textBoxLegP2.Size = new System.Drawing.Size(90, 50);
            this.textBoxLegP2.TabIndex = 11;
            this.textBoxLegP2.Text = "0";
            // 
            // textBoxSetP2
            // 
            this.textBoxSetP2.BackColor = System.Drawing.Color.White;
            this.textBoxSetP2.ReadOnly = true;
            this.textBoxSetP2.TabStop = false;
            this.textBoxSetP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSetP2.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSetP2.Location = new System.Drawing.Point(1810, 90);
            this.textBoxSetP2.Name = "textBoxSetP2";
            this.textBoxSetP2.Size = new System.Drawing.Size(90, 50);
            this.textBoxSetP2.TabIndex = 12;
            this.textBoxSetP2.Text = "0";
            // 
            // rest2
            // 
            this.rest2.BackColor = System.Drawing.Color.LightGray;
            this.rest2.Font = new System.Drawing.Font("Arial", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rest2.Location = new System.Drawing.Point(1550, 148);
            this.rest2.Name = "rest2";
            this.rest2.Size = new System.Drawing.Size(350, 120);
            this.rest2.TabIndex = 13;
            this.rest2.Text = "501";
            // 
            // textBoxCO2
            // 
            this.textBoxCO2.BackColor = System.Drawing.Color.White;
            this.textBoxCO2.ReadOnly = true;
            this.textBoxCO2.TabStop = false;
            this.textBoxCO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCO2.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCO2.Location = new System.Drawing.Point(1550, 276);
            this.textBoxCO2.Name = "textBoxCO2";
            this.textBoxCO2.Size = new System.Drawing.Size(350, 50);
            this.textBoxCO2.TabIndex = 14;
            // 
            // textBoxST2
            // 
            this.textBoxST2.BackColor = System.Drawing.Color.LightGray;
            this.textBoxST2.ReadOnly = true;
            this.textBoxST2.TabStop = false;
            this.textBoxST2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxST2.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxST2.Location = new System.Drawing.Point(1550, 336);
            this.textBoxST2.Name = "textBoxST2";
            this.textBoxST2.Size = new System.Drawing.Size(350, 32);
            this.textBoxST2.TabIndex = 15;
            this.textBoxST2.Text = "Statistik";
            // 
            // listBoxStP2
            // 
            this.listBoxStP2.FormattingEnabled = true;
            this.listBoxStP2.ItemHeight = 25;
            this.listBoxStP2.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxStP2.Location = new System.Drawing.Point(1550, 372);
            this.listBoxStP2.Name = "listBoxStP2";
            this.listBoxStP2.Size = new System.Drawing.Size(350, 420);
            this.listBoxStP2.TabIndex = 16;
            // 
            // textBoxStand
            // 
            this.textBoxStand.BackColor = System.Drawing.Color.LightGray;
            this.textBoxStand.ReadOnly = true;
            this.textBoxStand.TabStop = false;
            this.textBoxStand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxStand.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStand.Location = new System.Drawing.Point(420, 40);
            this.textBoxStand.Name = "textBoxStand";
            this.textBoxStand.Size = new System.Drawing.Size(90, 36);
            this.textBoxStand.TabIndex = 17;
            this.textBoxStand.Text = "Leg";
            // 
            // textBoxAnzeigeLegs
            // 
            this.textBoxAnzeigeLegs.BackColor = System.Drawing.Color.White;
            this.textBoxAnzeigeLegs.ReadOnly = true;
            this.textBoxAnzeigeLegs.TabStop = false;
            this.textBoxAnzeigeLegs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAnzeigeLegs.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAnzeigeLegs.Location = new System.Drawing.Point(515, 36);
            this.textBoxAnzeigeLegs.Name = "textBoxAnzeigeLegs";
            this.textBoxAnzeigeLegs.Size = new System.Drawing.Size(70, 50);
            this.textBoxAnzeigeLegs.TabIndex = 18;
            this.textBoxAnzeigeLegs.Text = "1";
            this.textBoxAnzeigeLegs.TextChanged += new System.EventHandler(this.textBoxAnzeigeLegs_TextChanged);
            // 
            // textBoxSet
            // 
            this.textBoxSet.BackColor = System.Drawing.Color.LightGray;
            this.textBoxSet.ReadOnly = true;
            this.textBoxSet.TabStop = false;
            this.textBoxSet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSet.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSet.Location = new System.Drawing.Point(600, 40);
            this.textBoxSet.Name = "textBoxSet";
            this.textBoxSet.Size = new System.Drawing.Size(90, 36);
            this.textBoxSet.TabIndex = 19;
            this.textBoxSet.Text = "Set";
            // 
            // textBoxStandSets
            // 
            this.textBoxStandSets.BackColor = System.Drawing.Color.White;
            this.textBoxStandSets.ReadOnly = true;
            this.textBoxStandSets.TabStop = false;
            this.textBoxStandSets.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxStandSets.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStandSets.Location = new System.Drawing.Point(695, 36);
            this.textBoxStandSets.Name = "textBoxStandSets";
            this.textBoxStandSets.Size = new System.Drawing.Size(70, 50);
            this.textBoxStandSets.TabIndex = 20;
            this.textBoxStandSets.Text = "1";
            // 
            // textBoxSchreiber
            // 
            this.textBoxSchreiber.BackColor = System.Drawing.Color.LightGray;
            this.textBoxSchreiber.ReadOnly = true;
            this.textBoxSchreiber.TabStop = false;
            this.textBoxSchreiber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSchreiber.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSchreiber.Location = new System.Drawing.Point(780, 40);
            this.textBoxSchreiber.Name = "textBoxSchreiber";
            this.textBoxSchreiber.Size = new System.Drawing.Size(150, 36);
            this.textBoxSchreiber.TabIndex = 21;
            this.textBoxSchreiber.Text = "Schreiber";
            // 
            // textBoxSchreiberName
            // 
            this.textBoxSchreiberName.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSchreiberName.Location = new System.Drawing.Point(935, 36);
            this.textBoxSchreiberName.Name = "textBoxSchreiberName";
            this.textBoxSchreiberName.Size = new System.Drawing.Size(260, 44);
            this.textBoxSchreiberName.TabIndex = 22;
            this.textBoxSchreiberName.Text = "";
            // 
            // textBoxBoard
            // 
            this.textBoxBoard.BackColor = System.Drawing.Color.LightGray;
            this.textBoxBoard.ReadOnly = true;
            this.textBoxBoard.TabStop = false;
            this.textBoxBoard.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBoard.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBoard.Location = new System.Drawing.Point(1210, 40);
            this.textBoxBoard.Name = "textBoxBoard";
            this.textBoxBoard.Size = new System.Drawing.Size(110, 36);
            this.textBoxBoard.TabIndex = 23;
            this.textBoxBoard.Text = "Board";
            // 
            // textBoxBoardNr
            // 
            this.textBoxBoardNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBoardNr.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBoardNr.Location = new System.Drawing.Point(1325, 36);
            this.textBoxBoardNr.Name = "textBoxBoardNr";
            this.textBoxBoardNr.Size = new System.Drawing.Size(60, 44);
            this.textBoxBoardNr.TabIndex = 24;
            this.textBoxBoardNr.Text = "1";
            // 
            // comboBox_501
            // 
            this.comboBox_501.FormattingEnabled = true;
            this.comboBox_501.Items.AddRange(new object[] {
            "301",
            "501",
            "701"});
            this.comboBox_501.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_501.Location = new System.Drawing.Point(420, 96);
            this.comboBox_501.Name = "comboBox_501";
            this.comboBox_501.Size = new System.Drawing.Size(120, 44);
            this.comboBox_501.TabIndex = 25;
            this.comboBox_501.Text = "501";
            this.comboBox_501.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSets_KeyDown);
            // 
            // textBoxBof
            // 
            this.textBoxBof.BackColor = System.Drawing.Color.LightGray;
            this.textBoxBof.ReadOnly = true;
            this.textBoxBof.TabStop = false;
            this.textBoxBof.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBof.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBof.Location = new System.Drawing.Point(550, 100);
            this.textBoxBof.Name = "textBoxBof";
            this.textBoxBof.Size = new System.Drawing.Size(110, 36);
            this.textBoxBof.TabIndex = 26;
            this.textBoxBof.Text = "Best of";
            // 
            // numericUpDown_Bof
            // 
            this.numericUpDown_Bof.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Bof.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_Bof.Location = new System.Drawing.Point(665, 96);
            this.numericUpDown_Bof.Name = "numericUpDown_Bof";
            this.numericUpDown_Bof.Size = new System.Drawing.Size(80, 44);
            this.numericUpDown_Bof.TabIndex = 27;
            this.numericUpDown_Bof.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSets_KeyDown);
            // 
            // textBoxSets
            // 
            this.textBoxSets.BackColor = System.Drawing.Color.LightGray;
            this.textBoxSets.ReadOnly = true;
            this.textBoxSets.TabStop = false;
            this.textBoxSets.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSets.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSets.Location = new System.Drawing.Point(755, 100);
            this.textBoxSets.Name = "textBoxSets";
            this.textBoxSets.Size = new System.Drawing.Size(90, 36);
            this.textBoxSets.TabIndex = 28;
            this.textBoxSets.Text = "Sets";
            // 
            // numericUpDown_Sets
            // 
            this.numericUpDown_Sets.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Sets.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_Sets.Location = new System.Drawing.Point(850, 96);
            this.numericUpDown_Sets.Name = "numericUpDown_Sets";
            this.numericUpDown_Sets.Size = new System.Drawing.Size(80, 44);
            this.numericUpDown_Sets.TabIndex = 29;
            this.numericUpDown_Sets.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSets_KeyDown);
            // 
            // buttonStart
            // 
            this.buttonStart.BackColor = System.Drawing.Color.Red;
            this.buttonStart.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(945, 92);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(220, 56);
            this.buttonStart.TabIndex = 0;
            this.buttonStart.Text = "START";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // checkBoxAVG1
            // 
            this.checkBoxAVG1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAVG1.Location = new System.Drawing.Point(1180, 100);
            this.checkBoxAVG1.Name = "checkBoxAVG1";
            this.checkBoxAVG1.Size = new System.Drawing.Size(200, 36);
            this.checkBoxAVG1.TabIndex = 30;
            this.checkBoxAVG1.Text = "AVG weiss";
            // 
            // button_back
            // 
            this.button_back.BackColor = System.Drawing.Color.LawnGreen;
            this.button_back.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_back.Location = new System.Drawing.Point(420, 160);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(80, 56);
            this.button_back.TabIndex = 31;
            this.button_back.Text = "<";
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // button_forward
            // 
            this.button_forward.BackColor = System.Drawing.Color.LawnGreen;
            this.button_forward.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_forward.Location = new System.Drawing.Point(510, 160);
            this.button_forward.Name = "button_forward";
            this.button_forward.Size = new System.Drawing.Size(80, 56);
            this.button_forward.TabIndex = 32;
            this.button_forward.Text = ">";
            this.button_forward.Click += new System.EventHandler(this.button_forward_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(600, 160);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 56);
            this.button1.TabIndex = 33;
            this.button1.Text = "Clear Leg";
            this.button1.Click += new System.EventHandler(this.Clear_Leg_Clicked);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(810, 160);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(240, 56);
            this.button4.TabIndex = 34;
            this.button4.Text = "zur Eingabe";
            this.button4.Click += new System.EventHandler(this.Return_to_Last_Click);
            // 
            // textBoxPrellen
            // 
            this.textBoxPrellen.TabStop = false;
            this.textBoxPrellen.Location = new System.Drawing.Point(1360, 180);
            this.textBoxPrellen.Name = "textBoxPrellen";
            this.textBoxPrellen.Size = new System.Drawing.Size(20, 20);
            this.textBoxPrellen.TabIndex = 35;
            this.textBoxPrellen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxAVG1
            // 
            this.textBoxAVG1.BackColor = System.Drawing.Color.LightGray;
            this.textBoxAVG1.ReadOnly = true;
            this.textBoxAVG1.TabStop = false;
            this.textBoxAVG1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAVG1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAVG1.Location = new System.Drawing.Point(420, 236);
            this.textBoxAVG1.Name = "textBoxAVG1";
            this.textBoxAVG1.Size = new System.Drawing.Size(150, 36);
            this.textBoxAVG1.TabIndex = 36;
            this.textBoxAVG1.Text = "AVG";
            // 
            // textBoxWurf1
            // 
            this.textBoxWurf1.BackColor = System.Drawing.Color.LightGray;
            this.textBoxWurf1.ReadOnly = true;
            this.textBoxWurf1.TabStop = false;
            this.textBoxWurf1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxWurf1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWurf1.Location = new System.Drawing.Point(575, 236);
            this.textBoxWurf1.Name = "textBoxWurf1";
            this.textBoxWurf1.Size = new System.Drawing.Size(170, 36);
            this.textBoxWurf1.TabIndex = 37;
            this.textBoxWurf1.Text = "Wurf";
            // 
            // textBoxRest1
            // 
            this.textBoxRest1.BackColor = System.Drawing.Color.LightGray;
            this.textBoxRest1.ReadOnly = true;
            this.textBoxRest1.TabStop = false;
            this.textBoxRest1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxRest1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRest1.Location = new System.Drawing.Point(750, 236);
            this.textBoxRest1.Name = "textBoxRest1";
            this.textBoxRest1.Size = new System.Drawing.Size(170, 36);
            this.textBoxRest1.TabIndex = 38;
            this.textBoxRest1.Text = "Rest";
            // 
            // textBoxDarts
            // 
            this.textBoxDarts.BackColor = System.Drawing.Color.LightGray;
            this.textBoxDarts.ReadOnly = true;
            this.textBoxDarts.TabStop = false;
            this.textBoxDarts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDarts.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDarts.Location = new System.Drawing.Point(925, 236);
            this.textBoxDarts.Name = "textBoxDarts";
            this.textBoxDarts.Size = new System.Drawing.Size(100, 36);
            this.textBoxDarts.TabIndex = 39;
            this.textBoxDarts.Text = "Darts";
            // 
            // textBoxW2
            // 
            this.textBoxW2.BackColor = System.Drawing.Color.LightGray;
            this.textBoxW2.ReadOnly = true;
            this.textBoxW2.TabStop = false;
            this.textBoxW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxW2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxW2.Location = new System.Drawing.Point(1030, 236);
            this.textBoxW2.Name = "textBoxW2";
            this.textBoxW2.Size = new System.Drawing.Size(170, 36);
            this.textBoxW2.TabIndex = 40;
            this.textBoxW2.Text = "Wurf";
            // 
            // textBoxRest2
            // 
            this.textBoxRest2.BackColor = System.Drawing.Color.LightGray;
            this.textBoxRest2.ReadOnly = true;
            this.textBoxRest2.TabStop = false;
            this.textBoxRest2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxRest2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRest2.Location = new System.Drawing.Point(1205, 236);
            this.textBoxRest2.Name = "textBoxRest2";
            this.textBoxRest2.Size = new System.Drawing.Size(170, 36);
            this.textBoxRest2.TabIndex = 41;
            this.textBoxRest2.Text = "Rest";
            // 
            // textBoxAVG2
            // 
            this.textBoxAVG2.BackColor = System.Drawing.Color.LightGray;
            this.textBoxAVG2.ReadOnly = true;
            this.textBoxAVG2.TabStop = false;
            this.textBoxAVG2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAVG2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAVG2.Location = new System.Drawing.Point(1380, 236);
            this.textBoxAVG2.Name = "textBoxAVG2";
            this.textBoxAVG2.Size = new System.Drawing.Size(150, 36);
            this.textBoxAVG2.TabIndex = 42;
            this.textBoxAVG2.Text = "AVG";
            // 
            // textBox100
            // 
            this.textBox100.BackColor = System.Drawing.Color.White;
            this.textBox100.ReadOnly = true;
            this.textBox100.TabStop = false;
            this.textBox100.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox100.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox100.Location = new System.Drawing.Point(420, 280);
            this.textBox100.Name = "textBox100";
            this.textBox100.Size = new System.Drawing.Size(150, 50);
            this.textBox100.TabIndex = 43;
            // 
            // textBox101
            // 
            this.textBox101.BackColor = System.Drawing.Color.White;
            this.textBox101.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox101.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox101.Location = new System.Drawing.Point(575, 280);
            this.textBox101.Name = "textBox101";
            this.textBox101.Size = new System.Drawing.Size(170, 50);
            this.textBox101.TabIndex = 44;
            this.textBox101.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox101_KeyDown);
            this.textBox101.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox101.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox102
            // 
            this.textBox102.BackColor = System.Drawing.Color.White;
            this.textBox102.ReadOnly = true;
            this.textBox102.TabStop = false;
            this.textBox102.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox102.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox102.Location = new System.Drawing.Point(750, 280);
            this.textBox102.Name = "textBox102";
            this.textBox102.Size = new System.Drawing.Size(170, 50);
            this.textBox102.TabIndex = 45;
            // 
            // textBox19
            // 
            this.textBox19.BackColor = System.Drawing.Color.White;
            this.textBox19.ReadOnly = true;
            this.textBox19.TabStop = false;
            this.textBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox19.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox19.Location = new System.Drawing.Point(925, 280);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(100, 50);
            this.textBox19.TabIndex = 46;
            // 
            // textBox200
            // 
            this.textBox200.BackColor = System.Drawing.Color.White;
            this.textBox200.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox200.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox200.Location = new System.Drawing.Point(1030, 280);
            this.textBox200.Name = "textBox200";
            this.textBox200.Size = new System.Drawing.Size(170, 50);
            this.textBox200.TabIndex = 47;
            this.textBox200.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox200_KeyDown);
            this.textBox200.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox200.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox201
            // 
            this.textBox201.BackColor = System.Drawing.Color.White;
            this.textBox201.ReadOnly = true;
            this.textBox201.TabStop = false;
            this.textBox201.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox201.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox201.Location = new System.Drawing.Point(1205, 280);
            this.textBox201.Name = "textBox201";
            this.textBox201.Size = new System.Drawing.Size(170, 50);
            this.textBox201.TabIndex = 48;
            // 
            // textBox202
            // 
            this.textBox202.BackColor = System.Drawing.Color.White;
            this.textBox202.ReadOnly = true;
            this.textBox202.TabStop = false;
            this.textBox202.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox202.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox202.Location = new System.Drawing.Point(1380, 280);
            this.textBox202.Name = "textBox202";
            this.textBox202.Size = new System.Drawing.Size(150, 50);
            this.textBox202.TabIndex = 49;
            // 
            // textBox103
            // 
            this.textBox103.BackColor = System.Drawing.Color.White;
            this.textBox103.ReadOnly = true;
            this.textBox103.TabStop = false;
            this.textBox103.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox103.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox103.Location = new System.Drawing.Point(420, 346);
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new System.Drawing.Size(150, 50);
            this.textBox103.TabIndex = 50;
            // 
            // textBox104
            // 
            this.textBox104.BackColor = System.Drawing.Color.White;
            this.textBox104.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox104.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox104.Location = new System.Drawing.Point(575, 346);
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new System.Drawing.Size(170, 50);
            this.textBox104.TabIndex = 51;
            this.textBox104.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox104_KeyDown);
            this.textBox104.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox104.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox105
            // 
            this.textBox105.BackColor = System.Drawing.Color.White;
            this.textBox105.ReadOnly = true;
            this.textBox105.TabStop = false;
            this.textBox105.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox105.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox105.Location = new System.Drawing.Point(750, 346);
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new System.Drawing.Size(170, 50);
            this.textBox105.TabIndex = 52;
            // 
            // textBox26
            // 
            this.textBox26.BackColor = System.Drawing.Color.White;
            this.textBox26.ReadOnly = true;
            this.textBox26.TabStop = false;
            this.textBox26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox26.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox26.Location = new System.Drawing.Point(925, 346);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(100, 50);
            this.textBox26.TabIndex = 53;
            // 
            // textBox203
            // 
            this.textBox203.BackColor = System.Drawing.Color.White;
            this.textBox203.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox203.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox203.Location = new System.Drawing.Point(1030, 346);
            this.textBox203.Name = "textBox203";
            this.textBox203.Size = new System.Drawing.Size(170, 50);
            this.textBox203.TabIndex = 54;
            this.textBox203.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox203_KeyDown);
            this.textBox203.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox203.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox204
            // 
            this.textBox204.BackColor = System.Drawing.Color.White;
            this.textBox204.ReadOnly = true;
            this.textBox204.TabStop = false;
            this.textBox204.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox204.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox204.Location = new System.Drawing.Point(1205, 346);
            this.textBox204.Name = "textBox204";
            this.textBox204.Size = new System.Drawing.Size(170, 50);
            this.textBox204.TabIndex = 55;
            // 
            // textBox205
            // 
            this.textBox205.BackColor = System.Drawing.Color.White;
            this.textBox205.ReadOnly = true;
            this.textBox205.TabStop = false;
            this.textBox205.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox205.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox205.Location = new System.Drawing.Point(1380, 346);
            this.textBox205.Name = "textBox205";
            this.textBox205.Size = new System.Drawing.Size(150, 50);
            this.textBox205.TabIndex = 56;
            // 
            // textBox106
            // 
            this.textBox106.BackColor = System.Drawing.Color.White;
            this.textBox106.ReadOnly = true;
            this.textBox106.TabStop = false;
            this.textBox106.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox106.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox106.Location = new System.Drawing.Point(420, 412);
            this.textBox106.Name = "textBox106";
            this.textBox106.Size = new System.Drawing.Size(150, 50);
            this.textBox106.TabIndex = 57;
            // 
            // textBox107
            // 
            this.textBox107.BackColor = System.Drawing.Color.White;
            this.textBox107.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox107.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox107.Location = new System.Drawing.Point(575, 412);
            this.textBox107.Name = "textBox107";
            this.textBox107.Size = new System.Drawing.Size(170, 50);
            this.textBox107.TabIndex = 58;
            this.textBox107.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox107_KeyDown);
            this.textBox107.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox107.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox108
            // 
            this.textBox108.BackColor = System.Drawing.Color.White;
            this.textBox108.ReadOnly = true;
            this.textBox108.TabStop = false;
            this.textBox108.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox108.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox108.Location = new System.Drawing.Point(750, 412);
            this.textBox108.Name = "textBox108";
            this.textBox108.Size = new System.Drawing.Size(170, 50);
            this.textBox108.TabIndex = 59;
            // 
            // textBox33
            // 
            this.textBox33.BackColor = System.Drawing.Color.White;
            this.textBox33.ReadOnly = true;
            this.textBox33.TabStop = false;
            this.textBox33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox33.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox33.Location = new System.Drawing.Point(925, 412);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(100, 50);
            this.textBox33.TabIndex = 60;
            // 
            // textBox206
            // 
            this.textBox206.BackColor = System.Drawing.Color.White;
            this.textBox206.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox206.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox206.Location = new System.Drawing.Point(1030, 412);
            this.textBox206.Name = "textBox206";
            this.textBox206.Size = new System.Drawing.Size(170, 50);
            this.textBox206.TabIndex = 61;
            this.textBox206.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox206_KeyDown);
            this.textBox206.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox206.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox207
            // 
            this.textBox207.BackColor = System.Drawing.Color.White;
            this.textBox207.ReadOnly = true;
            this.textBox207.TabStop = false;
            this.textBox207.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox207.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox207.Location = new System.Drawing.Point(1205, 412);
            this.textBox207.Name = "textBox207";
            this.textBox207.Size = new System.Drawing.Size(170, 50);
            this.textBox207.TabIndex = 62;
            // 
            // textBox208
            // 
            this.textBox208.BackColor = System.Drawing.Color.White;
            this.textBox208.ReadOnly = true;
            this.textBox208.TabStop = false;
            this.textBox208.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox208.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox208.Location = new System.Drawing.Point(1380, 412);
            this.textBox208.Name = "textBox208";
            this.textBox208.Size = new System.Drawing.Size(150, 50);
            this.textBox208.TabIndex = 63;
            // 
            // textBox109
            // 
            this.textBox109.BackColor = System.Drawing.Color.White;
            this.textBox109.ReadOnly = true;
            this.textBox109.TabStop = false;
            this.textBox109.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox109.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox109.Location = new System.Drawing.Point(420, 478);
            this.textBox109.Name = "textBox109";
            this.textBox109.Size = new System.Drawing.Size(150, 50);
            this.textBox109.TabIndex = 64;
            // 
            // textBox110
            // 
            this.textBox110.BackColor = System.Drawing.Color.White;
            this.textBox110.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox110.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox110.Location = new System.Drawing.Point(575, 478);
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new System.Drawing.Size(170, 50);
            this.textBox110.TabIndex = 65;
            this.textBox110.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox110_KeyDown);
            this.textBox110.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox110.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox111
            // 
            this.textBox111.BackColor = System.Drawing.Color.White;
            this.textBox111.ReadOnly = true;
            this.textBox111.TabStop = false;
            this.textBox111.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox111.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox111.Location = new System.Drawing.Point(750, 478);
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new System.Drawing.Size(170, 50);
            this.textBox111.TabIndex = 66;
            // 
            // textBox40
            // 
            this.textBox40.BackColor = System.Drawing.Color.White;
            this.textBox40.ReadOnly = true;
            this.textBox40.TabStop = false;
            this.textBox40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox40.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox40.Location = new System.Drawing.Point(925, 478);
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(100, 50);
            this.textBox40.TabIndex = 67;
            // 
            // textBox209
            // 
            this.textBox209.BackColor = System.Drawing.Color.White;
            this.textBox209.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox209.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox209.Location = new System.Drawing.Point(1030, 478);
            this.textBox209.Name = "textBox209";
            this.textBox209.Size = new System.Drawing.Size(170, 50);
            this.textBox209.TabIndex = 68;
            this.textBox209.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox209_KeyDown);
            this.textBox209.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox209.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox210
            // 
            this.textBox210.BackColor = System.Drawing.Color.White;
            this.textBox210.ReadOnly = true;
            this.textBox210.TabStop = false;
            this.textBox210.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox210.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox210.Location = new System.Drawing.Point(1205, 478);
            this.textBox210.Name = "textBox210";
            this.textBox210.Size = new System.Drawing.Size(170, 50);
            this.textBox210.TabIndex = 69;
            // 
            // textBox211
            // 
            this.textBox211.BackColor = System.Drawing.Color.White;
            this.textBox211.ReadOnly = true;
            this.textBox211.TabStop = false;
            this.textBox211.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox211.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox211.Location = new System.Drawing.Point(1380, 478);
            this.textBox211.Name = "textBox211";
            this.textBox211.Size = new System.Drawing.Size(150, 50);
            this.textBox211.TabIndex = 70;
            // 
            // textBox112
            // 
            this.textBox112.BackColor = System.Drawing.Color.White;
            this.textBox112.ReadOnly = true;
            this.textBox112.TabStop = false;
            this.textBox112.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox112.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox112.Location = new System.Drawing.Point(420, 544);
            this.textBox112.Name = "textBox112";
            this.textBox112.Size = new System.Drawing.Size(150, 50);
            this.textBox112.TabIndex = 71;
            // 
            // textBox113
            // 
            this.textBox113.BackColor = System.Drawing.Color.White;
            this.textBox113.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox113.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox113.Location = new System.Drawing.Point(575, 544);
            this.textBox113.Name = "textBox113";
            this.textBox113.Size = new System.Drawing.Size(170, 50);
            this.textBox113.TabIndex = 72;
            this.textBox113.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox113_KeyDown);
            this.textBox113.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox113.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox114
            // 
            this.textBox114.BackColor = System.Drawing.Color.White;
            this.textBox114.ReadOnly = true;
            this.textBox114.TabStop = false;
            this.textBox114.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox114.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox114.Location = new System.Drawing.Point(750, 544);
            this.textBox114.Name = "textBox114";
            this.textBox114.Size = new System.Drawing.Size(170, 50);
            this.textBox114.TabIndex = 73;
            // 
            // textBox47
            // 
            this.textBox47.BackColor = System.Drawing.Color.White;
            this.textBox47.ReadOnly = true;
            this.textBox47.TabStop = false;
            this.textBox47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox47.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox47.Location = new System.Drawing.Point(925, 544);
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new System.Drawing.Size(100, 50);
            this.textBox47.TabIndex = 74;
            // 
            // textBox212
            // 
            this.textBox212.BackColor = System.Drawing.Color.White;
            this.textBox212.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox212.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox212.Location = new System.Drawing.Point(1030, 544);
            this.textBox212.Name = "textBox212";
            this.textBox212.Size = new System.Drawing.Size(170, 50);
            this.textBox212.TabIndex = 75;
            this.textBox212.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox212_KeyDown);
            this.textBox212.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox212.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox213
            // 
            this.textBox213.BackColor = System.Drawing.Color.White;
            this.textBox213.ReadOnly = true;
            this.textBox213.TabStop = false;
            this.textBox213.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox213.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox213.Location = new System.Drawing.Point(1205, 544);
            this.textBox213.Name = "textBox213";
            this.textBox213.Size = new System.Drawing.Size(170, 50);
            this.textBox213.TabIndex = 76;
            // 
            // textBox214
            // 
            this.textBox214.BackColor = System.Drawing.Color.White;
            this.textBox214.ReadOnly = true;
            this.textBox214.TabStop = false;
            this.textBox214.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox214.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox214.Location = new System.Drawing.Point(1380, 544);
            this.textBox214.Name = "textBox214";
            this.textBox214.Size = new System.Drawing.Size(150, 50);
            this.textBox214.TabIndex = 77;
            // 
            // textBox115
            // 
            this.textBox115.BackColor = System.Drawing.Color.White;
            this.textBox115.ReadOnly = true;
            this.textBox115.TabStop = false;
            this.textBox115.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox115.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox115.Location = new System.Drawing.Point(420, 610);
            this.textBox115.Name = "textBox115";
            this.textBox115.Size = new System.Drawing.Size(150, 50);
            this.textBox115.TabIndex = 78;
            // 
            // textBox116
            // 
            this.textBox116.BackColor = System.Drawing.Color.White;
            this.textBox116.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox116.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox116.Location = new System.Drawing.Point(575, 610);
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new System.Drawing.Size(170, 50);
            this.textBox116.TabIndex = 79;
            this.textBox116.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox116_KeyDown);
            this.textBox116.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox116.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox117
            // 
            this.textBox117.BackColor = System.Drawing.Color.White;
            this.textBox117.ReadOnly = true;
            this.textBox117.TabStop = false;
            this.textBox117.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox117.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox117.Location = new System.Drawing.Point(750, 610);
            this.textBox117.Name = "textBox117";
            this.textBox117.Size = new System.Drawing.Size(170, 50);
            this.textBox117.TabIndex = 80;
            // 
            // textBox54
            // 
            this.textBox54.BackColor = System.Drawing.Color.White;
            this.textBox54.ReadOnly = true;
            this.textBox54.TabStop = false;
            this.textBox54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox54.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox54.Location = new System.Drawing.Point(925, 610);
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new System.Drawing.Size(100, 50);
            this.textBox54.TabIndex = 81;
            // 
            // textBox215
            // 
            this.textBox215.BackColor = System.Drawing.Color.White;
            this.textBox215.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox215.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox215.Location = new System.Drawing.Point(1030, 610);
            this.textBox215.Name = "textBox215";
            this.textBox215.Size = new System.Drawing.Size(170, 50);
            this.textBox215.TabIndex = 82;
            this.textBox215.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox215_KeyDown);
            this.textBox215.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox215.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Click);
            // 
            // textBox216
            // 
            this.textBox216.BackColor = System.Drawing.Color.White;
            this.textBox216.ReadOnly = true;
            this.textBox216.TabStop = false;
            this.textBox216.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox216.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox216.Location = new System.Drawing.Point(1205, 610);
            this.textBox216.Name = "textBox216";
            this.textBox216.Size = new System.Drawing.Size(170, 50);
            this.textBox216.TabIndex = 83;
            // 
            // textBox217
            // 
            this.textBox217.BackColor = System.Drawing.Color.White;
            this.textBox217.ReadOnly = true;
            this.textBox217.TabStop = false;
            this.textBox217.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox217.Font = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox217.Location = new System.Drawing.Point(1380, 610);
            this.textBox217.Name = "textBox217";
            this.textBox217.Size = new System.Drawing.Size(150, 50);
            this.textBox217.TabIndex = 84;
            // 
            // StatusLabel
            // 
            this.StatusLabel.BackColor = System.Drawing.Color.LightYellow;
            this.StatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Location = new System.Drawing.Point(0, 951);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(1904, 50);
            this.StatusLabel.TabIndex = 85;
            this.StatusLabel.Text = "Neues Spiel mit START oder F1";
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_tick);
            // 
            // timer_pause
            // 
            this.timer_pause.Tick += new System.EventHandler(this.timer_pause_tick);
            // 
            // timer_TB
            // 
            this.timer_TB.Interval = 2000;
            this.timer_TB.Tick += new System.EventHandler(this.timer_TB_Tick);
            // 
            // DartsScoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1904, 1001);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.textBox217);
            this.Controls.Add(this.textBox216);
            this.Controls.Add(this.textBox215);
            this.Controls.Add(this.textBox54);
            this.Controls.Add(this.textBox117);
            this.Controls.Add(this.textBox116);
            this.Controls.Add(this.textBox115);
            this.Controls.Add(this.textBox214);
            this.Controls.Add(this.textBox213);
            this.Controls.Add(this.textBox212);
            this.Controls.Add(this.textBox47);
            this.Controls.Add(this.textBox114);
            this.Controls.Add(this.textBox113);
            this.Controls.Add(this.textBox112);
            this.Controls.Add(this.textBox211);
            this.Controls.Add(this.textBox210);
            this.Controls.Add(this.textBox209);
            this.Controls.Add(this.textBox40);
            this.Controls.Add(this.textBox111);
            this.Controls.Add(this.textBox110);
            this.Controls.Add(this.textBox109);
            this.Controls.Add(this.textBox208);
            this.Controls.Add(this.textBox207);
            this.Controls.Add(this.textBox206);
            this.Controls.Add(this.textBox33);
            this.Controls.Add(this.textBox108);
            this.Controls.Add(this.textBox107);
            this.Controls.Add(this.textBox106);
            this.Controls.Add(this.textBox205);
            this.Controls.Add(this.textBox204);
            this.Controls.Add(this.textBox203);
            this.Controls.Add(this.textBox26);
            this.Controls.Add(this.textBox105);
            this.Controls.Add(this.textBox104);
            this.Controls.Add(this.textBox103);
            this.Controls.Add(this.textBox202);
            this.Controls.Add(this.textBox201);
            this.Controls.Add(this.textBox200);
            this.Controls.Add(this.textBox19);
            this.Controls.Add(this.textBox102);
            this.Controls.Add(this.textBox101);
            this.Controls.Add(this.textBox100);
            this.Controls.Add(this.textBoxAVG2);
            this.Controls.Add(this.textBoxRest2);
            this.Controls.Add(this.textBoxW2);
            this.Controls.Add(this.textBoxDarts);
            this.Controls.Add(this.textBoxRest1);
            this.Controls.Add(this.textBoxWurf1);
            this.Controls.Add(this.textBoxAVG1);
            this.Controls.Add(this.textBoxPrellen);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_forward);
            this.Controls.Add(this.button_back);
            this.Controls.Add(this.checkBoxAVG1);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.numericUpDown_Sets);
            this.Controls.Add(this.textBoxSets);
            this.Controls.Add(this.numericUpDown_Bof);
            this.Controls.Add(this.textBoxBof);
            this.Controls.Add(this.comboBox_501);
            this.Controls.Add(this.textBoxBoardNr);
            this.Controls.Add(this.textBoxBoard);
            this.Controls.Add(this.textBoxSchreiberName);
            this.Controls.Add(this.textBoxSchreiber);
            this.Controls.Add(this.textBoxStandSets);
            this.Controls.Add(this.textBoxSet);
            this.Controls.Add(this.textBoxAnzeigeLegs);
            this.Controls.Add(this.textBoxStand);
            this.Controls.Add(this.listBoxStP2);
            this.Controls.Add(this.textBoxST2);
            this.Controls.Add(this.textBoxCO2);
            this.Controls.Add(this.rest2);
            this.Controls.Add(this.textBoxSetP2);
            this.Controls.Add(this.textBoxLegP2);
            this.Controls.Add(this.P2_Starter);
            this.Controls.Add(this.textBoxP2);
            this.Controls.Add(this.listBoxStP1);
            this.Controls.Add(this.textBoxST1);
            this.Controls.Add(this.textBoxCO1);
            this.Controls.Add(this.rest3);
            this.Controls.Add(this.textBoxSetP1);
            this.Controls.Add(this.textBoxLegP1);
            this.Controls.Add(this.P1_Starter);
            this.Controls.Add(this.textBoxP1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DartsScoreForm";
            this.Text = "valvinix";
            this.Click += new System.EventHandler(this.Hauptfenster_Click);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bof)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
