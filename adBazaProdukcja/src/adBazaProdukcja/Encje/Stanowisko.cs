/*
 * Maps rows of the _produkcjaGT_Stanowisko table to Stanowisko objects (workstations arranged in a
 * parent tree) and writes them back. Rows become objects through EncjaZRow, which fills only the
 * id columns. Linked parents, users, shift workers, halls and WMS locations load on first access,
 * either from the shared _Buffor or by single-row queries. Zapisz inserts when Id is 0 and
 * otherwise updates every column, and can also save the station's bulk elements. Two narrow
 * updates write only the machine state or only the last login. Several static loaders pick rows by
 * worker, user, hall or role, and one of them joins parents, bulk elements and stock rows into a
 * single query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBaza;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Links to other entities are kept as an id plus a private cache field. Each navigation
    /// property returns null when the id is 0. Otherwise it loads the object once and keeps it, and
    /// its setter keeps id and cache in step. Equality and hashing go by Id alone.
    /// </summary>
    public class Stanowisko
    {
        /// <summary>
        /// When set, lazy properties take related entities from this shared buffer instead of
        /// running one query per id. EncjaZRow leaves it null, so each loader decides whether its
        /// results get it.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The three database handles are kept for the lazy getters, the save methods and ToString.
        /// The buffer is optional, and a station built without one loads every linked entity
        /// straight from the database.
        /// </summary>
        public Stanowisko(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Used as the default target by Zapisz, ZapiszTylkoStanMaszyn and
        /// ZapiszTylkoOstatnieLogowanie when no override is passed. Also read by every lazy getter
        /// and by ToString, where TrybSerwisowy is checked without a null test, so it has to be
        /// set.
        /// </summary>
        protected BazaProdukcji bazaProdukcji = null;
        protected IBazaERP bazaMagazyn = null;
        protected IBazaERP bazaKadry = null;

        public int Id { get; set; }
        public Rola Rola { get; set; }
        public string Nazwa { get; set; }
        /// <summary>
        /// Writable only inside the class, by EncjaZRow or by the Ojciec setter. Outside code
        /// re-parents a station by assigning Ojciec, which keeps this id and the cached object in
        /// step.
        /// </summary>
        public int Ojciec_Id { get; private set; }
        Stanowisko ojciec = null;
        public Stanowisko Ojciec 
        { 
            get 
            {
                // Parent id 0 means a root station. The property returns null without touching the
                // database or the buffer.
                if (Ojciec_Id == 0) return null;
                else
                {
                    if (ojciec == null)
                    {
                        // Loads without cascading. If the row cannot be read, static Wczytaj hands
                        // back null, the cache stays empty and the next access queries again.
                        if (Buffor == null) Wczytaj(out ojciec, bazaProdukcji, bazaMagazyn, bazaKadry, Ojciec_Id, false);
                        else ojciec = Buffor.GetStanowisko(Ojciec_Id);
                    }

                    return ojciec;
                }
            } 
            set 
            { 
                ojciec = value;
                // Clearing the parent with null also sets the id to 0, so Zapisz then writes
                // DBNull into Ojciec_Id.
                Ojciec_Id = value == null ? 0 : value.Id;
            } 
        }

        public bool Aktywne { get; set; }
        // Other names the callers use: Dostepne for Aktywne, IdStanowisko for Id.
        public bool Dostepne => Aktywne;
        public int IdStanowisko => Id;

        /// <summary>
        /// True when the given station is this one's parent (Ojciec): a team's station under its
        /// manager's, a worker's station under its team's (Przelozony, the callers' other name).
        /// </summary>
        public bool NadrzednyNaStanowisku(Stanowisko stanowisko)
        {
            // Only ids are compared, so the parent object is never loaded. A null argument gives
            // false even for a root station whose Ojciec_Id is 0.
            return stanowisko != null && Ojciec_Id == stanowisko.Id;
        }

        public bool Przelozony(Stanowisko stanowisko)
        {
            return NadrzednyNaStanowisku(stanowisko);
        }
        /// <summary>
        /// User slot 1 of ten. Like the other id properties it is filled only by EncjaZRow or the
        /// matching setter. A value of 0 means an empty slot and is saved as NULL.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }
        Uzytkownik użytkownik = null;
        public Uzytkownik Użytkownik 
        {             
            get 
            {
                if (Uzytkownik_Id == 0) return null;
                else
                {
                    if (użytkownik == null)
                    {
                        // Reads through Uzytkownik.Wczytaj with cascading off when no buffer is
                        // attached. Otherwise it asks the buffer. Whatever comes back is cached
                        // until the setter replaces it.
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false);
                        else użytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
                    }

                    return użytkownik;
                }
            } 
            set 
            { 
                użytkownik = value;
                Uzytkownik_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// Użytkownik2 to Użytkownik10 repeat the lazy pattern of Użytkownik exactly. Each has its
        /// own id column and cache field. Zapisz and Wczytaj_WgIdUzytkownika treat all ten slots
        /// alike.
        /// </summary>
        public int Uzytkownik2_Id { get; private set; }
        Uzytkownik użytkownik2 = null;
        public Uzytkownik Użytkownik2 
        {             
            get 
            {
                if (Uzytkownik2_Id == 0) return null;
                else
                {
                    if (użytkownik2 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik2, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik2_Id, false);
                        else użytkownik2 = Buffor.GetUzytkownik(Uzytkownik2_Id);
                    }

                    return użytkownik2;
                }
            } 
            set 
            { 
                użytkownik2 = value;
                Uzytkownik2_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik3_Id { get; private set; }
        Uzytkownik użytkownik3 = null;
        public Uzytkownik Użytkownik3 
        {             
            get 
            {
                if (Uzytkownik3_Id == 0) return null;
                else
                {
                    if (użytkownik3 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik3, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik3_Id, false);
                        else użytkownik3 = Buffor.GetUzytkownik(Uzytkownik3_Id);
                    }

                    return użytkownik3;
                }
            } 
            set 
            { 
                użytkownik3 = value;
                Uzytkownik3_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik4_Id { get; private set; }
        Uzytkownik użytkownik4 = null;
        public Uzytkownik Użytkownik4 
        {             
            get 
            {
                if (Uzytkownik4_Id == 0) return null;
                else
                {
                    if (użytkownik4 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik4, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik4_Id, false);
                        else użytkownik4 = Buffor.GetUzytkownik(Uzytkownik4_Id);
                    }

                    return użytkownik4;
                }
            } 
            set 
            { 
                użytkownik4 = value;
                Uzytkownik4_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik5_Id { get; private set; }
        Uzytkownik użytkownik5 = null;
        public Uzytkownik Użytkownik5 
        {             
            get 
            {
                if (Uzytkownik5_Id == 0) return null;
                else
                {
                    if (użytkownik5 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik5, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik5_Id, false);
                        else użytkownik5 = Buffor.GetUzytkownik(Uzytkownik5_Id);
                    }

                    return użytkownik5;
                }
            } 
            set 
            { 
                użytkownik5 = value;
                Uzytkownik5_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik6_Id { get; private set; }
        Uzytkownik użytkownik6 = null;
        public Uzytkownik Użytkownik6 
        {             
            get 
            {
                if (Uzytkownik6_Id == 0) return null;
                else
                {
                    if (użytkownik6 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik6, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik6_Id, false);
                        else użytkownik6 = Buffor.GetUzytkownik(Uzytkownik6_Id);
                    }

                    return użytkownik6;
                }
            } 
            set 
            { 
                użytkownik6 = value;
                Uzytkownik6_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik7_Id { get; private set; }
        Uzytkownik użytkownik7 = null;
        public Uzytkownik Użytkownik7 
        {             
            get 
            {
                if (Uzytkownik7_Id == 0) return null;
                else
                {
                    if (użytkownik7 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik7, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik7_Id, false);
                        else użytkownik7 = Buffor.GetUzytkownik(Uzytkownik7_Id);
                    }

                    return użytkownik7;
                }
            } 
            set 
            { 
                użytkownik7 = value;
                Uzytkownik7_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik8_Id { get; private set; }
        Uzytkownik użytkownik8 = null;
        public Uzytkownik Użytkownik8 
        {             
            get 
            {
                if (Uzytkownik8_Id == 0) return null;
                else
                {
                    if (użytkownik8 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik8, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik8_Id, false);
                        else użytkownik8 = Buffor.GetUzytkownik(Uzytkownik8_Id);
                    }

                    return użytkownik8;
                }
            } 
            set 
            { 
                użytkownik8 = value;
                Uzytkownik8_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik9_Id { get; private set; }
        Uzytkownik użytkownik9 = null;
        public Uzytkownik Użytkownik9 
        {             
            get 
            {
                if (Uzytkownik9_Id == 0) return null;
                else
                {
                    if (użytkownik9 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik9, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik9_Id, false);
                        else użytkownik9 = Buffor.GetUzytkownik(Uzytkownik9_Id);
                    }

                    return użytkownik9;
                }
            } 
            set 
            { 
                użytkownik9 = value;
                Uzytkownik9_Id = value == null ? 0 : value.Id;
            } 
        }

        public int Uzytkownik10_Id { get; private set; }
        Uzytkownik użytkownik10 = null;
        public Uzytkownik Użytkownik10 
        {             
            get 
            {
                if (Uzytkownik10_Id == 0) return null;
                else
                {
                    if (użytkownik10 == null)
                    {
                        if (Buffor == null) Uzytkownik.Wczytaj(out użytkownik10, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik10_Id, false);
                        else użytkownik10 = Buffor.GetUzytkownik(Uzytkownik10_Id);
                    }

                    return użytkownik10;
                }
            } 
            set 
            { 
                użytkownik10 = value;
                Uzytkownik10_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// Builds a new array on each call from Użytkownik through Użytkownik5 in slot order,
        /// skipping empty slots. Reading it can trigger up to five lazy loads the first time.
        /// ToStringAll uses it to list a managerial station's users.
        /// </summary>
        public Uzytkownik[] Uzytkownicy
        {
            get
            {
                List<Uzytkownik> ret = new List<Uzytkownik>();

                if (Użytkownik != null) ret.Add(Użytkownik);
                if (Użytkownik2 != null) ret.Add(Użytkownik2);
                if (Użytkownik3 != null) ret.Add(Użytkownik3);
                if (Użytkownik4 != null) ret.Add(Użytkownik4);
                if (Użytkownik5 != null) ret.Add(Użytkownik5);

                return ret.ToArray();
            }
        }

        /// <summary>
        /// Chooses the worker id for the current shift without loading the worker. AktualnaZmiana
        /// 3, 2 and 1 pick the Pracownik40, 30 and 20 columns. Any other value, including 0,
        /// negatives or 5, falls back to Pracownik10_Id.
        /// </summary>
        public int Pracownik_Id
        {
            get
            {
                if (AktualnaZmiana == 3) return Pracownik40_Id;
                else if (AktualnaZmiana == 2) return Pracownik30_Id;
                else if (AktualnaZmiana == 1) return Pracownik20_Id;
                else return Pracownik10_Id;
            }
        }

        /// <summary>
        /// Same choice as Pracownik_Id, but returns the lazily loaded worker. With AktualnaZmiana =
        /// 2 it returns Pracownik30, or null when that shift has no worker.
        /// </summary>
        public Pracownik Pracownik
        {
            get
            {
                if (AktualnaZmiana == 3) return Pracownik40;
                else if (AktualnaZmiana == 2) return Pracownik30;
                else if (AktualnaZmiana == 1) return Pracownik20;
                else return Pracownik10;
            }
        }

        /// <summary>
        /// Shift index 0 to 3 maps to Pracownik10 through Pracownik40. Any other index returns
        /// null, unlike the Pracownik property, which falls back to the first shift.
        /// </summary>
        public Pracownik PracownikZmiany(int idZmiany)
        {
            if (idZmiany == 0) return Pracownik10;
            if (idZmiany == 1) return Pracownik20;
            if (idZmiany == 2) return Pracownik30;
            if (idZmiany == 3) return Pracownik40;

            return null;
        }

        /// <summary>
        /// Walks shifts 0 to 3 in order and keeps the workers that are set. The result holds at
        /// most four entries in shift order, which ToStringAll joins with " &gt;&gt; ". Each shift
        /// is looked up twice, but the second read hits the cache.
        /// </summary>
        public Pracownik[] PracownicyZmian()
        {
            List<Pracownik> ret = new List<Pracownik>();
            
            for (int i = 0; i < 4; i++)
            {
                if (PracownikZmiany(i) != null) ret.Add(PracownikZmiany(i));
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Backed by the database column Pracownik_Id, not Pracownik10_Id. EncjaZRow and Zapisz
        /// translate between the two names, and Wczytaj_WgIdPracownikaNOTNULL filters on this
        /// column alone.
        /// </summary>
        public int Pracownik10_Id { get; private set; }
        Pracownik pracownik10 = null;
        public Pracownik Pracownik10 
        {             
            get 
            {
                if (Pracownik10_Id == 0) return null;
                else
                {
                    if (pracownik10 == null)
                    {
                        // Worker for the first shift, loaded through Pracownik.Wczytaj or the
                        // buffer in the same way as the user slots.
                        if (Buffor == null) Pracownik.Wczytaj(out pracownik10, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik10_Id, false);
                        else pracownik10 = Buffor.GetPracownik(Pracownik10_Id);
                    }

                    return pracownik10;
                }
            } 
            set 
            { 
                pracownik10 = value;
                Pracownik10_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// Second-shift worker, stored in column Pracownik20_Id and chosen when AktualnaZmiana is
        /// 1.
        /// </summary>
        public int Pracownik20_Id { get; private set; }
        Pracownik pracownik20 = null;
        public Pracownik Pracownik20 
        {             
            get 
            {
                if (Pracownik20_Id == 0) return null;
                else
                {
                    if (pracownik20 == null)
                    {
                        if (Buffor == null) Pracownik.Wczytaj(out pracownik20, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik20_Id, false);
                        else pracownik20 = Buffor.GetPracownik(Pracownik20_Id);
                    }

                    return pracownik20;
                }
            } 
            set 
            { 
                pracownik20 = value;
                Pracownik20_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// Third-shift worker, stored in column Pracownik30_Id and chosen when AktualnaZmiana is 2.
        /// </summary>
        public int Pracownik30_Id { get; private set; }
        Pracownik pracownik30 = null;
        public Pracownik Pracownik30 
        {             
            get 
            {
                if (Pracownik30_Id == 0) return null;
                else
                {
                    if (pracownik30 == null)
                    {
                        if (Buffor == null) Pracownik.Wczytaj(out pracownik30, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik30_Id, false);
                        else pracownik30 = Buffor.GetPracownik(Pracownik30_Id);
                    }

                    return pracownik30;
                }
            } 
            set 
            { 
                pracownik30 = value;
                Pracownik30_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// Fourth-shift worker, stored in column Pracownik40_Id and chosen when AktualnaZmiana is
        /// 3.
        /// </summary>
        public int Pracownik40_Id { get; private set; }
        Pracownik pracownik40 = null;
        public Pracownik Pracownik40 
        {             
            get 
            {
                if (Pracownik40_Id == 0) return null;
                else
                {
                    if (pracownik40 == null)
                    {
                        if (Buffor == null) Pracownik.Wczytaj(out pracownik40, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik40_Id, false);
                        else pracownik40 = Buffor.GetPracownik(Pracownik40_Id);
                    }

                    return pracownik40;
                }
            } 
            set 
            { 
                pracownik40 = value;
                Pracownik40_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// A null note is saved as DBNull by Zapisz. Reading the row back returns whatever
        /// NaString2 makes of that NULL.
        /// </summary>
        public string Uwaga { get; set; }
        /// <summary>
        /// The station as the lists show it (ToString); the callers sort the stations' menus by it.
        /// </summary>
        public string Opis => ToString();
        /// <summary>
        /// The station's own hall. Hala2, Magazyn_Id and GetPracowniczaLNID all read it, directly
        /// or through the parent.
        /// </summary>
        public int Hala_Id { get; private set; }
        Hala hala = null;
        public Hala Hala 
        {             
            get 
            {
                if (Hala_Id == 0) return null;
                else
                {
                    if (hala == null)
                    {
                        // Hall lookup with cascading off. A buffer, when attached, takes the place
                        // of the query.
                        if (Buffor == null) Hala.Wczytaj(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, Hala_Id, false);
                        else hala = Buffor.GetHala(Hala_Id);
                    }

                    return hala;
                }
            } 
            set 
            { 
                hala = value;
                Hala_Id = value == null ? 0 : value.Id;
            } 
        }
        /// <summary>
        /// The station's second hall: the hall of the station above it (a brigade's department),
        /// or its own hall when it has no parent.
        /// </summary>
        public Hala Hala2 => Ojciec != null && Ojciec.Hala != null ? Ojciec.Hala : Hala;
        /// <summary>
        /// Other names the storekeeper's task list uses: the ERP warehouse the station is supplied
        /// from (its hall's input warehouse, as the issue to a station is written) and its second
        /// source (the hall's auxiliary warehouse); the workers of the second to fourth shift; and
        /// whether an assignment's worker station is this one.
        /// </summary>
        public int Magazyn_Id => Hala2 == null ? 0 : Hala2.MagazynWejscia_Id;
        /// <summary>
        /// Like Magazyn_Id, this takes the value from Hala2. A worker station with a parent hall
        /// therefore uses the parent's auxiliary warehouse, and 0 comes back when no hall is found
        /// at either level.
        /// </summary>
        public int MagazynAwaryjny_Id => Hala2 == null ? 0 : Hala2.MagazynPomocniczy_Id;
        public int Pracownik2_Id => Pracownik20_Id;
        public int Pracownik3_Id => Pracownik30_Id;
        public int Pracownik4_Id => Pracownik40_Id;
        public bool CzyPasujePracownik(int stanowiskoPracownika_Id) => Id == stanowiskoPracownika_Id;
        /// <summary>
        /// The department (Wydzial) the station belongs to: the nearest station above it with the
        /// manager role; null when there is none.
        /// </summary>
        public Stanowisko Wydzial
        {
            get
            {
                // Climbs parent by parent, and each step may lazily load the next station. Take a
                // worker station whose parent is a Brygadzista under a Kierownik: the second step
                // returns the Kierownik. The walk also ends when it reaches null or a reference
                // equal to this instance.
                for (Stanowisko s = Ojciec; s != null && s != this; s = s.Ojciec)
                    if (s.Rola == Rola.Kierownik) return s;
                return null;
            }
        }
        /// <summary>
        /// Id of the ERP warehouse that holds the station's stock: its hall's production warehouse
        /// (0 without a hall); the ERP stock rows carry it as StanowiskoLNID.
        /// </summary>
        public int GetPracowniczaLNID => Hala == null ? 0 : Hala.MagazynWProdukcji_Id;
        /// <summary>
        /// Null until the first read of Indeks_Asortyment. After that it holds the product id or 0,
        /// and 0 is cached too, so the query runs at most once per object.
        /// </summary>
        int? indeksAsortyment = null;
        /// <summary>
        /// The product (ERP id) of the station's latest order position; 0 when it has none.
        /// </summary>
        public int Indeks_Asortyment
        {
            get
            {
                // The highest position Id is taken as the latest position for this station. A null
                // table or a count other than one gives 0, and a position whose IdTw_Sub is NULL
                // gives whatever NaInt2 makes of it.
                if (indeksAsortyment == null)
                    using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT TOP 1 IdTw_Sub
                        FROM _produkcjaGT_PozycjaZlecenia
                        WHERE Stanowisko_Id = @id
                        ORDER BY Id DESC", new SqlParameter[] { new SqlParameter("@id", Id) }))
                        indeksAsortyment = tabela != null && tabela.Rows.Count == 1 ? tabela.Rows[0]["IdTw_Sub"].NaInt2() : 0;
                return indeksAsortyment.Value;
            }
        }

        /// <summary>
        /// Selects which shift's worker the Pracownik and Pracownik_Id properties expose. Only 1, 2
        /// and 3 pick a later shift; every other value means the first shift.
        /// </summary>
        public int AktualnaZmiana { get; set; }
        public bool Koszykowa { get; set; }
        public DateTime? OstatniStanMaszynyData { get; set; }
        public string OstatniStanMaszyny { get; set; }
        public TrybStanowiska Tryb { get; set; }
        public TrybZadan TrybZadan { get; set; }


        /// <summary>
        /// Null means "not loaded yet". Wczytaj_WgAktywnePracowniczeZelementamiIstanami puts an
        /// empty list here first, so the getter's loader is then skipped.
        /// </summary>
        List<StanMagazynowyStanowiska> stanyMagazynowe = null;

        public List<StanMagazynowyStanowiska> StanyMagazynowe
        {
            get
            {
                if (stanyMagazynowe == null)
                {
                    // The getter does not assign anything itself. After
                    // StanMagazynowyStanowiska.WczytajStanyStanowiska runs, it returns whatever
                    // the field holds, so it can still be null.
                    StanMagazynowyStanowiska.WczytajStanyStanowiska(bazaProdukcji, bazaMagazyn, bazaKadry, this);
                }

                return stanyMagazynowe;
            }
            set
            {
                stanyMagazynowe = value;
            }
        }

        /// <summary>
        /// Reports the last stored machine state only while it is recent compared with data. An
        /// empty string means no state or a stale one.
        /// </summary>
        public string StanMaszyny(DateTime data)
        {
            if (!OstatniStanMaszynyData.HasValue) return "";
            // Twelve hours is the cutoff. State saved at 08:00 and read with data 19:30 gives 11.5
            // hours, so it is returned. At 20:00 the difference is exactly 12 and the result is
            // "". When data is earlier than the saved time the difference is negative and the
            // state is returned.
            if (OstatniStanMaszynyData.HasValue && OstatniStanMaszynyData.HasValue && (data - OstatniStanMaszynyData.Value).TotalHours < 12) return OstatniStanMaszyny;

            return "";
        }

        /// <summary>
        /// Same lazy contract as stanyMagazynowe: null means unloaded. Zapisz's cascade and
        /// CzyPasujeMUElementMasowy read it through the property, which can start the load.
        /// </summary>
        List<StanowiskoElementMasowy> elementyMasowe = null;

        public List<StanowiskoElementMasowy> ElementyMasowe
        {
            get
            {
                if (elementyMasowe == null)
                {
                    // The loader gets this station and is expected to fill the field through the
                    // setter. The getter returns the field as it stands after the call.
                    StanowiskoElementMasowy.WczytajElementyStanowiska(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }

                return elementyMasowe;
            }
            set
            {
                elementyMasowe = value;
            }
        }

        /// <summary>
        /// Worker from the most recent login at this station, paired with
        /// OstatnieLogowaniePracownika. Both are written together by ZapiszTylkoOstatnieLogowanie.
        /// </summary>
        public int OstatniPracownik_Id { get; private set; }
        Pracownik ostatniPracownik = null;
        public Pracownik OstatniPracownik 
        {             
            get 
            {
                if (OstatniPracownik_Id == 0) return null;
                else
                {
                    if (ostatniPracownik == null)
                    {
                        if (Buffor == null) Pracownik.Wczytaj(out ostatniPracownik, bazaProdukcji, bazaMagazyn, bazaKadry, OstatniPracownik_Id, false);
                        else ostatniPracownik = Buffor.GetPracownik(OstatniPracownik_Id);
                    }

                    return ostatniPracownik;
                }
            } 
            set 
            { 
                ostatniPracownik = value;
                OstatniPracownik_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// Time of that login. OstatnioZalogowanyPracownik compares it with a caller's time to
        /// decide whether the login still counts.
        /// </summary>
        public DateTime? OstatnieLogowaniePracownika { get; set; }

        public RejestracjaFaktowStanowiska RejestracjaFaktow { get; set; }

        public TrybPracyStanowiska TrybPracyStanowiska { get; set; }

        /// <summary>
        /// 0 does not always mean "no location": a worker station with 0 here takes the input
        /// location from its parent.
        /// </summary>
        public int LokalizacjaWMSwejscia_Id { get; private set; }
        LokalizacjaWMS lokalizacjaWMSwejscia = null;
        public LokalizacjaWMS LokalizacjaWMSwejscia 
        {             
            get 
            {
                // Rule for an unset input location: a Pracownik-role station asks its parent,
                // recursively, while any other role gets null. The parent is loaded through Ojciec
                // first, so this can start a chain of lazy loads.
                if (LokalizacjaWMSwejscia_Id == 0)
                {
                    if (Rola == Rola.Pracownik)
                    {
                        return Ojciec.LokalizacjaWMSwejscia;
                    }
                    else return null;
                }
                else
                {
                    if (lokalizacjaWMSwejscia == null)
                    {
                        // An explicit location id is loaded once and cached, from the buffer when
                        // one is attached.
                        if (Buffor == null) LokalizacjaWMS.Wczytaj(out lokalizacjaWMSwejscia, bazaProdukcji, bazaMagazyn, bazaKadry, LokalizacjaWMSwejscia_Id, false);
                        else lokalizacjaWMSwejscia = Buffor.GetLokalizacjaWMS(LokalizacjaWMSwejscia_Id);
                    }

                    return lokalizacjaWMSwejscia;
                }
            } 
            // Assigning null stores id 0. For a worker station the getter then falls back to the
            // parent again, and Zapisz writes the inherited location's Id into this row.
            set 
            { 
                lokalizacjaWMSwejscia = value;
                LokalizacjaWMSwejscia_Id = value == null ? 0 : value.Id;
            } 
        }

        public int LokalizacjaWMSwyjscia_Id { get; private set; }
        LokalizacjaWMS lokalizacjaWMSwyjscia = null;
        public LokalizacjaWMS LokalizacjaWMSwyjscia 
        {             
            get 
            {
                // Output location follows the same inheritance as the input one: worker stations
                // without their own id use the parent's value, and other roles get null.
                if (LokalizacjaWMSwyjscia_Id == 0)
                {
                    if (Rola == Rola.Pracownik)
                    {
                        return Ojciec.LokalizacjaWMSwyjscia;
                    }
                    else return null;
                }
                else
                {                
                    if (lokalizacjaWMSwyjscia == null)
                    {
                        if (Buffor == null) LokalizacjaWMS.Wczytaj(out lokalizacjaWMSwyjscia, bazaProdukcji, bazaMagazyn, bazaKadry, LokalizacjaWMSwyjscia_Id, false);
                        else lokalizacjaWMSwyjscia = Buffor.GetLokalizacjaWMS(LokalizacjaWMSwyjscia_Id);
                    }

                    return lokalizacjaWMSwyjscia;
                }
            } 
            set 
            { 
                lokalizacjaWMSwyjscia = value;
                LokalizacjaWMSwyjscia_Id = value == null ? 0 : value.Id;
            } 
        }

        /// <summary>
        /// Saved and loaded with the row. Nothing in these members filters on it.
        /// </summary>
        public bool Archiwalne { get; set; }

        /// <summary>
        /// Returns the last logged-in worker only if that login is less than eight hours before
        /// data. A login at 06:00 checked at 13:59 counts. Checked at 14:00 the result is null, and
        /// it is also null when no login time is stored.
        /// </summary>
        public Pracownik OstatnioZalogowanyPracownik(DateTime data)
        {
            if (OstatniPracownik == null) return null;
            if (OstatnieLogowaniePracownika.HasValue && OstatnieLogowaniePracownika.HasValue && (data - OstatnieLogowaniePracownika.Value).TotalHours < 8) return OstatniPracownik;

            return null;
        }

        /// <summary>
        /// Dla stanowisk zbiorczych (Montaż i podrzędne) próbuje wyznaczyć wszystkich pracowników.
        /// </summary>
        public Pracownik[] OstatnioZalogowaniPracownicy(DateTime data)
        {
            // Loads this station's clock stamps for a period tied to data, passing the buffer
            // along. A failed load gives an empty array, never null.
            Stempel[] stemple;
            if (Stempel.WczytajWgStanowiskaZOkresu(out stemple, bazaProdukcji, bazaMagazyn, bazaKadry, this, data, Buffor))
            {
                List<Pracownik> pracownicy = new List<Pracownik>();

                // Only PIN and RFID logins count, newest first. Because of that order, the first
                // stamp seen for a worker is their latest login, and the result lists workers from
                // most to least recent login.
                foreach (Stempel s in stemple.Where(s => s.Rodzaj == RodzajStempa.LogowaniePinem || s.Rodzaj == RodzajStempa.LogowanieRFID).OrderByDescending(s => s.Data))
                {
                    // Duplicates are detected by Pracownik_Id, so a worker who logged in three
                    // times appears once. Stamps whose worker cannot be resolved are skipped.
                    if (s.Pracownik != null && pracownicy.Where(p => p.Id == s.Pracownik_Id).Count() == 0) pracownicy.Add(s.Pracownik);
                }

                return pracownicy.ToArray();
            }

            return new Pracownik[]{};
        }

        /// <summary>
        /// Builds a station from one DataRow. The prefix lets the same mapping read aliased
        /// columns, for example "ojc_" to read "ojc_Nazwa" for the parent in the joined query. Enum
        /// columns are cast straight from their ints, and the Pracownik_Id column fills
        /// Pracownik10_Id. No buffer is attached here.
        /// </summary>
        static private Stanowisko EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazakadry, string prefix = "")
        {
            return new Stanowisko(bazaProdukcji, bazaMagazyn, bazakadry)
            {
                Id = dr[prefix + "Id"].NaInt2()
                ,Rola = (Rola)dr[prefix + "Rola"].NaInt2()
                ,Nazwa = dr[prefix + "Nazwa"].NaString2()
                ,Aktywne = dr[prefix + "Aktywne"].NaBoolean2()
                ,Ojciec_Id = dr[prefix + "Ojciec_Id"].NaInt2()
                ,Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2()
                ,Uzytkownik2_Id = dr[prefix + "Uzytkownik2_Id"].NaInt2()
                ,Uzytkownik3_Id = dr[prefix + "Uzytkownik3_Id"].NaInt2()
                ,Uzytkownik4_Id = dr[prefix + "Uzytkownik4_Id"].NaInt2()
                ,Uzytkownik5_Id = dr[prefix + "Uzytkownik5_Id"].NaInt2()
                ,Uzytkownik6_Id = dr[prefix + "Uzytkownik6_Id"].NaInt2()
                ,Uzytkownik7_Id = dr[prefix + "Uzytkownik7_Id"].NaInt2()
                ,Uzytkownik8_Id = dr[prefix + "Uzytkownik8_Id"].NaInt2()
                ,Uzytkownik9_Id = dr[prefix + "Uzytkownik9_Id"].NaInt2()
                ,Uzytkownik10_Id = dr[prefix + "Uzytkownik10_Id"].NaInt2()
                ,Pracownik10_Id = dr[prefix + "Pracownik_Id"].NaInt2()
                ,Uwaga = dr[prefix + "Uwaga"].NaString2()
                ,Hala_Id = dr[prefix + "Hala_Id"].NaInt2()
                ,AktualnaZmiana = dr[prefix + "AktualnaZmiana"].NaInt2()
                ,Pracownik20_Id = dr[prefix + "Pracownik20_Id"].NaInt2()
                ,Pracownik30_Id = dr[prefix + "Pracownik30_Id"].NaInt2()
                ,Pracownik40_Id = dr[prefix + "Pracownik40_Id"].NaInt2()
                ,Koszykowa = dr[prefix + "Koszykowa"].NaBoolean2()
                ,OstatniStanMaszyny = dr[prefix + "OstatniStanMaszyny"].NaString2()
                , OstatniStanMaszynyData = dr[prefix + "OstatniStanMaszynyData"].NaDateN2()
                , Tryb = (TrybStanowiska)dr[prefix + "Tryb"].NaInt2()
                ,OstatniPracownik_Id = dr[prefix + "OstatniPracownik_Id"].NaInt2()
                ,OstatnieLogowaniePracownika = dr[prefix + "OstatnieLogowaniePracownika"].NaDateN2()
                ,RejestracjaFaktow = (RejestracjaFaktowStanowiska)dr[prefix + "RejestracjaFaktow"].NaInt2()
                ,TrybZadan = (TrybZadan)dr[prefix + "TrybZadan"].NaInt2()
                ,TrybPracyStanowiska = (TrybPracyStanowiska)dr[prefix + "TrybPracyStanowiska"].NaInt2()
                ,LokalizacjaWMSwejscia_Id = dr[prefix + "LokalizacjaWMSwejscia_Id"].NaInt2()
                ,LokalizacjaWMSwyjscia_Id = dr[prefix + "LokalizacjaWMSwyjscia_Id"].NaInt2()
                ,Archiwalne = dr[prefix + "Archiwalne"].NaBoolean2()
            };
        }

        /// <summary>
        /// Returns false on any failure and never throws, because every exception is caught.
        /// _bazaProdukcji overrides the stored database for this call only. With zapis_kaskadowy
        /// the station's bulk elements are saved after the station row.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks a station that has never been saved, so it takes the INSERT path. After a
            // successful insert Id becomes nonzero, and the next call runs the UPDATE.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz o = new Odpowiedz();
                    // Parameters read the navigation properties, not the raw ids, so saving can
                    // lazily load every linked entity. If the parent row cannot be read, Ojciec
                    // stays null and NULL is written for Ojciec_Id. Empty id slots are also
                    // written as DBNull.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"INSERT INTO _produkcjaGT_Stanowisko (
                                    Rola
                                    ,Nazwa
                                    ,Ojciec_Id
                                    ,Aktywne
                                    ,Uzytkownik_Id
                                    ,Uzytkownik2_Id
                                    ,Uzytkownik3_Id
                                    ,Uzytkownik4_Id
                                    ,Uzytkownik5_Id
                                    ,Uzytkownik6_Id
                                    ,Uzytkownik7_Id
                                    ,Uzytkownik8_Id
                                    ,Uzytkownik9_Id
                                    ,Uzytkownik10_Id
                                    ,Pracownik_Id
                                    ,Uwaga
                                    ,Hala_Id
                                    ,AktualnaZmiana
                                    ,Pracownik20_Id
                                    ,Pracownik30_Id
                                    ,Pracownik40_Id
                                    ,Koszykowa
                                    ,OstatniStanMaszyny
                                    ,OstatniStanMaszynyData
                                    ,Tryb
                                    ,OstatniPracownik_Id
                                    ,OstatnieLogowaniePracownika
                                    ,RejestracjaFaktow
                                    ,TrybZadan
                                    ,TrybPracyStanowiska
                                    ,LokalizacjaWMSwejscia_Id
                                    ,LokalizacjaWMSwyjscia_Id
                                    ,Archiwalne
                            ) VALUES (
                                    @Rola
                                    ,@Nazwa
                                    ,@Ojciec_Id
                                    ,@Aktywne
                                    ,@Uzytkownik_Id
                                    ,@Uzytkownik2_Id
                                    ,@Uzytkownik3_Id
                                    ,@Uzytkownik4_Id
                                    ,@Uzytkownik5_Id
                                    ,@Uzytkownik6_Id
                                    ,@Uzytkownik7_Id
                                    ,@Uzytkownik8_Id
                                    ,@Uzytkownik9_Id
                                    ,@Uzytkownik10_Id
                                    ,@Pracownik_Id
                                    ,@Uwaga
                                    ,@Hala_Id
                                    ,@AktualnaZmiana
                                    ,@Pracownik20_Id
                                    ,@Pracownik30_Id
                                    ,@Pracownik40_Id
                                    ,@Koszykowa
                                    ,@OstatniStanMaszyny
                                    ,@OstatniStanMaszynyData
                                    ,@Tryb
                                    ,@OstatniPracownik_Id
                                    ,@OstatnieLogowaniePracownika
                                    ,@RejestracjaFaktow
                                    ,@TrybZadan
                                    ,@TrybPracyStanowiska
                                    ,@LokalizacjaWMSwejscia_Id
                                    ,@LokalizacjaWMSwyjscia_Id
                                    ,@Archiwalne
                            )", new SqlParameter[] { new SqlParameter("@Rola", Rola)
                                , new SqlParameter("@Nazwa", Nazwa)
                                , new SqlParameter("@Ojciec_Id", Ojciec == null ? (object)DBNull.Value : (object)Ojciec.Id)
                                , new SqlParameter("@Aktywne", Aktywne)
                                , new SqlParameter("@Uzytkownik_Id", Użytkownik == null ? (object)DBNull.Value : (object)Użytkownik.Id)
                                , new SqlParameter("@Uzytkownik2_Id", Użytkownik2 == null ? (object)DBNull.Value : (object)Użytkownik2.Id)
                                , new SqlParameter("@Uzytkownik3_Id", Użytkownik3 == null ? (object)DBNull.Value : (object)Użytkownik3.Id)
                                , new SqlParameter("@Uzytkownik4_Id", Użytkownik4 == null ? (object)DBNull.Value : (object)Użytkownik4.Id)
                                , new SqlParameter("@Uzytkownik5_Id", Użytkownik5 == null ? (object)DBNull.Value : (object)Użytkownik5.Id)
                                , new SqlParameter("@Uzytkownik6_Id", Użytkownik6 == null ? (object)DBNull.Value : (object)Użytkownik6.Id)
                                , new SqlParameter("@Uzytkownik7_Id", Użytkownik7 == null ? (object)DBNull.Value : (object)Użytkownik7.Id)
                                , new SqlParameter("@Uzytkownik8_Id", Użytkownik8 == null ? (object)DBNull.Value : (object)Użytkownik8.Id)
                                , new SqlParameter("@Uzytkownik9_Id", Użytkownik9 == null ? (object)DBNull.Value : (object)Użytkownik9.Id)
                                , new SqlParameter("@Uzytkownik10_Id", Użytkownik10 == null ? (object)DBNull.Value : (object)Użytkownik10.Id)
                                , new SqlParameter("@Pracownik_Id", Pracownik10 == null ? (object)DBNull.Value : (object)Pracownik10.Id)
                                , new SqlParameter("@Uwaga", Uwaga == null ? (object)DBNull.Value : (object)Uwaga)
                                , new SqlParameter("@Hala_Id", Hala == null ? (object)DBNull.Value : (object)Hala.Id)
                                , new SqlParameter("@AktualnaZmiana", AktualnaZmiana)
                                , new SqlParameter("@Pracownik20_Id", Pracownik20 == null ? (object)DBNull.Value : (object)Pracownik20.Id)
                                , new SqlParameter("@Pracownik30_Id", Pracownik30 == null ? (object)DBNull.Value : (object)Pracownik30.Id)
                                , new SqlParameter("@Pracownik40_Id", Pracownik40 == null ? (object)DBNull.Value : (object)Pracownik40.Id)
                                , new SqlParameter("@Koszykowa", Koszykowa)
                                , new SqlParameter("@OstatniStanMaszyny", OstatniStanMaszyny.NaString())
                                , new SqlParameter("@OstatniStanMaszynyData", !OstatniStanMaszynyData.HasValue ? (object)DBNull.Value : (object)OstatniStanMaszynyData)
                                , new SqlParameter("@Tryb", (int)Tryb)
                                , new SqlParameter("@OstatniPracownik_Id", OstatniPracownik == null ? (object)DBNull.Value : (object)OstatniPracownik.Id)
                                , new SqlParameter("@OstatnieLogowaniePracownika", !OstatnieLogowaniePracownika.HasValue ? (object)DBNull.Value : (object)OstatnieLogowaniePracownika)
                                , new SqlParameter("@RejestracjaFaktow", (int)RejestracjaFaktow)
                                , new SqlParameter("@TrybZadan", (int)TrybZadan)
                                , new SqlParameter("@TrybPracyStanowiska", (int)TrybPracyStanowiska)
                                , new SqlParameter("@LokalizacjaWMSwejscia_Id", LokalizacjaWMSwejscia == null ? (object)DBNull.Value : (object)LokalizacjaWMSwejscia.Id)
                                , new SqlParameter("@LokalizacjaWMSwyjscia_Id", LokalizacjaWMSwyjscia == null ? (object)DBNull.Value : (object)LokalizacjaWMSwyjscia.Id)
                                , new SqlParameter("@Archiwalne", Archiwalne)
                    }, false, true) }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // The new identity value comes back through the Odpowiedz object passed to
                        // Transakcja and becomes this station's Id. The cascade below needs that
                        // id, because the elements get this station assigned before they are
                        // saved.
                        Id = o.id;

                        if (zapis_kaskadowy)
                        {
                            // Elements that were already saved and are marked for deletion are
                            // deleted first. Each successful delete sets its Id to 0. The first
                            // failed delete returns false, and by then the station row is already
                            // written.
                            foreach (StanowiskoElementMasowy x in ElementyMasowe.Where(x => x.Id != 0 && x.DoUsuniecia)) if (!StanowiskoElementMasowy.Usun(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, x.Id)) return false; else x.Id = 0;
                            // Every element not marked for deletion is pointed at this station and
                            // saved with its own cascade on. Deleted elements now have Id 0, but
                            // because of their flag they are skipped here.
                            foreach (StanowiskoElementMasowy x in ElementyMasowe.Where(x => !x.DoUsuniecia))
                            {
                                x.Stanowisko = this;
                                if (!x.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true)) return false;
                            }

                            return true;
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                // Existing station: every column is rewritten from the current property values, so
                // a field changed elsewhere since loading gets overwritten.
                try
                {
                    Odpowiedz o = new Odpowiedz();
                    // Parameters follow the INSERT, plus @Id for the WHERE. Id is never changed on
                    // this path.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Stanowisko 
                                SET Rola = @Rola
                                    ,Nazwa = @Nazwa
                                    ,Ojciec_Id =  @Ojciec_Id
                                    ,Aktywne =  @Aktywne
                                    ,Uzytkownik_Id =  @Uzytkownik_Id
                                    ,Uzytkownik2_Id =  @Uzytkownik2_Id
                                    ,Uzytkownik3_Id =  @Uzytkownik3_Id
                                    ,Uzytkownik4_Id =  @Uzytkownik4_Id
                                    ,Uzytkownik5_Id =  @Uzytkownik5_Id
                                    ,Uzytkownik6_Id =  @Uzytkownik6_Id
                                    ,Uzytkownik7_Id =  @Uzytkownik7_Id
                                    ,Uzytkownik8_Id =  @Uzytkownik8_Id
                                    ,Uzytkownik9_Id =  @Uzytkownik9_Id
                                    ,Uzytkownik10_Id =  @Uzytkownik10_Id
                                    ,Pracownik_Id = @Pracownik_Id
                                    ,Uwaga = @Uwaga
                                    ,Hala_Id = @Hala_Id
                                    ,AktualnaZmiana = @AktualnaZmiana
                                    ,Pracownik20_Id = @Pracownik20_Id
                                    ,Pracownik30_Id = @Pracownik30_Id
                                    ,Pracownik40_Id = @Pracownik40_Id
                                    ,Koszykowa = @Koszykowa
                                    ,OstatniStanMaszyny = @OstatniStanMaszyny
                                    ,OstatniStanMaszynyData = @OstatniStanMaszynyData
                                    ,Tryb = @Tryb
                                    ,OstatniPracownik_Id = @OstatniPracownik_Id
                                    ,OstatnieLogowaniePracownika = @OstatnieLogowaniePracownika
                                    ,RejestracjaFaktow = @RejestracjaFaktow
                                    ,TrybZadan = @TrybZadan
                                    ,TrybPracyStanowiska = @TrybPracyStanowiska
                                    ,LokalizacjaWMSwejscia_Id = @LokalizacjaWMSwejscia_Id
                                    ,LokalizacjaWMSwyjscia_Id = @LokalizacjaWMSwyjscia_Id
                                    ,Archiwalne = @Archiwalne
                                WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id)
                                    , new SqlParameter("@Rola", Rola)
                                    , new SqlParameter("@Nazwa", Nazwa)
                                    , new SqlParameter("@Ojciec_Id", Ojciec == null ? (object)DBNull.Value : (object)Ojciec.Id)
                                    , new SqlParameter("@Aktywne", Aktywne)
                                    , new SqlParameter("@Uzytkownik_Id", Użytkownik == null ? (object)DBNull.Value : (object)Użytkownik.Id)
                                    , new SqlParameter("@Uzytkownik2_Id", Użytkownik2 == null ? (object)DBNull.Value : (object)Użytkownik2.Id)
                                    , new SqlParameter("@Uzytkownik3_Id", Użytkownik3 == null ? (object)DBNull.Value : (object)Użytkownik3.Id)
                                    , new SqlParameter("@Uzytkownik4_Id", Użytkownik4 == null ? (object)DBNull.Value : (object)Użytkownik4.Id)
                                    , new SqlParameter("@Uzytkownik5_Id", Użytkownik5 == null ? (object)DBNull.Value : (object)Użytkownik5.Id)
                                    , new SqlParameter("@Uzytkownik6_Id", Użytkownik6 == null ? (object)DBNull.Value : (object)Użytkownik6.Id)
                                    , new SqlParameter("@Uzytkownik7_Id", Użytkownik7 == null ? (object)DBNull.Value : (object)Użytkownik7.Id)
                                    , new SqlParameter("@Uzytkownik8_Id", Użytkownik8 == null ? (object)DBNull.Value : (object)Użytkownik8.Id)
                                    , new SqlParameter("@Uzytkownik9_Id", Użytkownik9 == null ? (object)DBNull.Value : (object)Użytkownik9.Id)
                                    , new SqlParameter("@Uzytkownik10_Id", Użytkownik10 == null ? (object)DBNull.Value : (object)Użytkownik10.Id)
                                    , new SqlParameter("@Pracownik_Id", Pracownik10 == null ? (object)DBNull.Value : (object)Pracownik10.Id)
                                    , new SqlParameter("@Uwaga", Uwaga == null ? (object)DBNull.Value : (object)Uwaga)
                                    , new SqlParameter("@Hala_Id", this.Hala == null ? (object)DBNull.Value : (object)Hala.Id)
                                    , new SqlParameter("@AktualnaZmiana", AktualnaZmiana)
                                    , new SqlParameter("@Pracownik20_Id", Pracownik20 == null ? (object)DBNull.Value : (object)Pracownik20.Id)
                                    , new SqlParameter("@Pracownik30_Id", Pracownik30 == null ? (object)DBNull.Value : (object)Pracownik30.Id)
                                    , new SqlParameter("@Pracownik40_Id", Pracownik40 == null ? (object)DBNull.Value : (object)Pracownik40.Id)
                                    , new SqlParameter("@Koszykowa", Koszykowa)
                                    , new SqlParameter("@OstatniStanMaszyny", OstatniStanMaszyny.NaString())
                                    , new SqlParameter("@OstatniStanMaszynyData", !OstatniStanMaszynyData.HasValue ? (object)DBNull.Value : (object)OstatniStanMaszynyData)

                                    , new SqlParameter("@Tryb", (int)Tryb)
                                    , new SqlParameter("@OstatniPracownik_Id", OstatniPracownik == null ? (object)DBNull.Value : (object)OstatniPracownik.Id)
                                    , new SqlParameter("@OstatnieLogowaniePracownika", !OstatnieLogowaniePracownika.HasValue ? (object)DBNull.Value : (object)OstatnieLogowaniePracownika)
                                    , new SqlParameter("@RejestracjaFaktow", (int)RejestracjaFaktow)
                                    , new SqlParameter("@TrybZadan", (int)TrybZadan)
                                    , new SqlParameter("@TrybPracyStanowiska", (int)TrybPracyStanowiska)

                                    , new SqlParameter("@LokalizacjaWMSwejscia_Id", LokalizacjaWMSwejscia == null ? (object)DBNull.Value : (object)LokalizacjaWMSwejscia.Id)
                                    , new SqlParameter("@LokalizacjaWMSwyjscia_Id", LokalizacjaWMSwyjscia == null ? (object)DBNull.Value : (object)LokalizacjaWMSwyjscia.Id)
                                    , new SqlParameter("@Archiwalne", Archiwalne)
                    }, false, false) }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // The cascade runs exactly as after an insert. Deletions run first, then
                        // the saves, and the first failure returns false after the station update
                        // has already gone through.
                        if (zapis_kaskadowy)
                        {
                            foreach (StanowiskoElementMasowy x in ElementyMasowe.Where(x => x.Id != 0 && x.DoUsuniecia)) if (!StanowiskoElementMasowy.Usun(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, x.Id)) return false; else x.Id = 0;
                            foreach (StanowiskoElementMasowy x in ElementyMasowe.Where(x => !x.DoUsuniecia))
                            {
                                x.Stanowisko = this;
                                if (!x.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true)) return false;
                            }

                            return true;
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes only the machine state and its time, so the other columns in the row stay as they
        /// are in the database. With Id 0 the WHERE matches no row, since identity values start at
        /// 1.
        /// </summary>
        public bool ZapiszTylkoStanMaszyn(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz o = new Odpowiedz();
                if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Stanowisko 
                            SET OstatniStanMaszyny = @OstatniStanMaszyny
                                ,OstatniStanMaszynyData = @OstatniStanMaszynyData
                            WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id)
                                , new SqlParameter("@OstatniStanMaszyny", OstatniStanMaszyny.NaString())
                                , new SqlParameter("@OstatniStanMaszynyData", !OstatniStanMaszynyData.HasValue ? (object)DBNull.Value : (object)OstatniStanMaszynyData)
                    }, false, false) }, IsolationLevel.Serializable, "Produkcja", o))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes only the last worker and login time. OstatniPracownik is read through its
        /// property, so a worker whose row cannot be loaded is stored as NULL.
        /// </summary>
        public bool ZapiszTylkoOstatnieLogowanie(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz o = new Odpowiedz();
                if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Stanowisko 
                            SET OstatniPracownik_Id = @OstatniPracownik_Id
                                ,OstatnieLogowaniePracownika = @OstatnieLogowaniePracownika
                            WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id)
                                , new SqlParameter("@OstatniPracownik_Id", OstatniPracownik == null ? (object)DBNull.Value : (object)OstatniPracownik.Id)
                                , new SqlParameter("@OstatnieLogowaniePracownika", !OstatnieLogowaniePracownika.HasValue ? (object)DBNull.Value : (object)OstatnieLogowaniePracownika)
                    }, false, false) }, IsolationLevel.Serializable, "Produkcja", o))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Single-row load by id. Output is null and the result false when the query gives no
        /// table, zero or several rows, or throws. The loaded station has no buffer, and the
        /// cascading flag is not used here.
        /// </summary>
        static public bool Wczytaj(out Stanowisko encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stanowisko
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (tabela != null)
                    {
                        // Id is the primary key, so at most one row can match. A zero count means
                        // the station does not exist.
                        if (tabela.Rows.Count == 1)
                        {
                            encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

                            return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every station in the table and attaches the given buffer to each one, so their
        /// lazy links resolve through it.
        /// </summary>
        static public bool Wczytaj_Wszystkie(out Stanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stanowisko"))
                {
                    if (tabela != null)
                    {
                        List<Stanowisko> lenc = new List<Stanowisko>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            Stanowisko enc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // A null buffer is allowed and leaves these stations loading their
                            // links one query at a time.
                            enc.Buffor = buffor;
                            lenc.Add(enc);
                        }
                        encje = lenc.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Matches a worker in any of the four shift columns, so a worker on shift 1 at one station
        /// and shift 3 at another gets both. No buffer is attached. An empty match still returns
        /// true with an empty array.
        /// </summary>
        static public bool Wczytaj_WgIdPracownika(out Stanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idPracownika)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stanowisko
                        WHERE Pracownik_Id = @Pracownik_Id OR 
                              Pracownik20_Id = @Pracownik_Id OR 
                              Pracownik30_Id = @Pracownik_Id OR 
                              Pracownik40_Id = @Pracownik_Id", new SqlParameter[] { new SqlParameter("@Pracownik_Id", idPracownika) }))
                {
                    if (tabela != null)
                    {
                        List<Stanowisko> lenc = new List<Stanowisko>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            Stanowisko enc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lenc.Add(enc);
                        }
                        encje = lenc.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on the first-shift column only. In SQL, NULL &lt;&gt; 0 is not true, so rows
        /// whose Pracownik_Id is NULL are left out along with those holding 0.
        /// </summary>
        static public bool Wczytaj_WgIdPracownikaNOTNULL(out Stanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stanowisko
                        WHERE Pracownik_Id <> 0"))
                {
                    if (tabela != null)
                    {
                        List<Stanowisko> lenc = new List<Stanowisko>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            Stanowisko enc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            enc.Buffor = buffor;
                            lenc.Add(enc);
                        }
                        encje = lenc.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every station where the given user fills any of the ten user slots. No buffer is
        /// attached, and an empty result is still true.
        /// </summary>
        static public bool Wczytaj_WgIdUzytkownika(out Stanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idUzytkownika)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stanowisko
                        WHERE Uzytkownik_Id = @Uzytkownik_Id 
                            OR Uzytkownik2_Id = @Uzytkownik_Id
                            OR Uzytkownik3_Id = @Uzytkownik_Id
                            OR Uzytkownik4_Id = @Uzytkownik_Id
                            OR Uzytkownik5_Id = @Uzytkownik_Id
                            OR Uzytkownik6_Id = @Uzytkownik_Id
                            OR Uzytkownik6_Id = @Uzytkownik_Id
                            OR Uzytkownik7_Id = @Uzytkownik_Id
                            OR Uzytkownik8_Id = @Uzytkownik_Id
                            OR Uzytkownik9_Id = @Uzytkownik_Id
                            OR Uzytkownik10_Id = @Uzytkownik_Id", new SqlParameter[] { new SqlParameter("@Uzytkownik_Id", idUzytkownika) }))
                {
                    if (tabela != null)
                    {
                        List<Stanowisko> lenc = new List<Stanowisko>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            Stanowisko enc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lenc.Add(enc);
                        }
                        encje = lenc.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Active (or, with aktywne false, inactive) worker-role stations are chosen by their
        /// parent's hall, not their own. The condition on o.Hala_Id drops rows whose parent is
        /// missing.
        /// </summary>
        static public bool Wczytaj_WgAktywneHalaPracownicze(out Stanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, bool aktywne, int hala_id, _Buffor buffor)
        {
            try
            {
                // Only the worker station's columns (p.*) are selected, so the parent is not built
                // here and loads lazily through the buffer.
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT p.*
                        FROM _produkcjaGT_Stanowisko p 
                        LEFT OUTER JOIN _produkcjaGT_Stanowisko o ON o.Id = p.Ojciec_Id
                        WHERE p.Rola = @Rola AND p.Aktywne = @Aktywne AND o.Hala_Id = @Hala_Id", new SqlParameter[] { new SqlParameter("@Rola", (int)Rola.Pracownik)
                                                                                            , new SqlParameter("@Aktywne", aktywne)
                                                                                            , new SqlParameter("@Hala_Id", hala_id) }))
                {
                    if (tabela != null)
                    {
                        List<Stanowisko> lenc = new List<Stanowisko>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            Stanowisko enc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            enc.Buffor = buffor;
                            lenc.Add(enc);
                        }
                        encje = lenc.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// One query returns active worker stations, optionally brigade stations too, each with its
        /// parent, bulk elements and stock rows, all prefilled. Later reads of ElementyMasowe and
        /// StanyMagazynowe on the results therefore run no further queries.
        /// </summary>
        static public bool Wczytaj_WgAktywnePracowniczeZelementamiIstanami(out Stanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, bool aktywne, _Buffor buffor, bool takzeNaBrygade = false)
        {
            try
            {
                // The two one-to-many joins multiply rows: a station with 2 elements and 3 stock
                // rows produces 6 rows. Parent columns carry the ojc_ prefix, and element and
                // stock columns carry ele_ and sta_, so EncjaZRow and the child mappers can tell
                // them apart.
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT p.*,

                              e.Id AS ele_Id,
                              e.Stanowisko_Id AS ele_Stanowisko_Id,
                              e.Id_tw AS ele_Id_tw,
                              e.Rodzaj AS ele_Rodzaj,

                              s.Id AS sta_Id,
                              s.Stanowisko_Id AS sta_Stanowisko_Id,
                              s.Id_tw AS sta_Id_tw,
                              s.Ilosc AS sta_Ilosc,
                              s.KodDostawy AS sta_KodDostawy,

                              o.Id AS ojc_Id,
                              o.Rola AS ojc_Rola,
                              o.Nazwa AS ojc_Nazwa,
                              o.Aktywne AS ojc_Aktywne,
                              o.Ojciec_Id AS ojc_Ojciec_Id,
                              o.Pracownik_Id AS ojc_Pracownik_Id,
                              o.Uzytkownik_Id AS ojc_Uzytkownik_Id,
                              o.Uwaga AS ojc_Uwaga,
                              o.Uzytkownik2_Id AS ojc_Uzytkownik2_Id,
                              o.Uzytkownik3_Id AS ojc_Uzytkownik3_Id,
                              o.Uzytkownik4_Id AS ojc_Uzytkownik4_Id,
                              o.Uzytkownik5_Id AS ojc_Uzytkownik5_Id,
                              o.Hala_Id AS ojc_Hala_Id,
                              o.AktualnaZmiana AS ojc_AktualnaZmiana,
                              o.Pracownik20_Id AS ojc_Pracownik20_Id,
                              o.Pracownik30_Id AS ojc_Pracownik30_Id,
                              o.Pracownik40_Id AS ojc_Pracownik40_Id,
                              o.Koszykowa AS ojc_Koszykowa,
                              o.OstatniStanMaszyny AS ojc_OstatniStanMaszyny,
                              o.OstatniStanMaszynyData AS ojc_OstatniStanMaszynyData,
                              o.Tryb AS ojc_Tryb,
                              o.OstatniPracownik_Id AS ojc_OstatniPracownik_Id,
                              o.OstatnieLogowaniePracownika AS ojc_OstatnieLogowaniePracownika,
                              o.RejestracjaFaktow AS ojc_RejestracjaFaktow,
                              o.Uzytkownik6_Id AS ojc_Uzytkownik6_Id,
                              o.Uzytkownik7_Id AS ojc_Uzytkownik7_Id,
                              o.Uzytkownik8_Id AS ojc_Uzytkownik8_Id,
                              o.Uzytkownik9_Id AS ojc_Uzytkownik9_Id,
                              o.Uzytkownik10_Id AS ojc_Uzytkownik10_Id,
                              o.TrybZadan AS ojc_TrybZadan,
                              o.TrybPracyStanowiska AS ojc_TrybPracyStanowiska,
                              o.LokalizacjaWMSwejscia_Id AS ojc_LokalizacjaWMSwejscia_Id,
                              o.LokalizacjaWMSwyjscia_Id AS ojc_LokalizacjaWMSwyjscia_Id,
                              o.Archiwalne AS ojc_Archiwalne 

                        FROM _produkcjaGT_Stanowisko p 
                        LEFT OUTER JOIN _produkcjaGT_Stanowisko o ON o.Id = p.Ojciec_Id
                        LEFT OUTER JOIN _produkcjaGT_StanowiskoElementMasowy e ON e.Stanowisko_Id = p.Id
                        LEFT OUTER JOIN _produkcjaGT_StanMagazynowyStanowiska s ON s.Stanowisko_Id = p.Id

                        WHERE (p.Rola = @Rola OR p.Rola = @Rola2) AND p.Aktywne = @Aktywne /*AND o.Hala_Id = @Hala_Id*/", new SqlParameter[] { new SqlParameter("@Rola", (int)Rola.Pracownik)
                                                                                            , new SqlParameter("@Rola2", !takzeNaBrygade ? (int)Rola.Pracownik : (int)Rola.Brygadzista)
                                                                                            , new SqlParameter("@Aktywne", aktywne) }))
                {
                    if (tabela != null)
                    {
                        // Rows are grouped by station Id, so each station is built once however
                        // many joined rows it has. The dictionary's values become the result.
                        Dictionary<int, Stanowisko> leDIC = new Dictionary<int, Stanowisko>();

                        foreach (DataRow dr in tabela.Rows)
                        {
                            Stanowisko tmp;
                            // The first row for an Id creates the station. Later rows only add
                            // children that have not been seen yet.
                            if (!leDIC.TryGetValue(dr["Id"].NaInt(), out tmp))
                            {
                                Stanowisko enc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                enc.Buffor = buffor;

                                // Only worker stations get a parent built from the ojc_ columns.
                                // That parent has no buffer, so its own lazy links query the
                                // database. Brigade stations keep just Ojciec_Id and load their
                                // parent on demand.
                                if (enc.Rola == Rola.Pracownik)
                                {
                                    Stanowisko ojc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "ojc_");
                                    enc.Ojciec = ojc;
                                }
                                else
                                {
                                    enc.ojciec = null;
                                }


                                // Empty lists are set before the children are added, which also
                                // stops the lazy loaders from running later for these stations.
                                enc.ElementyMasowe = new List<StanowiskoElementMasowy>();
                                enc.StanyMagazynowe = new List<StanMagazynowyStanowiska>();

                                leDIC.Add(enc.Id, enc);

                                // An ele_Id of 0 means the LEFT JOIN found no element. The Any
                                // check drops the repeats that row multiplication produces, so in
                                // the 2×3 case each element is added once, not three times.
                                int eleId = dr["ele_Id"].NaInt();
                                if (eleId != 0 && !enc.ElementyMasowe.Any(x => x.Id == eleId))
                                {
                                    StanowiskoElementMasowy emt = StanowiskoElementMasowy.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "ele_");
                                    enc.ElementyMasowe.Add(emt);
                                }

                                // Stock rows are deduplicated by id the same way. Unlike bulk
                                // elements, they get the shared buffer.
                                int staId = dr["sta_Id"].NaInt();
                                if (staId != 0 && !enc.StanyMagazynowe.Any(x => x.Id == staId))
                                {
                                    StanMagazynowyStanowiska smt = StanMagazynowyStanowiska.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "sta_");
                                    smt.Buffor = buffor;
                                    enc.StanyMagazynowe.Add(smt);
                                }
                            }
                            else
                            {
                                // Later row for a station that already exists: only its missing
                                // elements and stock rows are appended.
                                int eleId = dr["ele_Id"].NaInt();
                                if (eleId != 0 && !tmp.ElementyMasowe.Any(x => x.Id == eleId))
                                {
                                    StanowiskoElementMasowy emt = StanowiskoElementMasowy.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "ele_");
                                    tmp.ElementyMasowe.Add(emt);
                                }

                                int staId = dr["sta_Id"].NaInt();
                                if (staId != 0 && !tmp.StanyMagazynowe.Any(x => x.Id == staId))
                                {
                                    StanMagazynowyStanowiska smt = StanMagazynowyStanowiska.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "sta_");
                                    smt.Buffor = buffor;
                                    tmp.StanyMagazynowe.Add(smt);
                                }
                            }
                        }
                        // The order of the result follows dictionary enumeration, not any ORDER
                        // BY, since the query sorts nothing.
                        encje = leDIC.Values.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the stations whose own Hala_Id is the hall and hands them the same Hala object, so
        /// their Hala property needs no query. The hall's Brygady list is replaced outright, not
        /// merged. Nothing is returned through an out parameter.
        /// </summary>
        static public bool WczytajStanowiskaHali(Hala hala, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stanowisko
                        WHERE Hala_Id = @Hala_Id", new SqlParameter[] { new SqlParameter("@Hala_Id", hala.Id) }))
                {
                    if (tabela != null)
                    {
                        List<Stanowisko> lenc = new List<Stanowisko>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            Stanowisko enc = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            enc.Hala = hala;
                            lenc.Add(enc);
                        }
                        // Set only on success. When the query fails, Brygady keeps its previous
                        // value.
                        hala.Brygady = lenc;


                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes by primary key through the plain query call, not a transaction. True only says
        /// that Zapytanie returned a table, not how many rows were removed.
        /// </summary>
        static public bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Stanowisko
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (tabela != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the table with identity Id, Rola, Nazwa, Aktywne, Ojciec_Id, Pracownik_Id and
        /// Uzytkownik_Id, and adds foreign keys to the Pracownik and Uzytkownik tables and back to
        /// itself for Ojciec_Id. It runs inside one serializable transaction, and any failure
        /// returns false.
        /// </summary>
        static public bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz o = new Odpowiedz();

                // kreacja tabeli
                if (SQL.Transakcja(new Zapytanie[] { new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Stanowisko](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Rola] [int] NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Aktywne] [bit] NOT NULL,
	                        [Ojciec_Id] [int] NULL,
	                        [Pracownik_Id] [int] NULL,
	                        [Uzytkownik_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Stanowisko] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Pracownik_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Pracownik_Pracownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Stanowisko_Ojciec_Id] FOREIGN KEY([Ojciec_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Stanowisko_Ojciec_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik_Id]"
                    , new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja", o))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Label used in lists and by Opis. Service mode adds an "Id:n - " prefix. Managerial and
        /// analyst roles show the slot-1 user, worker stations show the current shift's worker, and
        /// any other role shows "(=)". Example: station 7 named "Piła" with no worker in service
        /// mode reads "Id:7 - Piła - (nie przydzielono)".
        /// </summary>
        public override string ToString()
        {
            if (!bazaProdukcji.TrybSerwisowy)
            {
                // These five roles are labelled by Użytkownik. Reading it can load the user
                // lazily.
                if (Rola == Rola.Szef || Rola == Rola.Kierownik || Rola == Rola.Brygadzista || Rola == Rola.Analityk || Rola == Rola.BezRoli)
                {
                    return Nazwa + " - (" + (Użytkownik != null ? Użytkownik.NaString() : "nie przydzielono") + ")";
                }
                else if (Rola == Rola.Pracownik)
                {
                    // Goes through Pracownik, so the name shown changes with AktualnaZmiana.
                    return Nazwa + " - (" + (Pracownik != null ? Pracownik.NaString() : "nie przydzielono") + ")";
                }
                else
                {
                    return "(=)";
                }
            }
            else
            {
                if (Rola == Rola.Szef || Rola == Rola.Kierownik || Rola == Rola.Brygadzista || Rola == Rola.Analityk || Rola == Rola.BezRoli)
                {
                    return "Id:" + Id.ToString() + " - " + Nazwa + " - (" + (Użytkownik != null ? Użytkownik.NaString() : "nie przydzielono") + ")";
                }
                else if (Rola == Rola.Pracownik)
                {
                    return "Id:" + Id.ToString() + " - " + Nazwa + " - (" + (Pracownik != null ? Pracownik.NaString() : "nie przydzielono") + ")";
                }
                else
                {
                    return "Id:" + Id.ToString() + " - (=)";
                }
            }
        }

        /// <summary>
        /// Like ToString, but lists every user from slots 1 to 5, comma-separated, or every shift
        /// worker in shift order joined with " &gt;&gt; ". When none are set the parentheses read
        /// "((nie przydzielono))".
        /// </summary>
        public string ToStringAll()
        {
            if (!bazaProdukcji.TrybSerwisowy)
            {
                if (Rola == Rola.Szef || Rola == Rola.Kierownik || Rola == Rola.Brygadzista || Rola == Rola.Analityk || Rola == Rola.BezRoli)
                {
                    return Nazwa + " - (" + (Uzytkownicy.Length > 0 ? string.Join(", ", Uzytkownicy.Select(u => u.ToString().Trim())) : "(nie przydzielono)") + ")";
                }
                else if (Rola == Rola.Pracownik)
                {
                    // PracownicyZmian is called twice, once for the count and once for the join.
                    // Each call builds a new array, but the workers are cached after the first
                    // load.
                    return Nazwa + " - (" + (PracownicyZmian().Length > 0 ? string.Join(" >> ", PracownicyZmian().Select(u => u.ToString().Trim())) : "(nie przydzielono)") + ")";
                }
                else
                {
                    return "(=)";
                }
            }
            else
            {
                if (Rola == Rola.Szef || Rola == Rola.Kierownik || Rola == Rola.Brygadzista || Rola == Rola.Analityk || Rola == Rola.BezRoli)
                {
                    return "Id:" + Id.ToString() + " - " + Nazwa + " - (" + (Uzytkownicy.Length > 0 ? string.Join(", ", Uzytkownicy.Select(u => u.ToString().Trim())) : "(nie przydzielono)") + ")";
                }
                else if (Rola == Rola.Pracownik)
                {
                    return "Id:" + Id.ToString() + " - " + Nazwa + " - (" + (PracownicyZmian().Length > 0 ? string.Join(" >> ", PracownicyZmian().Select(u => u.ToString().Trim())) : "(nie przydzielono)") + ")";
                }
                else
                {
                    return "Id:" + Id.ToString() + " - (=)";
                }
            }
        }

        /// <summary>
        /// Checks whether a product id suits this station by its bulk-element list. With neutralne
        /// true every product passes unless an element marks it Niepotrzeny. With neutralne false a
        /// product passes only if an element marks it Potrzebny. An empty list therefore gives true
        /// and false in those two modes.
        /// </summary>
        public bool CzyPasujeMUElementMasowy(int tw_id, bool neutralne)
        {
            if (neutralne)
            {
                if (ElementyMasowe.Any(e => e.Id_tw == tw_id && e.Rodzaj == RodzajZapotrzebowania.Niepotrzeny)) return false;
                return true;
            }
            else
            {
                if (ElementyMasowe.Any(e => e.Id_tw == tw_id && e.Rodzaj == RodzajZapotrzebowania.Potrzebny)) return true;
                return false;
            }
        }

        /// <summary>
        /// Two stations are equal when their Ids match, even if they are separate instances with
        /// different data. Two unsaved stations (Id 0) are therefore equal. Anything that is not a
        /// Stanowisko, null included, goes to reference equality and gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Stanowisko)
                return ((Stanowisko)obj).Id.Equals(this.Id);
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Hashes by Id to match Equals, so stations can serve as dictionary keys or in sets.
        /// Saving a new station changes its Id from 0, and with it the hash, which breaks lookups
        /// for a station already stored in a set or dictionary.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
