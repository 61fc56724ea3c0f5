/*
 * Expands one definition item into XML nodes for a given row. An optional Cond column can skip the
 * item. An optional Sql template, filled from Parameters, is passed to the handler, and each row
 * it returns drives every child in Items. Without Sql, the children run against the incoming row
 * itself. Nodes from all children are collected in order into elementy, and any false from the
 * handler or a child stops the walk and is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;

namespace adKontrolki.Html
{
    class DefinicjaDataItem : DefinicjaItem
    {
        private String sql = string.Empty;
        public String Sql
        {
            get { return sql; }
            internal set { sql = value; }
        }

        private String cond = string.Empty;
        public String Cond
        {
            get { return cond; }
            internal set { cond = value; }
        }
 

        /// <summary>
        /// Each entry names a placeholder by Idx and a value source; Generate applies them in list
        /// order.
        /// </summary>
        private List<DefinicjaParmItem> parameters = new List<DefinicjaParmItem>();
        public List<DefinicjaParmItem> Parameters
        {
            get { return parameters; }
        }

        public override bool Generate(ResultDelegate handler, XmlDocument result, object row, out List<XmlNode> elementy)
        {
            elementy = new List<XmlNode>();

            // Cond is checked only when row is a DataRow, and the column must exist in its table;
            // a DBNull, empty string or int 0 value returns true with no nodes, so the item is
            // skipped without failing.
            if (Cond.Length > 0)
            {
                if (row is DataRow)
                {
                    object obj = ((DataRow)row)[Cond];
                    if (obj == DBNull.Value) return true;
                    if (obj is string && obj.ToString().Length == 0) return true;
                    if (obj is int && Convert.ToInt32(obj) == 0) return true;
                }
            }

            if (Sql.Length > 0)
            {
                String nsql = Sql;
                foreach (DefinicjaParmItem parm in Parameters)
                {
                    String rep = string.Empty;
                    // A parameter named id takes row.ToString() as is, without quote doubling. Any
                    // other parameter needs a DataRow and takes the column named by Value with
                    // quotes doubled (O'Brien becomes O''Brien), or Value itself when no such
                    // column exists. Otherwise the method returns false.
                    if (parm.Name == "id") rep = row.ToString();
                    else if (row is DataRow)
                    {
                        DataRow v = (DataRow)row;
                        if (v.Table.Columns.Contains(parm.Value)) rep = v[parm.Value].ToString().Replace("'", "''");
                        else rep = parm.Value;
                    }
                    else return false;
                    // Every %Idx occurrence is replaced, e.g. Idx 1 with the column value O'Brien
                    // turns WHERE a = '%1' into WHERE a = 'O''Brien'.
                    nsql = nsql.Replace("%" + parm.Idx.ToString(), rep);
                }

                DataTable q = null;
                // The handler receives the finished text with no parameters and supplies q; on
                // false elementy is returned still empty.
                Boolean wynik = handler(nsql, null, out q);
                if (!wynik) return wynik;

                // Nodes come out row by row: for rows r1, r2 and children A, B the order is A(r1),
                // B(r1), A(r2), B(r2).
                foreach (DataRow row2 in q.Rows)
                {
                    foreach (DefinicjaItem item in Items)
                    {
                        List<XmlNode> elementy2;
                        wynik = item.Generate(handler, result, row2, out elementy2);
                        if (!wynik) return wynik;
                        foreach (XmlNode item2 in elementy2)
                        {
                            elementy.Add(item2);
                        }
                    }
                }
            }
            else 
            {
                foreach (DefinicjaItem item in Items)
                {
                    List<XmlNode> elementy2;
                    Boolean wynik = item.Generate(handler, result, row, out elementy2);
                    if (!wynik) return wynik;
                    foreach (XmlNode item2 in elementy2)
                    {
                        elementy.Add(item2);
                    }
                }
            }

            return true;
        }
    }
}
