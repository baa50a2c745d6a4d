/*
 * Sets positions, captions and double-click or text-change handlers for the grey Ka/Klb/Kü/Ma
 * labels and text boxes of sections 7 to 9.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Bullzip.PdfWriter;


namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        private void InitializeComponentPart5()
        {
            this.lbl73Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl73Ka_MouseDoubleClick);
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(247, 119);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(206, 16);
            this.label66.TabIndex = 100;
            this.label66.Text = "7.3. Belegdichte/Platzangebot";
            // 
            // lbl72Ma
            // 
            this.lbl72Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl72Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl72Ma.Location = new System.Drawing.Point(632, 77);
            this.lbl72Ma.Name = "lbl72Ma";
            this.lbl72Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl72Ma.TabIndex = 99;
            this.lbl72Ma.Text = "Ma";
            this.lbl72Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl72Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl72Ma_MouseDoubleClick);
            // 
            // lbl72Kü
            // 
            this.lbl72Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl72Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl72Kü.Location = new System.Drawing.Point(586, 77);
            this.lbl72Kü.Name = "lbl72Kü";
            this.lbl72Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl72Kü.TabIndex = 98;
            this.lbl72Kü.Text = "Kü";
            this.lbl72Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl72Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl72Kü_MouseDoubleClick);
            // 
            // lbl72Klb
            // 
            this.lbl72Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl72Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl72Klb.Location = new System.Drawing.Point(540, 77);
            this.lbl72Klb.Name = "lbl72Klb";
            this.lbl72Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl72Klb.TabIndex = 97;
            this.lbl72Klb.Text = "Klb";
            this.lbl72Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl72Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl72Klb_MouseDoubleClick);
            // 
            // lbl72Ka
            // 
            this.lbl72Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl72Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl72Ka.Location = new System.Drawing.Point(494, 77);
            this.lbl72Ka.Name = "lbl72Ka";
            this.lbl72Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl72Ka.TabIndex = 96;
            this.lbl72Ka.Text = "Ka";
            this.lbl72Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl72Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl72Ka_MouseDoubleClick);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(247, 79);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(208, 16);
            this.label75.TabIndex = 95;
            this.label75.Text = "7.2. Sichtbare Schäden Boden";
            // 
            // lbl71Ma
            // 
            this.lbl71Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl71Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl71Ma.Location = new System.Drawing.Point(632, 38);
            this.lbl71Ma.Name = "lbl71Ma";
            this.lbl71Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl71Ma.TabIndex = 94;
            this.lbl71Ma.Text = "Ma";
            this.lbl71Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl71Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl71Ma_MouseDoubleClick);
            // 
            // lbl71Kü
            // 
            this.lbl71Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl71Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl71Kü.Location = new System.Drawing.Point(586, 38);
            this.lbl71Kü.Name = "lbl71Kü";
            this.lbl71Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl71Kü.TabIndex = 93;
            this.lbl71Kü.Text = "Kü";
            this.lbl71Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl71Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl71Kü_MouseDoubleClick);
            // 
            // lbl71Klb
            // 
            this.lbl71Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl71Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl71Klb.Location = new System.Drawing.Point(540, 38);
            this.lbl71Klb.Name = "lbl71Klb";
            this.lbl71Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl71Klb.TabIndex = 92;
            this.lbl71Klb.Text = "Klb";
            this.lbl71Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl71Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl71Klb_MouseDoubleClick);
            // 
            // lbl71Ka
            // 
            this.lbl71Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl71Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl71Ka.Location = new System.Drawing.Point(494, 38);
            this.lbl71Ka.Name = "lbl71Ka";
            this.lbl71Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl71Ka.TabIndex = 91;
            this.lbl71Ka.Text = "Ka";
            this.lbl71Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl71Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl71Ka_MouseDoubleClick);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(247, 38);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(241, 16);
            this.label82.TabIndex = 90;
            this.label82.Text = "7.1. Sichtbare Schäden Aufstallung";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.txt84);
            this.tabPage9.Controls.Add(this.lbl84Ma);
            this.tabPage9.Controls.Add(this.lbl84Kü);
            this.tabPage9.Controls.Add(this.lbl84Klb);
            this.tabPage9.Controls.Add(this.lbl84Ka);
            this.tabPage9.Controls.Add(this.label93);
            this.tabPage9.Controls.Add(this.lbl83Ma);
            this.tabPage9.Controls.Add(this.lbl83Kü);
            this.tabPage9.Controls.Add(this.lbl83Klb);
            this.tabPage9.Controls.Add(this.lbl83Ka);
            this.tabPage9.Controls.Add(this.label103);
            this.tabPage9.Controls.Add(this.lbl82Ma);
            this.tabPage9.Controls.Add(this.lbl82Kü);
            this.tabPage9.Controls.Add(this.lbl82Klb);
            this.tabPage9.Controls.Add(this.lbl82Ka);
            this.tabPage9.Controls.Add(this.label108);
            this.tabPage9.Controls.Add(this.lbl81Ma);
            this.tabPage9.Controls.Add(this.lbl81Kü);
            this.tabPage9.Controls.Add(this.lbl81Klb);
            this.tabPage9.Controls.Add(this.lbl81Ka);
            this.tabPage9.Controls.Add(this.label113);
            this.tabPage9.Location = new System.Drawing.Point(4, 67);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(816, 339);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "8. Stallklima";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // txt84
            // 
            this.txt84.Location = new System.Drawing.Point(300, 210);
            this.txt84.MaxLength = 30;
            this.txt84.Name = "txt84";
            this.txt84.Size = new System.Drawing.Size(195, 23);
            this.txt84.TabIndex = 146;
            this.txt84.TextChanged += new System.EventHandler(this.txt84_TextChanged);
            // 
            // lbl84Ma
            // 
            this.lbl84Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl84Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl84Ma.Location = new System.Drawing.Point(638, 210);
            this.lbl84Ma.Name = "lbl84Ma";
            this.lbl84Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl84Ma.TabIndex = 145;
            this.lbl84Ma.Text = "Ma";
            this.lbl84Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl84Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl84Ma_MouseDoubleClick);
            // 
            // lbl84Kü
            // 
            this.lbl84Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl84Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl84Kü.Location = new System.Drawing.Point(592, 210);
            this.lbl84Kü.Name = "lbl84Kü";
            this.lbl84Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl84Kü.TabIndex = 144;
            this.lbl84Kü.Text = "Kü";
            this.lbl84Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl84Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl84Kü_MouseDoubleClick);
            // 
            // lbl84Klb
            // 
            this.lbl84Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl84Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl84Klb.Location = new System.Drawing.Point(546, 210);
            this.lbl84Klb.Name = "lbl84Klb";
            this.lbl84Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl84Klb.TabIndex = 143;
            this.lbl84Klb.Text = "Klb";
            this.lbl84Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl84Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl84Klb_MouseDoubleClick);
            // 
            // lbl84Ka
            // 
            this.lbl84Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl84Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl84Ka.Location = new System.Drawing.Point(500, 210);
            this.lbl84Ka.Name = "lbl84Ka";
            this.lbl84Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl84Ka.TabIndex = 142;
            this.lbl84Ka.Text = "Ka";
            this.lbl84Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl84Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl84Ka_MouseDoubleClick);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(153, 213);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(141, 16);
            this.label93.TabIndex = 141;
            this.label93.Text = "8.4. Weiterer Punkt:";
            // 
            // lbl83Ma
            // 
            this.lbl83Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl83Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl83Ma.Location = new System.Drawing.Point(638, 168);
            this.lbl83Ma.Name = "lbl83Ma";
            this.lbl83Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl83Ma.TabIndex = 135;
            this.lbl83Ma.Text = "Ma";
            this.lbl83Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl83Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl83Ma_MouseDoubleClick);
            // 
            // lbl83Kü
            // 
            this.lbl83Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl83Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl83Kü.Location = new System.Drawing.Point(592, 168);
            this.lbl83Kü.Name = "lbl83Kü";
            this.lbl83Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl83Kü.TabIndex = 134;
            this.lbl83Kü.Text = "Kü";
            this.lbl83Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl83Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl83Kü_MouseDoubleClick);
            // 
            // lbl83Klb
            // 
            this.lbl83Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl83Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl83Klb.Location = new System.Drawing.Point(546, 168);
            this.lbl83Klb.Name = "lbl83Klb";
            this.lbl83Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl83Klb.TabIndex = 133;
            this.lbl83Klb.Text = "Klb";
            this.lbl83Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl83Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl83Klb_MouseDoubleClick);
            // 
            // lbl83Ka
            // 
            this.lbl83Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl83Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl83Ka.Location = new System.Drawing.Point(500, 168);
            this.lbl83Ka.Name = "lbl83Ka";
            this.lbl83Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl83Ka.TabIndex = 132;
            this.lbl83Ka.Text = "Ka";
            this.lbl83Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl83Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl83Ka_MouseDoubleClick);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(238, 171);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(138, 16);
            this.label103.TabIndex = 131;
            this.label103.Text = "8.3. Lüftungsanlage";
            // 
            // lbl82Ma
            // 
            this.lbl82Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl82Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82Ma.Location = new System.Drawing.Point(638, 128);
            this.lbl82Ma.Name = "lbl82Ma";
            this.lbl82Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl82Ma.TabIndex = 130;
            this.lbl82Ma.Text = "Ma";
            this.lbl82Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl82Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl82Ma_MouseDoubleClick);
            // 
            // lbl82Kü
            // 
            this.lbl82Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl82Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82Kü.Location = new System.Drawing.Point(592, 128);
            this.lbl82Kü.Name = "lbl82Kü";
            this.lbl82Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl82Kü.TabIndex = 129;
            this.lbl82Kü.Text = "Kü";
            this.lbl82Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl82Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl82Kü_MouseDoubleClick);
            // 
            // lbl82Klb
            // 
            this.lbl82Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl82Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82Klb.Location = new System.Drawing.Point(546, 128);
            this.lbl82Klb.Name = "lbl82Klb";
            this.lbl82Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl82Klb.TabIndex = 128;
            this.lbl82Klb.Text = "Klb";
            this.lbl82Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl82Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl82Klb_MouseDoubleClick);
            // 
            // lbl82Ka
            // 
            this.lbl82Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl82Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82Ka.Location = new System.Drawing.Point(500, 128);
            this.lbl82Ka.Name = "lbl82Ka";
            this.lbl82Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl82Ka.TabIndex = 127;
            this.lbl82Ka.Text = "Ka";
            this.lbl82Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl82Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl82Ka_MouseDoubleClick);
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(238, 131);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(110, 16);
            this.label108.TabIndex = 126;
            this.label108.Text = "8.2. Schadgase";
            // 
            // lbl81Ma
            // 
            this.lbl81Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl81Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl81Ma.Location = new System.Drawing.Point(638, 89);
            this.lbl81Ma.Name = "lbl81Ma";
            this.lbl81Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl81Ma.TabIndex = 125;
            this.lbl81Ma.Text = "Ma";
            this.lbl81Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl81Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl81Ma_MouseDoubleClick);
            // 
            // lbl81Kü
            // 
            this.lbl81Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl81Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl81Kü.Location = new System.Drawing.Point(592, 89);
            this.lbl81Kü.Name = "lbl81Kü";
            this.lbl81Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl81Kü.TabIndex = 124;
            this.lbl81Kü.Text = "Kü";
            this.lbl81Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl81Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl81Kü_MouseDoubleClick);
            // 
            // lbl81Klb
            // 
            this.lbl81Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl81Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl81Klb.Location = new System.Drawing.Point(546, 89);
            this.lbl81Klb.Name = "lbl81Klb";
            this.lbl81Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl81Klb.TabIndex = 123;
            this.lbl81Klb.Text = "Klb";
            this.lbl81Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl81Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl81Klb_MouseDoubleClick);
            // 
            // lbl81Ka
            // 
            this.lbl81Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl81Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl81Ka.Location = new System.Drawing.Point(500, 89);
            this.lbl81Ka.Name = "lbl81Ka";
            this.lbl81Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl81Ka.TabIndex = 122;
            this.lbl81Ka.Text = "Ka";
            this.lbl81Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl81Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl81Ka_MouseDoubleClick);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(238, 90);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(254, 16);
            this.label113.TabIndex = 121;
            this.label113.Text = "8.1. Temperatur/Luftfeuchtigkeit/Zug";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.txt94An);
            this.tabPage10.Controls.Add(this.lbl94AnMa);
            this.tabPage10.Controls.Add(this.lbl94AnKü);
            this.tabPage10.Controls.Add(this.lbl94AnKlb);
            this.tabPage10.Controls.Add(this.lbl94AnKa);
            this.tabPage10.Controls.Add(this.label98);
            this.tabPage10.Controls.Add(this.lbl94PaMa);
            this.tabPage10.Controls.Add(this.lbl94PaKü);
            this.tabPage10.Controls.Add(this.lbl94PaKlb);
            this.tabPage10.Controls.Add(this.lbl94PaKa);
            this.tabPage10.Controls.Add(this.label118);
            this.tabPage10.Controls.Add(this.lbl94BrMa);
            this.tabPage10.Controls.Add(this.lbl94BrKü);
            this.tabPage10.Controls.Add(this.lbl94BrKlb);
            this.tabPage10.Controls.Add(this.lbl94BrKa);
            this.tabPage10.Controls.Add(this.label123);
            this.tabPage10.Controls.Add(this.lbl94EcMa);
            this.tabPage10.Controls.Add(this.lbl94EcKü);
            this.tabPage10.Controls.Add(this.lbl94EcKlb);
            this.tabPage10.Controls.Add(this.lbl94EcKa);
            this.tabPage10.Controls.Add(this.label128);
            this.tabPage10.Controls.Add(this.lbl94CoMa);
            this.tabPage10.Controls.Add(this.lbl94CoKü);
            this.tabPage10.Controls.Add(this.lbl94CoKlb);
            this.tabPage10.Controls.Add(this.lbl94CoKa);
            this.tabPage10.Controls.Add(this.label133);
            this.tabPage10.Controls.Add(this.lbl94RoMa);
            this.tabPage10.Controls.Add(this.lbl94RoKü);
            this.tabPage10.Controls.Add(this.lbl94RoKlb);
            this.tabPage10.Controls.Add(this.lbl94RoKa);
            this.tabPage10.Controls.Add(this.label138);
            this.tabPage10.Controls.Add(this.lbl93Ma);
            this.tabPage10.Controls.Add(this.lbl93Kü);
            this.tabPage10.Controls.Add(this.lbl93Klb);
            this.tabPage10.Controls.Add(this.lbl93Ka);
            this.tabPage10.Controls.Add(this.label143);
            this.tabPage10.Controls.Add(this.lbl92Ma);
            this.tabPage10.Controls.Add(this.lbl92Kü);
            this.tabPage10.Controls.Add(this.lbl92Klb);
            this.tabPage10.Controls.Add(this.lbl92Ka);
            this.tabPage10.Controls.Add(this.label148);
            this.tabPage10.Controls.Add(this.lbl91Ma);
            this.tabPage10.Controls.Add(this.lbl91Kü);
            this.tabPage10.Controls.Add(this.lbl91Klb);
            this.tabPage10.Controls.Add(this.lbl91Ka);
            this.tabPage10.Controls.Add(this.label153);
            this.tabPage10.Location = new System.Drawing.Point(4, 67);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(816, 339);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "9. Gesundheitsprogramme";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // txt94An
            // 
            this.txt94An.Location = new System.Drawing.Point(208, 290);
            this.txt94An.MaxLength = 30;
            this.txt94An.Name = "txt94An";
            this.txt94An.Size = new System.Drawing.Size(195, 23);
            this.txt94An.TabIndex = 134;
            this.txt94An.TextChanged += new System.EventHandler(this.txt94An_TextChanged);
            // 
            // lbl94AnMa
            // 
            this.lbl94AnMa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94AnMa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94AnMa.Location = new System.Drawing.Point(547, 291);
            this.lbl94AnMa.Name = "lbl94AnMa";
            this.lbl94AnMa.Size = new System.Drawing.Size(40, 23);
            this.lbl94AnMa.TabIndex = 133;
            this.lbl94AnMa.Text = "Ma";
            this.lbl94AnMa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94AnMa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94AnMa_MouseDoubleClick);
            // 
            // lbl94AnKü
            // 
            this.lbl94AnKü.BackColor = System.Drawing.Color.LightGray;
            this.lbl94AnKü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94AnKü.Location = new System.Drawing.Point(501, 291);
            this.lbl94AnKü.Name = "lbl94AnKü";
            this.lbl94AnKü.Size = new System.Drawing.Size(40, 23);
            this.lbl94AnKü.TabIndex = 132;
            this.lbl94AnKü.Text = "Kü";
            this.lbl94AnKü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94AnKü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94AnKü_MouseDoubleClick);
            // 
            // lbl94AnKlb
            // 
            this.lbl94AnKlb.BackColor = System.Drawing.Color.LightGray;
            this.lbl94AnKlb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94AnKlb.Location = new System.Drawing.Point(455, 291);
            this.lbl94AnKlb.Name = "lbl94AnKlb";
            this.lbl94AnKlb.Size = new System.Drawing.Size(40, 23);
            this.lbl94AnKlb.TabIndex = 131;
            this.lbl94AnKlb.Text = "Klb";
            this.lbl94AnKlb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94AnKlb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94AnKlb_MouseDoubleClick);
            // 
            // lbl94AnKa
            // 
            this.lbl94AnKa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94AnKa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94AnKa.Location = new System.Drawing.Point(409, 291);
            this.lbl94AnKa.Name = "lbl94AnKa";
            this.lbl94AnKa.Size = new System.Drawing.Size(40, 23);
            this.lbl94AnKa.TabIndex = 130;
            this.lbl94AnKa.Text = "Ka";
            this.lbl94AnKa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94AnKa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94AnKa_MouseDoubleClick);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(174, 271);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(133, 16);
            this.label98.TabIndex = 129;
            this.label98.Text = "Andere Impfungen:";
            // 
            // lbl94PaMa
            // 
            this.lbl94PaMa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94PaMa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94PaMa.Location = new System.Drawing.Point(547, 237);
            this.lbl94PaMa.Name = "lbl94PaMa";
            this.lbl94PaMa.Size = new System.Drawing.Size(40, 23);
            this.lbl94PaMa.TabIndex = 128;
            this.lbl94PaMa.Text = "Ma";
            this.lbl94PaMa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94PaMa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94PaMa_MouseDoubleClick);
            // 
            // lbl94PaKü
            // 
            this.lbl94PaKü.BackColor = System.Drawing.Color.LightGray;
            this.lbl94PaKü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94PaKü.Location = new System.Drawing.Point(501, 237);
            this.lbl94PaKü.Name = "lbl94PaKü";
            this.lbl94PaKü.Size = new System.Drawing.Size(40, 23);
            this.lbl94PaKü.TabIndex = 127;
            this.lbl94PaKü.Text = "Kü";
            this.lbl94PaKü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94PaKü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94PaKü_MouseDoubleClick);
            // 
            // lbl94PaKlb
            // 
            this.lbl94PaKlb.BackColor = System.Drawing.Color.LightGray;
            this.lbl94PaKlb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94PaKlb.Location = new System.Drawing.Point(455, 237);
            this.lbl94PaKlb.Name = "lbl94PaKlb";
            this.lbl94PaKlb.Size = new System.Drawing.Size(40, 23);
            this.lbl94PaKlb.TabIndex = 126;
            this.lbl94PaKlb.Text = "Klb";
            this.lbl94PaKlb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94PaKlb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94PaKlb_MouseDoubleClick);
            // 
            // lbl94PaKa
            // 
            this.lbl94PaKa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94PaKa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94PaKa.Location = new System.Drawing.Point(409, 237);
            this.lbl94PaKa.Name = "lbl94PaKa";
            this.lbl94PaKa.Size = new System.Drawing.Size(40, 23);
            this.lbl94PaKa.TabIndex = 125;
            this.lbl94PaKa.Text = "Ka";
            this.lbl94PaKa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94PaKa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94PaKa_MouseDoubleClick);
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(312, 240);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(94, 16);
            this.label118.TabIndex = 124;
            this.label118.Text = "Parainfluenza";
            // 
            // lbl94BrMa
            // 
            this.lbl94BrMa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94BrMa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94BrMa.Location = new System.Drawing.Point(547, 203);
            this.lbl94BrMa.Name = "lbl94BrMa";
            this.lbl94BrMa.Size = new System.Drawing.Size(40, 23);
            this.lbl94BrMa.TabIndex = 123;
            this.lbl94BrMa.Text = "Ma";
            this.lbl94BrMa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94BrMa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94BrMa_MouseDoubleClick);
            // 
            // lbl94BrKü
            // 
            this.lbl94BrKü.BackColor = System.Drawing.Color.LightGray;
            this.lbl94BrKü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94BrKü.Location = new System.Drawing.Point(501, 203);
            this.lbl94BrKü.Name = "lbl94BrKü";
            this.lbl94BrKü.Size = new System.Drawing.Size(40, 23);
            this.lbl94BrKü.TabIndex = 122;
            this.lbl94BrKü.Text = "Kü";
            this.lbl94BrKü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94BrKü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94BrKü_MouseDoubleClick);
            // 
            // lbl94BrKlb
            // 
            this.lbl94BrKlb.BackColor = System.Drawing.Color.LightGray;
            this.lbl94BrKlb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94BrKlb.Location = new System.Drawing.Point(455, 203);
            this.lbl94BrKlb.Name = "lbl94BrKlb";
            this.lbl94BrKlb.Size = new System.Drawing.Size(40, 23);
            this.lbl94BrKlb.TabIndex = 121;
            this.lbl94BrKlb.Text = "Klb";
            this.lbl94BrKlb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94BrKlb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94BrKlb_MouseDoubleClick);
            // 
            // lbl94BrKa
            // 
            this.lbl94BrKa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94BrKa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94BrKa.Location = new System.Drawing.Point(409, 203);
            this.lbl94BrKa.Name = "lbl94BrKa";
            this.lbl94BrKa.Size = new System.Drawing.Size(40, 23);
            this.lbl94BrKa.TabIndex = 120;
            this.lbl94BrKa.Text = "Ka";
            this.lbl94BrKa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94BrKa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94BrKa_MouseDoubleClick);
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(312, 206);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(41, 16);
            this.label123.TabIndex = 119;
            this.label123.Text = "BRSV";
            // 
            // lbl94EcMa
            // 
            this.lbl94EcMa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94EcMa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94EcMa.Location = new System.Drawing.Point(547, 170);
            this.lbl94EcMa.Name = "lbl94EcMa";
            this.lbl94EcMa.Size = new System.Drawing.Size(40, 23);
            this.lbl94EcMa.TabIndex = 118;
            this.lbl94EcMa.Text = "Ma";
            this.lbl94EcMa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94EcMa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94EcMa_MouseDoubleClick);
            // 
            // lbl94EcKü
            // 
            this.lbl94EcKü.BackColor = System.Drawing.Color.LightGray;
            this.lbl94EcKü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94EcKü.Location = new System.Drawing.Point(501, 170);
            this.lbl94EcKü.Name = "lbl94EcKü";
            this.lbl94EcKü.Size = new System.Drawing.Size(40, 23);
            this.lbl94EcKü.TabIndex = 117;
            this.lbl94EcKü.Text = "Kü";
            this.lbl94EcKü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94EcKü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94EcKü_MouseDoubleClick);
            // 
            // lbl94EcKlb
            // 
            this.lbl94EcKlb.BackColor = System.Drawing.Color.LightGray;
            this.lbl94EcKlb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94EcKlb.Location = new System.Drawing.Point(455, 170);
            this.lbl94EcKlb.Name = "lbl94EcKlb";
            this.lbl94EcKlb.Size = new System.Drawing.Size(40, 23);
            this.lbl94EcKlb.TabIndex = 116;
            this.lbl94EcKlb.Text = "Klb";
            this.lbl94EcKlb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94EcKlb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94EcKlb_MouseDoubleClick);
            // 
            // lbl94EcKa
            // 
            this.lbl94EcKa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94EcKa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94EcKa.Location = new System.Drawing.Point(409, 170);
            this.lbl94EcKa.Name = "lbl94EcKa";
            this.lbl94EcKa.Size = new System.Drawing.Size(40, 23);
            this.lbl94EcKa.TabIndex = 115;
            this.lbl94EcKa.Text = "Ka";
            this.lbl94EcKa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94EcKa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94EcKa_MouseDoubleClick);
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(312, 173);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(47, 16);
            this.label128.TabIndex = 114;
            this.label128.Text = "E. coli";
            // 
            // lbl94CoMa
            // 
            this.lbl94CoMa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94CoMa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94CoMa.Location = new System.Drawing.Point(547, 138);
            this.lbl94CoMa.Name = "lbl94CoMa";
            this.lbl94CoMa.Size = new System.Drawing.Size(40, 23);
            this.lbl94CoMa.TabIndex = 113;
            this.lbl94CoMa.Text = "Ma";
            this.lbl94CoMa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94CoMa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94CoMa_MouseDoubleClick);
            // 
            // lbl94CoKü
            // 
            this.lbl94CoKü.BackColor = System.Drawing.Color.LightGray;
            this.lbl94CoKü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94CoKü.Location = new System.Drawing.Point(501, 138);
            this.lbl94CoKü.Name = "lbl94CoKü";
            this.lbl94CoKü.Size = new System.Drawing.Size(40, 23);
            this.lbl94CoKü.TabIndex = 112;
            this.lbl94CoKü.Text = "Kü";
            this.lbl94CoKü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94CoKü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94CoKü_MouseDoubleClick);
            // 
            // lbl94CoKlb
            // 
            this.lbl94CoKlb.BackColor = System.Drawing.Color.LightGray;
            this.lbl94CoKlb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94CoKlb.Location = new System.Drawing.Point(455, 138);
            this.lbl94CoKlb.Name = "lbl94CoKlb";
            this.lbl94CoKlb.Size = new System.Drawing.Size(40, 23);
            this.lbl94CoKlb.TabIndex = 111;
            this.lbl94CoKlb.Text = "Klb";
            this.lbl94CoKlb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94CoKlb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94CoKlb_MouseDoubleClick);
            // 
            // lbl94CoKa
            // 
            this.lbl94CoKa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94CoKa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94CoKa.Location = new System.Drawing.Point(409, 138);
            this.lbl94CoKa.Name = "lbl94CoKa";
            this.lbl94CoKa.Size = new System.Drawing.Size(40, 23);
            this.lbl94CoKa.TabIndex = 110;
            this.lbl94CoKa.Text = "Ka";
            this.lbl94CoKa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94CoKa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94CoKa_MouseDoubleClick);
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(312, 141);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(53, 16);
            this.label133.TabIndex = 109;
            this.label133.Text = "Corona";
            // 
            // lbl94RoMa
            // 
            this.lbl94RoMa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94RoMa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94RoMa.Location = new System.Drawing.Point(547, 108);
            this.lbl94RoMa.Name = "lbl94RoMa";
            this.lbl94RoMa.Size = new System.Drawing.Size(40, 23);
            this.lbl94RoMa.TabIndex = 108;
            this.lbl94RoMa.Text = "Ma";
            this.lbl94RoMa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94RoMa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94RoMa_MouseDoubleClick);
            // 
            // lbl94RoKü
            // 
            this.lbl94RoKü.BackColor = System.Drawing.Color.LightGray;
            this.lbl94RoKü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94RoKü.Location = new System.Drawing.Point(501, 108);
            this.lbl94RoKü.Name = "lbl94RoKü";
            this.lbl94RoKü.Size = new System.Drawing.Size(40, 23);
            this.lbl94RoKü.TabIndex = 107;
            this.lbl94RoKü.Text = "Kü";
            this.lbl94RoKü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94RoKü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94RoKü_MouseDoubleClick);
            // 
            // lbl94RoKlb
            // 
            this.lbl94RoKlb.BackColor = System.Drawing.Color.LightGray;
            this.lbl94RoKlb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94RoKlb.Location = new System.Drawing.Point(455, 108);
            this.lbl94RoKlb.Name = "lbl94RoKlb";
            this.lbl94RoKlb.Size = new System.Drawing.Size(40, 23);
            this.lbl94RoKlb.TabIndex = 106;
            this.lbl94RoKlb.Text = "Klb";
            this.lbl94RoKlb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94RoKlb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94RoKlb_MouseDoubleClick);
            // 
            // lbl94RoKa
            // 
            this.lbl94RoKa.BackColor = System.Drawing.Color.LightGray;
            this.lbl94RoKa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl94RoKa.Location = new System.Drawing.Point(409, 108);
            this.lbl94RoKa.Name = "lbl94RoKa";
            this.lbl94RoKa.Size = new System.Drawing.Size(40, 23);
            this.lbl94RoKa.TabIndex = 105;
            this.lbl94RoKa.Text = "Ka";
            this.lbl94RoKa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl94RoKa.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl94RoKa_MouseDoubleClick);
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(174, 110);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(174, 16);
            this.label138.TabIndex = 104;
            this.label138.Text = "9.4. Impfprogramme Rota";
            // 
            // lbl93Ma
            // 
            this.lbl93Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl93Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl93Ma.Location = new System.Drawing.Point(547, 76);
            this.lbl93Ma.Name = "lbl93Ma";
            this.lbl93Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl93Ma.TabIndex = 103;
            this.lbl93Ma.Text = "Ma";
            this.lbl93Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl93Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl93Ma_MouseDoubleClick);
            // 
            // lbl93Kü
            // 
            this.lbl93Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl93Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl93Kü.Location = new System.Drawing.Point(501, 76);
            this.lbl93Kü.Name = "lbl93Kü";
            this.lbl93Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl93Kü.TabIndex = 102;
            this.lbl93Kü.Text = "Kü";
            this.lbl93Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl93Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl93Kü_MouseDoubleClick);
            // 
            // lbl93Klb
            // 
            this.lbl93Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl93Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl93Klb.Location = new System.Drawing.Point(455, 76);
            this.lbl93Klb.Name = "lbl93Klb";
            this.lbl93Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl93Klb.TabIndex = 101;
            this.lbl93Klb.Text = "Klb";
            this.lbl93Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl93Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl93Klb_MouseDoubleClick);
            // 
            // lbl93Ka
            // 
            this.lbl93Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl93Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl93Ka.Location = new System.Drawing.Point(409, 76);
            this.lbl93Ka.Name = "lbl93Ka";
            this.lbl93Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl93Ka.TabIndex = 100;
            this.lbl93Ka.Text = "Ka";
            this.lbl93Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl93Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl93Ka_MouseDoubleClick);
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(174, 78);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(211, 16);
            this.label143.TabIndex = 99;
            this.label143.Text = "9.3. Endoparasiten Behandlung";
            // 
            // lbl92Ma
            // 
            this.lbl92Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl92Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl92Ma.Location = new System.Drawing.Point(547, 45);
            this.lbl92Ma.Name = "lbl92Ma";
            this.lbl92Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl92Ma.TabIndex = 98;
            this.lbl92Ma.Text = "Ma";
            this.lbl92Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl92Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl92Ma_MouseDoubleClick);
            // 
            // lbl92Kü
            // 
            this.lbl92Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl92Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl92Kü.Location = new System.Drawing.Point(501, 45);
            this.lbl92Kü.Name = "lbl92Kü";
            this.lbl92Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl92Kü.TabIndex = 97;
            this.lbl92Kü.Text = "Kü";
            this.lbl92Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl92Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl92Kü_MouseDoubleClick);
            // 
            // lbl92Klb
            // 
            this.lbl92Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl92Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl92Klb.Location = new System.Drawing.Point(455, 45);
            this.lbl92Klb.Name = "lbl92Klb";
            this.lbl92Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl92Klb.TabIndex = 96;
            this.lbl92Klb.Text = "Klb";
            this.lbl92Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl92Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl92Klb_MouseDoubleClick);
            // 
            // lbl92Ka
            // 
            this.lbl92Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl92Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl92Ka.Location = new System.Drawing.Point(409, 45);
            this.lbl92Ka.Name = "lbl92Ka";
        }
    }
}
