/*
 * Flat drop-down button whose menu offers search, export, refresh, filter reset and restoring the
 * default column layout for an assigned adGridControl. It shows only its arrow image and opens the
 * menu just below itself when clicked. Search and export act on GridControl directly. Refresh and
 * filter reset are only raised as events for the owner to handle. The column-layout item sets
 * PrzywracanieKolumn and then raises Odswież, so the owner's refresh handler does the actual
 * restoring.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Przycisk menu siatki schematu: szukaj, eksport do pliku, odśwież, resetuj filtry, domyślny
    /// układ kolumn. Odpowiednik adFiltrPanelButton dla adGridControl.
    /// </summary>
    public class adGridButton : Button
    {
        /// <summary>
        /// Owns the context menu, so Dispose releases the menu along with the button.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem znajdzToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem eksportujToolStripMenuItem;
        private ToolStripMenuItem odswiezToolStripMenuItem;
        private ToolStripMenuItem resetujFiltryToolStripMenuItem;
        private ToolStripMenuItem ukladKolumnToolStripMenuItem;

        public event EventHandler Odswież;
        public event EventHandler ResetujFiltry;

        /// <summary>
        /// Every grid action returns early while this is null, so it must be assigned before
        /// search, export or layout restore do anything.
        /// </summary>
        public adGridControl GridControl { get; set; }

        public adGridButton() : base()
        {
            components = new System.ComponentModel.Container();
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Image = adKontrolki.Properties.Resources.butarr;
            this.Size = new Size(42, 33);
            this.Text = " ";
            this.UseVisualStyleBackColor = true;
            this.Click += new EventHandler(this.adGridButton_Click);
            this.MouseEnter += (s, e) => this.FlatStyle = FlatStyle.Standard;
            this.MouseLeave += (s, e) => this.FlatStyle = FlatStyle.Flat;

            contextMenuStrip1 = new ContextMenuStrip(components);
            znajdzToolStripMenuItem = new ToolStripMenuItem("&Szukaj", null, znajdzToolStripMenuItem_Click) { ShortcutKeys = Keys.F7 };
            toolStripMenuItem1 = new ToolStripSeparator();
            eksportujToolStripMenuItem = new ToolStripMenuItem("&Eksportuj do pliku", null, eksportujToolStripMenuItem_Click) { ShortcutKeys = Keys.F10 };
            odswiezToolStripMenuItem = new ToolStripMenuItem("Odśwież", null, odswiezToolStripMenuItem_Click) { ShortcutKeys = Keys.F5 };
            resetujFiltryToolStripMenuItem = new ToolStripMenuItem("Resetuj filtry", null, resetujFiltryToolStripMenuItem_Click);
            ukladKolumnToolStripMenuItem = new ToolStripMenuItem("Przywróć domyślny układ kolumn", null, ukladKolumnToolStripMenuItem_Click);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { znajdzToolStripMenuItem, toolStripMenuItem1, eksportujToolStripMenuItem, odswiezToolStripMenuItem, resetujFiltryToolStripMenuItem, ukladKolumnToolStripMenuItem });
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The menu is attached to the grid on the first paint after GridControl is assigned,
            // so the shortcut keys work inside the grid too.
            if (GridControl != null && GridControl.ContextMenuStrip == null)
                GridControl.ContextMenuStrip = this.contextMenuStrip1;
        }

        /// <summary>
        /// Any text assigned is overwritten with a single space so only the image shows. The second
        /// assignment equals the current text, so it does not start the change again.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Text = " ";
        }

        private void adGridButton_Click(object sender, EventArgs e)
        {
            // p is the button's bottom-left corner in the parent's coordinates, and the menu opens
            // 10 pixels above it. A button at (100, 50) with height 33 opens the menu at (100,
            // 73).
            Point p = new Point(this.Location.X, this.Location.Y + this.Height);
            contextMenuStrip1.Show(this.Parent, new Point(p.X, p.Y - 10));
        }

        /// <summary>
        /// Włącza lub wyłącza wiersz filtrowania kolumn siatki.
        /// </summary>
        public void znajdzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each call flips the auto-filter row on or off; with no grid or view it does nothing.
            // The method is public, so other code can trigger the same toggle as F7.
            if (GridControl == null || GridControl.GridView == null) return;
            GridControl.GridView.OptionsView.ShowAutoFilterRow = !GridControl.GridView.OptionsView.ShowAutoFilterRow;
        }

        /// <summary>
        /// The menu item is passed on as sender; with no subscriber the click does nothing.
        /// </summary>
        private void odswiezToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Odswież != null)
                Odswież(sender, e);
        }

        private void resetujFiltryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ResetujFiltry != null)
                ResetujFiltry(sender, e);
        }

        /// <summary>
        /// The flag is set before Odswież is raised so that the refresh handler can see it. Nothing
        /// happens when no grid is assigned.
        /// </summary>
        private void ukladKolumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GridControl == null) return;
            GridControl.PrzywracanieKolumn = true;
            if (Odswież != null)
                Odswież(sender, e);
        }

        private void eksportujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GridControl == null) return;
            try
            {
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {
                    saveFileDialog1.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html";
                    // Any result other than Cancel goes on to the export.
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        string exportFilePath = saveFileDialog1.FileName;
                        // The extension is taken from the chosen name exactly as typed and matched
                        // case-sensitively. A name such as "raport.XLSX" or "raport.htm" matches
                        // no case, so nothing is exported.
                        switch (new FileInfo(exportFilePath).Extension)
                        {
                            case ".xls": GridControl.ExportToXls(exportFilePath); break;
                            case ".xlsx": GridControl.ExportToXlsx(exportFilePath); break;
                            case ".rtf": GridControl.ExportToRtf(exportFilePath); break;
                            case ".pdf": GridControl.ExportToPdf(exportFilePath); break;
                            case ".html": GridControl.ExportToHtml(exportFilePath); break;
                        }
                        // Success is judged by the file existing afterwards. An existing file is
                        // opened in its associated program, and a failure to launch has its own
                        // message.
                        if (File.Exists(exportFilePath))
                        {
                            try
                            {
                                Process.Start(exportFilePath);
                            }
                            catch
                            {
                                MessageBox.Show("Nie można otworzyć pliku." + Environment.NewLine + Environment.NewLine + "Plik: " + exportFilePath, "Błąd wczytywania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                            MessageBox.Show("Nie można zapisać pliku." + Environment.NewLine + Environment.NewLine + "Plik: " + exportFilePath, "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
                // Any exception thrown by the dialog or by the export lands here and is reported
                // with this one generic message.
                MessageBox.Show("Eksport danych do Excel'a zakończył się niepowodzeniem.", "Nazwa", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container disposes the menu it owns, and base.Dispose runs in every case.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
