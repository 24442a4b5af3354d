-- Base de referencia antropométrica (Antro.db): parámetros LMS de los patrones de crecimiento de la
-- OMS (2006), muestra mínima al nacer. Sex como lo leen AnthroReferenceData y Global.GenderToBool:
-- 0 niño, 1 niña. Age en días; Length y Height en cm. Las tablas sin filas dan índices desconocidos.
CREATE TABLE AnthroRef_Weight4Age (Sex BOOLEAN NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
INSERT INTO AnthroRef_Weight4Age VALUES
 (0,0,0.3487,3.3464,0.14602),(1,0,0.3809,3.2322,0.14171);
CREATE TABLE AnthroRef_Length4Age (Sex BOOLEAN NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
INSERT INTO AnthroRef_Length4Age VALUES
 (0,0,1,49.8842,0.03795),(1,0,1,49.1477,0.0379);
CREATE TABLE AnthroRef_BMI4Age (Sex BOOLEAN NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
INSERT INTO AnthroRef_BMI4Age VALUES
 (0,0,-0.3053,13.4069,0.0956),(1,0,-0.0631,13.3363,0.09272);
CREATE TABLE AnthroRef_HC4Age (Sex BOOLEAN NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
INSERT INTO AnthroRef_HC4Age VALUES
 (0,0,1,34.4618,0.03686),(1,0,1,33.8787,0.03496);
CREATE TABLE AnthroRef_MUAC4Age (Sex BOOLEAN NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
CREATE TABLE AnthroRef_TSF4Age (Sex BOOLEAN NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
CREATE TABLE AnthroRef_SSF4Age (Sex BOOLEAN NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
CREATE TABLE AnthroRef_Weight4Length (Sex BOOLEAN NOT NULL, Length REAL NOT NULL, L REAL, M REAL, S REAL);
CREATE TABLE AnthroRef_Weight4Height (Sex BOOLEAN NOT NULL, Height REAL NOT NULL, L REAL, M REAL, S REAL);
