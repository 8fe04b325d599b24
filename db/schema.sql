-- Tables with the columns that the Business code reads, and one procedure for each Dao method.

CREATE TABLE Marcas (
    IdMarca INT PRIMARY KEY,
    DescMarca VARCHAR(50),
    DescMarcaLocal VARCHAR(50)
);

CREATE TABLE Modelos (
    IdModelo INT PRIMARY KEY,
    IdMarca INT REFERENCES Marcas (IdMarca),
    DescModelo VARCHAR(50),
    DescModeloLocal VARCHAR(50)
);

CREATE TABLE Versiones (
    IdVersion INT PRIMARY KEY,
    IdModelo INT REFERENCES Modelos (IdModelo),
    CveEvtato INT,
    Vehicle_id VARCHAR(20),
    DescVersion VARCHAR(100),
    DescVersionLocal VARCHAR(100),
    Anio VARCHAR(4),
    BodyType VARCHAR(10),
    NumberDoors VARCHAR(2),
    DrivenWheels VARCHAR(2),
    CabType VARCHAR(2),
    IdEstilo INT,
    ActivoPaisano INT,
    Precio VARCHAR(20),
    sts VARCHAR(2),
    intNumProd VARCHAR(10),
    MinimoPrec VARCHAR(20),
    MaximoPrec VARCHAR(20)
);

-- The photos of a vehicle, by its Jato id (Versiones.Vehicle_id).
CREATE TABLE Imagenes (
    ID_VISTA_IMAGENES INT PRIMARY KEY,
    ID_JATO VARCHAR(20),
    ID_TIPO_FOTOS INT,
    Desc_Tipo VARCHAR(20),
    ID_CAT_VISTA_IMAGENES INT,
    Desc_Cat VARCHAR(50),
    IMG100 VARCHAR(200),
    IMG200 VARCHAR(200),
    IMG300 VARCHAR(200),
    IMG400 VARCHAR(200)
);

CREATE TABLE Estados (
    ID_ESTADO INT PRIMARY KEY,
    E_NOMBRE VARCHAR(50)
);

CREATE TABLE Zonas (
    ID_ZONA VARCHAR(10) PRIMARY KEY,
    Z_NOMBRE VARCHAR(50)
);

CREATE TABLE Tbl_Sucursales (
    id_suc INT PRIMARY KEY,
    Cve_Suc VARCHAR(10),
    Nom_suc VARCHAR(100),
    Domicilio_suc VARCHAR(200),
    Deleg_suc VARCHAR(100),
    Zona_suc VARCHAR(10),
    Cp_suc VARCHAR(10),
    Edo_suc VARCHAR(10),
    Tel1_suc VARCHAR(20),
    Tel2_suc VARCHAR(20),
    Tel3_suc VARCHAR(20),
    pVenta_suc VARCHAR(10),
    Tipo_suc VARCHAR(10),
    id_reg VARCHAR(10),
    Status VARCHAR(2),
    Usuario VARCHAR(50),
    FechaRegistro DATE,
    HoraRegistro TIME,
    UrlMapa VARCHAR(300)
);

CREATE TABLE Vacantes (
    idvacante INT PRIMARY KEY,
    idempresa INT,
    Sts INT,
    FechaReg DATE,
    Puesto VARCHAR(100),
    DescPuesto VARCHAR(500),
    Edad VARCHAR(20),
    EdoCivil VARCHAR(20),
    Sexo VARCHAR(20),
    Escolaridad VARCHAR(100),
    SPropuesto VARCHAR(50),
    TContrato VARCHAR(50),
    Experiencia VARCHAR(200),
    ZonaTrabajo VARCHAR(100),
    ConAdicionales VARCHAR(500)
);

-- The home groups.
CREATE TABLE Grupos (
    IdGrupo INT PRIMARY KEY,
    Grupo VARCHAR(100)
);

-- The versions with their brand and the names of their model and brand.
CREATE VIEW VersionesDesc AS
    SELECT v.*, mo.IdMarca, mo.DescModelo, mo.DescModeloLocal, ma.DescMarca
    FROM Versiones v
    JOIN Modelos mo ON mo.IdModelo = v.IdModelo
    JOIN Marcas ma ON ma.IdMarca = mo.IdMarca;

DELIMITER //

CREATE PROCEDURE SP_GET_MarcasSitio()
BEGIN
    SELECT IdMarca, DescMarcaLocal FROM Marcas ORDER BY DescMarcaLocal;
END //

-- The models of a brand; a given model narrows to it, NULL or empty means all.
CREATE PROCEDURE SP_GET_VEHICULOS_03(pIdMarca VARCHAR(10), pIdModelo VARCHAR(10))
BEGIN
    SELECT mo.IdMarca, mo.IdModelo, ma.DescMarca, mo.DescModeloLocal
    FROM Modelos mo JOIN Marcas ma ON ma.IdMarca = mo.IdMarca
    WHERE mo.IdMarca = pIdMarca AND (IFNULL(pIdModelo, '') = '' OR mo.IdModelo = pIdModelo)
    ORDER BY mo.IdModelo;
END //

-- The versions of a model, without the columns that the Business code adds to them.
CREATE PROCEDURE SP_GET_VEHICULOS_04(pIdMarca VARCHAR(10), pIdModelo VARCHAR(10))
BEGIN
    SELECT v.*, mo.IdMarca FROM Versiones v JOIN Modelos mo ON mo.IdModelo = v.IdModelo
    WHERE mo.IdMarca = pIdMarca AND v.IdModelo = pIdModelo ORDER BY v.IdVersion;
END //

CREATE PROCEDURE SP_GET_VEHICULOS_05(pIdMarca VARCHAR(10), pIdModelo VARCHAR(10))
BEGIN
    SELECT * FROM VersionesDesc WHERE IdMarca = pIdMarca AND IdModelo = pIdModelo ORDER BY IdVersion;
END //

CREATE PROCEDURE SP_GET_VEHICULOS_PAISANO(pIdMarca VARCHAR(10), pIdModelo VARCHAR(10))
BEGIN
    SELECT IdMarca, IdModelo, IdVersion, Precio, CveEvtato, IdEstilo, ActivoPaisano, sts
    FROM VersionesDesc WHERE IdMarca = pIdMarca AND IdModelo = pIdModelo ORDER BY IdVersion;
END //

CREATE PROCEDURE SP_GET_VEHICULOS_10(pCveEvtato VARCHAR(20))
BEGIN
    SELECT * FROM VersionesDesc WHERE CveEvtato = pCveEvtato;
END //

CREATE PROCEDURE F_ListadoImagenes(pIdJato VARCHAR(20))
BEGIN
    SELECT * FROM Imagenes WHERE ID_JATO = pIdJato ORDER BY ID_VISTA_IMAGENES;
END //

-- The branches of a state and zone; NULL or empty means all.
CREATE PROCEDURE SP_GET_Tbl_Sucursales(pEdo_suc VARCHAR(10), pZona_suc VARCHAR(10))
BEGIN
    SELECT * FROM Tbl_Sucursales
    WHERE (IFNULL(pEdo_suc, '') = '' OR Edo_suc = pEdo_suc)
      AND (IFNULL(pZona_suc, '') = '' OR Zona_suc = pZona_suc)
    ORDER BY Nom_suc;
END //

CREATE PROCEDURE F_GET_Tbl_SucursalesEdos()
BEGIN
    SELECT ID_ESTADO, E_NOMBRE FROM Estados
    WHERE ID_ESTADO IN (SELECT Edo_suc FROM Tbl_Sucursales) ORDER BY E_NOMBRE;
END //

CREATE PROCEDURE F_GET_Tbl_ZONAS_Sucursales_Actuales()
BEGIN
    SELECT ID_ZONA, Z_NOMBRE FROM Zonas
    WHERE ID_ZONA IN (SELECT Zona_suc FROM Tbl_Sucursales) ORDER BY Z_NOMBRE;
END //

DELIMITER ;
