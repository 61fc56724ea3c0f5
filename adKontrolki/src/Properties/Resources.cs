namespace adKontrolki.Properties
{
    /// <summary>
    /// Obrazy kontrolek adKontrolki: te same zasoby co melnoLia.Properties.Resources (jeden plik .resx).
    /// </summary>
    internal class Resources : melnoLia.Properties.Resources
    {
    }
}
