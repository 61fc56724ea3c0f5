namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    partial class R_KalendarzWynikowProdukcji
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny być zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            adKontrolki.Kalendarz.CalendarHighlightRange calendarHighlightRange1 = new adKontrolki.Kalendarz.CalendarHighlightRange();
            adKontrolki.Kalendarz.CalendarHighlightRange calendarHighlightRange2 = new adKontrolki.Kalendarz.CalendarHighlightRange();
            adKontrolki.Kalendarz.CalendarHighlightRange calendarHighlightRange3 = new adKontrolki.Kalendarz.CalendarHighlightRange();
            adKontrolki.Kalendarz.CalendarHighlightRange calendarHighlightRange4 = new adKontrolki.Kalendarz.CalendarHighlightRange();
            adKontrolki.Kalendarz.CalendarHighlightRange calendarHighlightRange5 = new adKontrolki.Kalendarz.CalendarHighlightRange();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.monthView1 = new adKontrolki.Kalendarz.MonthView();
            this.calendar1 = new adKontrolki.Kalendarz.Calendar();
            this.adFiltr1 = new adKontrolki.GridScheme.adFiltr();
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.monthView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.calendar1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.adFiltr1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(893, 587);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // monthView1
            // 
            this.monthView1.ArrowsColor = System.Drawing.SystemColors.Window;
            this.monthView1.ArrowsSelectedColor = System.Drawing.Color.Gold;
            this.monthView1.DayBackgroundColor = System.Drawing.Color.Empty;
            this.monthView1.DayGrayedText = System.Drawing.SystemColors.GrayText;
            this.monthView1.DaySelectedBackgroundColor = System.Drawing.SystemColors.Highlight;
            this.monthView1.DaySelectedColor = System.Drawing.SystemColors.WindowText;
            this.monthView1.DaySelectedTextColor = System.Drawing.SystemColors.HighlightText;
            this.monthView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthView1.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.monthView1.ItemPadding = new System.Windows.Forms.Padding(2);
            this.monthView1.Location = new System.Drawing.Point(3, 33);
            this.monthView1.MonthTitleColor = System.Drawing.SystemColors.ActiveCaption;
            this.monthView1.MonthTitleColorInactive = System.Drawing.SystemColors.InactiveCaption;
            this.monthView1.MonthTitleTextColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.monthView1.MonthTitleTextColorInactive = System.Drawing.SystemColors.InactiveCaptionText;
            this.monthView1.Name = "monthView1";
            this.monthView1.Size = new System.Drawing.Size(194, 551);
            this.monthView1.TabIndex = 2;
            this.monthView1.Text = "monthView1";
            this.monthView1.TodayBorderColor = System.Drawing.Color.Maroon;
            // 
            // calendar1
            // 
            this.calendar1.AllowScrollScale = true;
            this.calendar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendar1.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.calendar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            calendarHighlightRange1.DayOfWeek = System.DayOfWeek.Monday;
            calendarHighlightRange1.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange1.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange2.DayOfWeek = System.DayOfWeek.Tuesday;
            calendarHighlightRange2.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange2.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange3.DayOfWeek = System.DayOfWeek.Wednesday;
            calendarHighlightRange3.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange3.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange4.DayOfWeek = System.DayOfWeek.Thursday;
            calendarHighlightRange4.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange4.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange5.DayOfWeek = System.DayOfWeek.Friday;
            calendarHighlightRange5.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange5.StartTime = System.TimeSpan.Parse("08:00:00");
            this.calendar1.HighlightRanges = new adKontrolki.Kalendarz.CalendarHighlightRange[] {
        calendarHighlightRange1,
        calendarHighlightRange2,
        calendarHighlightRange3,
        calendarHighlightRange4,
        calendarHighlightRange5};
            this.calendar1.ItemRoundness = 9;
            this.calendar1.KeepOffset = true;
            this.calendar1.Location = new System.Drawing.Point(203, 3);
            this.calendar1.MaximumFullDays = 30;
            this.calendar1.Name = "calendar1";
            this.tableLayoutPanel1.SetRowSpan(this.calendar1, 2);
            this.calendar1.Size = new System.Drawing.Size(687, 581);
            this.calendar1.TabIndex = 0;
            this.calendar1.Text = "calendar1";
            this.calendar1.TimeScale = adKontrolki.Kalendarz.CalendarTimeScale.ThirtyMinutes;
            this.calendar1.TimeScaleUnitHeight = 13;
            this.calendar1.LoadItems += new adKontrolki.Kalendarz.Calendar.CalendarLoadEventHandler(this.calendar1_LoadItems);
            this.calendar1.HighlightedDay += new adKontrolki.Kalendarz.Calendar.HighlightedDayEventHandler(this.calendar1_HighlightedDay);
            this.calendar1.ItemMouseHover += new adKontrolki.Kalendarz.Calendar.CalendarItemEventHandler(this.calendar1_ItemMouseHover);
            this.calendar1.ItemMouseHoverLeave += new System.EventHandler(this.calendar1_ItemMouseHoverLeave);
            this.calendar1.MouseLeave += new System.EventHandler(this.calendar1_MouseLeave);
            // 
            // adFiltr1
            // 
            this.adFiltr1.adGridView = null;
            this.adFiltr1.BackColor = System.Drawing.Color.White;
            this.adFiltr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adFiltr1.Location = new System.Drawing.Point(0, 3);
            this.adFiltr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr1.MultiWybor = false;
            this.adFiltr1.Name = "adFiltr1";
            this.adFiltr1.Napis = "Pracownik:";
            this.adFiltr1.NapisDefault = null;
            this.adFiltr1.NapisWartości = "";
            this.adFiltr1.Size = new System.Drawing.Size(79, 24);
            this.adFiltr1.TabIndex = 3;
            this.adFiltr1.WartoscDefault = null;
            this.adFiltr1.Wybrano += new System.EventHandler(this.adFiltr1_Wybrano);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5000;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 60000;
            this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // R_KalendarzWynikowProdukcji
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "R_KalendarzWynikowProdukcji";
            this.Size = new System.Drawing.Size(893, 587);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.Kalendarz.Calendar calendar1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.Kalendarz.MonthView monthView1;
        private adKontrolki.GridScheme.adFiltr adFiltr1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.Timer timer1;

        public static System.Drawing.Image Obrazek = global::Produkcja.Properties.Resources.wyroby;
        public static string Naglowek = "Kalendarz wyników produkcji";
        public static string Opis = "Zestawienie danych na temat ilości wyprodukowanych produktów w danym okresie.";
        public static string HasloPomocy = "Kalendarz_wyników_produkcji";
    }
}
