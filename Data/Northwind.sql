CREATE TABLE Customers (CustomerID TEXT PRIMARY KEY, CompanyName TEXT, ContactName TEXT, City TEXT, Region TEXT, Country TEXT);
INSERT INTO Customers VALUES
('ALFKI', 'Alfreds Futterkiste', 'Maria Anders', 'Berlin', NULL, 'Germany'),
('ANATR', 'Ana Trujillo Emparedados y helados', 'Ana Trujillo', 'México D.F.', NULL, 'Mexico'),
('AROUT', 'Around the Horn', 'Thomas Hardy', 'London', NULL, 'UK'),
('BERGS', 'Berglunds snabbköp', 'Christina Berglund', 'Luleå', NULL, 'Sweden');
