/*
 * Walks the user from an empty configuration to a saved one that holds at least one city. The
 * constructor replaces the shared Helper.configuration. A search hands the list box and the cities
 * list to Helper.SearchCity, and the add button passes the selected row's Location to
 * Config.AddNewCity. OnClosing reads slot 0, so the file is written only once that slot is filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BravaTec.Controls.AlphaPng;

namespace BravaTec
{
    /// <summary>
    /// First run: creates the configuration with ten free slots and adds cities to it as the
    /// settings dialog's Add City tab does. It closes only once a city is added, and then makes the
    /// first city the LocationCode and saves the configuration.
    /// </summary>
    public class AddCityDialog : Form
    {
        private IContainer components;
        private Label lblTitle;
        private AlphaImageControl btnClose;
        private TextBox txtSearch;
        private AlphaImageControl btnSearch;
        private ListBox lbResults;
        private AlphaImageControl btnAddSelectedCityToWeatherLocation;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private List<Location> cities;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new BravaTec.Controls.AlphaPng.AlphaImageControl();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new BravaTec.Controls.AlphaPng.AlphaImageControl();
            this.lbResults = new System.Windows.Forms.ListBox();
            this.btnAddSelectedCityToWeatherLocation = new BravaTec.Controls.AlphaPng.AlphaImageControl();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(15, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(190, 20);
            this.lblTitle.Text = "Add City";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(221, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(16, 16);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.LightGray;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSearch.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.txtSearch.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.txtSearch.Location = new System.Drawing.Point(15, 35);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(175, 24);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.GotFocus += new System.EventHandler(this.txtSearch_GotFocus);
            this.txtSearch.LostFocus += new System.EventHandler(this.txtSearch_LostFocus);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(196, 31);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 30);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lbResults
            // 
            this.lbResults.BackColor = System.Drawing.Color.LightGray;
            this.lbResults.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbResults.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lbResults.Location = new System.Drawing.Point(15, 64);
            this.lbResults.Name = "lbResults";
            this.lbResults.Size = new System.Drawing.Size(211, 194);
            this.lbResults.TabIndex = 1;
            // 
            // btnAddSelectedCityToWeatherLocation
            // 
            this.btnAddSelectedCityToWeatherLocation.Location = new System.Drawing.Point(196, 261);
            this.btnAddSelectedCityToWeatherLocation.Name = "btnAddSelectedCityToWeatherLocation";
            this.btnAddSelectedCityToWeatherLocation.Size = new System.Drawing.Size(30, 30);
            this.btnAddSelectedCityToWeatherLocation.Click += new System.EventHandler(this.btnAddSelectedCityToWeatherLocation_Click);
            // 
            // AddCityDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lbResults);
            this.Controls.Add(this.btnAddSelectedCityToWeatherLocation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AddCityDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Add City";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        public AddCityDialog()
        {
            this.InitializeComponent();
            // Helper.executablePath is joined with no separator, so it must end in one for these
            // paths to land in its gfx folder.
            this.btnClose.Image = AlphaImage.CreateFromFile(Helper.executablePath + "gfx/exit.png");
            this.btnSearch.Image = AlphaImage.CreateFromFile(Helper.executablePath + "gfx/search.png");
            this.btnAddSelectedCityToWeatherLocation.Image = AlphaImage.CreateFromFile(Helper.executablePath + "gfx/add.png");

            // Holds the Location behind each row of lbResults in the same order, since the add
            // handler looks it up by the list box's SelectedIndex.
            this.cities = new List<Location>();
            // Ten free "City1" slots, which Config.AddNewCity fills in order.
            Helper.configuration = new Config();
            for (int i = 0; i < 10; i++)
            {
                Helper.configuration.Cities.Add(new Location());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Both lists are cleared together so that row i still matches cities[i] after the new
            // search.
            this.lbResults.Items.Clear();
            this.cities.Clear();
            Helper.SearchCity(this.txtSearch.Text.Trim().ToLower(), this.lbResults, ref cities);
            this.txtSearch.Text = string.Empty;
            Cursor.Current = Cursors.Default;
        }

        void btnAddSelectedCityToWeatherLocation_Click(object sender, EventArgs e)
        {
            if (this.lbResults.SelectedIndex < 0)
            {
                MessageBox.Show("Select a city!");
                return;
            }
            var selectedcity = this.cities[this.lbResults.SelectedIndex];
            // Keeps the text before the first comma, so "Istanbul, Turkey" becomes "Istanbul".
            selectedcity.City = selectedcity.City.Split(',')[0];
            Config.AddNewCity(selectedcity);

            // With the results cleared, a second tap on add shows "Select a city!" until a new
            // search is made.
            this.cities.Clear();
            this.lbResults.Items.Clear();
        }

        void txtSearch_GotFocus(object sender, EventArgs e)
        {
            this.inputPanel.Enabled = true;
        }

        void txtSearch_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel.Enabled = false;
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Refuses to close while no city is added, since MainForm reads the first city next.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // A new Location slot has the Code "City1", as the first-run test checks. If slot 0
            // still holds it, no city counts as added.
            if (Helper.configuration.Cities[0].Code == "City1")
            {
                MessageBox.Show("Add least one city should be added!");
                e.Cancel = true;
                return;
            }
            // LocationCode is set before Serialize so that the saved file already names the city
            // to show.
            Helper.configuration.LocationCode = Helper.configuration.Cities[0].Code;
            Config.Serialize();
            base.OnClosing(e);
        }
    }
}
