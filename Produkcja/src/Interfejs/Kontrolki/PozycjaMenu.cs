/*
 * Draws a single 200x50 menu entry: a 50x50 icon on the left and white text padded to the right of
 * it. The Wybrany flag swaps the icon for IkonkaH and frames the icon area in white, repainting at
 * once. The mouse entering or leaving toggles underlined text and a white inner border.
 * KolorystykaMenu sets the background gradient and the outer outline colour. Ikonka and IkonkaH
 * hold default resource images until a caller replaces them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class PozycjaMenu : DevExpress.XtraEditors.LabelControl
    {
        Image ikonka;
        Image ikonkaH;
        bool wybrany;
        KolorystykaMenu kolorystykaMenu;

        /// <summary>
        /// True between mouse enter and leave; OnPaint uses it to draw the inner white frame.
        /// </summary>
        bool najechany;

        public Image Ikonka { get => ikonka; set => ikonka = value; }
        public Image IkonkaH { get => ikonkaH; set => ikonkaH = value; }

        public bool Wybrany
        {
            get => wybrany;
            set
            {
                wybrany = value;
                Refresh();
            }
        }
        /// <summary>
        /// The same theme also colours the 1 px outline drawn in OnPaint.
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
        public PozycjaMenu()
        {
            InitializeComponent();

            Appearance.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
            Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 0, 0);
            Appearance.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            Appearance.ForeColor = Color.White;
            Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

            AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            Location = new Point(0, 100);
            // The 52 px left padding keeps the text clear of the 50 px icon and its frame.
            Padding = new Padding(52, 0, 3, 0);
            Name = "pozycjaMenu";
            Size = new Size(200, 50);
            TabIndex = 1;

            ikonka = Properties.Resources.Pracownicy;
            ikonkaH = Properties.Resources.PracownicyH;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // These coordinates assume the 200x50 size set in the constructor.
            e.Graphics.DrawRectangle(new System.Drawing.Pen(Kolorystyka.KolorCiemny(kolorystykaMenu)), new System.Drawing.Rectangle(0, 0, 199, 49));

            if (najechany)
                e.Graphics.DrawRectangle(Pens.White, new Rectangle(1, 1, 197, 47));

            if (wybrany)
            {
                // Selection draws a white square around the icon cell and shows IkonkaH in place
                // of Ikonka.
                e.Graphics.DrawRectangle(Pens.White, new Rectangle(1, 1, 47, 47));
                e.Graphics.DrawImage(ikonkaH, new Rectangle(0, 0, 50, 50));
            }
            else
            {

                e.Graphics.DrawImage(ikonka, new Rectangle(0, 0, 50, 50));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The new font copies the current one with only Underline set; OnMouseLeave goes back
            // to Regular.
            Font = new Font(Font, System.Drawing.FontStyle.Underline);
            najechany = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
            najechany = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Sets the hand cursor so the entry reads as clickable.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            this.Cursor = Cursors.Hand;

            ResumeLayout(false);
        }
    }
}
