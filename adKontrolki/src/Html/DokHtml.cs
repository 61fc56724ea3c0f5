/*
 * Turns an object into an HTML page. A static factory loads an XSLT and a Definicja through a
 * ResultDelegate. Generate then has the definition build an XML document for an object id,
 * transforms it and post-processes the text. Output without a closing body tag is wrapped in a
 * complete HTML page, and any page mentioning styl.css gets that stylesheet, read from an embedded
 * resource, inlined as a style element before the closing head tag. Wczytaj must succeed before
 * Generate is used, since the parameterless constructor leaves all three fields null.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml;
using System.Xml.Xsl;
using System.Data.SqlClient;
using System.Reflection;
using System.IO;
using adWspolne;

namespace adKontrolki.Html
{
    public class DokHtml
    {
        private Definicja definicja = null;
        private XslCompiledTransform transform = null;
        private ResultDelegate resultMethod = null;

        /// <summary>
        /// Serves both as the marker searched for in the output and as the embedded resource name.
        /// </summary>
        private const String CSS_INSERT = "styl.css";
        private const String SCRIPT_FMT = "<style TYPE=\"text/css\">{0}</style>";
        private const String HEADER_END = "</head>";
        private const String BODY_END = "</body>";

        public DokHtml()
        {
        }

        public DokHtml(Definicja _definicja, XslCompiledTransform _transform, ResultDelegate _resultMethod)
        {
            this.definicja = _definicja;
            this.transform = _transform;
            this.resultMethod = _resultMethod;
        }
        /// <summary>
        /// Returns false and leaves html null when loading fails, so callers never receive a
        /// half-loaded instance.
        /// </summary>
        public static Boolean Wczytaj(int idTransformacji, ResultDelegate result, out DokHtml html)
        {
            html = null;

            DokHtml t = new DokHtml();
            bool wynik = t.Zaladuj(idTransformacji, result);
            if (!wynik) return wynik;

            html = t;
            return true;
        }
        /// <summary>
        /// Same as the other overload, but the definition comes from the inneZrodlo string instead
        /// of the row's gtt_DefinicjaId.
        /// </summary>
        public static Boolean Wczytaj(string inneZrodlo, int idTransformacji, ResultDelegate result, out DokHtml html)
        {
            html = null;

            DokHtml t = new DokHtml();
            bool wynik = t.Zaladuj(inneZrodlo, idTransformacji, result);
            if (!wynik) return wynik;

            html = t;
            return true;
        }
        
        private Boolean Zaladuj(int idTransformacji, ResultDelegate result)
        {
            System.Data.DataTable t;
            // TOP 1 with the @id parameter yields zero or one row; zero rows make the method
            // return false.
            Boolean wynik = result("SELECT TOP 1 gtt_Transformacja, gtt_DefinicjaId FROM gt_Transformacja WHERE gtt_Id = @id", 
                new SqlParameter[]{new SqlParameter("@id", idTransformacji)}, out t);
            if (!wynik) return wynik;

            if (t.Rows.Count == 1)
            {
                transform = new XslCompiledTransform();
                // gtt_Transformacja must hold a byte array with the stylesheet's XML, or the cast
                // throws.
                MemoryStream fs = new MemoryStream((byte[])t.Rows[0]["gtt_Transformacja"]);
                using (XmlReader xr = XmlReader.Create(fs))
                {
                    transform.Load(xr);
                }

                // The definition id stored with the transform selects which Definicja is loaded,
                // and the same delegate is kept for later Generate calls.
                wynik = Html.Definicja.Wczytaj(Convert.ToInt32(t.Rows[0]["gtt_DefinicjaId"]), result, out definicja);
                if (!wynik) return wynik;

                this.resultMethod = result;
                return true;
            }
            return false;
        }
        private Boolean Zaladuj(string inneZrodlo, int idTransformacji, ResultDelegate result)
        {
            System.Data.DataTable t;
            Boolean wynik = result("SELECT TOP 1 gtt_Transformacja, gtt_DefinicjaId FROM gt_Transformacja WHERE gtt_Id = @id",
                new SqlParameter[] { new SqlParameter("@id", idTransformacji) }, out t);
            if (!wynik) return wynik;

            if (t.Rows.Count == 1)
            {
                transform = new XslCompiledTransform();
                MemoryStream fs = new MemoryStream((byte[])t.Rows[0]["gtt_Transformacja"]);
                using (XmlReader xr = XmlReader.Create(fs))
                {
                    transform.Load(xr);
                }

                // NaByte64 turns inneZrodlo into bytes; a null result fails the load, and the
                // row's gtt_DefinicjaId is not used on this path.
                byte[] def64 = inneZrodlo.NaByte64();
                if (def64 != null)
                {
                    MemoryStream msd = new MemoryStream(def64);
                    XmlDocument docd = new XmlDocument();
                    // With no XmlResolver, external references in the definition document are not
                    // fetched while parsing.
                    docd.XmlResolver = null;
                    docd.Load(msd);
                    if (!Html.Definicja.Wczytaj(docd, out definicja))
                    {
                        return false;
                    }
                }
                else
                    return false;

                if (!wynik) return wynik;

                this.resultMethod = result;
                return true;
            }
            return false;
        }

        private string GetEmbeddedResourceString(string name)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(DokHtml));
            // Resource names carry the namespace prefix, so styl.css is read as
            // adKontrolki.Html.styl.css. If it is absent, GetManifestResourceStream returns null
            // and the StreamReader constructor throws.
            String s = "adKontrolki.Html." + name;
            String txt = String.Empty;
            using (Stream strm = assembly.GetManifestResourceStream(s))
            {
                using (StreamReader sr = new StreamReader(strm))
                {
                    txt = sr.ReadToEnd();
                }
            }
            return txt;
        }

        public Boolean Generate(int idObiektu, out String result, string innaTranslacja = null, string inneZrodlo = null)
        {
            result = null;
            XmlDocument doc = null;
            Boolean wynik;

            // Apply fills doc through the stored resultMethod; on false the method returns with
            // result still null.
            wynik = definicja.Apply(resultMethod, idObiektu, out doc);
            if (!wynik) return wynik;

            // The &#x1F; character reference is stripped because XmlReader rejects that control
            // character in XML 1.0 text.
            XmlReader xr = XmlReader.Create(new StringReader(doc.InnerXml.Replace("&#x1F;", "")));
            StringWriter sw = new StringWriter();
            if (innaTranslacja == null)
            {
                transform.Transform(xr, new XsltArgumentList(), sw);
            }
            else
            {
                // An alternative stylesheet given as a string is compiled for this call only; the
                // stored transform is left as it is.
                byte[] data = innaTranslacja.NaByte64();
                
                XslCompiledTransform transformX = new XslCompiledTransform();
                MemoryStream fs = new MemoryStream(data);
                using (XmlReader xr2 = XmlReader.Create(fs))
                {
                    transformX.Load(xr2);
                }
                transformX.Transform(xr, new XsltArgumentList(), sw);
            }
            xr.Close();
            
            result = sw.ToString();
            // The check is case-sensitive, so </BODY> alone still triggers wrapping. The wrapper
            // links styl.css, so wrapped output always gets the CSS inlined next: a transform
            // yielding <p>x</p> ends as a full page with a style element.
            if (!result.Contains(BODY_END))
            {
                result = string.Format("<html><head><meta http-equiv=\"Content-Language\" content=\"pl\"/><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\"/><title>Podgląd</title><link rel=\"stylesheet\" type=\"text/css\" href=\"styl.css\"/></head><body>{0}</body></html>", result);
            }
            if (result.Contains(CSS_INSERT))
            {
                String s = GetEmbeddedResourceString(CSS_INSERT);
                // Output that mentions styl.css must also contain </head>, or IndexOf returns -1
                // and Insert throws.
                result = result.Insert(result.IndexOf(HEADER_END), string.Format(SCRIPT_FMT, s));
            }


            return true;
        }
        /// <summary>
        /// Transforms a document built by the caller with the loaded stylesheet, so only transform
        /// must be set; the &amp;#x1F; stripping and alternative stylesheet of the other overload
        /// are not applied.
        /// </summary>
        public Boolean Generate(XmlDocument doc, out String result)
        {
            result = null;
            
            XmlReader xr = XmlReader.Create(new StringReader(doc.InnerXml));
            StringWriter sw = new StringWriter();
            transform.Transform(xr, new XsltArgumentList(), sw);
            xr.Close();

            result = sw.ToString();
            if(!result.Contains(BODY_END))
            {
                result = string.Format("<html><head><meta http-equiv=\"Content-Language\" content=\"pl\"/><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\"/><title>Podgląd</title><link rel=\"stylesheet\" type=\"text/css\" href=\"styl.css\"/></head><body>{0}</body></html>", result);
            }
            if (result.Contains(CSS_INSERT))
            {
                String s = GetEmbeddedResourceString(CSS_INSERT);
                result = result.Insert(result.IndexOf(HEADER_END), string.Format(SCRIPT_FMT, s));
            }
            return true;
        }
    }
}
