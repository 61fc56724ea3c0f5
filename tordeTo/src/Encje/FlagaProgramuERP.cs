using System;

namespace tordeTo.Encje
{
    /// <summary>
    /// Programs a report definition (IZestawienieERP.FlagaProgramu) belongs to, read as the bit
    /// set stored with it (zst_ProgFlagi). The program keeps the stored value as it is and names
    /// no single bit.
    /// </summary>
    [Flags]
    public enum FlagaProgramuERP
    {
        Brak = 0
    }
}
