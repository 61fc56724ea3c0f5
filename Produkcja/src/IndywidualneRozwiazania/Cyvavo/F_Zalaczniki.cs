/*
 * Shows a maximized modal window of tabs for a product. The tabs are an optional read-only notes
 * tab built from the norm's extra description, followed by one image tab per picture file in the
 * product's attachment folder. PopUp creates the form, fills the tab control and enables the print
 * and navigation tiles only when it adds a tab, then shows the dialog and disposes the form. Each
 * tile is wired to both click and press, and the tablet-mode setting decides which of the two
 * acts, so one gesture runs its action once. Printing reads the selected tab's Tag: "%" marks the
 * notes tab, and any other string is the image file path.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Produkcja;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.Properties;
using DevExpress.XtraReports.UI;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using System.Runtime.CompilerServices;



namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    public partial class F_Zalaczniki : Form
    {
        /// <summary>
        /// Set by PopUp only when the notes tab is created. Drukuj reads its symbol, name and
        /// description to print the notes page. It stays null when no notes tab exists.
        /// </summary>
        NormaProdukcji normaProdukcji = null;

        public F_Zalaczniki()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In tablet mode the action runs on click. The matching press handler covers the other
        /// mode, so exactly one of the pair acts.
        /// </summary>
        private void f_zamknij_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Zamknij();
        }

        /// <summary>
        /// The press handler checks Enabled itself before acting; the non-tablet path runs here.
        /// </summary>
        private void f_zamknij_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_zamknij.Enabled)
                return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Zamknij();
        }

        private void f_poprzedni_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Poprzedni();
        }

        private void f_poprzedni_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_poprzedni.Enabled)
                return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Poprzedni();
        }

        /// <summary>
        /// This uses the same click/press split as the other tiles. Drukuj decides between notes
        /// and image printing from the selected tab.
        /// </summary>
        private void f_drukuj_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Drukuj();
        }

        private void f_drukuj_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_drukuj.Enabled)
                return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Drukuj();
        }

        private void f_nastepny_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Nastepny();
        }

        private void f_nastepny_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_nastepny.Enabled)
                return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Nastepny();
        }

        #region Metody publiczne

        /// <summary>
        /// The notes tab needs both towar and norma to be non-null, while image tabs need only
        /// towar. The return value is the dialog's result, which is Cancel when the close tile is
        /// used.
        /// </summary>
        public static DialogResult PopUp(tordeTo.Encje.ITowarERP towar, NormaProdukcji norma)
        {
            using (F_Zalaczniki f_okno = new F_Zalaczniki())
            {
                if (towar != null && norma != null)
                {
                    string info = norma.DodatkowyOpis;
                    XtraTabPage page = new XtraTabPage();
                    TextBox picture = new System.Windows.Forms.TextBox();
                    page.Appearance.Header.BackColor = System.Drawing.Color.SteelBlue;
                    page.Appearance.Header.BackColor2 = System.Drawing.Color.DeepSkyBlue;
                    page.Appearance.Header.Options.UseBackColor = true;
                    page.Controls.Add(picture);
                    page.Image = global::Produkcja.Properties.Resources.Ecommerce_Tag_icon;
                    page.Name = "xtraTabPage2";
                    page.Size = new System.Drawing.Size(1175, 407);
                    page.Text = "Uwagi";
                    picture.Dock = System.Windows.Forms.DockStyle.Fill;
                    picture.Location = new System.Drawing.Point(0, 0);
                    picture.Name = "pictureBox1";
                    picture.Size = new System.Drawing.Size(1175, 407);
                    picture.TabIndex = 0;
                    picture.TabStop = false;
                    picture.Text = info;
                    picture.Font = new Font("Microsoft Sans Serif", 14, FontStyle.Regular, GraphicsUnit.Point, 238);
                    picture.Multiline = true;
                    picture.ScrollBars = ScrollBars.Vertical;
                    picture.Margin = new Padding(5, 5, 5, 5);
                    picture.ReadOnly = true;
                    // The "%" marker lets Drukuj tell the notes tab apart from image tabs, whose
                    // Tag is a file path.
                    page.Tag = "%";
                    f_okno.f_zakladki.TabPages.Add(page);
                    f_okno.normaProdukcji = norma;
                    // Only print is enabled here, because with the notes alone there is a single
                    // tab and the previous/next tiles would have nothing to move to.
                    f_okno.f_drukuj.Enabled = true;
                }

                if (towar != null)
                {
                    FileInfo[] info = null;
                    try
                    {
                        // The path is the configured base with the product symbol appended
                        // directly, with no separator added. A missing folder or an access error
                        // is swallowed and leaves info null, so the form still opens with only the
                        // notes tab, if there is one.
                        DirectoryInfo d = new DirectoryInfo(RI_ZP.Cyvavo_SciezkaZalacznikow + towar.Symbol);
                        info = d.GetFiles();
                    }
                    catch
                    {

                    }

                    if (info != null)
                        foreach (FileInfo file in info.OrderBy(x => x.FullName))
                            try
                            {
                                // The extension test lowercases the name, so "PHOTO.JPG" matches.
                                // Files with any other extension are skipped without notice.
                                if (file.Name.ToLower().EndsWith(".png") || file.Name.ToLower().EndsWith(".bmp") || file.Name.ToLower().EndsWith(".jpg") || file.Name.ToLower().EndsWith(".jpeg"))
                                {
                                    XtraTabPage page = new XtraTabPage();
                                    PictureBox picture = new System.Windows.Forms.PictureBox();
                                    page.Appearance.Header.BackColor = System.Drawing.Color.SteelBlue;
                                    page.Appearance.Header.BackColor2 = System.Drawing.Color.DeepSkyBlue;
                                    page.Appearance.Header.Options.UseBackColor = true;
                                    page.Controls.Add(picture);
                                    page.Image = global::Produkcja.Properties.Resources.Ecommerce_Tag_icon;
                                    page.Name = "xtraTabPage2";
                                    page.Size = new System.Drawing.Size(1175, 407);
                                    page.Text = file.Name;
                                    picture.Dock = System.Windows.Forms.DockStyle.Fill;
                                    picture.Location = new System.Drawing.Point(0, 0);
                                    picture.Name = "pictureBox1";
                                    picture.Size = new System.Drawing.Size(1175, 407);
                                    picture.TabIndex = 0;
                                    picture.TabStop = false;
                                    // If the file cannot be decoded, the Bitmap constructor throws
                                    // before the page is added, and the catch below drops only
                                    // that file.
                                    picture.Image = new Bitmap(file.FullName);
                                    picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                                    // The full path is kept so that Drukuj reloads the original
                                    // file at print time instead of using the displayed bitmap.
                                    page.Tag = file.FullName;
                                    f_okno.f_zakladki.TabPages.Add(page);
                                    // The tiles are enabled as soon as the first image tab is
                                    // added.
                                    f_okno.f_poprzedni.Enabled = true;
                                    f_okno.f_drukuj.Enabled = true;
                                    f_okno.f_nastepny.Enabled = true;
                                }
                            }
                            catch
                            {


                            }
                }

                // ShowDialog blocks until the window closes; the using block then disposes the
                // form.
                return f_okno.ShowDialog();
            }
        }

        #endregion 
        #region Metody prywatne


        private void Zamknij()
        {
            // Setting DialogResult on a modal form closes it, and PopUp returns Cancel to its
            // caller.
            DialogResult = DialogResult.Cancel; ;
        }

        private void Poprzedni()
        {
            // This bounds check keeps the index at 0 or above, so on the first tab the tile does
            // nothing.
            if (f_zakladki.SelectedTabPageIndex > 0)
                f_zakladki.SelectedTabPageIndex--;
        }

        private void Nastepny()
        {
            // This keeps the index at Count - 1 or below, so on the last tab the tile does
            // nothing.
            if (f_zakladki.SelectedTabPageIndex < f_zakladki.TabPages.Count - 1)
                f_zakladki.SelectedTabPageIndex++;
        }

        private void Drukuj()
        {
            try
            {
                // A tab whose Tag is not a string prints nothing and shows no message.
                if (f_zakladki.SelectedTabPage.Tag != null && f_zakladki.SelectedTabPage.Tag is string)
                {

                    if (Convert.ToString(f_zakladki.SelectedTabPage.Tag) == "%" && normaProdukcji != null)
                    {
                        PrintDocument printDocument = new PrintDocument();

                        //nazwa drukarki
                        printDocument.DefaultPageSettings.PrinterSettings.PrinterName = "WYDRUKI";
                        printDocument.DefaultPageSettings.Landscape = false;
                        // Each default margin is halved; for example, 100 hundredths of an inch
                        // becomes 50, which enlarges the printable area.
                        printDocument.DefaultPageSettings.Margins = new Margins(printDocument.DefaultPageSettings.Margins.Left / 2, printDocument.DefaultPageSettings.Margins.Right / 2, printDocument.DefaultPageSettings.Margins.Top / 2, printDocument.DefaultPageSettings.Margins.Bottom / 2);
                        printDocument.PrintPage += (sender, args) =>
                        {
                            // The header and description are drawn as one string at (20,20) on a
                            // single page, with HasMorePages left unset.
                            args.Graphics.DrawString("Dodatkowe uwagi dla wyrobu: " + normaProdukcji.Symbol + " - " + normaProdukcji.Nazwa + System.Environment.NewLine + System.Environment.NewLine + normaProdukcji.DodatkowyOpis, new Font("Arial", 14, FontStyle.Regular), Brushes.Black, 20, 20);
                        };
                        printDocument.Print();
                    }           
                    else
                    {
                        PrintDocument printDocument = new PrintDocument();

                        //nazwa drukarki
                        printDocument.DefaultPageSettings.PrinterSettings.PrinterName = "WYDRUKI";
                        printDocument.DefaultPageSettings.Landscape = false;
                        printDocument.DefaultPageSettings.Margins = new Margins(printDocument.DefaultPageSettings.Margins.Left / 2, printDocument.DefaultPageSettings.Margins.Right / 2, printDocument.DefaultPageSettings.Margins.Top / 2, printDocument.DefaultPageSettings.Margins.Bottom / 2);
                        printDocument.PrintPage += (sender, args) =>
                        {
                            // The image is loaded from disk inside the page handler, when the
                            // print job renders.
                            Image i = Image.FromFile(Convert.ToString(f_zakladki.SelectedTabPage.Tag));

                            Rectangle m = args.MarginBounds;
                    
                            // This fits the image inside the margin bounds while keeping its
                            // aspect ratio. Example: a 2000x1000 image (ratio 2) in 700x1000
                            // bounds (ratio 0.7) is relatively wider, so the height becomes
                            // 1000/2000*700 = 350, and it prints 700x350 from the top-left margin
                            // corner. Otherwise the width is reduced in the same way.
                            if ((double)i.Width / (double)i.Height > (double)m.Width / (double)m.Height)
                            {
                                m.Height = (int)((double)i.Height / (double)i.Width * m.Width);
                            }
                             else
                            {
                                m.Width = (int)((double)i.Width / (double)i.Height * m.Height);
                            }
                            args.Graphics.DrawImage(i, m);
                        };
                        printDocument.Print();
                    }   

                
                    // This message appears after Print returns, for both branches, and reports
                    // only that the job was passed to the printer.
                    adKontrolki.adMsgBox.PopUpOkej("Drukowanie załącznika", "Drukowanie załącznika", "Drukowanie zostało przekazane do drukarki", "OK");                  
                }
                
            }
            catch (Exception ex)
            {
                // Errors from printer setup, image loading or printing all end up here and are
                // shown with their message.
                adKontrolki.adMsgBox.PopUpError("Błąd drukowania", "Wystąpił błąd podczas drukowania", ex.Message, "OK");
            }
        }

        #endregion 
        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base call then releases the form
            // and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
