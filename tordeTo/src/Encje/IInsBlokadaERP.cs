/*
 * Record tying an object, through ObiektId, ObiektTyp and ObiektExtra, to a Workstation, Username,
 * Locktime and Counter; only ObiektId is read-only.
 */
using System;

namespace tordeTo.Encje
{
    public interface IInsBlokadaERP : IEncja
    {
        int ObiektId { get; }
        int ObiektExtra { get; set; }
        int ObiektTyp { get; set; }
        string Workstation { get; set; }
        string Username { get; set; }
        DateTime Locktime { get; set; }
        int Counter { get; set; }
    }
}
