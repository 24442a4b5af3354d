-- Base de datos de alimentos (muestra). El build concatena Datos/sql/*.sql en orden de nombre
-- y crea con sqlite3 el archivo Datos/Alimentos.db (ver IxveLin.csproj).
-- Tipos declarados: INTEGER se lee como Int64, INT como Int32, REAL como Double, TEXT como String.
-- Los ID_NUT siguen la enumeración Basicas.Nutriente (0..107): el id es el índice del nutriente
-- y la columna N<ID_NUT> de ComposicionAlimento y ComposicionRec. La tabla Nutriente es también
-- la 'nutriente' de las consultas RIEN. Variables no va aquí: las consultas RIEN la crean como tabla TEMP.

CREATE TABLE TablaCQ (ID_TABLA INTEGER PRIMARY KEY, NOMBRE TEXT, DESCRIP TEXT);
INSERT INTO TablaCQ VALUES (0, 'Tabla de composición A', 'Muestra con códigos de letra y tres dígitos');
INSERT INTO TablaCQ VALUES (2, 'Tabla de composición B', 'Muestra con códigos numéricos');

CREATE TABLE GrupoAlimentos (ID_GRUPO INTEGER PRIMARY KEY, ID_GRUPO_P INTEGER, NOMBRE TEXT, BUSQUEDA_NOMBRE TEXT);
-- ID_GRUPO_P = 0 cuelga del grupo raíz; un padre va antes que sus hijos.
INSERT INTO GrupoAlimentos VALUES (1, 0, 'Cereales y derivados', 'cereales y derivados');
INSERT INTO GrupoAlimentos VALUES (2, 0, 'Frutas', 'frutas');
INSERT INTO GrupoAlimentos VALUES (3, 0, 'Verduras y hortalizas', 'verduras y hortalizas');
INSERT INTO GrupoAlimentos VALUES (4, 0, 'Lácteos', 'lacteos');
INSERT INTO GrupoAlimentos VALUES (5, 0, 'Carnes, huevos y pescados', 'carnes, huevos y pescados');
INSERT INTO GrupoAlimentos VALUES (6, 0, 'Aceites y grasas', 'aceites y grasas');
INSERT INTO GrupoAlimentos VALUES (7, 4, 'Leches', 'leches');
INSERT INTO GrupoAlimentos VALUES (8, 4, 'Quesos', 'quesos');
INSERT INTO GrupoAlimentos VALUES (9, 0, 'Leguminosas', 'leguminosas');
-- 100: grupo por omisión de los alimentos personalizados nuevos (CIAFuenteCQ.FIdGrupo).
INSERT INTO GrupoAlimentos VALUES (100, 0, 'Otros alimentos', 'otros alimentos');

CREATE TABLE MedidaPeso (ID_M_PESO INTEGER PRIMARY KEY, NOMBRE TEXT, VALOR REAL);
INSERT INTO MedidaPeso VALUES (1, 'Gramo', 1);
INSERT INTO MedidaPeso VALUES (2, 'Kilogramo', 1000);
INSERT INTO MedidaPeso VALUES (3, 'Libra', 453.59);
INSERT INTO MedidaPeso VALUES (4, 'Onza', 28.35);
CREATE TABLE MedidaVolumen (ID_M_VOL INTEGER PRIMARY KEY, NOMBRE TEXT, VALOR REAL);
INSERT INTO MedidaVolumen VALUES (1, 'Centímetro cúbico', 1);
INSERT INTO MedidaVolumen VALUES (2, 'Litro', 1000);
INSERT INTO MedidaVolumen VALUES (3, 'Taza', 240);
INSERT INTO MedidaVolumen VALUES (4, 'Cucharada', 15);
INSERT INTO MedidaVolumen VALUES (5, 'Cucharadita', 5);

CREATE TABLE Nutriente (ID_NUT INTEGER PRIMARY KEY, NOMBRE TEXT, ALIAS TEXT, UNIDAD TEXT, DESCRIP_U TEXT, DECIMALES INTEGER);
INSERT INTO Nutriente VALUES (0, 'Agua', 'AGUA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (1, 'Energía', 'CALORIAS', 'kcal', 'kilocalorías', 0);
INSERT INTO Nutriente VALUES (2, 'Proteínas', 'PROTEINAS', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (3, 'Proteína animal', 'PROT_ANIMAL', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (4, 'Proteína vegetal', 'PROT_VEGETAL', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (5, 'Grasas totales', 'GRASAS', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (6, 'Colesterol', 'COLESTEROL', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (7, 'Grasa saturada', 'G_SATURADA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (8, 'Grasa monoinsaturada', 'G_MONOINSATURADA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (9, 'Grasa poliinsaturada', 'G_POLIINSATURADA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (10, 'Carbohidratos totales', 'CHO', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (11, 'Fibra cruda', 'FIBRA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (12, 'Cenizas', 'CENIZAS', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (13, 'Calcio', 'CALCIO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (14, 'Fósforo', 'FOSFORO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (15, 'Hierro', 'HIERRO', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (16, 'Sodio', 'SODIO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (17, 'Potasio', 'POTASIO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (18, 'Cloro', 'CLORO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (19, 'Magnesio', 'MAGNESIO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (20, 'Yodo', 'YODO', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (21, 'Cobre', 'COBRE', 'mg', 'miligramos', 2);
INSERT INTO Nutriente VALUES (22, 'Zinc', 'ZINC', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (23, 'Manganeso', 'MANGANESO', 'mg', 'miligramos', 2);
INSERT INTO Nutriente VALUES (24, 'Selenio', 'SELENIO', 'µg', 'microgramos', 1);
INSERT INTO Nutriente VALUES (25, 'Vitamina A', 'VIT_A', 'µg ER', 'microgramos equivalentes de retinol', 0);
INSERT INTO Nutriente VALUES (26, 'Vitamina A (UI)', 'VIT_A_UI', 'UI', 'unidades internacionales', 0);
INSERT INTO Nutriente VALUES (27, 'Vitamina D', 'VIT_D', 'µg', 'microgramos', 1);
INSERT INTO Nutriente VALUES (28, 'Vitamina D (UI)', 'VIT_D_UI', 'UI', 'unidades internacionales', 0);
INSERT INTO Nutriente VALUES (29, 'Vitamina E', 'VIT_E', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (30, 'Vitamina E (UI)', 'VIT_E_UI', 'UI', 'unidades internacionales', 0);
INSERT INTO Nutriente VALUES (31, 'Vitamina K1', 'VIT_K1', 'µg', 'microgramos', 1);
INSERT INTO Nutriente VALUES (32, 'Vitamina C', 'VIT_C', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (33, 'Tiamina', 'TIAMINA', 'mg', 'miligramos', 2);
INSERT INTO Nutriente VALUES (34, 'Riboflavina', 'RIBOFLAVINA', 'mg', 'miligramos', 2);
INSERT INTO Nutriente VALUES (35, 'Niacina', 'NIACINA', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (36, 'Vitamina B6', 'VIT_B6', 'mg', 'miligramos', 2);
INSERT INTO Nutriente VALUES (37, 'Ácido fólico', 'AC_FOLICO', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (38, 'Vitamina B12', 'VIT_B12', 'µg', 'microgramos', 2);
INSERT INTO Nutriente VALUES (39, 'Ácido pantoténico', 'AC_PANTOTENICO', 'mg', 'miligramos', 2);
INSERT INTO Nutriente VALUES (40, 'Biotina', 'BIOTINA', 'µg', 'microgramos', 1);
INSERT INTO Nutriente VALUES (41, 'Inositol', 'INOSITOL', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (42, 'Colina', 'COLINA', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (43, 'Taurina', 'TAURINA', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (44, 'Carnitina', 'CARNITINA', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (45, 'Nucleótidos', 'NUCLEOTIDOS', 'mg', 'miligramos', 1);
INSERT INTO Nutriente VALUES (46, 'Ácido linoleico', 'AC_LINOLEICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (47, 'Grasa animal', 'GRASA_ANIMAL', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (48, 'Grasa vegetal', 'GRASA_VEGETAL', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (49, 'Fibra dietaria', 'FIBRA_DIET', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (50, 'Azúcares totales', 'AZUCAR_TOTAL', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (51, 'Folato total', 'FOLATO_TOTAL', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (52, 'Folato de alimentos', 'FOLATO_COMIDA', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (53, 'Folato (EFD)', 'FOLATO_DFE', 'µg EFD', 'microgramos equivalentes de folato dietético', 0);
INSERT INTO Nutriente VALUES (54, 'Retinol', 'RETINOL', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (55, 'Alfa caroteno', 'ALFA_CAROTENO', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (56, 'Beta caroteno', 'BETA_CAROT', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (57, 'Beta criptoxantina', 'BETA_CRYPT', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (58, 'Licopeno', 'LYCOPENE', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (59, 'Luteína y zeaxantina', 'LUT_ZEA', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (60, 'Proteína de alto valor biológico', 'PROT_AVB', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (61, 'Flúor', 'FLUOR', 'µg', 'microgramos', 0);
INSERT INTO Nutriente VALUES (62, 'Ácido aspártico', 'AC_ASPARTICO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (63, 'Treonina', 'TREONINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (64, 'Serina', 'SERINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (65, 'Ácido glutámico', 'AC_GLUTAMICO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (66, 'Prolina', 'PROLINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (67, 'Glicina', 'GLICINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (68, 'Alanina', 'ALANINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (69, 'Cisteína', 'CISTEINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (70, 'Valina', 'VALINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (71, 'Metionina', 'METIONINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (72, 'Isoleucina', 'ISOLEUCINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (73, 'Leucina', 'LEUCINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (74, 'Tirosina', 'TIROSINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (75, 'Fenilalanina', 'FENILALANINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (76, 'Histidina', 'HISTIDINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (77, 'Lisina', 'LISINA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (78, 'Arginina', 'ARGININA', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (79, 'Triptófano', 'TRIPTOFANO', 'mg', 'miligramos', 0);
INSERT INTO Nutriente VALUES (80, 'Ácido butírico', 'AC_BUTIRICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (81, 'Ácido caproico', 'AC_CAPROICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (82, 'Ácido caprílico', 'AC_CAPRILICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (83, 'Ácido láurico', 'AC_LAURICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (84, 'Ácido mirístico', 'AC_MIRISTICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (85, 'Ácido palmítico', 'AC_PALMITICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (86, 'Ácido esteárico', 'AC_ESTEARICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (87, 'Ácido araquídico', 'AC_ARAQUIDICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (88, 'Ácido palmitoleico', 'AC_PALMITOLEICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (89, 'Ácido oleico', 'AC_OLEICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (90, 'Ácido eicosaenoico', 'AC_ENCOSAENOICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (91, 'Ácidos grasos trans', 'AC_GRASOS_TRANS', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (92, 'Ácido linolénico', 'AC_LINOLENICO', 'g', 'gramos', 2);
INSERT INTO Nutriente VALUES (93, 'Fructosa', 'FRUCTOSA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (94, 'Galactosa', 'GALACTOSA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (95, 'Glucosa', 'GLUCOSA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (96, 'Lactosa', 'LACTOSA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (97, 'Sacarosa', 'SACAROSA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (98, 'Disacáridos', 'DISACARIDOS', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (99, 'Azúcares disponibles totales', 'AZUCAR_DISP_TOTAL', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (100, 'Azúcares no reductores', 'AZUCAR_NO_RED', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (101, 'Azúcares reductores', 'AZUCAR_RED', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (102, 'Almidón', 'ALMIDON', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (103, 'Amilopectina', 'AMILOPECTINA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (104, 'Amilosa', 'AMILOSA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (105, 'Pectina', 'PECTINA', 'g', 'gramos', 1);
INSERT INTO Nutriente VALUES (106, 'Energía (kJ)', 'ENERGIA_KJ', 'kJ', 'kilojulios', 0);
INSERT INTO Nutriente VALUES (107, 'Carbohidratos disponibles', 'CH0_DISPONIBLES', 'g', 'gramos', 1);

CREATE TABLE ComposicionAlimento (ID_TABLA INTEGER, ID_ALM TEXT, ID_GRUPO INTEGER, NOMBRE TEXT, DESCRIP TEXT, DESCRIP2 TEXT, PC INTEGER, BUSQUEDA_NOMBRE TEXT,
  N0 REAL, N1 REAL, N2 REAL, N3 REAL, N4 REAL, N5 REAL, N6 REAL, N7 REAL, N8 REAL, N9 REAL, N10 REAL, N11 REAL, N12 REAL, N13 REAL, N14 REAL, N15 REAL, N16 REAL, N17 REAL, N18 REAL, N19 REAL, N20 REAL, N21 REAL, N22 REAL, N23 REAL, N24 REAL, N25 REAL, N26 REAL, N27 REAL, N28 REAL, N29 REAL, N30 REAL, N31 REAL, N32 REAL, N33 REAL, N34 REAL, N35 REAL, N36 REAL, N37 REAL, N38 REAL, N39 REAL, N40 REAL, N41 REAL, N42 REAL, N43 REAL, N44 REAL, N45 REAL, N46 REAL, N47 REAL, N48 REAL, N49 REAL, N50 REAL, N51 REAL, N52 REAL, N53 REAL, N54 REAL, N55 REAL, N56 REAL, N57 REAL, N58 REAL, N59 REAL, N60 REAL, N61 REAL, N62 REAL, N63 REAL, N64 REAL, N65 REAL, N66 REAL, N67 REAL, N68 REAL, N69 REAL, N70 REAL, N71 REAL, N72 REAL, N73 REAL, N74 REAL, N75 REAL, N76 REAL, N77 REAL, N78 REAL, N79 REAL, N80 REAL, N81 REAL, N82 REAL, N83 REAL, N84 REAL, N85 REAL, N86 REAL, N87 REAL, N88 REAL, N89 REAL, N90 REAL, N91 REAL, N92 REAL, N93 REAL, N94 REAL, N95 REAL, N96 REAL, N97 REAL, N98 REAL, N99 REAL, N100 REAL, N101 REAL, N102 REAL, N103 REAL, N104 REAL, N105 REAL, N106 REAL, N107 REAL,
  PRIMARY KEY (ID_TABLA, ID_ALM));
-- Valores por 100 g de parte comestible; los nutrientes sin dato quedan NULL.
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'A001', 1, 'Arroz blanco, crudo', 'Grano pulido', '', 100, 'arroz blanco, crudo', 12, 360, 6.7, 0.6, 79, 1.3, 9, 108, 0.8, 5, 1.1, 0, 0, 0.07, 0.05, 1.6, 8, 0, 1506.2);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'A002', 1, 'Pan blanco', 'Pan de trigo', '', 100, 'pan blanco', 36, 266, 8.9, 3.3, 49, 2.4, 150, 98, 3.6, 490, 0.8, 0, 0, 0.47, 0.3, 4.4, 111, 0, 1112.9);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'B001', 2, 'Manzana con cáscara', 'Fruta fresca', '', 90, 'manzana con cascara', 86, 52, 0.3, 0.2, 13.8, 2.4, 6, 11, 0.1, 1, 0.04, 3, 4.6, 0.02, 0.03, 0.1, 3, 0, 217.6);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'C001', 3, 'Zanahoria, cruda', 'Raíz', '', 85, 'zanahoria, cruda', 88, 41, 0.9, 0.2, 9.6, 2.8, 33, 35, 0.3, 69, 0.24, 835, 5.9, 0.07, 0.06, 1.0, 19, 0, 171.5);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'D001', 7, 'Leche entera', 'Leche de vaca líquida', '', 100, 'leche entera', 88, 61, 3.2, 3.3, 4.8, 0, 113, 84, 0.03, 43, 0.37, 46, 0, 0.05, 0.17, 0.1, 5, 0.45, 255.2);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'D002', 8, 'Queso fresco', 'Queso blanco', '', 100, 'queso fresco', 55, 299, 18, 24, 3, 0, 566, 350, 0.5, 750, 2.5, 200, 0, 0.03, 0.3, 0.1, 10, 1, 1251.0);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'E001', 5, 'Pollo, pechuga sin piel', 'Carne cruda', '', 100, 'pollo, pechuga sin piel', 74, 120, 22.5, 2.6, 0, 0, 5, 213, 0.4, 45, 0.7, 9, 0, 0.09, 0.14, 9.6, 7, 0.2, 502.1);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (0, 'F001', 6, 'Aceite de girasol', 'Aceite vegetal', '', 100, 'aceite de girasol', 0, 884, 0, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3698.7);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (2, '1001', 1, 'Avena en hojuelas', 'Cereal', '', 100, 'avena en hojuelas', 10, 379, 13.2, 6.5, 67.7, 10.1, 52, 410, 4.3, 6, 3.6, 0, 0, 0.46, 0.16, 1.1, 32, 0, 1585.7);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (2, '1002', 2, 'Plátano, maduro', 'Fruta fresca', '', 65, 'platano, maduro', 75, 89, 1.1, 0.3, 22.8, 2.6, 5, 22, 0.26, 1, 0.15, 3, 8.7, 0.03, 0.07, 0.67, 20, 0, 372.4);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (2, '1003', 5, 'Huevo entero, crudo', 'Huevo de gallina', '', 88, 'huevo entero, crudo', 76, 143, 12.6, 9.5, 0.7, 0, 56, 198, 1.75, 142, 1.29, 160, 0, 0.04, 0.46, 0.08, 47, 0.89, 598.3);
INSERT INTO ComposicionAlimento (ID_TABLA, ID_ALM, ID_GRUPO, NOMBRE, DESCRIP, DESCRIP2, PC, BUSQUEDA_NOMBRE, N0, N1, N2, N5, N10, N11, N13, N14, N15, N16, N22, N25, N32, N33, N34, N35, N37, N38, N106)
  VALUES (2, '1004', 9, 'Fríjol rojo, crudo', 'Grano seco', '', 100, 'frijol rojo, crudo', 11.8, 333, 23.6, 0.8, 60, 24.9, 143, 407, 8.2, 12, 2.8, 0, 4.5, 0.53, 0.22, 2.1, 394, 0, 1393.3);

CREATE TABLE TablaRec (ID_F_REC INTEGER PRIMARY KEY, NOMBRE TEXT, DESCRIP TEXT);
INSERT INTO TablaRec VALUES (1, 'Recomendaciones A', 'Muestra por grupo de edad y sexo');
INSERT INTO TablaRec VALUES (2, 'Recomendaciones B', 'Muestra con lactantes en meses');
-- ES_ANNOS: 'a' edades en años, 'm' en meses. Las filas se leen por rowid 1..max(rowid).
CREATE TABLE ComposicionRec (ID_F_REC INTEGER, GRUPO TEXT, ES_ANNOS TEXT, MIN_EDAD REAL, MAX_EDAD REAL,
  N0 REAL, N1 REAL, N2 REAL, N3 REAL, N4 REAL, N5 REAL, N6 REAL, N7 REAL, N8 REAL, N9 REAL, N10 REAL, N11 REAL, N12 REAL, N13 REAL, N14 REAL, N15 REAL, N16 REAL, N17 REAL, N18 REAL, N19 REAL, N20 REAL, N21 REAL, N22 REAL, N23 REAL, N24 REAL, N25 REAL, N26 REAL, N27 REAL, N28 REAL, N29 REAL, N30 REAL, N31 REAL, N32 REAL, N33 REAL, N34 REAL, N35 REAL, N36 REAL, N37 REAL, N38 REAL, N39 REAL, N40 REAL, N41 REAL, N42 REAL, N43 REAL, N44 REAL, N45 REAL, N46 REAL, N47 REAL, N48 REAL, N49 REAL, N50 REAL, N51 REAL, N52 REAL, N53 REAL, N54 REAL, N55 REAL, N56 REAL, N57 REAL, N58 REAL, N59 REAL, N60 REAL, N61 REAL, N62 REAL, N63 REAL, N64 REAL, N65 REAL, N66 REAL, N67 REAL, N68 REAL, N69 REAL, N70 REAL, N71 REAL, N72 REAL, N73 REAL, N74 REAL, N75 REAL, N76 REAL, N77 REAL, N78 REAL, N79 REAL, N80 REAL, N81 REAL, N82 REAL, N83 REAL, N84 REAL, N85 REAL, N86 REAL, N87 REAL, N88 REAL, N89 REAL, N90 REAL, N91 REAL, N92 REAL, N93 REAL, N94 REAL, N95 REAL, N96 REAL, N97 REAL, N98 REAL, N99 REAL, N100 REAL, N101 REAL, N102 REAL, N103 REAL, N104 REAL, N105 REAL, N106 REAL, N107 REAL);
INSERT INTO ComposicionRec (ID_F_REC, GRUPO, ES_ANNOS, MIN_EDAD, MAX_EDAD, N0, N1, N2, N5, N6, N10, N11, N13, N15, N16, N22, N25, N32)
  VALUES (1, 'Niños y niñas', 'a', 1, 3, NULL, 1000, 13, NULL, NULL, 130, NULL, 500, 7, NULL, 3, 300, 15);
INSERT INTO ComposicionRec (ID_F_REC, GRUPO, ES_ANNOS, MIN_EDAD, MAX_EDAD, N0, N1, N2, N5, N6, N10, N11, N13, N15, N16, N22, N25, N32)
  VALUES (1, 'Niños y niñas', 'a', 4, 8, NULL, 1400, 19, NULL, NULL, 130, NULL, 800, 10, NULL, 5, 400, 25);
INSERT INTO ComposicionRec (ID_F_REC, GRUPO, ES_ANNOS, MIN_EDAD, MAX_EDAD, N0, N1, N2, N5, N6, N10, N11, N13, N15, N16, N22, N25, N32)
  VALUES (1, 'Hombres', 'a', 19, 50, NULL, 2500, 56, NULL, NULL, 130, NULL, 1000, 8, NULL, 11, 900, 90);
INSERT INTO ComposicionRec (ID_F_REC, GRUPO, ES_ANNOS, MIN_EDAD, MAX_EDAD, N0, N1, N2, N5, N6, N10, N11, N13, N15, N16, N22, N25, N32)
  VALUES (1, 'Mujeres', 'a', 19, 50, NULL, 2000, 46, NULL, NULL, 130, NULL, 1000, 18, NULL, 8, 700, 75);
INSERT INTO ComposicionRec (ID_F_REC, GRUPO, ES_ANNOS, MIN_EDAD, MAX_EDAD, N0, N1, N2, N5, N6, N10, N11, N13, N15, N16, N22, N25, N32)
  VALUES (2, 'Lactantes', 'm', 6, 12, NULL, 700, 11, NULL, NULL, 95, NULL, 260, 11, NULL, 3, 500, 50);
INSERT INTO ComposicionRec (ID_F_REC, GRUPO, ES_ANNOS, MIN_EDAD, MAX_EDAD, N0, N1, N2, N5, N6, N10, N11, N13, N15, N16, N22, N25, N32)
  VALUES (2, 'Adultos', 'a', 19, 60, NULL, 2200, 50, NULL, NULL, 130, NULL, 1000, 14, NULL, 9, 800, 80);

-- Costo de la actividad física (PAR); genero: 0 mujer, 1 hombre.
CREATE TABLE categoria_costoactividad (Id INTEGER PRIMARY KEY, Nombre TEXT);
INSERT INTO categoria_costoactividad VALUES (1, 'Actividades del hogar');
INSERT INTO categoria_costoactividad VALUES (2, 'Deportes');
INSERT INTO categoria_costoactividad VALUES (3, 'Ocupacionales');
CREATE TABLE actividad (id INTEGER PRIMARY KEY, nombre TEXT, IdCategoria INTEGER);
INSERT INTO actividad VALUES (1, 'Barrer', 1);
INSERT INTO actividad VALUES (2, 'Cocinar', 1);
INSERT INTO actividad VALUES (3, 'Caminar a paso rápido', 2);
INSERT INTO actividad VALUES (4, 'Fútbol', 2);
INSERT INTO actividad VALUES (5, 'Trabajo de oficina', 3);
CREATE TABLE costoactividad (IdActividad INTEGER, genero INTEGER, PromedioPAR REAL, RangoPARMin REAL, RangoPARMax REAL);
INSERT INTO costoactividad VALUES (1, 0, 2.3, 2.0, 2.6);
INSERT INTO costoactividad VALUES (1, 1, 2.3, 2.0, 2.6);
INSERT INTO costoactividad VALUES (2, 0, 1.8, 1.6, 2.0);
INSERT INTO costoactividad VALUES (2, 1, 1.9, 1.7, 2.1);
INSERT INTO costoactividad VALUES (3, 0, 3.8, 3.4, 4.2);
INSERT INTO costoactividad VALUES (3, 1, 4.0, 3.6, 4.4);
INSERT INTO costoactividad VALUES (4, 1, 7.0, 6.0, 8.0);
INSERT INTO costoactividad VALUES (4, 0, NULL, NULL, NULL);
INSERT INTO costoactividad VALUES (5, 0, 1.5, 1.3, 1.7);
INSERT INTO costoactividad VALUES (5, 1, 1.6, 1.4, 1.8);
