-- 核撥檔: the 19 properties of prireFen.Domain.cysalinDecide, in types that SQL Server and SQLite both take.
CREATE TABLE cysalinDecide (
    cysalinYear INT NOT NULL,
    cysalinApplyNo INT NOT NULL,
    cysalinDecideNo INT NOT NULL,
    cysalinDecideDate DATETIME NULL,
    cysalinMarkUnitNo NVARCHAR(20) NULL,
    cysalinMarkUserNo NVARCHAR(20) NULL,
    cysalinWorkUnitNo NVARCHAR(20) NULL,
    cysalinWorkUserNo NVARCHAR(20) NULL,
    cysalinMoney DECIMAL(18,0) NULL,
    cysalinMemo NVARCHAR(500) NULL,
    cysalinSubMemo NVARCHAR(500) NULL,
    cysalinCreateDTime DATETIME NULL,
    cysalinCreateUser NVARCHAR(20) NULL,
    cysalinModifyDTime DATETIME NULL,
    cysalinModifyUser NVARCHAR(20) NULL,
    cysalinPassFlag NVARCHAR(1) NULL,
    cysalinPassDTime DATETIME NULL,
    cysalinPassUser NVARCHAR(20) NULL,
    cysalinDecideFlag NVARCHAR(1) NULL,
    PRIMARY KEY (cysalinYear, cysalinApplyNo, cysalinDecideNo)
);
