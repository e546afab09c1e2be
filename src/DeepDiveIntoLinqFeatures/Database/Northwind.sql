-- The Northwind database of the demos: run in an empty database named Northwind (sqlcmd -d Northwind -i Northwind.sql).
CREATE TABLE [dbo].[Categories] (
    [CategoryID] int NOT NULL CONSTRAINT [PK_Categories] PRIMARY KEY,
    [CategoryName] nvarchar(15) NOT NULL,
    [Picture] image NULL
);
CREATE TABLE [dbo].[Suppliers] (
    [SupplierID] int NOT NULL CONSTRAINT [PK_Suppliers] PRIMARY KEY,
    [CompanyName] nvarchar(40) NOT NULL
);
CREATE TABLE [dbo].[Products] (
    [ProductID] int NOT NULL CONSTRAINT [PK_Products] PRIMARY KEY,
    [ProductName] nvarchar(40) NOT NULL,
    [SupplierID] int NULL CONSTRAINT [FK_Products_Suppliers] REFERENCES [dbo].[Suppliers] ([SupplierID]),
    [CategoryID] int NULL CONSTRAINT [FK_Products_Categories] REFERENCES [dbo].[Categories] ([CategoryID])
);
CREATE TABLE [dbo].[Customers] (
    [CustomerID] nchar(5) NOT NULL CONSTRAINT [PK_Customers] PRIMARY KEY,
    [ContactName] nvarchar(30) NULL
);
CREATE TABLE [dbo].[Employees] (
    [EmployeeID] int NOT NULL CONSTRAINT [PK_Employees] PRIMARY KEY,
    [FirstName] nvarchar(10) NOT NULL
);
CREATE TABLE [dbo].[Orders] (
    [OrderID] int NOT NULL CONSTRAINT [PK_Orders] PRIMARY KEY,
    [CustomerID] nchar(5) NULL CONSTRAINT [FK_Orders_Customers] REFERENCES [dbo].[Customers] ([CustomerID]),
    [EmployeeID] int NULL CONSTRAINT [FK_Orders_Employees] REFERENCES [dbo].[Employees] ([EmployeeID]),
    [ShipCity] nvarchar(15) NULL
);
CREATE TABLE [dbo].[Order Details] (
    [OrderID] int NOT NULL CONSTRAINT [FK_Order_Details_Orders] REFERENCES [dbo].[Orders] ([OrderID]),
    [ProductID] int NOT NULL CONSTRAINT [FK_Order_Details_Products] REFERENCES [dbo].[Products] ([ProductID]),
    [UnitPrice] money NOT NULL,
    [Quantity] smallint NOT NULL,
    CONSTRAINT [PK_Order_Details] PRIMARY KEY ([OrderID], [ProductID])
);

INSERT INTO [dbo].[Categories] ([CategoryID], [CategoryName], [Picture]) VALUES
    (1, 'Beverages', NULL),
    (2, 'Condiments', NULL),
    (3, 'Seafood', NULL),
    (4, 'Produce', NULL);
INSERT INTO [dbo].[Suppliers] ([SupplierID], [CompanyName]) VALUES
    (1, 'Exotic Liquids'),
    (2, 'New Orleans Cajun Delights'),
    (3, 'Pavlova, Ltd.');
INSERT INTO [dbo].[Products] ([ProductID], [ProductName], [SupplierID], [CategoryID]) VALUES
    (1, 'Chai', 1, 1),
    (2, 'Chang', 1, 1),
    (3, 'Aniseed Syrup', 1, 2),
    (4, 'Chef Anton''s Cajun Seasoning', 2, 2),
    (5, 'Carnarvon Tigers', 3, 3),
    (6, 'Ikura', 3, 3),
    (7, 'Outback Lager', 3, 1);
INSERT INTO [dbo].[Customers] ([CustomerID], [ContactName]) VALUES
    ('ALFKI', 'Maria Anders'),
    ('ANATR', 'Ana Trujillo'),
    ('FISSA', 'Diego Roel');
INSERT INTO [dbo].[Employees] ([EmployeeID], [FirstName]) VALUES
    (1, 'Nancy'),
    (2, 'Andrew'),
    (3, 'Janet');
INSERT INTO [dbo].[Orders] ([OrderID], [CustomerID], [EmployeeID], [ShipCity]) VALUES
    (10643, 'ALFKI', 1, 'Berlin'),
    (10692, 'ALFKI', 2, 'Munich'),
    (10702, 'ALFKI', 1, 'Frankfurt'),
    (10308, 'ANATR', 2, 'Mexico City'),
    (10625, 'ANATR', 1, 'Cancun');
INSERT INTO [dbo].[Order Details] ([OrderID], [ProductID], [UnitPrice], [Quantity]) VALUES
    (10643, 1, 18.00, 15),
    (10643, 4, 22.00, 21),
    (10692, 2, 19.00, 20),
    (10702, 3, 10.00, 6),
    (10702, 5, 62.50, 15),
    (10308, 2, 19.00, 1),
    (10625, 7, 15.00, 3);
GO
CREATE FUNCTION [dbo].[BvgAndSeaFood]() RETURNS TABLE AS RETURN (
    SELECT [CategoryID], [CategoryName], [Picture] FROM [dbo].[Categories]
    WHERE [CategoryName] IN ('Beverages', 'Seafood')
);
GO
