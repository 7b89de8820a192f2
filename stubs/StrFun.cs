// Stand-in for the maker's in-house ToolsFun library, published nowhere: only StrFun.atoi, which
// prireFen01 calls.
using System;
using System.Text.RegularExpressions;

namespace ToolsFun
{
    public static class StrFun
    {
        /// <summary>
        /// The number that the text begins with, as C's atoi reads it; 0 when it holds none.
        /// </summary>
        public static int atoi(String pText)
        {
            Match tmpMatch = Regex.Match(pText ?? "", @"^\s*[+-]?\d+");
            int tmpValue;
            return tmpMatch.Success && int.TryParse(tmpMatch.Value, out tmpValue) ? tmpValue : 0;
        }
    }
}
