namespace BravaTec
{
    public class SettingsDialogTabbed : System.Windows.Forms.Form, Controls.IControlBackground
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tcSettings;

        private System.Windows.Forms.TabPage tpAddCity;

        private System.Windows.Forms.TabPage tpDeleteCity;

        private System.Windows.Forms.TabPage tpTheme;

        private Controls.AlphaPng.AlphaImageControl btnClose;

        private Controls.AlphaPng.AlphaImageControl btnAddSelectedCityToWeatherLocation;

        private System.Windows.Forms.ListBox lbResults;

        private Controls.AlphaPng.AlphaImageControl btnSearch;

        private System.Windows.Forms.TextBox txtSearch;

        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private System.Windows.Forms.TabPage tpLeftScroll;
        private System.Windows.Forms.TabPage tpRightScroll;
        private System.Windows.Forms.TabPage tpOverlay;
        private System.Windows.Forms.Button btnChooseForeColor;
        private System.Windows.Forms.Panel pnlForeColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnChooseBackground;
        private System.Windows.Forms.TextBox txtBackgroundPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbIcons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbShadowEffect;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnChooseShadowColor;
        private System.Windows.Forms.Panel pnlShadowColor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnChooseLeftScrollSelectedColor;
        private System.Windows.Forms.Panel pnlLeftScrollSelectedColor;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox cbShowLeftScrollSummary;
        private System.Windows.Forms.Button btnChooseLeftScrollForeColor;
        private System.Windows.Forms.Panel pnlLeftScrollForeColor;
        private System.Windows.Forms.Button btnChooseRightScrollSelectedColor;
        private System.Windows.Forms.Panel pnlRightScrollSelectedColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbShowRightScrollSummary;
        private System.Windows.Forms.Button btnChooseRightScrollForeColor;
        private System.Windows.Forms.Panel pnlRightScrollForeColor;
        private System.Windows.Forms.Panel pnlThemeSettings;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnChooseOverlayBorderForeColor;
        private System.Windows.Forms.Panel pnlOverlayBorderForeColor;
        private System.Windows.Forms.NumericUpDown nudBorderWidth;
        private System.Windows.Forms.Button btnChooseOverlayForeColor;
        private System.Windows.Forms.Panel pnlOverlayForeColor;
        private System.Windows.Forms.ListBox lbCities;
        private System.Windows.Forms.TextBox txtMainFontName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtLeftFontName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtRightFontName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtOverlayFontName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cbOverlayUseParentBackground;
        private System.Windows.Forms.Panel pnlBackgroundOptions;
        private System.Windows.Forms.CheckBox cbOverlayBackColor;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnChooseOverlayBackColor;
        private System.Windows.Forms.Panel pnlOverlayBackcolor;
        private System.Windows.Forms.CheckBox cbOverlayBackgroundImage;
        private System.Windows.Forms.Button btnChooseOverlayBackgroundImage;
        private System.Windows.Forms.TextBox txtOverlayBackgroundImagePath;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cbIsMetric;
        private Controls.AlphaPng.AlphaImageControl btnDeleteCity;

        private  System.Collections.Generic.List<Location> cities;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpAddCity = new System.Windows.Forms.TabPage();
            this.btnAddSelectedCityToWeatherLocation = new BravaTec.Controls.AlphaPng.AlphaImageControl();
            this.lbResults = new System.Windows.Forms.ListBox();
            this.btnSearch = new BravaTec.Controls.AlphaPng.AlphaImageControl();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.tpDeleteCity = new System.Windows.Forms.TabPage();
            this.btnDeleteCity = new BravaTec.Controls.AlphaPng.AlphaImageControl();
            this.lbCities = new System.Windows.Forms.ListBox();
            this.tpTheme = new System.Windows.Forms.TabPage();
            this.cbIsMetric = new System.Windows.Forms.CheckBox();
            this.txtMainFontName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnChooseShadowColor = new System.Windows.Forms.Button();
            this.pnlShadowColor = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbShadowEffect = new System.Windows.Forms.CheckBox();
            this.btnChooseForeColor = new System.Windows.Forms.Button();
            this.pnlForeColor = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnChooseBackground = new System.Windows.Forms.Button();
            this.txtBackgroundPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbIcons = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tpLeftScroll = new System.Windows.Forms.TabPage();
            this.txtLeftFontName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnChooseLeftScrollSelectedColor = new System.Windows.Forms.Button();
            this.pnlLeftScrollSelectedColor = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbShowLeftScrollSummary = new System.Windows.Forms.CheckBox();
            this.btnChooseLeftScrollForeColor = new System.Windows.Forms.Button();
            this.pnlLeftScrollForeColor = new System.Windows.Forms.Panel();
            this.tpRightScroll = new System.Windows.Forms.TabPage();
            this.txtRightFontName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnChooseRightScrollSelectedColor = new System.Windows.Forms.Button();
            this.pnlRightScrollSelectedColor = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbShowRightScrollSummary = new System.Windows.Forms.CheckBox();
            this.btnChooseRightScrollForeColor = new System.Windows.Forms.Button();
            this.pnlRightScrollForeColor = new System.Windows.Forms.Panel();
            this.tpOverlay = new System.Windows.Forms.TabPage();
            this.pnlThemeSettings = new System.Windows.Forms.Panel();
            this.pnlBackgroundOptions = new System.Windows.Forms.Panel();
            this.cbOverlayBackgroundImage = new System.Windows.Forms.CheckBox();
            this.btnChooseOverlayBackgroundImage = new System.Windows.Forms.Button();
            this.txtOverlayBackgroundImagePath = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbOverlayBackColor = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnChooseOverlayBackColor = new System.Windows.Forms.Button();
            this.pnlOverlayBackcolor = new System.Windows.Forms.Panel();
            this.cbOverlayUseParentBackground = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtOverlayFontName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnChooseOverlayBorderForeColor = new System.Windows.Forms.Button();
            this.pnlOverlayBorderForeColor = new System.Windows.Forms.Panel();
            this.nudBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.btnChooseOverlayForeColor = new System.Windows.Forms.Button();
            this.pnlOverlayForeColor = new System.Windows.Forms.Panel();
            this.btnClose = new BravaTec.Controls.AlphaPng.AlphaImageControl();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.tcSettings.SuspendLayout();
            this.tpAddCity.SuspendLayout();
            this.tpDeleteCity.SuspendLayout();
            this.tpTheme.SuspendLayout();
            this.tpLeftScroll.SuspendLayout();
            this.tpRightScroll.SuspendLayout();
            this.tpOverlay.SuspendLayout();
            this.pnlThemeSettings.SuspendLayout();
            this.pnlBackgroundOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tpAddCity);
            this.tcSettings.Controls.Add(this.tpDeleteCity);
            this.tcSettings.Controls.Add(this.tpTheme);
            this.tcSettings.Controls.Add(this.tpLeftScroll);
            this.tcSettings.Controls.Add(this.tpRightScroll);
            this.tcSettings.Controls.Add(this.tpOverlay);
            this.tcSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tcSettings.Location = new System.Drawing.Point(0, 26);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(240, 294);
            this.tcSettings.TabIndex = 0;
            this.tcSettings.SelectedIndexChanged += new System.EventHandler(this.tcSettings_SelectedIndexChanged);
            // 
            // tpAddCity
            // 
            this.tpAddCity.Controls.Add(this.btnAddSelectedCityToWeatherLocation);
            this.tpAddCity.Controls.Add(this.lbResults);
            this.tpAddCity.Controls.Add(this.btnSearch);
            this.tpAddCity.Controls.Add(this.txtSearch);
            this.tpAddCity.Location = new System.Drawing.Point(0, 0);
            this.tpAddCity.Name = "tpAddCity";
            this.tpAddCity.Size = new System.Drawing.Size(240, 271);
            this.tpAddCity.Text = "Add City";
            // 
            // btnAddSelectedCityToWeatherLocation
            // 
            this.btnAddSelectedCityToWeatherLocation.Location = new System.Drawing.Point(196, 235);
            this.btnAddSelectedCityToWeatherLocation.Name = "btnAddSelectedCityToWeatherLocation";
            this.btnAddSelectedCityToWeatherLocation.Size = new System.Drawing.Size(30, 30);
            this.btnAddSelectedCityToWeatherLocation.TabIndex = 19;
            this.btnAddSelectedCityToWeatherLocation.Click += new System.EventHandler(this.btnAddSelectedCityToWeatherLocation_Click);
            // 
            // lbResults
            // 
            this.lbResults.BackColor = System.Drawing.Color.LightGray;
            this.lbResults.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbResults.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lbResults.Location = new System.Drawing.Point(15, 38);
            this.lbResults.Name = "lbResults";
            this.lbResults.Size = new System.Drawing.Size(211, 194);
            this.lbResults.TabIndex = 18;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(196, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 30);
            this.btnSearch.TabIndex = 17;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.LightGray;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSearch.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.txtSearch.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.txtSearch.Location = new System.Drawing.Point(15, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(175, 24);
            this.txtSearch.TabIndex = 16;
            this.txtSearch.GotFocus += new System.EventHandler(this.txtSearch_GotFocus);
            this.txtSearch.LostFocus += new System.EventHandler(this.txtSearch_LostFocus);
            // 
            // tpDeleteCity
            // 
            this.tpDeleteCity.Controls.Add(this.btnDeleteCity);
            this.tpDeleteCity.Controls.Add(this.lbCities);
            this.tpDeleteCity.Location = new System.Drawing.Point(0, 0);
            this.tpDeleteCity.Name = "tpDeleteCity";
            this.tpDeleteCity.Size = new System.Drawing.Size(232, 268);
            this.tpDeleteCity.Text = "Delete City";
            // 
            // btnDeleteCity
            // 
            this.btnDeleteCity.Location = new System.Drawing.Point(188, 195);
            this.btnDeleteCity.Name = "btnDeleteCity";
            this.btnDeleteCity.Size = new System.Drawing.Size(20, 20);
            this.btnDeleteCity.TabIndex = 8;
            this.btnDeleteCity.Click += new System.EventHandler(this.btnDeleteCity_Click);
            // 
            // lbCities
            // 
            this.lbCities.Location = new System.Drawing.Point(34, 7);
            this.lbCities.Name = "lbCities";
            this.lbCities.Size = new System.Drawing.Size(174, 184);
            this.lbCities.TabIndex = 0;
            // 
            // tpTheme
            // 
            this.tpTheme.Controls.Add(this.cbIsMetric);
            this.tpTheme.Controls.Add(this.txtMainFontName);
            this.tpTheme.Controls.Add(this.label9);
            this.tpTheme.Controls.Add(this.btnChooseShadowColor);
            this.tpTheme.Controls.Add(this.pnlShadowColor);
            this.tpTheme.Controls.Add(this.label6);
            this.tpTheme.Controls.Add(this.label5);
            this.tpTheme.Controls.Add(this.cbShadowEffect);
            this.tpTheme.Controls.Add(this.btnChooseForeColor);
            this.tpTheme.Controls.Add(this.pnlForeColor);
            this.tpTheme.Controls.Add(this.label3);
            this.tpTheme.Controls.Add(this.btnChooseBackground);
            this.tpTheme.Controls.Add(this.txtBackgroundPath);
            this.tpTheme.Controls.Add(this.label2);
            this.tpTheme.Controls.Add(this.cbIcons);
            this.tpTheme.Controls.Add(this.label1);
            this.tpTheme.Location = new System.Drawing.Point(0, 0);
            this.tpTheme.Name = "tpTheme";
            this.tpTheme.Size = new System.Drawing.Size(232, 268);
            this.tpTheme.Text = "Theme";
            // 
            // cbIsMetric
            // 
            this.cbIsMetric.Checked = true;
            this.cbIsMetric.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsMetric.Location = new System.Drawing.Point(86, 156);
            this.cbIsMetric.Name = "cbIsMetric";
            this.cbIsMetric.Size = new System.Drawing.Size(86, 20);
            this.cbIsMetric.TabIndex = 50;
            this.cbIsMetric.Text = "Is metric?";
            // 
            // txtMainFontName
            // 
            this.txtMainFontName.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.txtMainFontName.Location = new System.Drawing.Point(89, 76);
            this.txtMainFontName.Name = "txtMainFontName";
            this.txtMainFontName.Size = new System.Drawing.Size(133, 19);
            this.txtMainFontName.TabIndex = 40;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(12, 77);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.Text = "Font Family";
            // 
            // btnChooseShadowColor
            // 
            this.btnChooseShadowColor.Enabled = false;
            this.btnChooseShadowColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseShadowColor.Location = new System.Drawing.Point(199, 131);
            this.btnChooseShadowColor.Name = "btnChooseShadowColor";
            this.btnChooseShadowColor.Size = new System.Drawing.Size(23, 19);
            this.btnChooseShadowColor.TabIndex = 30;
            this.btnChooseShadowColor.Text = "...";
            this.btnChooseShadowColor.Click += new System.EventHandler(this.btnChooseShadowColor_Click);
            // 
            // pnlShadowColor
            // 
            this.pnlShadowColor.Location = new System.Drawing.Point(89, 128);
            this.pnlShadowColor.Name = "pnlShadowColor";
            this.pnlShadowColor.Size = new System.Drawing.Size(104, 22);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(12, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.Text = "Shadow Color";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(12, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 20);
            this.label5.Text = "Shadow";
            // 
            // cbShadowEffect
            // 
            this.cbShadowEffect.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbShadowEffect.Location = new System.Drawing.Point(86, 102);
            this.cbShadowEffect.Name = "cbShadowEffect";
            this.cbShadowEffect.Size = new System.Drawing.Size(115, 20);
            this.cbShadowEffect.TabIndex = 25;
            this.cbShadowEffect.Text = "Shadow Effect";
            this.cbShadowEffect.CheckedChanged += new System.EventHandler(this.cbShadowEffect_CheckStateChanged);
            // 
            // btnChooseForeColor
            // 
            this.btnChooseForeColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseForeColor.Location = new System.Drawing.Point(199, 51);
            this.btnChooseForeColor.Name = "btnChooseForeColor";
            this.btnChooseForeColor.Size = new System.Drawing.Size(23, 19);
            this.btnChooseForeColor.TabIndex = 18;
            this.btnChooseForeColor.Text = "...";
            this.btnChooseForeColor.Click += new System.EventHandler(this.btnChooseForeColor_Click);
            // 
            // pnlForeColor
            // 
            this.pnlForeColor.Location = new System.Drawing.Point(89, 48);
            this.pnlForeColor.Name = "pnlForeColor";
            this.pnlForeColor.Size = new System.Drawing.Size(104, 22);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(12, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 20);
            this.label3.Text = "Fore Color";
            // 
            // btnChooseBackground
            // 
            this.btnChooseBackground.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseBackground.Location = new System.Drawing.Point(199, 4);
            this.btnChooseBackground.Name = "btnChooseBackground";
            this.btnChooseBackground.Size = new System.Drawing.Size(23, 19);
            this.btnChooseBackground.TabIndex = 17;
            this.btnChooseBackground.Text = "...";
            this.btnChooseBackground.Click += new System.EventHandler(this.btnChooseBackground_Click);
            // 
            // txtBackgroundPath
            // 
            this.txtBackgroundPath.Enabled = false;
            this.txtBackgroundPath.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.txtBackgroundPath.Location = new System.Drawing.Point(89, 4);
            this.txtBackgroundPath.Name = "txtBackgroundPath";
            this.txtBackgroundPath.Size = new System.Drawing.Size(104, 19);
            this.txtBackgroundPath.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(12, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.Text = "Background";
            // 
            // cbIcons
            // 
            this.cbIcons.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.cbIcons.Location = new System.Drawing.Point(89, 25);
            this.cbIcons.Name = "cbIcons";
            this.cbIcons.Size = new System.Drawing.Size(133, 20);
            this.cbIcons.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(12, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 20);
            this.label1.Text = "Icons";
            // 
            // tpLeftScroll
            // 
            this.tpLeftScroll.Controls.Add(this.txtLeftFontName);
            this.tpLeftScroll.Controls.Add(this.label12);
            this.tpLeftScroll.Controls.Add(this.btnChooseLeftScrollSelectedColor);
            this.tpLeftScroll.Controls.Add(this.pnlLeftScrollSelectedColor);
            this.tpLeftScroll.Controls.Add(this.label15);
            this.tpLeftScroll.Controls.Add(this.label16);
            this.tpLeftScroll.Controls.Add(this.cbShowLeftScrollSummary);
            this.tpLeftScroll.Controls.Add(this.btnChooseLeftScrollForeColor);
            this.tpLeftScroll.Controls.Add(this.pnlLeftScrollForeColor);
            this.tpLeftScroll.Location = new System.Drawing.Point(0, 0);
            this.tpLeftScroll.Name = "tpLeftScroll";
            this.tpLeftScroll.Size = new System.Drawing.Size(240, 271);
            this.tpLeftScroll.Text = "Left Scroll";
            // 
            // txtLeftFontName
            // 
            this.txtLeftFontName.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.txtLeftFontName.Location = new System.Drawing.Point(95, 80);
            this.txtLeftFontName.Name = "txtLeftFontName";
            this.txtLeftFontName.Size = new System.Drawing.Size(133, 19);
            this.txtLeftFontName.TabIndex = 97;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(18, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.Text = "Font Family";
            // 
            // btnChooseLeftScrollSelectedColor
            // 
            this.btnChooseLeftScrollSelectedColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseLeftScrollSelectedColor.Location = new System.Drawing.Point(210, 46);
            this.btnChooseLeftScrollSelectedColor.Name = "btnChooseLeftScrollSelectedColor";
            this.btnChooseLeftScrollSelectedColor.Size = new System.Drawing.Size(18, 20);
            this.btnChooseLeftScrollSelectedColor.TabIndex = 91;
            this.btnChooseLeftScrollSelectedColor.Text = "...";
            this.btnChooseLeftScrollSelectedColor.Click += new System.EventHandler(this.btnChooseLeftScrollSelectedColor_Click);
            // 
            // pnlLeftScrollSelectedColor
            // 
            this.pnlLeftScrollSelectedColor.Location = new System.Drawing.Point(100, 44);
            this.pnlLeftScrollSelectedColor.Name = "pnlLeftScrollSelectedColor";
            this.pnlLeftScrollSelectedColor.Size = new System.Drawing.Size(104, 22);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(18, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 16);
            this.label15.Text = "Selected color";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(18, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 16);
            this.label16.Text = "Fore Color";
            // 
            // cbShowLeftScrollSummary
            // 
            this.cbShowLeftScrollSummary.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbShowLeftScrollSummary.Location = new System.Drawing.Point(18, 116);
            this.cbShowLeftScrollSummary.Name = "cbShowLeftScrollSummary";
            this.cbShowLeftScrollSummary.Size = new System.Drawing.Size(111, 17);
            this.cbShowLeftScrollSummary.TabIndex = 90;
            this.cbShowLeftScrollSummary.Text = "Show summary";
            this.cbShowLeftScrollSummary.CheckedChanged += new System.EventHandler(this.cbShowLeftScrollSummary_CheckStateChanged);
            // 
            // btnChooseLeftScrollForeColor
            // 
            this.btnChooseLeftScrollForeColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseLeftScrollForeColor.Location = new System.Drawing.Point(210, 5);
            this.btnChooseLeftScrollForeColor.Name = "btnChooseLeftScrollForeColor";
            this.btnChooseLeftScrollForeColor.Size = new System.Drawing.Size(18, 20);
            this.btnChooseLeftScrollForeColor.TabIndex = 89;
            this.btnChooseLeftScrollForeColor.Text = "...";
            this.btnChooseLeftScrollForeColor.Click += new System.EventHandler(this.btnChooseLeftScrollForeColor_Click);
            // 
            // pnlLeftScrollForeColor
            // 
            this.pnlLeftScrollForeColor.Location = new System.Drawing.Point(100, 6);
            this.pnlLeftScrollForeColor.Name = "pnlLeftScrollForeColor";
            this.pnlLeftScrollForeColor.Size = new System.Drawing.Size(104, 22);
            // 
            // tpRightScroll
            // 
            this.tpRightScroll.Controls.Add(this.txtRightFontName);
            this.tpRightScroll.Controls.Add(this.label14);
            this.tpRightScroll.Controls.Add(this.btnChooseRightScrollSelectedColor);
            this.tpRightScroll.Controls.Add(this.pnlRightScrollSelectedColor);
            this.tpRightScroll.Controls.Add(this.label7);
            this.tpRightScroll.Controls.Add(this.label8);
            this.tpRightScroll.Controls.Add(this.cbShowRightScrollSummary);
            this.tpRightScroll.Controls.Add(this.btnChooseRightScrollForeColor);
            this.tpRightScroll.Controls.Add(this.pnlRightScrollForeColor);
            this.tpRightScroll.Location = new System.Drawing.Point(0, 0);
            this.tpRightScroll.Name = "tpRightScroll";
            this.tpRightScroll.Size = new System.Drawing.Size(240, 271);
            this.tpRightScroll.Text = "Right Scroll";
            // 
            // txtRightFontName
            // 
            this.txtRightFontName.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.txtRightFontName.Location = new System.Drawing.Point(95, 80);
            this.txtRightFontName.Name = "txtRightFontName";
            this.txtRightFontName.Size = new System.Drawing.Size(133, 19);
            this.txtRightFontName.TabIndex = 104;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(18, 81);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 20);
            this.label14.Text = "Font Family";
            // 
            // btnChooseRightScrollSelectedColor
            // 
            this.btnChooseRightScrollSelectedColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseRightScrollSelectedColor.Location = new System.Drawing.Point(210, 46);
            this.btnChooseRightScrollSelectedColor.Name = "btnChooseRightScrollSelectedColor";
            this.btnChooseRightScrollSelectedColor.Size = new System.Drawing.Size(18, 20);
            this.btnChooseRightScrollSelectedColor.TabIndex = 98;
            this.btnChooseRightScrollSelectedColor.Text = "...";
            this.btnChooseRightScrollSelectedColor.Click += new System.EventHandler(this.btnChooseRightScrollSelectedColor_Click);
            // 
            // pnlRightScrollSelectedColor
            // 
            this.pnlRightScrollSelectedColor.Location = new System.Drawing.Point(100, 44);
            this.pnlRightScrollSelectedColor.Name = "pnlRightScrollSelectedColor";
            this.pnlRightScrollSelectedColor.Size = new System.Drawing.Size(104, 22);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(18, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.Text = "Selected color";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(18, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 16);
            this.label8.Text = "Fore Color";
            // 
            // cbShowRightScrollSummary
            // 
            this.cbShowRightScrollSummary.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbShowRightScrollSummary.Location = new System.Drawing.Point(18, 116);
            this.cbShowRightScrollSummary.Name = "cbShowRightScrollSummary";
            this.cbShowRightScrollSummary.Size = new System.Drawing.Size(111, 17);
            this.cbShowRightScrollSummary.TabIndex = 97;
            this.cbShowRightScrollSummary.Text = "Show summary";
            this.cbShowRightScrollSummary.CheckedChanged += new System.EventHandler(this.cbShowRightScrollSummary_CheckStateChanged);
            // 
            // btnChooseRightScrollForeColor
            // 
            this.btnChooseRightScrollForeColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseRightScrollForeColor.Location = new System.Drawing.Point(210, 5);
            this.btnChooseRightScrollForeColor.Name = "btnChooseRightScrollForeColor";
            this.btnChooseRightScrollForeColor.Size = new System.Drawing.Size(18, 20);
            this.btnChooseRightScrollForeColor.TabIndex = 96;
            this.btnChooseRightScrollForeColor.Text = "...";
            this.btnChooseRightScrollForeColor.Click += new System.EventHandler(this.btnChooseRightScrollForeColor_Click);
            // 
            // pnlRightScrollForeColor
            // 
            this.pnlRightScrollForeColor.Location = new System.Drawing.Point(100, 6);
            this.pnlRightScrollForeColor.Name = "pnlRightScrollForeColor";
            this.pnlRightScrollForeColor.Size = new System.Drawing.Size(104, 22);
            // 
            // tpOverlay
            // 
            this.tpOverlay.Controls.Add(this.pnlThemeSettings);
            this.tpOverlay.Location = new System.Drawing.Point(0, 0);
            this.tpOverlay.Name = "tpOverlay";
            this.tpOverlay.Size = new System.Drawing.Size(232, 268);
            this.tpOverlay.Text = "Overlay";
            // 
            // pnlThemeSettings
            // 
            this.pnlThemeSettings.BackColor = System.Drawing.Color.White;
            this.pnlThemeSettings.Controls.Add(this.pnlBackgroundOptions);
            this.pnlThemeSettings.Controls.Add(this.cbOverlayUseParentBackground);
            this.pnlThemeSettings.Controls.Add(this.label18);
            this.pnlThemeSettings.Controls.Add(this.txtOverlayFontName);
            this.pnlThemeSettings.Controls.Add(this.label17);
            this.pnlThemeSettings.Controls.Add(this.label10);
            this.pnlThemeSettings.Controls.Add(this.label13);
            this.pnlThemeSettings.Controls.Add(this.label11);
            this.pnlThemeSettings.Controls.Add(this.btnChooseOverlayBorderForeColor);
            this.pnlThemeSettings.Controls.Add(this.pnlOverlayBorderForeColor);
            this.pnlThemeSettings.Controls.Add(this.nudBorderWidth);
            this.pnlThemeSettings.Controls.Add(this.btnChooseOverlayForeColor);
            this.pnlThemeSettings.Controls.Add(this.pnlOverlayForeColor);
            this.pnlThemeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlThemeSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlThemeSettings.Name = "pnlThemeSettings";
            this.pnlThemeSettings.Size = new System.Drawing.Size(232, 268);
            // 
            // pnlBackgroundOptions
            // 
            this.pnlBackgroundOptions.Controls.Add(this.cbOverlayBackgroundImage);
            this.pnlBackgroundOptions.Controls.Add(this.btnChooseOverlayBackgroundImage);
            this.pnlBackgroundOptions.Controls.Add(this.txtOverlayBackgroundImagePath);
            this.pnlBackgroundOptions.Controls.Add(this.label20);
            this.pnlBackgroundOptions.Controls.Add(this.cbOverlayBackColor);
            this.pnlBackgroundOptions.Controls.Add(this.label19);
            this.pnlBackgroundOptions.Controls.Add(this.btnChooseOverlayBackColor);
            this.pnlBackgroundOptions.Controls.Add(this.pnlOverlayBackcolor);
            this.pnlBackgroundOptions.Enabled = false;
            this.pnlBackgroundOptions.Location = new System.Drawing.Point(3, 184);
            this.pnlBackgroundOptions.Name = "pnlBackgroundOptions";
            this.pnlBackgroundOptions.Size = new System.Drawing.Size(234, 84);
            // 
            // cbOverlayBackgroundImage
            // 
            this.cbOverlayBackgroundImage.Location = new System.Drawing.Point(73, 48);
            this.cbOverlayBackgroundImage.Name = "cbOverlayBackgroundImage";
            this.cbOverlayBackgroundImage.Size = new System.Drawing.Size(20, 20);
            this.cbOverlayBackgroundImage.TabIndex = 44;
            this.cbOverlayBackgroundImage.CheckedChanged += new System.EventHandler(this.cbOverlayBackgroundImage_CheckStateChanged);
            // 
            // btnChooseOverlayBackgroundImage
            // 
            this.btnChooseOverlayBackgroundImage.Enabled = false;
            this.btnChooseOverlayBackgroundImage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseOverlayBackgroundImage.Location = new System.Drawing.Point(209, 45);
            this.btnChooseOverlayBackgroundImage.Name = "btnChooseOverlayBackgroundImage";
            this.btnChooseOverlayBackgroundImage.Size = new System.Drawing.Size(18, 20);
            this.btnChooseOverlayBackgroundImage.TabIndex = 42;
            this.btnChooseOverlayBackgroundImage.Text = "...";
            this.btnChooseOverlayBackgroundImage.Click += new System.EventHandler(this.btnChooseOverlayBackgroundImage_Click);
            // 
            // txtOverlayBackgroundImagePath
            // 
            this.txtOverlayBackgroundImagePath.Enabled = false;
            this.txtOverlayBackgroundImagePath.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.txtOverlayBackgroundImagePath.Location = new System.Drawing.Point(98, 46);
            this.txtOverlayBackgroundImagePath.Name = "txtOverlayBackgroundImagePath";
            this.txtOverlayBackgroundImagePath.Size = new System.Drawing.Size(104, 19);
            this.txtOverlayBackgroundImagePath.TabIndex = 41;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(4, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 20);
            this.label20.Text = "Background";
            // 
            // cbOverlayBackColor
            // 
            this.cbOverlayBackColor.Checked = true;
            this.cbOverlayBackColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOverlayBackColor.Location = new System.Drawing.Point(73, 4);
            this.cbOverlayBackColor.Name = "cbOverlayBackColor";
            this.cbOverlayBackColor.Size = new System.Drawing.Size(20, 20);
            this.cbOverlayBackColor.TabIndex = 39;
            this.cbOverlayBackColor.CheckedChanged += new System.EventHandler(this.cbOverlayBackColor_CheckStateChanged);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(3, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 18);
            this.label19.Text = "Back Color";
            // 
            // btnChooseOverlayBackColor
            // 
            this.btnChooseOverlayBackColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseOverlayBackColor.Location = new System.Drawing.Point(209, 3);
            this.btnChooseOverlayBackColor.Name = "btnChooseOverlayBackColor";
            this.btnChooseOverlayBackColor.Size = new System.Drawing.Size(18, 20);
            this.btnChooseOverlayBackColor.TabIndex = 37;
            this.btnChooseOverlayBackColor.Text = "...";
            this.btnChooseOverlayBackColor.Click += new System.EventHandler(this.btnChooseOverlayBackColor_Click);
            // 
            // pnlOverlayBackcolor
            // 
            this.pnlOverlayBackcolor.Location = new System.Drawing.Point(98, 3);
            this.pnlOverlayBackcolor.Name = "pnlOverlayBackcolor";
            this.pnlOverlayBackcolor.Size = new System.Drawing.Size(104, 22);
            // 
            // cbOverlayUseParentBackground
            // 
            this.cbOverlayUseParentBackground.Checked = true;
            this.cbOverlayUseParentBackground.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOverlayUseParentBackground.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbOverlayUseParentBackground.Location = new System.Drawing.Point(81, 149);
            this.cbOverlayUseParentBackground.Name = "cbOverlayUseParentBackground";
            this.cbOverlayUseParentBackground.Size = new System.Drawing.Size(152, 20);
            this.cbOverlayUseParentBackground.TabIndex = 53;
            this.cbOverlayUseParentBackground.Text = "Use parent background";
            this.cbOverlayUseParentBackground.CheckedChanged += new System.EventHandler(this.cbOverlayUseParentBackground_CheckStateChanged);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(6, 149);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 20);
            this.label18.Text = "Background";
            // 
            // txtOverlayFontName
            // 
            this.txtOverlayFontName.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.txtOverlayFontName.Location = new System.Drawing.Point(84, 118);
            this.txtOverlayFontName.Name = "txtOverlayFontName";
            this.txtOverlayFontName.Size = new System.Drawing.Size(129, 19);
            this.txtOverlayFontName.TabIndex = 44;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(6, 118);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 20);
            this.label17.Text = "Font Family";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(6, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 18);
            this.label10.Text = "Fore color";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(6, 87);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.Text = "Border Width";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(6, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.Text = "Border Color";
            // 
            // btnChooseOverlayBorderForeColor
            // 
            this.btnChooseOverlayBorderForeColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseOverlayBorderForeColor.Location = new System.Drawing.Point(195, 54);
            this.btnChooseOverlayBorderForeColor.Name = "btnChooseOverlayBorderForeColor";
            this.btnChooseOverlayBorderForeColor.Size = new System.Drawing.Size(18, 20);
            this.btnChooseOverlayBorderForeColor.TabIndex = 40;
            this.btnChooseOverlayBorderForeColor.Text = "...";
            this.btnChooseOverlayBorderForeColor.Click += new System.EventHandler(this.btnChooseOverlayBorderForeColor_Click);
            // 
            // pnlOverlayBorderForeColor
            // 
            this.pnlOverlayBorderForeColor.Location = new System.Drawing.Point(84, 52);
            this.pnlOverlayBorderForeColor.Name = "pnlOverlayBorderForeColor";
            this.pnlOverlayBorderForeColor.Size = new System.Drawing.Size(104, 22);
            // 
            // nudBorderWidth
            // 
            this.nudBorderWidth.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.nudBorderWidth.Location = new System.Drawing.Point(84, 87);
            this.nudBorderWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBorderWidth.Name = "nudBorderWidth";
            this.nudBorderWidth.Size = new System.Drawing.Size(129, 20);
            this.nudBorderWidth.TabIndex = 37;
            this.nudBorderWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnChooseOverlayForeColor
            // 
            this.btnChooseOverlayForeColor.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnChooseOverlayForeColor.Location = new System.Drawing.Point(195, 9);
            this.btnChooseOverlayForeColor.Name = "btnChooseOverlayForeColor";
            this.btnChooseOverlayForeColor.Size = new System.Drawing.Size(18, 20);
            this.btnChooseOverlayForeColor.TabIndex = 34;
            this.btnChooseOverlayForeColor.Text = "...";
            this.btnChooseOverlayForeColor.Click += new System.EventHandler(this.btnChooseOverlayForeColor_Click);
            // 
            // pnlOverlayForeColor
            // 
            this.pnlOverlayForeColor.Location = new System.Drawing.Point(84, 9);
            this.pnlOverlayForeColor.Name = "pnlOverlayForeColor";
            this.pnlOverlayForeColor.Size = new System.Drawing.Size(104, 22);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(221, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(16, 16);
            this.btnClose.TabIndex = 6;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SettingsDialogTabbed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = false;
            this.Name = "SettingsDialogTabbed";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Settings";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SettingsDialogTabbed_Load);
            this.tcSettings.ResumeLayout(false);
            this.tpAddCity.ResumeLayout(false);
            this.tpDeleteCity.ResumeLayout(false);
            this.tpTheme.ResumeLayout(false);
            this.tpLeftScroll.ResumeLayout(false);
            this.tpRightScroll.ResumeLayout(false);
            this.tpOverlay.ResumeLayout(false);
            this.pnlThemeSettings.ResumeLayout(false);
            this.pnlBackgroundOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            var control = m_Parent as Controls.IControlBackground;
            if (control.BackgroundImage != null)
            {
                e.Graphics.DrawImage(control.BackgroundImage, 0, 0);
            }
            else
            {
                e.Graphics.Clear(m_Parent.BackColor);
            }

            base.OnPaint(e);
        }
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            return;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            if (this.Controls != null && this.Controls.Count != 0)
            {
                foreach (System.Windows.Forms.Control i in new System.Collections.ArrayList(this.Controls))
                {
                    i.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Declarations


        protected System.Windows.Forms.Form m_Parent;

        #endregion
        #region "Properties"

        public System.Drawing.Image BackgroundImage
        {
            get
            {
                var parent = m_Parent as Controls.IControlBackground;
                return parent.BackgroundImage;
            }
        }

        public System.Drawing.Image BrighterBackgroundImage
        {
            get
            {
                var parent = m_Parent as Controls.IControlBackground;
                return parent.BrighterBackgroundImage;
            }
        }
        public System.Drawing.Image DarkerBackgroundImage
        {
            get
            {
                var parent = m_Parent as Controls.IControlBackground;
                return parent.DarkerBackgroundImage;
            }
        }
        #endregion

        #region "Constructors"
        public SettingsDialogTabbed(System.Windows.Forms.Form parent)
        {
            this.InitializeComponent();
            this.m_Parent = parent;
            this.Font = parent.Font;
            this.ForeColor = parent.ForeColor;
            this.BackColor = parent.BackColor;

            this.btnClose.Image = BravaTec.Controls.AlphaPng.AlphaImage.CreateFromFile(Helper.executablePath + @"/gfx/exit.png");
            this.btnDeleteCity.Image = BravaTec.Controls.AlphaPng.AlphaImage.CreateFromFile(Helper.executablePath + @"gfx/delete.png");
            this.btnSearch.Image = BravaTec.Controls.AlphaPng.AlphaImage.CreateFromFile(Helper.executablePath + @"gfx/search.png");
            this.btnAddSelectedCityToWeatherLocation.Image = BravaTec.Controls.AlphaPng.AlphaImage.CreateFromFile(Helper.executablePath + @"gfx/add.png");

            this.btnSearch.Focus();

            this.cities=new System.Collections.Generic.List<Location>();
        }
        #endregion

        #region Methods

        private void LoadCities()
        {
            this.lbCities.Items.Clear();
            Helper.configuration.Cities.ForEach((city) =>
                                                    {
                                                        if (city.Code != "City1")
                                                        {
                                                            this.lbCities.Items.Add(city.City);
                                                        }
                                                    });
        }

        void btnSearch_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            var text = this.txtSearch.Text.Trim().ToLower();
            this.txtSearch.Text = "searching...";
            this.lbResults.Focus();
            this.lbResults.Items.Clear();
            this.cities.Clear();

            Helper.SearchCity(text,this.lbResults,ref cities);

            this.txtSearch.Text = string.Empty;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

       
        void btnAddSelectedCityToWeatherLocation_Click(object sender, System.EventArgs e)
        {
            if (this.lbResults.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("Select a city!");
                return;
            }

            var selectedcity= this.cities[this.lbResults.SelectedIndex];
            selectedcity.City = selectedcity.City.Split(',')[0];
            Config.AddNewCity(selectedcity);

            var oldcode=Helper.configuration.LocationCode;
            Helper.configuration.LocationCode = selectedcity.Code;
            WeatherProvider.LoadWeather(false);
            if (Helper.configuration.Cities[0].Code == "City1")
            {
                Helper.configuration.LocationCode = oldcode;
                WeatherProvider.LoadWeather(false);
            }

            this.cities.Clear();
            this.lbResults.Items.Clear();
        }

        void txtSearch_GotFocus(object sender, System.EventArgs e)
        {
            this.inputPanel.Enabled = true;
        }

        void txtSearch_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel.Enabled = false;
        }

        void btnClose_Click(object sender, System.EventArgs e)
        {

            if (Helper.configuration.Cities[0].Code == "City1")
            {
                System.Windows.Forms.MessageBox.Show("Add least one city should be added!");
                this.tcSettings.SelectedIndex = 0;
                return;
            }
            var dr = System.Windows.Forms.MessageBox.Show("Are you sure you want to save these settings?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                Helper.configuration.Icons = this.cbIcons.SelectedItem.ToString();
                Helper.configuration.BackgroundImage = this.txtBackgroundPath.Text;
                Helper.configuration.IsMetric = cbIsMetric.Checked;
                Helper.configuration.LeftScroll.ShowSummary = this.cbShowLeftScrollSummary.Checked;
                Helper.configuration.RightScroll.ShowSummary = this.cbShowRightScrollSummary.Checked;
                Helper.configuration.Overlay.BorderWidth = (int)nudBorderWidth.Value;
                Helper.configuration.ShadowEffect = cbShadowEffect.Checked;
                Helper.configuration.FontName = this.txtMainFontName.Text.Trim().ToLower();
                Helper.configuration.LeftScroll.FontName = this.txtLeftFontName.Text.Trim().ToLower();
                Helper.configuration.RightScroll.FontName = this.txtRightFontName.Text.Trim().ToLower();
                Helper.configuration.Overlay.FontName = this.txtOverlayFontName.Text.Trim().ToLower();
                Helper.configuration.Overlay.Background =  (pnlBackgroundOptions.Enabled&& cbOverlayBackgroundImage.Checked && !cbOverlayUseParentBackground.Checked) ? this.txtOverlayBackgroundImagePath.Text : string.Empty;
                Helper.configuration.Overlay.UseParentBackground = cbOverlayUseParentBackground.Checked;
                Helper.configuration.Overlay.UseBackColor = (pnlBackgroundOptions.Enabled && !cbOverlayBackgroundImage.Checked && !cbOverlayUseParentBackground.Checked);
                Config.Serialize();
            }
            

            this.Close();

        }

        void LoadStoreIconDirectory()
        {
            string[] dirs = System.IO.Directory.GetDirectories(Helper.executablePath + @"icons");
            System.Array.Sort<string>(dirs);
            // for the directories found in the search folder, pull out their names and put them into the icon list
            for (int i = 0; i < dirs.Length; i++)
            {
                string key = System.IO.Path.GetFileName(dirs[i]);
                this.cbIcons.Items.Add(key);
            }
        }

        void SettingsDialogTabbed_Load(object sender, System.EventArgs e)
        {
            this.LoadStoreIconDirectory();
            this.LoadCurrentSettings();
            this.LoadCurrentValues();
            this.LoadCities();
        }

        void cbShadowEffect_CheckStateChanged(object sender, System.EventArgs e)
        {
            this.btnChooseShadowColor.Enabled = cbShadowEffect.Checked;
            Helper.configuration.ShadowEffect = cbShadowEffect.Checked;
        }

        void btnChooseBackground_Click(object sender, System.EventArgs e)
        {
            using (var ofd = new Controls.MGOpenFileDialog())
            {
                ofd.Filter = "*.jpg";
                var result = ofd.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtBackgroundPath.Text = ofd.FileName;
                    
                }
            }
        }

        void btnChooseForeColor_Click(object sender, System.EventArgs e)
        {
            using(var cd=new ColorDialog(this.m_Parent,Config.ConvertArrayToColor( Helper.configuration.WeatherForeColor),ColorDialog.Controls.MainWeatherForeColor))
            {
               
                cd.ShowDialog();
            }
            this.LoadCurrentSettings();
           
        }

        void btnChooseShadowColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.ShadowColor), ColorDialog.Controls.ShadowColor))
            {
                cd.ShowDialog();
            }
            this.LoadCurrentSettings();

        }

        void btnChooseLeftScrollForeColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.LeftScroll.ForeColor), ColorDialog.Controls.LeftScrollForeColor))
            {

                cd.ShowDialog();
            }
            this.LoadCurrentSettings();
        }

        void btnChooseLeftScrollSelectedColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.LeftScroll.SelectedColor), ColorDialog.Controls.LeftScrollSelectedColor))
            {

                cd.ShowDialog();
            }
            this.LoadCurrentSettings();
        }

        void btnChooseRightScrollForeColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.RightScroll.ForeColor), ColorDialog.Controls.RightScrollForeColor))
            {

                cd.ShowDialog();
            }
            this.LoadCurrentSettings();
        }
        void btnChooseRightScrollSelectedColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.RightScroll.SelectedColor), ColorDialog.Controls.RightScrollSelectedColor))
            {

                cd.ShowDialog();
            }
            this.LoadCurrentSettings();
        }
        void btnChooseOverlayForeColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.Overlay.ForeColor), ColorDialog.Controls.OverlayForeColor))
            {

                cd.ShowDialog();
            }
            this.LoadCurrentSettings();
        }
        void btnChooseOverlayBorderForeColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.Overlay.BorderColor), ColorDialog.Controls.OverlayBorderColor))
            {

                cd.ShowDialog();
            }
            this.LoadCurrentSettings();
        }

        private void LoadCurrentSettings()
        {
            this.pnlOverlayBorderForeColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.BorderColor);
            this.pnlForeColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.WeatherForeColor);
            this.pnlLeftScrollForeColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.LeftScroll.ForeColor);
            this.pnlLeftScrollSelectedColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.LeftScroll.SelectedColor);
            this.pnlOverlayForeColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.ForeColor);
            this.pnlRightScrollForeColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.RightScroll.ForeColor);
            this.pnlRightScrollSelectedColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.RightScroll.SelectedColor);
            this.pnlShadowColor.BackColor = Config.ConvertArrayToColor(Helper.configuration.ShadowColor);
            this.pnlOverlayBackcolor.BackColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.BackColor);
        }

        /// <summary>
        /// Loaded once, at Load: a colour pick reloads only the colour panels above, so what is
        /// typed or chosen here stays until the close handler saves it.
        /// </summary>
        private void LoadCurrentValues()
        {
            this.txtBackgroundPath.Text =Helper.configuration.BackgroundImage;
            this.cbIsMetric.Checked = Helper.configuration.IsMetric;
            this.cbIcons.SelectedItem = Helper.configuration.Icons;
            this.cbShowLeftScrollSummary.Checked = Helper.configuration.LeftScroll.ShowSummary;
            this.cbShowRightScrollSummary.Checked = Helper.configuration.RightScroll.ShowSummary;
            this.cbShadowEffect.Checked = Helper.configuration.ShadowEffect;
            this.txtMainFontName.Text = Helper.configuration.FontName;
            this.txtLeftFontName.Text = Helper.configuration.LeftScroll.FontName;
            this.txtRightFontName.Text = Helper.configuration.RightScroll.FontName;
            this.txtOverlayFontName.Text = Helper.configuration.Overlay.FontName;
            this.nudBorderWidth.Value = Helper.configuration.Overlay.BorderWidth;
            this.cbOverlayUseParentBackground.Checked = Helper.configuration.Overlay.UseParentBackground;
            this.txtOverlayBackgroundImagePath.Text = Helper.configuration.Overlay.Background;
            this.cbOverlayBackgroundImage.Checked = !string.IsNullOrEmpty(Helper.configuration.Overlay.Background);
        }

        void btnDeleteCity_Click(object sender, System.EventArgs e)
        {
            if (this.lbCities.SelectedItem == null)
            {
                return;
            }
            var index=Helper.configuration.Cities.FindIndex((city) => { return city.City == this.lbCities.SelectedItem.ToString();});
            Helper.configuration.Cities.RemoveAt(index);
            Helper.configuration.Cities.Add(new Location(){Code="City1",City="City1"});
            this.lbCities.Items.Clear();
            this.LoadCities();
        }

        void cbShowLeftScrollSummary_CheckStateChanged(object sender, System.EventArgs e)
        {
            Helper.configuration.LeftScroll.ShowSummary = this.cbShowLeftScrollSummary.Checked;
        }

        void cbShowRightScrollSummary_CheckStateChanged(object sender, System.EventArgs e)
        {
            Helper.configuration.RightScroll.ShowSummary = this.cbShowRightScrollSummary.Checked;
        }

        void tcSettings_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tcSettings.SelectedIndex == 1)
            {
                this.lbCities.Focus();
                this.LoadCities();
                this.lbCities.SelectedIndex = this.lbCities.Items.Count > 0 ? 0 : -1;
            }
        }

        void cbOverlayUseParentBackground_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (cbOverlayUseParentBackground.Checked)
            {
                 this.pnlBackgroundOptions.Enabled = false;
                 Helper.configuration.Overlay.UseParentBackground = true;
            }
            else
            {
                this.pnlBackgroundOptions.Enabled = true;
                Helper.configuration.Overlay.UseParentBackground = false;
            }
        }

        void btnChooseOverlayBackColor_Click(object sender, System.EventArgs e)
        {
            using (var cd = new ColorDialog(this.m_Parent, Config.ConvertArrayToColor(Helper.configuration.Overlay.BackColor), ColorDialog.Controls.OverlayBackColor))
            {

                cd.ShowDialog();
            }
            this.LoadCurrentSettings();

        }

        void cbOverlayBackColor_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (cbOverlayBackColor.Checked)
            {
                this.cbOverlayBackgroundImage.Checked = false;
                this.btnChooseOverlayBackColor.Enabled = true;
                this.btnChooseOverlayBackgroundImage.Enabled = false;
            }
            else
            {
                this.cbOverlayBackgroundImage.Checked = true;
            }
        }

        void cbOverlayBackgroundImage_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (cbOverlayBackgroundImage.Checked)
            {
                this.cbOverlayBackColor.Checked = false;
                this.btnChooseOverlayBackColor.Enabled = false;
                this.btnChooseOverlayBackgroundImage.Enabled = true;
            }
            else
            {
                this.cbOverlayBackColor.Checked = true;
            }
        }

        void btnChooseOverlayBackgroundImage_Click(object sender, System.EventArgs e)
        {
            using (var ofd = new Controls.MGOpenFileDialog())
            {
                ofd.Filter = "*.jpg";
                var result = ofd.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtOverlayBackgroundImagePath.Text = ofd.FileName;
                }
            }
        }

        


        #endregion
    }
}
