using System.Windows.Forms;

namespace Phoenix.Tabs
{
    partial class TabX_TestLive2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        Label[] _I = new Label[8];
        Label[] _S = new Label[8];
        Label[] _U = new Label[8];

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblI1 = new System.Windows.Forms.Label();
            this.lblS8 = new System.Windows.Forms.Label();
            this.lblS7 = new System.Windows.Forms.Label();
            this.lblS6 = new System.Windows.Forms.Label();
            this.lblS5 = new System.Windows.Forms.Label();
            this.lblS4 = new System.Windows.Forms.Label();
            this.lblS3 = new System.Windows.Forms.Label();
            this.lblI5 = new System.Windows.Forms.Label();
            this.lblS2 = new System.Windows.Forms.Label();
            this.lblI4 = new System.Windows.Forms.Label();
            this.lblS1 = new System.Windows.Forms.Label();
            this.lblI6 = new System.Windows.Forms.Label();
            this.lblI8 = new System.Windows.Forms.Label();
            this.lblI3 = new System.Windows.Forms.Label();
            this.lblI2 = new System.Windows.Forms.Label();
            this.lblI7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblU8 = new System.Windows.Forms.Label();
            this.lblU7 = new System.Windows.Forms.Label();
            this.lblU6 = new System.Windows.Forms.Label();
            this.lblU5 = new System.Windows.Forms.Label();
            this.lblU4 = new System.Windows.Forms.Label();
            this.lblU3 = new System.Windows.Forms.Label();
            this.lblU2 = new System.Windows.Forms.Label();
            this.lblU1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSend = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblUVoc = new System.Windows.Forms.Label();
            this.lblSrv1 = new System.Windows.Forms.Label();
            this.lblSrv2 = new System.Windows.Forms.Label();
            this.lblCSms = new System.Windows.Forms.Label();
            this.lblUSms = new System.Windows.Forms.Label();
            this.lblAdc2 = new System.Windows.Forms.Label();
            this.lblVIN2 = new System.Windows.Forms.Label();
            this.lblAdc1 = new System.Windows.Forms.Label();
            this.lblVIN1 = new System.Windows.Forms.Label();
            this.lblCRC = new System.Windows.Forms.Label();
            this.lblTAM = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblMod1 = new System.Windows.Forms.Label();
            this.lblModA5 = new System.Windows.Forms.Label();
            this.lblModA7_2 = new System.Windows.Forms.Label();
            this.lblModA7_1 = new System.Windows.Forms.Label();
            this.lblModA6_2 = new System.Windows.Forms.Label();
            this.lblModA6_1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblModA3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMod2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblModA2 = new System.Windows.Forms.Label();
            this.lblMod5 = new System.Windows.Forms.Label();
            this.lblMod4 = new System.Windows.Forms.Label();
            this.lblMod3 = new System.Windows.Forms.Label();
            this.lblModA1 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblLanA7_2 = new System.Windows.Forms.Label();
            this.lblLanA7_1 = new System.Windows.Forms.Label();
            this.lblLan1 = new System.Windows.Forms.Label();
            this.lblLanA5_1 = new System.Windows.Forms.Label();
            this.lblLanA5_2 = new System.Windows.Forms.Label();
            this.lblLanA4 = new System.Windows.Forms.Label();
            this.lblLanA6_2 = new System.Windows.Forms.Label();
            this.lblLanA6_1 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lblLanA3 = new System.Windows.Forms.Label();
            this.lblLan2 = new System.Windows.Forms.Label();
            this.lblLanA2 = new System.Windows.Forms.Label();
            this.lblLan3 = new System.Windows.Forms.Label();
            this.lblLanA1 = new System.Windows.Forms.Label();
            this.lblMAN = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.lblI1);
            this.groupBox1.Controls.Add(this.lblS8);
            this.groupBox1.Controls.Add(this.lblS7);
            this.groupBox1.Controls.Add(this.lblS6);
            this.groupBox1.Controls.Add(this.lblS5);
            this.groupBox1.Controls.Add(this.lblS4);
            this.groupBox1.Controls.Add(this.lblS3);
            this.groupBox1.Controls.Add(this.lblI5);
            this.groupBox1.Controls.Add(this.lblS2);
            this.groupBox1.Controls.Add(this.lblI4);
            this.groupBox1.Controls.Add(this.lblS1);
            this.groupBox1.Controls.Add(this.lblI6);
            this.groupBox1.Controls.Add(this.lblI8);
            this.groupBox1.Controls.Add(this.lblI3);
            this.groupBox1.Controls.Add(this.lblI2);
            this.groupBox1.Controls.Add(this.lblI7);
            this.groupBox1.Location = new System.Drawing.Point(47, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ingressi e Manomissioni";
            // 
            // lblI1
            // 
            this.lblI1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI1.Location = new System.Drawing.Point(47, 23);
            this.lblI1.Name = "lblI1";
            this.lblI1.Size = new System.Drawing.Size(18, 18);
            this.lblI1.TabIndex = 2;
            this.lblI1.Text = "8";
            this.lblI1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS8
            // 
            this.lblS8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS8.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS8.Location = new System.Drawing.Point(215, 61);
            this.lblS8.Name = "lblS8";
            this.lblS8.Size = new System.Drawing.Size(18, 18);
            this.lblS8.TabIndex = 3;
            this.lblS8.Text = "8";
            this.lblS8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS7
            // 
            this.lblS7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS7.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS7.Location = new System.Drawing.Point(191, 61);
            this.lblS7.Name = "lblS7";
            this.lblS7.Size = new System.Drawing.Size(18, 18);
            this.lblS7.TabIndex = 4;
            this.lblS7.Text = "8";
            this.lblS7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS6
            // 
            this.lblS6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS6.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS6.Location = new System.Drawing.Point(167, 61);
            this.lblS6.Name = "lblS6";
            this.lblS6.Size = new System.Drawing.Size(18, 18);
            this.lblS6.TabIndex = 5;
            this.lblS6.Text = "8";
            this.lblS6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS5
            // 
            this.lblS5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS5.Location = new System.Drawing.Point(143, 61);
            this.lblS5.Name = "lblS5";
            this.lblS5.Size = new System.Drawing.Size(18, 18);
            this.lblS5.TabIndex = 6;
            this.lblS5.Text = "8";
            this.lblS5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS4
            // 
            this.lblS4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS4.Location = new System.Drawing.Point(119, 61);
            this.lblS4.Name = "lblS4";
            this.lblS4.Size = new System.Drawing.Size(18, 18);
            this.lblS4.TabIndex = 7;
            this.lblS4.Text = "8";
            this.lblS4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS3
            // 
            this.lblS3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS3.Location = new System.Drawing.Point(95, 61);
            this.lblS3.Name = "lblS3";
            this.lblS3.Size = new System.Drawing.Size(18, 18);
            this.lblS3.TabIndex = 8;
            this.lblS3.Text = "8";
            this.lblS3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI5
            // 
            this.lblI5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI5.Location = new System.Drawing.Point(143, 23);
            this.lblI5.Name = "lblI5";
            this.lblI5.Size = new System.Drawing.Size(18, 18);
            this.lblI5.TabIndex = 9;
            this.lblI5.Text = "8";
            this.lblI5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS2
            // 
            this.lblS2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS2.Location = new System.Drawing.Point(71, 61);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(18, 18);
            this.lblS2.TabIndex = 10;
            this.lblS2.Text = "8";
            this.lblS2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI4
            // 
            this.lblI4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI4.Location = new System.Drawing.Point(119, 23);
            this.lblI4.Name = "lblI4";
            this.lblI4.Size = new System.Drawing.Size(18, 18);
            this.lblI4.TabIndex = 11;
            this.lblI4.Text = "8";
            this.lblI4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblS1
            // 
            this.lblS1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblS1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblS1.Location = new System.Drawing.Point(47, 61);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(18, 18);
            this.lblS1.TabIndex = 12;
            this.lblS1.Text = "8";
            this.lblS1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI6
            // 
            this.lblI6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI6.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI6.Location = new System.Drawing.Point(167, 23);
            this.lblI6.Name = "lblI6";
            this.lblI6.Size = new System.Drawing.Size(18, 18);
            this.lblI6.TabIndex = 13;
            this.lblI6.Text = "8";
            this.lblI6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI8
            // 
            this.lblI8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI8.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI8.Location = new System.Drawing.Point(215, 23);
            this.lblI8.Name = "lblI8";
            this.lblI8.Size = new System.Drawing.Size(18, 18);
            this.lblI8.TabIndex = 14;
            this.lblI8.Text = "8";
            this.lblI8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI3
            // 
            this.lblI3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI3.Location = new System.Drawing.Point(95, 23);
            this.lblI3.Name = "lblI3";
            this.lblI3.Size = new System.Drawing.Size(18, 18);
            this.lblI3.TabIndex = 15;
            this.lblI3.Text = "8";
            this.lblI3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI2
            // 
            this.lblI2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI2.Location = new System.Drawing.Point(71, 23);
            this.lblI2.Name = "lblI2";
            this.lblI2.Size = new System.Drawing.Size(18, 18);
            this.lblI2.TabIndex = 16;
            this.lblI2.Text = "8";
            this.lblI2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI7
            // 
            this.lblI7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblI7.BackColor = System.Drawing.Color.Gainsboro;
            this.lblI7.Location = new System.Drawing.Point(191, 23);
            this.lblI7.Name = "lblI7";
            this.lblI7.Size = new System.Drawing.Size(18, 18);
            this.lblI7.TabIndex = 17;
            this.lblI7.Text = "8";
            this.lblI7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.lblU8);
            this.groupBox2.Controls.Add(this.lblU7);
            this.groupBox2.Controls.Add(this.lblU6);
            this.groupBox2.Controls.Add(this.lblU5);
            this.groupBox2.Controls.Add(this.lblU4);
            this.groupBox2.Controls.Add(this.lblU3);
            this.groupBox2.Controls.Add(this.lblU2);
            this.groupBox2.Controls.Add(this.lblU1);
            this.groupBox2.Location = new System.Drawing.Point(49, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(281, 96);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Uscite";
            // 
            // lblU8
            // 
            this.lblU8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU8.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU8.Location = new System.Drawing.Point(213, 39);
            this.lblU8.Name = "lblU8";
            this.lblU8.Size = new System.Drawing.Size(18, 18);
            this.lblU8.TabIndex = 2;
            this.lblU8.Text = "8";
            this.lblU8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU7
            // 
            this.lblU7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU7.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU7.Location = new System.Drawing.Point(189, 39);
            this.lblU7.Name = "lblU7";
            this.lblU7.Size = new System.Drawing.Size(18, 18);
            this.lblU7.TabIndex = 3;
            this.lblU7.Text = "8";
            this.lblU7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU6
            // 
            this.lblU6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU6.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU6.Location = new System.Drawing.Point(165, 39);
            this.lblU6.Name = "lblU6";
            this.lblU6.Size = new System.Drawing.Size(18, 18);
            this.lblU6.TabIndex = 4;
            this.lblU6.Text = "8";
            this.lblU6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU5
            // 
            this.lblU5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU5.Location = new System.Drawing.Point(141, 39);
            this.lblU5.Name = "lblU5";
            this.lblU5.Size = new System.Drawing.Size(18, 18);
            this.lblU5.TabIndex = 5;
            this.lblU5.Text = "8";
            this.lblU5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU4
            // 
            this.lblU4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU4.Location = new System.Drawing.Point(117, 39);
            this.lblU4.Name = "lblU4";
            this.lblU4.Size = new System.Drawing.Size(18, 18);
            this.lblU4.TabIndex = 6;
            this.lblU4.Text = "8";
            this.lblU4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU3
            // 
            this.lblU3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU3.Location = new System.Drawing.Point(93, 39);
            this.lblU3.Name = "lblU3";
            this.lblU3.Size = new System.Drawing.Size(18, 18);
            this.lblU3.TabIndex = 7;
            this.lblU3.Text = "8";
            this.lblU3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU2
            // 
            this.lblU2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU2.Location = new System.Drawing.Point(69, 39);
            this.lblU2.Name = "lblU2";
            this.lblU2.Size = new System.Drawing.Size(18, 18);
            this.lblU2.TabIndex = 8;
            this.lblU2.Text = "8";
            this.lblU2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU1
            // 
            this.lblU1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblU1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblU1.Location = new System.Drawing.Point(45, 39);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(18, 18);
            this.lblU1.TabIndex = 9;
            this.lblU1.Text = "8";
            this.lblU1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.lblAdc2);
            this.groupBox3.Controls.Add(this.lblVIN2);
            this.groupBox3.Controls.Add(this.lblAdc1);
            this.groupBox3.Controls.Add(this.lblVIN1);
            this.groupBox3.Controls.Add(this.lblMAN);
            this.groupBox3.Controls.Add(this.lblCRC);
            this.groupBox3.Controls.Add(this.lblTAM);
            this.groupBox3.Location = new System.Drawing.Point(49, 229);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(281, 221);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Stati Vari";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblSend);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblUVoc);
            this.panel1.Controls.Add(this.lblSrv1);
            this.panel1.Controls.Add(this.lblSrv2);
            this.panel1.Controls.Add(this.lblCSms);
            this.panel1.Controls.Add(this.lblUSms);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 116);
            this.panel1.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(47, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 18);
            this.label2.TabIndex = 16;
            this.label2.Text = "-";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSend
            // 
            this.lblSend.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSend.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSend.Location = new System.Drawing.Point(110, 8);
            this.lblSend.Name = "lblSend";
            this.lblSend.Size = new System.Drawing.Size(44, 18);
            this.lblSend.TabIndex = 12;
            this.lblSend.Text = "-";
            this.lblSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(44, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "CENTRALE";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(44, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "EVENTI";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(44, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "SMS/VOC";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUVoc
            // 
            this.lblUVoc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUVoc.BackColor = System.Drawing.Color.Gainsboro;
            this.lblUVoc.Location = new System.Drawing.Point(156, 65);
            this.lblUVoc.Name = "lblUVoc";
            this.lblUVoc.Size = new System.Drawing.Size(44, 18);
            this.lblUVoc.TabIndex = 12;
            this.lblUVoc.Text = "-";
            this.lblUVoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSrv1
            // 
            this.lblSrv1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSrv1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSrv1.Location = new System.Drawing.Point(110, 36);
            this.lblSrv1.Name = "lblSrv1";
            this.lblSrv1.Size = new System.Drawing.Size(44, 18);
            this.lblSrv1.TabIndex = 12;
            this.lblSrv1.Text = "-";
            this.lblSrv1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSrv2
            // 
            this.lblSrv2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSrv2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSrv2.Location = new System.Drawing.Point(156, 36);
            this.lblSrv2.Name = "lblSrv2";
            this.lblSrv2.Size = new System.Drawing.Size(44, 18);
            this.lblSrv2.TabIndex = 12;
            this.lblSrv2.Text = "-";
            this.lblSrv2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCSms
            // 
            this.lblCSms.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCSms.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCSms.Location = new System.Drawing.Point(202, 36);
            this.lblCSms.Name = "lblCSms";
            this.lblCSms.Size = new System.Drawing.Size(44, 18);
            this.lblCSms.TabIndex = 12;
            this.lblCSms.Text = "-";
            this.lblCSms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUSms
            // 
            this.lblUSms.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUSms.BackColor = System.Drawing.Color.Gainsboro;
            this.lblUSms.Location = new System.Drawing.Point(110, 65);
            this.lblUSms.Name = "lblUSms";
            this.lblUSms.Size = new System.Drawing.Size(44, 18);
            this.lblUSms.TabIndex = 12;
            this.lblUSms.Text = "-";
            this.lblUSms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdc2
            // 
            this.lblAdc2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAdc2.Location = new System.Drawing.Point(183, 44);
            this.lblAdc2.Name = "lblAdc2";
            this.lblAdc2.Size = new System.Drawing.Size(66, 18);
            this.lblAdc2.TabIndex = 11;
            this.lblAdc2.Text = "Volt";
            this.lblAdc2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVIN2
            // 
            this.lblVIN2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblVIN2.Location = new System.Drawing.Point(183, 23);
            this.lblVIN2.Name = "lblVIN2";
            this.lblVIN2.Size = new System.Drawing.Size(66, 18);
            this.lblVIN2.TabIndex = 11;
            this.lblVIN2.Text = "VIn 2";
            this.lblVIN2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdc1
            // 
            this.lblAdc1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAdc1.Location = new System.Drawing.Point(115, 44);
            this.lblAdc1.Name = "lblAdc1";
            this.lblAdc1.Size = new System.Drawing.Size(66, 18);
            this.lblAdc1.TabIndex = 11;
            this.lblAdc1.Text = "Volt";
            this.lblAdc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVIN1
            // 
            this.lblVIN1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblVIN1.Location = new System.Drawing.Point(115, 23);
            this.lblVIN1.Name = "lblVIN1";
            this.lblVIN1.Size = new System.Drawing.Size(66, 18);
            this.lblVIN1.TabIndex = 11;
            this.lblVIN1.Text = "VIn 1";
            this.lblVIN1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCRC
            // 
            this.lblCRC.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCRC.Location = new System.Drawing.Point(47, 44);
            this.lblCRC.Name = "lblCRC";
            this.lblCRC.Size = new System.Drawing.Size(66, 18);
            this.lblCRC.TabIndex = 11;
            this.lblCRC.Text = "Crc Error";
            this.lblCRC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTAM
            // 
            this.lblTAM.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTAM.Location = new System.Drawing.Point(47, 23);
            this.lblTAM.Name = "lblTAM";
            this.lblTAM.Size = new System.Drawing.Size(66, 18);
            this.lblTAM.TabIndex = 11;
            this.lblTAM.Text = "Tamper";
            this.lblTAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.lblMod1);
            this.groupBox4.Controls.Add(this.lblModA5);
            this.groupBox4.Controls.Add(this.lblModA7_2);
            this.groupBox4.Controls.Add(this.lblModA7_1);
            this.groupBox4.Controls.Add(this.lblModA6_2);
            this.groupBox4.Controls.Add(this.lblModA6_1);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.lblModA3);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.lblMod2);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.lblModA2);
            this.groupBox4.Controls.Add(this.lblMod5);
            this.groupBox4.Controls.Add(this.lblMod4);
            this.groupBox4.Controls.Add(this.lblMod3);
            this.groupBox4.Controls.Add(this.lblModA1);
            this.groupBox4.Location = new System.Drawing.Point(336, 229);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(371, 221);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Modem";
            // 
            // lblMod1
            // 
            this.lblMod1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMod1.Location = new System.Drawing.Point(23, 23);
            this.lblMod1.Name = "lblMod1";
            this.lblMod1.Size = new System.Drawing.Size(121, 18);
            this.lblMod1.TabIndex = 5;
            this.lblMod1.Text = "OFFLINE";
            this.lblMod1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModA5
            // 
            this.lblModA5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA5.Location = new System.Drawing.Point(286, 84);
            this.lblModA5.Name = "lblModA5";
            this.lblModA5.Size = new System.Drawing.Size(63, 18);
            this.lblModA5.TabIndex = 6;
            this.lblModA5.Text = "GPRS";
            this.lblModA5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModA7_2
            // 
            this.lblModA7_2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA7_2.Location = new System.Drawing.Point(286, 179);
            this.lblModA7_2.Name = "lblModA7_2";
            this.lblModA7_2.Size = new System.Drawing.Size(63, 18);
            this.lblModA7_2.TabIndex = 8;
            this.lblModA7_2.Text = "No Ack";
            this.lblModA7_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModA7_1
            // 
            this.lblModA7_1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA7_1.Location = new System.Drawing.Point(81, 179);
            this.lblModA7_1.Name = "lblModA7_1";
            this.lblModA7_1.Size = new System.Drawing.Size(63, 18);
            this.lblModA7_1.TabIndex = 8;
            this.lblModA7_1.Text = "No Ack";
            this.lblModA7_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModA6_2
            // 
            this.lblModA6_2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA6_2.Location = new System.Drawing.Point(286, 160);
            this.lblModA6_2.Name = "lblModA6_2";
            this.lblModA6_2.Size = new System.Drawing.Size(63, 18);
            this.lblModA6_2.TabIndex = 8;
            this.lblModA6_2.Text = "Connect";
            this.lblModA6_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModA6_1
            // 
            this.lblModA6_1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA6_1.Location = new System.Drawing.Point(81, 160);
            this.lblModA6_1.Name = "lblModA6_1";
            this.lblModA6_1.Size = new System.Drawing.Size(63, 18);
            this.lblModA6_1.TabIndex = 8;
            this.lblModA6_1.Text = "Connect";
            this.lblModA6_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(20, 106);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 13);
            this.label23.TabIndex = 15;
            this.label23.Text = "Oper.";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(20, 87);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Sim";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(170, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Allarmi";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(20, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Campo";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblModA3
            // 
            this.lblModA3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA3.Location = new System.Drawing.Point(286, 65);
            this.lblModA3.Name = "lblModA3";
            this.lblModA3.Size = new System.Drawing.Size(63, 18);
            this.lblModA3.TabIndex = 9;
            this.lblModA3.Text = "GSM";
            this.lblModA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(225, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Server 2";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMod2
            // 
            this.lblMod2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMod2.Location = new System.Drawing.Point(168, 23);
            this.lblMod2.Name = "lblMod2";
            this.lblMod2.Size = new System.Drawing.Size(181, 18);
            this.lblMod2.TabIndex = 13;
            this.lblMod2.Text = "255.255.255.255";
            this.lblMod2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Server 1";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblModA2
            // 
            this.lblModA2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA2.Location = new System.Drawing.Point(217, 84);
            this.lblModA2.Name = "lblModA2";
            this.lblModA2.Size = new System.Drawing.Size(63, 18);
            this.lblModA2.TabIndex = 10;
            this.lblModA2.Text = "Init";
            this.lblModA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMod5
            // 
            this.lblMod5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMod5.Location = new System.Drawing.Point(81, 103);
            this.lblMod5.Name = "lblMod5";
            this.lblMod5.Size = new System.Drawing.Size(63, 18);
            this.lblMod5.TabIndex = 12;
            this.lblMod5.Text = "-";
            this.lblMod5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMod4
            // 
            this.lblMod4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMod4.Location = new System.Drawing.Point(81, 84);
            this.lblMod4.Name = "lblMod4";
            this.lblMod4.Size = new System.Drawing.Size(63, 18);
            this.lblMod4.TabIndex = 12;
            this.lblMod4.Text = "-";
            this.lblMod4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMod3
            // 
            this.lblMod3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMod3.Location = new System.Drawing.Point(81, 65);
            this.lblMod3.Name = "lblMod3";
            this.lblMod3.Size = new System.Drawing.Size(63, 18);
            this.lblMod3.TabIndex = 12;
            this.lblMod3.Text = "-";
            this.lblMod3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModA1
            // 
            this.lblModA1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblModA1.Location = new System.Drawing.Point(217, 65);
            this.lblModA1.Name = "lblModA1";
            this.lblModA1.Size = new System.Drawing.Size(63, 18);
            this.lblModA1.TabIndex = 11;
            this.lblModA1.Text = "HW";
            this.lblModA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox5.Controls.Add(this.lblLanA7_2);
            this.groupBox5.Controls.Add(this.lblLanA7_1);
            this.groupBox5.Controls.Add(this.lblLan1);
            this.groupBox5.Controls.Add(this.lblLanA5_1);
            this.groupBox5.Controls.Add(this.lblLanA5_2);
            this.groupBox5.Controls.Add(this.lblLanA4);
            this.groupBox5.Controls.Add(this.lblLanA6_2);
            this.groupBox5.Controls.Add(this.lblLanA6_1);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.lblLanA3);
            this.groupBox5.Controls.Add(this.lblLan2);
            this.groupBox5.Controls.Add(this.lblLanA2);
            this.groupBox5.Controls.Add(this.lblLan3);
            this.groupBox5.Controls.Add(this.lblLanA1);
            this.groupBox5.Location = new System.Drawing.Point(336, 21);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(371, 202);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Lan";
            // 
            // lblLanA7_2
            // 
            this.lblLanA7_2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA7_2.Location = new System.Drawing.Point(286, 175);
            this.lblLanA7_2.Name = "lblLanA7_2";
            this.lblLanA7_2.Size = new System.Drawing.Size(63, 18);
            this.lblLanA7_2.TabIndex = 16;
            this.lblLanA7_2.Text = "No Ack";
            this.lblLanA7_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA7_1
            // 
            this.lblLanA7_1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA7_1.Location = new System.Drawing.Point(81, 175);
            this.lblLanA7_1.Name = "lblLanA7_1";
            this.lblLanA7_1.Size = new System.Drawing.Size(63, 18);
            this.lblLanA7_1.TabIndex = 16;
            this.lblLanA7_1.Text = "No Ack";
            this.lblLanA7_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLan1
            // 
            this.lblLan1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLan1.Location = new System.Drawing.Point(23, 23);
            this.lblLan1.Name = "lblLan1";
            this.lblLan1.Size = new System.Drawing.Size(121, 18);
            this.lblLan1.TabIndex = 5;
            this.lblLan1.Text = "OFFLINE";
            this.lblLan1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA5_1
            // 
            this.lblLanA5_1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA5_1.Location = new System.Drawing.Point(81, 137);
            this.lblLanA5_1.Name = "lblLanA5_1";
            this.lblLanA5_1.Size = new System.Drawing.Size(63, 18);
            this.lblLanA5_1.TabIndex = 6;
            this.lblLanA5_1.Text = "Dns";
            this.lblLanA5_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA5_2
            // 
            this.lblLanA5_2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA5_2.Location = new System.Drawing.Point(286, 137);
            this.lblLanA5_2.Name = "lblLanA5_2";
            this.lblLanA5_2.Size = new System.Drawing.Size(63, 18);
            this.lblLanA5_2.TabIndex = 6;
            this.lblLanA5_2.Text = "Dns";
            this.lblLanA5_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA4
            // 
            this.lblLanA4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA4.Location = new System.Drawing.Point(286, 80);
            this.lblLanA4.Name = "lblLanA4";
            this.lblLanA4.Size = new System.Drawing.Size(63, 18);
            this.lblLanA4.TabIndex = 6;
            this.lblLanA4.Text = "DHCP";
            this.lblLanA4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA6_2
            // 
            this.lblLanA6_2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA6_2.Location = new System.Drawing.Point(286, 156);
            this.lblLanA6_2.Name = "lblLanA6_2";
            this.lblLanA6_2.Size = new System.Drawing.Size(63, 18);
            this.lblLanA6_2.TabIndex = 8;
            this.lblLanA6_2.Text = "Connect";
            this.lblLanA6_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA6_1
            // 
            this.lblLanA6_1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA6_1.Location = new System.Drawing.Point(81, 156);
            this.lblLanA6_1.Name = "lblLanA6_1";
            this.lblLanA6_1.Size = new System.Drawing.Size(63, 18);
            this.lblLanA6_1.TabIndex = 8;
            this.lblLanA6_1.Text = "Connect";
            this.lblLanA6_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(170, 64);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(47, 13);
            this.label29.TabIndex = 15;
            this.label29.Text = "Allarmi";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(218, 140);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Server 2";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(20, 140);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Server 1";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(20, 64);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(30, 13);
            this.label30.TabIndex = 15;
            this.label30.Text = "Link";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLanA3
            // 
            this.lblLanA3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA3.Location = new System.Drawing.Point(286, 61);
            this.lblLanA3.Name = "lblLanA3";
            this.lblLanA3.Size = new System.Drawing.Size(63, 18);
            this.lblLanA3.TabIndex = 9;
            this.lblLanA3.Text = "Link";
            this.lblLanA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLan2
            // 
            this.lblLan2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLan2.Location = new System.Drawing.Point(168, 23);
            this.lblLan2.Name = "lblLan2";
            this.lblLan2.Size = new System.Drawing.Size(181, 18);
            this.lblLan2.TabIndex = 13;
            this.lblLan2.Text = "255.255.255.255";
            this.lblLan2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA2
            // 
            this.lblLanA2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA2.Location = new System.Drawing.Point(217, 80);
            this.lblLanA2.Name = "lblLanA2";
            this.lblLanA2.Size = new System.Drawing.Size(63, 18);
            this.lblLanA2.TabIndex = 10;
            this.lblLanA2.Text = "Init";
            this.lblLanA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLan3
            // 
            this.lblLan3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLan3.Location = new System.Drawing.Point(81, 61);
            this.lblLan3.Name = "lblLan3";
            this.lblLan3.Size = new System.Drawing.Size(63, 18);
            this.lblLan3.TabIndex = 12;
            this.lblLan3.Text = "-";
            this.lblLan3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanA1
            // 
            this.lblLanA1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLanA1.Location = new System.Drawing.Point(217, 61);
            this.lblLanA1.Name = "lblLanA1";
            this.lblLanA1.Size = new System.Drawing.Size(63, 18);
            this.lblLanA1.TabIndex = 11;
            this.lblLanA1.Text = "HW";
            this.lblLanA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMAN
            // 
            this.lblMAN.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMAN.Location = new System.Drawing.Point(47, 65);
            this.lblMAN.Name = "lblMAN";
            this.lblMAN.Size = new System.Drawing.Size(202, 18);
            this.lblMAN.TabIndex = 11;
            this.lblMAN.Text = "Apparato in Manutenzione";
            this.lblMAN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabX_TestLive2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TabX_TestLive2";
            this.Size = new System.Drawing.Size(797, 453);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblI1;
        private System.Windows.Forms.Label lblS8;
        private System.Windows.Forms.Label lblS7;
        private System.Windows.Forms.Label lblS6;
        private System.Windows.Forms.Label lblS5;
        private System.Windows.Forms.Label lblS4;
        private System.Windows.Forms.Label lblS3;
        private System.Windows.Forms.Label lblI5;
        private System.Windows.Forms.Label lblS2;
        private System.Windows.Forms.Label lblI4;
        private System.Windows.Forms.Label lblS1;
        private System.Windows.Forms.Label lblI6;
        private System.Windows.Forms.Label lblI8;
        private System.Windows.Forms.Label lblI3;
        private System.Windows.Forms.Label lblI2;
        private System.Windows.Forms.Label lblI7;
        private System.Windows.Forms.Label lblU8;
        private System.Windows.Forms.Label lblU7;
        private System.Windows.Forms.Label lblU6;
        private System.Windows.Forms.Label lblU5;
        private System.Windows.Forms.Label lblU4;
        private System.Windows.Forms.Label lblU3;
        private System.Windows.Forms.Label lblU2;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblTAM;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblMod1;
        private System.Windows.Forms.Label lblModA5;
        private System.Windows.Forms.Label lblModA6_1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblModA3;
        private System.Windows.Forms.Label lblMod2;
        private System.Windows.Forms.Label lblModA2;
        private System.Windows.Forms.Label lblMod5;
        private System.Windows.Forms.Label lblMod4;
        private System.Windows.Forms.Label lblMod3;
        private System.Windows.Forms.Label lblModA1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblLan1;
        private System.Windows.Forms.Label lblLanA5_2;
        private System.Windows.Forms.Label lblLanA4;
        private System.Windows.Forms.Label lblLanA6_1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblLanA3;
        private System.Windows.Forms.Label lblLan2;
        private System.Windows.Forms.Label lblLanA2;
        private System.Windows.Forms.Label lblLan3;
        private System.Windows.Forms.Label lblLanA1;
        private System.Windows.Forms.Label lblVIN1;
        private System.Windows.Forms.Label lblUVoc;
        private System.Windows.Forms.Label lblUSms;
        private System.Windows.Forms.Label lblSrv1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblVIN2;
        private System.Windows.Forms.Label lblCSms;
        private System.Windows.Forms.Label lblSrv2;
        private System.Windows.Forms.Label lblSend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblModA7_1;
        private System.Windows.Forms.Label lblLanA7_1;
        private System.Windows.Forms.Label lblLanA7_2;
        private System.Windows.Forms.Label lblLanA5_1;
        private System.Windows.Forms.Label lblLanA6_2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblModA7_2;
        private System.Windows.Forms.Label lblModA6_2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAdc2;
        private System.Windows.Forms.Label lblAdc1;
        private System.Windows.Forms.Label lblCRC;
        private System.Windows.Forms.Label lblMAN;
    }
}
