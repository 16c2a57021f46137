-- Z-Manager data file: the schema of the Jet database, in SQLite's form (Jet types: AutoNumber =
-- INTEGER PRIMARY KEY AUTOINCREMENT, Long = INT, Double = DOUBLE, Text and Memo = TEXT,
-- Yes/No = BIT, Date/Time = DATETIME). The data layer creates a new data file from it.
CREATE TABLE [UnitsIndex] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [UnitNumber] INT, [UnitName] TEXT, [UnitDescription] TEXT, [UnitPhoto] TEXT, [UnitCapacity] INT,
  [IsBabyAdapted] BIT DEFAULT 0, [IsChildrenAdapted] BIT DEFAULT 0, [IsHandicapedAccessible] BIT DEFAULT 0, [Active] BIT DEFAULT 0, [WeekdayPrice] DOUBLE, [WeekendPrice] DOUBLE);
CREATE TABLE [AccessoriesIndex] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [AccessoriesForUnit] ([UnitID] INT, [AccessoryID] INT);
CREATE TABLE [SaleItemsForUnit] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [UnitID] INT, [ItemID] INT, [Qtty] DOUBLE);
CREATE TABLE [SaleItems] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [ItemCode] INT, [ItemName] TEXT, [ItemType] INT, [Active] BIT DEFAULT 0);
CREATE TABLE [PricesForSaleItem] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [ItemID] INT, [FromDate] DATETIME, [ToDate] DATETIME, [Price] DOUBLE, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [PaymentTypes] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [CitiesIndex] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [CustomerType] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [CustomerStatus] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [DealersIndex] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [CustomerParameters] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [ReservationStatus] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Active] BIT DEFAULT 0);
CREATE TABLE [HostingLimitationDates] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [FromDate] DATETIME, [ToDate] DATETIME, [LimitationDescription] TEXT, [Active] BIT DEFAULT 0, [IsHoliday] BIT DEFAULT 0);
CREATE TABLE [BusinessDetails] ([BusinessName] TEXT, [BusinessNumber] TEXT, [Address] TEXT, [City] TEXT, [PhoneNumber] TEXT, [FaxNumber] TEXT, [CellNumber] TEXT, [LogoImage] TEXT,
  [PrintHeader] TEXT, [PrintFooter] TEXT, [EmailConfimContent] TEXT, [BusinessType] INT, [ItemIDForInvoiceCharge] INT, [EnglishIR] BIT DEFAULT 0, [EnglishR] BIT DEFAULT 0, [TaxRate] DOUBLE,
  [CheckTrans] INT, [MasavSender] INT, [MasavMosad] INT, [MasavDesc] TEXT, [HideHeader] BIT DEFAULT 0, [InvoiceAllocationThreashhold] DOUBLE, [GTG] INT);
CREATE TABLE [TaxAllocationsSettings] ([Access_Token] TEXT, [Refresh_Token] TEXT, [CreatedDate] DATETIME, [LastRefreshDate] DATETIME, [AuthorizationEndpoint] TEXT, [TokenEndpoint] TEXT,
  [ApprovalEndPoint] TEXT, [ClientId] TEXT, [ClientSecret] TEXT);
CREATE TABLE [SendSettings] ([SendMean] INT, [Username] TEXT, [Password] TEXT, [ServerAddress] TEXT, [FromAddress] TEXT);
CREATE TABLE [InfoSendLog] ([SendMean] INT, [SourceForm] INT, [Recipients] TEXT, [InfoContent] TEXT, [SendDate] DATETIME, [ConfirmationRecieved] BIT DEFAULT 0, [CustomerID] INT);
CREATE TABLE [Customers] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [PersonalNumber] INT, [LastName] TEXT, [FirstName] TEXT, [IDNumber] INT, [CustomerPicture] TEXT, [Gender] INT,
  [StreetName] TEXT, [StreetNumber] TEXT, [CityID] INT, [ZipCode] INT, [PhoneNumber] TEXT, [CellNumber] TEXT, [FaxNumber] TEXT, [OtherPhoneNumber] TEXT, [Email] TEXT,
  [BirthDate] DATETIME, [SpouseBirthDate] DATETIME, [AnniversaryDate] DATETIME, [AcceptsMailing] BIT DEFAULT 0, [AcceptsSMS] BIT DEFAULT 0, [ExtraInfo] TEXT, [Blocked] BIT DEFAULT 0,
  [BlockingReason] TEXT, [DateCreated] DATETIME, [DateUpdated] DATETIME, [Active] BIT DEFAULT 0, [IsCompany] BIT DEFAULT 0, [ContactName] TEXT, [MailingAddress] TEXT,
  [BusinessNumber] TEXT, [BusinessType] INT, [CustomerType] INT, [CustomerStatus] INT, [CustomerDealer] INT, [NoTax] BIT DEFAULT 0);
CREATE TABLE [CustomerAdditionalInfo] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [CustID] INT, [ParmDate] DATETIME, [ParmID] INT, [Description] TEXT);
CREATE TABLE [Reservations] ([ID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [ReservationStatusID] INT, [CustomerID] INT, [ArrivalDate] DATETIME,
  [DepartureDate] DATETIME, [AdultsAmount] INT, [ChildsAmount] INT, [BabiesAmount] INT, [OrderTotal] DOUBLE, [%Discount] DOUBLE, [SumDiscount] DOUBLE, [TotalForPayment] DOUBLE,
  [CancelationFee] DOUBLE, [ReservationCanceled] BIT DEFAULT 0, [CancelationDate] DATETIME, [ReservationReactivated] BIT DEFAULT 0, [ReactivationDate] DATETIME,
  [CreditCardNumberForCancelation] TEXT, [CreditCardCVVForCancelation] TEXT, [CreditCardValidityDateForCancelation] TEXT, [CreditCardHolderNameForCancelation] TEXT,
  [CreditCardHolderIDForCancelation] TEXT, [ExtraInfo] TEXT, [SumForNights] DOUBLE, [Active] BIT DEFAULT 0, [CancelationFeeCharged] BIT DEFAULT 0, [InvoiceID] INT);
CREATE TABLE [UnitsForReservation] ([UnitID] INT, [ReservationID] INT);
CREATE TABLE [ReservationExtras] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [ReservationID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE);
CREATE TABLE [ReservationPayments] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [ReservationID] INT, [PaymentID] INT, [Sum] DOUBLE, [PaymentNumber] TEXT, [ValidityDate] TEXT,
  [ConfirmationCode] TEXT, [BankNumber] TEXT, [BranchNumber] TEXT, [AccountNumber] TEXT);
CREATE TABLE [DocsNumeration] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocTable] TEXT, [DocDesc] TEXT, [DocCounter] INT);
CREATE TABLE [CustomerBillings] ([CustID] INT, [StartDate] DATETIME, [FreqType] INT, [FreqDays] INT, [DayOfTheMonth] INT, [PeriodType] INT, [PeriodEndDate] DATETIME,
  [PeriodCycles] INT, [ProduceInvoice] BIT DEFAULT 0, [InvoiceDesc] TEXT, [InvoiceAddDate] BIT DEFAULT 0, [PermSum] DOUBLE, [FirstSum] DOUBLE, [CurrencyType] INT, [CardNum] TEXT,
  [ValidityDate] TEXT, [HolderName] TEXT, [HolderID] TEXT, [BankCode] INT, [BankBranchNum] INT, [BankAccountNum] TEXT, [TempSum] DOUBLE, [LastUpdated] DATETIME);
CREATE TABLE [Masav_Header] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [BllingDate] DATETIME, [Decription] TEXT, [ExtraInfo] TEXT, [SourceFile] TEXT, [ToMosad] TEXT, [FromMosad] TEXT);
CREATE TABLE [Masav_Details] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [BillingID] INT, [RowNo] INT, [BankNum] TEXT, [BranchNum] TEXT, [AccountNum] TEXT, [TransSum] DOUBLE,
  [HolderID] TEXT, [CustomerID] INT, [CustomerName] TEXT, [BillPeriod] TEXT, [SaveDate] DATETIME);
CREATE TABLE [Invoice] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [Invoice_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [Invoice_Refund] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [Invoice_Refund_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [InvoicePerforma] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [InvoicePerforma_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [InvoicePerforma_Refund] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [InvoicePerforma_Refund_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [DeliveryNotes] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [DeliveryNotes_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [Quotations] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [Quotations_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [OrderRequest] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [OrderRequest_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [InvoiceReceipt] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [SumDiscount] DOUBLE, [PercentDiscount] DOUBLE, [TaxRate] DOUBLE, [SubTotal] DOUBLE,
  [DiscountTotal] DOUBLE, [NetTotal] DOUBLE, [TaxSum] DOUBLE, [DocTotal] DOUBLE, [RoundDoc] BIT DEFAULT 0, [RoundSum] DOUBLE, [UseTax] BIT DEFAULT 0, [PayNetTotal] DOUBLE, [PayDeduction] DOUBLE, [PayTotal] DOUBLE, [CancelationDate] DATETIME, [ExtraInfo] TEXT, [Tax_Allocation] TEXT);
CREATE TABLE [InvoiceReceipt_Items] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [SaleItemID] INT, [PriceRate] DOUBLE, [Qtty] DOUBLE, [FreeDesc] TEXT);
CREATE TABLE [InvoiceReceipt_Payments] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [PaymentID] INT, [Sum] DOUBLE, [PaymentNumber] TEXT, [ValidityDate] TEXT,
  [ConfirmationCode] TEXT, [BankNumber] TEXT, [BranchNumber] TEXT, [AccountNumber] TEXT);
CREATE TABLE [Receipt] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [PayNetTotal] DOUBLE, [PayDeduction] DOUBLE, [PayTotal] DOUBLE, [CancelationDate] DATETIME, [ExtraInfo] TEXT);
CREATE TABLE [Receipt_Payments] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [PaymentID] INT, [Sum] DOUBLE, [PaymentNumber] TEXT, [ValidityDate] TEXT,
  [ConfirmationCode] TEXT, [BankNumber] TEXT, [BranchNumber] TEXT, [AccountNumber] TEXT);
CREATE TABLE [Receipt_Refund] ([DocID] INT PRIMARY KEY, [DateCreated] DATETIME, [DateUpdated] DATETIME, [DocDate] DATETIME, [DocStatus] INT, [CustomerID] INT, [RecepientName] TEXT, [Address] TEXT,
  [City] TEXT, [ZipCode] TEXT, [PhoneNum] TEXT, [FaxNum] TEXT, [CellNum] TEXT, [OtherPhoneNum] TEXT, [PayNetTotal] DOUBLE, [PayDeduction] DOUBLE, [PayTotal] DOUBLE, [CancelationDate] DATETIME, [ExtraInfo] TEXT);
CREATE TABLE [Receipt_Refund_Payments] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [DocID] INT, [PaymentID] INT, [Sum] DOUBLE, [PaymentNumber] TEXT, [ValidityDate] TEXT,
  [ConfirmationCode] TEXT, [BankNumber] TEXT, [BranchNumber] TEXT, [AccountNumber] TEXT);
-- The rows the program seeds itself (InsertFirstBusinessData, InsertFirstSendSettingsData).
INSERT INTO [BusinessDetails] ([BusinessName]) VALUES ('');
INSERT INTO [SendSettings] ([SendMean]) VALUES (0);
INSERT INTO [SendSettings] ([SendMean]) VALUES (1);
INSERT INTO [SendSettings] ([SendMean]) VALUES (2);
