/*
 * Converts between XmlDocument and XDocument in both directions by reading one through an XML
 * reader into the other.
 */
namespace adKontrolkiADVv2.HtmlNX
{
    using System.Xml;
    using System.Xml.Linq;

    public static class DocumentExtensions
    {
        public static XmlDocument ToXmlDocument(this XDocument xDocument)
        {
            var xmlDocument = new XmlDocument();
            using (var xmlReader = xDocument.CreateReader())
                xmlDocument.Load(xmlReader);
            return xmlDocument;
        }

        public static XDocument ToXDocument(this XmlDocument xmlDocument)
        {
            using (var nodeReader = new XmlNodeReader(xmlDocument))
            {
                // Positions the reader on the root element, so nodes before it, such as the
                // declaration, are not carried into the XDocument.
                nodeReader.MoveToContent();
                return XDocument.Load(nodeReader);
            }
        }
    }
}
