/*
 * Represents one link row between a contract and a work calendar (`uk_` columns), with its date
 * range and working-time settings. The contract and the calendar are loaded lazily by id. The
 * calendar can instead be taken from an optional `Buffor`. `UmowaGT.Umowa_KalendarzNaDzien` uses
 * `DataOd` and `DataDo` to choose which of these links applies on a day.
 */
using System;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Runtime.InteropServices;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class Umowa_KalendarzGT : EncjaBazowy, IUmowa_KalendarzERP
    {
        // private      
        IUmowaERP umowa = null;
        IKalendarzERP kalendarz = null;

        #region Właściwości
        /// <summary>
        /// When `Buffor` is set, `Kalendarz` is taken from it instead of being queried through
        /// `Baza`.
        /// </summary>
        public IBufforERP Buffor { get; set; }

        public override int Id { get; set; }

        //FK
        public int Umowa_Id { get; private set; }

        public IUmowaERP Umowa
        {
            get
            {
                if (umowa == null && Umowa_Id != 0)
                {
                    string blad;
                    IUmowaERP tempUmowa;
                    if (Baza.Umowy.PobierzUmowe(out tempUmowa, out blad, Umowa_Id))
                    {
                        umowa = tempUmowa;
                        return umowa;
                    }
                    return null;
                }
                else
                    return umowa;
            }
            set
            {
                umowa = value;
                Umowa_Id = value == null ? 0 : value.Id;
            }
        }

        //FK       
        public int Kalendarz_Id { get; private set; }

        /// <summary>
        /// Lazy getter with two sources; both are used only while nothing is cached and
        /// `Kalendarz_Id` is not 0.
        /// </summary>
        public IKalendarzERP Kalendarz
        {
            get
            {
                if (kalendarz == null && Kalendarz_Id != 0)
                {
                    // Without a buffer, the calendar is queried by id and cached only on success.
                    if (this.Buffor == null)
                    {
                        string blad;
                        IKalendarzERP tempKalendarz;
                        if (Baza.Kalendarze.PobierzKalendarz(out tempKalendarz, out blad, Kalendarz_Id))
                        {
                            kalendarz = tempKalendarz;
                            return kalendarz;
                        }
                        return null;
                    }
                    else
                    {
                        // The buffer's result is cached as returned. If it is null, the field
                        // stays null and the buffer is asked again on the next read.
                        kalendarz = this.Buffor.GetKalendarz(this.Kalendarz_Id);
                        return kalendarz;
                    }
                }

                else
                    return kalendarz;
            }
            set
            {
                kalendarz = value;
                Kalendarz_Id = value == null ? 0 : value.Id;
            }
        }

        public DateTime? DataOd { get; set; }

        public DateTime? DataDo { get; set; }

        /// <summary>
        /// `WymiarLicznik` and `WymiarMianownik` are stored as two separate integers, exactly as
        /// read from the row; nothing here combines them.
        /// </summary>
        public int WymiarLicznik { get; set; }

        public int WymiarMianownik { get; set; }

        public int WymiarDobowy { get; set; }

        public int DodatekZaNadgodzinyPo { get; set; }

        #endregion

        /// <summary>
        /// Both foreign keys are passed in here because their setters are private.
        /// </summary>
        public Umowa_KalendarzGT(IBazaERP erp, int _Umowa_Id, int _Kalendarz_Id)
            : base(erp)
        {
            this.Umowa_Id = _Umowa_Id;
            this.Kalendarz_Id = _Kalendarz_Id;
        }

        public static IUmowa_KalendarzERP EncjaZRow(System.Data.DataRow r, IBazaERP bazaSubiekta)
        {
            // `uk_DataOd` and `uk_DataDo` go through the nullable reader. A missing `DataOd` means
            // this link can never be selected by `Umowa_KalendarzNaDzien`, while a missing
            // `DataDo` leaves it open-ended.
            var t = new Umowa_KalendarzGT(bazaSubiekta, r["uk_IdUmowy"].NaInt2(), r["uk_IdKalendarza"].NaInt2())
            {
                Id = r["uk_Id"].NaInt2(),
                DataOd = r["uk_DataOd"].NaDateN2(),
                DataDo = r["uk_DataDo"].NaDateN2(),
                WymiarLicznik = r["uk_WymiarLicznik"].NaInt2(),               
                WymiarMianownik = r["uk_WymiarMianownik"].NaInt2(),                
                WymiarDobowy = r["uk_WymiarDobowy"].NaInt2(),
                DodatekZaNadgodzinyPo = r["uk_DodatekZaNadgodzinyPo"].NaInt2()
            };

            return t;
        }
    }
}
