-- The expense store, in SQLite, with the SQL Server type names that the data access classes read back.
CREATE TABLE Expenses (
    ExpenseID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    EmployeeID NVARCHAR(50),
    Amount FLOAT,
    Category TINYINT,
    DateSubmitted DATETIME,
    Comments NVARCHAR(500),
    Status TINYINT,
    AssignedTo NVARCHAR(50),
    IsCompleted BIT,
    LastModified DATETIME
);

CREATE TABLE ExpenseLogs (
    LogID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    ExpenseID UNIQUEIDENTIFIER NOT NULL,
    Status TINYINT,
    EntryDate DATETIME
);

CREATE TABLE ExpenseReviews (
    ReviewID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    ExpenseID UNIQUEIDENTIFIER NOT NULL,
    ReviewerID NVARCHAR(50),
    Remarks NVARCHAR(500),
    Approved BIT,
    DateApproved DATETIME
);

-- A purged claim takes its status log and reviews with it.
CREATE TRIGGER ExpenseDeleted AFTER DELETE ON Expenses
BEGIN
    DELETE FROM ExpenseLogs WHERE ExpenseID = old.ExpenseID;
    DELETE FROM ExpenseReviews WHERE ExpenseID = old.ExpenseID;
END;
