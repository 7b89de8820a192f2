using System;
using System.Data.Common;

using Core.Repository;
using MyLibrary;

using prireFen.Domain;
using prireFen.Interface;

namespace prireFen.Repository
{
    #region cysalinDecide

    /// <summary>
    /// SQL statements for cysalinDecide, keyed by cysalinApplyNo, cysalinYear and cysalinDecideNo. Parameter
    /// binding and execution come from GenericADORepository.
    /// </summary>
    public class cysalinDecideRepository : GenericADORepository<cysalinDecide>, IDisposable
    {
        public cysalinDecideRepository(string pConnectionString, string pProviderName)
            : base(pConnectionString, pProviderName)
        {
        }

        #region Abstract

        protected override String SelectSQL()
        {
            // Each key filter is skipped when its parameter is null, so a caller can match on any
            // subset of application number, year and decision number. With all three null, the
            // whole table comes back, ordered by those keys.
            return @"
SELECT TOP 100 PERCENT *
    FROM cysalinDecide A
    WHERE 1 = 1
    --AND (A.{@Key} = @{@Key} OR {@Key} IS NULL)
	AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)
AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinDecideNo = @cysalinDecideNo OR @cysalinDecideNo IS NULL)

    ORDER BY  A.cysalinApplyNo ,A.cysalinYear ,A.cysalinDecideNo             --A.{@Key}
";
        }

        /// <summary>
        /// The base query carries no filter. The extension method combines it with the caller's
        /// select, where and order fragments.
        /// </summary>
        protected override String SelectAnySQL(String pSELECT, String pWHERE, String pORDER)
        {
            String strSQL = @"
SELECT TOP 100 PERCENT *
    FROM cysalinDecide A
    WHERE 1 = 1
    ORDER BY   A.cysalinApplyNo ,A.cysalinYear ,A.cysalinDecideNo       
";
            return strSQL.SelectExtension(pSELECT, pWHERE, pORDER);
        }

        protected override String InsertSQL()
        {
            // The column list and VALUES list must stay in the same order. cysalinPayeeKind and
            // cysalinInterestMoney are commented out in both, so no parameters for them are bound.
            return @"
INSERT INTO cysalinDecide
    ( cysalinYear,
cysalinApplyNo,
cysalinDecideNo,
cysalinDecideDate,
--cysalinPayeeKind,
cysalinMarkUnitNo,
cysalinMarkUserNo,
cysalinWorkUnitNo,
cysalinWorkUserNo,
cysalinMoney,
cysalinMemo,
cysalinSubMemo,
cysalinCreateDTime,
cysalinCreateUser,
cysalinModifyDTime,
cysalinModifyUser,
cysalinPassFlag,
cysalinPassDTime,
cysalinPassUser,
cysalinDecideFlag
--cysalinInterestMoney
)
VALUES
    (@cysalinYear,
@cysalinApplyNo,
@cysalinDecideNo,
@cysalinDecideDate,
--@cysalinPayeeKind,
@cysalinMarkUnitNo,
@cysalinMarkUserNo,
@cysalinWorkUnitNo,
@cysalinWorkUserNo,
@cysalinMoney,
@cysalinMemo,
@cysalinSubMemo,
@cysalinCreateDTime,
@cysalinCreateUser,
@cysalinModifyDTime,
@cysalinModifyUser,
@cysalinPassFlag,
@cysalinPassDTime,
@cysalinPassUser,
@cysalinDecideFlag
--@cysalinInterestMoney
)
";
        }

        protected override String DeleteSQL(String pWHERE)
        {
            // Each key parameter left null drops its own filter, so with all three keys null this
            // statement removes every row in cysalinDecide.
            String strSQL = @"
DELETE A
    FROM cysalinDecide A
    WHERE 1 = 1
	AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)
AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinDecideNo = @cysalinDecideNo OR @cysalinDecideNo IS NULL)

";
            return strSQL.DeleteSqlExtension(pWHERE);
        }

        protected override String UpdateSQL(String pSET, String pWHERE)
        {
            // The WHERE clause reuses @cysalinApplyNo, @cysalinYear and @cysalinDecideNo, the same parameters
            // the SET list writes, so an update cannot move a row to new key values. With all keys
            // null, every row is overwritten.
            String strSQL = @"
UPDATE A
    SET cysalinYear = @cysalinYear,
cysalinApplyNo = @cysalinApplyNo,
cysalinDecideNo = @cysalinDecideNo,
cysalinDecideDate = @cysalinDecideDate,
--cysalinPayeeKind = @cysalinPayeeKind,
cysalinMarkUnitNo = @cysalinMarkUnitNo,
cysalinMarkUserNo = @cysalinMarkUserNo,
cysalinWorkUnitNo = @cysalinWorkUnitNo,
cysalinWorkUserNo = @cysalinWorkUserNo,
cysalinMoney = @cysalinMoney,
cysalinMemo = @cysalinMemo,
cysalinSubMemo = @cysalinSubMemo,
cysalinCreateDTime = @cysalinCreateDTime,
cysalinCreateUser = @cysalinCreateUser,
cysalinModifyDTime = @cysalinModifyDTime,
cysalinModifyUser = @cysalinModifyUser,
cysalinPassFlag = @cysalinPassFlag,
cysalinPassDTime = @cysalinPassDTime,
cysalinPassUser = @cysalinPassUser,
cysalinDecideFlag=@cysalinDecideFlag
--cysalinInterestMoney=@cysalinInterestMoney

    FROM cysalinDecide A
    WHERE 1 = 1
	AND (A.cysalinApplyNo = @cysalinApplyNo OR @cysalinApplyNo IS NULL)
AND (A.cysalinYear = @cysalinYear OR @cysalinYear IS NULL)
AND (A.cysalinDecideNo = @cysalinDecideNo OR @cysalinDecideNo IS NULL)

";
            return strSQL.UpdateSqlExtension(pSET, pWHERE);
        }

        #endregion Abstract
    }
    #endregion cysalinDecide

}
