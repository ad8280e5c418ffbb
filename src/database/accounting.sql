-- accounting.sql: tables, views and procedures of one financial-year catalog
CREATE TABLE [dbo].[story] (
    [code] nvarchar(10) NOT NULL,
    [name] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [maliCode] nvarchar(20) NULL,
    [economicCode] nvarchar(20) NULL,
    [zipCode] nvarchar(20) NULL,
    [phone] nvarchar(20) NULL,
    [phoneOne] nvarchar(20) NULL,
    [mobile] nvarchar(20) NULL,
    [addriss] nvarchar(250) NULL,
    [state] nvarchar(50) NULL,
    [city] nvarchar(50) NULL,
    [webSite] nvarchar(100) NULL,
    [mangerFullname] nvarchar(100) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[storeImage] (
    [storeCode] nvarchar(10) NOT NULL,
    [image] varbinary(max) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[settings] (
    [showTheCheckSentToTheBank] int NOT NULL DEFAULT 0,
    [showPastDueChecksReceived] int NOT NULL DEFAULT 0,
    [displayOfOverdueStoreChecks] int NOT NULL DEFAULT 0,
    [superMarkitDefult] bit NOT NULL DEFAULT 0,
    [barcodeCount] int NOT NULL DEFAULT 0,
    [printerSettings] int NOT NULL DEFAULT 0,
    [possibilityOfNegativeSales] bit NOT NULL DEFAULT 0,
    [showPreviewPrint] bit NOT NULL DEFAULT 0,
    [changingThePreSaleTitleToSale] bit NOT NULL DEFAULT 0,
    [displayAccountSideRemainingInSaleFactor] bit NOT NULL DEFAULT 0,
    [displayInfoFactor] bit NOT NULL DEFAULT 0,
    [infoFactor] nvarchar(max) NOT NULL DEFAULT N'',
    [allowDuplicatesCommodityInSellingFactor] bit NOT NULL DEFAULT 0,
    [allowDuplicatesServiceInSellingFactor] bit NOT NULL DEFAULT 0,
    [analogClock] bit NOT NULL DEFAULT 0,
    [digitalClock] bit NOT NULL DEFAULT 0,
    [displayVerticalMenu] bit NOT NULL DEFAULT 0,
    [showHorizontalMenu] bit NOT NULL DEFAULT 0,
    [font] nvarchar(100) NOT NULL DEFAULT N'Tahoma',
    [menuColor] nvarchar(50) NOT NULL DEFAULT N'Azure',
    [subMenuColor] nvarchar(50) NOT NULL DEFAULT N'Azure',
    [horizontalMenuColor] nvarchar(50) NOT NULL DEFAULT N'Azure',
    [cascadingMenuColor] nvarchar(50) NOT NULL DEFAULT N'Azure',
    [cascadingTitleMenuColor] nvarchar(50) NOT NULL DEFAULT N'Lavender',
    [formsColor] nvarchar(50) NOT NULL DEFAULT N'Azure',
    [showCostOfCommadityInFactorSilling] bit NOT NULL DEFAULT 0,
    [showPriceInquriyInFactorSilling] bit NOT NULL DEFAULT 0,
    [showReceivedAfterCommoditySelling] bit NOT NULL DEFAULT 0,
    [showReceivedAfterServiceSelling] bit NOT NULL DEFAULT 0,
    [roundingValueAfterTwoDecimalPlaces] bit NOT NULL DEFAULT 0,
    [showCountsAsDecimal] bit NOT NULL DEFAULT 0,
    [possibilityOfDecimalAmountsForBuyingAndSelling] bit NOT NULL DEFAULT 0,
    [displayDiscountColumnInSaleFactor] bit NOT NULL DEFAULT 0,
    [displayInfoFactorInFishPrint] bit NOT NULL DEFAULT 0,
    [displayBuyPriceInCommodityMenu] bit NOT NULL DEFAULT 0,
    [displaySellingPriceInCommodityMenu] bit NOT NULL DEFAULT 0,
    [displayCommodityCodeMenu] bit NOT NULL DEFAULT 0,
    [displayCommodityNameMenu] bit NOT NULL DEFAULT 0,
    [displayCommoditySubCodeMenu] bit NOT NULL DEFAULT 0,
    [displayCommodityRemainingMenu] bit NOT NULL DEFAULT 0,
    [displayCommodityKindMenu] bit NOT NULL DEFAULT 0,
    [displayCommodityRemaining2Menu] bit NOT NULL DEFAULT 0,
    [displayCommodityKind2Menu] bit NOT NULL DEFAULT 0,
    [displayCommoditySpecificationsOneMenu] bit NOT NULL DEFAULT 0,
    [displayCommoditySpecificationsTwoMenu] bit NOT NULL DEFAULT 0,
    [BuyPriceInCommodityMenuWidth] smallint NOT NULL DEFAULT 100,
    [SellingPriceInCommodityWidth] smallint NOT NULL DEFAULT 100,
    [CommodityCodeMenuWidth] smallint NOT NULL DEFAULT 60,
    [CommodityNameMenuWidth] smallint NOT NULL DEFAULT 250,
    [CommoditySubCodeMenuWidth] smallint NOT NULL DEFAULT 100,
    [CommodityRemainingMenuWidth] smallint NOT NULL DEFAULT 80,
    [CommodityKindMenuWidth] smallint NOT NULL DEFAULT 80,
    [CommodityRemaining2MenuWidth] smallint NOT NULL DEFAULT 80,
    [CommodityKind2MenuWidth] smallint NOT NULL DEFAULT 80,
    [CommoditySpecificationsOneMenuWidth] smallint NOT NULL DEFAULT 100,
    [CommoditySpecificationsTwoMenuWidth] smallint NOT NULL DEFAULT 100,
    [displayCodeInAccountSideMenu] bit NOT NULL DEFAULT 0,
    [displayFullNameInAccountSideMenu] bit NOT NULL DEFAULT 0,
    [displayMaliCodeInAccountSideMenu] bit NOT NULL DEFAULT 0,
    [displayDelegateCodeInAccountSideMenu] bit NOT NULL DEFAULT 0,
    [displayDelegateFullNameInAccountSideMenu] bit NOT NULL DEFAULT 0,
    [displayPhoneInAccountSideMenu] bit NOT NULL DEFAULT 0,
    [displayMobileInAccountSideMenu] bit NOT NULL DEFAULT 0,
    [CodeInAccountSideMenuWidth] smallint NOT NULL DEFAULT 60,
    [FullNameInAccountSideMenuWidth] smallint NOT NULL DEFAULT 250,
    [MaliCodeInAccountSideMenuWidth] smallint NOT NULL DEFAULT 100,
    [DelegateCodeInAccountSideMenuWidth] smallint NOT NULL DEFAULT 80,
    [DelegateFullNameInAccountSideMenuWidth] smallint NOT NULL DEFAULT 80,
    [PhoneInAccountSideMenuWidth] smallint NOT NULL DEFAULT 80,
    [MobileInAccountSideMenuWidth] smallint NOT NULL DEFAULT 80,
    [allowLastSellingAmmountToCommodityPrice] bit NOT NULL DEFAULT 0,
    [allowEntryTaxAndTollAmmountInSellingForm] bit NOT NULL DEFAULT 0,
    [searchingStartLikedInCommodityMenu] bit NOT NULL DEFAULT 0,
    [searchingStartLikedInAllMenu] bit NOT NULL DEFAULT 0,
    [draftCommodityByHandle] bit NOT NULL DEFAULT 0,
    [allowSaleRecomendedPriceEdit] bit NOT NULL DEFAULT 0,
    [showLastestValueToCommodityMenu] bit NOT NULL DEFAULT 0,
    [displayHorizontalMenu] bit NOT NULL DEFAULT 0,
    [showSecondKindAndSecondCountInBuyFactorPrint] bit NOT NULL DEFAULT 0,
    [countOfRowsInCommodityMenu] smallint NOT NULL DEFAULT 50,
    [countOfRowInAccountSideMenu] smallint NOT NULL DEFAULT 50
)
GO
CREATE TABLE [dbo].[taxSettings] (
    [code] nvarchar(50) NULL,
    [privateCode] nvarchar(250) NULL,
    [stamp] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [address] nvarchar(250) NULL,
    [supportAddress] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[taxSharitSettings] (
    [taxCode] nvarchar(50) NULL,
    [client_id] nvarchar(250) NULL,
    [client_secret] nvarchar(250) NULL,
    [grant_type] nvarchar(50) NULL,
    [username] nvarchar(100) NULL,
    [password] nvarchar(250) NULL,
    [scope] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [address] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[users] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [username] nvarchar(50) NOT NULL,
    [password] nvarchar(50) NOT NULL,
    [fullName] nvarchar(100) NULL,
    [userTypeCode] nvarchar(10) NULL,
    [userType] nvarchar(50) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    CONSTRAINT PK_users PRIMARY KEY ([code])
)
GO
CREATE TABLE [dbo].[usersAccess] (
    [userCode] nvarchar(10) NOT NULL,
    [accessCode] nvarchar(4) NOT NULL,
    [status] bit NOT NULL
)
GO
CREATE TABLE [dbo].[idNumbers] (
    [tableName] nvarchar(100) NOT NULL,
    [lastId] int NULL,
    CONSTRAINT PK_idNumbers PRIMARY KEY ([tableName])
)
GO
CREATE TABLE [dbo].[accountSide] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NULL,
    [type] nvarchar(1) NULL,
    [fullName] nvarchar(150) NULL,
    [maliCode] nvarchar(20) NULL,
    [phone] nvarchar(20) NULL,
    [addriss] nvarchar(250) NULL,
    [mobile] nvarchar(20) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[cash] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [titleCash] nvarchar(100) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[declareBankAccount] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NULL,
    [bankCode] nvarchar(10) NULL,
    [accountNumber] nvarchar(30) NULL,
    [titleAccountBankNumber] nvarchar(100) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[cost] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NULL,
    [titleCost] nvarchar(100) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[fund] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NULL,
    [titleFund] nvarchar(100) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[codingAccounting] (
    [code] nvarchar(20) NOT NULL,
    [storeCode] nvarchar(10) NULL,
    [title] nvarchar(150) NOT NULL,
    [level] int NOT NULL,
    [parentCode] nvarchar(20) NULL,
    [accountSide] bit NOT NULL,
    [cash] bit NOT NULL,
    [bankAccount] bit NOT NULL,
    [costCenter] bit NOT NULL,
    [fund] bit NOT NULL,
    [profitAndLossLine] nvarchar(100) NULL,
    [financialStatementLine] nvarchar(100) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- The default chart: group (level 1) > general (2) > subsidiary (3). The operations post to the
-- subsidiary headings named in accountings/accountingDocument.cs.
INSERT INTO [dbo].[codingAccounting] ([code], [title], [level], [parentCode], [accountSide], [cash], [bankAccount], [costCenter], [fund]) VALUES
    ('1', N'دارایی ها', 1, '', 0, 0, 0, 0, 0),
    ('101', N'موجودی نقد و بانک', 2, '1', 0, 0, 0, 0, 0),
    ('10101', N'صندوق', 3, '101', 0, 1, 0, 0, 0),
    ('10102', N'بانک', 3, '101', 0, 0, 1, 0, 0),
    ('10103', N'تنخواه گردان', 3, '101', 0, 0, 0, 0, 1),
    ('102', N'حساب ها و اسناد دریافتنی', 2, '1', 0, 0, 0, 0, 0),
    ('10201', N'حساب های دریافتنی', 3, '102', 1, 0, 0, 0, 0),
    ('10202', N'اسناد دریافتنی', 3, '102', 0, 1, 0, 0, 0),
    ('10203', N'اسناد در جریان وصول', 3, '102', 0, 0, 1, 0, 0),
    ('10204', N'اسناد برگشتی', 3, '102', 1, 0, 0, 0, 0),
    ('10205', N'اسناد واخواستی', 3, '102', 1, 0, 0, 0, 0),
    ('10206', N'سایر حساب های دریافتنی', 3, '102', 1, 0, 0, 0, 0),
    ('103', N'موجودی کالا', 2, '1', 0, 0, 0, 0, 0),
    ('10301', N'موجودی کالا', 3, '103', 0, 0, 0, 0, 0),
    ('2', N'بدهی ها', 1, '', 0, 0, 0, 0, 0),
    ('201', N'حساب ها و اسناد پرداختنی', 2, '2', 0, 0, 0, 0, 0),
    ('20101', N'حساب های پرداختنی', 3, '201', 1, 0, 0, 0, 0),
    ('20102', N'اسناد پرداختنی', 3, '201', 0, 0, 1, 0, 0),
    ('20103', N'سایر حساب های پرداختنی', 3, '201', 1, 0, 0, 0, 0),
    ('202', N'مالیات و عوارض', 2, '2', 0, 0, 0, 0, 0),
    ('20201', N'مالیات و عوارض ارزش افزوده', 3, '202', 0, 0, 0, 0, 0),
    ('3', N'حقوق صاحبان سرمایه', 1, '', 0, 0, 0, 0, 0),
    ('301', N'سرمایه', 2, '3', 0, 0, 0, 0, 0),
    ('30101', N'تراز افتتاحیه', 3, '301', 0, 0, 0, 0, 0),
    ('30102', N'سود و زیان انباشته', 3, '301', 0, 0, 0, 0, 0),
    ('4', N'درآمدها', 1, '', 0, 0, 0, 0, 0),
    ('401', N'فروش', 2, '4', 0, 0, 0, 0, 0),
    ('40101', N'فروش کالا', 3, '401', 0, 0, 0, 0, 0),
    ('40102', N'برگشت از فروش', 3, '401', 0, 0, 0, 0, 0),
    ('40103', N'درآمد خدمات', 3, '401', 0, 0, 0, 0, 0),
    ('402', N'سایر درآمدها', 2, '4', 0, 0, 0, 0, 0),
    ('40201', N'سایر درآمدها', 3, '402', 0, 0, 0, 1, 0),
    ('5', N'هزینه ها', 1, '', 0, 0, 0, 0, 0),
    ('501', N'بهای تمام شده', 2, '5', 0, 0, 0, 0, 0),
    ('50101', N'بهای تمام شده کالای فروش رفته', 3, '501', 0, 0, 0, 0, 0),
    ('50102', N'خرید کالا', 3, '501', 0, 0, 0, 0, 0),
    ('502', N'هزینه ها', 2, '5', 0, 0, 0, 0, 0),
    ('50201', N'هزینه های عمومی', 3, '502', 0, 0, 0, 1, 0),
    ('50202', N'هزینه خدمات', 3, '502', 0, 0, 0, 0, 0),
    ('50203', N'ضایعات و کسری کالا', 3, '502', 0, 0, 0, 0, 0)
GO
-- One row per line of an accounting document; the lines of a document share documentCode and
-- carry its header: date, description, the trackingCode of the operation that posted it,
-- generateStatus ("0" entered by hand, "1" posted by an operation) and confirmStatus.
CREATE TABLE [dbo].[detailDocumentAccounting] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [documentCode] int NOT NULL,
    [history] nvarchar(10) NOT NULL,
    [documentInfo] nvarchar(250) NULL,
    [generateStatus] nvarchar(1) NOT NULL,
    [confirmStatus] bit NOT NULL,
    [trackingCode] nvarchar(50) NULL,
    [headingCode] nvarchar(20) NOT NULL,
    [detailCode] nvarchar(20) NULL,
    [floatStatus] nvarchar(1) NULL,
    [detailTitle] nvarchar(150) NULL,
    [debtor] bigint NOT NULL,
    [creditor] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[establishmentDocument] (
    [storeCode] nvarchar(10) NOT NULL,
    [sortTimeStream] nvarchar(50) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[repositoryClosed] (
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[documentsClosed] (
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[accountingRecentClosed] (
    [storeCode] nvarchar(10) NOT NULL,
    [documentCode] int NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceAccountsFund] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [detailCode] int NULL,
    [trackingCode] nvarchar(50) NULL,
    [history] nvarchar(10) NULL,
    [FundCode] nvarchar(10) NOT NULL,
    [FundName] nvarchar(100) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceAccountsCash] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [detailCode] int NULL,
    [trackingCode] nvarchar(50) NULL,
    [history] nvarchar(10) NULL,
    [CashCode] nvarchar(10) NOT NULL,
    [CashName] nvarchar(100) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[commodity] (
    [code] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [subcode] nvarchar(10) NULL,
    [name] nvarchar(150) NOT NULL,
    [SpecificationsOne] nvarchar(50) NULL,
    [SpecificationsTwo] nvarchar(50) NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [RatioKinds] float NULL,
    [alirtMinimumCount] float NULL,
    [alirtMaximumCount] float NULL,
    [priceOne] bigint NULL,
    [priceTwo] bigint NULL,
    [priceThree] bigint NULL,
    [updatePriceHistory] nvarchar(10) NULL,
    [newPriceOne] bigint NULL,
    [newPriceTwo] bigint NULL,
    [newPriceThree] bigint NULL,
    [discountOne] bigint NULL,
    [discountTwo] bigint NULL,
    [discountThree] bigint NULL,
    [taxRate] int NULL,
    [tollRate] int NULL,
    [taxStatusSale] bit NOT NULL,
    [tollStatusSale] bit NOT NULL,
    [taxStatusBuy] bit NOT NULL,
    [tollStatusBuy] bit NOT NULL,
    [barcodeOne] nvarchar(20) NULL,
    [barcodeTwo] nvarchar(20) NULL,
    [barcodeThree] nvarchar(20) NULL,
    [barcodeFour] nvarchar(20) NULL,
    [barcodeFive] nvarchar(20) NULL,
    [groupCode] nvarchar(10) NULL,
    [groupName] nvarchar(100) NULL,
    [salable] bit NOT NULL,
    [status] bit NOT NULL,
    [sstid] nvarchar(50) NULL,
    [sstt] nvarchar(250) NULL,
    [discountCode] nvarchar(10) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    CONSTRAINT PK_commodity PRIMARY KEY ([code])
)
GO
CREATE TABLE [dbo].[middleCommodityAndRepositoryAndCount] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [commodityCode] int NOT NULL,
    [repositoryCode] nvarchar(10) NOT NULL,
    [remaining] float NULL,
    [costOf] float NULL,
    [totalPrice] bigint NULL,
    CONSTRAINT PK_middleCommodityAndRepositoryAndCount PRIMARY KEY ([id])
)
GO
-- One row per stock movement (operations/commodityStock.cs): counts in (+) or out (-), the unit
-- value it moved at (fee), and its unit cost from cost pricing (costOF, 0 until priced).
CREATE TABLE [dbo].[costOfCommodity] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [repository] nvarchar(10) NOT NULL,
    [Commodity] int NOT NULL,
    [sortTimeStream] nvarchar(50) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [history] nvarchar(10) NOT NULL,
    [movementType] nvarchar(50) NULL,
    [counts] float NOT NULL,
    [fee] float NOT NULL,
    [costOF] float NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[detailProductionRecent] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [productionCode] nvarchar(20) NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [sortTimeStream] nvarchar(50) NOT NULL,
    [history] nvarchar(10) NULL,
    [times] nvarchar(20) NULL,
    [commodityProduct] int NULL,
    [repositoryProduct] nvarchar(10) NULL,
    [repositoryCode] nvarchar(10) NOT NULL,
    [repositoryName] nvarchar(100) NULL,
    [commadityCode] int NOT NULL,
    [commodityName] nvarchar(150) NULL,
    [counts] float NOT NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [counts2] float NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [RatioKinds] float NULL,
    [costOf] bigint NULL,
    [totalCostOf] float NULL,
    [info] nvarchar(max) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[detailProduction] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [productionCode] nvarchar(20) NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [sortTimeStream] nvarchar(50) NOT NULL,
    [history] nvarchar(10) NULL,
    [times] nvarchar(20) NULL,
    [commodityProduct] int NULL,
    [repositoryProduct] nvarchar(10) NULL,
    [repositoryCode] nvarchar(10) NOT NULL,
    [repositoryName] nvarchar(100) NULL,
    [commadityCode] int NOT NULL,
    [commodityName] nvarchar(150) NULL,
    [counts] float NOT NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [counts2] float NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [RatioKinds] float NULL,
    [costOf] bigint NULL,
    [totalCostOf] float NULL,
    [info] nvarchar(max) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE VIEW vDetailProductionRecent AS SELECT [id], [commadityCode], [commodityName], [counts], [kind], [counts2], [kind2], [costOf], [totalCostOf], N'' AS [remainingStatus], N'' AS [costOfStatus], [info], [storeCode], [userEntry], [historyEntry], [productionCode], [history], [times], [repositoryName], [repositoryCode], [trackingCode], [sortTimeStream], [kindCode], [kindCode2], [commodityProduct], [RatioKinds], [repositoryProduct] FROM [dbo].[detailProductionRecent]
GO
CREATE TABLE [dbo].[detileBuyFactor] (
    [code] int IDENTITY(1,1) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] nvarchar(20) NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [times] nvarchar(20) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [repository] nvarchar(100) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [counts2] float NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [fee] bigint NULL,
    [total] bigint NOT NULL,
    [percents] nvarchar(250) NULL,
    [discount] bigint NOT NULL,
    [carrierPrice] bigint NOT NULL,
    [taxPrice] bigint NOT NULL,
    [tollPrice] bigint NOT NULL,
    [costOF] bigint NULL,
    [recommendedPrice] bigint NULL,
    [totalPrice] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [accountSide] int NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    [sortTimeStream] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[detileBuyFactorReturned] (
    [code] int IDENTITY(1,1) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] nvarchar(20) NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [times] nvarchar(20) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [repository] nvarchar(100) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [counts2] float NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [fee] bigint NULL,
    [total] bigint NOT NULL,
    [percents] nvarchar(250) NULL,
    [discount] bigint NOT NULL,
    [carrierPrice] bigint NOT NULL,
    [taxPrice] bigint NOT NULL,
    [tollPrice] bigint NOT NULL,
    [costOF] bigint NULL,
    [recommendedPrice] bigint NULL,
    [totalPrice] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [accountSide] int NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    [sortTimeStream] nvarchar(50) NULL,
    [beforBuyFactorCode] nvarchar(20) NULL
)
GO
CREATE TABLE [dbo].[Installment] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NULL,
    [amount] bigint NOT NULL,
    [status] bit NOT NULL,
    [accountSide] int NULL,
    [history] nvarchar(10) NULL,
    [counts] int NULL,
    [trackingCode] nvarchar(50) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[detailInstallment] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NULL,
    [installmentCode] int NOT NULL,
    [trackingCode] nvarchar(50) NULL,
    [eachPay] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[receivedCheckFromAccountSide] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [statusCode] nvarchar(2) NOT NULL,
    [bankName] nvarchar(100) NULL,
    [dueDate] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[receivedCheckFromAccountSideRecent] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [statusCode] nvarchar(2) NOT NULL,
    [bankName] nvarchar(100) NULL,
    [dueDate] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[bankTransferReceiptFromAccountSide] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[bankTransferReceiptFromAccountSideRecent] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[peymentCheckFromAccountSide] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [statusCode] nvarchar(2) NOT NULL,
    [bankName] nvarchar(100) NULL,
    [dueDate] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[peymentCheckFromAccountSideRecent] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [statusCode] nvarchar(2) NOT NULL,
    [bankName] nvarchar(100) NULL,
    [dueDate] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[peymentBankTransferReceiptFromAccountSide] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[peymentBankTransferReceiptFromAccountSideRecent] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [accountSide] int NULL,
    [amount] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [detailCode] nvarchar(20) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[checkStatusDetailsRecevid] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [generateStatus] nvarchar(1) NULL,
    [history] nvarchar(10) NULL,
    [actionType] nvarchar(2) NOT NULL,
    [actionTitle] nvarchar(100) NOT NULL,
    [headingCode] nvarchar(20) NULL,
    [detailCode] nvarchar(20) NULL,
    [floatStatus] nvarchar(1) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(max) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE VIEW vCheckStatusDetailsRecevid AS SELECT [id], [documentCode], [trackingCode], [checkCode], [history], [actionType], [actionTitle], [info], [userEntry], [storeCode], [generateStatus] FROM [dbo].[checkStatusDetailsRecevid]
GO
CREATE PROCEDURE checkStatusRemoved @trackingCode nvarchar(50), @checkCode nvarchar(50), @PreviousStatusCode nvarchar(2) AS
BEGIN
    DELETE FROM [dbo].[detailDocumentAccounting] WHERE [trackingCode] = @trackingCode;
    DELETE FROM [dbo].[checkStatusDetailsRecevid] WHERE [trackingCode] = @trackingCode AND [checkCode] = @checkCode;
    UPDATE [dbo].[receivedCheckFromAccountSide] SET [statusCode] = @PreviousStatusCode WHERE [checkCode] = @checkCode;
END
GO
CREATE TABLE [dbo].[commodityUnit] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [title] nvarchar(50) NOT NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[commodityGroup] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [title] nvarchar(100) NOT NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[repository] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [title] nvarchar(100) NOT NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[services] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [name] nvarchar(150) NOT NULL,
    [price] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[priceInquiry] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [commodityCode] int NOT NULL,
    [commodityName] nvarchar(150) NULL,
    [accountSide] int NULL,
    [accountSideName] nvarchar(150) NULL,
    [price] bigint NOT NULL,
    [history] nvarchar(10) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[bank] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [titleBank] nvarchar(100) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[declarePOS] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [titlePOS] nvarchar(100) NULL,
    [bankAccountCode] nvarchar(10) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[declareCheck] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [bankAccountCode] nvarchar(10) NULL,
    [fromSerial] bigint NOT NULL,
    [toSerial] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[customersGroup] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [title] nvarchar(100) NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[discount] (
    [code] nvarchar(10) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [title] nvarchar(100) NULL,
    [groupCustomerCode] nvarchar(10) NULL,
    [discountPercent] float NOT NULL,
    [info] nvarchar(250) NULL,
    [status] bit NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Budget: an amount allocated to a heading for a period; a supplement adds to it or
-- extends its period, and keeps what it changed.
CREATE TABLE [dbo].[budgetAllocation] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [headingCode] nvarchar(20) NOT NULL,
    [fromHistory] nvarchar(10) NOT NULL,
    [toHistory] nvarchar(10) NOT NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[budgetSupplement] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [allocationId] int NOT NULL,
    [amount] bigint NOT NULL,
    [oldToHistory] nvarchar(10) NOT NULL,
    [toHistory] nvarchar(10) NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Treasury. A receipt or a payment is one header row here, its cheques and bank
-- transfers in the tables above under the same trackingCode, and one document. The status steps
-- of paid cheques are kept as those of received cheques are.
CREATE TABLE [dbo].[receivedFromAccountSide] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [accountSide] int NULL,
    [history] nvarchar(10) NULL,
    [cashCode] nvarchar(10) NULL,
    [cashAmount] bigint NOT NULL,
    [posCode] nvarchar(10) NULL,
    [posAmount] bigint NOT NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[peymentFromAccountSide] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [accountSide] int NULL,
    [history] nvarchar(10) NULL,
    [cashCode] nvarchar(10) NULL,
    [cashAmount] bigint NOT NULL,
    [posCode] nvarchar(10) NULL,
    [posAmount] bigint NOT NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Money moved from one cash box, bank account or fund (floatStatus 3, 1, 5) to another.
CREATE TABLE [dbo].[financialTransfer] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [history] nvarchar(10) NULL,
    [fromFloat] nvarchar(1) NOT NULL,
    [fromCode] nvarchar(20) NOT NULL,
    [fromTitle] nvarchar(150) NULL,
    [toFloat] nvarchar(1) NOT NULL,
    [toCode] nvarchar(20) NOT NULL,
    [toTitle] nvarchar(150) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[checkStatusDetailsPeyment] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [generateStatus] nvarchar(1) NULL,
    [history] nvarchar(10) NULL,
    [actionType] nvarchar(2) NOT NULL,
    [actionTitle] nvarchar(100) NOT NULL,
    [headingCode] nvarchar(20) NULL,
    [detailCode] nvarchar(20) NULL,
    [floatStatus] nvarchar(1) NULL,
    [detailTitle] nvarchar(150) NULL,
    [info] nvarchar(max) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE VIEW vCheckStatusDetailsPeyment AS SELECT [id], [documentCode], [trackingCode], [checkCode], [history], [actionType], [actionTitle], [info], [userEntry], [storeCode], [generateStatus] FROM [dbo].[checkStatusDetailsPeyment]
GO
CREATE PROCEDURE checkStatusRemovedPeyment @trackingCode nvarchar(50), @checkCode nvarchar(50), @PreviousStatusCode nvarchar(2) AS
BEGIN
    DELETE FROM [dbo].[detailDocumentAccounting] WHERE [trackingCode] = @trackingCode;
    DELETE FROM [dbo].[checkStatusDetailsPeyment] WHERE [trackingCode] = @trackingCode AND [checkCode] = @checkCode;
    UPDATE [dbo].[peymentCheckFromAccountSide] SET [statusCode] = @PreviousStatusCode WHERE [checkCode] = @checkCode;
END
GO
-- Accounting screens: the line of the profit and loss statement and of the statement of financial
-- position that the default chart's headings are allocated to (reports/statementReport.cs).
UPDATE [dbo].[codingAccounting] SET [financialStatementLine] = N'دارایی های جاری' WHERE [code] IN ('101', '102', '103')
GO
UPDATE [dbo].[codingAccounting] SET [financialStatementLine] = N'بدهی های جاری' WHERE [code] IN ('201', '202')
GO
UPDATE [dbo].[codingAccounting] SET [financialStatementLine] = N'حقوق صاحبان سرمایه' WHERE [code] = '301'
GO
UPDATE [dbo].[codingAccounting] SET [profitAndLossLine] = N'فروش و درآمد عملیاتی' WHERE [code] = '401'
GO
UPDATE [dbo].[codingAccounting] SET [profitAndLossLine] = N'بهای تمام شده' WHERE [code] = '501'
GO
UPDATE [dbo].[codingAccounting] SET [profitAndLossLine] = N'هزینه های عملیاتی' WHERE [code] = '502'
GO
UPDATE [dbo].[codingAccounting] SET [profitAndLossLine] = N'سایر درآمدها و هزینه ها' WHERE [code] = '402'
GO
-- Establishment: the opening balances of bank accounts, parties, cheques on hand and
-- issued, and other receivables and payables, shaped as RegisteringBeginningBalanceAccountsFund.
-- Opening cheques become rows of receivedCheckFromAccountSide / peymentCheckFromAccountSide when
-- the opening document is issued; opening stock is kept as costOfCommodity movements.
CREATE TABLE [dbo].[RegisteringBeginningBalanceAccountsBankAccount] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [BankAccountCode] nvarchar(20) NOT NULL,
    [BankAccountName] nvarchar(150) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceAccountsReceivable] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [AccountSideCode] nvarchar(20) NOT NULL,
    [AccountSideName] nvarchar(150) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceAccountsPeyable] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [AccountSideCode] nvarchar(20) NOT NULL,
    [AccountSideName] nvarchar(150) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceDocumentsReceivable] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [CashCode] nvarchar(20) NOT NULL,
    [CashName] nvarchar(150) NULL,
    [accountSide] int NULL,
    [accountSideName] nvarchar(150) NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [bankName] nvarchar(100) NULL,
    [dueDate] nvarchar(10) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceDocumentsPeyable] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [BankAccountCode] nvarchar(20) NOT NULL,
    [BankAccountName] nvarchar(150) NULL,
    [accountSide] int NULL,
    [accountSideName] nvarchar(150) NULL,
    [checkCode] nvarchar(50) NOT NULL,
    [bankName] nvarchar(100) NULL,
    [dueDate] nvarchar(10) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceOtherDocumentsReceivable] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [AccountCode] nvarchar(20) NOT NULL,
    [AccountName] nvarchar(150) NULL,
    [headingCode] nvarchar(20) NOT NULL,
    [headingTitle] nvarchar(150) NULL,
    [floatStatus] nvarchar(1) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[RegisteringBeginningBalanceOtherDocumentsPayable] (
    [id] int NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [AccountCode] nvarchar(20) NOT NULL,
    [AccountName] nvarchar(150) NULL,
    [headingCode] nvarchar(20) NOT NULL,
    [headingTitle] nvarchar(150) NULL,
    [floatStatus] nvarchar(1) NULL,
    [documentType] nvarchar(20) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Goods invoices (operations/factorForm.cs). One row per invoice in factors: its type ('buy',
-- 'sale', 'buyReturned', 'saleReturned', 'preInvoice'), number, party, warehouse, total and
-- status ('0' kept unfinished, '1' saved, '2' a pro-forma made a sale); beforFactorCode is the
-- trackingCode of the invoice a return is of, or of the pro-forma a sale was made from. Its lines
-- are in the table of its type, all made like detileBuyFactor: detileBuyFactor,
-- detileBuyFactorReturned, detileSaleFactor, detileSaleFactorReturned, detilePreInvoice.
CREATE TABLE [dbo].[factors] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [type] nvarchar(20) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] int NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [accountSide] int NULL,
    [accountSideName] nvarchar(150) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [totalPrice] bigint NOT NULL,
    [status] nvarchar(1) NOT NULL,
    [beforFactorCode] nvarchar(50) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[detileSaleFactor] (
    [code] int IDENTITY(1,1) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] nvarchar(20) NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [times] nvarchar(20) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [repository] nvarchar(100) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [counts2] float NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [fee] bigint NULL,
    [total] bigint NOT NULL,
    [percents] nvarchar(250) NULL,
    [discount] bigint NOT NULL,
    [carrierPrice] bigint NOT NULL,
    [taxPrice] bigint NOT NULL,
    [tollPrice] bigint NOT NULL,
    [costOF] bigint NULL,
    [recommendedPrice] bigint NULL,
    [totalPrice] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [accountSide] int NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    [sortTimeStream] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[detileSaleFactorReturned] (
    [code] int IDENTITY(1,1) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] nvarchar(20) NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [times] nvarchar(20) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [repository] nvarchar(100) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [counts2] float NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [fee] bigint NULL,
    [total] bigint NOT NULL,
    [percents] nvarchar(250) NULL,
    [discount] bigint NOT NULL,
    [carrierPrice] bigint NOT NULL,
    [taxPrice] bigint NOT NULL,
    [tollPrice] bigint NOT NULL,
    [costOF] bigint NULL,
    [recommendedPrice] bigint NULL,
    [totalPrice] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [accountSide] int NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    [sortTimeStream] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[detilePreInvoice] (
    [code] int IDENTITY(1,1) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] nvarchar(20) NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [times] nvarchar(20) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [repository] nvarchar(100) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [counts2] float NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [fee] bigint NULL,
    [total] bigint NOT NULL,
    [percents] nvarchar(250) NULL,
    [discount] bigint NOT NULL,
    [carrierPrice] bigint NOT NULL,
    [taxPrice] bigint NOT NULL,
    [tollPrice] bigint NOT NULL,
    [costOF] bigint NULL,
    [recommendedPrice] bigint NULL,
    [totalPrice] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [accountSide] int NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    [sortTimeStream] nvarchar(50) NULL
)
GO
-- Taxpayer system: one row per invoice packet the system accepted; type 1 an invoice,
-- 2 a corrective and 3 a cancelling one, reference the number of the submission it corrects or
-- cancels; status as the system last gave it.
CREATE TABLE [dbo].[taxpayerSubmission] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] int NOT NULL,
    [history] nvarchar(10) NOT NULL,
    [accountSideName] nvarchar(150) NULL,
    [type] int NOT NULL,
    [reference] nvarchar(50) NULL,
    [referenceNumber] nvarchar(50) NOT NULL,
    [status] nvarchar(50) NULL,
    [payable] bigint NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Other operations. Services invoices (factors.type 'serviceBuy', 'serviceSale'; a
-- service's code in commodityCode) and consignment invoices ('trustSend' goods sent, 'trustGet'
-- goods received; the party holds or owns the goods) are rows of factors, their lines made like
-- detileBuyFactor.
CREATE TABLE [dbo].[detileServiceFactor] (
    [code] int IDENTITY(1,1) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] nvarchar(20) NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [times] nvarchar(20) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [repository] nvarchar(100) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [counts2] float NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [fee] bigint NULL,
    [total] bigint NOT NULL,
    [percents] nvarchar(250) NULL,
    [discount] bigint NOT NULL,
    [carrierPrice] bigint NOT NULL,
    [taxPrice] bigint NOT NULL,
    [tollPrice] bigint NOT NULL,
    [costOF] bigint NULL,
    [recommendedPrice] bigint NULL,
    [totalPrice] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [accountSide] int NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    [sortTimeStream] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[detileTrustFactor] (
    [code] int IDENTITY(1,1) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorCode] nvarchar(20) NOT NULL,
    [numberFactor] nvarchar(50) NULL,
    [history] nvarchar(10) NOT NULL,
    [times] nvarchar(20) NULL,
    [repositoryCode] nvarchar(10) NULL,
    [repository] nvarchar(100) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [counts2] float NULL,
    [kindCode] nvarchar(10) NULL,
    [kind] nvarchar(50) NULL,
    [kindCode2] nvarchar(10) NULL,
    [kind2] nvarchar(50) NULL,
    [fee] bigint NULL,
    [total] bigint NOT NULL,
    [percents] nvarchar(250) NULL,
    [discount] bigint NOT NULL,
    [carrierPrice] bigint NOT NULL,
    [taxPrice] bigint NOT NULL,
    [tollPrice] bigint NOT NULL,
    [costOF] bigint NULL,
    [recommendedPrice] bigint NULL,
    [totalPrice] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [accountSide] int NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL,
    [sortTimeStream] nvarchar(50) NULL
)
GO
-- Stock notes (operations/stockNote.cs), one row per line: a transfer ('transfer') from
-- repositoryCode to toRepositoryCode, scrapped goods ('discarded') and a stock count ('handling':
-- counts counted against remaining, the book stock as of sortTimeStream; status '1' once
-- confirmed). fee is the unit cost the goods moved at.
CREATE TABLE [dbo].[stockNotes] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [type] nvarchar(20) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [noteCode] int NOT NULL,
    [history] nvarchar(10) NOT NULL,
    [sortTimeStream] nvarchar(50) NULL,
    [repositoryCode] nvarchar(10) NOT NULL,
    [toRepositoryCode] nvarchar(10) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NULL,
    [counts] float NOT NULL,
    [remaining] float NULL,
    [fee] float NULL,
    [status] nvarchar(1) NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Expenses ('cost') and income ('income') against a cost centre (costCode), paid from or into a
-- cash box, bank account or fund (floatStatus 3, 1, 5: payCode).
CREATE TABLE [dbo].[costs] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [type] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NULL,
    [history] nvarchar(10) NOT NULL,
    [costCode] nvarchar(20) NOT NULL,
    [costTitle] nvarchar(150) NULL,
    [floatStatus] nvarchar(1) NOT NULL,
    [payCode] nvarchar(20) NOT NULL,
    [payTitle] nvarchar(150) NULL,
    [amount] bigint NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Cost pricing (accountings/GetOfCostOfCommodity_message.cs): the costOF each run changed in
-- costOfCommodity (costOfId) and its value before, so that the run can be undone.
CREATE TABLE [dbo].[costOfRuns] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [runCode] int NOT NULL,
    [costOfId] int NOT NULL,
    [costOF] float NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Cost-of-goods-sold documents: the priced cost of the sales less sales returns dated fromHistory
-- to toHistory, posted after pricing run runCode.
CREATE TABLE [dbo].[costOfDocument] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [documentCode] int NOT NULL,
    [runCode] int NOT NULL,
    [fromHistory] nvarchar(10) NOT NULL,
    [toHistory] nvarchar(10) NOT NULL,
    [amount] bigint NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Warehouse notes (repository/repositoryNote.cs): one row per line; the lines of a receipt
-- ('receipt', goods in) or an issue note ('draft', goods out) share its trackingCode, under which
-- it moves stock. status '0' waits in the cartable, '1' is carried out; factorTrackingCode is the
-- invoice it follows ('' when written by hand); fee and totalPrice are the unit value and value.
CREATE TABLE [dbo].[repositoryNote] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [type] nvarchar(10) NOT NULL,
    [noteCode] int NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [factorTrackingCode] nvarchar(50) NOT NULL,
    [repositoryCode] nvarchar(10) NOT NULL,
    [history] nvarchar(10) NOT NULL,
    [info] nvarchar(250) NULL,
    [status] nvarchar(1) NOT NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NOT NULL,
    [counts] float NOT NULL,
    [fee] float NOT NULL,
    [totalPrice] bigint NOT NULL,
    [sortTimeStream] nvarchar(50) NOT NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
-- Production (production/). productionFormula: one row per input of a formula, the counts that
-- one unit of its product takes. production: one row per production, its product and counts;
-- its inputs wait in detailProductionRecent while unfinished (status '0') and are in
-- detailProduction once done ('1') or priced ('2'; pricedTotalCostOf is then the product's value
-- from the inputs' priced cost, totalCostOf its value when made). type 'formula' or 'commodity'.
CREATE TABLE [dbo].[productionFormula] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [formulaCode] int NOT NULL,
    [title] nvarchar(150) NOT NULL,
    [commodityProduct] int NOT NULL,
    [productName] nvarchar(150) NULL,
    [commodityCode] int NOT NULL,
    [commodity] nvarchar(150) NULL,
    [counts] float NOT NULL,
    [kind] nvarchar(50) NULL,
    [kind2] nvarchar(50) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
CREATE TABLE [dbo].[production] (
    [id] int IDENTITY(1,1) NOT NULL,
    [storeCode] nvarchar(10) NOT NULL,
    [trackingCode] nvarchar(50) NOT NULL,
    [productionCode] int NOT NULL,
    [type] nvarchar(10) NOT NULL,
    [formulaCode] int NOT NULL,
    [history] nvarchar(10) NOT NULL,
    [commodityProduct] int NOT NULL,
    [productName] nvarchar(150) NULL,
    [repositoryProduct] nvarchar(10) NOT NULL,
    [repositoryCode] nvarchar(10) NOT NULL,
    [counts] float NOT NULL,
    [totalCostOf] float NOT NULL,
    [pricedTotalCostOf] float NOT NULL,
    [status] nvarchar(1) NOT NULL,
    [info] nvarchar(250) NULL,
    [userEntry] nvarchar(10) NULL,
    [historyEntry] nvarchar(10) NULL
)
GO
