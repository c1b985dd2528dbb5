-- AdventureWorks sample data for the SQL Server stand-in: made for the samples, not a copy of
-- the published sample database. Only the tables and columns that the samples query.
CREATE SCHEMA [Purchasing];
CREATE SCHEMA [Production];

CREATE TABLE [Purchasing].[Vendor] (
    [VendorID] int NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NOT NULL);

CREATE TABLE [Purchasing].[PurchaseOrderHeader] (
    [PurchaseOrderID] int NOT NULL PRIMARY KEY,
    [VendorID] int NOT NULL REFERENCES [Purchasing].[Vendor],
    [OrderDate] datetime NOT NULL,
    [SubTotal] money NOT NULL,
    [TaxAmt] money NOT NULL,
    [Freight] money NOT NULL);

CREATE TABLE [Production].[Product] (
    [ProductID] int NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NOT NULL,
    [ListPrice] money NOT NULL);

CREATE TABLE [Purchasing].[PurchaseOrderDetail] (
    [PurchaseOrderDetailID] int NOT NULL PRIMARY KEY,
    [ProductID] int NOT NULL REFERENCES [Production].[Product],
    [LineTotal] money NOT NULL);

CREATE TABLE [Production].[ProductCostHistory] (
    [ProductID] int NOT NULL REFERENCES [Production].[Product]);

CREATE TABLE [Production].[ProductListPriceHistory] (
    [ProductID] int NOT NULL REFERENCES [Production].[Product]);

-- Compete Enterprises and Greenwood Athletic have no orders; every order of Chicago City Saddles
-- is over 50000.
INSERT INTO [Purchasing].[Vendor] ([VendorID], [Name]) VALUES
    (1, 'Advanced Bicycles'), (2, 'Allenson Cycles'), (3, 'Bergeron Off-Roads'),
    (4, 'Chicago City Saddles'), (5, 'Compete Enterprises'), (6, 'Greenwood Athletic');

-- Order 1's freight is below 1000; orders 2, 3 and 8 are of 29 May 2004, 9 and 4 beside it.
INSERT INTO [Purchasing].[PurchaseOrderHeader] ([PurchaseOrderID], [VendorID], [OrderDate], [SubTotal], [TaxAmt], [Freight]) VALUES
    (1, 1, '2004-05-17', 2000.00, 160.00, 200.00),
    (2, 1, '2004-05-29', 26500.00, 2120.00, 662.50),
    (3, 2, '2004-05-29', 9800.00, 784.00, 245.00),
    (4, 2, '2004-05-30', 31000.00, 2480.00, 1100.00),
    (5, 3, '2004-04-12', 12000.00, 960.00, 300.00),
    (6, 3, '2004-06-02', 48000.00, 3840.00, 1200.00),
    (7, 4, '2004-03-15', 52000.00, 4160.00, 1300.00),
    (8, 4, '2004-05-29', 75000.00, 6000.00, 1875.00),
    (9, 1, '2004-05-28', 500.00, 40.00, 12.50);

INSERT INTO [Production].[Product] ([ProductID], [Name], [ListPrice]) VALUES
    (1, 'Adjustable Race', 9.50),
    (2, 'Bearing Ball', 24.99),
    (3, 'Blade', 49.99),
    (4, 'Bottom Bracket', 120.00),
    (5, 'Brake Cable', 350.00),
    (6, 'Cable Lock', 782.99),
    (7, 'Chain', 1431.50),
    (8, 'Rear Stays', 0.00),
    (9, 'Chainring', 9.50),
    (10, 'Ring Bolts', 24.99),
    (11, 'Cone-Shaped Race', 49.99),
    (12, 'Crankarm', 120.00),
    (13, 'Crown Race', 350.00),
    (14, 'Cup-Shaped Race', 782.99),
    (15, 'Decal', 1431.50),
    (16, 'Down Tube', 0.00),
    (17, 'Fender Set', 9.50),
    (18, 'Fork Crown', 24.99),
    (19, 'Fork End', 49.99),
    (20, 'Frame Paint', 120.00),
    (21, 'Freewheel', 350.00),
    (22, 'Front Derailleur', 782.99),
    (23, 'Guide Pulley', 1431.50),
    (24, 'Handlebar Tube', 0.00),
    (25, 'Steering Tube', 9.50),
    (26, 'Headlight', 24.99),
    (27, 'Headset Ball Bearings', 49.99),
    (28, 'Hex Nut', 120.00),
    (29, 'Hitch Rack', 350.00),
    (30, 'Hub Cover', 782.99),
    (31, 'Keyed Washer', 1431.50),
    (32, 'Lock Ring', 0.00),
    (33, 'Lower Head Race', 9.50),
    (34, 'Metal Angle', 24.99),
    (35, 'Metal Plate', 49.99),
    (36, 'Mountain End Caps', 120.00),
    (37, 'Mountain Tire', 350.00),
    (38, 'Patch Kit', 782.99),
    (39, 'Pedal', 1431.50),
    (40, 'Pinch Bolt', 0.00),
    (41, 'Rear Brakes', 9.50),
    (42, 'Rear Derailleur', 24.99),
    (43, 'Reflector', 49.99),
    (44, 'Road Tire', 120.00),
    (45, 'Saddle', 350.00),
    (46, 'Seat Lug', 782.99),
    (47, 'Seat Post', 1431.50),
    (48, 'Seat Stays', 0.00),
    (49, 'Seat Tube', 9.50),
    (50, 'Shift Cable', 24.99),
    (51, 'Spokes', 49.99),
    (52, 'Steerer', 120.00),
    (53, 'Stem', 350.00),
    (54, 'Tension Pulley', 782.99),
    (55, 'Thin-Jam Lock Nut', 1431.50),
    (56, 'Tire Tube', 0.00),
    (57, 'Top Tube', 9.50),
    (58, 'Touring Pedal', 24.99),
    (59, 'Valve', 49.99),
    (60, 'Water Bottle', 120.00),
    (61, 'Wheel Rim', 350.00),
    (62, 'Zip Tie', 782.99),
    (63, 'Flat Washer', 1431.50),
    (64, 'Lock Washer', 0.00),
    (65, 'Star Washer', 9.50);

-- Flat Washer and Lock Washer have over 20 order lines totalling over 7000; Star Washer falls
-- short, and Chainring is no washer.
INSERT INTO [Purchasing].[PurchaseOrderDetail] ([PurchaseOrderDetailID], [ProductID], [LineTotal]) VALUES
    (1, 63, 320.00), (2, 63, 320.00), (3, 63, 320.00), (4, 63, 320.00), (5, 63, 320.00),
    (6, 63, 320.00), (7, 63, 320.00), (8, 63, 320.00), (9, 63, 320.00), (10, 63, 320.00),
    (11, 63, 320.00), (12, 63, 320.00), (13, 63, 320.00), (14, 63, 320.00), (15, 63, 320.00),
    (16, 63, 320.00), (17, 63, 320.00), (18, 63, 320.00), (19, 63, 320.00), (20, 63, 320.00),
    (21, 63, 320.00), (22, 63, 320.00), (23, 63, 320.00), (24, 63, 320.00), (25, 64, 350.00),
    (26, 64, 350.00), (27, 64, 350.00), (28, 64, 350.00), (29, 64, 350.00), (30, 64, 350.00),
    (31, 64, 350.00), (32, 64, 350.00), (33, 64, 350.00), (34, 64, 350.00), (35, 64, 350.00),
    (36, 64, 350.00), (37, 64, 350.00), (38, 64, 350.00), (39, 64, 350.00), (40, 64, 350.00),
    (41, 64, 350.00), (42, 64, 350.00), (43, 64, 350.00), (44, 64, 350.00), (45, 64, 350.00),
    (46, 64, 350.00), (47, 65, 1500.00), (48, 65, 1500.00), (49, 65, 1500.00), (50, 65, 1500.00),
    (51, 9, 400.00), (52, 9, 400.00), (53, 9, 400.00), (54, 9, 400.00), (55, 9, 400.00),
    (56, 9, 400.00), (57, 9, 400.00), (58, 9, 400.00), (59, 9, 400.00), (60, 9, 400.00),
    (61, 9, 400.00), (62, 9, 400.00), (63, 9, 400.00), (64, 9, 400.00), (65, 9, 400.00),
    (66, 9, 400.00), (67, 9, 400.00), (68, 9, 400.00), (69, 9, 400.00), (70, 9, 400.00),
    (71, 9, 400.00), (72, 9, 400.00), (73, 9, 400.00), (74, 9, 400.00), (75, 9, 400.00);

INSERT INTO [Production].[ProductCostHistory] ([ProductID]) VALUES (1), (2), (3), (4), (5);

INSERT INTO [Production].[ProductListPriceHistory] ([ProductID]) VALUES (4), (5), (6), (7);
