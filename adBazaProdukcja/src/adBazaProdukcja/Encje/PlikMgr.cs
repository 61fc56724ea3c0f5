/*
 * Manages the files attached to one database object, given by Obiekt_Id and Typ, with an optional
 * second object whose files are listed as well. Pliki loads the file headers of both objects
 * through Plik_Obiekt.Wczytaj_WgTypObiektId on first read and caches them in pliki. The attach and
 * detach methods then keep that cache in step with the database. The SYNC methods write each link
 * at once. The Tylko methods only queue links in Dolaczone until ZapiszDolaczone stores them under
 * a given object id, so files can be gathered before that id is known. A file read from disk is
 * either stored with its bytes or, when it sits on a mapped network drive, stored only as its UNC
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Manager obsługujący pliki dołączane do obiektów z bazy danych
    /// </summary>
    public class PlikMgr
    {
        /// <summary>
        /// Database handles handed to every Plik_Obiekt and PlikNaglowek built here; all writes and
        /// deletes go through bazaProdukcji, which also supplies the server time for new headers.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// Properties wskazujące obiekt do którego podpinamy pliki
        /// </summary>
        public int Obiekt_Id {
            // Public setter: ZapiszDolaczone overwrites this value, and every later call of the
            // manager then works on the new id.
            get; set; }

        /// <summary>
        /// Set only by the constructor; every link this manager writes, reads or removes uses it,
        /// and ZapiszDolaczone stamps it onto each queued link.
        /// </summary>
        public TypObiektuEncji Typ { get; private set; }

        /// <summary>
        /// Properties służące do wskazania obiektu pomocniczego do którego równierz podpinany jest plik
        /// np. Pracownik Ewidencji listy czasowej.
        /// </summary>
        public int Obiekt2_Id { get; set; }
        /// <summary>
        /// Read only by Pliki, and only while Obiekt2_Id is nonzero; the attach and detach methods
        /// always work with Obiekt_Id and Typ.
        /// </summary>
        public TypObiektuEncji Typ2 { get; private set; }

        /// <summary>
        /// Metoda służaca do ustawienia obiektów pomocniczych czyli Obiekt2_Id i Typ2
        /// </summary>
        /// <param name="obiekt_id2"></param>
        /// <param name="typ2"></param>
        /// <returns></returns>
        public PlikMgr WrazZobiektem(int obiekt_id2, TypObiektuEncji typ2)
        {
            // Call before the first read of Pliki: the cache is not reloaded, so a second object
            // set later does not appear in it. Returning this allows the call to be chained onto
            // the constructor.
            this.Obiekt2_Id = obiekt_id2;
            this.Typ2 = typ2;
            return this;
        }

        /// <summary>
        /// Wczytuje wszystkie pliki uzaleznione od obiektu
        /// </summary>
        private List<PlikNaglowek> pliki;

        /// <summary>
        /// Properties ladujące wszystkie pliki powiązane z obiektem (opcjonalnie również z obiektem pomocniczym gdy ustawiony obiekt pomocniczy)
        /// oraz umieszczające je w tablicy nagłówków plików
        /// </summary>
        public PlikNaglowek[] Pliki
        {
            get
            {
                // The first read queries the links of the main object and, if Obiekt2_Id is
                // nonzero, those of the second one. A failed query leaves its part empty. The list
                // is cached even when empty, so later reads never query again.
                if (pliki == null)
                {
                    pliki = new List<PlikNaglowek>();
                    Plik_Obiekt[] encje;
                    if (Plik_Obiekt.Wczytaj_WgTypObiektId(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, Typ, Obiekt_Id))
                    {
                        // Links come from EncjaZRow without a buffer, so each Plik access here
                        // loads its header from the database one at a time.
                        pliki.AddRange(encje.Select(p => p.Plik).ToArray());
                    }
                    if (Obiekt2_Id != 0)
                    {
                        if (Plik_Obiekt.Wczytaj_WgTypObiektId(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, Typ2, Obiekt2_Id))
                        {
                            pliki.AddRange(encje.Select(p => p.Plik).ToArray());
                        }
                    }
                    // Returns a new array each time, so a caller changing it does not alter the
                    // cache. A file linked to both objects appears twice.
                    return pliki.ToArray();
                }
                else
                {
                    return pliki.ToArray();
                }
            }
        }

        /// <summary>
        /// Tablica powiązań dołączonych
        /// </summary>
        public List<Plik_Obiekt> Dolaczone { get; private set; }

        /// <summary>
        /// Konstruktor wymagający podania wszystkich koneicznych parametrów aby efektywnie używać właściwości
        /// </summary>
        /// <param name="_bazaProdukcji"></param>
        /// <param name="_bazaMagazyn"></param>
        /// <param name="_bazaKadry"></param>
        /// <param name="_Obiekt_Id"></param>
        /// <param name="_Typ"></param>
        public PlikMgr(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, int _Obiekt_Id, TypObiektuEncji _Typ)
        {
            // No database call happens here; loading waits for the first read of Pliki.
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;

            Obiekt_Id = _Obiekt_Id;
            Typ = _Typ;
        }

        /// <summary>
        /// Copies the links of staryID, under this manager's Typ, to nowyId. It stops and returns
        /// false at the first failed save, and copies made before that stay stored. When no links
        /// are found it returns true. The cached list is left as it is.
        /// </summary>
        public bool PrzepiszPlikiNaNowyObiekt(int staryID, int nowyId)
        {
            Plik_Obiekt[] encje;
            if (Plik_Obiekt.Wczytaj_WgTypObiektId(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, Typ, staryID))
            {
                foreach (Plik_Obiekt p in encje)
                {
                    // Resetting Id makes Zapisz insert a new row instead of updating, so the links
                    // of staryID remain in place.
                    p.Id = 0;
                    p.Obiekt_Id = nowyId;
                    if (!p.Zapisz(bazaProdukcji)) return false;
                }
                return true;
            }
            else return false;
        }

        //----------------------------- METODY SYNC -----------------------------

        #region METODY SYNC

        /// <summary>
        /// Metoda służąca do dołączania plików z dysku do obiektu w bazie danych
        /// </summary>
        /// <param name="err"></param>
        /// <param name="haslo"></param>
        /// <param name="utworzonyPrzez"></param>
        /// <param name="sciezkaPliku"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public bool WstawIZapiszPlik(out string err, string haslo, Uzytkownik utworzonyPrzez, string sciezkaPliku, DateTime? termin)
        {
            try
            {
                byte[] zawartosc_binarna = null;
                // GetUNCPath returns its input unchanged unless the path starts with a mapped
                // network drive letter. Only in that unchanged case are the file's bytes read, to
                // be stored in the database. A resolved network path is kept as SciezkaSieciowa
                // instead, with no binary part.
                string sciezkaPliku_Original = GetUNCPath(sciezkaPliku);
                if (sciezkaPliku_Original == sciezkaPliku) zawartosc_binarna = File.ReadAllBytes(sciezkaPliku);
                FileInfo fi = new FileInfo(sciezkaPliku);
                RodzajPliku rp = ZwrocRodzaj(fi.Name);
                // Link and header both start with Id 0, so Zapisz inserts the header before the
                // link row. The size is in kilobytes; for example a 1536-byte file gives
                // WielkoscKB 1.5.
                Plik_Obiekt plikObiektPowiazanie = new Plik_Obiekt(bazaProdukcji, bazaMagazyn, bazaKadry)
                {
                    Id = 0,
                    Obiekt_Id = Obiekt_Id,
                    Typ = Typ,
                    Plik = new PlikNaglowek(bazaProdukcji, bazaMagazyn, bazaKadry)
                    {
                        Id = 0,
                        DataUtworzenia = bazaProdukcji.CzasSerwera(),
                        Haslo = haslo,
                        OryginalnaNazwa = fi.Name,
                        OstatnioOtwierany = bazaProdukcji.CzasSerwera(),
                        Rodzaj = rp,
                        UtworzonyPrzez = utworzonyPrzez,
                        WielkoscKB = (decimal)fi.Length / 1024m,
                        Binaria = (sciezkaPliku_Original != sciezkaPliku ? null : new PlikBinaria(bazaProdukcji) { Id = 0, Zawartosc = zawartosc_binarna }),
                        LokalizacjaSieciowa = sciezkaPliku_Original != sciezkaPliku,
                        SciezkaSieciowa = (sciezkaPliku_Original == sciezkaPliku ? "" : sciezkaPliku_Original),
                        TerminWaznosci = termin
                    }
                };
                if (plikObiektPowiazanie.Zapisz(bazaProdukcji, true))
                {
                    // Reading Pliki loads the cache first if needed, so the new header can then be
                    // added to pliki. The Id check keeps it from being added twice.
                    if (Pliki != null)
                    {
                        if (Pliki.Count(p => p.Id == plikObiektPowiazanie.Plik.Id) == 0)
                            pliki.Add(plikObiektPowiazanie.Plik);
                    }
                    err = "";
                    return true;
                }
                else
                {
                    err = "Błąd zapisu";
                    return false;
                }
            }
            catch (IOException ex)
            {
                // Only IOException becomes err; other exceptions, such as
                // UnauthorizedAccessException from reading the file, reach the caller.
                err = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Dołącza zapisany wcześniej plik do obiektu
        /// </summary>
        /// <param name="plikNaglowek"></param>
        /// <returns></returns>
        public bool DolaczIZapiszIstniejacyPlik(PlikNaglowek plikNaglowek)
        {
            // Only headers already stored (nonzero Id) can be linked, and a header already in
            // Pliki counts as success without a new row. Pliki also holds the second object's
            // files, so a file linked only there is treated as attached too.
            if (plikNaglowek.Id != 0)
            {
                if (Pliki != null)
                {
                    if (Pliki.Count(p => p.Id == plikNaglowek.Id) == 0)
                    {
                        Plik_Obiekt plikObiektPowiazanie = new Plik_Obiekt(bazaProdukcji, bazaMagazyn, bazaKadry)
                        {
                            Id = 0,
                            Typ = Typ,
                            Obiekt_Id = Obiekt_Id,
                            Plik = plikNaglowek
                        };
                        // A non-cascading save is enough because the header already has an Id, so
                        // only the link row is inserted.
                        if (plikObiektPowiazanie.Zapisz(bazaProdukcji))
                        {
                            pliki.Add(plikObiektPowiazanie.Plik);
                            return true;
                        } else
                        {
                            return false;
                        }
                    }
                    else return true;
                } else
                {
                    return false;
                }
            } else
            {
                return false;
            }
        }

        /// <summary>
        /// Odlacza plik od obiektu
        /// </summary>
        /// <param name="plikNaglowek"></param>
        /// <returns></returns>
        public bool OdlaczIZapiszIstniejacyPlik(PlikNaglowek plikNaglowek)
        {
            // The header must be in Pliki. The links of the main object are then reloaded to find
            // the link row's Id, because the cache holds only headers. A header present only
            // through the second object matches no row and returns false. Only the first matching
            // link row is deleted, and the header itself stays stored.
            if (plikNaglowek.Id != 0)
            {
                if (Pliki != null)
                {
                    if (Pliki.Count(p => p.Id == plikNaglowek.Id) > 0)
                    {
                        Plik_Obiekt[] encje;
                        if (Plik_Obiekt.Wczytaj_WgTypObiektId(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, Typ, Obiekt_Id))
                        {
                            foreach (Plik_Obiekt p in encje)
                            {
                                if (p.Plik.Id == plikNaglowek.Id)
                                {
                                    if (Plik_Obiekt.Usun(bazaProdukcji, p.Id))
                                    {
                                        // RemoveAll drops every cache entry with this header Id,
                                        // not just one.
                                        pliki.RemoveAll(pn => pn.Id == plikNaglowek.Id);
                                        return true;
                                    }
                                    else return false;
                                }
                            }
                            return false;
                        } else
                        {
                            return false;
                        }
                    }
                    else return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        //------------------------------------- METODY TYLKO DOLACZANIE/ODLACZANIE ---------------------------------------

        #region METODY TYLKO DOLACZANIE/ODLACZANIE

        /// <summary>
        /// Ogolna metoda dołączania plików do obiektu (lokalnie bez zapisu, wpierw należy zapisać obiekt a później wykonać metode ZapiszDolaczone())
        /// plik utworzony przez aktualnego użytkownika
        /// </summary>
        /// <param name="err"></param>
        /// <param name="haslo"></param>
        /// <param name="utworzonyPrzez"></param>
        /// <param name="sciezkaPliku"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public bool TylkoDolaczPlik(out string err, string haslo, Uzytkownik utworzonyPrzez, string sciezkaPliku, DateTime? termin)
        {
            // Builds the same link and header as WstawIZapiszPlik and reads the file bytes now.
            // The link is only queued in Dolaczone, and nothing is written until ZapiszDolaczone.
            // Each call queues a new entry, even for a path already queued.
            try
            {
                byte[] zawartosc_binarna = null;
                string sciezkaPliku_Original = GetUNCPath(sciezkaPliku);
                if (sciezkaPliku_Original == sciezkaPliku) zawartosc_binarna = File.ReadAllBytes(sciezkaPliku);
                FileInfo fi = new FileInfo(sciezkaPliku);
                RodzajPliku rp = ZwrocRodzaj(fi.Name);
                Plik_Obiekt plikObiektPowiazanie = new Plik_Obiekt(bazaProdukcji, bazaMagazyn, bazaKadry)
                {
                    Id = 0,
                    Obiekt_Id = Obiekt_Id,
                    Typ = Typ,
                    Plik = new PlikNaglowek(bazaProdukcji, bazaMagazyn, bazaKadry)
                    {
                        Id = 0,
                        DataUtworzenia = bazaProdukcji.CzasSerwera(),
                        Haslo = haslo,
                        OryginalnaNazwa = fi.Name,
                        OstatnioOtwierany = bazaProdukcji.CzasSerwera(),
                        Rodzaj = rp,
                        UtworzonyPrzez = utworzonyPrzez,
                        WielkoscKB = (decimal)fi.Length / 1024m,
                        Binaria = (sciezkaPliku_Original != sciezkaPliku ? null : new PlikBinaria(bazaProdukcji) { Id = 0, Zawartosc = zawartosc_binarna }),
                        LokalizacjaSieciowa = sciezkaPliku_Original != sciezkaPliku,
                        SciezkaSieciowa = (sciezkaPliku_Original == sciezkaPliku ? "" : sciezkaPliku_Original),
                        TerminWaznosci = termin
                    }
                };
                // Dolaczone stays null until the first queued link; ZapiszDolaczone treats null as
                // nothing to save.
                if (Dolaczone == null)
                    Dolaczone = new List<Plik_Obiekt>();
                Dolaczone.Add(plikObiektPowiazanie);
                err = "";
                return true;
            }
            catch (IOException ex)
            {
                err = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Dołącza zapisany wcześniej plik do obiektu (ale tylko lokalnie do późniejszego zapisania za pomocą metody ZapiszDolaczone())
        /// </summary>
        /// <param name="plikNaglowek"></param>
        /// <returns></returns>
        public bool TylkoDolaczIstniejacyPlik(PlikNaglowek plikNaglowek)
        {
            // Unsaved headers (Id 0) are refused. A header already linked in Pliki or already
            // queued returns true without a second entry.
            if (plikNaglowek.Id != 0)
            {
                if (Pliki != null)
                {
                    if (Dolaczone == null)
                        Dolaczone = new List<Plik_Obiekt>();
                    if (Pliki.Count(p => p.Id == plikNaglowek.Id) == 0 &&
                        Dolaczone.Count(p => p.Plik.Id == plikNaglowek.Id) == 0)
                    {
                        Plik_Obiekt plikObiektPowiazanie = new Plik_Obiekt(bazaProdukcji, bazaMagazyn, bazaKadry)
                        {
                            Id = 0,
                            Typ = Typ,
                            Obiekt_Id = Obiekt_Id,
                            Plik = plikNaglowek
                        };
                        Dolaczone.Add(plikObiektPowiazanie);
                        return true;
                    }
                    else return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes a queued link only, never a stored one. Saved headers are matched by Id. Unsaved
        /// ones, such as those queued by TylkoDolaczPlik, are matched by OryginalnaNazwa together
        /// with OstatnioOtwierany. Exactly one match is required, so zero or several matches return
        /// false and leave the queue unchanged.
        /// </summary>
        public bool TylkoOdlaczIstniejacyPlik(PlikNaglowek plikNaglowek)
        {
            if (plikNaglowek.Id != 0)
            {
                if (Dolaczone != null)
                {
                    if (Dolaczone.Count(p => p.Plik.Id == plikNaglowek.Id) == 1)
                    {
                        Dolaczone.RemoveAll(p => p.Plik.Id == plikNaglowek.Id);
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
            else
            {
                if (Dolaczone != null)
                {
                    if (Dolaczone.Count(p => p.Plik.OryginalnaNazwa == plikNaglowek.OryginalnaNazwa && p.Plik.OstatnioOtwierany == plikNaglowek.OstatnioOtwierany) == 1)
                    {
                        Dolaczone.RemoveAll(p => p.Plik.OryginalnaNazwa == plikNaglowek.OryginalnaNazwa && p.Plik.OstatnioOtwierany == plikNaglowek.OstatnioOtwierany);
                        return true;
                    }
                    else
                        return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Metoda dla dotychczas lokalnie dołączonych plików. Metoda zapisuje pliki do bazy danych. Metoda asocjuje również wszystkie
        /// lokalnie dołączone pliki do pliki i umieszcza je w tablicy odpowiedzialnej za przechowywanie informacji o wszystkich plikach
        /// </summary>
        /// <param name="_Obiekt_Id"></param>
        /// <returns></returns>
        public bool ZapiszDolaczone(int _Obiekt_Id)
        {
            // The manager takes on _Obiekt_Id before saving. Each queued link is then stamped with
            // that id and Typ and saved with cascade, which inserts unsaved headers as well. On
            // the first failure it returns false and keeps the whole queue. Links already saved
            // now carry their new Id, so a repeated call updates them rather than inserting them
            // again.
            this.Obiekt_Id = _Obiekt_Id;
            if (Dolaczone != null)
            {
                foreach (Plik_Obiekt po in Dolaczone)
                {
                    po.Obiekt_Id = Obiekt_Id;
                    po.Typ = Typ;
                    if (!po.Zapisz(bazaProdukcji, true))
                    {
                        return false;
                    }
                }
                if (Pliki != null)
                {
                    // The saved headers join the cache, which the Pliki read just above loads
                    // first if it was not loaded yet.
                    pliki.AddRange(this.Dolaczone.Select(p => p.Plik).ToArray());
                }
                // A new empty list rather than null, so after a successful save Dolaczone reads as
                // empty.
                Dolaczone = new List<Plik_Obiekt>();
                return true;
            } else
            {
                return true;
            }
        }

        #endregion

        #region Metody pomocnicze

        /// <summary>
        /// Metoda sluzy do przetwarzania scieżki ze ścieżki zmapowanej na siec na ścieżkę działającą w interfejsie uncowym
        /// </summary>
        /// <param name="originalPath"></param>
        /// <returns></returns>
        private string GetUNCPath(string originalPath)
        {
            // Turns a path on a mapped drive letter into its network form through
            // WNetGetConnection. Example: with Z: mapped to \\host\share, Z:\dir\a.jpg has root
            // Z:\ (3 characters) and remainder dir\a.jpg, giving \\host\share\dir\a.jpg. Paths
            // without a letter and colon, and any other return code, leave the path unchanged.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(512);
            // size starts at the builder's capacity of 512 characters and is passed by reference
            // as the buffer length.
            int size = sb.Capacity;

            // look for the {LETTER}: combination ...
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                // don't use char.IsLetter here as that can be misleading
                // the only valid drive letters are a-z && A-Z.
                char c = originalPath[0];
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                {
                    int error = WNetGetConnection(originalPath.Substring(0, 2),
                        sb, ref size);

                    // A return of 0 means success; 1201 is accepted as well, and both go on to use
                    // the name written into sb.
                    if (error == 0 || error == 1201)
                    {
                        DirectoryInfo dir = new DirectoryInfo(originalPath);

                        string path = Path.GetFullPath(originalPath).Substring(Path.GetPathRoot(originalPath).Length);

                        return Path.Combine(sb.ToString().TrimEnd(), path);
                    }
                }
            }
            return originalPath;
        }

        /// <summary>
        /// Metoda pozwalajaca na ustalenie rodzaju rozszerzenia zawartego w nazwie pliku
        /// </summary>
        /// <param name="nazwaPliku"></param>
        /// <returns></returns>
        private RodzajPliku ZwrocRodzaj(string nazwaPliku)
        {
            // The suffix test is case-sensitive: a.jpg and a.JPG give Graficzny, while a.Jpg,
            // a.jpeg and every other name give NONE.
            if (nazwaPliku.EndsWith(".jpg") || nazwaPliku.EndsWith(".JPG")) return RodzajPliku.Graficzny;

            return RodzajPliku.NONE;
        }

        #endregion

        #region Struktura mapowania do error 1201

        /// <summary>
        /// P/Invoke into the Windows network provider library. remoteName receives the remote name
        /// of a local device such as Z:, and length gives the buffer size in characters.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection(
            [MarshalAs(UnmanagedType.LPTStr)] string localName,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
            ref int length);
        #endregion
    }
}
