-- Seed data of the PixelPoint bridge stand-in: the PixelPoint POS database tables that the connector (PosPixelPointCore) reads
-- through /api/RequestToDb and that the stand-in prices transactions from. Run once into an in-memory database
-- attached as "dba". Prices and amounts in currency units, tax rates in percent.
CREATE TABLE dba.Sysinfo (Company TEXT, StoreNum TEXT, TaxDes1 TEXT, TaxDes2 TEXT, TaxDes3 TEXT, TaxDes4 TEXT, TaxDes5 TEXT,
  TaxRate1 REAL, TaxRate2 REAL, TaxRate3 REAL, TaxRate4 REAL, TaxRate5 REAL, TaxData1 REAL, TaxData2 REAL, TaxData3 REAL, TaxData4 REAL, TaxData5 REAL);
INSERT INTO dba.Sysinfo VALUES ('Pixel Burgers', '5', 'State Tax', 'City Tax', NULL, NULL, NULL, 6.0, 2.0, NULL, NULL, NULL, 0, 0, NULL, NULL, NULL);

CREATE TABLE dba.ReportCat (ReportNo INTEGER PRIMARY KEY, Descript TEXT, IsActive INTEGER);
INSERT INTO dba.ReportCat VALUES (1, 'Burgers', 1), (2, 'Sides', 1), (3, 'Drinks', 1), (4, 'Toppings', 1), (5, 'Meals', 1);

-- CountDown: items left (NULL = not counted; 0 or less = sold out). StatNum: kitchen station.
CREATE TABLE dba.Product (ProdNum INTEGER PRIMARY KEY, Descript TEXT, PrintDes TEXT, PrintDes2 TEXT, Price REAL, ReportNo INTEGER, StatNum INTEGER,
  ApplyTax1 INTEGER, ApplyTax2 INTEGER, ApplyTax3 INTEGER, ApplyTax4 INTEGER, ApplyTax5 INTEGER, CountDown INTEGER, IsActive INTEGER);
INSERT INTO dba.Product VALUES
  (101, 'Burger', 'BURGER', 'Burger', 8.50, 1, 1, 1, 1, 0, 0, 0, NULL, 1),
  (102, 'Fries', 'FRIES', 'Fries', 3.25, 2, 2, 1, 1, 0, 0, 0, 12, 1),
  (103, 'Soda', 'SODA', 'Soda', 1.99, 3, 3, 1, 0, 0, 0, 0, 0, 1),
  (104, 'Garden Salad', 'SALAD', 'Salad', 6.00, 2, 2, 1, 1, 0, 0, 0, NULL, 0),
  (201, 'Cheese', 'CHEESE', 'Cheese', 0.75, 4, 1, 1, 1, 0, 0, 0, NULL, 1),
  (202, 'Bacon', 'BACON', 'Bacon', 1.25, 4, 1, 1, 1, 0, 0, 0, -2, 1),
  (203, 'No Onion', 'NO ONION', 'No Onion', 0, 4, 1, 0, 0, 0, 0, 0, NULL, 1),
  (900, 'Burger Meal', 'BURGER MEAL', 'Meal', 11.49, 5, 1, 1, 1, 0, 0, 0, NULL, 1);

CREATE TABLE dba.ProductCombo (ProductComboId INTEGER PRIMARY KEY, ProdLinkNum INTEGER, ProdNum INTEGER, OptionIndex INTEGER, PriceMode INTEGER, FixedPrice REAL, IsActive INTEGER);
INSERT INTO dba.ProductCombo VALUES (1, 900, 101, 1, 0, NULL, 1), (2, 900, 102, 0, 0, NULL, 1), (3, 900, 103, 0, 0, NULL, 1);

CREATE TABLE dba.Questions (OptionIndex INTEGER PRIMARY KEY, Question TEXT, Descript TEXT, IsActive INTEGER);
INSERT INTO dba.Questions VALUES (1, 'Add toppings?', 'Toppings', 1), (2, 'Onions?', 'Onions', 1);

CREATE TABLE dba.ForcedChoices (UniqueId INTEGER PRIMARY KEY, OptionIndex INTEGER, Choice INTEGER, PriceMode INTEGER, FixedPrice REAL, IsActive INTEGER);
INSERT INTO dba.ForcedChoices VALUES (1, 1, 201, 0, NULL, 1), (2, 1, 202, 0, NULL, 1), (3, 2, 203, 0, NULL, 1);

-- Promos are the coupons an order's discount lines name (CouponNum = PromoNum): a percent of the items, else an amount.
CREATE TABLE dba.Promo (PromoNum INTEGER PRIMARY KEY, Descript TEXT, Percent REAL, UseAllCats INTEGER, Amount REAL, ProdNum INTEGER, FixedPrice REAL, IsActive INTEGER);
INSERT INTO dba.Promo VALUES (7, 'Promo 1.00 off', NULL, 1, 1.00, NULL, NULL, 1), (8, '10% off', 10, 1, NULL, NULL, NULL, 1);

CREATE TABLE dba.PromoReportCats (PromoNum INTEGER, ReportNo INTEGER, ProdNum INTEGER, IsActive INTEGER);
INSERT INTO dba.PromoReportCats VALUES (8, 1, NULL, 1), (8, 2, NULL, 1), (8, 3, NULL, 1);

CREATE TABLE dba.StationInfo (StatNum INTEGER PRIMARY KEY, Descript TEXT, ForcePrice INTEGER, IsActive INTEGER);
INSERT INTO dba.StationInfo VALUES (1, 'Grill', 0, 1), (2, 'Fryer', 0, 1), (3, 'Bar', 1, 1);

CREATE TABLE dba.HowtoMake (ProdNum INTEGER PRIMARY KEY, WebLong TEXT, MenuBoardDes TEXT, MenuBoardLongDes TEXT);
INSERT INTO dba.HowtoMake VALUES (101, 'Quarter pound beef burger on a toasted bun', 'Burger', 'Our classic burger'),
  (900, 'Burger, fries and a soda', 'Burger Meal', 'Burger with fries and a soda');

CREATE TABLE dba.SaleType (SaleTypeNum INTEGER PRIMARY KEY, Descript TEXT, IsActive INTEGER);
INSERT INTO dba.SaleType VALUES (1, 'Dine In', 1), (2, 'Take Out', 1);

CREATE TABLE dba.PayMethod (MethodNum INTEGER PRIMARY KEY, Descript TEXT, IsActive INTEGER);
INSERT INTO dba.PayMethod VALUES (12, 'Credit Card', 1), (13, 'Gift Card', 1);
