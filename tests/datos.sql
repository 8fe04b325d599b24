-- Sample rows for the tests and the example.
INSERT INTO Marcas VALUES (1, 'NISSAN', 'Nissan'), (2, 'TOYOTA', 'Toyota');
INSERT INTO Modelos VALUES (10, 1, 'SENTRA', 'Sentra'), (11, 1, 'FRONTIER', 'NP300 Frontier'), (20, 2, 'HILUX', 'Hilux');
INSERT INTO Versiones VALUES
    (100, 10, 1001, 'J100', 'SENTRA SENSE', 'Sentra Sense', '2026', 'SD', '4', 'F', '', 1, 0, '389900', ' A', '1', '380000', '400000'),
    (101, 10, 1002, 'J101', 'SENTRA AWD', 'Sentra AWD', '2026', 'SD', '4', '4', NULL, 1, 1, '459900', 'A', '2', '450000', '470000'),
    (110, 11, 1003, 'J110', 'FRONTIER CHASIS', 'Frontier Chasis', '2025', 'PU', '2', '4', 'C', 3, 1, '499900', 'A ', '3', '490000', '510000'),
    (111, 11, 1004, 'J111', 'FRONTIER LE', 'Frontier LE', '2025', 'PU', '4', 'R', 'L', 3, 0, '529900', 'A', '4', '520000', '540000'),
    (200, 20, 2001, 'J200', 'HILUX SR', 'Hilux SR', '2026', 'PU', '4', '4', 'C', 3, 1, '599900', 'A', '5', '590000', '610000');
INSERT INTO Imagenes VALUES
    (1, 'J100', 1, 'Interiores', 5, 'Tablero', 'i1-100.jpg', 'i1-200.jpg', 'i1-300.jpg', 'i1-400.jpg'),
    (2, 'J100', 2, 'Exteriores', 7, 'Frente', 'e1-100.jpg', 'e1-200.jpg', 'e1-300.jpg', 'e1-400.jpg'),
    (3, 'J100', 1, 'Interiores', 6, 'Asientos', 'i2-100.jpg', 'i2-200.jpg', 'i2-300.jpg', 'i2-400.jpg'),
    (4, 'J110', 2, 'Exteriores', 7, 'Frente', 'e2-100.jpg', 'e2-200.jpg', 'e2-300.jpg', 'e2-400.jpg');
INSERT INTO Estados VALUES (9, 'Ciudad de Mexico'), (15, 'Estado de Mexico'), (19, 'Nuevo Leon');
INSERT INTO Zonas VALUES ('C', 'Centro'), ('N', 'Norte'), ('S', 'Sur');
INSERT INTO Tbl_Sucursales VALUES
    (1, 'S01', 'Insurgentes', 'Av. Insurgentes 100', 'Benito Juarez', 'C', '03100', '9', '5550000001', '', '', '1', 'A', '1', '1', 'admin', '2026-01-10', '09:00:00', 'https://mapas.example/1'),
    (2, 'S02', 'Lindavista', 'Av. Montevideo 200', 'Gustavo A. Madero', 'N', '07300', '9', '5550000002', '', '', '1', 'A', '1', '1', 'admin', '2026-01-11', '09:00:00', 'https://mapas.example/2'),
    (3, 'S03', 'Toluca', 'Paseo Tollocan 300', 'Toluca', 'C', '50000', '15', '7220000003', '', '', '0', 'B', '2', '1', 'admin', '2026-01-12', '09:00:00', 'https://mapas.example/3');
INSERT INTO Vacantes VALUES
    (1, 6, 1, '2026-11-01', 'Asesor de ventas', 'Venta de planes', '25 a 40', 'Indistinto', 'Indistinto', 'Bachillerato', '12000', 'Indefinido', '1 anio', 'Centro', 'Prestaciones de ley'),
    (2, 6, 0, '2026-10-01', 'Cajero', 'Cobranza', '20 a 35', 'Indistinto', 'Indistinto', 'Bachillerato', '10000', 'Temporal', 'Ninguna', 'Norte', ''),
    (3, 7, 1, '2026-11-05', 'Contador', 'Contabilidad', '25 a 45', 'Indistinto', 'Indistinto', 'Licenciatura', '20000', 'Indefinido', '3 anios', 'Centro', ''),
    (4, 6, 1, '2026-11-20', 'Gerente de sucursal', 'Direccion de sucursal', '30 a 50', 'Indistinto', 'Indistinto', 'Licenciatura', '30000', 'Indefinido', '5 anios', 'Sur', 'Auto');
INSERT INTO Grupos VALUES (1, 'Grupo Casa Uno'), (2, NULL);
