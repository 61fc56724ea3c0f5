/*
 * Holds a numbered, named period with start and end TimeSpans and formats it as a one-line label.
 */
using adWspolne;
using System;


namespace adBazaProdukcja.Encje
{
    public class Zmiana
    {
        public int Id;
        public string Nazwa;
        public TimeSpan GodzOd;
        public TimeSpan GodzDo;
        
        public override string ToString()
        {
            // Id is shown one higher, so Id 0 prints as "Zmiana 1.".
            return "Zmiana " + (this.Id + 1) + ".: " + this.Nazwa + " (" + this.GodzOd.HHmm() + "-" + this.GodzDo.HHmm() + ")";
        }
    }
}
