/*
 * Converts an XML element tree into nested ExpandoObject values that can be read as dynamic
 * properties. Parse recurses through the elements and stores each result in its parent through
 * AddProperty. Child names seen once become single properties, names seen more than once become
 * lists, and leaf text becomes trimmed strings.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Collections;
using System.Xml.Linq;

namespace Produkcja.UstawieniaProdukcja
{
    public class XmlToDynamic
    {
        public static void Parse(object parent, XElement node)
        {
            if (node.HasElements)
            {
                 // Counts children per local name, and the count decides between one value and a
                 // list; for example, <a><b>1</b><c>x</c><c>y</c></a> gives b=1 and c=2, so item.b
                 // is "1" and item.c is ["x","y"].
                 Dictionary<string, int> dd = new Dictionary<string, int>();

                foreach (var element in node.Elements())
                {
                    if (!dd.ContainsKey(element.Name.LocalName)) dd.Add(element.Name.LocalName, 0);
                    dd[element.Name.LocalName]++;
                }

                ExpandoObject item = new ExpandoObject();
             
                foreach (var attribute in node.Attributes())
                {
                    AddProperty(item, attribute.Name.ToString(), attribute.Value.Trim());
                }

                foreach (var d in dd.Where(x => x.Value == 1))
                {
                    foreach (var element in node.Elements())
                    {

                        if (element.Name.LocalName == d.Key) Parse(item, element);
                    }

                    AddProperty(parent, node.Name.ToString(), item);
                }

                foreach (var d in dd.Where(x => x.Value > 1))
                {
                    var list = new List<object>();

                    foreach (var element in node.Elements())
                    {
                        if (element.Name.LocalName == d.Key)
                        {
                           

                            List<object> data = new List<object>();

                            // Each repeated child is parsed into a temporary list so its value
                            // lands in data[0] instead of under a named key.
                            Parse(data, element);
                            if (data.Count > 0) { list.Add(data[0]); }
                        }
                    }

                    AddProperty(item, d.Key, list);

                    AddProperty(parent, node.Name.ToString(), item);
                }
            }
            else
            {
                // Leaf elements keep only their trimmed text, and their attributes are not read.
                AddProperty(parent, node.Name.ToString(), node.Value.Trim());
            }

       

        }

        /// <summary>
        /// List parents get the value appended and the name ignored, while for other parents an
        /// existing key is overwritten.
        /// </summary>
        private static void AddProperty(object parent, string name, object value)
        {
            if (parent is List<object>)
            {
                (parent as List<object>).Add(value);
            }
            else
            {
                (parent as IDictionary<string, object>)[name] = value;
            }
        }
    }
}
