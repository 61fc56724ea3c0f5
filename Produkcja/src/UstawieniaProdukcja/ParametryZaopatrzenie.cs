/*
 * Exposes supply-related production options as typed properties, each backed by one named
 * PoleUstawienia row in the production database. A getter first checks the shared timestamp
 * dictionary on Ustawienia.Handler. If the key was stamped less than 60 seconds ago, it returns
 * its own backing field. Otherwise it loads the row by name, creating and saving a default row if
 * none exists, then stamps the key and converts the row text. Setters never consult the cache:
 * each one loads or creates the row, saves the new text, and then updates the field. A few getters
 * also depend on the licence tier and on licence flags.
 */
using System;
using System.Windows.Forms;
using adKontrolki;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using adLicencja;
using Licencja = adBazaProdukcja.Encje.Licencja;
using System.Security.Cryptography;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraScheduler;
using NexoSfera;
using zenmeLor;

namespace Produkcja.UstawieniaProdukcja
{
	/// <summary>
	/// Each property below maps to one row in the settings store, named with the "ParZaopatrzenie_"
	/// prefix. Reads go through a one-minute cache kept per setting name in
	/// Ustawienia.Handler.OstatniaSynchronizacjaParametrow. That dictionary is shared, so the key
	/// strings here must stay unique across all settings classes.
	/// </summary>
	public class ParametryZaopatrzenie
	{
		/// <summary>
		/// These backing fields hold the value last read or written. They count as current only
		/// while the matching timestamp in OstatniaSynchronizacjaParametrow is under 60 seconds
		/// old.
		/// </summary>
		private bool ikonaSkladnikowNaHarmonogramie;
		private bool przygotowanieSzczegolowe;
		private bool przygotowanieProste;
		private bool przygotowanieSzczegoloweBezMM;
		private bool przygotowanieProsteBezMM;
		private bool pokazujMM;
		private bool blokadaPrzydzialowZWydaniami;
		private bool elementyMasowe;
		private bool elementyMasoweStanowiskNeutralne;
		private bool ignorujStanElementowMasowych;
		/// <summary>
		/// Holds the whole integer converted by NaInt, not a 0 or 1 flag. A stored "42" is cached
		/// as 42 and served from memory until the key's stamp is 60 seconds old.
		/// </summary>
		private int cechaMasowa;
		private bool pokazujMasy;
		private bool ignorujUprawnienia;
		private bool niePytajOczesciowe;
		private bool zniesOgraniczeniaHal;
		/// <summary>
		/// Starts as the enum's zero value by C# default initialisation. The getter cannot return
		/// that initial value before a first load, because until then the key has no stamp.
		/// </summary>
		private RodzajRezerwacjiZaopatrzenia rezerwacjaZaopatrzenia;
		/// <summary>
		/// Starts as null by default. A reload fills it with NaString output, while the setter
		/// stores the assigned string unconverted, so within a fresh window the getter returns
		/// exactly the string last assigned.
		/// </summary>
		private string polePorcjowanieMasowe;
		/// <summary>
		/// Starts at 0m. It is filled either from NaDecimal on a reload or straight from the
		/// setter's value, so within a fresh window no text conversion affects the amount returned.
		/// </summary>
		private decimal porcjowanieMasowe;
		private bool wydaniaNaBrygade;
		/// <summary>
		/// Backs SposobPodejmowaniaZadania. The cache key and the row name both end in "Zadan", not
		/// in the property's spelling.
		/// </summary>
		private SposobPodejmowaniaZadan sposobPodejmowaniaZadania;
		private bool kreatorZapotrzebowanie;
		private bool modulWMS;
		private bool modulWMSrozszczelniony;
		/// <summary>
		/// Holds the raw integer for CechaNieWMSId. It is cached the same way as cechaMasowa, but
		/// under its own key.
		/// </summary>
		private int cechaNieWMS;
		
		/// <summary>
		/// Basic licences always read false. Premium and Demo read the stored value only when the
		/// licence flag at index 13 is also set. Any other tier reads false. The setter has no
		/// licence check and always persists.
		/// </summary>
		public bool IkonaSkladnikowNaHarmonogramie
		{
			// Each read casts LicencjaProgramu to Licencja up to three times. An object of another
			// type makes the explicit cast throw InvalidCastException, and a null one makes the
			// Rodzaj access throw NullReferenceException, both before any cache check.
			get
			{
				// The licence check runs before the cache check, so a licence change applies on
				// the next read, even inside the 60-second window.
				if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Basic)
					return false;
				else if ((((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Premium || ((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Demo) && Ustawienia.Handler.Licencje[(RodzajPosiadanejLicencji)13])
				{
					// Declared outside the cache branch, but assigned only after a miss, either
					// through the out parameter of WczytajWgNazwa or by the new object below. The
					// fresh-cache path returns without touching it.
					PoleUstawienia parametr;
					// Cache hit: the timestamp is younger than 60 seconds, so the field is
					// returned without touching the database. For example, a value stamped at
					// 10:00:00 is served from memory until 10:00:59.999.
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie"]).TotalSeconds < 60)
						return ikonaSkladnikowNaHarmonogramie;
					else
					{
						// On a cache miss or an expired entry, the row is reloaded. If no row
						// exists yet, it is created with the default "0" and saved, so later reads
						// find it.
						if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie"))
						{
							// The new row carries the key as its Nazwa, Id 0, no parent, an empty
							// sub-field list, no user and the ZwyklePole kind. WczytajWgNazwa
							// looks rows up by that name, so Nazwa must equal the key used in the
							// load call.
							parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
							{
								Id = 0,
								NadPoleUstawienia = null,
								Nazwa = "ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie",
								PodPola = new List<PoleUstawienia>(),
								Rodzaj = RodzajPolaUstawien.ZwyklePole,
								Wartosc = "0",
								Użytkownik = null
							};
							parametr.Zapisz(Program.BazaProdukcji, true);
						}
						// The timestamp is refreshed only after a successful load or create. If
						// loading or saving throws, nothing is stamped and the next read retries
						// the database.
						if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie"))
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie"] = DateTime.Now;
						else
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie", DateTime.Now);
						// The value counts as true only when the stored text converts to exactly
						// 1. Any other number, such as 2 or -1, reads as false.
						ikonaSkladnikowNaHarmonogramie = parametr.Wartosc.NaInt() == 1;
						// The result is computed from the row text a second time instead of being
						// read back from the field. Both come from the same Wartosc, so they
						// agree: "1" gives true for the field and for the return.
						return parametr.Wartosc.NaInt() == 1;
					}
				}
				else
					return false;
			}
			// The setter always writes to the database, whatever the licence tier. It does not
			// touch the cache timestamp, so a read inside the current window returns this new
			// value from the field. After the window expires, the value is reread from the stored
			// row.
			set
			{
				// The setter looks the row up again on every call instead of trusting the cache.
				// It therefore always updates the row currently stored, even while a fresh
				// 60-second stamp exists.
				PoleUstawienia parametr;
				// An existing row is updated in place. A missing row is created with the new value
				// directly, so the default is never written first.
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_IkonaSkladnikowNaHarmonogramie",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					// true is written as "1" and false as "0", and these are the texts the getter
					// turns into true and false. A value set here therefore reads back unchanged
					// after the window expires.
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				// The field is updated only after Zapisz returns. If loading or saving throws, the
				// field keeps its previous value, and a getter inside a fresh window keeps
				// returning that older value.
				ikonaSkladnikowNaHarmonogramie = value;
			}
		}
		
		/// <summary>
		/// Same licence gating as IkonaSkladnikowNaHarmonogramie, using the flag at index 13. The
		/// stored default is "1", so on first use with a qualifying licence this reads true.
		/// </summary>
		public bool PrzygotowanieSzczegolowe
		{
			// Worked case: a Demo licence with flag 13 set and no stored row. The key has no
			// stamp, the load fails, a row holding "1" is saved, the key is stamped and true is
			// returned. Reads during the next 60 seconds return the field, true, without a query.
			get
			{
				// Basic is tested before the cache. A licence switched to Basic therefore makes
				// this property read false on the very next call, even if a fresh true sits in the
				// field.
				if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Basic)
					return false;
				else if ((((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Premium || ((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Demo) && Ustawienia.Handler.Licencje[(RodzajPosiadanejLicencji)13])
				{
					PoleUstawienia parametr;
					// The key string appears in the ContainsKey test, the indexer, the load, the
					// created row and the stamp. All five must be the same text, or the cache is
					// checked under one name while another row is loaded.
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PrzygotowanieSzczegolowe") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PrzygotowanieSzczegolowe"]).TotalSeconds < 60)
						return przygotowanieSzczegolowe;
					else
					{
						// First read creates the row with "1". Detailed preparation is on by
						// default for Premium and Demo licences that have the flag set.
						if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PrzygotowanieSzczegolowe"))
						{
							parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
							{
								Id = 0,
								NadPoleUstawienia = null,
								Nazwa = "ParZaopatrzenie_PrzygotowanieSzczegolowe",
								PodPola = new List<PoleUstawienia>(),
								Rodzaj = RodzajPolaUstawien.ZwyklePole,
								Wartosc = "1",
								Użytkownik = null
							};
							parametr.Zapisz(Program.BazaProdukcji, true);
						}
						if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PrzygotowanieSzczegolowe"))
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PrzygotowanieSzczegolowe"] = DateTime.Now;
						else
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_PrzygotowanieSzczegolowe", DateTime.Now);
						przygotowanieSzczegolowe = parametr.Wartosc.NaInt() == 1;
						return parametr.Wartosc.NaInt() == 1;
					}
				}
				else
					return false;
			}
			// The setter persists for every licence tier. A Basic installation can store true
			// here, yet the getter reads false until the licence becomes Premium or Demo with flag
			// 13 set.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PrzygotowanieSzczegolowe"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PrzygotowanieSzczegolowe",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				przygotowanieSzczegolowe = value;
			}
		}
		
		/// <summary>
		/// Same gating pattern, but it checks the licence flag at index 23 instead of 13. The
		/// default is "0".
		/// </summary>
		public bool PrzygotowanieProste
		{
			// Worked case: a Premium licence with flag 13 set and flag 23 clear.
			// PrzygotowanieSzczegolowe reads its stored row, while this getter skips the store and
			// returns false, so the two options can differ under one licence.
			get
			{
				// Basic returns false before any database access, so no row is created for Basic
				// installations until the setter is called.
				if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Basic)
					return false;
				else if ((((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Premium || ((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Demo) && Ustawienia.Handler.Licencje[(RodzajPosiadanejLicencji)23])
				{
					PoleUstawienia parametr;
					// A negative elapsed time, as when the system clock is set back after
					// stamping, is also below 60. The field then stays in use until the clock
					// passes the stamp by a full minute.
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PrzygotowanieProste") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PrzygotowanieProste"]).TotalSeconds < 60)
						return przygotowanieProste;
					else
					{
						if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PrzygotowanieProste"))
						{
							parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
							{
								Id = 0,
								NadPoleUstawienia = null,
								Nazwa = "ParZaopatrzenie_PrzygotowanieProste",
								PodPola = new List<PoleUstawienia>(),
								Rodzaj = RodzajPolaUstawien.ZwyklePole,
								Wartosc = "0",
								Użytkownik = null
							};
							parametr.Zapisz(Program.BazaProdukcji, true);
						}
						if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PrzygotowanieProste"))
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PrzygotowanieProste"] = DateTime.Now;
						else
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_PrzygotowanieProste", DateTime.Now);
						// The default "0" means this option reads false on first use with a
						// qualifying licence, the opposite of PrzygotowanieSzczegolowe's default
						// "1".
						przygotowanieProste = parametr.Wartosc.NaInt() == 1;
						return parametr.Wartosc.NaInt() == 1;
					}
				}
				else
					return false;
			}
			// Writes the row without any licence test, so the value is kept until flag 23 is set.
			// Until then the getter never looks at the row.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PrzygotowanieProste"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PrzygotowanieProste",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				przygotowanieProste = value;
			}
		}
		
		/// <summary>
		/// The getter returns a constant and never reads the stored row, and the backing field is
		/// only written. The setter still persists the value under its own key.
		/// </summary>
		public bool PrzygotowanieSzczegoloweBezMM
		{
			get
			{
				return false;
			}
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PrzygotowanieSzczegoloweBezMM"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PrzygotowanieSzczegoloweBezMM",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				przygotowanieSzczegoloweBezMM = value;
			}
		}
		
		/// <summary>
		/// The getter returns a constant and never reads the stored row. The setter persists the
		/// value under "ParZaopatrzenie_PrzygotowanieProsteBezMM".
		/// </summary>
		public bool PrzygotowanieProsteBezMM
		{
			get
			{
				return false;
			}
			set
			{
				PoleUstawienia parametr;
				// This key differs from the detailed variant's key only in its middle word, so
				// each of the two BezMM options keeps its own row.
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PrzygotowanieProsteBezMM"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PrzygotowanieProsteBezMM",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				przygotowanieProsteBezMM = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies here. The default is "1", so MM is shown until someone
		/// switches it off.
		/// </summary>
		public bool PokazujMM
		{
			// There is no licence condition, so every tier goes straight to the cache test. On an
			// empty store the first read saves "1" and returns true.
			get
			{
				PoleUstawienia parametr;
				// The cached field is trusted only while the timestamp is fresh. The field's
				// initial value, false, is never returned before the first load, because no
				// timestamp exists until then.
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PokazujMM") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PokazujMM"]).TotalSeconds < 60)
					return pokazujMM;
				else
				{
					// When WczytajWgNazwa reports no row, parametr is replaced by a newly built
					// row. Either way the conversion below always has a row object to read Wartosc
					// from.
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PokazujMM"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_PokazujMM",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "1",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					// Stamping follows a successful load or save. ContainsKey chooses between
					// overwriting the stamp and calling Add, so Add is reached only for a key not
					// yet present and does not meet a duplicate.
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PokazujMM"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PokazujMM"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_PokazujMM", DateTime.Now);
					// The field is set before returning, so reads within the next 60 seconds give
					// the same result as this one. A stored "0" gives false and "1" gives true.
					pokazujMM = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Same three steps as the other setters: load or create, save, then update the field.
			// A row that already exists keeps its identity, and only its Wartosc changes.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PokazujMM"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PokazujMM",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				pokazujMM = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0", which means assignments are not blocked
		/// by issues until this is enabled.
		/// </summary>
		public bool BlokadaPrzydzialowZWydaniami
		{
			// Same cache flow, without licence gating. For example, a read at 12:00:30 stamps the
			// key. A read at 12:01:10 is 40 seconds later and uses the field, while one at
			// 12:01:40 is 70 seconds later and queries the row again.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_BlokadaPrzydzialowZWydaniami") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_BlokadaPrzydzialowZWydaniami"]).TotalSeconds < 60)
					return blokadaPrzydzialowZWydaniami;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_BlokadaPrzydzialowZWydaniami"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_BlokadaPrzydzialowZWydaniami",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_BlokadaPrzydzialowZWydaniami"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_BlokadaPrzydzialowZWydaniami"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_BlokadaPrzydzialowZWydaniami", DateTime.Now);
					// With the default "0", this reads false on first use. Only a stored text that
					// converts to 1 turns the blocking on.
					blokadaPrzydzialowZWydaniami = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Writing true stores "1". Within the current window the getter returns the field,
			// already true, and after the window it rereads the "1" just saved.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_BlokadaPrzydzialowZWydaniami"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_BlokadaPrzydzialowZWydaniami",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				blokadaPrzydzialowZWydaniami = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0".
		/// </summary>
		public bool ElementyMasowe
		{
			// The row is created on the first read that finds no stamp, not on construction of
			// this class, which has no constructor logic.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ElementyMasowe") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ElementyMasowe"]).TotalSeconds < 60)
					return elementyMasowe;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ElementyMasowe"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_ElementyMasowe",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ElementyMasowe"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ElementyMasowe"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_ElementyMasowe", DateTime.Now);
					// Stored "0" yields false. The field keeps that result for the next 60
					// seconds, even if another process changes the row in the meantime.
					elementyMasowe = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// The row is saved before the field changes. If Zapisz throws, neither the row's new
			// text nor the field update takes effect from this call's point of view.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ElementyMasowe"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_ElementyMasowe",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				elementyMasowe = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "1".
		/// </summary>
		public bool ElementyMasoweStanowiskNeutralne
		{
			// This option has its own row, separate from ElementyMasowe. With both defaults in
			// place it reads true while ElementyMasowe reads false.
			get
			{
				PoleUstawienia parametr;
				// The stamp for this key is independent of every other key. Reading ElementyMasowe
				// does not refresh this one, and the reverse is also true.
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ElementyMasoweStanowiskNeutralne") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ElementyMasoweStanowiskNeutralne"]).TotalSeconds < 60)
					return elementyMasoweStanowiskNeutralne;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ElementyMasoweStanowiskNeutralne"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_ElementyMasoweStanowiskNeutralne",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "1",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ElementyMasoweStanowiskNeutralne"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ElementyMasoweStanowiskNeutralne"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_ElementyMasoweStanowiskNeutralne", DateTime.Now);
					// The default "1" converts to 1 and so reads true. A stored "0" or any other
					// number reads false.
					elementyMasoweStanowiskNeutralne = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ElementyMasoweStanowiskNeutralne"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_ElementyMasoweStanowiskNeutralne",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				elementyMasoweStanowiskNeutralne = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0".
		/// </summary>
		public bool IgnorujStanElementowMasowych
		{
			// Default "0": on an empty store the first read saves the row and returns false. Later
			// reads within the window return the same false from the field.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_IgnorujStanElementowMasowych") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_IgnorujStanElementowMasowych"]).TotalSeconds < 60)
					return ignorujStanElementowMasowych;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_IgnorujStanElementowMasowych"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_IgnorujStanElementowMasowych",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_IgnorujStanElementowMasowych"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_IgnorujStanElementowMasowych"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_IgnorujStanElementowMasowych", DateTime.Now);
					// Converted the same way as the other flags. Only text that NaInt turns into
					// exactly 1 gives true.
					ignorujStanElementowMasowych = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Writes "1" or "0" and keeps the field in step. The existing stamp is left untouched,
			// so its window ends when it would have ended anyway.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_IgnorujStanElementowMasowych"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_IgnorujStanElementowMasowych",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				ignorujStanElementowMasowych = value;
			}
		}
		
		/// <summary>
		/// Stores an identifier as text. The default "0" is the value returned while nothing has
		/// been chosen, so callers must treat 0 as "no feature set".
		/// </summary>
		public int CechaMasowaId
		{
			// Unlike the boolean options, the whole integer is kept. On first use "0" is saved and
			// 0 returned, and a row holding "42" yields 42 from the field for the next 60 seconds.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_CechaMasowa") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_CechaMasowa"]).TotalSeconds < 60)
					return cechaMasowa;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_CechaMasowa"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_CechaMasowa",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_CechaMasowa"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_CechaMasowa"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_CechaMasowa", DateTime.Now);
					// The raw converted number is returned without range checks, so any stored
					// integer reaches the caller unchanged.
					cechaMasowa = parametr.Wartosc.NaInt();
					// Returns the NaInt result a second time. It matches the field, because both
					// convert the same text.
					return parametr.Wartosc.NaInt();
				}
			}
			// The value is written through NaString. Reading back through NaInt must round-trip,
			// for example 17 is stored as "17" and read back as 17.
			set
			{
				// The field takes the int itself, not its text, so a read inside a fresh window
				// returns exactly the number assigned. After the window, the number comes back
				// through NaString and NaInt.
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_CechaMasowa"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_CechaMasowa",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = value.NaString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = value.NaString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				cechaMasowa = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0".
		/// </summary>
		public bool PokazujMasy
		{
			// Default "0", so masses are not shown until the option is set. There is no licence
			// condition on this option.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PokazujMasy") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PokazujMasy"]).TotalSeconds < 60)
					return pokazujMasy;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PokazujMasy"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_PokazujMasy",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PokazujMasy"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PokazujMasy"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_PokazujMasy", DateTime.Now);
					// The conversion is the same 0/1 test as the other flags. The field caches the
					// result under this key's stamp.
					pokazujMasy = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// The setter saves immediately with Zapisz(…, true) and then updates the field. It
			// does not change the timestamp dictionary.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PokazujMasy"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PokazujMasy",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				pokazujMasy = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "1", so permissions are ignored until this is
		/// switched off.
		/// </summary>
		public bool IgnorujUprawnienia
		{
			// On an empty store the first read saves "1" and returns true, so a fresh installation
			// ignores permissions from the first read onward.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_IgnorujUprawnienia") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_IgnorujUprawnienia"]).TotalSeconds < 60)
					return ignorujUprawnienia;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_IgnorujUprawnienia"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_IgnorujUprawnienia",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "1",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_IgnorujUprawnienia"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_IgnorujUprawnienia"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_IgnorujUprawnienia", DateTime.Now);
					// A stored "0" reads false, after which permissions are no longer ignored. The
					// change shows only once this key's 60-second window has passed, or right away
					// if the value was set through this object's setter.
					ignorujUprawnienia = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Writing false saves "0" in the existing row or in a new one. The field becomes false
			// at once, so reads within a fresh window return false immediately.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_IgnorujUprawnienia"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_IgnorujUprawnienia",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				ignorujUprawnienia = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0".
		/// </summary>
		public bool NiePytajOczesciowe
		{
			// Default "0" gives false on first use. The row is created only if WczytajWgNazwa
			// finds no row of this name.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_NiePytajOczesciowe") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_NiePytajOczesciowe"]).TotalSeconds < 60)
					return niePytajOczesciowe;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_NiePytajOczesciowe"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_NiePytajOczesciowe",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_NiePytajOczesciowe"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_NiePytajOczesciowe"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_NiePytajOczesciowe", DateTime.Now);
					// Cached under its own key. Within the window the field is returned even if
					// the stored text has been changed elsewhere.
					niePytajOczesciowe = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Persists "1" or "0" through the same load-or-create path as the getter, then mirrors
			// the value in the field.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_NiePytajOczesciowe"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_NiePytajOczesciowe",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				niePytajOczesciowe = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "1".
		/// </summary>
		public bool ZniesOgraniczeniaHal
		{
			// Default "1": on an empty store this reads true on the first call, and every call for
			// the next 60 seconds returns true from the field.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ZniesOgraniczeniaHal") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ZniesOgraniczeniaHal"]).TotalSeconds < 60)
					return zniesOgraniczeniaHal;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ZniesOgraniczeniaHal"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_ZniesOgraniczeniaHal",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "1",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ZniesOgraniczeniaHal"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ZniesOgraniczeniaHal"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_ZniesOgraniczeniaHal", DateTime.Now);
					// Any stored text other than one converting to 1 reads false. A row set to "0"
					// by the setter therefore turns the option off.
					zniesOgraniczeniaHal = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// The saved text is "1" or "0", matching the default format, so rows created by the
			// getter and by the setter look the same apart from their value.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ZniesOgraniczeniaHal"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_ZniesOgraniczeniaHal",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				zniesOgraniczeniaHal = value;
			}
		}
		
		/// <summary>
		/// Stored as the enum's integer value. The default "0" maps to whichever member of
		/// RodzajRezerwacjiZaopatrzenia has value 0.
		/// </summary>
		public RodzajRezerwacjiZaopatrzenia RezerwacjaZaopatrzenia
		{
			// On first read the stored "0" is cast to the enum. Later reads within the window
			// return the cached enum without any conversion.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_RezerwacjaZaopatrzenia") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_RezerwacjaZaopatrzenia"]).TotalSeconds < 60)
					return rezerwacjaZaopatrzenia;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_RezerwacjaZaopatrzenia"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_RezerwacjaZaopatrzenia",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_RezerwacjaZaopatrzenia"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_RezerwacjaZaopatrzenia"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_RezerwacjaZaopatrzenia", DateTime.Now);
					// Casting an int to an enum in C# does not check that the value is defined. A
					// stored number with no matching member comes back as an unnamed enum value.
					rezerwacjaZaopatrzenia = (RodzajRezerwacjiZaopatrzenia)parametr.Wartosc.NaInt();
					// The text goes through NaInt and then the cast, so the stored row must hold
					// an integer string, not a member name.
					return (RodzajRezerwacjiZaopatrzenia)parametr.Wartosc.NaInt();
				}
			}
			// The enum is written as its underlying int, not its name. Renaming members is
			// therefore harmless, but renumbering them changes the meaning of existing rows.
			set
			{
				// ((int)value).ToString() writes the underlying number. Assigning a member whose
				// value is 2 saves "2", which the getter casts back to that member.
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_RezerwacjaZaopatrzenia"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_RezerwacjaZaopatrzenia",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = ((int)value).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = ((int)value).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				// The field holds the enum as assigned, so a fresh-window read returns it without
				// going through text.
				rezerwacjaZaopatrzenia = value;
			}
		}
		
		/// <summary>
		/// Basic and any tier other than Premium or Demo return an empty string without database
		/// access. Unlike the boolean options, this one has no extra licence flag check.
		/// </summary>
		public string PolePorcjowanieMasowe
		{
			// The licence tier is the only gate. A Premium or Demo licence always reaches the
			// cache and the store here, whatever its flags, while every other tier returns an
			// empty string.
			get
			{
				if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Basic)
					return "";
				else if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Premium || ((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Demo)
				{
					PoleUstawienia parametr;
					// The cache check comes after the licence test. A tier change therefore takes
					// effect on the next read, even inside a fresh window.
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PolePorcjowanieMasowe") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PolePorcjowanieMasowe"]).TotalSeconds < 60)
						return polePorcjowanieMasowe;
					else
					{
						// The default stored text is empty.
						if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PolePorcjowanieMasowe"))
						{
							parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
							{
								Id = 0,
								NadPoleUstawienia = null,
								Nazwa = "ParZaopatrzenie_PolePorcjowanieMasowe",
								PodPola = new List<PoleUstawienia>(),
								Rodzaj = RodzajPolaUstawien.ZwyklePole,
								Wartosc = "",
								Użytkownik = null
							};
							parametr.Zapisz(Program.BazaProdukcji, true);
						}
						if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PolePorcjowanieMasowe"))
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PolePorcjowanieMasowe"] = DateTime.Now;
						else
							Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_PolePorcjowanieMasowe", DateTime.Now);
						// The text is passed through NaString on the way out. The cached field
						// holds the converted text, not the raw row value.
						polePorcjowanieMasowe = parametr.Wartosc.NaString();
						// The return value is NaString applied to the row text, computed again
						// rather than taken from the field. Both results come from the same
						// Wartosc.
						return parametr.Wartosc.NaString();
					}
				}
				else
					return "";
			}
			// There is no licence check, so this writes even when a Basic licence would read back
			// an empty string.
			set
			{
				// The row text is NaString(value), but the field receives value as passed. Within
				// a fresh window the getter returns the assigned string itself, and after the
				// window it returns the converted row text.
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PolePorcjowanieMasowe"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PolePorcjowanieMasowe",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = value.NaString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = value.NaString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				// Set after Zapisz, so a failed save leaves the field as it was.
				polePorcjowanieMasowe = value;
			}
		}
		
		/// <summary>
		/// Stored as decimal text with a default of "0". There is no licence gating and no range
		/// check, so negative values are kept as given.
		/// </summary>
		public decimal PorcjowanieMasowe
		{
			// There is no licence test here, so the amount is read from the store even when
			// PolePorcjowanieMasowe returns an empty string under a Basic licence.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PorcjowanieMasowe") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PorcjowanieMasowe"]).TotalSeconds < 60)
					return porcjowanieMasowe;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PorcjowanieMasowe"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_PorcjowanieMasowe",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_PorcjowanieMasowe"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_PorcjowanieMasowe"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_PorcjowanieMasowe", DateTime.Now);
					// The value is parsed back through NaDecimal. The setter's NaString output
					// must be parseable by it, for example 2.5 written and read under the same
					// culture.
					porcjowanieMasowe = parametr.Wartosc.NaDecimal();
					// The default "0" converts to 0m. Any amount, including negative or zero, is
					// returned as parsed.
					return parametr.Wartosc.NaDecimal();
				}
			}
			set
			{
				// The decimal is turned into text with NaString before saving, and NaDecimal
				// parses it back on the next reload.
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_PorcjowanieMasowe"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_PorcjowanieMasowe",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = value.NaString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = value.NaString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				// The field keeps the decimal itself. Inside the window no text conversion takes
				// place, so scale and digits stay exactly as assigned.
				porcjowanieMasowe = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0".
		/// </summary>
		public bool WydaniaNaBrygade
		{
			// Default "0": reads false on first use. There is no licence condition on this option.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_WydaniaNaBrygade") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_WydaniaNaBrygade"]).TotalSeconds < 60)
					return wydaniaNaBrygade;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_WydaniaNaBrygade"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_WydaniaNaBrygade",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_WydaniaNaBrygade"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_WydaniaNaBrygade"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_WydaniaNaBrygade", DateTime.Now);
					// Only stored text converting to 1 gives true. The cached field is refreshed
					// on every reload.
					wydaniaNaBrygade = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Saves "1" or "0" and then updates the field. The shared stamp for this key keeps its
			// current time.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_WydaniaNaBrygade"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_WydaniaNaBrygade",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				wydaniaNaBrygade = value;
			}
		}
		
		/// <summary>
		/// The stored key is "ParZaopatrzenie_SposobPodejmowaniaZadan", which differs from the
		/// property name. Keep the key as is, or existing rows will not be found and the default
		/// will be recreated.
		/// </summary>
		public SposobPodejmowaniaZadan SposobPodejmowaniaZadania
		{
			// Reads and stamps under the shorter key, so a caller checking the dictionary for a
			// key spelled like the property would find nothing.
			get
			{
				PoleUstawienia parametr;
				// A stamp younger than 60 seconds returns the cached enum. For example, one
				// stamped 59 seconds ago still counts as fresh.
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_SposobPodejmowaniaZadan") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_SposobPodejmowaniaZadan"]).TotalSeconds < 60)
					return sposobPodejmowaniaZadania;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_SposobPodejmowaniaZadan"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_SposobPodejmowaniaZadan",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_SposobPodejmowaniaZadan"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_SposobPodejmowaniaZadan"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_SposobPodejmowaniaZadan", DateTime.Now);
					// Unchecked enum cast: an integer with no defined member passes through as is.
					sposobPodejmowaniaZadania = (SposobPodejmowaniaZadan)parametr.Wartosc.NaInt();
					// The default "0" becomes the enum value 0. The field and the return are both
					// cast from the same text.
					return (SposobPodejmowaniaZadan)parametr.Wartosc.NaInt();
				}
			}
			// Writes the underlying int of the enum. The cache key and the row key are the same
			// string used by the getter.
			set
			{
				// Loads the row under the same shorter key as the getter, so the value saved here
				// is the one the getter reloads after its window.
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_SposobPodejmowaniaZadan"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_SposobPodejmowaniaZadan",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = ((int)value).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = ((int)value).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				sposobPodejmowaniaZadania = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "1".
		/// </summary>
		public bool KreatorZapotrzebowanie
		{
			// Default "1": the first read on an empty store returns true. There is no licence
			// condition on this option.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_KreatorZapotrzebowanie") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_KreatorZapotrzebowanie"]).TotalSeconds < 60)
					return kreatorZapotrzebowanie;
				else
				{
					// A missing row is created with "1" and saved before the key is stamped. If
					// saving throws, the next read tries again.
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_KreatorZapotrzebowanie"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_KreatorZapotrzebowanie",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "1",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_KreatorZapotrzebowanie"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_KreatorZapotrzebowanie"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_KreatorZapotrzebowanie", DateTime.Now);
					// A stored "1" gives true. Setting false saves "0", which reads false once the
					// row is reloaded.
					kreatorZapotrzebowanie = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// The setter does not check the stamp. It always writes through to the row and then
			// updates the field.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_KreatorZapotrzebowanie"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_KreatorZapotrzebowanie",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				kreatorZapotrzebowanie = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0".
		/// </summary>
		public bool ModulWMS
		{
			// Default "0": the WMS option reads false until set. It is cached under its own key.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ModulWMS") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ModulWMS"]).TotalSeconds < 60)
					return modulWMS;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ModulWMS"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_ModulWMS",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ModulWMS"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ModulWMS"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_ModulWMS", DateTime.Now);
					// The usual 0/1 conversion: "1" reads true, and any other text reads false.
					modulWMS = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Saving true stores "1" for this key only. ModulWMSrozszczelniony keeps its own row
			// and value.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ModulWMS"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_ModulWMS",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				modulWMS = value;
			}
		}
		
		/// <summary>
		/// No licence gating applies. The default is "0". It is stored independently of ModulWMS,
		/// and nothing here ties the two values together.
		/// </summary>
		public bool ModulWMSrozszczelniony
		{
			// Default "0": reads false on first use. The row is created on the first uncached
			// read.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ModulWMSrozszczelniony") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ModulWMSrozszczelniony"]).TotalSeconds < 60)
					return modulWMSrozszczelniony;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ModulWMSrozszczelniony"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_ModulWMSrozszczelniony",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_ModulWMSrozszczelniony"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_ModulWMSrozszczelniony"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_ModulWMSrozszczelniony", DateTime.Now);
					// Converted like the other flags and cached for 60 seconds from this stamp.
					modulWMSrozszczelniony = parametr.Wartosc.NaInt() == 1;
					return parametr.Wartosc.NaInt() == 1;
				}
			}
			// Writes "1" or "0" to this option's row, then updates the field so that fresh-window
			// reads match.
			set
			{
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_ModulWMSrozszczelniony"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_ModulWMSrozszczelniony",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = (value ? 1 : 0).ToString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = (value ? 1 : 0).ToString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				modulWMSrozszczelniony = value;
			}
		}
		
		/// <summary>
		/// Stores an identifier as text with a default of "0", and returns it without validation.
		/// Callers must treat 0 as "nothing selected".
		/// </summary>
		public int CechaNieWMSId
		{
			// On first use "0" is saved and 0 returned. Any integer later stored comes back
			// unchanged through NaInt.
			get
			{
				PoleUstawienia parametr;
				if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_CechaNieWMS") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_CechaNieWMS"]).TotalSeconds < 60)
					return cechaNieWMS;
				else
				{
					if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_CechaNieWMS"))
					{
						parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
						{
							Id = 0,
							NadPoleUstawienia = null,
							Nazwa = "ParZaopatrzenie_CechaNieWMS",
							PodPola = new List<PoleUstawienia>(),
							Rodzaj = RodzajPolaUstawien.ZwyklePole,
							Wartosc = "0",
							Użytkownik = null
						};
						parametr.Zapisz(Program.BazaProdukcji, true);
					}
					if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParZaopatrzenie_CechaNieWMS"))
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParZaopatrzenie_CechaNieWMS"] = DateTime.Now;
					else
						Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParZaopatrzenie_CechaNieWMS", DateTime.Now);
					// The field caches the raw integer, so reads within the window return it
					// without a query.
					cechaNieWMS = parametr.Wartosc.NaInt();
					return parametr.Wartosc.NaInt();
				}
			}
			// The setter updates the field but not the timestamp. If no read has stamped this key
			// yet, the next get reloads from the database, where this value was just saved.
			set
			{
				// The setter loads the row by the same key as the getter, so the two always
				// address the same row.
				PoleUstawienia parametr;
				if (!PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParZaopatrzenie_CechaNieWMS"))
				{
					parametr = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
					{
						Id = 0,
						NadPoleUstawienia = null,
						Nazwa = "ParZaopatrzenie_CechaNieWMS",
						PodPola = new List<PoleUstawienia>(),
						Rodzaj = RodzajPolaUstawien.ZwyklePole,
						Wartosc = value.NaString(),
						Użytkownik = null
					};
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				else
				{
					parametr.Wartosc = value.NaString();
					parametr.Zapisz(Program.BazaProdukcji, true);
				}
				// The field takes the int as assigned. If a stamp is still fresh, the next read
				// returns this number from memory.
				cechaNieWMS = value;
			}
		}
	}
}
