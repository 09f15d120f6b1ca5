CREATE TABLE IF NOT EXISTS MOWSetting(Name TEXT PRIMARY KEY, Value);
CREATE TABLE IF NOT EXISTS AppConfiguration(Name TEXT PRIMARY KEY, Value);
CREATE TABLE IF NOT EXISTS State(StateID INTEGER PRIMARY KEY, Name, Code);
CREATE TABLE IF NOT EXISTS Customer(CustomerID INTEGER PRIMARY KEY, FirstName, LastName, Email, Password, CellNumber, Address, City, StateID, ZipCode, IsBlackListed INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS Company(CompanyID INTEGER PRIMARY KEY, Name, Email, Password, Phone, Address);
CREATE TABLE IF NOT EXISTS Compor(ComporID INTEGER PRIMARY KEY, CompanyID, FirstName, LastName, Email, Password, CellNumber);
CREATE TABLE IF NOT EXISTS AuthToken(Token TEXT PRIMARY KEY, UserType, UserID, ExpiryDate DATETIME);
CREATE TABLE IF NOT EXISTS OTP(CellNumber TEXT PRIMARY KEY, Code, ExpiryDate DATETIME);
CREATE TABLE IF NOT EXISTS FCMToken(CustomerID INTEGER PRIMARY KEY, Token, DeviceType);
CREATE TABLE IF NOT EXISTS PushNotification(PushNotificationID INTEGER PRIMARY KEY, CustomerID, Title, Message, IsRead INTEGER DEFAULT 0, CreatedDate DATETIME);
CREATE TABLE IF NOT EXISTS Operator(OperatorID INTEGER PRIMARY KEY, CustomerID, FirstName, LastName, Email, CellNumber, OperatorGuid);
CREATE TABLE IF NOT EXISTS Occupant(OccupantID INTEGER PRIMARY KEY, OperatorID, FirstName, LastName);
CREATE TABLE IF NOT EXISTS Location(LocationID INTEGER PRIMARY KEY, Name, LocationType, Address, City, StateID, DeliveryFee NUMERIC DEFAULT 0, OpenTime, CloseTime);
CREATE TABLE IF NOT EXISTS PickupLocation(PickupLocationID INTEGER PRIMARY KEY, LocationID, Name, Address);
CREATE TABLE IF NOT EXISTS DeviceType(DeviceTypeID INTEGER PRIMARY KEY, Name, Description, ImageUrl);
CREATE TABLE IF NOT EXISTS LocationDeviceType(LocationID, DeviceTypeID, ReturnTime, SameDayCutOffTime);
CREATE TABLE IF NOT EXISTS DevicePropertyOption(DevicePropertyOptionID INTEGER PRIMARY KEY, DevicePropertyID, Name);
CREATE TABLE IF NOT EXISTS Inventory(InventoryID INTEGER PRIMARY KEY, DeviceTypeID, LocationID, Style, InventoryNumber);
CREATE TABLE IF NOT EXISTS Accessory(AccessoryID INTEGER PRIMARY KEY, DeviceTypeID, Name, Price NUMERIC);
CREATE TABLE IF NOT EXISTS LocationAccessory(LocationID, AccessoryID);
CREATE TABLE IF NOT EXISTS BillingProfile(BillingProfileID INTEGER PRIMARY KEY, LocationID, DeviceTypeID, Days INTEGER, Price NUMERIC, ExtensionDayPrice NUMERIC, BonusDays INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS Promotion(PromotionID INTEGER PRIMARY KEY, LocationID, PromoCode, DiscountPercent NUMERIC, StartDate DATETIME, EndDate DATETIME);
CREATE TABLE IF NOT EXISTS PickupInstruction(LocationID, DeviceTypeID, PickupLocationID INTEGER DEFAULT 0, Instruction);
CREATE TABLE IF NOT EXISTS ReceiptTemplate(TemplateType, LocationID, DeviceTypeID, Content);
CREATE TABLE IF NOT EXISTS CardType(CardTypeID INTEGER PRIMARY KEY, Name);
CREATE TABLE IF NOT EXISTS PaymentMethod(PaymentMethodID INTEGER PRIMARY KEY, Name, ForCustomer INTEGER, ForCompany INTEGER);
CREATE TABLE IF NOT EXISTS AuthorizedPaymentProfile(AuthorizedPaymentProfileID INTEGER PRIMARY KEY, CustomerID, CustomerProfileID, PaymentProfileID, CardNumber, CardTypeID, ExpirationDate);
CREATE TABLE IF NOT EXISTS TrainingVideo(DeviceTypeID INTEGER PRIMARY KEY, Version INTEGER, VideoUrl, TrainingData);
CREATE TABLE IF NOT EXISTS OperatorAttestation(OperatorID, DeviceTypeID, LocationID, Version INTEGER, AttestedDate DATETIME);
CREATE TABLE IF NOT EXISTS EquipmentOrder(OrderID INTEGER PRIMARY KEY, CustomerID, CompanyID, ComporID, OperatorID, OccupantID, LocationID, PickupLocationID, DeviceTypeID,
  InventoryID, AuthorizedPaymentProfileID, PaymentMethodID, StartDate DATETIME, EndDate DATETIME, BonusDays INTEGER DEFAULT 0,
  RentalPrice NUMERIC, DeliveryFee NUMERIC, Discount NUMERIC, TotalAmount NUMERIC, PromoCode, Status, IsBounceBack INTEGER DEFAULT 0,
  ReturnImage, IsSMSSent INTEGER DEFAULT 0, CreatedDate DATETIME);
