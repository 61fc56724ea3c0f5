using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow
{
    /// <summary>
    /// Przycisk rozwijany: w stanie zwiniętym widać przycisk button1 o rozmiarze AnchorSize;
    /// kliknięcie (ButtonClick) otwiera pod nim okno z kontrolką przekazaną do InitializeDropDown,
    /// wyrównane do lewej lub prawej krawędzi przycisku (DockSide). FreezeDropDown zatrzymuje
    /// zamykanie części rozwijanej na czas okna dialogowego.
    /// </summary>
    public class adPlikiDownButton : UserControl
    {
        public enum eDockSide
        {
            Left,
            Right
        }

        protected DevExpress.XtraEditors.SimpleButton button1;

        private Control dropDownItem;
        private Form dropContainer;
        private Size anchorSize = new Size(121, 21);
        private bool zamrozony;
        private bool zamknietoNadPrzyciskiem;

        /// <summary>
        /// Ustawiane przez obsługę zdarzenia kliknięcia potomka, gdy sama obsłużyła kliknięcie.
        /// </summary>
        [Browsable(false)]
        public bool ClickButtonHandled { get; set; }

        [Browsable(false)]
        public bool Rozwiniety
        {
            get { return dropContainer != null && dropContainer.Visible; }
        }

        public eDockSide DockSide { get; set; } = eDockSide.Left;

        /// <summary>
        /// Rozmiar przycisku widocznego w stanie zwiniętym.
        /// </summary>
        public Size AnchorSize
        {
            get { return anchorSize; }
            set
            {
                anchorSize = value;
                button1.Size = anchorSize;
                if (dropDownItem != null) Size = anchorSize;
            }
        }

        public adPlikiDownButton()
        {
            button1 = new DevExpress.XtraEditors.SimpleButton();
            button1.Location = Point.Empty;
            button1.Size = anchorSize;
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            button1.Click += (s, e) => ButtonClick();
            Controls.Add(button1);
        }

        /// <summary>
        /// Przenosi kontrolkę do okna rozwijanego; wywoływać po InitializeComponent.
        /// </summary>
        protected void InitializeDropDown(Control dropDownItem)
        {
            if (this.dropDownItem != null)
                throw new Exception("Część rozwijana została już ustawiona.");
            this.dropDownItem = dropDownItem;
            Controls.Remove(dropDownItem);
            dropDownItem.Location = Point.Empty;
            dropContainer = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                KeyPreview = true,
                ClientSize = dropDownItem.Size
            };
            dropContainer.Controls.Add(dropDownItem);
            dropContainer.Deactivate += (s, e) =>
            {
                if (zamrozony) return;
                // A click on the button while open closes the list; the same click must not reopen it.
                zamknietoNadPrzyciskiem = RectangleToScreen(button1.Bounds).Contains(Cursor.Position);
                CloseDropDown();
            };
            dropContainer.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) CloseDropDown(); };
            dropContainer.FormClosing += (s, e) =>
            {
                // The container is reused: a user close only hides it.
                if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; CloseDropDown(); }
            };
            Size = anchorSize;
        }

        /// <summary>
        /// Kliknięcie przycisku: otwiera część rozwijaną albo ją zamyka, gdy jest otwarta.
        /// </summary>
        public virtual void ButtonClick()
        {
            if (zamknietoNadPrzyciskiem) { zamknietoNadPrzyciskiem = false; return; }
            if (dropContainer == null) return;
            if (dropContainer.Visible) { CloseDropDown(); return; }

            Point p = button1.PointToScreen(new Point(0, button1.Height));
            if (DockSide == eDockSide.Right)
                p.X = p.X + button1.Width - dropContainer.Width;
            dropContainer.Location = p;
            dropContainer.Show(FindForm());
        }

        /// <summary>
        /// Część rozwijana nie zamyka się po utracie aktywności (np. na czas okna dialogowego).
        /// </summary>
        public void FreezeDropDown(bool zamroz)
        {
            zamrozony = zamroz;
        }

        /// <summary>
        /// Przywraca zamykanie części rozwijanej i ponownie ją aktywuje, jeśli jest otwarta.
        /// </summary>
        public void UnFreezeDropDown()
        {
            zamrozony = false;
            if (dropContainer != null && dropContainer.Visible) dropContainer.Activate();
        }

        /// <summary>
        /// Zamyka część rozwijaną, jeśli jest otwarta (także z zewnątrz, np. przy blokadzie stacji).
        /// </summary>
        public void CloseDropDown()
        {
            if (dropContainer != null && dropContainer.Visible) dropContainer.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropContainer != null)
            {
                dropContainer.Dispose();
                dropContainer = null;
            }
            base.Dispose(disposing);
        }
    }
}
