/*
 * Shows a full-screen weather view with either the current conditions or one forecast day, chosen
 * on a left letter scroller of days, for one of ten configured cities chosen on a right scroller.
 * The constructor reads the configuration and builds the labels, the overlay and both scrollers.
 * Load fetches the weather, and LoadData then fills the labels and sets the icon and wind-arrow
 * path fields. Invalidate then lets OnPaint draw the background and those icons. Scrolling, menu
 * items and drag gestures all funnel back into LoadData or UpdateData. ExitApplication sets
 * isClosing, so the next paint plays a sliding close animation and ends the application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Linq;
using BravaTec.Controls;
using BravaTec.Controls.MGAlphaBitmap;
using System.Xml.Linq;

namespace BravaTec
{
	/// <summary>
	/// Serves as IControlBackground by handing out the same bitmap OnPaint draws. The brighter and
	/// darker variants are always null.
	/// </summary>
	public class MainForm : Form, BravaTec.Controls.IControlBackground
	{
		#region Designer Codes
		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem miUpdate;
		private BravaTec.Controls.TransparentLabel lblTemperature;
		private BravaTec.Controls.TransparentLabel lblDay;
		private BravaTec.Controls.TransparentLabel lblCity;
		private BravaTec.Controls.TransparentLabel lblFeelsLike;
		private BravaTec.Controls.TransparentLabel lblCondition;
		private MenuItem miSettings;
		private MenuItem miRefresh;
		private BravaTec.Controls.TransparentLabel lblFeelsText;
		private MenuItem miAbout;
		private TransparentLabel lblWindSpeed;
		private TransparentLabel lblWindDirection;
		private TransparentLabel lblCurrentHigh;
		private TransparentLabel lblCurrentLow;
		private TransparentLabel lblCurrentHighReal;
		private TransparentLabel lblCurrentLowReal;
		private MenuItem miSatellite;
		private TransparentLabel lblHumidity;
		private TransparentLabel lblTodayText;
		private TransparentLabel lblTonightText;
		private TransparentLabel lblSunset;
		private TransparentLabel lblSunrise;
        private TransparentLabel lblForecastSunsetSunrise;
        private TransparentLabel lblForecastNightText;
        private TransparentLabel lblForecastNightWindDirection;
        private TransparentLabel lblForecastNightWindSpeed;
        private TransparentLabel lblForecastLowReal;
        private TransparentLabel lblForecastNightCondition;
        private TransparentLabel lblForecastLowTemperature;
        private TransparentLabel lblForecastDayText;
        private TransparentLabel lblForecastDayWindDirection;
        private TransparentLabel lblForecastDayWindSpeed;
        private TransparentLabel lblForecastHighReal;
        private TransparentLabel lblForecastDayCondition;
        private TransparentLabel lblForecastHighTemperature;
        private MGLetterScroll scrollDays;
        private MGLetterScroll scrollCities;
        private TransparentLabel overlayIndexShow;

        /// <summary>
        /// Disposes the component container on an explicit dispose, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-item context menu and two label groups on a 240x320 client area. The
        /// forecast labels start hidden and the current-condition labels visible. Their placeholder
        /// texts are replaced by LoadData, and their fonts and colours by LoadForeColor. The
        /// scrollers and the overlay are not created here; the constructor adds them after this
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.miUpdate = new System.Windows.Forms.MenuItem();
            this.miSatellite = new System.Windows.Forms.MenuItem();
            this.miSettings = new System.Windows.Forms.MenuItem();
            this.miRefresh = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.lblForecastSunsetSunrise = new BravaTec.Controls.TransparentLabel();
            this.lblForecastNightText = new BravaTec.Controls.TransparentLabel();
            this.lblForecastNightWindDirection = new BravaTec.Controls.TransparentLabel();
            this.lblForecastNightWindSpeed = new BravaTec.Controls.TransparentLabel();
            this.lblForecastLowReal = new BravaTec.Controls.TransparentLabel();
            this.lblForecastNightCondition = new BravaTec.Controls.TransparentLabel();
            this.lblForecastLowTemperature = new BravaTec.Controls.TransparentLabel();
            this.lblForecastDayText = new BravaTec.Controls.TransparentLabel();
            this.lblForecastDayWindDirection = new BravaTec.Controls.TransparentLabel();
            this.lblForecastDayWindSpeed = new BravaTec.Controls.TransparentLabel();
            this.lblForecastHighReal = new BravaTec.Controls.TransparentLabel();
            this.lblForecastDayCondition = new BravaTec.Controls.TransparentLabel();
            this.lblForecastHighTemperature = new BravaTec.Controls.TransparentLabel();
            this.lblSunrise = new BravaTec.Controls.TransparentLabel();
            this.lblSunset = new BravaTec.Controls.TransparentLabel();
            this.lblTonightText = new BravaTec.Controls.TransparentLabel();
            this.lblTodayText = new BravaTec.Controls.TransparentLabel();
            this.lblHumidity = new BravaTec.Controls.TransparentLabel();
            this.lblCurrentLowReal = new BravaTec.Controls.TransparentLabel();
            this.lblCurrentHighReal = new BravaTec.Controls.TransparentLabel();
            this.lblCurrentLow = new BravaTec.Controls.TransparentLabel();
            this.lblCurrentHigh = new BravaTec.Controls.TransparentLabel();
            this.lblWindDirection = new BravaTec.Controls.TransparentLabel();
            this.lblWindSpeed = new BravaTec.Controls.TransparentLabel();
            this.lblFeelsText = new BravaTec.Controls.TransparentLabel();
            this.lblCondition = new BravaTec.Controls.TransparentLabel();
            this.lblFeelsLike = new BravaTec.Controls.TransparentLabel();
            this.lblCity = new BravaTec.Controls.TransparentLabel();
            this.lblDay = new BravaTec.Controls.TransparentLabel();
            this.lblTemperature = new BravaTec.Controls.TransparentLabel();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.Add(this.miUpdate);
            this.contextMenu.MenuItems.Add(this.miSatellite);
            this.contextMenu.MenuItems.Add(this.miSettings);
            this.contextMenu.MenuItems.Add(this.miRefresh);
            this.contextMenu.MenuItems.Add(this.miAbout);
            // 
            // miUpdate
            // 
            this.miUpdate.Text = "Update";
            this.miUpdate.Click += new System.EventHandler(this.miUpdate_Click);
            // 
            // miSatellite
            // 
            this.miSatellite.Text = "Satellite";
            this.miSatellite.Click += new System.EventHandler(this.miSatellite_Click);
            // 
            // miSettings
            // 
            this.miSettings.Text = "Settings";
            this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
            // 
            // miRefresh
            // 
            this.miRefresh.Text = "Refresh";
            this.miRefresh.Click += new System.EventHandler(this.miRefresh_Click);
            // 
            // miAbout
            // 
            this.miAbout.Text = "About";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // lblForecastSunsetSunrise
            // 
            this.lblForecastSunsetSunrise.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblForecastSunsetSunrise.ForeColor = System.Drawing.Color.Red;
            this.lblForecastSunsetSunrise.Location = new System.Drawing.Point(14, 305);
            this.lblForecastSunsetSunrise.Name = "lblForecastSunsetSunrise";
            this.lblForecastSunsetSunrise.Size = new System.Drawing.Size(212, 15);
            this.lblForecastSunsetSunrise.TabIndex = 115;
            this.lblForecastSunsetSunrise.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastSunsetSunrise.Visible = false;
            // 
            // lblForecastNightText
            // 
            this.lblForecastNightText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastNightText.ForeColor = System.Drawing.Color.Red;
            this.lblForecastNightText.Location = new System.Drawing.Point(14, 170);
            this.lblForecastNightText.Name = "lblForecastNightText";
            this.lblForecastNightText.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastNightText.ShadowEffect = false;
            this.lblForecastNightText.Size = new System.Drawing.Size(212, 15);
            this.lblForecastNightText.TabIndex = 114;
            this.lblForecastNightText.Text = "Night";
            this.lblForecastNightText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastNightText.Transparent = false;
            this.lblForecastNightText.Visible = false;
            // 
            // lblForecastNightWindDirection
            // 
            this.lblForecastNightWindDirection.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastNightWindDirection.ForeColor = System.Drawing.Color.Red;
            this.lblForecastNightWindDirection.Location = new System.Drawing.Point(14, 265);
            this.lblForecastNightWindDirection.Name = "lblForecastNightWindDirection";
            this.lblForecastNightWindDirection.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastNightWindDirection.ShadowEffect = false;
            this.lblForecastNightWindDirection.Size = new System.Drawing.Size(60, 20);
            this.lblForecastNightWindDirection.TabIndex = 113;
            this.lblForecastNightWindDirection.Text = "enyukseksicaklik_hissedilen_aciklama";
            this.lblForecastNightWindDirection.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastNightWindDirection.Transparent = false;
            this.lblForecastNightWindDirection.Visible = false;
            // 
            // lblForecastNightWindSpeed
            // 
            this.lblForecastNightWindSpeed.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastNightWindSpeed.ForeColor = System.Drawing.Color.Red;
            this.lblForecastNightWindSpeed.Location = new System.Drawing.Point(14, 243);
            this.lblForecastNightWindSpeed.Name = "lblForecastNightWindSpeed";
            this.lblForecastNightWindSpeed.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastNightWindSpeed.ShadowEffect = false;
            this.lblForecastNightWindSpeed.Size = new System.Drawing.Size(60, 20);
            this.lblForecastNightWindSpeed.TabIndex = 112;
            this.lblForecastNightWindSpeed.Text = "enyukseksicaklik_hissedilen_aciklama";
            this.lblForecastNightWindSpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastNightWindSpeed.Transparent = false;
            this.lblForecastNightWindSpeed.Visible = false;
            // 
            // lblForecastLowReal
            // 
            this.lblForecastLowReal.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastLowReal.ForeColor = System.Drawing.Color.Red;
            this.lblForecastLowReal.Location = new System.Drawing.Point(14, 218);
            this.lblForecastLowReal.Name = "lblForecastLowReal";
            this.lblForecastLowReal.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastLowReal.ShadowEffect = false;
            this.lblForecastLowReal.Size = new System.Drawing.Size(106, 24);
            this.lblForecastLowReal.TabIndex = 111;
            this.lblForecastLowReal.Text = "enyukseksicaklik_hissedilen_aciklama";
            this.lblForecastLowReal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastLowReal.Transparent = false;
            this.lblForecastLowReal.Visible = false;
            // 
            // lblForecastNightCondition
            // 
            this.lblForecastNightCondition.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastNightCondition.ForeColor = System.Drawing.Color.Red;
            this.lblForecastNightCondition.Location = new System.Drawing.Point(14, 287);
            this.lblForecastNightCondition.Name = "lblForecastNightCondition";
            this.lblForecastNightCondition.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastNightCondition.ShadowEffect = false;
            this.lblForecastNightCondition.Size = new System.Drawing.Size(212, 20);
            this.lblForecastNightCondition.TabIndex = 110;
            this.lblForecastNightCondition.Text = "sicaklik_hissedilen_aciklama";
            this.lblForecastNightCondition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastNightCondition.Transparent = false;
            this.lblForecastNightCondition.Visible = false;
            // 
            // lblForecastLowTemperature
            // 
            this.lblForecastLowTemperature.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
            this.lblForecastLowTemperature.ForeColor = System.Drawing.Color.Red;
            this.lblForecastLowTemperature.Location = new System.Drawing.Point(14, 186);
            this.lblForecastLowTemperature.Name = "lblForecastLowTemperature";
            this.lblForecastLowTemperature.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastLowTemperature.ShadowEffect = false;
            this.lblForecastLowTemperature.Size = new System.Drawing.Size(106, 32);
            this.lblForecastLowTemperature.TabIndex = 109;
            this.lblForecastLowTemperature.Text = "gunduz_enyukseksicaklik";
            this.lblForecastLowTemperature.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastLowTemperature.Transparent = false;
            this.lblForecastLowTemperature.Visible = false;
            // 
            // lblForecastDayText
            // 
            this.lblForecastDayText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastDayText.ForeColor = System.Drawing.Color.Red;
            this.lblForecastDayText.Location = new System.Drawing.Point(14, 32);
            this.lblForecastDayText.Name = "lblForecastDayText";
            this.lblForecastDayText.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastDayText.ShadowEffect = false;
            this.lblForecastDayText.Size = new System.Drawing.Size(212, 15);
            this.lblForecastDayText.TabIndex = 108;
            this.lblForecastDayText.Text = "Day";
            this.lblForecastDayText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastDayText.Transparent = false;
            this.lblForecastDayText.Visible = false;
            // 
            // lblForecastDayWindDirection
            // 
            this.lblForecastDayWindDirection.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastDayWindDirection.ForeColor = System.Drawing.Color.Red;
            this.lblForecastDayWindDirection.Location = new System.Drawing.Point(166, 127);
            this.lblForecastDayWindDirection.Name = "lblForecastDayWindDirection";
            this.lblForecastDayWindDirection.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastDayWindDirection.ShadowEffect = false;
            this.lblForecastDayWindDirection.Size = new System.Drawing.Size(60, 20);
            this.lblForecastDayWindDirection.TabIndex = 107;
            this.lblForecastDayWindDirection.Text = "enyukseksicaklik_hissedilen_aciklama";
            this.lblForecastDayWindDirection.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastDayWindDirection.Transparent = false;
            this.lblForecastDayWindDirection.Visible = false;
            // 
            // lblForecastDayWindSpeed
            // 
            this.lblForecastDayWindSpeed.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastDayWindSpeed.ForeColor = System.Drawing.Color.Red;
            this.lblForecastDayWindSpeed.Location = new System.Drawing.Point(166, 105);
            this.lblForecastDayWindSpeed.Name = "lblForecastDayWindSpeed";
            this.lblForecastDayWindSpeed.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastDayWindSpeed.ShadowEffect = false;
            this.lblForecastDayWindSpeed.Size = new System.Drawing.Size(60, 20);
            this.lblForecastDayWindSpeed.TabIndex = 106;
            this.lblForecastDayWindSpeed.Text = "enyukseksicaklik_hissedilen_aciklama";
            this.lblForecastDayWindSpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastDayWindSpeed.Transparent = false;
            this.lblForecastDayWindSpeed.Visible = false;
            // 
            // lblForecastHighReal
            // 
            this.lblForecastHighReal.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastHighReal.ForeColor = System.Drawing.Color.Red;
            this.lblForecastHighReal.Location = new System.Drawing.Point(120, 80);
            this.lblForecastHighReal.Name = "lblForecastHighReal";
            this.lblForecastHighReal.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastHighReal.ShadowEffect = false;
            this.lblForecastHighReal.Size = new System.Drawing.Size(106, 24);
            this.lblForecastHighReal.TabIndex = 105;
            this.lblForecastHighReal.Text = "enyukseksicaklik_hissedilen_aciklama";
            this.lblForecastHighReal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastHighReal.Transparent = false;
            this.lblForecastHighReal.Visible = false;
            // 
            // lblForecastDayCondition
            // 
            this.lblForecastDayCondition.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblForecastDayCondition.ForeColor = System.Drawing.Color.Red;
            this.lblForecastDayCondition.Location = new System.Drawing.Point(14, 149);
            this.lblForecastDayCondition.Name = "lblForecastDayCondition";
            this.lblForecastDayCondition.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastDayCondition.ShadowEffect = false;
            this.lblForecastDayCondition.Size = new System.Drawing.Size(212, 20);
            this.lblForecastDayCondition.TabIndex = 104;
            this.lblForecastDayCondition.Text = "sicaklik_hissedilen_aciklama";
            this.lblForecastDayCondition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastDayCondition.Transparent = false;
            this.lblForecastDayCondition.Visible = false;
            // 
            // lblForecastHighTemperature
            // 
            this.lblForecastHighTemperature.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
            this.lblForecastHighTemperature.ForeColor = System.Drawing.Color.Red;
            this.lblForecastHighTemperature.Location = new System.Drawing.Point(120, 48);
            this.lblForecastHighTemperature.Name = "lblForecastHighTemperature";
            this.lblForecastHighTemperature.ShadowColor = System.Drawing.Color.Black;
            this.lblForecastHighTemperature.ShadowEffect = false;
            this.lblForecastHighTemperature.Size = new System.Drawing.Size(106, 32);
            this.lblForecastHighTemperature.TabIndex = 103;
            this.lblForecastHighTemperature.Text = "gunduz_enyukseksicaklik";
            this.lblForecastHighTemperature.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblForecastHighTemperature.Transparent = false;
            this.lblForecastHighTemperature.Visible = false;
            // 
            // lblSunrise
            // 
            this.lblSunrise.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblSunrise.Location = new System.Drawing.Point(85, 248);
            this.lblSunrise.Name = "lblSunrise";
            this.lblSunrise.Size = new System.Drawing.Size(70, 16);
            this.lblSunrise.TabIndex = 57;
            this.lblSunrise.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSunset
            // 
            this.lblSunset.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblSunset.Location = new System.Drawing.Point(85, 265);
            this.lblSunset.Name = "lblSunset";
            this.lblSunset.Size = new System.Drawing.Size(70, 16);
            this.lblSunset.TabIndex = 52;
            this.lblSunset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTonightText
            // 
            this.lblTonightText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblTonightText.Location = new System.Drawing.Point(156, 167);
            this.lblTonightText.Name = "lblTonightText";
            this.lblTonightText.Size = new System.Drawing.Size(70, 20);
            this.lblTonightText.TabIndex = 51;
            this.lblTonightText.Text = "Tonight";
            this.lblTonightText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTodayText
            // 
            this.lblTodayText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblTodayText.Location = new System.Drawing.Point(14, 167);
            this.lblTodayText.Name = "lblTodayText";
            this.lblTodayText.Size = new System.Drawing.Size(70, 20);
            this.lblTodayText.TabIndex = 50;
            this.lblTodayText.Text = "Today";
            this.lblTodayText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHumidity
            // 
            this.lblHumidity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblHumidity.Location = new System.Drawing.Point(75, 281);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new System.Drawing.Size(91, 15);
            this.lblHumidity.TabIndex = 49;
            this.lblHumidity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrentLowReal
            // 
            this.lblCurrentLowReal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCurrentLowReal.Location = new System.Drawing.Point(168, 281);
            this.lblCurrentLowReal.Name = "lblCurrentLowReal";
            this.lblCurrentLowReal.Size = new System.Drawing.Size(58, 15);
            this.lblCurrentLowReal.TabIndex = 44;
            this.lblCurrentLowReal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrentHighReal
            // 
            this.lblCurrentHighReal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCurrentHighReal.Location = new System.Drawing.Point(14, 281);
            this.lblCurrentHighReal.Name = "lblCurrentHighReal";
            this.lblCurrentHighReal.Size = new System.Drawing.Size(59, 15);
            this.lblCurrentHighReal.TabIndex = 43;
            this.lblCurrentHighReal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrentLow
            // 
            this.lblCurrentLow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblCurrentLow.Location = new System.Drawing.Point(168, 260);
            this.lblCurrentLow.Name = "lblCurrentLow";
            this.lblCurrentLow.Size = new System.Drawing.Size(58, 20);
            this.lblCurrentLow.TabIndex = 42;
            this.lblCurrentLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrentHigh
            // 
            this.lblCurrentHigh.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblCurrentHigh.Location = new System.Drawing.Point(14, 260);
            this.lblCurrentHigh.Name = "lblCurrentHigh";
            this.lblCurrentHigh.Size = new System.Drawing.Size(59, 20);
            this.lblCurrentHigh.TabIndex = 41;
            this.lblCurrentHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWindDirection
            // 
            this.lblWindDirection.Location = new System.Drawing.Point(106, 232);
            this.lblWindDirection.Name = "lblWindDirection";
            this.lblWindDirection.Size = new System.Drawing.Size(32, 15);
            this.lblWindDirection.TabIndex = 40;
            this.lblWindDirection.Text = "transparentLabel1";
            this.lblWindDirection.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWindSpeed
            // 
            this.lblWindSpeed.Location = new System.Drawing.Point(96, 217);
            this.lblWindSpeed.Name = "lblWindSpeed";
            this.lblWindSpeed.Size = new System.Drawing.Size(50, 15);
            this.lblWindSpeed.TabIndex = 39;
            this.lblWindSpeed.Text = "transparentLabel1";
            this.lblWindSpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblFeelsText
            // 
            this.lblFeelsText.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold);
            this.lblFeelsText.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblFeelsText.Location = new System.Drawing.Point(130, 84);
            this.lblFeelsText.Name = "lblFeelsText";
            this.lblFeelsText.ShadowColor = System.Drawing.Color.Black;
            this.lblFeelsText.ShadowEffect = false;
            this.lblFeelsText.Size = new System.Drawing.Size(96, 24);
            this.lblFeelsText.TabIndex = 32;
            this.lblFeelsText.Text = "sicaklik_hissedilen_aciklama";
            this.lblFeelsText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblFeelsText.Transparent = false;
            // 
            // lblCondition
            // 
            this.lblCondition.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCondition.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblCondition.Location = new System.Drawing.Point(14, 144);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.ShadowColor = System.Drawing.Color.Black;
            this.lblCondition.ShadowEffect = false;
            this.lblCondition.Size = new System.Drawing.Size(212, 20);
            this.lblCondition.TabIndex = 15;
            this.lblCondition.Text = "sicaklik_hissedilen_aciklama";
            this.lblCondition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblCondition.Transparent = false;
            // 
            // lblFeelsLike
            // 
            this.lblFeelsLike.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
            this.lblFeelsLike.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblFeelsLike.Location = new System.Drawing.Point(130, 109);
            this.lblFeelsLike.Name = "lblFeelsLike";
            this.lblFeelsLike.ShadowColor = System.Drawing.Color.Black;
            this.lblFeelsLike.ShadowEffect = false;
            this.lblFeelsLike.Size = new System.Drawing.Size(96, 33);
            this.lblFeelsLike.TabIndex = 14;
            this.lblFeelsLike.Text = "sicaklik_hissedilen_aciklama";
            this.lblFeelsLike.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblFeelsLike.Transparent = false;
            // 
            // lblCity
            // 
            this.lblCity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCity.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblCity.Location = new System.Drawing.Point(14, 298);
            this.lblCity.Name = "lblCity";
            this.lblCity.ShadowColor = System.Drawing.Color.Black;
            this.lblCity.ShadowEffect = false;
            this.lblCity.Size = new System.Drawing.Size(212, 20);
            this.lblCity.TabIndex = 12;
            this.lblCity.Text = "ruzgar";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblCity.Transparent = false;
            // 
            // lblDay
            // 
            this.lblDay.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDay.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblDay.Location = new System.Drawing.Point(14, 6);
            this.lblDay.Name = "lblDay";
            this.lblDay.ShadowColor = System.Drawing.Color.Black;
            this.lblDay.ShadowEffect = false;
            this.lblDay.Size = new System.Drawing.Size(212, 25);
            this.lblDay.TabIndex = 8;
            this.lblDay.Text = "gun";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDay.Transparent = false;
            this.lblDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblDay_MouseMove);
            this.lblDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblDay_MouseDown);
            // 
            // lblTemperature
            // 
            this.lblTemperature.Font = new System.Drawing.Font("Courier New", 22F, System.Drawing.FontStyle.Bold);
            this.lblTemperature.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lblTemperature.Location = new System.Drawing.Point(130, 32);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.ShadowColor = System.Drawing.Color.Black;
            this.lblTemperature.ShadowEffect = false;
            this.lblTemperature.Size = new System.Drawing.Size(96, 52);
            this.lblTemperature.TabIndex = 7;
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTemperature.Transparent = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ContextMenu = this.contextMenu;
            this.ControlBox = false;
            this.Controls.Add(this.lblForecastSunsetSunrise);
            this.Controls.Add(this.lblForecastNightText);
            this.Controls.Add(this.lblForecastNightWindDirection);
            this.Controls.Add(this.lblForecastNightWindSpeed);
            this.Controls.Add(this.lblForecastLowReal);
            this.Controls.Add(this.lblForecastNightCondition);
            this.Controls.Add(this.lblForecastLowTemperature);
            this.Controls.Add(this.lblForecastDayText);
            this.Controls.Add(this.lblForecastDayWindDirection);
            this.Controls.Add(this.lblForecastDayWindSpeed);
            this.Controls.Add(this.lblForecastHighReal);
            this.Controls.Add(this.lblForecastDayCondition);
            this.Controls.Add(this.lblForecastHighTemperature);
            this.Controls.Add(this.lblSunrise);
            this.Controls.Add(this.lblSunset);
            this.Controls.Add(this.lblTonightText);
            this.Controls.Add(this.lblTodayText);
            this.Controls.Add(this.lblHumidity);
            this.Controls.Add(this.lblCurrentLowReal);
            this.Controls.Add(this.lblCurrentHighReal);
            this.Controls.Add(this.lblCurrentLow);
            this.Controls.Add(this.lblCurrentHigh);
            this.Controls.Add(this.lblWindDirection);
            this.Controls.Add(this.lblWindSpeed);
            this.Controls.Add(this.lblFeelsText);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.lblFeelsLike);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblTemperature);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties and Variables
        /// <summary>
        /// Loaded once in the constructor from the configured path. OnPaintBackground does nothing,
        /// so this bitmap, drawn at 0,0 by OnPaint, is the only background the form gets.
        /// </summary>
        Bitmap background;

        /// <summary>
        /// Returns the same bitmap instance OnPaint draws, not a copy.
        /// </summary>
        public Image BackgroundImage
        {
            get { return background; }
        }

        /// <summary>
        /// Always null.
        /// </summary>
        public Image BrighterBackgroundImage
        {
            get { return null; }
        }

        /// <summary>
        /// Always null.
        /// </summary>
        public Image DarkerBackgroundImage
        {
            get { return null; }
        }
        
        /// <summary>
        /// Scratch thumbnail reused for every icon OnPaint draws. Each thumbnail is disposed before
        /// the next one is assigned, and the last is disposed at the end of the paint.
        /// </summary>
        private MGBitmap currentWeatherImage;
        /// <summary>
        /// Holds "Current" followed by one "ShortDay(ObservationDate)" entry per forecast day.
        /// LoadData and miRefresh_Click copy it into scrollDays.values.
        /// </summary>
        List<string> days;
        /// <summary>
        /// The three icon paths start at icon 0 of the configured set so the first paint has files
        /// to load. LoadData replaces them once weather is available.
        /// </summary>
        private string currentImagePath = String.Empty;
        private string currentTodayImagePath = String.Empty;
        private string currentTonightImagePath = String.Empty;
        /// <summary>
        /// The three wind-arrow paths start at the "n" arrow. LoadData rewrites them from the
        /// reported wind direction.
        /// </summary>
        private string windImagePath = String.Empty;
        private string windImageDayPath = String.Empty;
        private string windImageNightPath = String.Empty;
        /// <summary>
        /// Set only by ExitApplication. OnPaint checks it to run the close animation instead of the
        /// normal drawing, then clears it.
        /// </summary>
        private bool isClosing = false;
        /// <summary>
        /// The forecast day LoadData last showed. It falls back to the final forecast day when no
        /// entry matches.
        /// </summary>
        private ForecastDay selectedForecast;
        /// <summary>
        /// Press point of the last MouseDown on the form or on lblDay. The move handlers measure
        /// drags from it.
        /// </summary>
        private Point mouseStart;
        #endregion

        /// <summary>
        /// Config.Deserialize runs first because every later step reads Helper.configuration. The
        /// configuration must hold at least ten cities, since indexes 0 to 9 are read directly.
        /// </summary>
        public MainForm()
		{
            Config.Deserialize();

            InitializeComponent();
            
            days = new List<string>();

            // All three arrows start as the north arrow until LoadData knows the real directions.
            windImagePath = string.Format("{0}gfx/wind_{1}.png", Helper.executablePath, "n");
            windImageDayPath = string.Format("{0}gfx/wind_{1}.png", Helper.executablePath, "n");
            windImageNightPath = string.Format("{0}gfx/wind_{1}.png", Helper.executablePath, "n");

            // The configured background path must name a loadable image, or the Bitmap constructor
            // throws and the form is never built.
            background = new Bitmap(Helper.configuration.BackgroundImage);
            // The Update item names the first configured city until the city scroller changes it.
            this.miUpdate.Text = "Update(" + Helper.configuration.Cities[0].City + ")";
            currentImagePath = String.Format("{0}icons/{1}/0.png", Helper.executablePath, Helper.configuration.Icons);
            currentTodayImagePath = String.Format("{0}icons/{1}/0.png", Helper.executablePath, Helper.configuration.Icons);
            currentTonightImagePath = String.Format("{0}icons/{1}/0.png", Helper.executablePath, Helper.configuration.Icons);

            // The overlay is created in code and disabled, so it does not take mouse input while
            // it shows the dragged scroller value in large text.
            this.overlayIndexShow = new TransparentLabel();
            this.overlayIndexShow.Enabled = false;
            this.overlayIndexShow.Name = "overlay";
            this.overlayIndexShow.Text = "Current";
            this.overlayIndexShow.TextAlign = ContentAlignment.TopCenter;
            this.overlayIndexShow.Visible = false;
            this.overlayIndexShow.Font = new Font(Helper.configuration.Overlay.FontName, 20, FontStyle.Regular);
            this.overlayIndexShow.Width = 230;
            this.overlayIndexShow.Height = 75;
            this.overlayIndexShow.BordersColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.BorderColor);
            this.overlayIndexShow.UseLabelBackColor = Helper.configuration.Overlay.UseBackColor;
            // An empty or null configured background leaves the overlay with no image, so it falls
            // back to its colours.
            this.overlayIndexShow.Background = string.IsNullOrEmpty(Helper.configuration.Overlay.Background)
                                      ? null
                                      : new Bitmap(Helper.configuration.Overlay.Background);

            this.overlayIndexShow.BackColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.BackColor);
            this.overlayIndexShow.ForeColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.ForeColor);
            this.overlayIndexShow.BordersWidth = Helper.configuration.Overlay.BorderWidth;
            // Centres the 230x75 overlay on the primary screen. On a 240x320 screen it sits at
            // ((240-230)/2, (320-75)/2) = (5, 122), with the integer division dropping the half
            // pixel.
            this.overlayIndexShow.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - this.overlayIndexShow.Width) / 2,
                                              (Screen.PrimaryScreen.Bounds.Height - this.overlayIndexShow.Height) / 2);
            this.overlayIndexShow.ShadowColor = Color.FromArgb(102,102,102);
            this.overlayIndexShow.ShadowOffset = new Point(-1, 1);
            this.overlayIndexShow.ShadowEffect = true;
            this.overlayIndexShow.Transparent = false;

            // The day scroller is a 14-pixel strip on the left edge, spanning the full screen
            // height. Its values are filled later by LoadData.
            this.scrollDays = new MGLetterScroll();
            scrollDays.ForeColor = Config.ConvertArrayToColor(Helper.configuration.LeftScroll.ForeColor);
            scrollDays.Font = new Font(Helper.configuration.LeftScroll.FontName, 8, FontStyle.Bold);
            scrollDays.TextOffset = new Point(3, 9);
            scrollDays.MouseMove += new System.Windows.Forms.MouseEventHandler(this.scrollDays_MouseMove);
            scrollDays.ValueChanged += new System.EventHandler(this.scrollDays_ValueChanged);
            scrollDays.Height = Screen.PrimaryScreen.Bounds.Height;
            scrollDays.Width = 14;
            scrollDays.Name = "scrollDay";
            scrollDays.Location = new System.Drawing.Point(0, 0);

            // The city scroller mirrors the day scroller on the right edge. Its x of 226 is the
            // 240-pixel width minus its 14-pixel width.
            this.scrollCities = new MGLetterScroll();
            scrollCities.ForeColor = Config.ConvertArrayToColor(Helper.configuration.RightScroll.ForeColor);
            scrollCities.Font = new Font(Helper.configuration.RightScroll.FontName, 8 , FontStyle.Bold);
            scrollCities.TextOffset = new Point(1, 10);
            scrollCities.MouseMove += new System.Windows.Forms.MouseEventHandler(this.scrollCities_MouseMove);
            scrollCities.ValueChanged += new System.EventHandler(this.scrollCities_ValueChanged);
            scrollCities.Height = Screen.PrimaryScreen.Bounds.Height;
            scrollCities.Width = 14;
            scrollCities.Name = "scrollCity";
            scrollCities.Location = new System.Drawing.Point(226, 0);
            // Lists the ten configured city names in configuration order. The same array is
            // rebuilt after city changes, at load and on Refresh, so edited names show up.
            scrollCities.values = new string[] { Helper.configuration.Cities[0].City, Helper.configuration.Cities[1].City, Helper.configuration.Cities[2].City, Helper.configuration.Cities[3].City, Helper.configuration.Cities[4].City, Helper.configuration.Cities[5].City, Helper.configuration.Cities[6].City, Helper.configuration.Cities[7].City, Helper.configuration.Cities[8].City, Helper.configuration.Cities[9].City };

            scrollCities.Value = Helper.configuration.Cities[0].City;
            // Must run after both scrollers exist, because LoadForeColor writes their colours and
            // summary flags.
            this.LoadForeColor();
            scrollDays.ResetAnimation();
            scrollDays.Update();
            scrollDays.Refresh();
            scrollCities.ResetAnimation();
            scrollCities.Update();
            scrollCities.Refresh();
            this.Invalidate();
            // The scrollers and the overlay are added after the designer labels, so they join the
            // form's controls last.
            this.Controls.Add(scrollDays);
            this.Controls.Add(scrollCities);
            this.Controls.Add(this.overlayIndexShow);
		}

        /// <summary>
        /// Re-applies the configured colours, fonts, shadows and borders to the overlay, both
        /// scrollers and every label. It runs at construction and again from miRefresh_Click, so
        /// later configuration changes take effect.
        /// </summary>
        private void LoadForeColor()
        {
            this.overlayIndexShow.BordersColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.BorderColor);
            this.overlayIndexShow.ForeColor = Config.ConvertArrayToColor(Helper.configuration.Overlay.ForeColor);
            this.overlayIndexShow.BordersWidth = Helper.configuration.Overlay.BorderWidth;

            scrollDays.ForeColor = Config.ConvertArrayToColor(Helper.configuration.LeftScroll.ForeColor);
            scrollCities.ForeColor = Config.ConvertArrayToColor(Helper.configuration.RightScroll.ForeColor);
            scrollDays.SelectedColor = Config.ConvertArrayToColor(Helper.configuration.LeftScroll.SelectedColor);
            scrollCities.SelectedColor = Config.ConvertArrayToColor(Helper.configuration.RightScroll.SelectedColor);
            scrollDays.ShowSummary = Helper.configuration.LeftScroll.ShowSummary;
            scrollCities.ShowSummary = Helper.configuration.RightScroll.ShowSummary;

            this.SetForeColor(this.lblForecastDayCondition);
            this.SetForeColor(this.lblForecastDayText);
            this.lblForecastDayText.Font = new Font(Helper.configuration.FontName, this.lblForecastDayText.Font.Size, this.lblForecastDayText.Font.Style);
            this.lblForecastDayText.ForeColor = Config.ConvertArrayToColor(Helper.configuration.WeatherForeColor);
            this.lblForecastDayText.ShadowColor = Config.ConvertArrayToColor(Helper.configuration.ShadowColor);
            this.lblForecastDayText.ShadowOffset = new Point(1, 1);
            this.lblForecastDayText.ShadowEffect = Helper.configuration.ShadowEffect;
            this.lblForecastDayText.BordersWidth = 0;
            this.SetForeColor(this.lblForecastDayWindDirection);
            this.SetForeColor(this.lblForecastDayWindSpeed);
            this.SetForeColor(this.lblForecastHighReal);
            this.SetForeColor(this.lblForecastHighTemperature);
            this.SetForeColor(this.lblForecastLowReal);
            this.SetForeColor(this.lblForecastLowTemperature);
            this.SetForeColor(this.lblForecastNightCondition);
            this.SetForeColor(this.lblForecastNightText);
            this.SetForeColor(this.lblForecastNightWindDirection);
            this.SetForeColor(this.lblForecastNightWindSpeed);
            this.SetForeColor(this.lblForecastSunsetSunrise);

            this.SetForeColor(this.lblCondition);
            this.SetForeColor(this.lblCurrentHigh);
            this.SetForeColor(this.lblCurrentHighReal);
            this.SetForeColor(this.lblCurrentLow);
            this.SetForeColor(this.lblCurrentLowReal);
            this.SetForeColor(this.lblFeelsLike);
            this.SetForeColor(this.lblFeelsText);
            this.SetForeColor(this.lblHumidity);
            this.SetForeColor(this.lblSunrise);
            this.SetForeColor(this.lblSunset);
            this.SetForeColor(this.lblTemperature);
            this.SetForeColor(this.lblTodayText);
            this.SetForeColor(this.lblTonightText);
            this.SetForeColor(this.lblWindDirection);
            this.SetForeColor(this.lblWindSpeed);
            this.SetForeColor(this.lblDay);
            this.SetForeColor(this.lblCity);
        }

        /// <summary>
        /// Keeps the label's current size and style and swaps only the font family for the
        /// configured one. It applies the weather colour and configured shadow with a fixed 1,1
        /// offset and removes borders.
        /// </summary>
        private void SetForeColor(TransparentLabel lbl)
        {
            lbl.Font = new Font(Helper.configuration.FontName, lbl.Font.Size, lbl.Font.Style);
            lbl.ForeColor = Config.ConvertArrayToColor(Helper.configuration.WeatherForeColor);
            lbl.ShadowColor = Config.ConvertArrayToColor(Helper.configuration.ShadowColor);
            lbl.ShadowOffset = new Point(1,1);
            lbl.ShadowEffect = Helper.configuration.ShadowEffect;
            lbl.BordersWidth = 0;
        }

        #region Scroll Events
        /// <summary>
        /// Settling on a day hides the overlay, and LoadData then reads scrollDays.Value to choose
        /// between the current and forecast layouts.
        /// </summary>
        private void scrollDays_ValueChanged(object sender, EventArgs e)
        {
            overlayIndexShow.Visible = false;
            overlayIndexShow.SendToBack();
            this.LoadData();
        }

        /// <summary>
        /// While the day scroller is dragged, the overlay shows the current entry in large text.
        /// scrollDays_ValueChanged hides it again.
        /// </summary>
        private void scrollDays_MouseMove(object sender, MouseEventArgs e)
        {
            overlayIndexShow.Visible = true;
            overlayIndexShow.BringToFront();
            overlayIndexShow.Text = scrollDays.Value;
        }

        /// <summary>
        /// Hides the overlay once a city is picked.
        /// </summary>
        private void scrollCities_ValueChanged(object sender, EventArgs e)
        {
            overlayIndexShow.Visible = false;
            overlayIndexShow.SendToBack();
            var value = scrollCities.Value;
            // "City1" is ignored here and in scrollCities_MouseMove: no location change, no reload
            // and no overlay.
            if (value != "City1")
            {
                // Looks up the location code by the chosen name and refetches with the same
                // argument used at load, not the true passed by UpdateData. The labels are then
                // refilled from the new data.
                Helper.configuration.LocationCode = Helper.configuration.GetCodeByCityName(value);
                WeatherProvider.LoadWeather(false);
                this.LoadData();
                this.miUpdate.Text = "Update(" + scrollCities.Value + ")";
                this.scrollCities.values = new string[] { Helper.configuration.Cities[0].City, Helper.configuration.Cities[1].City, Helper.configuration.Cities[2].City, Helper.configuration.Cities[3].City, Helper.configuration.Cities[4].City, Helper.configuration.Cities[5].City, Helper.configuration.Cities[6].City, Helper.configuration.Cities[7].City, Helper.configuration.Cities[8].City, Helper.configuration.Cities[9].City };
                this.scrollCities.ResetAnimation();
                this.scrollCities.Update();
                this.scrollCities.Refresh();
            }
        }

        /// <summary>
        /// Shows the city name under the finger while the city scroller is dragged.
        /// </summary>
        private void scrollCities_MouseMove(object sender, MouseEventArgs e)
        {
            var value = scrollCities.Value;
            if (value != "City1")
            {
                overlayIndexShow.Visible = true;
                overlayIndexShow.BringToFront();                            
                overlayIndexShow.Text = value;
            }
        }
        #endregion

        #region Paint
        /// <summary>
        /// Paints either the close animation or the weather view for whichever entry the day
        /// scroller holds.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Close animation: a capture of the form is drawn six times, 64 pixels lower each
            // time, with 185 ms pauses. That blocks the UI thread for about 1.1 seconds. The
            // offsets run 0, 64, up to 320, so on a 320-pixel-high form the last frame is empty.
            if (isClosing)
            {
                Bitmap screenshot = Helper.GetScreenshot(e.Graphics, this.Bounds);
                using (Bitmap frame = new Bitmap(this.Width, this.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(frame))
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            graphics.DrawImage(screenshot, 0, i * 64);
                            e.Graphics.DrawImage(frame, 0, 0);
                            System.Threading.Thread.Sleep(185);
                            // Clearing after each frame keeps the previous, higher copy from
                            // showing in the next frame.
                            graphics.Clear(Color.Black);
                        }
                    }
                }

                e.Graphics.Clear(Color.Black);
                screenshot.Dispose();
                this.isClosing = false;
                // The exit comes from inside the paint, after the screen is blacked out, so the
                // animation is the last thing drawn.
                Application.Exit();
            }
            else
            {
                // The background goes first so the icons, and the labels painted later, sit on top
                // of it.
                e.Graphics.DrawImage(background, 0, 0);

                // Current layout: a 110-pixel condition icon sits beside lblTemperature, and
                // 70-pixel day and night icons sit under the Today and Tonight labels. A 50-pixel
                // wind arrow sits above the wind speed text. Each image file is opened, shrunk to
                // a thumbnail and closed before the thumbnail is drawn.
                if (scrollDays.Value == "Current")
                {
                    using (var image = MGBitmap.From(currentImagePath))
                        currentWeatherImage = image.GetThumbnail(110, 110);
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(14, 32, 110, 110),
                            new Rectangle(0, 0, 110, 110));

                    currentWeatherImage.Dispose();
                    using (var image = MGBitmap.From(currentTodayImagePath))
                        currentWeatherImage = image.GetThumbnail(70, 70);                    
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(14, 189, 70, 70), new Rectangle(0, 0, 70, 70));
                    currentWeatherImage.Dispose();
                    using (var image = MGBitmap.From(currentTonightImagePath))
                        currentWeatherImage = image.GetThumbnail(70, 70);                    
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(156, 189, 70, 70), new Rectangle(0, 0, 70, 70));

                    currentWeatherImage.Dispose();
                    using (var image = BravaTec.Controls.MGAlphaBitmap.MGBitmap.From(windImagePath))
                        currentWeatherImage = image.GetThumbnail(50, 50);                    
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(96, 167, 50, 50),
                                             new Rectangle(0, 0, 50, 50));
                }
                else
                {
                    // Forecast layout: a 100-pixel day icon sits beside the high temperature and a
                    // 100-pixel night icon beside the low. Each 42-pixel wind arrow sits left of
                    // its speed label.
                    using (var image = BravaTec.Controls.MGAlphaBitmap.MGBitmap.From(currentTodayImagePath))
                        currentWeatherImage = image.GetThumbnail(100, 100);
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(14, 48, 100, 100),
                                             new Rectangle(0, 0, 100, 100));

                    currentWeatherImage.Dispose();
                    using (var image = BravaTec.Controls.MGAlphaBitmap.MGBitmap.From(currentTonightImagePath))
                        currentWeatherImage = image.GetThumbnail(100, 100);
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(126, 186, 100, 100),
                                             new Rectangle(0, 0, 100, 100));

                    currentWeatherImage.Dispose();
                    using (var image = BravaTec.Controls.MGAlphaBitmap.MGBitmap.From(windImageDayPath))
                        currentWeatherImage = image.GetThumbnail(42, 42);
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(120, 105, 42, 42),
                                             new Rectangle(0, 0, 42, 42));

                    currentWeatherImage.Dispose();
                    using (var image = BravaTec.Controls.MGAlphaBitmap.MGBitmap.From(windImageNightPath))
                        currentWeatherImage = image.GetThumbnail(42, 42);
                    currentWeatherImage.Draw(e.Graphics, new Rectangle(78, 243, 42, 42),
                                             new Rectangle(0, 0, 42, 42));
                }
                // Disposes the last thumbnail drawn in either branch.
                currentWeatherImage.Dispose();
            }
        }

        /// <summary>
        /// Left empty so the default background erase never runs. OnPaint's full-size bitmap is the
        /// only thing covering the form.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        #endregion

        #region Weather Actions
        /// <summary>
        /// The weather must be loaded before LoadData, because LoadData reads
        /// WeatherProvider.weather throughout. The city list is then rebuilt from the
        /// configuration.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
		{
            WeatherProvider.LoadWeather(false);
            this.LoadData();
            this.miUpdate.Text = "Update(" + scrollCities.Value + ")";
            this.scrollCities.values = new string[] { Helper.configuration.Cities[0].City, Helper.configuration.Cities[1].City, Helper.configuration.Cities[2].City, Helper.configuration.Cities[3].City, Helper.configuration.Cities[4].City, Helper.configuration.Cities[5].City, Helper.configuration.Cities[6].City, Helper.configuration.Cities[7].City, Helper.configuration.Cities[8].City, Helper.configuration.Cities[9].City };
            this.scrollCities.ResetAnimation();
            this.scrollCities.Update();
            this.scrollCities.Refresh();
		}
        
        /// <summary>
        /// Rebuilds the day list from the loaded forecast and fills the labels and image paths for
        /// the selected entry. It then repaints. The loaded weather must hold at least one forecast
        /// day, since the current view reads ForecastDays[0].
        /// </summary>
        private void LoadData()
        {
            this.days.Clear();
            this.days.Add("Current");
            WeatherProvider.weather.ForecastDays.ForEach(day => this.days.Add(string.Format("{0}({1})", day.ShortDay, day.ObservationDate)));
            this.scrollDays.values = this.days.ToArray();
            this.scrollDays.ResetAnimation();
            this.scrollDays.Update();
            this.scrollDays.Refresh();

            var value = this.scrollDays.Value;
            if (value == "Current")
            {
                // Shows the current-condition labels and hides the forecast ones. lblDay belongs
                // to neither group and stays as it is.
                this.ForecastVisibleHidden(true, false);
                
                lblDay.Text = string.Format("Currently At {0}", WeatherProvider.weather.Local.Time);
                // Drops any decimal part, or else a percent sign, from the humidity text: "65.0%"
                // and "65%" both give "Humidity: 65%". A value holding both a decimal point and a
                // percent sign keeps only the part before the point.
                lblHumidity.Text = string.Format("Humidity: {0}%", !WeatherProvider.weather.CurrentCondition.Humidity.Contains(".") ? WeatherProvider.weather.CurrentCondition.Humidity.Replace("%", "") : WeatherProvider.weather.CurrentCondition.Humidity.Substring(0, WeatherProvider.weather.CurrentCondition.Humidity.IndexOf(".")));
                // Every temperature gets the unit letter that matches the metric setting.
                lblTemperature.Text = string.Format("{0}°{1}", WeatherProvider.weather.CurrentCondition.Temperature, (Helper.configuration.IsMetric ? "C" : "F"));
                lblCondition.Text = WeatherProvider.weather.CurrentCondition.WeatherText;
                lblFeelsLike.Text = string.Format("{0}°{1}", WeatherProvider.weather.CurrentCondition.RealFeel, (Helper.configuration.IsMetric ? "C" : "F"));
                lblFeelsText.Text = "Real Feel";
                // Today's high, low and their real-feel values come from the first forecast day,
                // not from the current condition.
                lblCurrentHigh.Text = string.Format("H:{0}°{1}", WeatherProvider.weather.ForecastDays[0].DayTime.HighTemperature, (Helper.configuration.IsMetric ? "C" : "F"));
                lblCurrentHighReal.Text = string.Format("RF:{0}°{1}", WeatherProvider.weather.ForecastDays[0].DayTime.RealFeelHigh, (Helper.configuration.IsMetric ? "C" : "F"));
                lblCurrentLow.Text = string.Format("L:{0}°{1}", WeatherProvider.weather.ForecastDays[0].DayTime.LowTemperature, (Helper.configuration.IsMetric ? "C" : "F"));
                lblCurrentLowReal.Text = string.Format("RF:{0}°{1}", WeatherProvider.weather.ForecastDays[0].DayTime.RealFeelLow, (Helper.configuration.IsMetric ? "C" : "F"));
                lblWindDirection.Text = WeatherProvider.weather.CurrentCondition.WindDirection;
                // The service answers in the configuration's units: a metric speed in m/s is
                // multiplied by 3.6 and floored (5.5 gives 19.8, shown as 19), one in mph is floored.
                // double.Parse throws on empty or non-numeric text.
                lblWindSpeed.Text = string.Format("{0}{1}", Math.Floor(double.Parse(WeatherProvider.weather.CurrentCondition.WindSpeed) * (Helper.configuration.IsMetric ? 3.6 : 1)), (Helper.configuration.IsMetric ? "km/h" : "mph"));
                lblSunset.Text = string.Format("Sunset:{0}", WeatherProvider.weather.ForecastDays[0].Sunset);
                lblSunrise.Text = string.Format("Sunrise:{0}", WeatherProvider.weather.ForecastDays[0].Sunrise);
               
                lblCity.Text = WeatherProvider.weather.Local.City;

                this.currentImagePath = String.Format("{0}icons/{1}/{2}.png", Helper.executablePath, Helper.configuration.Icons, WeatherProvider.weather.CurrentCondition.WeatherIcon);
                this.currentTodayImagePath = String.Format("{0}icons/{1}/{2}.png", Helper.executablePath, Helper.configuration.Icons, WeatherProvider.weather.ForecastDays[0].DayTime.WeatherIcon);
                this.currentTonightImagePath = String.Format("{0}icons/{1}/{2}.png", Helper.executablePath, Helper.configuration.Icons, WeatherProvider.weather.ForecastDays[0].NightTime.WeatherIcon);

                // The arrow file name is the direction in lower case: "NE" loads gfx/wind_ne.png.
                // That file must exist for OnPaint.
                this.windImagePath = String.Format("{0}gfx/wind_{1}.png", Helper.executablePath, WeatherProvider.weather.CurrentCondition.WindDirection.ToLower());
            }
            else
            {
                this.ForecastVisibleHidden(false, true);
                // Takes the text between the parentheses of the selected entry and matches it
                // against each day's ObservationDate. For "Tue(abc)", "(" is at 3 and ")" at 7, so
                // the substring starts at 4 with length 7-3-1 = 3, giving "abc".
                this.selectedForecast = WeatherProvider.weather.ForecastDays.Find(day => day.ObservationDate == value.Substring(value.IndexOf("(")+1, value.IndexOf(")") - value.IndexOf("(")-1));
                // When no day matches, for example after new data changes the dates, the last
                // forecast day is shown instead.
                if (selectedForecast == null)
                {
                    selectedForecast = WeatherProvider.weather.ForecastDays[WeatherProvider.weather.ForecastDays.Count - 1];
                }
                lblDay.Text = selectedForecast.DayCode;
                lblForecastDayCondition.Text = selectedForecast.DayTime.ShortDesc;
                lblForecastDayWindDirection.Text = selectedForecast.DayTime.WindDirection;
                // Both forecast wind speeds use the same conversion and flooring as the current
                // wind speed, and throw the same way on non-numeric text.
                lblForecastDayWindSpeed.Text = string.Format("{0}{1}", Math.Floor(double.Parse(selectedForecast.DayTime.WindSpeed) * (Helper.configuration.IsMetric ? 3.6 : 1)), (Helper.configuration.IsMetric ? "km/h" : "mph"));
                lblForecastHighTemperature.Text = string.Format("High:{0}°{1}", selectedForecast.DayTime.HighTemperature, (Helper.configuration.IsMetric ? "C" : "F"));
                lblForecastHighReal.Text = string.Format("Real Feel:{0}°{1}", selectedForecast.DayTime.RealFeelHigh, (Helper.configuration.IsMetric ? "C" : "F"));
                lblForecastLowReal.Text = string.Format("Real Feel:{0}°{1}", selectedForecast.DayTime.RealFeelLow, (Helper.configuration.IsMetric ? "C" : "F"));
                lblForecastLowTemperature.Text = string.Format("Low:{0}°{1}", selectedForecast.DayTime.LowTemperature, (Helper.configuration.IsMetric ? "C" : "F"));
                lblForecastNightCondition.Text = selectedForecast.NightTime.ShortDesc;
                lblForecastNightWindDirection.Text = selectedForecast.NightTime.WindDirection;
                lblForecastNightWindSpeed.Text = string.Format("{0}{1}", Math.Floor(double.Parse(selectedForecast.NightTime.WindSpeed) * (Helper.configuration.IsMetric ? 3.6 : 1)), (Helper.configuration.IsMetric ? "km/h" : "mph"));
                lblForecastSunsetSunrise.Text = string.Format("Sunrise: {0} Sunset: {1}", selectedForecast.Sunrise, selectedForecast.Sunset) ;

                this.currentTodayImagePath = String.Format("{0}icons/{1}/{2}.png", Helper.executablePath, Helper.configuration.Icons, selectedForecast.DayTime.WeatherIcon);
                this.currentTonightImagePath = String.Format("{0}icons/{1}/{2}.png", Helper.executablePath, Helper.configuration.Icons, selectedForecast.NightTime.WeatherIcon);

                // The day and night arrows follow the same lower-case file naming as the current
                // arrow.
                this.windImageDayPath = String.Format("{0}gfx/wind_{1}.png", Helper.executablePath, selectedForecast.DayTime.WindDirection.ToLower());
                this.windImageNightPath = String.Format("{0}gfx/wind_{1}.png", Helper.executablePath, selectedForecast.NightTime.WindDirection.ToLower());
            }
            // Invalidate makes OnPaint redraw the icons from the paths just set.
            this.scrollCities.ResetAnimation();
            this.scrollCities.Update();
            this.scrollCities.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Sets visibility for the two label groups independently. ExitApplication passes false for
        /// both to clear the screen.
        /// </summary>
        private void ForecastVisibleHidden(bool isVisibleCurrent, bool isVisibleForecast)
        {
            // Current
            lblCity.Visible = isVisibleCurrent;
            lblCondition.Visible = isVisibleCurrent;
            lblCurrentHigh.Visible = isVisibleCurrent;
            lblCurrentHighReal.Visible = isVisibleCurrent;
            lblCurrentLow.Visible = isVisibleCurrent;
            lblCurrentLowReal.Visible = isVisibleCurrent;
            lblFeelsLike.Visible = isVisibleCurrent;
            lblFeelsText.Visible = isVisibleCurrent;
            lblHumidity.Visible = isVisibleCurrent;
            lblSunrise.Visible = isVisibleCurrent;
            lblSunset.Visible = isVisibleCurrent;
            lblTemperature.Visible = isVisibleCurrent;
            lblTodayText.Visible = isVisibleCurrent;
            lblTonightText.Visible = isVisibleCurrent;
            lblWindDirection.Visible = isVisibleCurrent;
            lblWindSpeed.Visible = isVisibleCurrent;

            // Forecast
            lblForecastDayCondition.Visible = isVisibleForecast;
            lblForecastDayText.Visible = isVisibleForecast;
            lblForecastDayWindDirection.Visible = isVisibleForecast;
            lblForecastDayWindSpeed.Visible = isVisibleForecast;
            lblForecastHighReal.Visible = isVisibleForecast;
            lblForecastHighTemperature.Visible = isVisibleForecast;
            lblForecastLowReal.Visible = isVisibleForecast;
            lblForecastLowTemperature.Visible = isVisibleForecast;
            lblForecastNightCondition.Visible = isVisibleForecast;
            lblForecastNightText.Visible = isVisibleForecast;
            lblForecastNightWindDirection.Visible = isVisibleForecast;
            lblForecastNightWindSpeed.Visible = isVisibleForecast;
            lblForecastSunsetSunrise.Visible = isVisibleForecast;
        }
        #endregion

        #region Main Menu Actions
        /// <summary>
        /// Opens the settings dialog modally with this form as its argument and disposes it once it
        /// closes.
        /// </summary>
        private void miSettings_Click(object sender, EventArgs e)
        {            
            using (var settings = new SettingsDialogTabbed(this))
            {
                settings.ShowDialog();
            }
        }

        /// <summary>
        /// Re-applies styling and rebuilds both scroller lists from the current configuration and
        /// the weather already loaded, without fetching. LoadData is not called, so the label texts
        /// and icons keep their current values.
        /// </summary>
        private void miRefresh_Click(object sender, EventArgs e)
        {
            this.Invalidate();
            this.LoadForeColor();
            this.scrollCities.values = new string[] { Helper.configuration.Cities[0].City, Helper.configuration.Cities[1].City, Helper.configuration.Cities[2].City, Helper.configuration.Cities[3].City, Helper.configuration.Cities[4].City, Helper.configuration.Cities[5].City, Helper.configuration.Cities[6].City, Helper.configuration.Cities[7].City, Helper.configuration.Cities[8].City, Helper.configuration.Cities[9].City };
            this.scrollCities.ResetAnimation();
            this.scrollCities.Update();
            this.scrollCities.Refresh();
            this.days.Clear();
            this.days.Add("Current");
            WeatherProvider.weather.ForecastDays.ForEach(day => this.days.Add(string.Format("{0}({1})", day.ShortDay, day.ObservationDate)));
            this.scrollDays.values = this.days.ToArray();
            this.scrollDays.ResetAnimation();
            this.scrollDays.Update();
            this.scrollDays.Refresh();
        }

        /// <summary>
        /// Manual refresh from the menu; the same path runs when the day label is swiped.
        /// </summary>
        private void miUpdate_Click(object sender, EventArgs e)
        {
            this.UpdateData();
        }

        /// <summary>
        /// Shows the wait cursor during the fetch. The labels are reloaded only when LoadWeather
        /// returns true, so on false the previous data stays on screen.
        /// </summary>
        private void UpdateData()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (WeatherProvider.LoadWeather(true))
            {
                this.LoadData();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sets isClosing, then hides both scrollers, their summaries and all labels, and
        /// invalidates. The next OnPaint runs the close animation and exits.
        /// </summary>
        private void ExitApplication()
        {
            this.isClosing = true;
            // These flags are written into the shared configuration object, not just into the
            // scrollers.
            Helper.configuration.LeftScroll.ShowSummary = false;
            Helper.configuration.RightScroll.ShowSummary = false;
            scrollDays.hidden = true;
            scrollDays.ResetAnimation();
            scrollDays.Update();
            scrollDays.Refresh();
            scrollCities.hidden = true;
            scrollCities.ResetAnimation();
            scrollCities.Update();
            scrollCities.Refresh();
            this.ForecastVisibleHidden(false, false);
            lblDay.Visible = false;
            this.Invalidate();
        }

        /// <summary>
        /// Shows the About dialog modally and disposes it afterwards.
        /// </summary>
        private void miAbout_Click(object sender, EventArgs e)
        {
            using (About about = new About())
            {
                about.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the satellite dialog modally and disposes it afterwards.
        /// </summary>
        private void miSatellite_Click(object sender, EventArgs e)
        {
            using (var satellite = new SatellitePhoto())
            {
                satellite.ShowDialog();
            }
        }

        #region Natural Events of Picture
        /// <summary>
        /// Records the press point in form coordinates for the downward exit drag.
        /// </summary>
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseStart = new Point(e.X, e.Y);
        }
        #endregion

        #region Natural Events of Picture
        /// <summary>
        /// A downward drag of 200 px or more from the press point exits. A move with no button
        /// down is a mouse passing over, not a drag. These coordinates are relative to the form,
        /// while lblDay stores its own in the same mouseStart field.
        /// </summary>
        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            var delta = e.Y - this.mouseStart.Y;
            if (delta >= 200 && e.Button != MouseButtons.None)
                this.ExitApplication();
        }
        #endregion

        #region Natural Events of Day Label
        /// <summary>
        /// Records the press point in the day label's coordinates for the rightward refresh drag.
        /// </summary>
        private void lblDay_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseStart = new Point(e.X, e.Y);
        }

        /// <summary>
        /// A rightward drag of 100 px or more across the day label reloads the weather, measured in
        /// the label's coordinates from its own MouseDown, with a button down; the next 100 px of
        /// the same drag count from where it reloaded.
        /// </summary>
        private void lblDay_MouseMove(object sender, MouseEventArgs e)
        {
            var delta = e.X - this.mouseStart.X;
            if (delta >= 100 && e.Button != MouseButtons.None)
            {
                this.UpdateData();
                // Resetting the start point means a long drag reloads once for each further 100
                // pixels rather than on every move event.
                this.mouseStart = new Point(e.X, e.Y);
            }
        }
        #endregion

        #endregion
    }
}
