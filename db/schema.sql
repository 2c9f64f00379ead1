CREATE TABLE Territory (TerritoryID int, TerritoryDescription text);
CREATE TABLE Orders (OrderID int, TerritoryID int, Customer text, OrderDate date);
CREATE TABLE RecentSearch (HistoryID serial, Description text, SearchDate timestamp DEFAULT now());
CREATE TABLE RecentSearchTerritory (HistoryID int, TerritoryID int);
INSERT INTO Territory VALUES (1, 'North'), (2, 'South'), (3, 'West');
INSERT INTO Orders VALUES (10, 1, 'Ann', '2026-01-05'), (11, 1, 'Bo', '2026-02-01'), (12, 2, 'Cy', '2026-02-11'), (13, 3, 'Di', '2026-03-02'), (14, 3, 'Ed', '2026-03-09');
