namespace BetriebserhebungsprotokollRinder
{
    partial class Form1
    {
        private void InitializeComponentPart2()
        {
            this.lbl24Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl24Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl24Ma.Location = new System.Drawing.Point(685, 231);
            this.lbl24Ma.Name = "lbl24Ma";
            this.lbl24Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl24Ma.TabIndex = 40;
            this.lbl24Ma.Text = "Ma";
            this.lbl24Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl24Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl24Ma_MouseDoubleClick);
            // 
            // lbl24Kü
            // 
            this.lbl24Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl24Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl24Kü.Location = new System.Drawing.Point(583, 231);
            this.lbl24Kü.Name = "lbl24Kü";
            this.lbl24Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl24Kü.TabIndex = 39;
            this.lbl24Kü.Text = "Kü";
            this.lbl24Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl24Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl24Kü_MouseDoubleClick);
            // 
            // lbl24Klb
            // 
            this.lbl24Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl24Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl24Klb.Location = new System.Drawing.Point(484, 231);
            this.lbl24Klb.Name = "lbl24Klb";
            this.lbl24Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl24Klb.TabIndex = 38;
            this.lbl24Klb.Text = "Klb";
            this.lbl24Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl24Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl24Klb_MouseDoubleClick);
            // 
            // lbl24Ka
            // 
            this.lbl24Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl24Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl24Ka.Location = new System.Drawing.Point(381, 231);
            this.lbl24Ka.Name = "lbl24Ka";
            this.lbl24Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl24Ka.TabIndex = 37;
            this.lbl24Ka.Text = "Ka";
            this.lbl24Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl24Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl24Ka_MouseDoubleClick);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(34, 231);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(235, 16);
            this.label50.TabIndex = 36;
            this.label50.Text = "2.4. Nottötungsmethoden bekannt";
            // 
            // lbl23Ma
            // 
            this.lbl23Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl23Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl23Ma.Location = new System.Drawing.Point(685, 171);
            this.lbl23Ma.Name = "lbl23Ma";
            this.lbl23Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl23Ma.TabIndex = 35;
            this.lbl23Ma.Text = "Ma";
            this.lbl23Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl23Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl23Ma_MouseDoubleClick);
            // 
            // lbl23Kü
            // 
            this.lbl23Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl23Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl23Kü.Location = new System.Drawing.Point(583, 171);
            this.lbl23Kü.Name = "lbl23Kü";
            this.lbl23Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl23Kü.TabIndex = 34;
            this.lbl23Kü.Text = "Kü";
            this.lbl23Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl23Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl23Kü_MouseDoubleClick);
            // 
            // lbl23Klb
            // 
            this.lbl23Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl23Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl23Klb.Location = new System.Drawing.Point(484, 171);
            this.lbl23Klb.Name = "lbl23Klb";
            this.lbl23Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl23Klb.TabIndex = 33;
            this.lbl23Klb.Text = "Klb";
            this.lbl23Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl23Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl23Klb_MouseDoubleClick);
            // 
            // lbl23Ka
            // 
            this.lbl23Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl23Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl23Ka.Location = new System.Drawing.Point(381, 171);
            this.lbl23Ka.Name = "lbl23Ka";
            this.lbl23Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl23Ka.TabIndex = 32;
            this.lbl23Ka.Text = "Ka";
            this.lbl23Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl23Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl23Ka_MouseDoubleClick);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(34, 171);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(133, 16);
            this.label43.TabIndex = 31;
            this.label43.Text = "2.3. Betreuung i.O.";
            // 
            // lbl22Ma
            // 
            this.lbl22Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl22Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl22Ma.Location = new System.Drawing.Point(685, 116);
            this.lbl22Ma.Name = "lbl22Ma";
            this.lbl22Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl22Ma.TabIndex = 30;
            this.lbl22Ma.Text = "Ma";
            this.lbl22Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl22Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl22Ma_MouseDoubleClick);
            // 
            // lbl22Kü
            // 
            this.lbl22Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl22Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl22Kü.Location = new System.Drawing.Point(583, 116);
            this.lbl22Kü.Name = "lbl22Kü";
            this.lbl22Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl22Kü.TabIndex = 29;
            this.lbl22Kü.Text = "Kü";
            this.lbl22Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl22Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl22Kü_MouseDoubleClick);
            // 
            // lbl22Klb
            // 
            this.lbl22Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl22Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl22Klb.Location = new System.Drawing.Point(484, 116);
            this.lbl22Klb.Name = "lbl22Klb";
            this.lbl22Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl22Klb.TabIndex = 28;
            this.lbl22Klb.Text = "Klb";
            this.lbl22Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl22Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl22Klb_MouseDoubleClick);
            // 
            // lbl22Ka
            // 
            this.lbl22Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl22Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl22Ka.Location = new System.Drawing.Point(381, 116);
            this.lbl22Ka.Name = "lbl22Ka";
            this.lbl22Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl22Ka.TabIndex = 27;
            this.lbl22Ka.Text = "Ka";
            this.lbl22Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl22Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl22Ka_MouseDoubleClick);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(34, 116);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(249, 16);
            this.label37.TabIndex = 26;
            this.label37.Text = "2.2. Keine augenscheinlichen Mängel";
            // 
            // lbl21Ma
            // 
            this.lbl21Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl21Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl21Ma.Location = new System.Drawing.Point(685, 64);
            this.lbl21Ma.Name = "lbl21Ma";
            this.lbl21Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl21Ma.TabIndex = 25;
            this.lbl21Ma.Text = "Ma";
            this.lbl21Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl21Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl21Ma_MouseDoubleClick);
            // 
            // lbl21Kü
            // 
            this.lbl21Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl21Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl21Kü.Location = new System.Drawing.Point(583, 64);
            this.lbl21Kü.Name = "lbl21Kü";
            this.lbl21Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl21Kü.TabIndex = 24;
            this.lbl21Kü.Text = "Kü";
            this.lbl21Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl21Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl21Kü_MouseDoubleClick);
            // 
            // lbl21Klb
            // 
            this.lbl21Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl21Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl21Klb.Location = new System.Drawing.Point(484, 64);
            this.lbl21Klb.Name = "lbl21Klb";
            this.lbl21Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl21Klb.TabIndex = 23;
            this.lbl21Klb.Text = "Klb";
            this.lbl21Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl21Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl21Klb_MouseDoubleClick);
            // 
            // lbl21Ka
            // 
            this.lbl21Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl21Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl21Ka.Location = new System.Drawing.Point(381, 64);
            this.lbl21Ka.Name = "lbl21Ka";
            this.lbl21Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl21Ka.TabIndex = 22;
            this.lbl21Ka.Text = "Ka";
            this.lbl21Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl21Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl21Ka_MouseDoubleClick);
            // 
            // lbl21Masttiere
            // 
            this.lbl21Masttiere.AutoSize = true;
            this.lbl21Masttiere.Location = new System.Drawing.Point(678, 19);
            this.lbl21Masttiere.Name = "lbl21Masttiere";
            this.lbl21Masttiere.Size = new System.Drawing.Size(69, 16);
            this.lbl21Masttiere.TabIndex = 21;
            this.lbl21Masttiere.Text = "Masttiere";
            // 
            // lbl21Kühe
            // 
            this.lbl21Kühe.AutoSize = true;
            this.lbl21Kühe.Location = new System.Drawing.Point(585, 19);
            this.lbl21Kühe.Name = "lbl21Kühe";
            this.lbl21Kühe.Size = new System.Drawing.Size(39, 16);
            this.lbl21Kühe.TabIndex = 20;
            this.lbl21Kühe.Text = "Kühe";
            // 
            // lbl21Kalbinnen
            // 
            this.lbl21Kalbinnen.AutoSize = true;
            this.lbl21Kalbinnen.Location = new System.Drawing.Point(472, 19);
            this.lbl21Kalbinnen.Name = "lbl21Kalbinnen";
            this.lbl21Kalbinnen.Size = new System.Drawing.Size(69, 16);
            this.lbl21Kalbinnen.TabIndex = 19;
            this.lbl21Kalbinnen.Text = "Kalbinnen";
            // 
            // lbl21Kälber
            // 
            this.lbl21Kälber.AutoSize = true;
            this.lbl21Kälber.Location = new System.Drawing.Point(379, 19);
            this.lbl21Kälber.Name = "lbl21Kälber";
            this.lbl21Kälber.Size = new System.Drawing.Size(47, 16);
            this.lbl21Kälber.TabIndex = 18;
            this.lbl21Kälber.Text = "Kälber";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(34, 64);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(258, 16);
            this.label20.TabIndex = 17;
            this.label20.Text = "2.1. Keine schwerwiegenden Verstöße";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txt314Ma);
            this.tabPage3.Controls.Add(this.txt314Kü);
            this.tabPage3.Controls.Add(this.txt314Klb);
            this.tabPage3.Controls.Add(this.txt314Ka);
            this.tabPage3.Controls.Add(this.txt313);
            this.tabPage3.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.lbl313Ma);
            this.tabPage3.Controls.Add(this.lbl313Kü);
            this.tabPage3.Controls.Add(this.lbl313Klb);
            this.tabPage3.Controls.Add(this.lbl313Ka);
            this.tabPage3.Controls.Add(this.label59);
            this.tabPage3.Controls.Add(this.lbl312Ma);
            this.tabPage3.Controls.Add(this.lbl312Kü);
            this.tabPage3.Controls.Add(this.lbl312Klb);
            this.tabPage3.Controls.Add(this.lbl312Ka);
            this.tabPage3.Controls.Add(this.label64);
            this.tabPage3.Controls.Add(this.lbl311Ma);
            this.tabPage3.Controls.Add(this.lbl311Kü);
            this.tabPage3.Controls.Add(this.lbl311Klb);
            this.tabPage3.Controls.Add(this.lbl311Ka);
            this.tabPage3.Controls.Add(this.label69);
            this.tabPage3.Controls.Add(this.lbl310Ma);
            this.tabPage3.Controls.Add(this.lbl310Kü);
            this.tabPage3.Controls.Add(this.lbl310Klb);
            this.tabPage3.Controls.Add(this.lbl310Ka);
            this.tabPage3.Controls.Add(this.label74);
            this.tabPage3.Controls.Add(this.lbl39Ma);
            this.tabPage3.Controls.Add(this.lbl39Kü);
            this.tabPage3.Controls.Add(this.lbl39Klb);
            this.tabPage3.Controls.Add(this.lbl39Ka);
            this.tabPage3.Controls.Add(this.label79);
            this.tabPage3.Controls.Add(this.lbl38Ma);
            this.tabPage3.Controls.Add(this.lbl38Kü);
            this.tabPage3.Controls.Add(this.lbl38Klb);
            this.tabPage3.Controls.Add(this.lbl38Ka);
            this.tabPage3.Controls.Add(this.label84);
            this.tabPage3.Controls.Add(this.lbl37Ma);
            this.tabPage3.Controls.Add(this.lbl37Kü);
            this.tabPage3.Controls.Add(this.lbl37Klb);
            this.tabPage3.Controls.Add(this.lbl37Ka);
            this.tabPage3.Controls.Add(this.label49);
            this.tabPage3.Controls.Add(this.lbl36Ma);
            this.tabPage3.Controls.Add(this.lbl36Kü);
            this.tabPage3.Controls.Add(this.lbl36Klb);
            this.tabPage3.Controls.Add(this.lbl36Ka);
            this.tabPage3.Controls.Add(this.label44);
            this.tabPage3.Controls.Add(this.lbl35Ma);
            this.tabPage3.Controls.Add(this.lbl35Kü);
            this.tabPage3.Controls.Add(this.lbl35Klb);
            this.tabPage3.Controls.Add(this.lbl35Ka);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.lbl34Ma);
            this.tabPage3.Controls.Add(this.lbl34Kü);
            this.tabPage3.Controls.Add(this.lbl34Klb);
            this.tabPage3.Controls.Add(this.lbl34Ka);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Controls.Add(this.lbl33Ma);
            this.tabPage3.Controls.Add(this.lbl33Kü);
            this.tabPage3.Controls.Add(this.lbl33Klb);
            this.tabPage3.Controls.Add(this.lbl33Ka);
            this.tabPage3.Controls.Add(this.label29);
            this.tabPage3.Controls.Add(this.lbl32Ma);
            this.tabPage3.Controls.Add(this.lbl32Kü);
            this.tabPage3.Controls.Add(this.lbl32Klb);
            this.tabPage3.Controls.Add(this.lbl32Ka);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.lbl31Ma);
            this.tabPage3.Controls.Add(this.lbl31Kü);
            this.tabPage3.Controls.Add(this.lbl31Klb);
            this.tabPage3.Controls.Add(this.lbl31Ka);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Location = new System.Drawing.Point(4, 67);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(816, 339);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "3. Tiergesundheitsstatus";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txt314Ma
            // 
            this.txt314Ma.Location = new System.Drawing.Point(759, 224);
            this.txt314Ma.MaxLength = 3;
            this.txt314Ma.Name = "txt314Ma";
            this.txt314Ma.Size = new System.Drawing.Size(40, 23);
            this.txt314Ma.TabIndex = 92;
            this.txt314Ma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt314Ma.TextChanged += new System.EventHandler(this.txt314Ma_TextChanged);
            // 
            // txt314Kü
            // 
            this.txt314Kü.Location = new System.Drawing.Point(713, 224);
            this.txt314Kü.MaxLength = 3;
            this.txt314Kü.Name = "txt314Kü";
            this.txt314Kü.Size = new System.Drawing.Size(40, 23);
            this.txt314Kü.TabIndex = 91;
            this.txt314Kü.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt314Kü.TextChanged += new System.EventHandler(this.txt314Kü_TextChanged);
            // 
            // txt314Klb
            // 
            this.txt314Klb.Location = new System.Drawing.Point(667, 224);
            this.txt314Klb.MaxLength = 3;
            this.txt314Klb.Name = "txt314Klb";
            this.txt314Klb.Size = new System.Drawing.Size(40, 23);
            this.txt314Klb.TabIndex = 90;
            this.txt314Klb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt314Klb.TextChanged += new System.EventHandler(this.txt314Klb_TextChanged);
            // 
            // txt314Ka
            // 
            this.txt314Ka.Location = new System.Drawing.Point(621, 224);
            this.txt314Ka.MaxLength = 3;
            this.txt314Ka.Name = "txt314Ka";
            this.txt314Ka.Size = new System.Drawing.Size(40, 23);
            this.txt314Ka.TabIndex = 89;
            this.txt314Ka.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt314Ka.TextChanged += new System.EventHandler(this.txt314Ka_TextChanged);
            // 
            // txt313
            // 
            this.txt313.Location = new System.Drawing.Point(415, 191);
            this.txt313.MaxLength = 30;
            this.txt313.Name = "txt313";
            this.txt313.Size = new System.Drawing.Size(195, 23);
            this.txt313.TabIndex = 88;
            this.txt313.TextChanged += new System.EventHandler(this.txt313_TextChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(412, 227);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(210, 16);
            this.label54.TabIndex = 83;
            this.label54.Text = "3.14. Anzahl der Abgänge/Jahr";
            // 
            // lbl313Ma
            // 
            this.lbl313Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl313Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl313Ma.Location = new System.Drawing.Point(759, 191);
            this.lbl313Ma.Name = "lbl313Ma";
            this.lbl313Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl313Ma.TabIndex = 82;
            this.lbl313Ma.Text = "Ma";
            this.lbl313Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl313Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl313Ma_MouseDoubleClick);
            // 
            // lbl313Kü
            // 
            this.lbl313Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl313Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl313Kü.Location = new System.Drawing.Point(713, 191);
            this.lbl313Kü.Name = "lbl313Kü";
            this.lbl313Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl313Kü.TabIndex = 81;
            this.lbl313Kü.Text = "Kü";
            this.lbl313Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl313Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl313Kü_MouseDoubleClick);
            // 
            // lbl313Klb
            // 
            this.lbl313Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl313Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl313Klb.Location = new System.Drawing.Point(667, 191);
            this.lbl313Klb.Name = "lbl313Klb";
            this.lbl313Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl313Klb.TabIndex = 80;
            this.lbl313Klb.Text = "Klb";
            this.lbl313Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl313Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl313Klb_MouseDoubleClick);
            // 
            // lbl313Ka
            // 
            this.lbl313Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl313Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl313Ka.Location = new System.Drawing.Point(621, 191);
            this.lbl313Ka.Name = "lbl313Ka";
            this.lbl313Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl313Ka.TabIndex = 79;
            this.lbl313Ka.Text = "Ka";
            this.lbl313Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl313Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl313Ka_MouseDoubleClick);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(412, 172);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(103, 16);
            this.label59.TabIndex = 78;
            this.label59.Text = "3.13. Andere: ";
            // 
            // lbl312Ma
            // 
            this.lbl312Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl312Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl312Ma.Location = new System.Drawing.Point(759, 137);
            this.lbl312Ma.Name = "lbl312Ma";
            this.lbl312Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl312Ma.TabIndex = 77;
            this.lbl312Ma.Text = "Ma";
            this.lbl312Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl312Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl312Ma_MouseDoubleClick);
            // 
            // lbl312Kü
            // 
            this.lbl312Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl312Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl312Kü.Location = new System.Drawing.Point(713, 137);
            this.lbl312Kü.Name = "lbl312Kü";
            this.lbl312Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl312Kü.TabIndex = 76;
            this.lbl312Kü.Text = "Kü";
            this.lbl312Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl312Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl312Kü_MouseDoubleClick);
            // 
            // lbl312Klb
            // 
            this.lbl312Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl312Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl312Klb.Location = new System.Drawing.Point(667, 137);
            this.lbl312Klb.Name = "lbl312Klb";
            this.lbl312Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl312Klb.TabIndex = 75;
            this.lbl312Klb.Text = "Klb";
            this.lbl312Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl312Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl312Klb_MouseDoubleClick);
            // 
            // lbl312Ka
            // 
            this.lbl312Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl312Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl312Ka.Location = new System.Drawing.Point(621, 137);
            this.lbl312Ka.Name = "lbl312Ka";
            this.lbl312Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl312Ka.TabIndex = 74;
            this.lbl312Ka.Text = "Ka";
            this.lbl312Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl312Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl312Ka_MouseDoubleClick);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(412, 140);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(170, 16);
            this.label64.TabIndex = 73;
            this.label64.Text = "3.12. Nabelerkrankungen";
            // 
            // lbl311Ma
            // 
            this.lbl311Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl311Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl311Ma.Location = new System.Drawing.Point(759, 107);
            this.lbl311Ma.Name = "lbl311Ma";
            this.lbl311Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl311Ma.TabIndex = 72;
            this.lbl311Ma.Text = "Ma";
            this.lbl311Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl311Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl311Ma_MouseDoubleClick);
            // 
            // lbl311Kü
            // 
            this.lbl311Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl311Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl311Kü.Location = new System.Drawing.Point(713, 107);
            this.lbl311Kü.Name = "lbl311Kü";
            this.lbl311Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl311Kü.TabIndex = 71;
            this.lbl311Kü.Text = "Kü";
            this.lbl311Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl311Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl311Kü_MouseDoubleClick);
            // 
            // lbl311Klb
            // 
            this.lbl311Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl311Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl311Klb.Location = new System.Drawing.Point(667, 107);
            this.lbl311Klb.Name = "lbl311Klb";
            this.lbl311Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl311Klb.TabIndex = 70;
            this.lbl311Klb.Text = "Klb";
            this.lbl311Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl311Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl311Klb_MouseDoubleClick);
            // 
            // lbl311Ka
            // 
            this.lbl311Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl311Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl311Ka.Location = new System.Drawing.Point(621, 107);
            this.lbl311Ka.Name = "lbl311Ka";
            this.lbl311Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl311Ka.TabIndex = 69;
            this.lbl311Ka.Text = "Ka";
            this.lbl311Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl311Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl311Ka_MouseDoubleClick);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(412, 110);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(161, 16);
            this.label69.TabIndex = 68;
            this.label69.Text = "3.11. Klauengesundheit";
            // 
            // lbl310Ma
            // 
            this.lbl310Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl310Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl310Ma.Location = new System.Drawing.Point(759, 75);
            this.lbl310Ma.Name = "lbl310Ma";
            this.lbl310Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl310Ma.TabIndex = 67;
            this.lbl310Ma.Text = "Ma";
            this.lbl310Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl310Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl310Ma_MouseDoubleClick);
            // 
            // lbl310Kü
            // 
            this.lbl310Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl310Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl310Kü.Location = new System.Drawing.Point(713, 75);
            this.lbl310Kü.Name = "lbl310Kü";
            this.lbl310Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl310Kü.TabIndex = 66;
            this.lbl310Kü.Text = "Kü";
            this.lbl310Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl310Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl310Kü_MouseDoubleClick);
            // 
            // lbl310Klb
            // 
            this.lbl310Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl310Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl310Klb.Location = new System.Drawing.Point(667, 75);
            this.lbl310Klb.Name = "lbl310Klb";
            this.lbl310Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl310Klb.TabIndex = 65;
            this.lbl310Klb.Text = "Klb";
            this.lbl310Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl310Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl310Klb_MouseDoubleClick);
            // 
            // lbl310Ka
            // 
            this.lbl310Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl310Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl310Ka.Location = new System.Drawing.Point(621, 75);
            this.lbl310Ka.Name = "lbl310Ka";
            this.lbl310Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl310Ka.TabIndex = 64;
            this.lbl310Ka.Text = "Ka";
            this.lbl310Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl310Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl310Ka_MouseDoubleClick);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(412, 78);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(166, 16);
            this.label74.TabIndex = 63;
            this.label74.Text = "3.10 Ernährungszustand";
            // 
            // lbl39Ma
            // 
            this.lbl39Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl39Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl39Ma.Location = new System.Drawing.Point(759, 44);
            this.lbl39Ma.Name = "lbl39Ma";
            this.lbl39Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl39Ma.TabIndex = 62;
            this.lbl39Ma.Text = "Ma";
            this.lbl39Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl39Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl39Ma_MouseDoubleClick);
            // 
            // lbl39Kü
            // 
            this.lbl39Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl39Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl39Kü.Location = new System.Drawing.Point(713, 44);
            this.lbl39Kü.Name = "lbl39Kü";
            this.lbl39Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl39Kü.TabIndex = 61;
            this.lbl39Kü.Text = "Kü";
            this.lbl39Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl39Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl39Kü_MouseDoubleClick);
            // 
            // lbl39Klb
            // 
            this.lbl39Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl39Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl39Klb.Location = new System.Drawing.Point(667, 44);
            this.lbl39Klb.Name = "lbl39Klb";
            this.lbl39Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl39Klb.TabIndex = 60;
            this.lbl39Klb.Text = "Klb";
            this.lbl39Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl39Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl39Klb_MouseDoubleClick);
            // 
            // lbl39Ka
            // 
            this.lbl39Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl39Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl39Ka.Location = new System.Drawing.Point(621, 44);
            this.lbl39Ka.Name = "lbl39Ka";
            this.lbl39Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl39Ka.TabIndex = 59;
            this.lbl39Ka.Text = "Ka";
            this.lbl39Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl39Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl39Ka_MouseDoubleClick);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(412, 47);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(167, 16);
            this.label79.TabIndex = 58;
            this.label79.Text = "3.9. Hautveränderungen";
            // 
            // lbl38Ma
            // 
            this.lbl38Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl38Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl38Ma.Location = new System.Drawing.Point(759, 14);
            this.lbl38Ma.Name = "lbl38Ma";
            this.lbl38Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl38Ma.TabIndex = 57;
            this.lbl38Ma.Text = "Ma";
            this.lbl38Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl38Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl38Ma_MouseDoubleClick);
            // 
            // lbl38Kü
            // 
            this.lbl38Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl38Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl38Kü.Location = new System.Drawing.Point(713, 14);
            this.lbl38Kü.Name = "lbl38Kü";
            this.lbl38Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl38Kü.TabIndex = 56;
            this.lbl38Kü.Text = "Kü";
            this.lbl38Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl38Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl38Kü_MouseDoubleClick);
            // 
            // lbl38Klb
            // 
            this.lbl38Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl38Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl38Klb.Location = new System.Drawing.Point(667, 14);
            this.lbl38Klb.Name = "lbl38Klb";
            this.lbl38Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl38Klb.TabIndex = 55;
            this.lbl38Klb.Text = "Klb";
            this.lbl38Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl38Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl38Klb_MouseDoubleClick);
            // 
            // lbl38Ka
            // 
            this.lbl38Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl38Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl38Ka.Location = new System.Drawing.Point(621, 14);
            this.lbl38Ka.Name = "lbl38Ka";
            this.lbl38Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl38Ka.TabIndex = 54;
            this.lbl38Ka.Text = "Ka";
            this.lbl38Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl38Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl38Ka_MouseDoubleClick);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(412, 15);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(128, 16);
            this.label84.TabIndex = 53;
            this.label84.Text = "3.8. Ektoparasiten";
            // 
            // lbl37Ma
            // 
            this.lbl37Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl37Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl37Ma.Location = new System.Drawing.Point(361, 202);
            this.lbl37Ma.Name = "lbl37Ma";
            this.lbl37Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl37Ma.TabIndex = 52;
            this.lbl37Ma.Text = "Ma";
            this.lbl37Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl37Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl37Ma_MouseDoubleClick);
            // 
            // lbl37Kü
            // 
            this.lbl37Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl37Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl37Kü.Location = new System.Drawing.Point(315, 202);
            this.lbl37Kü.Name = "lbl37Kü";
            this.lbl37Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl37Kü.TabIndex = 51;
            this.lbl37Kü.Text = "Kü";
            this.lbl37Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl37Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl37Kü_MouseDoubleClick);
            // 
            // lbl37Klb
            // 
            this.lbl37Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl37Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl37Klb.Location = new System.Drawing.Point(269, 202);
            this.lbl37Klb.Name = "lbl37Klb";
            this.lbl37Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl37Klb.TabIndex = 50;
            this.lbl37Klb.Text = "Klb";
            this.lbl37Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl37Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl37Klb_MouseDoubleClick);
            // 
            // lbl37Ka
            // 
            this.lbl37Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl37Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl37Ka.Location = new System.Drawing.Point(223, 202);
            this.lbl37Ka.Name = "lbl37Ka";
            this.lbl37Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl37Ka.TabIndex = 49;
            this.lbl37Ka.Text = "Ka";
            this.lbl37Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl37Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl37Ka_MouseDoubleClick);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(14, 205);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(183, 16);
            this.label49.TabIndex = 48;
            this.label49.Text = "3.7. Durchfallerkrankungen";
            // 
            // lbl36Ma
            // 
            this.lbl36Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl36Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl36Ma.Location = new System.Drawing.Point(361, 169);
            this.lbl36Ma.Name = "lbl36Ma";
            this.lbl36Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl36Ma.TabIndex = 47;
            this.lbl36Ma.Text = "Ma";
            this.lbl36Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl36Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl36Ma_MouseDoubleClick);
            // 
            // lbl36Kü
            // 
            this.lbl36Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl36Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl36Kü.Location = new System.Drawing.Point(315, 169);
            this.lbl36Kü.Name = "lbl36Kü";
            this.lbl36Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl36Kü.TabIndex = 46;
            this.lbl36Kü.Text = "Kü";
            this.lbl36Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl36Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl36Kü_MouseDoubleClick);
            // 
            // lbl36Klb
            // 
            this.lbl36Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl36Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl36Klb.Location = new System.Drawing.Point(269, 169);
            this.lbl36Klb.Name = "lbl36Klb";
            this.lbl36Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl36Klb.TabIndex = 45;
            this.lbl36Klb.Text = "Klb";
            this.lbl36Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl36Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl36Klb_MouseDoubleClick);
            // 
            // lbl36Ka
            // 
            this.lbl36Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl36Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl36Ka.Location = new System.Drawing.Point(223, 169);
            this.lbl36Ka.Name = "lbl36Ka";
            this.lbl36Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl36Ka.TabIndex = 44;
            this.lbl36Ka.Text = "Ka";
            this.lbl36Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl36Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl36Ka_MouseDoubleClick);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(14, 172);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(163, 16);
            this.label44.TabIndex = 43;
            this.label44.Text = "3.6. Bewegungsapparat";
            // 
            // lbl35Ma
            // 
            this.lbl35Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl35Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl35Ma.Location = new System.Drawing.Point(361, 137);
            this.lbl35Ma.Name = "lbl35Ma";
            this.lbl35Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl35Ma.TabIndex = 42;
            this.lbl35Ma.Text = "Ma";
            this.lbl35Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl35Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl35Ma_MouseDoubleClick);
            // 
            // lbl35Kü
            // 
            this.lbl35Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl35Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl35Kü.Location = new System.Drawing.Point(315, 137);
            this.lbl35Kü.Name = "lbl35Kü";
            this.lbl35Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl35Kü.TabIndex = 41;
            this.lbl35Kü.Text = "Kü";
            this.lbl35Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl35Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl35Kü_MouseDoubleClick);
            // 
            // lbl35Klb
            // 
            this.lbl35Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl35Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl35Klb.Location = new System.Drawing.Point(269, 137);
            this.lbl35Klb.Name = "lbl35Klb";
            this.lbl35Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl35Klb.TabIndex = 40;
            this.lbl35Klb.Text = "Klb";
            this.lbl35Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl35Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl35Klb_MouseDoubleClick);
            // 
            // lbl35Ka
            // 
            this.lbl35Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl35Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl35Ka.Location = new System.Drawing.Point(223, 137);
            this.lbl35Ka.Name = "lbl35Ka";
            this.lbl35Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl35Ka.TabIndex = 39;
            this.lbl35Ka.Text = "Ka";
            this.lbl35Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }
    }
}
