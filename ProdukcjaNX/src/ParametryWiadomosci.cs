using System;

namespace ProdukcjaNX
{
    /// <summary>
    /// Variables of the WyslijEmail transaction, under the names WyslijEmaila passes them:
    /// attachments as (name, bytes), recipient addresses, subject, original number, document
    /// number and body.
    /// </summary>
    public sealed class ParametryWiadomosci
    {
        public Tuple<string, byte[]>[] zalaczniki { get; set; }
        public string[] emaile { get; set; }
        public string temat { get; set; }
        public string nrOryginalu { get; set; }
        public string nrDokumentu { get; set; }
        public string tresc { get; set; }
    }
}
