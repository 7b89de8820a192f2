/*
 * Computes the next free numbers for cysalinDecide rows by taking a column's maximum in SQL and
 * adding one. getMaxDecideNo numbers decisions within one year and application number; getSystemNo
 * numbers applications within a year, on a caller-supplied connection string.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using MyLibrary;
using ToolsFun;

namespace prireFen.DAT
{
    public class prireFen01
    {
        public int getMaxDecideNo(int tmptsbYear, int tmptsbApplyNo)
        {
            // With no matching rows, ISNULL gives 0 + 1 = 1; if decisions 1 to 3 already exist,
            // the result is 4.
            String strSQL = @"
SELECT  ISNULL(MAX(cysalinDecideNo) , 0) + 1      as  cysalinDecideNo  FROM cysalinDecide 
WHERE cysalinYear =@cysalinYear
AND   cysalinApplyNo=@cysalinApplyNo ;";
            SqlParameter[] commandParameters = {new SqlParameter("@cysalinYear", tmptsbYear),
                                                new SqlParameter("@cysalinApplyNo", tmptsbApplyNo)};
            DataTable dt = DataBaseExt.SelectQueryData(strSQL, commandParameters);
            if (dt.Rows.Count > 0)
            {
                // The single scalar is read as text and parsed with StrFun.atoi.
                return StrFun.atoi(dt.Rows[0][0].ToString());
            }
            else
                return 0;
        }

        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            // ISNULL makes an empty year yield 1; otherwise the year's highest application number
            // plus one.
            String strSQL = @"
SELECT  ISNULL(MAX(cysalinApplyNo) , 0) + 1      as  cysalinApplyNo  FROM cysalinDecide 
WHERE cysalinYear =@cysalinYear ;";
            SqlParameter[] commandParameters = {new SqlParameter("@cysalinYear", tmpDefault_Year)};
            // Unlike getMaxDecideNo, the query runs on the connection named by tmpConnectionTxt.
            DataTable dt = DataBaseExt.SelectQueryData(strSQL, commandParameters, tmpConnectionTxt);
            if (dt.Rows.Count > 0)
            {
                return StrFun.atoi(dt.Rows[0][0].ToString());
            }
            else
                return 0;
        }
    }
}
