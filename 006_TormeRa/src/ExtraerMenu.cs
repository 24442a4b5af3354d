/*
 * Reads one worksheet of an Excel workbook through FlexCel's XlsFile and builds a tree of plans,
 * meal-time containers, preparation containers and foods inside a CProyectoMenus. ProcesarArchivo
 * walks the rows, and each row with a numeric quantity and a food cell goes through two steps.
 * First AgregarGeneral adds any menu, meal-time or preparation nodes named on that row or on rows
 * a fixed distance above. Then NuevoAlimento adds the food. Every builder appends to the last plan
 * and the last container, so the call order matters, and the shared flag nodosDiferenteNivel
 * changes how later rows are read.
 */
using TormeRa.Clases;
using TormeRa.Clases.Importar;
using TormeRa.Dialogos;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using FlexCel.XlsAdapter;
using Infralution.Controls.VirtualTree;
using TormeRa.Controles;
using EvleLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa
{
    public class ExtraerMenu
    {
        #region Constructor

        /// <summary>
        /// The dialog is kept only for its AgregarError callback, which NuevoAlimento hands to
        /// ImportarUtil for every food.
        /// </summary>
        public ExtraerMenu(TormeRa.Dialogos.DlgProcesandoHoja dlgProcesandoHoja)
        {
            ProyectoImp = new IxveLin.AnalisisQuimico.CProyectoMenus(false);
            lstAlmNoExistentes = new List<NewAlmEstandar>();
            TiempoComida = 0;
            Posfijo = "";
            _dlgProcesandoHoja = dlgProcesandoHoja;
        }

        #endregion

        #region Atributos

        protected readonly TormeRa.Dialogos.DlgProcesandoHoja _dlgProcesandoHoja;
        public IxveLin.AnalisisQuimico.CProyectoMenus ProyectoImp;
        public List<NewAlmEstandar> lstAlmNoExistentes;

        /// <summary>
        /// Zero means preparations go directly under the plan's Dieta and foods under its last
        /// child. Any other value nests preparations under the last meal-time container, and foods
        /// then go under that container's last child. The caller sets it before ProcesarArchivo.
        /// </summary>
        public int TiempoComida;
        public string Posfijo;
        /// <summary>
        /// Starts true and is cleared the first time a preparation cell is found on a food's own
        /// row. Nothing shown resets it, so from then on this instance skips the lookback to rows
        /// above for all three levels.
        /// </summary>
        private bool nodosDiferenteNivel = true;

        #endregion

        #region Propiedades

        /// <summary>
        /// Returns the most recently added plan node. It is null when there are no plans, or when
        /// the last node is not a CIAPlanAlimentacion because of the as cast.
        /// </summary>
        public IxveLin.AnalisisQuimico.CIAPlanAlimentacion PlanAlimentacion
        {
            get
            {
                if (ProyectoImp.Planes.Nodos.Count == 0)
                {
                    return null;
                }

                return ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as IxveLin.AnalisisQuimico.CIAPlanAlimentacion;
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Column numbers are passed to FlexCel unchanged. A value of 0 for the code, contractor,
        /// source or description column means that column is not read. Column keys missing from
        /// lstColumnas yield a default pair whose Value is 0. The method returns false after
        /// showing a message if the sheet name is unknown, false silently on any other exception,
        /// and true otherwise.
        /// </summary>
        public virtual bool ProcesarArchivo(string nombreArchivoExcel
            , string nombreHoja
            , List<KeyValuePair<string, int>> lstColumnas
            , int columContratista
            , int cantidad
            , int _codigo
            , TormeRa.Clases.Importar.TipoPeso tipoPeso
            , int _fuente = 0, string tablaPorDefecto = "2015", bool usarPersonalizados = true)
        {
            int filaInicial = 1;
            // contadorVacios counts consecutive rows whose quantity is missing or not numeric.
            // With a maximum of 17, the counter climbs to 18 over 18 such rows, and the 19th one
            // meets 18 > 17 and ends the scan.
            int contadorVacios = 0, contadorMaximo = 17;
            int indiceHoja = 0;

            try
            {
                int columnaContratista = columContratista;
                int columFuente = _fuente;

                XlsFile _libro = new XlsFile();
                _libro.Open(nombreArchivoExcel);

                try
                {
                    indiceHoja = _libro.GetSheetIndex(nombreHoja);
                }
                catch
                {
                    FormUtil.MensajeError("El nombre de la hoja de Excel no es válido.", "Importar Menús");
                    return false;
                }

                var colMenu = lstColumnas.FirstOrDefault(i => i.Key.Equals("Menu"));
                var colTiempoComida = lstColumnas.FirstOrDefault(i => i.Key.Equals("TiempoComida"));
                var colPreparacion = lstColumnas.FirstOrDefault(i => i.Key.Equals("Preparacion"));
                var colAlimento = lstColumnas.FirstOrDefault(i => i.Key.Equals("Alimento"));
                var colDescripcion = lstColumnas.FirstOrDefault(i => i.Key.Equals("Descripcion"));

                object objValor = null;
                int unused = 0;
                string strAlimento = "";
                decimal decCantidad = -1;
                // Ten rows past the reported row count are also scanned, so the loop can run
                // beyond the last used row.
                int numFilas = _libro.GetRowCount(indiceHoja) + 10;

                // Scanning starts at row 1, so header rows are included and are dropped only
                // because their quantity cell does not parse as a decimal.
                for (int i = filaInicial; i <= numFilas; i++)
                {
                    // The quantity cell alone decides whether a row is a food row; other columns
                    // are read only after it parses.
                    objValor = _libro.GetCellValue(indiceHoja, i, cantidad, ref unused);

                    if (objValor == null)
                    {
                        if (contadorVacios > contadorMaximo)
                        {
                            break;
                        }
                        contadorVacios++;
                    }
                    else
                    {
                        // The cell value is turned into text and parsed with the current culture's
                        // number format.
                        if (!decimal.TryParse(objValor.ToString(), out decCantidad))
                        {
                            if (contadorVacios > contadorMaximo)
                            {
                                break;
                            }
                            contadorVacios++;
                        }
                        else
                        {
                            // Any numeric quantity resets the blank-row counter, even if the food
                            // cell on that row turns out to be empty.
                            contadorVacios = 0;

                            objValor = _libro.GetCellValue(indiceHoja, i, colAlimento.Value, ref unused);
                            if (objValor != null)
                            {
                                strAlimento = Convert.ToString(objValor);

                                // This must run before NuevoAlimento so that containers named on
                                // this row exist and are last when the food is placed.
                                AgregarGeneral(colMenu.Value, colTiempoComida.Value, colPreparacion.Value, _libro, indiceHoja, i);

                                string strCodigo = "";
                                if (_codigo != 0)
                                {
                                    objValor = _libro.GetCellValue(indiceHoja, i, _codigo, ref unused);
                                    if (objValor != null)
                                    {
                                        strCodigo = objValor.ToString();
                                    }
                                }

                                string strContratista = "";
                                if (columnaContratista != 0)
                                {
                                    objValor = _libro.GetCellValue(indiceHoja, i, columnaContratista, ref unused);
                                    if (objValor != null)
                                    {
                                        strContratista = objValor.ToString();
                                    }
                                }
                                // When no source column is given or its cell is empty, the source
                                // is tablaPorDefecto, which is "2015" unless the caller overrides
                                // it.
                                string fuente = tablaPorDefecto;
                                if (columFuente != 0)
                                {
                                    objValor = _libro.GetCellValue(indiceHoja, i, columFuente, ref unused);
                                    if (objValor != null)
                                    {
                                        fuente = objValor.ToString();
                                    }
                                }

                                string descripcion = "";
                                if (colDescripcion.Value != 0)
                                {
                                    objValor = _libro.GetCellValue(indiceHoja, i, colDescripcion.Value, ref unused);
                                    if (objValor != null)
                                    {
                                        descripcion = objValor.ToString();
                                    }
                                }

                                NuevoAlimento(strAlimento, strCodigo, decCantidad, strContratista, tipoPeso, fuente, usarPersonalizados, descripcion);
                            }

                        }
                    }

                } //Fin de for
            }
            catch
            {
                // Errors from opening the file, reading cells or building the tree all end up
                // here. Containers added before the failure stay in ProyectoImp.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, so empty and whitespace-only
        /// cells both return false. In that case valor keeps its previous content, and callers must
        /// check the result before using it.
        /// </summary>
        protected bool ExtraerValor(XlsFile libro, int hoja, int fila, int columna, ref string valor)
        {
            int unused = 0;
            string nombre = null;

            nombre = Convert.ToString(libro.GetCellValue(hoja, fila, columna, ref unused));

            if (nombre == null || nombre.Trim().Length == 0)
            {
                return false;
            }

            valor = nombre;
            return true;
        }

        /// <summary>
        /// Each level is read from the food's row first. If that cell is empty and
        /// nodosDiferenteNivel is still true, the method looks at a fixed offset above. For a food
        /// on row 10, the menu is read from row 7 when a meal-time column exists or from row 8
        /// otherwise. The meal time is read from row 8 and the preparation from row 9.
        /// </summary>
        protected void AgregarGeneral(int colMenu,
                                      int colTiempoComida,
                                      int colPreparacion,
                                      XlsFile libro,
                                      int hoja,
                                      int fila)
        {
            string TemporalGeneral = "";
            if (colMenu > 0)
            {
                if (ExtraerValor(libro, hoja, fila, colMenu, ref TemporalGeneral))
                {
                    NuevoMenu(Convert.ToString(TemporalGeneral));
                }
                else
                {
                    if (nodosDiferenteNivel)
                    {
                        if (colTiempoComida > 0)
                        {
                            if (ExtraerValor(libro, hoja, fila - 3, colMenu, ref TemporalGeneral))
                            {
                                NuevoMenu(Convert.ToString(TemporalGeneral));
                            }
                        }
                        else
                        {
                            if (ExtraerValor(libro, hoja, fila - 2, colMenu, ref TemporalGeneral))
                            {
                                NuevoMenu(Convert.ToString(TemporalGeneral));
                            }
                        }
                    }

                }
            }
            else
            {
                // Without a menu column, a single plan named "Menu1" is created the first time,
                // and every later row falls into it.
                if (ProyectoImp.Planes.Nodos.Count == 0)
                {
                    NuevoMenu("Menu1");
                }
            }

            if (colTiempoComida > 0)
            {
                if (ExtraerValor(libro, hoja, fila, colTiempoComida, ref TemporalGeneral))
                {
                    NuevoTiempoComida(Convert.ToString(TemporalGeneral));
                }
                else
                {
                    if (nodosDiferenteNivel)
                    {
                        if (ExtraerValor(libro, hoja, fila - 2, colTiempoComida, ref TemporalGeneral))
                        {
                            NuevoTiempoComida(Convert.ToString(TemporalGeneral));
                        }
                    }
                }
            }

            if (colPreparacion > 0)
            {
                if (ExtraerValor(libro, hoja, fila, colPreparacion, ref TemporalGeneral))
                {
                    // The flag is cleared before the node is added. Preparations found on the food
                    // row itself switch the whole import to same-row reading.
                    nodosDiferenteNivel = false;
                    NuevaPreparacion(Convert.ToString(TemporalGeneral));
                }
                else
                {
                    if (nodosDiferenteNivel)
                    {
                        if (ExtraerValor(libro, hoja, fila - 1, colPreparacion, ref TemporalGeneral))
                        {
                            NuevaPreparacion(Convert.ToString(TemporalGeneral));
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Blank names are ignored. Otherwise a new plan is appended, and because every other
        /// builder works on the last plan, it becomes the target of later containers and foods.
        /// </summary>
        protected void NuevoMenu(string nombre)
        {
            if (nombre.Trim().Length == 0)
            {
                return;
            }
            ProyectoImp.AgregarPlanAlimentacion(nombre);
        }

        /// <summary>
        /// Requires at least one plan. With none, the index is -1 and the resulting exception makes
        /// ProcesarArchivo return false.
        /// </summary>
        protected void NuevoTiempoComida(string nombre)
        {
            if (nombre.Trim().Length == 0)
            {
                return;
            }
            (ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as IxveLin.AnalisisQuimico.CIAPlanAlimentacion).Dieta.AgregarContenedor(nombre);
        }

        protected void NuevaPreparacion(string nombre)
        {
            if (nombre.Trim().Length == 0)
            {
                return;
            }

            // With TiempoComida at 0, a preparation is a sibling of meal times under Dieta.
            // Otherwise it goes under Dieta's last child, resolved to a container through
            // ArbolUtil.GetContenedor.
            if (this.TiempoComida == 0)
            {
                (ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as IxveLin.AnalisisQuimico.CIAPlanAlimentacion).Dieta.AgregarContenedor(nombre);
            }
            else
            {
                CIAContenedorDieta cont = (ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as IxveLin.AnalisisQuimico.CIAPlanAlimentacion).Dieta;
                ArbolUtil.GetContenedor(cont.Nodos[cont.Nodos.Count - 1]).AgregarContenedor(nombre);
            }
        }



        /// <summary>
        /// The food goes into the last plan's last Dieta child when TiempoComida is 0, or into that
        /// child's own last child otherwise. The quantity is wrapped as a single weight with key 0.
        /// Nothing is added if the last plan node is not a CIAPlanAlimentacion.
        /// </summary>
        protected virtual void NuevoAlimento(string nombre
            , string codigoAlimento
            , decimal cantidad
            , string contratista
            , TormeRa.Clases.Importar.TipoPeso tipoPeso
            , string fuente
            , bool usarPersonalizados
            , string descripcion)
        {
            IxveLin.AnalisisQuimico.CIAPlanAlimentacion plan = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as IxveLin.AnalisisQuimico.CIAPlanAlimentacion;
            if (plan != null)
            {
                var dieta = plan.Dieta;
                var contComida = dieta.Nodos[dieta.Nodos.Count - 1] as CIAContenedorDieta;
                var tipo = (TiempoComida == 0) ? contComida : contComida.Nodos[contComida.Nodos.Count - 1];
                var cont = tipo as CIAContenedorDieta;
                var pesos = new List<KeyValuePair<int, decimal>>() { new KeyValuePair<int, decimal>(0, cantidad) };
                ImportarUtil.AgregarAlimento(nombre, codigoAlimento, fuente, 
                                             pesos, 
                                             contratista, cont, plan, 
                                             lstAlmNoExistentes, tipoPeso, 
                                             _dlgProcesandoHoja.AgregarError, 
                                             usarPersonalizados: usarPersonalizados, 
                                             descripcion: descripcion);
            }
        }

        /// <summary>
        /// Returns false for a blank code or a code exactly equal to "0", and true for anything
        /// else. The comparison is not trimmed, so " 0" returns true, and no list is consulted.
        /// </summary>
        protected bool ConsultarEnAlmNoExistentes(string codigo)
        {
            if (codigo.Trim().Length == 0)
            {
                return false;
            }

            var exp = new List<string>() { "0" };
            return (!exp.Contains(codigo));
        }

        #endregion
    }
    /// <summary>
    /// Plain data holder whose Pesos list starts empty and whose Estado starts false. The same type
    /// is used for lstAlmNoExistentes, which ImportarUtil.AgregarAlimento receives on every food.
    /// </summary>
    public class NewAlmEstandar
    {
        public List<KeyValuePair<int, decimal>> Pesos { get; set; } = new List<KeyValuePair<int, decimal>>();
        public decimal PesoNeto { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public IxveLin.AnalisisQuimico.CIACustomAlimento Alimento { get; set; }
        public IxveLin.AnalisisQuimico.CIACustomAlimento AlimentoAnterior { get; set; }
        public bool Estado { get; set; }
        public int NroApariciones { get; set; }
        public ProyectoMenus.enumAccionAlimentoNE Accion { get; set; }
        public NewAlmEstandar()
        {
            this.Estado = false;
        }
    }
}
