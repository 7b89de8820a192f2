// Stand-in for the maker's in-house MyLibrary SQL extensions on String, published nowhere. A
// fragment comes without its keyword; an empty or null fragment leaves the SQL as it is.
using System;
using System.Text.RegularExpressions;

namespace MyLibrary
{
    public static class SqlExtension
    {
        /// <summary>
        /// pSELECT replaces the * select list, pWHERE is added as AND (pWHERE) before ORDER BY,
        /// pORDER replaces the ORDER BY list.
        /// </summary>
        public static String SelectExtension(this String pSQL, String pSELECT, String pWHERE, String pORDER)
        {
            String tmpSQL = pSQL;
            if (!String.IsNullOrEmpty(pSELECT))
                tmpSQL = new Regex(@"\*").Replace(tmpSQL, tmpMatch => pSELECT, 1);
            int tmpOrder = tmpSQL.LastIndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
            if (tmpOrder < 0)
                tmpOrder = tmpSQL.Length;
            else if (!String.IsNullOrEmpty(pORDER))
                tmpSQL = tmpSQL.Substring(0, tmpOrder) + "ORDER BY " + pORDER + "\n";
            if (!String.IsNullOrEmpty(pWHERE))
                tmpSQL = tmpSQL.Insert(tmpOrder, "AND (" + pWHERE + ")\n    ");
            return tmpSQL;
        }

        /// <summary>pWHERE is added as AND (pWHERE).</summary>
        public static String DeleteSqlExtension(this String pSQL, String pWHERE)
        {
            return AddWhere(pSQL, pWHERE);
        }

        /// <summary>
        /// pSET replaces the SET list (between SET and FROM), pWHERE is added as AND (pWHERE).
        /// </summary>
        public static String UpdateSqlExtension(this String pSQL, String pSET, String pWHERE)
        {
            String tmpSQL = pSQL;
            if (!String.IsNullOrEmpty(pSET))
                tmpSQL = new Regex(@"(?<=\bSET\b).*?(?=\bFROM\b)", RegexOptions.IgnoreCase | RegexOptions.Singleline)
                    .Replace(tmpSQL, tmpMatch => " " + pSET + "\n    ", 1);
            return AddWhere(tmpSQL, pWHERE);
        }

        private static String AddWhere(String pSQL, String pWHERE)
        {
            return String.IsNullOrEmpty(pWHERE) ? pSQL : pSQL + "\nAND (" + pWHERE + ")\n";
        }
    }
}
