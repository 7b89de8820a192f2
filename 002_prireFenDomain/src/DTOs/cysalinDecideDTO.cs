using System;

namespace prireFen.Domain.DTOs
{
    /// <summary> 核撥檔
    /// Table:cysalinDecide </summary>
    [Serializable]
    public class cysalinDecideDTO
    {
        /// <summary>核撥年度(計畫年度)</summary>
        public int cysalinYear { get; set; }

        /// <summary>申請序號</summary>
        public int cysalinApplyNo { get; set; }

        /// <summary>核撥序號</summary>
        public int cysalinDecideNo { get; set; }

        /// <summary>核定日期</summary>
        public DateTime? cysalinDecideDate { get; set; }

        /// <summary>主管機關代碼</summary>
        public string cysalinMarkUnitNo { get; set; }

        /// <summary>主管單位承辦人</summary>
        public string cysalinMarkUserNo { get; set; }

        /// <summary>執行機關代碼</summary>
        public string cysalinWorkUnitNo { get; set; }

        /// <summary>執行單位承辦人</summary>
        public string cysalinWorkUserNo { get; set; }

        /// <summary>核定補助款</summary>
        public decimal? cysalinMoney { get; set; }

        /// <summary>核定備註</summary>
        public string cysalinMemo { get; set; }

        /// <summary>核定附言</summary>
        public string cysalinSubMemo { get; set; }

        /// <summary>建檔日期</summary>
        public DateTime? cysalinCreateDTime { get; set; }

        /// <summary>建檔人員</summary>
        public string cysalinCreateUser { get; set; }

        /// <summary>修改日期</summary>
        public DateTime? cysalinModifyDTime { get; set; }

        /// <summary>修改人員</summary>
        public string cysalinModifyUser { get; set; }

        /// <summary>初審審核註記:1:退件2:通過3:不通過4:已審核/執行單位</summary>
        public string cysalinPassFlag { get; set; }

        /// <summary>初審日期</summary>
        public DateTime? cysalinPassDTime { get; set; }

        /// <summary>初審人員</summary>
        public string cysalinPassUser { get; set; }

        /// <summary>核定註記（Y/N）</summary>
        public string cysalinDecideFlag { get; set; }

    }
}
