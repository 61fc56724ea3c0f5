/*
 * Builds an XML document from a definition that is itself stored as XML: a "schema" root with
 * required version, filename and description children and one "element" tree. Definicja.Wczytaj
 * loads that definition, either from a byte column read through the supplied query delegate or
 * from an XmlDocument. DefinicjaItem.Wczytaj turns each definition node into a matching item
 * object (element/attribute, data or param), building a tree through Items. Apply then asks the
 * single root item to Generate nodes into a new XmlDocument. Each element item emits its node and
 * folds in what its children produce, reading values from a DataRow when one is passed down as the
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using adWspolne;
using System.IO;


namespace adKontrolki.Html {
    /// <summary>
    /// Holds the definition's metadata and its root item; its state is filled only by
    /// ZaladujDefinicje, reached through the static Wczytaj overloads.
    /// </summary>
    public class Definicja {
        private string version = string.Empty;
        public string Version {
            get { return version; }
        }
        private string description = string.Empty;
        public string Description {
            get { return description; }
        }
        private string filename = string.Empty;
        public string Filename {
            get { return filename; }
        }
        /// <summary>
        /// ZaladujDefinicje adds at most one item, and Apply refuses to run unless there is exactly
        /// one.
        /// </summary>
        private List<DefinicjaItem> items = new List<DefinicjaItem>();

        // ****************************************************************************************
        public static bool Wczytaj(int idDefinicji, ResultDelegate resultMethod, out Definicja result) {
            // Returns false when the delegate reports failure, when no row is found, or when the
            // column does not hold a byte array.
            result = null;
            DataTable tab;
            bool ok = resultMethod("SELECT TOP 1 gtd_Definicja FROM gt_Definicja WHERE gtd_Id = @id", new SqlParameter[] { new SqlParameter("@id", idDefinicji) }, out tab);
            if (!ok) return ok;
            // With TOP 1 the row count can only be 0 or 1, so this checks that the id exists.
            if (tab.Rows.Count == 1) {
                // The "as" cast gives null for DBNull or any non-binary value, which leads to the
                // false branch below.
                byte[] plik = tab.Rows[0]["gtd_Definicja"] as byte[];
                if (plik != null) {
                    MemoryStream ms = new MemoryStream(plik);
                    XmlDocument xml = new XmlDocument();
                    // With a null resolver, the document loader does not fetch external resources
                    // such as DTDs or external entities.
                    xml.XmlResolver = null;
                    xml.Load(ms);
                    return Wczytaj(xml, out result);
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
        }


        public static bool Wczytaj(XmlDocument document, out Definicja result) {
            result = null;
            // The XmlDocument indexer returns the first child element named "schema"; without one
            // the input is rejected.
            if (document["schema"] != null) {
                // usuń komentarze z dokumentu
                XmlNodeList komentarze = document.SelectNodes("//comment()");
                // This deletes the comments from the caller's own document, not from a copy.
                foreach (XmlNode node in komentarze) {
                    node.ParentNode.RemoveChild(node);
                }
                // The result is assigned only after loading succeeds, so on any failure the caller
                // gets null.
                Definicja podglad = new Definicja();
                bool ok = podglad.ZaladujDefinicje(document);
                if (!ok) return ok;
                result = podglad;
                return true;
            }
            else
                return false;
        }

        private bool ZaladujDefinicje(XmlDocument document) {
            XmlElement schema = document["schema"];
            // pobierz namespace
            XmlNamespaceManager ns = null;
            // The manager is created only when the root has an xmlns attribute. It binds that
            // namespace to the prefix "ns" so the XPath queries for data nodes can match elements
            // in the default namespace.
            if (schema.Attributes["xmlns"]!=null){
                ns = new XmlNamespaceManager(document.NameTable);
                ns.AddNamespace("ns", schema.Attributes["xmlns"].Value);
            }
            // version, filename and description are all required and are checked in that order.
            // The first missing one ends the load with false.
            if (schema["version"] == null) {
                // verion powinien być
                return false;
            }
            else {
                version = schema["version"].InnerText;
                if (schema["filename"] == null) {
                    // filename powinien być
                    return false;
                }
                else {
                    filename = schema["filename"].InnerText;
                    if (schema["description"] == null) {
                        // description powinien być
                        return false;
                    }
                    else {
                        description = schema["description"].InnerText;
                        // Only the first "element" child of schema is loaded; any further siblings
                        // are ignored.
                        if (schema["element"] != null) {
                            DefinicjaItem newItem = null;
                            bool ok = DefinicjaItem.Wczytaj(schema["element"],ns, this, out newItem);
                            if (ok)
                                items.Add(newItem);
                            else
                                return ok;
                            return true;
                        }
                        else {
                            return false;
                        }
                    }
                }
            }
        }
        
        // ****************************************************************************************
        public bool Apply(ResultDelegate handler,int idObject, out XmlDocument result) {
            // result is always a new document, even when false is returned.
            result = new XmlDocument();
            if (items.Count != 1) {
                return false;
            }
            else {
                List<XmlNode> element = null;
                // idObject is passed in as the row argument. For an element root it is not a
                // DataRow, so that root's cond and src are ignored and only val or its children
                // give it content.
                bool ok = items.First().Generate(handler,result,idObject, out element);
                if (!ok) return ok;
                foreach (XmlNode item in element)
                    result.AppendChild(item);
                return true;
            }
        }
    }


    /// <summary>
    /// Definition node that becomes either an XML element or an attribute. Its content comes from
    /// the fixed Val or from the row column named by Src.
    /// </summary>
    internal class DefinicjaElementItem:DefinicjaItem {
        private string name = string.Empty;
        public string Name {
            get { return name; }
            internal set { name = value; }
        }

        private ElementType type = ElementType.Element;
        public ElementType Type {
            get { return type; }
            internal set { type = value; }
        }

        private string cond = string.Empty;
        public string Cond {
            get { return cond; }
            internal set { cond = value; }
        }

        private string src = string.Empty;
        public string Src {
            get { return src; }
            internal set { src = value; }
        }

        private string val = string.Empty;
        public string Val {
            get { return val; }
            internal set { val = value; }
        }
        // ****************************************************************************************
        private string GetSrc(DataRow row, string src) {
            // Formats a column value as text. For example, decimal 12.50 gives "12.50" in
            // invariant culture, true gives "1", and a DateTime gives the current culture's short
            // date. A missing column gives an empty string, and DBNull also ends up as an empty
            // string through ToString.
            if (row.Table.Columns.Contains(src)) {
                if (row[src] is Decimal)
                    return Convert.ToDecimal(row[src]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (row[src] is Boolean)
                    return Convert.ToBoolean(row[src]) ? "1" : "0";
                if (row[src] is DateTime)
                    return Convert.ToDateTime(row[src]).ToShortDateString();
                return row[src].ToString();
            }
            else
                return string.Empty;
        }
        // ****************************************************************************************
        // generuje element na podstawie informacji o 
        // ****************************************************************************************
        public override bool Generate(ResultDelegate handler,XmlDocument result, object row, out List<XmlNode> elementy) {
            // elementy starts empty, so a suppressed element returns true with nothing to add.
            elementy = new List<XmlNode>();
            // Cond names a column that must exist in the row. The node is skipped when that value
            // is DBNull, an empty string, int 0 or false. Other types, such as decimal 0, do not
            // suppress it.
            if (Cond.Length > 0) {
                if (row is DataRow) {
                    object temp = ((DataRow)row)[Cond];
                    if (temp == DBNull.Value) return true;
                    if ((temp is string) && (temp.ToString().Length == 0)) return true;
                    if ((temp is int) && (Convert.ToInt32(temp) == 0)) return true;
                    if ((temp is bool) && (Convert.ToBoolean(temp) == false)) return true;
                }
            }
            if (Type == ElementType.Attribute) {
                XmlAttribute element = result.CreateAttribute(Name);
                // A non-empty Val takes precedence over Src, so Src is read only when Val is
                // empty.
                if (Val.Length > 0)
                    element.Value = Val;
                else if (Src.Length > 0 && row is DataRow)
                    element.Value = GetSrc((DataRow)row, Src);
                elementy.Add(element);
                return true;
            }
            else {
                XmlNode element = result.CreateElement(Name);
                if (Val.Length > 0)
                    element.InnerText = Val;
                else if (Src.Length > 0 && row is DataRow)
                    element.InnerText = GetSrc((DataRow)row, Src);
                // Children generate with the same row, and their results are merged into this
                // element in document order. Attributes go into the Attributes collection and
                // everything else becomes child nodes.
                foreach (DefinicjaItem item in Items) {
                    // aby ew. atrybuty były generowane przed podrzędnymi elementami, wskazówka: SelectNodes("*") nie działa dla XmlNode
                    List<XmlNode> wezly = null;
                    bool ok = item.Generate(handler, result, row, out wezly);
                    if (!ok) return ok;
                    foreach (XmlNode node in wezly) {
                        if (node is XmlAttribute)
                            element.Attributes.Append(node as XmlAttribute);
                        else
                            element.AppendChild(node);
                    }
                }
                elementy.Add(element);
                return true;
            }
        }
    }

    /// <summary>
    /// Base of the definition tree. It keeps a back-reference to the owning Definicja and the child
    /// items in the order they were loaded.
    /// </summary>
    internal class DefinicjaItem {
        private Definicja definicja = null;
        public Definicja Podglad {
            get { return definicja; }
            internal set { definicja = value; }
        }
        private List<DefinicjaItem> items = new List<DefinicjaItem>();
        public List<DefinicjaItem> Items {
            get { return items; }
        }

        // ****************************************************************************************
        // tworzy tablicę odpowiednich klas dla poszczególnych pozycji skryptu (wszystkie skrypty dziedziczą po DefinicjaItem)
        // ****************************************************************************************
        public static bool Wczytaj(XmlNode node, XmlNamespaceManager ns, Definicja podglad, out DefinicjaItem script) {
            // Dispatches on the node name. Any failure inside a subtree returns false and abandons
            // the whole load, while a true result with a null script means the node is ignored.
            script = null;
            if (node.Name == "element" || node.Name == "attribute") {
                DefinicjaElementItem element = new DefinicjaElementItem();
                element.Podglad = podglad;
                if (node.Attributes["cond"] != null)
                    element.Cond = node.Attributes["cond"].Value;
                // name is mandatory for both elements and attributes; cond, src and val are
                // optional.
                if (node.Attributes["name"] == null)
                    return false;
                else {
                    if (node.Attributes["src"] != null)
                        element.Src = node.Attributes["src"].Value;
                    if (node.Attributes["val"] != null)
                        element.Val = node.Attributes["val"].Value;
                    element.Name = node.Attributes["name"].Value;
                    element.Type = (node.Name == "element") ? ElementType.Element : ElementType.Attribute;
                    // Only elements recurse. Child nodes of an "attribute" node are never loaded.
                    if (node.HasChildNodes && node.Name == "element") {
                        foreach (XmlNode childNode in node.ChildNodes) {
                            DefinicjaItem newItem = null;
                            bool ok = Wczytaj(childNode,ns, podglad, out newItem);
                            if (!ok) return ok;
                            if (newItem != null)
                                element.Items.Add(newItem);
                        }
                    }
                    script = element;
                    return true;
                }
            }
            else if (node.Name == "data") {
                DefinicjaDataItem data = new DefinicjaDataItem();
                data.Podglad = podglad;
                // The SQL text is taken from a "sql" child element, and Sql stays empty when there
                // is none.
                if (node["sql"] != null)
                    data.Sql = node["sql"].InnerText;
                XmlNodeList paramy;
                // Every param child must load as a parameter. A param with a bad idx makes the
                // whole data node fail.
                if (ns != null)
                    paramy = node.SelectNodes("ns:param", ns);
                else
                    paramy = node.SelectNodes("param");
                foreach (XmlNode param in paramy) {
                    DefinicjaItem newItem = null;
                    bool ok = Wczytaj(param,ns, podglad, out newItem);
                    if (ok) {
                        if (newItem is DefinicjaParmItem)
                            data.Parameters.Add(newItem as DefinicjaParmItem);
                        else
                            return false;
                    }
                    else
                        return ok;
                }
                if (node.Attributes["cond"] != null)
                    data.Cond = node.Attributes["cond"].Value;
                XmlNodeList nodes;
                // Only element and data children become nested items here, so the sql and param
                // nodes, as well as text between them, are not loaded twice.
                if (ns != null)
                    nodes = node.SelectNodes("ns:element | ns:data",ns);
                else
                    nodes = node.SelectNodes("element | data");
                foreach (XmlNode childNode in nodes) {
                    DefinicjaItem newItem = null;
                    bool ok = Wczytaj(childNode,ns, podglad, out newItem);
                    if (!ok) return ok;
                    if (newItem != null)
                        data.Items.Add(newItem);
                }
                script = data;
                return true;
            }
            else if (node.Name == "param") {
                DefinicjaParmItem parameter = new DefinicjaParmItem();
                parameter.Podglad = podglad;
                // idx must be present and parse as an int; for example, idx="abc" rejects the
                // node. name is optional, and the node's text becomes Value.
                if (node.Attributes["idx"] == null) return false;
                int n;
                if (!int.TryParse(node.Attributes["idx"].Value, out n)) return false;
                parameter.Idx = n;
                if (node.Attributes["name"] != null)
                    parameter.Name = node.Attributes["name"].Value.ToString();
                parameter.Value = node.InnerText;
                script = parameter;
                return true;
            }
            else if (node.Name.StartsWith("#")) {
                return true;
            }
            else {
                return false;
            }
        }
        // ****************************************************************************************
        public virtual bool Generate(ResultDelegate handler,XmlDocument result, object row, out List<XmlNode> element) {
            // Default used by items that do not override it: reports success with a null list
            // instead of an empty one.
            element = null;
            return true;
        }


    }

    /// <summary>
    /// Parameter for a data item, identified by its integer Idx, with an optional Name and the text
    /// Value taken from the param node.
    /// </summary>
    internal class DefinicjaParmItem : DefinicjaItem {
        private int idx = 0;
        public int Idx {
            get { return idx; }
            internal set { idx = value; }
        }
        private string name = string.Empty;
        public string Name {
            get { return name; }
            internal set { name = value; }
        }
        private string value = string.Empty;
        public string Value {
            get { return value; }
            internal set { this.value = value; }
        }
    }
}
