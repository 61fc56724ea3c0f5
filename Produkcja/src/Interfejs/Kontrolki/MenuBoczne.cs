/*
 * Makes a side panel that slides between 60 and 210 pixels wide depending on where the mouse
 * cursor is relative to the containing form. A WinForms timer polls the cursor every 20 ms. Each
 * tick decides through the chowaj flag whether to collapse, then moves Width halfway toward its
 * target. Zdokowane keeps the panel expanded. Nothing in this class starts the timer, so the owner
 * has to enable the public timer field.
 */
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class MenuBoczne: Panel
    {
        
        private int min_width = 60;
        private int max_width = 210;

        /// <summary>
        /// True means shrink toward min_width and false means grow toward max_width; it is set by
        /// the tick rules, by mouse leave and through Chowaj.
        /// </summary>
        private bool chowaj;
        public  bool Chowaj
        {
	            get { return chowaj; }
	            set { chowaj = value; }
        }

        KolorystykaMenu kolorystyka;
        public KolorystykaMenu Kolorystyka
        {
            get { return kolorystyka; }
            set { kolorystyka = value; }
        }

        bool zdokowane;
        public bool Zdokowane
        {
            get { return zdokowane; }
            set { zdokowane = value; }
        }

        #region Timer

            public Timer timer;
            
        #endregion


        public MenuBoczne()
        {

            chowaj = true;
            
            #region Timer

                timer = new Timer();
                timer.Interval = 20;
                timer.Tick += new EventHandler(timer_Tick);
            
            #endregion

                kolorystyka = KolorystykaMenu.Kierownictwo;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Exceptions from a tick are caught and ignored, so the timer keeps firing.
            try
            {
                // Without a parent form there is no reference rectangle, so the tick does nothing.
                if(FindForm() == null)
                {
                    return;
                }
                // Rules run in order and later ones win. The panel collapses when the cursor is
                // more than 210 pixels right of the form's left edge and expands within the first
                // 60 pixels. It collapses anywhere outside the form. Between 60 and 210 the
                // previous state is kept.
                if (Cursor.Position.X - FindForm().Location.X > max_width && Width != min_width)
                {
                    chowaj = true;
                }
                if (Cursor.Position.X - FindForm().Location.X <= min_width && Cursor.Position.X - FindForm().Location.X >= 0 && Width != max_width)
                {
                    chowaj = false;
                }
                if (Cursor.Position.X < FindForm().Location.X || Cursor.Position.X > FindForm().Location.X + FindForm().Width || Cursor.Position.Y < FindForm().Location.Y || Cursor.Position.Y > FindForm().Location.Y + FindForm().Height)
                {
                    chowaj = true;
                }

                // A docked menu is never collapsed, whatever the cursor does.
                if (zdokowane && chowaj)
                    chowaj = false;

                if (chowaj)
                {
                    if (Width != min_width)
                    {
                        // Halves the gap above min_width with integer division, for example 210,
                        // 135, 97, 78, 69, 64, 62, 61, 60.
                        Width = min_width + (Width - min_width) / 2;
                    }
                    if (Width < min_width)
                    {
                        Width = min_width;
                    }
                }


                if (!chowaj)
                {
                    if (Width != max_width)
                    {
                        // Halves the gap below max_width, for example 60, 135, 173, 192, 201, 206,
                        // 208, 209, 210.
                        Width = max_width - ((max_width - min_width) - (Width - min_width)) / 2;
                    }
                    if (Width > max_width)
                    {
                        Width = max_width;
                    }
                }
            }
            catch { }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Only sets the flag; the next tick sets it back to false if the cursor is still
            // within the form's left 60-pixel strip.
            chowaj = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Stops the timer before disposal so no further tick runs against the disposed panel.
            timer.Enabled = false;
            base.Dispose(disposing);
        }
    }
}
