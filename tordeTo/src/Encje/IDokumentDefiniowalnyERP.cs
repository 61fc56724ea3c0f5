namespace tordeTo.Encje
{
    /// <summary>
    /// A user-defined document kind: its name, short name, the document type and subtype it is
    /// based on, and its template.
    /// </summary>
    public interface IDokumentDefiniowalnyERP : IEncja
    {
        string Nazwa { get; set; }
        string Skrot { get; set; }
        TypDokumentuGT TypDokumentuGT { get; set; }
        PodTypDokumentuGT PodTypDokumentuGT { get; set; }
        int WzorzecId { get; set; }
    }
}
