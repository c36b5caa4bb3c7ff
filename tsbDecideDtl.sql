-- 核定明細檔
CREATE TABLE tsbDecideDtl (
    tsbYear INT NOT NULL,
    tsbApplyNo INT NOT NULL,
    tsbApplySeq INT NOT NULL,
    tsbDecideNo INT NOT NULL,
    tsbDecideSeq INT NOT NULL,
    tsbBgtKind NVARCHAR(50) NULL,
    tsbBgtYear INT NULL,
    tsbBgtMonth INT NULL,
    tsbPayeeKind NVARCHAR(50) NULL,
    tsbPayeeNo NVARCHAR(50) NULL,
    tsbPayeeName NVARCHAR(100) NULL,
    tsbOutlayYear INT NULL,
    tsbOutlayCode NVARCHAR(50) NULL,
    tsbBgtSourceCode NVARCHAR(50) NULL,
    tsbAccKind NVARCHAR(50) NULL,
    tsbBizCode NVARCHAR(50) NULL,
    tsbMoney DECIMAL(18, 2) NULL,
    tsbMoney1 DECIMAL(18, 2) NULL,
    tsbMoneyTotal DECIMAL(18, 2) NULL,
    tsbMemo NVARCHAR(500) NULL,
    tsbContractDTime DATETIME NULL,
    tsbPlanCode NVARCHAR(50) NULL,
    tsbBgtDepCode NVARCHAR(50) NULL,
    tsbHostName NVARCHAR(100) NULL,
    tsbCaseKind NVARCHAR(50) NULL,
    inspect NVARCHAR(50) NULL,
    tsbContractMoney DECIMAL(18, 2) NULL,
    acmNo1 NVARCHAR(50) NULL,
    tsbCreateDTime DATETIME NULL,
    PRIMARY KEY (tsbYear, tsbApplyNo, tsbApplySeq, tsbDecideNo, tsbDecideSeq)
);

-- 核定檔
CREATE TABLE tsbDecide (
    tsbYear INT NOT NULL,
    tsbApplyNo INT NOT NULL,
    tsbDecideNo INT NOT NULL,
    tsbMoney DECIMAL(18, 2) NULL,
    PRIMARY KEY (tsbYear, tsbApplyNo, tsbDecideNo)
);

-- actWay 流水號檔
CREATE TABLE actWay (
    acwYear INT NOT NULL PRIMARY KEY,
    acwNo INT NOT NULL
);
