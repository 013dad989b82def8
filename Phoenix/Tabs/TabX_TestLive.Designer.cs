namespace Phoenix.Tabs {

  partial class TabX_TestLive {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.lblI1 = new System.Windows.Forms.Label();
      this.lblI2 = new System.Windows.Forms.Label();
      this.lblI3 = new System.Windows.Forms.Label();
      this.lblI4 = new System.Windows.Forms.Label();
      this.lblI5 = new System.Windows.Forms.Label();
      this.lblI6 = new System.Windows.Forms.Label();
      this.lblI7 = new System.Windows.Forms.Label();
      this.lblI8 = new System.Windows.Forms.Label();
      this.lblS1 = new System.Windows.Forms.Label();
      this.lblS2 = new System.Windows.Forms.Label();
      this.lblS3 = new System.Windows.Forms.Label();
      this.lblS4 = new System.Windows.Forms.Label();
      this.lblS5 = new System.Windows.Forms.Label();
      this.lblS6 = new System.Windows.Forms.Label();
      this.lblS7 = new System.Windows.Forms.Label();
      this.lblS8 = new System.Windows.Forms.Label();
      this.lblU1 = new System.Windows.Forms.Label();
      this.lblU2 = new System.Windows.Forms.Label();
      this.lblU3 = new System.Windows.Forms.Label();
      this.lblU4 = new System.Windows.Forms.Label();
      this.lblU5 = new System.Windows.Forms.Label();
      this.lblU6 = new System.Windows.Forms.Label();
      this.lblU7 = new System.Windows.Forms.Label();
      this.lblU8 = new System.Windows.Forms.Label();
      this.lblTAM = new System.Windows.Forms.Label();
      this.label26 = new System.Windows.Forms.Label();
      this.label27 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.lblPWR = new System.Windows.Forms.Label();
      this.label32 = new System.Windows.Forms.Label();
      this.label35 = new System.Windows.Forms.Label();
      this.label36 = new System.Windows.Forms.Label();
      this.label37 = new System.Windows.Forms.Label();
      this.label38 = new System.Windows.Forms.Label();
      this.label39 = new System.Windows.Forms.Label();
      this.label40 = new System.Windows.Forms.Label();
      this.label41 = new System.Windows.Forms.Label();
      this.label42 = new System.Windows.Forms.Label();
      this.label43 = new System.Windows.Forms.Label();
      this.label44 = new System.Windows.Forms.Label();
      this.label45 = new System.Windows.Forms.Label();
      this.label46 = new System.Windows.Forms.Label();
      this.label29 = new System.Windows.Forms.Label();
      this.label47 = new System.Windows.Forms.Label();
      this.label30 = new System.Windows.Forms.Label();
      this.label31 = new System.Windows.Forms.Label();
      this.label34 = new System.Windows.Forms.Label();
      this.lblL2 = new System.Windows.Forms.Label();
      this.lblL1 = new System.Windows.Forms.Label();
      this.label50 = new System.Windows.Forms.Label();
      this.label51 = new System.Windows.Forms.Label();
      this.label52 = new System.Windows.Forms.Label();
      this.label53 = new System.Windows.Forms.Label();
      this.lblG2 = new System.Windows.Forms.Label();
      this.lblG1 = new System.Windows.Forms.Label();
      this.label56 = new System.Windows.Forms.Label();
      this.lblG3 = new System.Windows.Forms.Label();
      this.label58 = new System.Windows.Forms.Label();
      this.lblG4 = new System.Windows.Forms.Label();
      this.label60 = new System.Windows.Forms.Label();
      this.lblG5 = new System.Windows.Forms.Label();
      this.lblL3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lblTIM = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.lblL4 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.lblL5 = new System.Windows.Forms.Label();
      this.lblL6 = new System.Windows.Forms.Label();
      this.lblL7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.lblL8 = new System.Windows.Forms.Label();
      this.lblL9 = new System.Windows.Forms.Label();
      this.SuspendLayout();

      this.lblI1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI1.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI1.Location = new System.Drawing.Point(173, 50);
      this.lblI1.Name = "lblI1";
      this.lblI1.Size = new System.Drawing.Size(18, 18);
      this.lblI1.TabIndex = 1;
      this.lblI1.Text = "8";
      this.lblI1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblI2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI2.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI2.Location = new System.Drawing.Point(197, 50);
      this.lblI2.Name = "lblI2";
      this.lblI2.Size = new System.Drawing.Size(18, 18);
      this.lblI2.TabIndex = 1;
      this.lblI2.Text = "8";
      this.lblI2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblI3.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI3.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI3.Location = new System.Drawing.Point(221, 50);
      this.lblI3.Name = "lblI3";
      this.lblI3.Size = new System.Drawing.Size(18, 18);
      this.lblI3.TabIndex = 1;
      this.lblI3.Text = "8";
      this.lblI3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblI4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI4.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI4.Location = new System.Drawing.Point(245, 50);
      this.lblI4.Name = "lblI4";
      this.lblI4.Size = new System.Drawing.Size(18, 18);
      this.lblI4.TabIndex = 1;
      this.lblI4.Text = "8";
      this.lblI4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblI5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI5.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI5.Location = new System.Drawing.Point(269, 50);
      this.lblI5.Name = "lblI5";
      this.lblI5.Size = new System.Drawing.Size(18, 18);
      this.lblI5.TabIndex = 1;
      this.lblI5.Text = "8";
      this.lblI5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblI6.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI6.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI6.Location = new System.Drawing.Point(293, 50);
      this.lblI6.Name = "lblI6";
      this.lblI6.Size = new System.Drawing.Size(18, 18);
      this.lblI6.TabIndex = 1;
      this.lblI6.Text = "8";
      this.lblI6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblI7.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI7.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI7.Location = new System.Drawing.Point(317, 50);
      this.lblI7.Name = "lblI7";
      this.lblI7.Size = new System.Drawing.Size(18, 18);
      this.lblI7.TabIndex = 1;
      this.lblI7.Text = "8";
      this.lblI7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblI8.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblI8.BackColor = System.Drawing.Color.Gainsboro;
      this.lblI8.Location = new System.Drawing.Point(341, 50);
      this.lblI8.Name = "lblI8";
      this.lblI8.Size = new System.Drawing.Size(18, 18);
      this.lblI8.TabIndex = 1;
      this.lblI8.Text = "8";
      this.lblI8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS1.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS1.Location = new System.Drawing.Point(173, 76);
      this.lblS1.Name = "lblS1";
      this.lblS1.Size = new System.Drawing.Size(18, 18);
      this.lblS1.TabIndex = 1;
      this.lblS1.Text = "8";
      this.lblS1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS2.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS2.Location = new System.Drawing.Point(197, 76);
      this.lblS2.Name = "lblS2";
      this.lblS2.Size = new System.Drawing.Size(18, 18);
      this.lblS2.TabIndex = 1;
      this.lblS2.Text = "8";
      this.lblS2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS3.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS3.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS3.Location = new System.Drawing.Point(221, 76);
      this.lblS3.Name = "lblS3";
      this.lblS3.Size = new System.Drawing.Size(18, 18);
      this.lblS3.TabIndex = 1;
      this.lblS3.Text = "8";
      this.lblS3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS4.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS4.Location = new System.Drawing.Point(245, 76);
      this.lblS4.Name = "lblS4";
      this.lblS4.Size = new System.Drawing.Size(18, 18);
      this.lblS4.TabIndex = 1;
      this.lblS4.Text = "8";
      this.lblS4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS5.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS5.Location = new System.Drawing.Point(269, 76);
      this.lblS5.Name = "lblS5";
      this.lblS5.Size = new System.Drawing.Size(18, 18);
      this.lblS5.TabIndex = 1;
      this.lblS5.Text = "8";
      this.lblS5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS6.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS6.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS6.Location = new System.Drawing.Point(293, 76);
      this.lblS6.Name = "lblS6";
      this.lblS6.Size = new System.Drawing.Size(18, 18);
      this.lblS6.TabIndex = 1;
      this.lblS6.Text = "8";
      this.lblS6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS7.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS7.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS7.Location = new System.Drawing.Point(317, 76);
      this.lblS7.Name = "lblS7";
      this.lblS7.Size = new System.Drawing.Size(18, 18);
      this.lblS7.TabIndex = 1;
      this.lblS7.Text = "8";
      this.lblS7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblS8.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblS8.BackColor = System.Drawing.Color.Gainsboro;
      this.lblS8.Location = new System.Drawing.Point(341, 76);
      this.lblS8.Name = "lblS8";
      this.lblS8.Size = new System.Drawing.Size(18, 18);
      this.lblS8.TabIndex = 1;
      this.lblS8.Text = "8";
      this.lblS8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU1.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU1.Location = new System.Drawing.Point(173, 128);
      this.lblU1.Name = "lblU1";
      this.lblU1.Size = new System.Drawing.Size(18, 18);
      this.lblU1.TabIndex = 1;
      this.lblU1.Text = "8";
      this.lblU1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU2.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU2.Location = new System.Drawing.Point(197, 128);
      this.lblU2.Name = "lblU2";
      this.lblU2.Size = new System.Drawing.Size(18, 18);
      this.lblU2.TabIndex = 1;
      this.lblU2.Text = "8";
      this.lblU2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU3.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU3.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU3.Location = new System.Drawing.Point(221, 128);
      this.lblU3.Name = "lblU3";
      this.lblU3.Size = new System.Drawing.Size(18, 18);
      this.lblU3.TabIndex = 1;
      this.lblU3.Text = "8";
      this.lblU3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU4.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU4.Location = new System.Drawing.Point(245, 128);
      this.lblU4.Name = "lblU4";
      this.lblU4.Size = new System.Drawing.Size(18, 18);
      this.lblU4.TabIndex = 1;
      this.lblU4.Text = "8";
      this.lblU4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU5.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU5.Location = new System.Drawing.Point(269, 128);
      this.lblU5.Name = "lblU5";
      this.lblU5.Size = new System.Drawing.Size(18, 18);
      this.lblU5.TabIndex = 1;
      this.lblU5.Text = "8";
      this.lblU5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU6.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU6.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU6.Location = new System.Drawing.Point(293, 128);
      this.lblU6.Name = "lblU6";
      this.lblU6.Size = new System.Drawing.Size(18, 18);
      this.lblU6.TabIndex = 1;
      this.lblU6.Text = "8";
      this.lblU6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU7.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU7.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU7.Location = new System.Drawing.Point(317, 128);
      this.lblU7.Name = "lblU7";
      this.lblU7.Size = new System.Drawing.Size(18, 18);
      this.lblU7.TabIndex = 1;
      this.lblU7.Text = "8";
      this.lblU7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblU8.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblU8.BackColor = System.Drawing.Color.Gainsboro;
      this.lblU8.Location = new System.Drawing.Point(341, 128);
      this.lblU8.Name = "lblU8";
      this.lblU8.Size = new System.Drawing.Size(18, 18);
      this.lblU8.TabIndex = 1;
      this.lblU8.Text = "8";
      this.lblU8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblTAM.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblTAM.BackColor = System.Drawing.Color.Gainsboro;
      this.lblTAM.Location = new System.Drawing.Point(454, 50);
      this.lblTAM.Name = "lblTAM";
      this.lblTAM.Size = new System.Drawing.Size(90, 18);
      this.lblTAM.TabIndex = 1;
      this.lblTAM.Text = "Tamper";
      this.lblTAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label26.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label26.BackColor = System.Drawing.Color.Gainsboro;
      this.label26.Location = new System.Drawing.Point(454, 76);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(186, 18);
      this.label26.TabIndex = 1;
      this.label26.Text = "-";
      this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label27.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label27.BackColor = System.Drawing.Color.Gainsboro;
      this.label27.Location = new System.Drawing.Point(454, 102);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(186, 18);
      this.label27.TabIndex = 1;
      this.label27.Text = "-";
      this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label28.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label28.BackColor = System.Drawing.Color.Gainsboro;
      this.label28.Location = new System.Drawing.Point(454, 128);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(186, 18);
      this.label28.TabIndex = 1;
      this.label28.Text = "-";
      this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblPWR.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblPWR.BackColor = System.Drawing.Color.Gainsboro;
      this.lblPWR.Location = new System.Drawing.Point(553, 50);
      this.lblPWR.Name = "lblPWR";
      this.lblPWR.Size = new System.Drawing.Size(87, 18);
      this.lblPWR.TabIndex = 1;
      this.lblPWR.Text = "Alimentazione";
      this.lblPWR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label32.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label32.BackColor = System.Drawing.Color.Gainsboro;
      this.label32.Location = new System.Drawing.Point(810, 24);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(24, 18);
      this.label32.TabIndex = 1;
      this.label32.Text = "-";
      this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label32.Visible = false;

      this.label35.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label35.BackColor = System.Drawing.Color.Gainsboro;
      this.label35.Location = new System.Drawing.Point(810, 50);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(24, 18);
      this.label35.TabIndex = 1;
      this.label35.Text = "-";
      this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label35.Visible = false;

      this.label36.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label36.BackColor = System.Drawing.Color.Gainsboro;
      this.label36.Location = new System.Drawing.Point(810, 76);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(24, 18);
      this.label36.TabIndex = 1;
      this.label36.Text = "-";
      this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label36.Visible = false;

      this.label37.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label37.BackColor = System.Drawing.Color.Gainsboro;
      this.label37.Location = new System.Drawing.Point(810, 102);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(24, 18);
      this.label37.TabIndex = 1;
      this.label37.Text = "-";
      this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label37.Visible = false;

      this.label38.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label38.BackColor = System.Drawing.Color.Gainsboro;
      this.label38.Location = new System.Drawing.Point(810, 128);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(24, 18);
      this.label38.TabIndex = 1;
      this.label38.Text = "-";
      this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label38.Visible = false;

      this.label39.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label39.BackColor = System.Drawing.Color.Gainsboro;
      this.label39.Location = new System.Drawing.Point(810, 154);
      this.label39.Name = "label39";
      this.label39.Size = new System.Drawing.Size(24, 18);
      this.label39.TabIndex = 1;
      this.label39.Text = "-";
      this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label39.Visible = false;

      this.label40.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label40.BackColor = System.Drawing.Color.Gainsboro;
      this.label40.Location = new System.Drawing.Point(810, 180);
      this.label40.Name = "label40";
      this.label40.Size = new System.Drawing.Size(24, 18);
      this.label40.TabIndex = 1;
      this.label40.Text = "-";
      this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label40.Visible = false;

      this.label41.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label41.BackColor = System.Drawing.Color.Gainsboro;
      this.label41.Location = new System.Drawing.Point(810, 206);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(24, 18);
      this.label41.TabIndex = 1;
      this.label41.Text = "-";
      this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label41.Visible = false;

      this.label42.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label42.BackColor = System.Drawing.Color.Gainsboro;
      this.label42.Location = new System.Drawing.Point(810, 232);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(24, 18);
      this.label42.TabIndex = 1;
      this.label42.Text = "-";
      this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label42.Visible = false;

      this.label43.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label43.BackColor = System.Drawing.Color.Gainsboro;
      this.label43.Location = new System.Drawing.Point(810, 258);
      this.label43.Name = "label43";
      this.label43.Size = new System.Drawing.Size(24, 18);
      this.label43.TabIndex = 1;
      this.label43.Text = "-";
      this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label43.Visible = false;

      this.label44.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label44.BackColor = System.Drawing.Color.Gainsboro;
      this.label44.Location = new System.Drawing.Point(810, 284);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(24, 18);
      this.label44.TabIndex = 1;
      this.label44.Text = "-";
      this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label44.Visible = false;

      this.label45.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label45.BackColor = System.Drawing.Color.Gainsboro;
      this.label45.Location = new System.Drawing.Point(810, 310);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(24, 18);
      this.label45.TabIndex = 1;
      this.label45.Text = "-";
      this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label45.Visible = false;

      this.label46.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label46.BackColor = System.Drawing.Color.Gainsboro;
      this.label46.Location = new System.Drawing.Point(810, 336);
      this.label46.Name = "label46";
      this.label46.Size = new System.Drawing.Size(24, 18);
      this.label46.TabIndex = 1;
      this.label46.Text = "-";
      this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label46.Visible = false;

      this.label29.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label29.Location = new System.Drawing.Point(176, 24);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(186, 18);
      this.label29.TabIndex = 4;
      this.label29.Text = "Ingressi e Manomissioni";
      this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label47.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label47.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label47.Location = new System.Drawing.Point(173, 102);
      this.label47.Name = "label47";
      this.label47.Size = new System.Drawing.Size(186, 18);
      this.label47.TabIndex = 4;
      this.label47.Text = "Uscite";
      this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label30.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label30.Location = new System.Drawing.Point(454, 24);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(186, 18);
      this.label30.TabIndex = 4;
      this.label30.Text = "Stati Vari";
      this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label31.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label31.Location = new System.Drawing.Point(173, 154);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(186, 18);
      this.label31.TabIndex = 4;
      this.label31.Text = "LAN";
      this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label34.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label34.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label34.Location = new System.Drawing.Point(454, 154);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(186, 18);
      this.label34.TabIndex = 4;
      this.label34.Text = "MODEM";
      this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblL2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL2.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL2.Location = new System.Drawing.Point(224, 206);
      this.lblL2.Name = "lblL2";
      this.lblL2.Size = new System.Drawing.Size(135, 18);
      this.lblL2.TabIndex = 1;
      this.lblL2.Text = "-";
      this.lblL2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblL1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL1.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL1.Location = new System.Drawing.Point(224, 180);
      this.lblL1.Name = "lblL1";
      this.lblL1.Size = new System.Drawing.Size(135, 18);
      this.lblL1.TabIndex = 1;
      this.lblL1.Text = "-";
      this.lblL1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label50.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label50.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label50.Location = new System.Drawing.Point(173, 180);
      this.label50.Name = "label50";
      this.label50.Size = new System.Drawing.Size(39, 18);
      this.label50.TabIndex = 4;
      this.label50.Text = "Stato";
      this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.label51.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label51.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label51.Location = new System.Drawing.Point(173, 206);
      this.label51.Name = "label51";
      this.label51.Size = new System.Drawing.Size(39, 18);
      this.label51.TabIndex = 4;
      this.label51.Text = "IP";
      this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.label52.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label52.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label52.Location = new System.Drawing.Point(454, 180);
      this.label52.Name = "label52";
      this.label52.Size = new System.Drawing.Size(39, 18);
      this.label52.TabIndex = 4;
      this.label52.Text = "Stato";
      this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.label53.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label53.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label53.Location = new System.Drawing.Point(454, 206);
      this.label53.Name = "label53";
      this.label53.Size = new System.Drawing.Size(39, 18);
      this.label53.TabIndex = 4;
      this.label53.Text = "IP";
      this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.lblG2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblG2.BackColor = System.Drawing.Color.Gainsboro;
      this.lblG2.Location = new System.Drawing.Point(505, 206);
      this.lblG2.Name = "lblG2";
      this.lblG2.Size = new System.Drawing.Size(135, 18);
      this.lblG2.TabIndex = 1;
      this.lblG2.Text = "-";
      this.lblG2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblG1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblG1.BackColor = System.Drawing.Color.Gainsboro;
      this.lblG1.Location = new System.Drawing.Point(505, 180);
      this.lblG1.Name = "lblG1";
      this.lblG1.Size = new System.Drawing.Size(135, 18);
      this.lblG1.TabIndex = 1;
      this.lblG1.Text = "-";
      this.lblG1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label56.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label56.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label56.Location = new System.Drawing.Point(454, 232);
      this.label56.Name = "label56";
      this.label56.Size = new System.Drawing.Size(76, 18);
      this.label56.TabIndex = 4;
      this.label56.Text = "Sim";
      this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.lblG3.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblG3.BackColor = System.Drawing.Color.Gainsboro;
      this.lblG3.Location = new System.Drawing.Point(505, 232);
      this.lblG3.Name = "lblG3";
      this.lblG3.Size = new System.Drawing.Size(135, 18);
      this.lblG3.TabIndex = 1;
      this.lblG3.Text = "-";
      this.lblG3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label58.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label58.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label58.Location = new System.Drawing.Point(454, 258);
      this.label58.Name = "label58";
      this.label58.Size = new System.Drawing.Size(52, 18);
      this.label58.TabIndex = 4;
      this.label58.Text = "Campo";
      this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.lblG4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblG4.BackColor = System.Drawing.Color.Gainsboro;
      this.lblG4.Location = new System.Drawing.Point(505, 258);
      this.lblG4.Name = "lblG4";
      this.lblG4.Size = new System.Drawing.Size(135, 18);
      this.lblG4.TabIndex = 1;
      this.lblG4.Text = "-";
      this.lblG4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label60.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label60.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label60.Location = new System.Drawing.Point(454, 284);
      this.label60.Name = "label60";
      this.label60.Size = new System.Drawing.Size(52, 18);
      this.label60.TabIndex = 4;
      this.label60.Text = "Oper.";
      this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.lblG5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblG5.BackColor = System.Drawing.Color.Gainsboro;
      this.lblG5.Location = new System.Drawing.Point(505, 284);
      this.lblG5.Name = "lblG5";
      this.lblG5.Size = new System.Drawing.Size(135, 18);
      this.lblG5.TabIndex = 1;
      this.lblG5.Text = "-";
      this.lblG5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblL3.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL3.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL3.Location = new System.Drawing.Point(224, 232);
      this.lblL3.Name = "lblL3";
      this.lblL3.Size = new System.Drawing.Size(135, 18);
      this.lblL3.TabIndex = 1;
      this.lblL3.Text = "-";
      this.lblL3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(173, 362);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(39, 18);
      this.label1.TabIndex = 4;
      this.label1.Text = "Time";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblTIM.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblTIM.BackColor = System.Drawing.Color.Gainsboro;
      this.lblTIM.Location = new System.Drawing.Point(224, 362);
      this.lblTIM.Name = "lblTIM";
      this.lblTIM.Size = new System.Drawing.Size(135, 18);
      this.lblTIM.TabIndex = 1;
      this.lblTIM.Text = "-";
      this.lblTIM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(173, 232);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(39, 18);
      this.label2.TabIndex = 4;
      this.label2.Text = "Link";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.lblL4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL4.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL4.Location = new System.Drawing.Point(224, 258);
      this.lblL4.Name = "lblL4";
      this.lblL4.Size = new System.Drawing.Size(52, 18);
      this.lblL4.TabIndex = 1;
      this.lblL4.Text = "HW";
      this.lblL4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(173, 258);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(45, 18);
      this.label4.TabIndex = 4;
      this.label4.Text = "Alarm";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

      this.lblL5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL5.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL5.Location = new System.Drawing.Point(307, 258);
      this.lblL5.Name = "lblL5";
      this.lblL5.Size = new System.Drawing.Size(52, 18);
      this.lblL5.TabIndex = 1;
      this.lblL5.Text = "Link";
      this.lblL5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblL6.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL6.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL6.Location = new System.Drawing.Point(224, 284);
      this.lblL6.Name = "lblL6";
      this.lblL6.Size = new System.Drawing.Size(52, 18);
      this.lblL6.TabIndex = 1;
      this.lblL6.Text = "DHCP";
      this.lblL6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblL7.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL7.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL7.Location = new System.Drawing.Point(307, 284);
      this.lblL7.Name = "lblL7";
      this.lblL7.Size = new System.Drawing.Size(52, 18);
      this.lblL7.TabIndex = 1;
      this.lblL7.Text = "DNS";
      this.lblL7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.label6.BackColor = System.Drawing.Color.Gainsboro;
      this.label6.Location = new System.Drawing.Point(810, 362);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(24, 18);
      this.label6.TabIndex = 1;
      this.label6.Text = "-";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label6.Visible = false;

      this.lblL8.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL8.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL8.Location = new System.Drawing.Point(224, 310);
      this.lblL8.Name = "lblL8";
      this.lblL8.Size = new System.Drawing.Size(52, 18);
      this.lblL8.TabIndex = 1;
      this.lblL8.Text = "Server";
      this.lblL8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.lblL9.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.lblL9.BackColor = System.Drawing.Color.Gainsboro;
      this.lblL9.Location = new System.Drawing.Point(307, 310);
      this.lblL9.Name = "lblL9";
      this.lblL9.Size = new System.Drawing.Size(52, 18);
      this.lblL9.TabIndex = 1;
      this.lblL9.Text = "ACK";
      this.lblL9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblPWR);
      this.Controls.Add(this.lblU8);
      this.Controls.Add(this.lblTAM);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label46);
      this.Controls.Add(this.label45);
      this.Controls.Add(this.label44);
      this.Controls.Add(this.label43);
      this.Controls.Add(this.label42);
      this.Controls.Add(this.label41);
      this.Controls.Add(this.label40);
      this.Controls.Add(this.label39);
      this.Controls.Add(this.label38);
      this.Controls.Add(this.label37);
      this.Controls.Add(this.label36);
      this.Controls.Add(this.label35);
      this.Controls.Add(this.label32);
      this.Controls.Add(this.label26);
      this.Controls.Add(this.lblI1);
      this.Controls.Add(this.lblG1);
      this.Controls.Add(this.lblTIM);
      this.Controls.Add(this.lblL1);
      this.Controls.Add(this.label27);
      this.Controls.Add(this.lblG5);
      this.Controls.Add(this.lblG4);
      this.Controls.Add(this.lblL7);
      this.Controls.Add(this.lblL9);
      this.Controls.Add(this.lblL8);
      this.Controls.Add(this.lblL6);
      this.Controls.Add(this.lblL5);
      this.Controls.Add(this.lblL4);
      this.Controls.Add(this.lblL3);
      this.Controls.Add(this.lblG3);
      this.Controls.Add(this.lblG2);
      this.Controls.Add(this.lblL2);
      this.Controls.Add(this.lblU7);
      this.Controls.Add(this.label28);
      this.Controls.Add(this.lblS8);
      this.Controls.Add(this.lblU6);
      this.Controls.Add(this.lblU5);
      this.Controls.Add(this.lblU4);
      this.Controls.Add(this.lblS7);
      this.Controls.Add(this.label60);
      this.Controls.Add(this.lblU3);
      this.Controls.Add(this.label58);
      this.Controls.Add(this.label30);
      this.Controls.Add(this.label56);
      this.Controls.Add(this.label34);
      this.Controls.Add(this.label53);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label51);
      this.Controls.Add(this.label52);
      this.Controls.Add(this.label50);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label31);
      this.Controls.Add(this.label47);
      this.Controls.Add(this.label29);
      this.Controls.Add(this.lblU2);
      this.Controls.Add(this.lblS6);
      this.Controls.Add(this.lblU1);
      this.Controls.Add(this.lblS5);
      this.Controls.Add(this.lblS4);
      this.Controls.Add(this.lblS3);
      this.Controls.Add(this.lblI5);
      this.Controls.Add(this.lblS2);
      this.Controls.Add(this.lblI4);
      this.Controls.Add(this.lblS1);
      this.Controls.Add(this.lblI6);
      this.Controls.Add(this.lblI8);
      this.Controls.Add(this.lblI3);
      this.Controls.Add(this.lblI2);
      this.Controls.Add(this.lblI7);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "TabX_TestLive";
      this.Size = new System.Drawing.Size(858, 430);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label lblI1;
    private System.Windows.Forms.Label lblI2;
    private System.Windows.Forms.Label lblI3;
    private System.Windows.Forms.Label lblI4;
    private System.Windows.Forms.Label lblI5;
    private System.Windows.Forms.Label lblI6;
    private System.Windows.Forms.Label lblI7;
    private System.Windows.Forms.Label lblI8;
    private System.Windows.Forms.Label lblS8;
    private System.Windows.Forms.Label lblS7;
    private System.Windows.Forms.Label lblS6;
    private System.Windows.Forms.Label lblS5;
    private System.Windows.Forms.Label lblS4;
    private System.Windows.Forms.Label lblS3;
    private System.Windows.Forms.Label lblS2;
    private System.Windows.Forms.Label lblS1;
    private System.Windows.Forms.Label lblU8;
    private System.Windows.Forms.Label lblU7;
    private System.Windows.Forms.Label lblU6;
    private System.Windows.Forms.Label lblU5;
    private System.Windows.Forms.Label lblU4;
    private System.Windows.Forms.Label lblU3;
    private System.Windows.Forms.Label lblU2;
    private System.Windows.Forms.Label lblU1;
    private System.Windows.Forms.Label lblPWR;
    private System.Windows.Forms.Label lblTAM;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label47;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.Label lblL2;
    private System.Windows.Forms.Label lblL1;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.Label label53;
    private System.Windows.Forms.Label lblG2;
    private System.Windows.Forms.Label lblG1;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.Label lblG3;
    private System.Windows.Forms.Label label58;
    private System.Windows.Forms.Label lblG4;
    private System.Windows.Forms.Label label60;
    private System.Windows.Forms.Label lblG5;
    private System.Windows.Forms.Label lblL3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lblTIM;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblL4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblL5;
    private System.Windows.Forms.Label lblL6;
    private System.Windows.Forms.Label lblL7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label lblL8;
    private System.Windows.Forms.Label lblL9;
  }
}
