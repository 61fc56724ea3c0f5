/*
 * Four WinForms controls built on standard and DevExpress controls. adFiltrPanelButton is a blank
 * image button that pops up a menu for an attached TreeList: find, export to a file, and a refresh
 * event the host handles. adGrupa is a DevExpress group panel that draws a help icon and a
 * collapse/expand icon in its caption; its mouse handlers hit-test both icons against the point
 * from WspPomocy and track the hovered icon in kursorNa. adLabelDown is a label that draws an
 * arrow image after its text and sizes itself to fit. adLabelShow fades its text in from the
 * background colour to ForeEndColor on a timer, started by Reset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors; using Kolory = DevExpress.Utils.AppearanceObject;
namespace adKontrolki
{
    /// <summary>
    /// Button whose menu acts on the TreeList set through the TreeList property. The menu is shown
    /// on click and attached to the tree as its context menu on the first paint where the tree has
    /// none.
    /// </summary>
    public class adFiltrPanelButton : Button
    {
        public adFiltrPanelButton():base()
        {
            // The container owns the context menu created below, so the menu is tied to this
            // component's container.
            components = new System.ComponentModel.Container();
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Image = adKontrolki.Properties.Resources.butarr;
            this.Size = new System.Drawing.Size(42, 33);
            // A blank caption in the same colour as the background leaves only the arrow image
            // visible; OnTextChanged keeps the caption blank later.
            this.Text = " ";
            this.ForeColor = this.BackColor;
            this.UseVisualStyleBackColor = true;
            // The enter and leave handlers switch between Flat and Standard style, so the button
            // border shows only while the pointer is over it.
            this.Click += new System.EventHandler(this.gtButton1_Click);
            this.MouseEnter += new System.EventHandler(this.gtButton1_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.gtButton1_MouseLeave);

            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.znajdzToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.odświeżToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odświeżToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();

            // Layout is suspended while the four items are added and resumed without a forced
            // layout pass at the end.
            this.contextMenuStrip1.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.znajdzToolStripMenuItem2,
            this.toolStripMenuItem2,
            this.odświeżToolStripMenuItem2,
            this.odświeżToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(274, 126);
            // 
            // znajdzToolStripMenuItem2
            // 
            this.znajdzToolStripMenuItem2.Name = "znajdzToolStripMenuItem2";
            this.znajdzToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.znajdzToolStripMenuItem2.Size = new System.Drawing.Size(273, 22);
            this.znajdzToolStripMenuItem2.Text = "&Szukaj";
            this.znajdzToolStripMenuItem2.Click += new System.EventHandler(this.znajdzToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(270, 6);
            // 
            // odświeżToolStripMenuItem2
            // 
            this.odświeżToolStripMenuItem2.Name = "odświeżToolStripMenuItem2";
            this.odświeżToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.odświeżToolStripMenuItem2.Size = new System.Drawing.Size(273, 22);
            this.odświeżToolStripMenuItem2.Text = "&Eksportuj do pliku";
            this.odświeżToolStripMenuItem2.Click += new System.EventHandler(this.odświeżToolStripMenuItem_Click2);
            // 
            // odświeżToolStripMenuItem
            // 
            this.odświeżToolStripMenuItem.Name = "odświeżToolStripMenuItem";
            this.odświeżToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.odświeżToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.odświeżToolStripMenuItem.Text = "Odśwież";
            this.odświeżToolStripMenuItem.Click += new System.EventHandler(this.Odswiez_Click);

            this.contextMenuStrip1.ResumeLayout(false);
        }
        /// <summary>
        /// Raised by the refresh menu item (F5). The control does no refreshing itself; subscribers
        /// reload the tree.
        /// </summary>
        public event EventHandler Odswież;
        private void Odswiez_Click(object sender, EventArgs e)
        {
            // The sender passed on is the menu item that was clicked, not this button.
            if (Odswież != null)
                Odswież(sender, e);
        }
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem znajdzToolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem odświeżToolStripMenuItem;
        private ToolStripMenuItem odświeżToolStripMenuItem2;
        /// <summary>
        /// Asks for a file name and exports the TreeList in the format picked by the file's
        /// extension. It then opens the file with its associated program, or reports that it could
        /// not be saved.
        /// </summary>
        public void odświeżToolStripMenuItem_Click2(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {
                    // The filter list holds five pairs of label and pattern; the extension of the
                    // chosen name, not the filter index, picks the export method.
                    saveFileDialog1.Filter = "Excel (2003)(.xls)|*.xls|Excel (2010) (.xlsx)|*.xlsx |RichText File (.rtf)|*.rtf |Pdf File (.pdf)|*.pdf |Html File (.html)|*.html";
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        string exportFilePath = saveFileDialog1.FileName;
                        // FileInfo.Extension includes the leading dot, e.g. "C:\\a\\raport.xlsx"
                        // gives ".xlsx", and the switch compares it case-sensitively.
                        string fileExtenstion = new FileInfo(exportFilePath).Extension;

                        // If no case matches, nothing is exported, and the File.Exists check below
                        // decides which message follows.
                        switch (fileExtenstion)
                        {
                            case ".xls":
                                treeList.ExportToXls(exportFilePath);
                                break;
                            case ".xlsx":
                                treeList.ExportToXlsx(exportFilePath);
                                break;
                            case ".rtf":
                                treeList.ExportToRtf(exportFilePath);
                                break;
                            case ".pdf":
                                treeList.ExportToPdf(exportFilePath);
                                break;
                            case ".html":
                                treeList.ExportToHtml(exportFilePath);
                                break;
                        }

                        // File.Exists is the only test of whether the export wrote anything; a
                        // missing file gives the save error instead of opening it.
                        if (File.Exists(exportFilePath))
                        {
                            try
                            {
                                // Process.Start with a file path opens it in the program
                                // associated with its extension; a failure here gets its own
                                // message rather than the outer one.
                                Process.Start(exportFilePath);
                            }
                            catch
                            {
                                String msg = "Nie można otworzyć pliku." + Environment.NewLine + Environment.NewLine + "Plik: " + exportFilePath;
                                MessageBox.Show(msg, "Błąd wczytywania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Notify the user that the file could not be saved
                            String msg = "Nie można zapisać pliku." + Environment.NewLine + Environment.NewLine + "Plik: " + exportFilePath;
                            MessageBox.Show(msg, "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch 
            {
                // Catches any exception from the dialog or the export, including a TreeList that
                // was never set.
                MessageBox.Show("Eksport danych do Excel'a zakończył się niepowodzeniem.", "Nazwa", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The context menu is attached here rather than in the TreeList setter, so a tree assigned
        /// at any time gets it at the next repaint. A menu the tree already has is left in place,
        /// and any exception is swallowed so painting continues.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            try
            {
                if (TreeList != null && TreeList.ContextMenuStrip==null)
                    TreeList.ContextMenuStrip = this.contextMenuStrip1;
            }
            catch { }
        }
        /// <summary>
        /// Setting Text to " " raises TextChanged once more only if the text changed. The second
        /// call sets the same value, so the recursion stops after one extra pass.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Text = " ";
        }
        /// <summary>
        /// The tree the menu acts on; it may be null until the host assigns it.
        /// </summary>
        private TreeList treeList;
        public TreeList TreeList
        {
            get { return treeList; }
            set { treeList = value; }
        }
        private void znajdzToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Needs TreeList to be set; nothing here catches the exception if it is null.
            this.TreeList.ShowFindPanel();
        }
        private void gtButton1_MouseLeave(object sender, EventArgs e)
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }

        private void gtButton1_MouseEnter(object sender, EventArgs e)
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        /// <summary>
        /// Shows the menu just under the button in the parent's coordinates, lifted by 10 px. With
        /// Location (100, 50) and Height 33, p is (100, 83) and the menu opens at (100, 73).
        /// </summary>
        private void gtButton1_Click(object sender, EventArgs e)
        {
            Point p = new Point(this.Location.X, this.Location.Y + this.Height);
            contextMenuStrip1.Show(this.Parent, new Point(p.X, p.Y - 10));
        }
        /// <summary>
        /// Holds the context menu created in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
    /// <summary>
    /// Group panel whose caption can show a 23x23 help icon, drawn when HasloWiki is not empty, and
    /// a collapse/expand icon 27 px to its left, drawn when ZwinRozwin is true. Clicking the help
    /// icon opens a page; clicking the other icon toggles Zwiniety.
    /// </summary>
    public class adGrupa : DevExpress.XtraEditors.GroupControl
    {
        /// <summary>
        /// Turns on the collapse/expand icon and its click and double-click handling.
        /// </summary>
        bool zwinRozwin;
        public bool ZwinRozwin
        {
            get { return zwinRozwin; }
            set { zwinRozwin = value; }
        }
        /// <summary>
        /// Swaps which of the Rozwin and Zwin images is shown for each Zwiniety state.
        /// </summary>
        bool zwinOdwrotneIkony;
        public bool ZwinOdwrotneIkony
        {
            get { return zwinOdwrotneIkony; }
            set { zwinOdwrotneIkony = value; }
        }
        /// <summary>
        /// Raises ZwinietyChanged, with null event data, only when the value really changes. The
        /// panel itself does not resize on it; subscribers act on the change.
        /// </summary>
        bool zwiniety;
        public bool Zwiniety
        {
            get { return zwiniety; }
            set
            {
                if (this.zwiniety != value)
                {
                    this.zwiniety = value;
                    if(ZwinietyChanged!=null)
                        ZwinietyChanged(this, null);
                }
                else
                    this.zwiniety = value; 
            }
        }
        public event EventHandler ZwinietyChanged;
        /// <summary>
        /// Text appended to Kontrolki.AdresStronyWiki to form the help address; an empty value
        /// hides the help icon and disables its click.
        /// </summary>
        string hasloWiki;
        public string HasloWiki
        {
            get { return hasloWiki; }
            set { hasloWiki = value; }
        }
        /// <summary>
        /// Storing a value not handled by any branch keeps the current caption colours.
        /// </summary>
        ZestawKolorow captionKolor;
        public ZestawKolorow CaptionKolor
        {
            get { return captionKolor; }
            set 
            {
                this.captionKolor = value;
                if (value == ZestawKolorow.Niebieski)
                {
                    this.AppearanceCaption.BackColor = Color.SteelBlue;
                    this.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
                }
                if (value == ZestawKolorow.Morski_Szefostwo)
                {
                    this.AppearanceCaption.BackColor = Color.Teal;
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(0, 192, 192);
                }
                if (value == ZestawKolorow.Czerwony_Kierownik)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(64, 0, 0);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(192, 0, 0);
                }
                if (value == ZestawKolorow.Granatowy_Technolodzy)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(0, 0, 192);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(128, 128, 255);
                }
                if (value == ZestawKolorow.Zielony_Brygadzista)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(0, 64, 0);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(0, 192, 0);
                }
                if (value == ZestawKolorow.Pomaranczowy)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(192, 64, 0);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(255, 128, 0);
                }
                if (value == ZestawKolorow.Zolty)
                {
                    this.AppearanceCaption.BackColor = Color.Olive;
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(192, 192, 0);
                }
                if (value == ZestawKolorow.Wyszarzony)
                {
                    this.AppearanceCaption.BackColor = Color.Gray;
                    this.AppearanceCaption.BackColor2 = Color.Wheat;
                }
                if (value == ZestawKolorow.Pomaranczowy_Analityka)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(192, 64, 0);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(255, 192, 128);
                }
                if (value == ZestawKolorow.Granatowy_Magazynierzy)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(0, 0, 192);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(255, 192, 128);
                }
                if (value == ZestawKolorow.Granatowy_Handlowcy)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(0, 0, 192);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(255, 255, 128);
                }
                if (value == ZestawKolorow.Granatowy_Logistycy)
                {
                    this.AppearanceCaption.BackColor = Color.FromArgb(0, 0, 192);
                    this.AppearanceCaption.BackColor2 = Color.FromArgb(128, 255, 128);
                }
                if (value == ZestawKolorow.Fioletowy)
                {
                    this.AppearanceCaption.BackColor = Color.DarkSlateBlue;
                    this.AppearanceCaption.BackColor2 = Color.MediumSlateBlue;
                }
            
            }
        }
        /// <summary>
        /// Sets the fonts, colours and size of the panel and its caption. The caption colours here
        /// match ZestawKolorow.Niebieski, so captionKolor is set directly below rather than through
        /// the property.
        /// </summary>
        public adGrupa()
        {
            this.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;

            this.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AppearanceCaption.Options.UseBackColor = true;
            this.AppearanceCaption.Options.UseFont = true;
            this.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.Location = new System.Drawing.Point(3, 3);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "groupControl1";
            this.Size = new System.Drawing.Size(849, 614);
            this.TabIndex = 1;
            this.Text = "Nazwa grupy";

            // Starts empty so the Length checks in the paint and mouse handlers do not meet a null
            // value.
            HasloWiki = "";

            captionKolor = ZestawKolorow.Niebieski;
            kursorNa = KursorNa.Niczym;
        }
        /// <summary>
        /// Which caption icon the pointer is over; paint reads it to redraw the hovered icon.
        /// </summary>
        private enum KursorNa
        { 
            Niczym,
            Pomocy,
            ZwinRozwin
        
        }
        KursorNa kursorNa;
        /// <summary>
        /// Top-left corner of the help icon. X is 26 px in from the right edge, and Y centres a 23
        /// px icon in a caption 23 px high, or CaptionImage height + 3. With Width 849 and no
        /// caption image this gives (823, 1); with a 32 px image, (35 − 23) / 2 = 6 and Y = 7.
        /// </summary>
        Point WspPomocy()
        { 
            int wysCaption = 23;
            if (CaptionImage != null)
                wysCaption = CaptionImage.Height+3;
            return new Point(this.Width-26, (int)Math.Ceiling(((decimal)wysCaption -new decimal(23))/new decimal(2))+1);
        }
        /// <summary>
        /// Draws the icons over the standard caption each time the panel paints. The positions are
        /// recalculated on every call, so they follow changes in Width or CaptionImage.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasloWiki.Length > 0)
            {
                e.Graphics.DrawImage(adKontrolki.Properties.Resources.Pomoc, WspPomocy().X, WspPomocy().Y, 23, 23);
                // While the hand cursor is over the help icon, the same image is drawn twice more
                // at the same place.
                if (Cursor == Cursors.Hand && kursorNa == KursorNa.Pomocy)
                {
                    e.Graphics.DrawImage(adKontrolki.Properties.Resources.Pomoc, WspPomocy().X, WspPomocy().Y, 23, 23);
                    e.Graphics.DrawImage(adKontrolki.Properties.Resources.Pomoc, WspPomocy().X, WspPomocy().Y, 23, 23);
                }
            }
            if (ZwinRozwin)
            {
                // Without ZwinOdwrotneIkony a collapsed panel shows Rozwin and an open one shows
                // Zwin; with it the two images are swapped.
                if (!ZwinOdwrotneIkony)
                    e.Graphics.DrawImage(Zwiniety ? adKontrolki.Properties.Resources.Rozwin : adKontrolki.Properties.Resources.Zwin, WspPomocy().X - 27, WspPomocy().Y, 23, 23);
                else
                    e.Graphics.DrawImage(Zwiniety ? adKontrolki.Properties.Resources.Zwin : adKontrolki.Properties.Resources.Rozwin, WspPomocy().X - 27, WspPomocy().Y, 23, 23);
                    
                if (Cursor == Cursors.Hand && kursorNa == KursorNa.ZwinRozwin)
                {
                    if (!ZwinOdwrotneIkony)
                    {
                        e.Graphics.DrawImage(Zwiniety ? adKontrolki.Properties.Resources.Rozwin : adKontrolki.Properties.Resources.Zwin, WspPomocy().X - 27, WspPomocy().Y, 23, 23);
                        e.Graphics.DrawImage(Zwiniety ? adKontrolki.Properties.Resources.Rozwin : adKontrolki.Properties.Resources.Zwin, WspPomocy().X - 27, WspPomocy().Y, 23, 23);
                    }
                    else 
                    {
                        e.Graphics.DrawImage(Zwiniety ? adKontrolki.Properties.Resources.Zwin : adKontrolki.Properties.Resources.Rozwin, WspPomocy().X - 27, WspPomocy().Y, 23, 23);
                        e.Graphics.DrawImage(Zwiniety ? adKontrolki.Properties.Resources.Zwin : adKontrolki.Properties.Resources.Rozwin, WspPomocy().X - 27, WspPomocy().Y, 23, 23);
                    }
                }
            }
        }
        /// <summary>
        /// Hit-tests the help icon first, then the collapse icon; both use strict bounds, so the
        /// edge pixels do not count. State, cursor and repaint change only when the hovered target
        /// changes, which avoids a refresh on every move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.X > WspPomocy().X && e.X<WspPomocy().X+23 && e.Y>WspPomocy().Y && e.Y<WspPomocy().Y+23)
            {
                if (kursorNa != KursorNa.Pomocy && HasloWiki.Length > 0)
                {
                    kursorNa = KursorNa.Pomocy;
                    this.Cursor = Cursors.Hand;
                    this.Refresh();
                }
            }
            else if (e.X > WspPomocy().X - 27 && e.X < WspPomocy().X + 23 - 27 && e.Y > WspPomocy().Y && e.Y < WspPomocy().Y + 23)
            {

                // A hit on the collapse icon counts only when ZwinRozwin is on, just as the help
                // hit above needs a non-empty HasloWiki.
                if (kursorNa != KursorNa.ZwinRozwin && ZwinRozwin)
                {
                    kursorNa = KursorNa.ZwinRozwin;
                    this.Cursor = Cursors.Hand;
                    this.Refresh();
                }
            }
            else
            {
                // Leaving both icons resets the state and cursor; a point on a disabled icon's
                // area falls in neither this branch nor a state change.
                if (kursorNa != KursorNa.Niczym)
                {
                    kursorNa = KursorNa.Niczym;
                    this.Cursor = Cursors.Arrow;
                    this.Refresh();
                }
            }

            base.OnMouseMove(e);
        }
        /// <summary>
        /// Clears any hover state, since the pointer can leave the control without a move event
        /// outside the icons.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            kursorNa = KursorNa.Niczym;
            this.Cursor = Cursors.Arrow;
            this.Refresh();
        }
        /// <summary>
        /// Uses the same strict bounds as OnMouseMove, so a click acts only where the hand cursor
        /// appears.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (HasloWiki.Length > 0)
            {
                if (e.X > WspPomocy().X && e.X < WspPomocy().X + 23 && e.Y > WspPomocy().Y && e.Y < WspPomocy().Y + 23)
                {
                    // Process.Start with an address string hands it to the system's default
                    // handler, such as the browser.
                    System.Diagnostics.Process.Start(Kontrolki.AdresStronyWiki+hasloWiki);
                }
            }
            if (ZwinRozwin)
            {
                if (e.X > WspPomocy().X - 27 && e.X < WspPomocy().X + 23 - 27 && e.Y > WspPomocy().Y && e.Y < WspPomocy().Y + 23)
                {

                    // Goes through the Zwiniety setter, so ZwinietyChanged is raised.
                    Zwiniety = !Zwiniety;
                }
            }
            base.OnMouseClick(e);
        }
        /// <summary>
        /// Double-clicking toggles over a wider area: the caption row from x = 2 up to the right
        /// edge of the collapse icon, not just the icon itself.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (ZwinRozwin)
            {
                if (e.X > 1 && e.X < WspPomocy().X+23 - 27 && e.Y > WspPomocy().Y && e.Y < WspPomocy().Y + 23)
                {
                    
                   Zwiniety = !Zwiniety;
                }
            }
            base.OnMouseDoubleClick(e);
        }
    }

    /// <summary>
    /// Label with an arrow image after its text that resets its own width to the measured text
    /// width plus 25 px on each paint.
    /// </summary>
    class adLabelDown : Label
    {
        public adLabelDown()
        {
            this.AutoSize = false;
            this.Cursor = Cursors.Hand;
            this.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        }
        /// <summary>
        /// Text width in pixels from the latest paint; OnTextChanged reuses it before the next
        /// paint measures again.
        /// </summary>
        int text_width=0;
        /// <summary>
        /// The arrow is drawn as a 20x12 image starting 2 px before the end of the text, 7 px from
        /// the top. For text 80 px wide it spans x 78 to 98, and the width becomes 105.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            this.text_width = (int)e.Graphics.MeasureString(this.Text, this.Font).Width;
            e.Graphics.DrawImage(adKontrolki.Properties.Resources.butarr, new Rectangle(text_width - 2, 7, 20, 12));
            this.Width = text_width + 25;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.text_width = (int)e.Graphics.MeasureString(this.Text, this.Font).Width;
            this.Width = text_width + 25;
        }
        /// <summary>
        /// The width set here uses the old text's measurement; the next paint corrects it for the
        /// new text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            this.AutoSize = false;
            base.OnTextChanged(e);
            this.Width = text_width + 25;
        }
        /// <summary>
        /// Each hover builds a new Font from the current one with only the Underline style; leaving
        /// rebuilds it as Regular.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.Font = new System.Drawing.Font(this.Font, FontStyle.Underline);
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            this.Font = new System.Drawing.Font(this.Font, FontStyle.Regular);
            base.OnMouseLeave(e);
        }
    }
    /// <summary>
    /// Label whose text stays the colour of its background until Reset runs. After LatencyMS
    /// milliseconds of ticks it then fades to ForeEndColor.
    /// </summary>
    public class adLabelShow : Label
    {
        int latency;
        public int LatencyMS
        {
            // Negative delays are clamped to 0, so the fade starts on the first tick.
            set { if (value < 0) latency = 0; else latency = value; }
            get { return latency; }
        }
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and can set ForeColor directly.
        /// </summary>
        Timer timer;
        /// <summary>
        /// In design mode a colour set in the designer also becomes the fade target; at run time
        /// only the shown colour changes, so the fade steps do not move the target.
        /// </summary>
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                if (this.DesignMode)
                    this.ForeEndColor = value;
            }
        }
        public Color ForeEndColor { get; set; }
        /// <summary>
        /// licznik counts elapsed milliseconds at 10 per tick; procent is the fade progress from 0
        /// to 100.
        /// </summary>
        int licznik;
        int procent;
        public adLabelShow()
        {
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            // Captures the default fore colour as the fade target before the text is hidden below.
            ForeEndColor = ForeColor;
            timer = new Timer();
            timer.Enabled = false;
            // 10 ms per tick matches the 10 added to licznik in timer_Tick.
            timer.Interval = 10;
            timer.Tick += new EventHandler(timer_Tick);
            procent = 0;
            latency = 0;
            // poza trybem designera kolor czcionki równy kolorowi tła,
            // aby tekst się nie pojawił przed animacją
             if (!this.DesignMode)
            {
                this.ForeColor = this.BackColor;
            }
        }
        /// <summary>
        /// Restarts the animation from hidden text; it can be called again at any time to replay
        /// the fade.
        /// </summary>
        public void Reset()
        {

            procent = 0;
            licznik = 0;
            this.ForeColor = this.BackColor;
            timer.Enabled = true;
        }
        /// <summary>
        /// Waits until licznik reaches LatencyMS, then adds 2 percent per tick, so a full fade
        /// takes 50 ticks. The tick after procent reaches 100 stops the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            licznik+=10;
            if (licznik >= LatencyMS)
                if (procent < 100)
                {

                    procent += 2;
                    // Each channel is moved linearly from the background toward ForeEndColor, with
                    // decimal arithmetic so the per-percent step is not cut to an integer.
                    // Example: background R 240 and target R 0 at 50 percent gives 240 + (−240 /
                    // 100) · 50 = 120. At 100 percent it is exactly the target.
                    this.ForeColor = Color.FromArgb(
                        (int)(this.BackColor.R + ((decimal)(ForeEndColor.R - this.BackColor.R) / (decimal)100) * procent),
                        (int)(this.BackColor.G + ((decimal)(ForeEndColor.G - this.BackColor.G) / (decimal)100) * procent),
                        (int)(this.BackColor.B + ((decimal)(ForeEndColor.B - this.BackColor.B) / (decimal)100) * procent));
                    
                }
                else
                {
                    // Stops the ticks once the fade is complete; licznik and procent stay as they
                    // are until Reset.
                    timer.Enabled = false;
                }
        }
    }
}
