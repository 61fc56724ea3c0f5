/*
 * Shows the files linked to a database object through a PlikMgr inside a drop-down panel. The
 * files come from the manager's Pliki and Dolaczone, plus files in the network folder named after
 * a production norm's product symbol or after a production order's name. ButtonClick and Refresh
 * both rebuild the grid through ListaPlikow, so PlikMgr must be assigned before either runs.
 * Clicks on the icon columns print, download or open a row. The buttons under the grid upload a
 * new file, attach an existing one or detach one. Each of these three actions calls the Tylko
 * variant of the PlikMgr method when Obiekt_Id is 0 and the IZapisz variant otherwise, then
 * reloads the grid. Every modal dialog opened here is preceded by FreezeDropDown(true) and
 * followed by UnFreezeDropDown on each exit path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using adWspolne;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow
{
    /// <summary>
    /// Drop-down button that lists the files of PlikMgr. Cell 0 of each row, in the hidden Column1,
    /// holds either a PlikNaglowek (a file stored in the database) or a string with the full path
    /// (a file found in a network folder). Every click and detach handler branches on that type.
    /// </summary>
    public class adPlikiButton : adPlikiDownButton
    {
        /// <summary>
        /// Handlers receive the button that raised ClickButton, so they can read its PlikMgr and
        /// set its ClickButtonHandled without keeping a reference of their own.
        /// </summary>
        public delegate void EventClick(adPlikiButton adPlikiButton);

         /// <summary>
         /// A subscriber may set ClickButtonHandled to true to stop the default click handling. See
         /// ButtonClick.
         /// </summary>
         public event EventClick ClickButton = null;

         /// <summary>
         /// Stays null until a caller assigns a manager. ListaPlikow and the upload, attach and
         /// detach handlers dereference it without a check.
         /// </summary>
         private PlikMgr plikMgr = null;
         /// <summary>
         /// Setting the manager only changes the button's colour and image. The grid keeps its old
         /// rows until the next ButtonClick or Refresh calls ListaPlikow.
         /// </summary>
         public PlikMgr PlikMgr
         {
             get
             {
                 return this.plikMgr;
             }
             set
             {
                 this.plikMgr = value;
                 // Only Pliki sets the highlight. Files in Dolaczone and files in network folders
                 // leave the button grey.
                 if (value != null && value.Pliki.Count() > 0)
                 {
                     this.button1.BackColor = System.Drawing.Color.DeepSkyBlue;
                     this.button1.Image = Properties.Resources.file222;
                 }
                 else
                 {
                     // Assigning null also lands here, so clearing the manager resets the look
                     // without touching the null value.
                     this.button1.BackColor = System.Drawing.Color.LightGray;
                     this.button1.Image = Properties.Resources.file22;
                 }
             }
         }

         public adPlikiButton()
         {
             // Creates panel1, the grid, its columns and the three action buttons, and wires the
             // CellClick, CellPainting and button Click handlers.
             InitializeComponent();

             // Must follow InitializeComponent, because panel1 is created there.
             InitializeDropDown(this.panel1);
         }

         /// <summary>
         /// Defaults to false, which matches the 25-pixel row height and icon column widths set in
         /// InitializeComponent.
         /// </summary>
         private bool wersjaDotykowa = false;
         /// <summary>
         /// Touch mode only changes sizes. The icons are drawn at their own pixel size, and
         /// CellPainting centers them in the larger cell, so a 40-pixel cell leaves more margin
         /// around the same icon.
         /// </summary>
         public bool WersjaDotykowa
         {
             get
             {
                 return this.wersjaDotykowa;
             }
             set
             {
                this.wersjaDotykowa = value;
                // RowTemplate.Height applies only to rows added later. Rows already in the grid
                // keep their height until ListaPlikow rebuilds them.
                if (value == true)
                {
                    f_pliki.RowTemplate.Height = 40;

                    // The icon columns have AutoSizeMode None, so these widths hold even though
                    // the grid fills its width with AutoSizeColumnsMode.Fill.
                    Column5.Width = 40;
                    Column6.Width = 40;
                    Column7.Width = 40;
                    Column8.Width = 40;
                }
                else
                {
                    f_pliki.RowTemplate.Height = 25;

                    Column5.Width = 25;
                    Column6.Width = 25;
                    Column7.Width = 25;
                    Column8.Width = 25;
                }
             }
         }

         /// <summary>
         /// Replaces the default button face in the four icon columns with a fixed icon per column.
         /// Text columns and the header row keep their default painting. Column5 is hidden, so its
         /// branch only runs if that column is made visible.
         /// </summary>
         private void f_pliki_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
         {
             // A negative RowIndex is the header row, which keeps its default painting.
             if (e.RowIndex < 0) return;
             // Compares column indexes rather than cell types, so only these four columns get
             // custom painting.
             if (e.ColumnIndex == Column5.Index ||
                 e.ColumnIndex == Column6.Index ||
                 e.ColumnIndex == Column7.Index ||
                 e.ColumnIndex == Column8.Index)
             {
                 // Tutaj zmieniamy obraz
                 System.Drawing.Bitmap img = null;
                 // Exactly one of these four assignments matches, because the enclosing condition
                 // admits only these columns. img is therefore never null when it is used below.
                 if (e.ColumnIndex == Column5.Index) img = Produkcja.Properties.Resources.szukaj20;
                 if (e.ColumnIndex == Column6.Index) img = Produkcja.Properties.Resources.print20;
                 if (e.ColumnIndex == Column7.Index) img = Produkcja.Properties.Resources.down20;
                 if (e.ColumnIndex == Column8.Index) img = Produkcja.Properties.Resources.open20;

                 // Paints the background and border first. Setting Handled then stops the default
                 // button face from being drawn over the icon.
                 e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                 // Oblicz pozycję, aby obraz był wyśrodkowany
                 var x = (e.CellBounds.Width - img.Width) / 2;
                 // If a cell were smaller than its icon, these offsets would go negative and the
                 // image would start left of or above the cell.
                 var y = (e.CellBounds.Height - img.Height) / 2;
                 // The icon keeps its own size and is not stretched to the cell.
                 var imgWidth = img.Width;
                 var imgHeight = img.Height;

                 // Centers the icon in the cell with integer division. A 25-pixel cell and a
                 // 20-pixel icon give an offset of 2, so the icon sits 2 pixels from the left and
                 // 3 from the right.
                 var left = e.CellBounds.Left + x;
                 var top = e.CellBounds.Top + y;

                 // The bitmap is drawn after e.Paint, so it sits on top of the background and
                 // border painted for the cell.
                 e.Graphics.DrawImage(img, new System.Drawing.Rectangle(left, top, imgWidth, imgHeight));
                 e.Handled = true;
             }
         }

         /// <summary>
         /// Rebuilds the whole grid: first the database files, then files from the norm's network
         /// folder, then files from the order's network folder. PlikMgr must be set before this
         /// runs, since it is read with no null check.
         /// </summary>
         private void ListaPlikow()
         {
             // Clearing first lets this run on every open, refresh and edit without duplicating
             // rows.
             f_pliki.Rows.Clear();

             // Holds the database files to list. It is either Pliki alone or Pliki joined with the
             // files of the Dolaczone entries.
             IEnumerable<PlikNaglowek> lista = null;
             
             // Dolaczone may be null and is checked. Pliki is used without a check, so it must not
             // be null.
             if (this.PlikMgr.Dolaczone != null)
             {
                 // Union drops entries that are equal under PlikNaglowek's default equality, so a
                 // file in both Pliki and Dolaczone is listed once.
                 lista = this.PlikMgr.Pliki.Union(this.PlikMgr.Dolaczone.Select(p => p.Plik));
             }
             else
             {
                 // With no Dolaczone, the list is Pliki as the manager returns it, in its own
                 // order.
                 lista = this.PlikMgr.Pliki;
             }

             // Each database file becomes one row. With Union the Pliki entries come first,
             // followed by the Dolaczone files not already seen.
             foreach (var plik in lista)
             {
                 // The values follow the column order given to AddRange: Column1, Column2,
                 // Column3, Column4, Column9. The button columns come after them and get no
                 // values. The format groups thousands with a literal space, so 1500 KB shows as
                 // "1 500.000KB", with the culture's decimal separator.
                 f_pliki.Rows.Add(new object[] { plik, plik.OryginalnaNazwa, plik.OpisRozrzerzenia,
                     string.Format("{0:# ##0.000}", plik.WielkoscKB) + "KB",
                     (plik.TerminWaznosci == null) ? "(brak)" : plik.TerminWaznosci.Value.DataPL()});

                 // Only dates strictly before today count as expired. A file expiring today is not
                 // highlighted.
                 if (plik.TerminWaznosci != null && plik.TerminWaznosci.Value.Date < DateTime.Today)
                 {
                     // Rows.Count-1 is the row just added, because AllowUserToAddRows is false and
                     // the grid has no placeholder new row.
                     f_pliki.Rows[f_pliki.Rows.Count-1].Cells[Column9.Index].Style.BackColor = System.Drawing.Color.LightPink;
                     // Only the Termin cell of an expired row is restyled. The other cells of that
                     // row keep the grid's default style.
                     f_pliki.Rows[f_pliki.Rows.Count-1].Cells[Column9.Index].Style.ForeColor = System.Drawing.Color.Red;
                     // A new bold Font is built from the grid's font for each expired row.
                     f_pliki.Rows[f_pliki.Rows.Count-1].Cells[Column9.Index].Style.Font =
                         new System.Drawing.Font(f_pliki.Font, System.Drawing.FontStyle.Bold);
                 }
             }

             // An empty or blank setting turns off the norm's network folder lookup.
             if (Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikow.Trim().Length > 0)
             {
                 // The product whose symbol names the network folder. It stays null unless a
                 // production norm loads and has a TowarGT.
                 tordeTo.Encje.ITowarERP t = null;
                 // An Obiekt_Id of 0 or below skips loading the norm, so new, unsaved objects list
                 // no network files.
                 if (this.PlikMgr.Typ == TypObiektuEncji.NormaProdukcji && this.PlikMgr.Obiekt_Id > 0)
                 {
                     NormaProdukcji np = null;
                     // A false result from Wczytaj, a null norm or a norm without TowarGT leaves t
                     // as it was, so the folder lookup may not run.
                     if (NormaProdukcji.Wczytaj(out np, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, this.PlikMgr.Obiekt_Id, false))
                     {
                         if (np != null && np.TowarGT != null) t = np.TowarGT;
                     }
                 }

                 // When both Typ and Typ2 are production norms, the second one overwrites t, so
                 // only Obiekt2_Id's folder is listed.
                 if (this.PlikMgr.Typ2 == TypObiektuEncji.NormaProdukcji && this.PlikMgr.Obiekt2_Id > 0)
                 {
                     NormaProdukcji np = null;
                     if (NormaProdukcji.Wczytaj(out np, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, this.PlikMgr.Obiekt2_Id, false))
                     {
                         if (np != null && np.TowarGT != null) t = np.TowarGT;
                     }
                 }

                 // Without a product, no folder is read and the grid keeps only the database rows.
                 if (t != null)
                 {
                     // The outer try also covers sorting the file list. An error there drops every
                     // network row for this folder but keeps the rows added earlier.
                     try
                     {
                         // Stays null when the folder cannot be read, and that skips the listing
                         // below.
                         System.IO.FileInfo[] files = null;
                         try
                         {
                             // The folder name is appended to the setting with no separator, so
                             // the setting must end with a path separator.
                             System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(
                                Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikow +
                                this.OczyscSciezke(t.Symbol));
                             // GetFiles lists only the top folder, not subfolders. A missing or
                             // unreachable folder throws here, leaves files null and adds no rows.
                             files = di.GetFiles();
                         }
                         catch { }

                         // An existing but empty folder gives an empty array rather than null, so
                         // it adds no rows and raises no error.
                         if (files != null)
                         {
                             // Sorting by full path keeps the order the same from one refresh to
                             // the next.
                             foreach (System.IO.FileInfo fi in files.OrderBy(x => x.FullName))
                             {
                                 // Each file has its own try, so one failing entry is skipped and
                                 // the rest are still listed. The size is bytes divided by 1024: a
                                 // 1536-byte file shows as "1.500KB", with the decimal separator
                                 // taken from the culture.
                                 try
                                 {
                                     // A string in cell 0 marks a network file. These rows never
                                     // have an expiry date, so the Termin cell is never
                                     // highlighted.
                                     f_pliki.Rows.Add(new object[] { fi.FullName, fi.Name + " (lokalizacja sieciowa)",
                                        PlikNaglowek.GetOpisRozszerzenia(fi.Name),
                                        string.Format("{0:# ##0.000}", (decimal)fi.Length / (decimal)1024) + "KB",
                                        "(brak)",});
                                 }
                                 catch { }
                             }
                         }
                     }
                     catch { }
                 }
             }

             // The production order folder is handled the same way as the norm folder. A blank
             // SciezkaZalacznikowZP turns off this lookup.
             if (Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikowZP.Trim().Length > 0)
             {
                 // The order whose Nazwa names the network folder. It stays null unless
                 // Zlecenie.Wczytaj succeeds with a non-null result.
                 Zlecenie zp = null;
                 // As with norms, an id of 0 or below skips loading the order.
                 if (this.PlikMgr.Typ == TypObiektuEncji.ZlecenieProdukcji && this.PlikMgr.Obiekt_Id > 0)
                 {
                     Zlecenie z = null;
                     if (Zlecenie.Wczytaj(out z, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, this.PlikMgr.Obiekt_Id, false))
                     {
                         // A failed or empty load leaves zp unchanged, so the folder lookup may
                         // not run.
                         if (z != null) zp = z;
                     }
                 }

                 // As with norms, Typ2 overwrites the order found from Typ.
                 if (this.PlikMgr.Typ2 == TypObiektuEncji.ZlecenieProdukcji && this.PlikMgr.Obiekt2_Id > 0)
                 {
                     Zlecenie z = null;
                     if (Zlecenie.Wczytaj(out z, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, this.PlikMgr.Obiekt2_Id, false))
                     {
                         if (z != null) zp = z;
                     }
                 }

                 // With no order, this folder's files are not listed.
                 if (zp != null)
                 {
                     try
                     {
                         System.IO.FileInfo[] files = null;
                         try
                         {
                             // The order's folder is named after zp.Nazwa, cleaned of characters
                             // that are not allowed in paths.
                             System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(
                                Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikowZP +
                                this.OczyscSciezke(zp.Nazwa));
                             // The same rules as the norm folder apply: only top-level files, and
                             // an unreadable folder leaves files null.
                             files = di.GetFiles();
                         }
                         catch { }

                         if (files != null)
                         {
                             foreach (System.IO.FileInfo fi in files.OrderBy(x => x.FullName))
                             {
                                 try
                                 {
                                     // The size is read from a new FileInfo on the same path, not
                                     // from the entry that GetFiles returned. The KB value is
                                     // computed exactly as in the norm folder section.
                                     System.IO.FileInfo fifiFi = new System.IO.FileInfo(fi.FullName);
                                     f_pliki.Rows.Add(new object[] { fi.FullName, fi.Name + " (lokalizacja sieciowa)",
                                        PlikNaglowek.GetOpisRozszerzenia(fi.Name),
                                        string.Format("{0:# ##0.000}", (decimal)fifiFi.Length / (decimal)1024) + "KB",
                                        "(brak)",});
                                 }
                                 catch { }
                             }
                         }
                     }
                     catch { }
                 }
             }

             // Runs after all rows are added, so the column's visibility does not affect how rows
             // are filled.
             if (!Ustawienia.Handler.ParametryBibliotekiPlikow.TerminWaznosciZalacznikow)
             {
                 // The column is only ever hidden here, never shown again. It stays hidden for the
                 // life of the control even if the setting changes later.
                 Column9.Visible = false;
             }

             // With no user, or an anonymous one, only attaching, uploading and detaching are
             // blocked. Open, print and download stay available.
             if (Ustawienia.Handler.WybranyUżytkownik != null && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.BezUprawnien)
             {
                 // The three buttons that change what is attached are switched on or off on every
                 // rebuild, based on the user selected at that moment.
                 f_dolacz.Enabled = true;
                 f_wgraj.Enabled = true;
                 f_odlacz.Enabled = true;
             }
             else
             {
                 // The icon columns are not affected here, so anonymous users can still print,
                 // download and open files.
                 f_dolacz.Enabled = false;
                 f_wgraj.Enabled = false;
                 f_odlacz.Enabled = false;
             }
         }

         /// <summary>
         /// Replaces each character that Windows forbids in a file name with '-'. For example,
         /// "A/B:1" becomes "A-B-1". The argument must not be null.
         /// </summary>
         private string OczyscSciezke(string s)
         {
             s = s.Replace("<", "-");
             s = s.Replace(">", "-");
             s = s.Replace(":", "-");
             s = s.Replace("\"", "-");
             s = s.Replace("/", "-");
             s = s.Replace("\\", "-");
             s = s.Replace("|", "-");
             s = s.Replace("?", "-");
             s = s.Replace("*", "-");
             // Only these nine characters are replaced. Every other character, including spaces
             // and dots, is passed into the folder name as it is.
             return s;
         }

         /// <summary>
         /// The flag is reset before each invoke so a value left over from an earlier click cannot
         /// suppress this one. The list is rebuilt after the base click on every path that is not
         /// handled by a subscriber.
         /// </summary>
         public override void ButtonClick()
         {
             // With no subscriber, the default handling always runs.
             if (this.ClickButton != null)
             {
                 // Cleared before Invoke, so only this invocation's handlers can stop the default
                 // handling.
                 this.ClickButtonHandled = false;
                 this.ClickButton.Invoke(this);

                 if (this.ClickButtonHandled == true)
                 {
                     // When a subscriber handles the click, the list is not rebuilt, and the grid
                     // may still show its previous contents.
                     return;
                 }
             }

             // The base click runs before the grid is reloaded.
             base.ButtonClick();

             // Reloads the database files and reads the network folders again, on every unhandled
             // click.
             this.ListaPlikow();
         }

         /// <summary>
         /// Any refresh of the control also reloads the file list, including the network folders.
         /// </summary>
         public override void Refresh()
         {
             // Needs PlikMgr to be set, because ListaPlikow reads it without a null check.
             base.Refresh();
             this.ListaPlikow();
         }

         /// <summary>
         /// Column6 prints, Column7 downloads and Column8 opens. Column5 is hidden and has no
         /// action. Database files with a password need the exact, case-sensitive password first.
         /// Network files are used directly.
         /// </summary>
         private void f_pliki_CellClick(object sender, DataGridViewCellEventArgs e)
         {
             // Clicks on the header row, whose RowIndex is negative, are ignored.
             if (e.RowIndex < 0) return;

             // The print branch. It reads the row's object from the hidden cell 0 and checks its
             // type.
             if (e.ColumnIndex == Column6.Index)
             {
                 if (this.f_pliki.Rows[e.RowIndex].Cells[0].Value is PlikNaglowek) // wstawiony do bazy
                 {
                     // Reads cell 0 a second time to cast it. The value was already confirmed to
                     // be a PlikNaglowek.
                     PlikNaglowek pl = (PlikNaglowek)this.f_pliki.Rows[e.RowIndex].Cells[0].Value;

                     // An empty Haslo means no password. Haslo must not be null.
                     if (pl.Haslo.Length > 0)
                     {
                         using (adKontrolki.Okna.adInputTextBox o = new adKontrolki.Okna.adInputTextBox())
                         {
                             // Every FreezeDropDown is paired with UnFreezeDropDown on each path,
                             // including cancel and a wrong password, before returning.
                             this.FreezeDropDown(true);
                             // Any result other than OK, such as closing the dialog, is treated as
                             // cancel.
                             if (o.ShowDialog("Plik chroniony hasłem",
                                 "Podaj hasło do pliku:", "", false, true) == DialogResult.OK)
                             {
                                 this.UnFreezeDropDown();

                                 if (o.ResultValue != pl.Haslo)
                                 {
                                     MessageBox.Show("Podano błędne hasło do pliku",
                                         "Błędne hasło",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                                     return;
                                 }
                             }
                             else
                             {
                                 this.UnFreezeDropDown();
                                 return;
                             }
                         }
                     }

                     // Reached only when the file has no password or the entered text matches
                     // Haslo exactly.
                     pl.Drukuj();

                     
                 }
                 // A separate check, not else. A row holds only one of the two types, so at most
                 // one branch runs.
                 if (this.f_pliki.Rows[e.RowIndex].Cells[0].Value is string) // wgrany z sieci
                 {
                     // The bool result of DrukujPlik is not checked, so a network file that cannot
                     // be printed shows no message. The download branch below does show one.
                     this.DrukujPlik(
                         (string)this.f_pliki.Rows[e.RowIndex].Cells[0].Value);
                 }
             }
             // The download branch follows the same password steps as printing, then calls Pobierz
             // for database files.
             if (e.ColumnIndex == Column7.Index)
             {
                 if (this.f_pliki.Rows[e.RowIndex].Cells[0].Value is PlikNaglowek) // wstawiony do bazy
                 {
                     PlikNaglowek pl = (PlikNaglowek)this.f_pliki.Rows[e.RowIndex].Cells[0].Value;

                     if (pl.Haslo.Length > 0)
                     {
                         using (adKontrolki.Okna.adInputTextBox o = new adKontrolki.Okna.adInputTextBox())
                         {
                             this.FreezeDropDown(true);
                             if (o.ShowDialog("Plik chroniony hasłem",
                                 "Podaj hasło do pliku:", "", false, true) == DialogResult.OK)
                             {
                                 this.UnFreezeDropDown();

                                 if (o.ResultValue != pl.Haslo)
                                 {
                                     MessageBox.Show("Podano błędne hasło do pliku",
                                         "Błędne hasło",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                                     return;
                                 }
                             }
                             else
                             {
                                 this.UnFreezeDropDown();
                                 return;
                             }
                         }
                     }

                     // Reached only when the file has no password or the password matched.
                     pl.Pobierz();
                     
                 }
                 if (this.f_pliki.Rows[e.RowIndex].Cells[0].Value is string) // wgrany z sieci
                 {
                     // The suggested file name is the part after the last backslash of the network
                     // path.
                     if (!this.PobierzPlik(
                        (string)this.f_pliki.Rows[e.RowIndex].Cells[0].Value,
                        ((string)this.f_pliki.Rows[e.RowIndex].Cells[0].Value).Split('\\').Last()))
                     {
                         // PobierzPlik returns false only when it catches an exception. Cancelling
                         // the save dialog returns true, so it shows no error.
                         MessageBox.Show("Błąd pobierania pliku", "Pobieranie pliku",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                     }
                 }
             }
             // The open branch follows the same password steps, then opens database files through
             // Otworz and network files through the shell.
             if (e.ColumnIndex == Column8.Index)
             {
                 if (this.f_pliki.Rows[e.RowIndex].Cells[0].Value is PlikNaglowek) // wstawiony do bazy
                 {
                     PlikNaglowek pl = (PlikNaglowek)this.f_pliki.Rows[e.RowIndex].Cells[0].Value;

                     if (pl.Haslo.Length > 0)
                     {
                         using (adKontrolki.Okna.adInputTextBox o = new adKontrolki.Okna.adInputTextBox())
                         {
                             this.FreezeDropDown(true);
                             if (o.ShowDialog("Plik chroniony hasłem",
                                 "Podaj hasło do pliku:", "", false, true) == DialogResult.OK)
                             {
                                 this.UnFreezeDropDown();

                                 if (o.ResultValue != pl.Haslo)
                                 {
                                     MessageBox.Show("Podano błędne hasło do pliku",
                                         "Błędne hasło",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                                     return;
                                 }
                             }
                             else
                             {
                                 this.UnFreezeDropDown();
                                 return;
                             }
                         }
                     }

                     // Called with an empty string argument once the password check has passed or
                     // was not needed.
                     pl.Otworz("");
                     
                 }
                 if (this.f_pliki.Rows[e.RowIndex].Cells[0].Value is string) // wgrany z sieci
                 {
                     // As with printing, the result of OtworzPlik is not checked, so a failed open
                     // of a network file shows no message.
                     this.OtworzPlik(
                        (string)this.f_pliki.Rows[e.RowIndex].Cells[0].Value);
                 }
             }
         }

         /// <summary>
         /// Upload flow: pick a file, enter an optional password (empty means none), then an expiry
         /// date. The date is asked only when expiry dates are turned on.
         /// </summary>
         private void f_wgraj_Click(object sender, EventArgs e)
         {
             // A file is uploaded only after the user picks one and then confirms the password
             // dialog.
             OpenFileDialog of = new OpenFileDialog();

             if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
             {
                 // A blank file name returns without calling FreezeDropDown, so UnFreezeDropDown
                 // is not needed on this path.
                 if (of.FileName.Length > 0)
                 {
                     using (adKontrolki.Okna.adInputTextBox o = new adKontrolki.Okna.adInputTextBox())
                     {
                         // Freezes the drop-down before the password dialog. The matching
                         // UnFreezeDropDown comes after both dialogs.
                         this.FreezeDropDown(true);
                         // The password dialog passes true as its fourth argument, unlike the
                         // unlock prompts, which pass false. Cancelling it skips the upload
                         // entirely.
                         if (o.ShowDialog("Podaj hasło zabezpieczające (pozostaw puste dla opcji brak hasła):",
                             "Hasło do pliku", "", true, true) == DialogResult.OK)
                         {

                             // null means the file is stored with no expiry date.
                             DateTime? date = null;


                             using (adKontrolki.Okna.adInputDateBox d = new adKontrolki.Okna.adInputDateBox())
                             {
                                 // Short-circuit: when expiry dates are off, the date dialog is
                                 // never shown and date stays null. Cancelling the dialog also
                                 // leaves it null.
                                 if (Ustawienia.Handler.ParametryBibliotekiPlikow.TerminWaznosciZalacznikow &&
                                     d.ShowDialog("Podaj termin ważności załącznika (wybierz anuluj dla braku terminu ważności)",
                                         "Termin ważności",
                                         DateTime.Today.AddMonths(1), null, DateTime.Today) == DialogResult.OK)
                                     date = d.ResultValue;

                                 // The manager fills komunikat when saving fails, and its text is
                                 // appended to the error message.
                                 string komunikat = null;
                                 // Obiekt_Id of 0 selects TylkoDolaczPlik. Any other id selects
                                 // WstawIZapiszPlik.
                                 if (this.PlikMgr.Obiekt_Id == 0)
                                 {
                                     if (this.PlikMgr.TylkoDolaczPlik(
                                             out komunikat,
                                             o.ResultValue,
                                             Ustawienia.Handler.WybranyUżytkownik,
                                             of.FileName,
                                             date))
                                     {
                                         // The grid is rebuilt only after a successful upload. On
                                         // failure it keeps its current rows.
                                         this.ListaPlikow();
                                     }
                                     else
                                     {
                                         MessageBox.Show("Błąd wgrywania pliku. " + komunikat,
                                             "Błąd wgrywania pliku",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                                     }
                                 }
                                 else
                                 {
                                     // plikMgr is the backing field, the same object that PlikMgr
                                     // returns.
                                     if (this.plikMgr.WstawIZapiszPlik(
                                             out komunikat,
                                             o.ResultValue,
                                             Ustawienia.Handler.WybranyUżytkownik,
                                             of.FileName,
                                             date))
                                     {
                                         this.ListaPlikow();
                                     }
                                     else
                                     {
                                         MessageBox.Show("Błąd wgrywania pliku. " + komunikat,
                                             "Błąd wgrywania pliku",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                                     }
                                 }

                             }
                         }
                         // Runs after both OK and cancel of the password dialog, matching the
                         // freeze above.
                         this.UnFreezeDropDown();
                     }
                 }
             }
         }

         /// <summary>
         /// Attaches a file that is already in the library, chosen in F_WybierzPlik, instead of
         /// uploading a new one.
         /// </summary>
         private void f_dolacz_Click(object sender, EventArgs e)
         {
             // The picker is disposed when the using block ends, after UnFreezeDropDown has run.
             using (F_WybierzPlik o = new F_WybierzPlik())
             {
                 this.FreezeDropDown(true);
                 if (o.ShowDialog() == DialogResult.OK)
                 {
                     // Pressing OK without a chosen file does nothing.
                     if (o.WybranyPlik != null)
                     {
                         // Duplicates are detected by Id, and only among Pliki.
                         if (this.PlikMgr.Pliki.Count(p => p.Id == o.WybranyPlik.Id) == 0)
                         {
                             // An Obiekt_Id of 0 attaches the file only through
                             // TylkoDolaczIstniejacyPlik. Any other id goes through
                             // DolaczIZapiszIstniejacyPlik.
                             if (this.PlikMgr.Obiekt_Id == 0)
                             {
                                 // Same rule as upload: Obiekt_Id of 0 selects the Tylko variant,
                                 // any other id selects the IZapisz variant.
                                 if (!this.PlikMgr.TylkoDolaczIstniejacyPlik(o.WybranyPlik))
                                 {
                                     MessageBox.Show("Błąd dołączania pliku", "Dołączanie pliku",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 }
                             }
                             else
                             {
                                 if (!this.PlikMgr.DolaczIZapiszIstniejacyPlik(o.WybranyPlik))
                                 {
                                     MessageBox.Show("Błąd dołączania pliku", "Dołączanie pliku",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 }
                             }

                             // The list is reloaded even when attaching failed, so the grid shows
                             // the manager's current state.
                             this.ListaPlikow();
                         }
                         else
                         {
                             // The grid is not rebuilt when the file is already attached.
                             MessageBox.Show("Ten plik jest już dołączony", "Dołączanie pliku",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                         }
                     }
                 }

                 // No branch above returns early, so this runs on every path through the picker.
                 this.UnFreezeDropDown();
             }
         }

         /// <summary>
         /// Detaches one database file from the manager. Network rows can only show a warning.
         /// </summary>
         private void f_odlacz_Click(object sender, EventArgs e)
         {
             // Only the first selected row is used. The grid selects whole rows.
             if (this.f_pliki.SelectedRows.Count > 0)
             {
                 // Only PlikNaglowek rows can be detached. A string row skips to the warning
                 // below.
                 if (this.f_pliki.SelectedRows[0].Cells[0].Value is PlikNaglowek)
                 {
                     PlikNaglowek pl = (PlikNaglowek)this.f_pliki.SelectedRows[0].Cells[0].Value;

                     // The user confirms first, and a password is asked only after that.
                     if (MessageBox.Show("Odłączyć plik: " + pl.OryginalnaNazwa + "?",
                         "Odłączanie pliku",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                     {
                         // A protected file needs its password before it can be detached, just as
                         // for opening it.
                         if (pl.Haslo.Length > 0)
                         {
                             using (adKontrolki.Okna.adInputTextBox o = new adKontrolki.Okna.adInputTextBox())
                             {
                                 this.FreezeDropDown(true);
                                 if (o.ShowDialog("Plik chroniony hasłem",
                                     "Podaj hasło do pliku:", "", false, true) == DialogResult.OK)
                                 {
                                     this.UnFreezeDropDown();

                                     if (o.ResultValue != pl.Haslo)
                                     {
                                         MessageBox.Show("Podano błędne hasło do pliku",
                                             "Błędne hasło",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning);
                                         return;
                                     }
                                 }
                                 else
                                 {
                                     this.UnFreezeDropDown();
                                     return;
                                 }
                             }
                         }

                         // The same Obiekt_Id rule as attach: 0 calls TylkoOdlaczIstniejacyPlik,
                         // and any other id calls OdlaczIZapiszIstniejacyPlik.
                         if (this.PlikMgr.Obiekt_Id == 0)
                         {
                             if (!this.PlikMgr.TylkoOdlaczIstniejacyPlik(pl))
                             {
                                 MessageBox.Show("Błąd odłączania pliku", "Odłączanie pliku",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                             }
                         }
                         else
                         {
                             if (!this.PlikMgr.OdlaczIZapiszIstniejacyPlik(pl))
                             {
                                 MessageBox.Show("Błąd odłączania pliku", "Odłączanie pliku",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                             }
                         }

                         // The grid is rebuilt whether or not detaching succeeded.
                         this.ListaPlikow();
                     }
                 }
                 // ListaPlikow may have rebuilt the rows above, so the count and type are checked
                 // again before warning that network files cannot be detached.
                 if (this.f_pliki.SelectedRows.Count > 0 && this.f_pliki.SelectedRows[0].Cells[0].Value is string)
                 {
                     // Network files come from folders and are not held by PlikMgr, so there is
                     // nothing to detach them from.
                     MessageBox.Show("Nie można odłączyć pliku wczytanego z lokalizacji sieciowej.",
                         "Odłączanie pliku",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 }
             }
         }

         private void button1_Click(object sender, EventArgs e)
         {
             
         }

         /// <summary>
         /// Returns false instead of throwing when the shell cannot print the file.
         /// </summary>
         public bool DrukujPlik(string sciezkaDoPliku)
         {
             // Printing is asked of the shell, and the method returns as soon as the process
             // starts.
             try
             {
                 SendToPrinter(sciezkaDoPliku);

                 return true;
             }
             catch
             {
                 return false;
             }
         }

         /// <summary>
         /// Returns true also when the user cancels the save dialog. File.Copy overwrites an
         /// existing target file, and the dialog has already asked the user about it.
         /// </summary>
         public bool PobierzPlik(string sciezkaDoPliku, string nazwa)
         {
             try
             {
                 // The dialog's suggested name is nazwa, which ListaPlikow callers take from the
                 // last part of the network path.
                 SaveFileDialog s = new SaveFileDialog();
                 s.FileName = nazwa;
                 if (s.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                 {
                     // Copies only when the dialog returned OK with a non-empty name. Otherwise it
                     // skips straight to returning true.
                     if (s.FileName.Length > 0)
                     {
                         // Copies from the network path to the chosen target. A copy error is
                         // caught below and returns false.
                         System.IO.File.Copy(sciezkaDoPliku, s.FileName, true);
                     }
                 }

                 return true;
             }
             catch
             {
                 return false;
             }
         }

         /// <summary>
         /// On .NET Framework, UseShellExecute defaults to true, so the path opens in the program
         /// associated with its extension. Any failure returns false.
         /// </summary>
         public bool OtworzPlik(string sciezkaDoPliku)
         {
             try
             {
                 // Only the file path is set, with no arguments, so the file opens with its
                 // associated program.
                 System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                 psi.FileName = sciezkaDoPliku;

                 System.Diagnostics.Process proc = new System.Diagnostics.Process();
                 proc.StartInfo = psi;

                 // Does not wait for the program to exit.
                 proc.Start();

                 return true;
             }
             catch
             {
                 return false;
             }
         }

         /// <summary>
         /// Exceptions are not caught here. DrukujPlik catches them and returns false.
         /// </summary>
         private void SendToPrinter(string file)
         {
             System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
             // The "print" verb needs shell execution and a program registered to print this file
             // type. Otherwise Start throws, and DrukujPlik turns that into false.
             info.Verb = "print";
             info.FileName = file;
             // Asks for no window and a hidden window style. Whether the printing program obeys
             // this depends on that program.
             info.CreateNoWindow = true;
             info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
             
             System.Diagnostics.Process proc = new System.Diagnostics.Process();
             proc.StartInfo = info;
             // Returns without waiting, so DrukujPlik reports true once the print process has
             // started.
             proc.Start();
         }

        #region Inicjalizacja kontrolki

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it and leaves
        /// disposal of the child controls to the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only on an explicit dispose, with disposing true, and then always
        /// calls the base Dispose.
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
        /// Builds the drop-down content. panel1 holds adGrupa1, whose table puts the file grid
        /// above a 40-pixel row for the upload, attach and detach buttons. The grid selects full
        /// rows, allows no user-added rows and raises CellClick and CellPainting.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adPlikiButton));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_pliki = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_dolacz = new DevExpress.XtraEditors.SimpleButton();
            this.f_odlacz = new DevExpress.XtraEditors.SimpleButton();
            this.f_wgraj = new DevExpress.XtraEditors.SimpleButton();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pliki)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.adGrupa1);
            this.panel1.Location = new System.Drawing.Point(3, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(701, 297);
            this.panel1.TabIndex = 1;
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.MediumSlateBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Fioletowy;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(699, 295);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Dołączone pliki";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_pliki, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(695, 269);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_pliki
            // 
            this.f_pliki.AllowUserToAddRows = false;
            this.f_pliki.AllowUserToDeleteRows = false;
            this.f_pliki.AllowUserToResizeRows = false;
            this.f_pliki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pliki.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_pliki.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.f_pliki.ColumnHeadersHeight = 25;
            this.f_pliki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_pliki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column9,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_pliki.DefaultCellStyle = dataGridViewCellStyle1;
            this.f_pliki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pliki.Location = new System.Drawing.Point(0, 0);
            this.f_pliki.Margin = new System.Windows.Forms.Padding(0);
            this.f_pliki.Name = "f_pliki";
            this.f_pliki.RowHeadersWidth = 18;
            this.f_pliki.RowTemplate.Height = 25;
            this.f_pliki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_pliki.Size = new System.Drawing.Size(695, 229);
            this.f_pliki.TabIndex = 7;
            this.f_pliki.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pliki_CellClick);
            this.f_pliki.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.f_pliki_CellPainting);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel2.Controls.Add(this.f_dolacz, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_odlacz, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_wgraj, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 229);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(695, 40);
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // f_dolacz
            // 
            this.f_dolacz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dolacz.Appearance.Options.UseFont = true;
            this.f_dolacz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_dolacz.Image = global::Produkcja.Properties.Resources.add_link;
            this.f_dolacz.Location = new System.Drawing.Point(388, 3);
            this.f_dolacz.Name = "f_dolacz";
            this.f_dolacz.Size = new System.Drawing.Size(149, 34);
            this.f_dolacz.TabIndex = 9;
            this.f_dolacz.Text = "Dołącz plik";
            this.f_dolacz.Click += new System.EventHandler(this.f_dolacz_Click);
            // 
            // f_odlacz
            // 
            this.f_odlacz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_odlacz.Appearance.Options.UseFont = true;
            this.f_odlacz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_odlacz.Image = global::Produkcja.Properties.Resources.broken_link_cross2;
            this.f_odlacz.Location = new System.Drawing.Point(543, 3);
            this.f_odlacz.Name = "f_odlacz";
            this.f_odlacz.Size = new System.Drawing.Size(149, 34);
            this.f_odlacz.TabIndex = 8;
            this.f_odlacz.Text = "Odłącz plik";
            this.f_odlacz.Click += new System.EventHandler(this.f_odlacz_Click);
            // 
            // f_wgraj
            // 
            this.f_wgraj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wgraj.Appearance.Options.UseFont = true;
            this.f_wgraj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_wgraj.Image = global::Produkcja.Properties.Resources.drive_upload;
            this.f_wgraj.Location = new System.Drawing.Point(233, 3);
            this.f_wgraj.Name = "f_wgraj";
            this.f_wgraj.Size = new System.Drawing.Size(149, 34);
            this.f_wgraj.TabIndex = 8;
            this.f_wgraj.Text = "Wgraj plik";
            this.f_wgraj.Click += new System.EventHandler(this.f_wgraj_Click);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Plik";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "Nazwa";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "Rodzaj";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.FillWeight = 75F;
            this.Column4.HeaderText = "Wielkość";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.FillWeight = 75F;
            this.Column9.HeaderText = "Termin";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column5.FillWeight = 25F;
            this.Column5.HeaderText = " ";
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column5.Visible = false;
            this.Column5.Width = 25;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.FillWeight = 25F;
            this.Column6.HeaderText = " ";
            this.Column6.Name = "Column6";
            this.Column6.Width = 25;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column7.FillWeight = 25F;
            this.Column7.HeaderText = " ";
            this.Column7.Name = "Column7";
            this.Column7.Width = 25;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column8.FillWeight = 25F;
            this.Column8.HeaderText = " ";
            this.Column8.Name = "Column8";
            this.Column8.Width = 25;
            // 
            // adPlikiButton
            // 
            this.AnchorSize = new System.Drawing.Size(707, 21);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.DockSide = Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow.adPlikiDownButton.eDockSide.Right;
            this.Name = "adPlikiButton";
            this.Size = new System.Drawing.Size(707, 372);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_pliki)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its rows are rebuilt from scratch by ListaPlikow, so any styling set on cells is lost on
        /// each reload.
        /// </summary>
        private System.Windows.Forms.DataGridView f_pliki;
        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton f_odlacz;
        private DevExpress.XtraEditors.SimpleButton f_wgraj;
        private DevExpress.XtraEditors.SimpleButton f_dolacz;
        /// <summary>
        /// Hidden column holding each row's PlikNaglowek or network path in cell 0, which the
        /// handlers read to choose their action.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// Shows the expiry date or "(brak)". ListaPlikow hides it when expiry dates are turned
        /// off.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        /// <summary>
        /// Starts hidden. CellClick has no branch for it, so clicks on it do nothing.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        /// <summary>
        /// Clicking it prints the row's file.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn Column6;
        /// <summary>
        /// Clicking it downloads the row's file to a location the user picks.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn Column7;
        /// <summary>
        /// Clicking it opens the row's file.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn Column8;
        #endregion
    }
}
