// Las pruebas abren la base de referencia antropométrica como al iniciar el programa (DBHelper.Ruta).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
