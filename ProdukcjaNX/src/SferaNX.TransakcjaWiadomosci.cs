/*
 * Builds and sends an email through mail-client objects taken from the sphere context. It picks a
 * sending account and fills the subject and body from a named template, or from the caller's
 * parameters when no template matches. It then swaps two placeholders, adds attachments and
 * recipients, saves the message, and sends a copy placed in the account's outbox folder. The body
 * is held as GZip-compressed UTF-8 bytes, so it is decompressed, edited and recompressed. Any
 * exception becomes a failure result carrying its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using tordeTo;
using NexoSfera;
using adWspolne;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;
using adBazaProdukcja;
using System.IO;

namespace ProdukcjaNX
{
    public static partial class SferaNX
    {
        public static Result WyslijEmail(ISferaContext<ParametryWiadomosci> cx)
        {
            try
            {
                var kontaPocztowe = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IKontaPocztowe>();
                // Takes the first active account whose address contains the fixed fragment.
                // Otherwise the next step takes the first account of any state. If there are no
                // accounts, konta stays null and reading its address below throws, which the catch
                // turns into a failure.
                KontoPocztowe konta = kontaPocztowe.Dane.Wszystkie().Where(x => x.Aktywne == true && x.Adres.Contains("orders@sklep.example")).FirstOrDefault();

                if (konta == null)
                    konta = kontaPocztowe.Dane.Wszystkie().FirstOrDefault();

                using (var wiadomosc = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IWiadomosciPocztowe>().Utworz())
                {
                    var szablony = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.ISzablonyWiadomosciPocztowych>().Dane.Wszystkie();
                    // Names are compared after upper-casing and trimming both sides, so case and
                    // surrounding spaces are ignored; the first match wins.
                    var szablon = szablony.Where(x => x.Nazwa.ToUpper().Trim() == "Delivery Confirmation".ToUpper().Trim()).FirstOrDefault();
                    if (szablon != null)
                    {
                        wiadomosc.Dane.Temat = szablon.Temat;
                        wiadomosc.Dane.Tresc.HTML = true;
                        // Template body bytes are copied unchanged; the decompression step below
                        // expects them to be GZip data.
                        wiadomosc.Dane.Tresc.Tekst = szablon.Tresc.Tekst;
                    }
                    else
                    {
                        wiadomosc.Dane.Temat = cx.Var(a => a.temat);
                        string tresci = cx.Var(a => a.tresc);
                        wiadomosc.Dane.Tresc.HTML = true;
                        // Passing true as leaveOpen keeps outputStream readable after the GZip
                        // stream is disposed. That disposal flushes the final compressed block, so
                        // ToArray must come after it.
                        using (var outputStream = new MemoryStream())
                        {
                            using (var inputStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tresci)))
                            using (var gzip = new System.IO.Compression.GZipStream(outputStream, System.IO.Compression.CompressionMode.Compress, true))
                                inputStream.CopyTo(gzip);

                            var bytesTresc = outputStream.ToArray();
                            wiadomosc.Dane.Tresc.Tekst = bytesTresc;
                        }
                    }

                    var nrOrg = cx.Var(a => a.nrOryginalu);
                    var nrDok = cx.Var(a => a.nrDokumentu);
                    // The same two tokens are also replaced in the body below, so subject and body
                    // carry identical numbers.
                    wiadomosc.Dane.Temat = wiadomosc.Dane.Temat.Replace("%%numer oryginalu%%", nrOrg);
                    wiadomosc.Dane.Temat = wiadomosc.Dane.Temat.Replace("%%numer dokumentu%%", nrDok);

                    string tresctmp = "";
                    using (var outputStream = new MemoryStream())
                    {
                        // Decompresses the whole stored body into one string so the placeholders
                        // can be replaced as text.
                        using (var inputStream = new MemoryStream(wiadomosc.Dane.Tresc.Tekst))
                        using (var gzip = new System.IO.Compression.GZipStream(inputStream, System.IO.Compression.CompressionMode.Decompress))
                        {
                            gzip.CopyTo(outputStream);
                            tresctmp = System.Text.Encoding.UTF8.GetString(outputStream.ToArray());
                        }
                    }

                    tresctmp = tresctmp.Replace("%%numer oryginalu%%", nrOrg);
                    tresctmp = tresctmp.Replace("%%numer dokumentu%%", nrDok);

                    // Recompresses the edited text in the same way as the parameter path above, so
                    // the stored body stays GZip-encoded.
                    using (var outputStream = new MemoryStream())
                    {
                        using (var inputStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tresctmp)))
                        using (var gzip = new System.IO.Compression.GZipStream(outputStream, System.IO.Compression.CompressionMode.Compress, true))
                            inputStream.CopyTo(gzip);

                        var bytesTresc = outputStream.ToArray();
                        wiadomosc.Dane.Tresc.Tekst = bytesTresc;
                    }

                    wiadomosc.Dane.Konto = konta;
                    wiadomosc.Dane.NadawcaAdres = konta.Adres;
                    wiadomosc.Dane.NadawcaNazwa = konta.NazwaWyswietlana;

                    var zalaczniki = cx.Var(a => a.zalaczniki);
                    // Each attachment is a pair whose second item is passed first to
                    // DodajZalacznik.
                    if (zalaczniki != null && zalaczniki.Count() > 0)
                    {
                        foreach (var zal in zalaczniki)
                            wiadomosc.DodajZalacznik(zal.Item2, zal.Item1);
                    }

                    var emaile = cx.Var(a => a.emaile);
                    // If no address list is supplied, this loop throws and the catch returns a
                    // failure.
                    foreach (var em in emaile)
                    {
                        var adresat = new AdresatWiadomosciPocztowej();
                        adresat.Adres = em;
                        // Every recipient gets kind 0.
                        adresat.Rodzaj = 0;
                        wiadomosc.Dane.Adresaci.Add(adresat);
                    }

                    // The message is saved first, because the copy below links to its data.
                    if (!wiadomosc.Zapisz())
                        return cx.CreateFailure("Błąd wysyłania wiadomości");

                    // Creates a second message for the same account, links it to the saved data
                    // and puts it in that account's outbox. It is sent and saved, and success is
                    // returned only if this final save succeeds.
                    using (var wiadomoscKopia = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IWiadomosciPocztowe>().UtworzNowaWiadomosc(konta))
                    {
                        var folderNadawczetmp = cx.PodajObiektTypu<InsERT.Moria.KlientPoczty.IFolderyPocztowe>().Dane.SkrzynkaNadawcza(konta.Id);
                        wiadomoscKopia.Dane.Wiadomosc = wiadomosc.Dane;
                        wiadomoscKopia.Dane.Folder = folderNadawczetmp;
                        wiadomoscKopia.WyslijWiadomosc();

                        if (wiadomoscKopia.Zapisz())
                            return cx.CreateSuccess();
                        else
                            return cx.CreateFailure("Błąd wysyłania wiadomości");
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure carries a Tuple2 built with 0 along with the exception text.
                return cx.CreateFailure<Tuple2<int>>(new Tuple2<int>(0), ex.Message);
            }
        }
    }

    /// <summary>
    /// Inherits MarshalByRefObject, so across application-domain boundaries it is reached by
    /// reference rather than copied.
    /// </summary>
    public class Tuple2Trans : MarshalByRefObject
    {
        public String Napis { get; set; }
    }
}
