/*
 * Warning dialog for missing ERP permissions. PopUp reads three lists through Program.BazaMagazyn:
 * every ERP permission, the account's general grants, and its per-warehouse grants. It checks each
 * requested permission id against the matching list and collects one text line for each gap.
 * Whether an id is checked once or once per warehouse depends on the Magazynowe flag of its
 * catalogue entry. The form is created only when at least one line was collected. The Uzytkownik
 * overload only takes the account out of the user and passes it on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using tordeTo.Encje;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    /// <summary>
    /// Sprawdza, czy konto ERP ma wymagane uprawnienia (ogólne i magazynowe na podanych magazynach).
    /// Gdy ma wszystkie, zwraca OK bez pokazywania okna; w przeciwnym razie pokazuje listę braków.
    /// </summary>
    public partial class F_BrakUprawnienGT : Form
    {
        public F_BrakUprawnienGT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null uzytkownik becomes a null konto, so the other overload reports a missing ERP
        /// account instead of throwing.
        /// </summary>
        public static DialogResult PopUp(Uzytkownik uzytkownik, int[] uprawnienia, int[] magazyny, bool ogolne = true, bool magazynowe = true)
        {
            return PopUp(uzytkownik?.UzytkownikGT, uprawnienia, magazyny, ogolne, magazynowe);
        }

        /// <param name="ogolne">sprawdza uprawnienia, które nie są magazynowe</param>
        /// <param name="magazynowe">sprawdza uprawnienia magazynowe na każdym z podanych magazynów</param>
        public static DialogResult PopUp(IUzytkownikERP konto, int[] uprawnienia, int[] magazyny, bool ogolne = true, bool magazynowe = true)
        {
            List<string> braki = new List<string>();
            string err;

            // Without an account there is a single line and no permission lists are read.
            if (konto == null)
            {
                braki.Add("Brak konta użytkownika w systemie ERP.");
            }
            else if (uprawnienia != null && uprawnienia.Length > 0)
            {
                IUprawnienieERP[] wszystkie;
                IUzytkownik_UprawnienieERP[] posiadane = null;
                IUzytkownik_UprawnienieMagazynuERP[] posiadaneMag = null;
                // The three reads stop at the first failure, so err holds that read's message. A
                // failure adds one line, so the dialog appears and the result is Cancel.
                if (!Program.BazaMagazyn.Uprawnienia.PobierzUprawnienia(out wszystkie, out err)
                    || !Program.BazaMagazyn.Uzytkownik_Uprawnienia.PobierzUzytkownik_Uprawnienia(out posiadane, out err, konto)
                    || !Program.BazaMagazyn.Uzytkownik_UprawnieniaMagazynu.PobierzUzytkownik_UprawnieniaMagazynu(out posiadaneMag, out err, konto))
                {
                    braki.Add("Błąd odczytu uprawnień: " + err);
                }
                else
                {
                    // Distinct makes an id listed twice produce at most one check and one line.
                    foreach (int id in uprawnienia.Distinct())
                    {
                        IUprawnienieERP u = wszystkie.FirstOrDefault(x => x.Id == id);
                        // An id missing from the catalogue is named as "uprawnienie" plus the
                        // number, and is checked as a general permission because u is null. For
                        // example, an unknown id 99 that the account does not hold gives the line
                        // "uprawnienie 99".
                        string nazwa = u == null ? ("uprawnienie " + id) : u.Nazwa;
                        if (u != null && u.Magazynowe)
                        {
                            // Warehouse permissions are skipped entirely when magazynowe is false
                            // or magazyny is null. An empty array also gives no checks.
                            if (!magazynowe || magazyny == null) continue;
                            // Warehouse ids of zero or below are ignored and repeats are checked
                            // once. For example, magazyny {0, 3, 3} with the permission not
                            // granted on 3 gives one line ending "(magazyn 3)".
                            foreach (int mag in magazyny.Where(m => m > 0).Distinct())
                            {
                                if (!posiadaneMag.Any(p => p.Uprawnienie_Id == id && p.Magazyn_Id == mag))
                                    braki.Add(nazwa + " (magazyn " + mag + ")");
                            }
                        }
                        else
                        {
                            // With ogolne false, ids that are not warehouse permissions are never
                            // checked.
                            if (!ogolne) continue;
                            if (!posiadane.Any(p => p.Uprawnienie_Id == id))
                                braki.Add(nazwa);
                        }
                    }
                }
            }

            if (braki.Count == 0) return DialogResult.OK;

            using (F_BrakUprawnienGT f = new F_BrakUprawnienGT())
            {
                f.f_opis.Text = "Użytkownik " + (konto == null ? "-" : konto.ToString()) + " nie posiada w systemie ERP uprawnień:";
                f.f_braki.Items.AddRange(braki.ToArray());
                f.ShowDialog();
                // The result is always Cancel once the list has been shown, however the user
                // closes the dialog.
                return DialogResult.Cancel;
            }
        }
    }
}
