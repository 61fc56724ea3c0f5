/*
 * Keeps a connection string in an XML element named BazaProdukcji. Deserializuj runs the
 * ConnectionString child's text through TryDecode and keeps the result only when that call
 * succeeds. Serializuj runs the current value through TryEncode and writes the output as CDATA.
 */
using zenmeLor;
using adWspolne;
using System;
using System.Xml.Linq;

namespace Produkcja.UstawieniaProdukcja
{
    public class UstawieniaBazyProdukcji : IKonfiguracja
    {
        public String ConnectionString { get; private set; }

        public string NazwaKorzenia
        {
            get
            {
                return "BazaProdukcji";
            }
        }

        public Boolean Deserializuj(XElement node)
        {
            String tmp;

            // Element returns null when ConnectionString is absent, so .Value then throws. When
            // decoding fails, the method returns false and ConnectionString keeps its previous
            // value.
            if (node.Element("ConnectionString").Value.ToString().TryDecode(out tmp))
                ConnectionString = tmp;
            else
                return false;

            return true;
        }

        public XElement Serializuj()
        {
            String tmpConnectionString;
            ConnectionString.ToString().TryEncode(out tmpConnectionString);

            return new XElement(
                NazwaKorzenia,
                new XElement("ConnectionString", new XCData(tmpConnectionString))
                );
        }

        public void UstawDane(String _ConnectionString)
        {
            this.ConnectionString = _ConnectionString;
        }
    }
}
