-- Base de referencia antropométrica (Antro.db), muestra mínima: parámetros LMS del peso para la
-- edad de la OMS (2006) al nacer. Sex: 1 niño, 2 niña; Age en días.
CREATE TABLE AnthroRef_Weight4Age (Sex INTEGER NOT NULL, Age INTEGER NOT NULL, L REAL, M REAL, S REAL);
INSERT INTO AnthroRef_Weight4Age VALUES
 (1,0,0.3487,3.3464,0.14602),(2,0,0.3809,3.2322,0.14171);
