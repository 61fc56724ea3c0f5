using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using adBaza;
using adWspolne;
using adKontrolki.Html;
using adKontrolkiADVv2.HtmlNX;
using adKontrolkiADVv2.HtmlNX.Encje;
using adKontrolkiADVv2.HtmlNX.Managery;
using tordeTo;
using tordeTo.Encje;

namespace adKontrolkiADVv2
{
    /// <summary>
    /// Podgląd dokumentu ERP jako strona HTML: dla Subiekta przez definicję i transformację
    /// z bazy (gt_Transformacja) lub podane w parametrach, dla nexo przez układ XML zamówienia
    /// (ZKKonwerter) i transformację z parametrów.
    /// </summary>
    public class adPodgladDokumentu : Form
    {
        /// <summary>
        /// Identyfikator transformacji podglądu dokumentu w gt_Transformacja.
        /// </summary>
        public const int IdTransformacjiDokumentu = 1;

        private WebBrowser f_podglad;

        public adPodgladDokumentu()
        {
            f_podglad = new WebBrowser { Dock = DockStyle.Fill, AllowWebBrowserDrop = false, IsWebBrowserContextMenuEnabled = false };
            Controls.Add(f_podglad);
            Size = new System.Drawing.Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        /// <summary>
        /// Pokazuje podgląd dokumentu w oknie; przy bazie nexo (bazaNX) buduje go przez KodHtmlNX.
        /// Zwraca Abort, gdy podglądu nie dało się zbudować.
        /// </summary>
        public static DialogResult PopUp(int idDokumentu, string tytul, MSSQL sql, IBazaERP bazaNX = null, IDokumentERP dokument = null, string translacja = null, string zrodloDanych = null)
        {
            string html = bazaNX != null
                ? KodHtmlNX(idDokumentu, sql, bazaNX, dokument, translacja, zrodloDanych)
                : KodHtml(idDokumentu, sql, translacja, zrodloDanych);
            if (html == null)
            {
                MessageBox.Show("Nie można utworzyć podglądu dokumentu.", tytul, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Abort;
            }
            using (adPodgladDokumentu okno = new adPodgladDokumentu())
            {
                okno.Text = tytul;
                okno.f_podglad.DocumentText = html;
                return okno.ShowDialog();
            }
        }

        /// <summary>
        /// HTML podglądu dokumentu Subiekta; null, gdy nie ma definicji, transformacji lub dokumentu.
        /// translacja i zrodloDanych (base64) zastępują transformację i definicję z bazy.
        /// </summary>
        public static string KodHtml(int idDokumentu, MSSQL sql, string translacja = null, string zrodloDanych = null)
        {
            try
            {
                ResultDelegate wynik = (string zapytanie, SqlParameter[] parametry, out DataTable tabela) =>
                {
                    tabela = sql.Zapytanie(zapytanie, parametry, 30);
                    return tabela != null;
                };
                DokHtml dokHtml;
                bool wczytano = string.IsNullOrEmpty(zrodloDanych)
                    ? DokHtml.Wczytaj(IdTransformacjiDokumentu, wynik, out dokHtml)
                    : DokHtml.Wczytaj(zrodloDanych, IdTransformacjiDokumentu, wynik, out dokHtml);
                if (!wczytano) return null;
                string html;
                if (!dokHtml.Generate(idDokumentu, out html, string.IsNullOrEmpty(translacja) ? null : translacja, string.IsNullOrEmpty(zrodloDanych) ? null : zrodloDanych))
                    return null;
                return html;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// HTML podglądu dokumentu nexo: układ XML dokumentu przekształcony transformacją
        /// translacja (base64); null bez transformacji lub gdy dokumentu nie ma.
        /// </summary>
        public static string KodHtmlNX(int idDokumentu, MSSQL sql, IBazaERP baza, IDokumentERP dokument = null, string translacja = null, string zrodloDanych = null)
        {
            try
            {
                if (string.IsNullOrEmpty(translacja)) return null;
                IMojDokumentERP mojDokument;
                string err;
                if (!new MojDokumentyNXMgr(baza).PobierzDokument(out mojDokument, out err, idDokumentu, dokument) || mojDokument == null)
                    return null;
                XmlDocument xml;
                if (!new ZKKonwerter().ZKDoXML(mojDokument, out xml)) return null;
                XslCompiledTransform transform = new XslCompiledTransform();
                using (XmlReader xr = XmlReader.Create(new MemoryStream(translacja.NaByte64())))
                    transform.Load(xr);
                string html;
                if (!new DokHtml(null, transform, null).Generate(xml, out html)) return null;
                return html;
            }
            catch
            {
                return null;
            }
        }
    }
}
