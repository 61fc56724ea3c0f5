/*
 * Predicates that test another Pracownik against the form's pracownik field, flagging duplicates
 * by RFID or by full name.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using System;
using System.Resources;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
	public partial class F_Pracownik2 : Form
	{
        /// <summary>
        /// The differing Id keeps the edited record from matching its own RFID.
        /// </summary>
        bool InnyPracownikZTymSamymRfid(Pracownik p) => p.Id != pracownik.Id && p.RFID == pracownik.RFID;
        bool InnyPracownikZTymSamymRfid2(Pracownik p) => p.Id != pracownik.Id && p.RFID == pracownik.RFID;
        bool InnyPracownikZTymSamymRfid3(Pracownik p) => p.Id != pracownik.Id && p.RFID == pracownik.RFID;
        /// <summary>
        /// Lowercasing and trimming both sides treats " Jan" and "jan" as the same name.
        /// </summary>
        bool TakieSamoImieINazwisko(Pracownik p) => p.Imie.ToLower().Trim() == pracownik.Imie.ToLower().Trim() && p.Nazwisko.ToLower().Trim() == pracownik.Nazwisko.ToLower().Trim();
    }
}
