-- Stand-in for the FireOps database (the *.mdb that "Import iz FireOps-a" reads), written for this
-- project: its table of shows as the import assumes it, with three shows for the sample logs of
-- tests/data/logs (one with a new editor, one whose editor is a single word, one a week later).
-- Make the SQLite file with: sqlite3 /tmp/fireops.db < stubs/FireOps/fireops.sql
CREATE TABLE Emisije (Naziv varchar(100), Pocetak datetime, Zavrsetak datetime, Urednik varchar(100));
INSERT INTO Emisije VALUES ('Jutarnji program', '2024-05-06 08:00:00', '2024-05-06 09:00:00', 'Ana Horvat');
INSERT INTO Emisije VALUES ('Glazbeni sat', '2024-05-07 10:00:00', '2024-05-07 11:00:00', 'Marko');
INSERT INTO Emisije VALUES ('Jutarnji program', '2024-05-13 08:00:00', '2024-05-13 09:00:00', 'Ana Horvat');
