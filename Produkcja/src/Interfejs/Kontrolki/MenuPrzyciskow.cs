/*
 * Builds a vertical side menu whose entries are PozycjaMenu labels stacked 50 pixels apart, with a
 * background picture placed just below the last entry. DodajPrzycisk appends an entry, and from
 * then on the list order is the top-to-bottom order that the scrolling code relies on. A 20 ms
 * timer, once a caller enables the public field, checks where the cursor is over the panel.
 * Hovering in the lowest or highest 50 pixels slides every entry by 5 pixels, until the last
 * entry's bottom edge or the first entry's top edge comes into view. OnResize snaps the entries
 * back when a resize leaves a gap under the last one. A linked MenuBoczne decides how wide the
 * hover band is, and entering any entry sets its Chowaj flag to false.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class MenuPrzyciskow : PanelControl
    {
        PictureBox pictureBox;

        MenuBoczne menuBoczne;
        KolorystykaMenu kolorystykaMenu;
        public Timer timer;

        public MenuBoczne MenuBoczne { get => menuBoczne; set => menuBoczne = value; }
        /// <summary>
        /// Only the panel's own gradient changes here; entries take the theme when DodajPrzycisk
        /// runs, so entries added earlier keep their old colours.
        /// </summary>
        public KolorystykaMenu KolorystykaMenu
        {
            get => kolorystykaMenu;
            set
            {
                kolorystykaMenu = value;
                Appearance.BackColor = Kolorystyka.KolorCiemny(kolorystykaMenu);
                Appearance.BackColor2 = Kolorystyka.KolorJasny(kolorystykaMenu);
            }
        }
        /// <summary>
        /// Entry i starts at y = i*50, and First() and Last() are treated as the top and bottom
        /// entries.
        /// </summary>
        public List<PozycjaMenu> przyciski { get; private set; }

        public MenuPrzyciskow()
        {
            przyciski = new List<PozycjaMenu>();

            timer = new Timer();
            // A step of 5 px every 20 ms scrolls at about 250 px per second.
            timer.Interval = 20;
            timer.Tick += new EventHandler(timer_Tick);


            Appearance.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
            Appearance.Options.UseBackColor = true;

            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            LookAndFeel.Style = LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Margin = new Padding(0);


            pictureBox = new PictureBox();
            pictureBox.BackColor = System.Drawing.Color.Transparent;
            pictureBox.Image = global::Produkcja.Properties.Resources.M_TLO;
            pictureBox.Name = "pictureBox5";
            pictureBox.Size = new System.Drawing.Size(200, 200);
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            Controls.Add(pictureBox);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            System.Drawing.Point p;
            try
            {
                // If the screen position can't be computed, this tick is skipped.
                p = PointToScreen(System.Drawing.Point.Empty);
            }
            catch
            {
                return;
            }
            // The cursor's offset from the panel's left edge must be 1–199 px while Chowaj is
            // false, or 1–49 px while it is true. For example, with the panel at screen x=100 and
            // the cursor at x=180, the offset is 80, which passes only while Chowaj is false.
            if (menuBoczne != null && (!menuBoczne.Chowaj && ((Cursor.Position.X - p.X > 0 && Cursor.Position.X - p.X < 200)) || (menuBoczne.Chowaj && ((Cursor.Position.X - p.X > 0 && Cursor.Position.X - p.X < 50)))))
            {
                if (Cursor.Position.Y - p.Y >= 0 && Cursor.Position.Y - p.Y <= Height)
                {
                    //dol
                    if (przyciski.Count > 0)
                    {
                        // For example, with Height 300 and 8 entries, the last entry sits at
                        // y=350, so 350+50 > 300 and the cursor in the lowest 50 px moves
                        // everything up.
                        if (przyciski.Last().Location.Y + 50 > Height)
                            if (Cursor.Position.Y - p.Y >= Height - 50)
                                foreach (var item in przyciski)
                                {
                                    item.Location = new System.Drawing.Point(item.Location.X, item.Location.Y - 5);
                                }
                        //gora
                        if (przyciski.First().Location.Y < 0)
                            if (Cursor.Position.Y - p.Y <= 50)
                                foreach (var item in przyciski)
                                {
                                    item.Location = new System.Drawing.Point(item.Location.X, item.Location.Y + 5);
                                }
                    }
                }
            }
        }

        public void DodajPrzycisk(string napis, System.Drawing.Image image1, System.Drawing.Image image2, Action<object, EventArgs> pozycjaMenu_Click)
        {
            PozycjaMenu pm = new PozycjaMenu();
            // The new entry goes directly under the current last one, assuming nothing has been
            // scrolled yet.
            pm.Location = new System.Drawing.Point(0, przyciski.Count * 50);
            pm.Text = napis;
            pm.Ikonka = image1;
            pm.IkonkaH = image2;
            pm.Click += new EventHandler(pozycjaMenu_Click);
            pm.MouseMove += new MouseEventHandler(pozycjaMenu_Move);
            pm.MouseEnter += new EventHandler(pm_mouse_enter);
            pm.KolorystykaMenu = kolorystykaMenu;

            przyciski.Add(pm);
            Controls.Add(pm);
            // The picture follows the entry count, so it always starts just below the bottom
            // entry.
            pictureBox.Location = new System.Drawing.Point(0, przyciski.Count * 50);
        }

        public void OdznaczWszystkie()
        {
            // The Wybrany setter repaints each entry, so the cleared selection shows at once.
            foreach (var item in przyciski)
            {
                item.Wybrany = false;
            }
        }

        private void pozycjaMenu_Move(object sender, MouseEventArgs e)
        {
            // Each event shifts all entries 5 px against the sign of Delta, whatever the positions
            // of the first and last entries.
            if (e.Delta > 0)
                foreach (var item in przyciski)
                {
                    item.Location = new System.Drawing.Point(item.Location.X, item.Location.Y - 5);
                }
            if (e.Delta < 0)
                foreach (var item in przyciski)
                {
                    item.Location = new System.Drawing.Point(item.Location.X, item.Location.Y + 5);
                }
        }

        private void pm_mouse_enter(object sender, EventArgs e)
        {
            if (menuBoczne != null)
            {
                // A false Chowaj widens the timer's horizontal hover band from 50 to 200 px.
                menuBoczne.Chowaj = false;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Refresh();
            if (przyciski.Count > 0)
            {
                // This runs only when the entries are scrolled up and still leave empty space at
                // the bottom. If all of them fit, they reset to i*50. Otherwise they are
                // bottom-aligned at Height-(Count-i)*50; for example, Height 220 with 5 entries
                // puts the first at -30 and the last at 170.
                if (przyciski.Last().Location.Y + 50 < Height)
                    if (przyciski.First().Location.Y < 0)
                        if (Height >= przyciski.Count * 50)
                            for (int i = 0; i < przyciski.Count; i++)
                                przyciski[i].Location = new System.Drawing.Point(0, i * 50);
                        else
                            for (int i = 0; i < przyciski.Count; i++)
                            {
                                przyciski[i].Location = new System.Drawing.Point(0, Height - (przyciski.Count - i) * 50);
                            }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disabling the timer first stops ticks from reaching this control while it is being
            // disposed.
            timer.Enabled = false;
            base.Dispose(disposing);
        }
    }
}
