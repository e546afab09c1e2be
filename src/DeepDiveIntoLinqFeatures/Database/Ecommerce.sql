-- The Ecommerce database of the demos: run in an empty database named Ecommerce (sqlcmd -d Ecommerce -i Ecommerce.sql).
CREATE TABLE [dbo].[Category] (
    [CategoryId] int NOT NULL CONSTRAINT [PK_Category] PRIMARY KEY,
    [CategoryName] nvarchar(50) NOT NULL,
    [ParentId] int NULL CONSTRAINT [FK_Category_Category] REFERENCES [dbo].[Category] ([CategoryId]),
    [show] bit NOT NULL,
    [CreateDate] datetime NULL,
    [CreateBy] nvarchar(50) NULL
);

INSERT INTO [dbo].[Category] ([CategoryId], [CategoryName], [ParentId], [show], [CreateDate], [CreateBy]) VALUES
    (1, 'Electronics', NULL, 1, '2010-01-04T09:30:00', 'admin'),
    (2, 'Computers', 1, 1, '2010-01-04T09:31:00', 'admin'),
    (3, 'Phones', 1, 1, NULL, NULL),
    (4, 'Laptops', 2, 1, NULL, NULL),
    (5, 'Desktops', 2, 0, NULL, NULL),
    (6, 'Gaming Laptops', 4, 1, NULL, NULL),
    (7, 'Ultrabooks', 4, 1, NULL, NULL),
    (8, 'Smartphones', 3, 1, NULL, NULL),
    (9, 'Books', NULL, 1, '2010-02-01T12:00:00', 'editor'),
    (10, 'Fiction', 9, 1, NULL, NULL),
    (11, 'Mystery', 10, 1, NULL, NULL),
    (12, 'Classic Mystery', 11, 1, NULL, NULL),
    (13, 'Science', 9, 1, NULL, NULL);
