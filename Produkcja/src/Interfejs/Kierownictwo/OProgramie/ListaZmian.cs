/*
 * Fills the control with a read-only, vertically scrolling text box. When the control loads, the
 * box shows either the program's build date and the database version, or a note that a series'
 * change list is not installed. The series passed to the protected constructor decides which: the
 * public constructor passes null and gets the version text, while each of the four subclasses
 * passes a fixed label and gets the note.
 */
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.OProgramie
{
    /// <summary>
    /// Zakładka listy zmian w oknie "O programie". Treść list zmian nie jest dołączona do programu,
    /// więc zakładka pokazuje wersję programu i bazy oraz serię wersji, której dotyczy.
    /// </summary>
    public class ListaZmian : UserControl
    {
        private readonly TextBox f_tekst;
        private readonly string seria;

        public ListaZmian() : this(null) { }

        protected ListaZmian(string _seria)
        {
            seria = _seria;
            f_tekst = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            Controls.Add(f_tekst);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a settings handler the box stays empty, because the version text needs it.
            if (Ustawienia.Handler == null) return;
            if (seria == null)
            {
                adBazaProdukcja.Encje.Informacja info;
                // If no production database is open, or the Wczytaj call returns false, the text
                // shows "(nieznana)". The && means the read is never tried without a database.
                f_tekst.Text = "Wersja programu z dnia: " + Ustawienia.Handler.WersjaZDnia.ToString("yyyy-MM-dd") + Environment.NewLine
                    + "Wersja bazy danych: " + (Program.BazaProdukcji != null && adBazaProdukcja.Encje.Informacja.Wczytaj(out info, Program.BazaProdukcji, 1, false) ? info.WersjaProgramu : "(nieznana)");
            }
            else
            {
                f_tekst.Text = "Lista zmian wersji " + seria + " nie jest dołączona do tej instalacji.";
            }
        }
    }

    public class ListaZmian30 : ListaZmian { public ListaZmian30() : base("3.x") { } }
    public class ListaZmian20 : ListaZmian { public ListaZmian20() : base("2.x") { } }
    public class ListaZmian10 : ListaZmian { public ListaZmian10() : base("1.x") { } }
    public class ListaZmian00 : ListaZmian { public ListaZmian00() : base("0.x") { } }
}
