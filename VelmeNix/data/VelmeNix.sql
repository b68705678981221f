-- VelmeNix.mdb (SQLite standing in for Access): schema and first rows.
CREATE TABLE SpecData (artikelnr TEXT(50) COLLATE NOCASE PRIMARY KEY, profil TEXT(50) COLLATE NOCASE, dimension TEXT(50) COLLATE NOCASE, langd INT, kvalitet TEXT(50) COLLATE NOCASE, leverantor TEXT(50) COLLATE NOCASE, kgperm TEXT(50), kgperst TEXT(50), krperkilo TEXT(50), krperm TEXT(50), mantelyta TEXT(50), kategori TEXT(50) COLLATE NOCASE, bredd INT);
INSERT INTO SpecData VALUES
('BE-1020012','HEA','200',12000,'S355J2','BE Group Sverige AB','42,3','507,6','14,50','613,35','1,14','Stålbalk',0),
('BE-1020006','HEA','200',6000,'S355J2','BE Group Sverige AB','42,3','253,8','15,20','642,96','1,14','Stålbalk',0),
('BE-1021012','HEA','200',12000,'S235JR','BE Group Sverige AB','42,3','507,6','13,90','587,97','1,14','Stålbalk',0),
('BE-2020006','IPE','200',6000,'S355J2','BE Group Sverige AB','22,4','134,4','14,80','331,52','0,768','Stålbalk',0),
('BE-3010006','VKR','100*100*5',6000,'S355J2H','BE Group Sverige AB','14,7','88,2','16,40','241,08','0,379','Hålprofiler',0),
('BE-4001060','PLÅT','10',6000,'S355J2+N','BE Group Sverige AB','78,5','942','15,90','1248,15','0','Plåt',2000),
('BE-5004006','VKR RFR','40*40*2',6000,'1.4301','BE Group Sverige AB','2,37','14,22','65,00','154,05','0,157','Hålprofiler RFR',0),
('BE-6004006','PLS AL','40*5',6000,'6063-T6','BE Group Sverige AB','0,54','3,24','55,00','29,70','0,09','Stång AL',0),
('ST-1020012','HEA','200',12000,'S355J2','Stena Stål AB','42,3','507,6','14,70','621,81','1,14','Stålbalk',0),
('ST-7050006','PLS','50*10',6000,'S235JR','Stena Stål AB','3,93','23,58','13,50','53,06','0,12','Stångstål',0),
('TI-1020012','HEA','200',12000,'S355J2','Selledor AB','42,3','507,6','14,60','617,58','1,14','Stålbalk',0),
('TI-1020015','HEA','200',15000,'S355J2','Selledor AB','42,3','634,5','14,60','617,58','1,14','Stålbalk',0),
('TI-8010006','UNP','100',6000,'S235JR','Selledor AB','10,6','63,6','14,20','150,52','0,372','Stålbalk',0),
('TI-4001060','PLÅT','10',6000,'S355J2+N','Selledor AB','78,5','942','16,10','1263,85','0','Plåt',2000);
CREATE TABLE profileData (profil TEXT(50) COLLATE NOCASE, dimension TEXT(50) COLLATE NOCASE, hojd DOUBLE, bredd DOUBLE);
INSERT INTO profileData VALUES ('HEA','200',190,200),('IPE','200',200,100),('UNP','100',100,50),('VKR','100*100*5',100,100);
CREATE TABLE Leverantorer (LeverantorID INTEGER PRIMARY KEY, Leverantor TEXT(50) COLLATE NOCASE);
INSERT INTO Leverantorer VALUES (1,'BE Group Sverige AB'),(2,'Selledor AB'),(3,'Stena Stål AB');
CREATE TABLE Own (category TEXT(50) COLLATE NOCASE, profile TEXT(50) COLLATE NOCASE, dimension TEXT(50) COLLATE NOCASE, quality TEXT(50) COLLATE NOCASE, weight DOUBLE, surface DOUBLE, price DOUBLE, addition DOUBLE);
INSERT INTO Own VALUES ('Infästningar','Fotplåt','200*200*15','S355J2',4.71,0.08,250,10);
CREATE TABLE PrislistaReviderad (Supplier TEXT(50) COLLATE NOCASE, revDate DATE);
INSERT INTO PrislistaReviderad VALUES ('BE Group Sverige AB','2024-01-15 00:00:00'),('Stena Stål AB','2024-01-15 00:00:00'),('Selledor AB','2024-01-15 00:00:00');
CREATE TABLE ForetagsKontakt (KontaktID INTEGER PRIMARY KEY, Foretagsnamn TEXT(100) COLLATE NOCASE, Postadress TEXT(100), Postnr TEXT(20), Ort TEXT(50) COLLATE NOCASE, Besoksadress TEXT(100));
INSERT INTO ForetagsKontakt VALUES (1,'BE Group Sverige AB','Box 100','201 20','Malmö','Stålgatan 1'),(2,'Stena Stål AB','Box 200','402 20','Göteborg','Hamngatan 2');
CREATE TABLE ForetagskontaktPersoner (KontaktID INT, Kontaktnamn TEXT(100) COLLATE NOCASE, Telefon TEXT(50), Fax TEXT(50), Epost TEXT(100) COLLATE NOCASE);
INSERT INTO ForetagskontaktPersoner VALUES (1,'Erik Svensson','040-10 10 10','040-10 10 11','erik.svensson@be.example'),(1,'Maria Lind','040-10 10 12','040-10 10 11','maria.lind@be.example'),(2,'Johan Berg','031-20 20 20','031-20 20 21','johan.berg@stena.example');
CREATE TABLE Rabatter (leverantor TEXT(50) COLLATE NOCASE, profil TEXT(50) COLLATE NOCASE, kvalitet TEXT(50) COLLATE NOCASE, rabatt TEXT(20), brytpunkt TEXT(20));
CREATE TABLE OrderRabatt (leverantor TEXT(50) COLLATE NOCASE, brytpunkt TEXT(20), rabatt TEXT(20));
INSERT INTO OrderRabatt VALUES ('Selledor AB','-1000','0%'),('Selledor AB','1000-5000','1%'),('Selledor AB','5000-10000','2%'),('Selledor AB','10000-','3%');
CREATE TABLE SRabatter (leverantor TEXT(50) COLLATE NOCASE, stalBrabatt DOUBLE, stalBkg INT, stalORrabatt DOUBLE, stalORkg INT, stalARrabatt DOUBLE, stalARkg INT, stalHPrabatt DOUBLE, stalHPkg INT, stalKPrabatt DOUBLE, stalKPkg INT, stalPLrabatt DOUBLE, stalPLkg INT, stalSTrabatt DOUBLE, stalSTkg INT);
CREATE TABLE kvantTillagg (leverantor TEXT(50) COLLATE NOCASE, kvantSBkr DOUBLE, kvantSBkg INT, kvantORkr DOUBLE, kvantORkg INT, kvantARkr DOUBLE, kvantARkg INT, kvantHPkr DOUBLE, kvantHPkg INT, kvantKPkr DOUBLE, kvantKPkg INT, kvantPLkr DOUBLE, kvantPLkg INT, kvantSTkr DOUBLE, kvantSTkg INT);
CREATE TABLE kvantTillaggRfr (leverantor TEXT(50) COLLATE NOCASE, kvantSBkr DOUBLE, kvantSBkg INT, kvantORkr DOUBLE, kvantORkg INT, kvantHPkr DOUBLE, kvantHPkg INT, kvantPLkr DOUBLE, kvantPLkg INT, kvantSTkr DOUBLE, kvantSTkg INT);
CREATE TABLE kvantTillaggAlu (leverantor TEXT(50) COLLATE NOCASE, kvantSBkr DOUBLE, kvantSBkg INT, kvantORkr DOUBLE, kvantORkg INT, kvantHPkr DOUBLE, kvantHPkg INT, kvantPLkr DOUBLE, kvantPLkg INT, kvantSTkr DOUBLE, kvantSTkg INT);
CREATE TABLE Fraktkostnader (fraktID INTEGER PRIMARY KEY, leverantor TEXT(50) COLLATE NOCASE, vikt DOUBLE, kostnad DOUBLE);
CREATE TABLE selledor_balkkapning (id INTEGER PRIMARY KEY, dimension INT, ipe1 DOUBLE, ipe2 DOUBLE, ipe3 DOUBLE, ipe4 DOUBLE, ipe5 DOUBLE, hea1 DOUBLE, hea2 DOUBLE, hea3 DOUBLE, hea4 DOUBLE, hea5 DOUBLE, ovr1 DOUBLE, ovr2 DOUBLE, ovr3 DOUBLE, ovr4 DOUBLE, ovr5 DOUBLE, vkr1 DOUBLE, vkr2 DOUBLE, vkr3 DOUBLE, vkr4 DOUBLE, vkr5 DOUBLE);
CREATE TABLE stena_balkkapning (id INTEGER PRIMARY KEY, dimension INT, ipe1 DOUBLE, ipe2 DOUBLE, ipe3 DOUBLE, ipe4 DOUBLE, upe1 DOUBLE, upe2 DOUBLE, upe3 DOUBLE, upe4 DOUBLE, hea1 DOUBLE, hea2 DOUBLE, hea3 DOUBLE, hea4 DOUBLE, ovr1 DOUBLE, ovr2 DOUBLE, ovr3 DOUBLE, ovr4 DOUBLE, vkr1 DOUBLE, vkr2 DOUBLE, vkr3 DOUBLE, vkr4 DOUBLE, stang1 DOUBLE, stang2 DOUBLE, stang3 DOUBLE, stang4 DOUBLE);
CREATE TABLE Versions (component TEXT(50) COLLATE NOCASE, version TEXT(10));
