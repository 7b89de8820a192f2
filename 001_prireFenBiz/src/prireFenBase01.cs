using System.Data.SqlClient;
using prireFen.DAT;

/// <summary>
/// prireFenBase01
/// </summary>

namespace prireFen.Biz
{
    /// <summary>
    /// Business-layer pass-through; each method creates a new prireFen01 and returns its result
    /// unchanged, with no checks added.
    /// </summary>
    public class prireFenBase01
    {
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            return new prireFen.DAT.prireFen01().getSystemNo(tmpDefault_Year, tmpConnectionTxt);
        }

        /// <summary>
        /// Unlike getSystemNo, no connection string is passed here.
        /// </summary>
        public int getMaxDecideNo(int tmptsbYear, int tmptsbApplyNo)
        {
            return new prireFen.DAT.prireFen01().getMaxDecideNo(tmptsbYear, tmptsbApplyNo);
        }
    }
}
