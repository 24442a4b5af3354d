/*
 * Supplies the menu-specific columns, row bindings and per-cell logic of a virtual tree showing a
 * diet-plan hierarchy of menus, plans, containers, foods and notes. BindingMenus creates the
 * bindings that the Agregar methods pass to Vincular, so it must run first for columns to be
 * linked to those bindings. The Agregar methods add columns, some only when a project option is
 * checked, and store them in fields. Each EsCol handler compares e.Column with one of those fields
 * and returns true once it has filled the cell, so a caller can try them in turn and stop at the
 * first match. The quantity editor wraps a DoubleInput whose calculator button opens a dialog for
 * picking a household measure, keeping the input, its ValorTamaño and the client food together in
 * a private ContextoMedida.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Ciclo;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.TypeEditor;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Infralution.Controls.VirtualTree;
using EvleLia.Clases;
using TormeRa.Clases;
using Column = Infralution.Controls.VirtualTree.Column;
using CellEditor = Infralution.Controls.VirtualTree.CellEditor;

namespace TormeRa
{
    /// <summary>
    /// Adds menu columns, bindings and cell handlers on top of ManArbolInfra.
    /// </summary>
    public class ManArbolMenusBase : ManArbolInfra
    {
        /// <summary>
        /// Bindings are created by BindingMenus from a node type name, and columns are attached to
        /// them through Vincular.
        /// </summary>
        protected ItemArbolBinding _planAlimentacionBinding;
        protected ObjectRowBinding _recomendacionBinding;
        protected ItemArbolBinding _ContenedorBinding;
        protected ItemArbolBinding _AlimentoTablaBinding;
        protected ItemArbolBinding _AlimentoAdicionalBinding;
        protected ItemArbolBinding _AnotacionBinding;
        protected ItemArbolBinding _CIAMenus;
        /// <summary>
        /// Each column field stays null until its Agregar method creates it. The EsCol handlers
        /// compare e.Column against these fields, so a column that was never added never matches.
        /// </summary>
        protected Column _colPesoCocido;
        protected Column _colFuente;
        protected Column _colPesoNeto;
        protected Column _colPesoBruto;
        protected Column _colFrecuencia;
        public Column _colDescripcion;
        protected Column _colPorcion;
        protected Column _colCosto;
        public Column ColAgregar;
        public Column ColOpciones;
        protected Column _colPorRecomendacion;
        protected Column _colCantidad;
        protected Column _colMedida;
        protected Column _colTamaño;
        /// <summary>
        /// Linked only to the nutrient columns, along with the other item bindings.
        /// </summary>
        protected ItemArbolBinding _SemanaBinding;
        /// <summary>
        /// Built by IniciarEditorMedida around a UniversalEditBox.
        /// </summary>
        protected CellEditor _cellEditorMedida;
        protected Infralution.Controls.UniversalEditBox _editorMedida;
        /// <summary>
        /// Built by InicializarEditorTamaño around a DoubleInput with a calculator button.
        /// </summary>
        protected CellEditor _cellEditorTamaño;
        private TormeRa.Controles.TamañoRacionControl _editorTamaño;
        /// <summary>
        /// Created by AgregarColumnasFuenteFrecuencia only when VerPC is checked, and read by
        /// EsColFuente.
        /// </summary>
        private Column _colPC;

        #region Métodos

        /// <summary>
        /// Handles two columns, source and PC, and returns true when e.Column is either one, even
        /// if the node type leaves the value unset.
        /// </summary>
        protected bool EsColFuente(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column == _colFuente)
            {
                // A null node yields a null source code. The tooltip depends on the subtype: the
                // table name for a client food, or the source name for a table food.
                e.CellData.Value = cq?.FuenteCodigo;
                if (cq is CIAAlimentoCliente a)
                    e.CellData.ToolTip = a.Alimento.NombreAlimentoTb;
                else if (cq is CIAAlimentoTablaCliente b)
                    e.CellData.ToolTip = b.FuenteCQ.Nombre;
                // Set whether or not one of the two subtypes matched.
                e.CellData.AlwaysDisplayToolTip = true;
                return true;
            }

            if (e.Column == _colPC)
            {
                // Only CIACustomCliente nodes get a PC value. Other nodes keep whatever value the
                // cell already had.
                if (cq is CIACustomCliente a)
                    e.CellData.Value = a.FuenteCQ.PC;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The menu root gets no editor and no value. Every other node, including null, shows its
        /// Descripcion in a multiline editor.
        /// </summary>
        protected bool EsColDescripcion(GetCellDataEventArgs e, CIAItemArbol data)
        {
            if (e.Column == _colDescripcion)
            {
                if (data is CIAMenus)
                {
                    SinEditor(e.CellData);
                    return true;
                }

                e.CellData.Value = data?.Descripcion;
                e.CellData.TypeEditor = new MultilineStringEditor();
                ConEditor(e.CellData, adi);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null nodes and the menu root are read-only. Other nodes pass their stored Porcion to
        /// CeldaPorcion with no group index.
        /// </summary>
        protected bool EsColPorcion(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column != _colPorcion) return false;

            if (cq == null || cq is CIAMenus)
            {
                SinEditor(e.CellData);
                return true;
            }

            var porcion = cq.Porcion;

            CeldaPorcion(e, cq, porcion, null);
            return true;
        }

        /// <summary>
        /// Null nodes and the menu root show an empty string. Otherwise the rounded cost is shown
        /// through the "{0:C2}" composite format, so in an en-US culture 12.5 displays as $12.50.
        /// </summary>
        protected bool EsColPrecio(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column != _colCosto) return false;

            if (cq == null || cq is CIAMenus)
            {
                e.CellData.Value = String.Empty;
                return true;
            }

            e.CellData.Value = cq.Costo.RedondearCosto();
            e.CellData.Format = "{0:C2}";
            return true;
        }

        /// <summary>
        /// Reads PesoNeto when the node is a CIACQuimica and 0 otherwise, then lets ProcesarColPeso
        /// choose the display by node type.
        /// </summary>
        protected bool EsColPesoNeto(GetCellDataEventArgs e, CIAItemArbol dato)
        {
            if (e.Column != _colPesoNeto) return false;

            decimal peso = (dato as CIACQuimica)?.PesoNeto ?? 0;

            return ProcesarColPeso(e, dato, peso, false);
        }

        /// <summary>
        /// Same as the net weight handler but with PesoBruto, passing true so ProcesarColPeso can
        /// use the gross-weight rule for diet-container components.
        /// </summary>
        protected bool EsColPesoBruto(GetCellDataEventArgs e, CIAItemArbol dato)
        {
            if (e.Column != _colPesoBruto) return false;

            decimal peso = (dato as CIACQuimica)?.PesoBruto ?? 0;

            return ProcesarColPeso(e, dato, peso, true);
        }

        /// <summary>
        /// Cooked weight is shown only for nodes that implement IPesoCocido, and is blank while the
        /// gross weight is zero.
        /// </summary>
        protected bool EsColPesoCocido(GetCellDataEventArgs e, CIAItemArbol dato)
        {
            if (e.Column != _colPesoCocido) return false;

            var cq = dato as CIACQuimica;
            // Null, menu-root and container nodes are made read-only first, but the checks below
            // still run for them.
            if (cq == null ||
                cq is CIAMenus ||
                cq is CIAContenedor
            ) SinEditor(e.CellData);

            IPesoCocido pc = cq as IPesoCocido;
            // A node without IPesoCocido shows an empty string.
            if (pc == null)
            {
                e.CellData.Value = String.Empty;
                return true;
            }

            // Plan nodes are read-only. Every other IPesoCocido node is given the shared weight
            // editor.
            if (cq is CIAPlanAlimentacion)
            {
                SinEditor(e.CellData);
            }
            else
            {
                e.CellData.Editor = _cellEditorPeso;
            }

            // When gross weight is 0 the cell shows "" and PesoCocido is not read at all.
            if (cq.PesoBruto == 0)
            {
                e.CellData.Value = "";
                return true;
            }

            e.CellData.Value = pc.PesoCocido.RedondearPeso();
            return true;
        }

        protected bool EsFrecuencia(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column != _colFrecuencia) return false;

            if (cq == null || cq is CIAMenus || cq is CIAPlanAlimentacion)
            {
                SinEditor(e.CellData);
                return true;
            }

            e.CellData.Value = cq?.Frecuencia;
            return true;
        }

        /// <summary>
        /// Chooses the action icon and tooltip from the node type, and the first case that matches
        /// wins. Types with no case return false after SinEditor has already run on the cell.
        /// </summary>
        protected bool EsColAgregar(GetCellDataEventArgs e, CIAItemArbol data)
        {
            if (e.Column != ColAgregar) return false;

            SinEditor(e.CellData);

            Image nb = null;
            switch (data)
            {
                case CIAMenus _:
                    nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Mas2];
                    VirtualTreeUtil.CeldaImagen(e, nb, "Agregar");
                    return true;

                case Semana _:
                case Persona _:
                case EtapaControl _:
                    nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Mas2];
                    VirtualTreeUtil.CeldaImagen(e, nb, "Agregar");
                    return true;

                case ControlPersona _:
                    nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Ojo];
                    VirtualTreeUtil.CeldaImagen(e, nb, "Ver Visita");
                    return true;

                case CIACustomMenu _:
                    nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Mas2];
                    VirtualTreeUtil.CeldaImagen(e, nb, "Agregar");
                    return true;

                case CIAAnotacion _:
                    nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Menos2];
                    VirtualTreeUtil.CeldaImagen(e, nb, "Borrar");
                    return true;

                case CIADummyFuenteCQ _:
                    nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Cambiar];
                    VirtualTreeUtil.CeldaImagen(e, nb, "Cambiar alimento");
                    return true;

                // Diet containers get the add icon only when their Nivel is at or past the
                // configured preparation level. For example, with NivelPreparacion 2, Nivel 3
                // shows the icon and Nivel 1 does not.
                case CIAContenedorDieta _ when data.Nivel >= Configuracion.Proyecto.NivelPreparacion:
                    nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Mas2];
                    VirtualTreeUtil.CeldaImagen(e, nb, "Agregar");
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Every row gets the same options icon, whatever its data.
        /// </summary>
        protected bool EsColOpciones(GetCellDataEventArgs e, CIAItemArbol data)
        {
            if (e.Column != ColOpciones) return false;

            SinEditor(e.CellData);

            var nb = FormMenusPlus.Principal.ilSmall.Images[Iconos.Opciones];
            VirtualTreeUtil.CeldaImagen(e, nb, "Opciones");

            return true;
        }

        /// <summary>
        /// A blank or whitespace portion is replaced by the value computed by ValorPorcion (by
        /// group when indiceGrupo has a value) with the normal editor. A typed portion is shown as
        /// stored, with the bold editor style.
        /// </summary>
        protected void CeldaPorcion(GetCellDataEventArgs e, CIACQuimica cq, string porcion, int? indiceGrupo)
        {
            e.CellData.TypeEditor = new MultilineStringEditor();
            if (String.IsNullOrWhiteSpace(porcion))
            {
                if (!indiceGrupo.HasValue)
                    e.CellData.Value = cq.ValorPorcion();
                else
                    e.CellData.Value = cq.ValorPorcion(indiceGrupo.Value);

                ConEditor(e.CellData, adi);
            }
            else
            {
                e.CellData.Value = porcion;
                ConEditorNegrita(e.CellData, adi);
            }
        }

        /// <summary>
        /// Chooses the weight display by node type and always returns true. Menu root: empty and
        /// read-only. Plan: rounded and read-only. Diet-container component in the gross column:
        /// ValorPesoBruto, read-only. Any other container: rounded and read-only. Chemical item:
        /// editable. Anything else: read-only.
        /// </summary>
        private bool ProcesarColPeso(GetCellDataEventArgs e, CIAItemArbol dato, decimal peso,
            bool esPesoBruto)
        {
            switch (dato)
            {
                case CIAMenus _:
                    SinEditor(e.CellData);
                    return true;

                case CIAPlanAlimentacion _:
                    e.CellData.Value = peso.RedondearPeso();
                    SinEditor(e.CellData);
                    return true;

                // Applies only to the gross column and only when EsComponente(true) holds.
                // Otherwise the node falls through to the checks below.
                case CIAContenedorDieta contenedor when contenedor.EsComponente(true) && esPesoBruto:
                    e.CellData.Value = contenedor.ValorPesoBruto();
                    SinEditor(e.CellData);
                    return true;
            }

            var ct = dato as CIAContenedor;
            if (ct != null)
            {
                e.CellData.Value = peso.RedondearPeso();
                SinEditor(e.CellData);
                return true;
            }

            var cq = dato as CIACQuimica;
            if (cq != null)
            {
                // A zero weight shows "C.S." when CSPesoNeto is set and "" otherwise. This branch
                // assigns no editor.
                if (peso == 0)
                {
                    e.CellData.Value = Configuracion.CSPesoNeto ? "C.S." : "";
                    return true;
                }

                // A non-zero weight is rounded and edited with the shared weight editor.
                e.CellData.Value = peso.RedondearPeso();
                e.CellData.Editor = _cellEditorPeso;
                return true;
            }

            SinEditor(e.CellData);
            return true;
        }

        /// <summary>
        /// Clears the column references before a new layout, so the handlers cannot match columns
        /// from a previous one.
        /// </summary>
        protected void IniciarColumnasMenus()
        {
            _colPorRecomendacion = null;
            _colPesoNeto = null;
            _colPesoBruto = null;
            _colPesoCocido = null;
            _colTamaño = null;
            _colFrecuencia = null;
            _colPorcion = null;
            _colCosto = null;
            _colFuente = null;
            ColAgregar = null;
            _colCantidad = null;
            _colMedida = null;
        }

        /// <summary>
        /// Net weight is always added. Gross and cooked weight are added only when their project
        /// options are checked. All three are right-aligned, sunken and edited with adi.
        /// </summary>
        protected void AgregarColumnasPeso()
        {
            if (Configuracion.Proyecto.VerPesoBruto.Checked)
            {
                // The "\n" in the caption splits the header over two lines.
                _colPesoBruto = AgregarColumna("Peso bruto\n(g)", 90, "PesoBruto")
                                .Vincular(_planAlimentacionBinding)
                                .Vincular(_AlimentoAdicionalBinding)
                                .Vincular(_AlimentoTablaBinding)
                                .Vincular(_ContenedorBinding);
                _colPesoBruto.ToolTip = "Peso bruto (g)";
                _colPesoBruto.CellEditor = adi;
                _colPesoBruto.CellStyle.HorzAlignment = StringAlignment.Far;
                _colPesoBruto.CellStyle.BorderStyle = Border3DStyle.Sunken;
            }

            _colPesoNeto = AgregarColumna("Peso neto\n(g)", 90, "PesoNeto")
                           .Vincular(_planAlimentacionBinding)
                           .Vincular(_AlimentoAdicionalBinding)
                           .Vincular(_AlimentoTablaBinding)
                           .Vincular(_ContenedorBinding);
            _colPesoNeto.ToolTip = "Peso neto (g)";
            _colPesoNeto.CellEditor = adi;
            _colPesoNeto.CellStyle.HorzAlignment = StringAlignment.Far;
            _colPesoNeto.CellStyle.BorderStyle = Border3DStyle.Sunken;

            if (Configuracion.Proyecto.VerPesoCocido.Checked)
            {
                _colPesoCocido = AgregarColumna("Peso cocido\n(g)", 90, "PesoCocido")
                                 .Vincular(_planAlimentacionBinding)
                                 .Vincular(_AlimentoAdicionalBinding)
                                 .Vincular(_AlimentoTablaBinding)
                                 .Vincular(_ContenedorBinding);
                _colPesoCocido.ToolTip = "Peso cocido (g)";
                _colPesoCocido.CellEditor = adi;
                _colPesoCocido.CellStyle.HorzAlignment = StringAlignment.Far;
                _colPesoCocido.CellStyle.BorderStyle = Border3DStyle.Sunken;
            }
        }

        /// <summary>
        /// The action column is narrow, has no caption, is pinned without a pin icon, and has its
        /// DataField cleared after creation.
        /// </summary>
        protected void AgregarColumnaAgregar()
        {
            // Acción
            ColAgregar = AgregarColumna("", 22, "Agregar", "", false);
            ColAgregar.ToolTip = "Agregar/Cambiar";
            ColAgregar.Pinned = true;
            ColAgregar.ShowPinIcon = false;
            ColAgregar.DataField = "";
        }

        protected void AgregarColumnaOpciones()
        {
        }

        /// <summary>
        /// Added only when VerCosto is checked. It has no binding arguments, and EsColPrecio fills
        /// its cells.
        /// </summary>
        protected void AgregarColumnaCosto()
        {
            if (!Configuracion.Proyecto.VerCosto.Checked) return;
            _colCosto = AgregarColumna("Costo", 60, "", "", false);
            _colCosto.CellStyle.HorzAlignment = StringAlignment.Far;
        }

        /// <summary>
        /// The source and PC columns link only to the two client-food bindings and size themselves
        /// to visible cells.
        /// </summary>
        protected void AgregarColumnasFuenteFrecuencia()
        {
            if (Configuracion.Proyecto.VerFuente.Checked)
            {
                _colFuente = AgregarColumna("Fuente", 80, "Fuente")
                      .Vincular(_AlimentoAdicionalBinding)
                      .Vincular(_AlimentoTablaBinding);
                _colFuente.AutoSizePolicy = ColumnAutoSizePolicy.VisibleCells;
                _colFuente.Caption = "Tabla de\nalimentos";
            }

            if (Configuracion.Proyecto.VerPC.Checked)
            {
                _colPC = AgregarColumna("PC", 40, "PC")
                        .Vincular(_AlimentoAdicionalBinding)
                        .Vincular(_AlimentoTablaBinding);
                _colPC.AutoSizePolicy = ColumnAutoSizePolicy.VisibleCells;
                _colPC.Caption = "PC";
            }

            // AgregarColumnaFrecuencia may return null. The null-conditional then skips the whole
            // chain, and the check below skips the editor assignment.
            _colFrecuencia = AgregarColumnaFrecuencia()?
                             .Vincular(_planAlimentacionBinding)
                             .Vincular(_AlimentoAdicionalBinding)
                             .Vincular(_AlimentoTablaBinding)
                             .Vincular(_ContenedorBinding)
                             .FormatoEditor(StringAlignment.Far);
            if (_colFrecuencia != null) _colFrecuencia.CellEditor = adi;
        }

        /// <summary>
        /// Adds one column per configured nutrient, or nothing when no project is loaded. Each
        /// column's Tag carries the nutrient Id, and its tooltip carries the full name.
        /// </summary>
        protected override void AgregarColumnasNutrientes(ObjectRowBinding recomendacionBinding = null)
        {
            if (Configuracion.Proyecto == null) return;
            foreach (var c in Configuracion.Proyecto.Nutrientes)
            {
                /* Reemplazar el primer espacio por un salto de línea */

                string Replace(string nombre)
                {
                    var indice = nombre.IndexOf(' ');

                    if (indice > 0)
                    {
                        var nueva = new System.Text.StringBuilder(nombre);
                        var siguiente = indice;
                        nueva[siguiente] = '\n'; // Reemplazar el espacio por salto de línea

                        return nueva.ToString();
                    }

                    return nombre;
                }

                // The name is trimmed before the caption is built, so a leading space never
                // reaches Replace.
                var col = AgregarColumna(Replace(c.Nombre.Trim()), 74, null, c.Nombre)
                                   .Vincular(_SemanaBinding)
                                   .Vincular(_CIAMenus)
                                   .Vincular(_AlimentoAdicionalBinding)
                                   .Vincular(_AlimentoTablaBinding)
                                   .Vincular(_ContenedorBinding)
                                   .Vincular(_planAlimentacionBinding);

                col.Tag = c.Id;
                if (adi != null) col.CellEditor = adi;
                col.ToolTip = c.Nombre;
                col.AutoSizePolicy = ColumnAutoSizePolicy.VisibleCells;
                col.MinWidth = 75;
                // The recommendation binding is linked last, and only when the caller passes one.
                if (recomendacionBinding != null)
                    col.Vincular(recomendacionBinding);
            }
        }

        /// <summary>
        /// The quantity column is stored in _colTamaño. It starts at 100 pixels and auto-sizes to
        /// visible cells between 100 and 300.
        /// </summary>
        protected void AgregarColumnaCantidad()
        {
            var width = 100;
            _colTamaño = AgregarColumna("Cantidad", width, "Cantidad")
                         .Vincular(_AlimentoAdicionalBinding)
                         .Vincular(_AlimentoTablaBinding)
                         .FormatoEditor(StringAlignment.Far);
            _colTamaño.CellEditor = adi;
            _colTamaño.ToolTip = "Cantidad de la porción";
            _colTamaño.AutoSizePolicy = ColumnAutoSizePolicy.VisibleCells;
            _colTamaño.Width = width;
            _colTamaño.MaxAutoSizeWidth = 300;
            _colTamaño.MinWidth = width;
        }

        /// <summary>
        /// Most bindings are keyed by a short type name. Semana and CIAMenus use the full type name
        /// from typeof, and recommendations use an object-row binding.
        /// </summary>
        protected void BindingMenus()
        {
            _ContenedorBinding = CrearBinding("CIAContenedorDieta");
            _AlimentoAdicionalBinding = CrearBinding("CIAAlimentoCliente");
            _AlimentoTablaBinding = CrearBinding("CIAAlimentoTablaCliente");
            _AnotacionBinding = CrearBinding("CIAAnotacion");
            _planAlimentacionBinding = CrearBinding("CIAPlanAlimentacion");
            _SemanaBinding = CrearBinding(typeof(Semana).FullName);
            _CIAMenus = CrearBinding(typeof(CIAMenus).FullName);
            _recomendacionBinding = CrearObjectRowBinding("CIARecomendaciones");
        }

        /// <summary>
        /// Builds the quantity editor. The calculator button and the key handler are hooked only
        /// when NewControl is true, so a reused control does not get the handlers attached twice.
        /// </summary>
        protected void InicializarEditorTamaño()
        {
            var control = CrearEditorDoubleInput();
            _cellEditorTamaño = new CellEditor { Control = control };
            _cellEditorTamaño.GetControlValue += CellEditorTamañoOnGetControlValue;
            _cellEditorTamaño.SetControlValue += CellEditorTamañoOnSetControlValue;
            _cellEditorTamaño.InitializeControl += (sender, e) =>
                                                   {
                                                       // Tag is also written by SetControlValue, with the
                                                       // ValorTamaño. GetControlValue and ClickCalculadora
                                                       // read Tag as a ValorTamaño, so they depend on that
                                                       // being the last value written.
                                                       e.Control.Tag = e.CellWidget;
                                                       if (e.NewControl)
                                                       {
                                                           var di = e.Control as DoubleInput;
                                                           if (di == null) return;
                                                           di.ButtonCalculator.Visible = true;
                                                           ValorTamaño valor = e.CellWidget.CellData.Value as ValorTamaño;
                                                           ConfigurarEditorDouble(valor, di);
                                                           di.ButtonCustomClick += ClickCalculadora;

                                                           e.Control.KeyDown += TeclaPunto;

                                                       }
                                                       else
                                                       {
                                                           var di = e.Control as DoubleInput;
                                                           if (di == null) return;
                                                           ValorTamaño valor = e.CellWidget.CellData.Value as ValorTamaño;
                                                           ConfigurarEditorDouble(valor, di);
                                                       }
                                                   };

            // Expects the cell value to be a ValorTamaño. It copies Cantidad into the input as a
            // double and keeps the item in Tag.
            void CellEditorTamañoOnSetControlValue(object sender, CellEditorSetValueEventArgs e)
            {
                var di = e.Control as DoubleInput;
                ValorTamaño item = e.Value as ValorTamaño;
                if (di == null) return;
                di.Value = (double)item.Cantidad;
                ConfigurarEditorDouble(item, di);
                di.Tag = item;
            }

            // Ignores e.Value and works from the item in Tag. The new ValorTamaño shares that
            // item's Cliente, so the measure and quantity are written directly into the client
            // object. For example, IndiceGrupo 2 and input 1.5 call SetCantidad(2, 1.5m).
            void CellEditorTamañoOnGetControlValue(object sender, CellEditorGetValueEventArgs e)
            {
                var di = e.Control as DoubleInput;
                ValorTamaño item = e.Value as ValorTamaño;
                if (di == null) return;
                item = di.Tag as ValorTamaño;
                if (item == null) return;

                ValorTamaño tamañoItem = new ValorTamaño { Cliente = item.Cliente, IndiceGrupo = item.IndiceGrupo };

                // Takes the measure from the Tag item, which the calculator dialog may have
                // changed while the editor was open.
                tamañoItem.Cliente.MedidaCasera = item.Medida;

                decimal cantidad = (decimal)di.Value;
                if (!tamañoItem.IndiceGrupo.HasValue) tamañoItem.Cliente.Cantidad = cantidad;
                else tamañoItem.Cliente.SetCantidad(tamañoItem.IndiceGrupo.Value, cantidad);

                e.Value = tamañoItem;
                di.CloseDropDown();
            }
        }

        /// <summary>
        /// Wraps a UniversalEditBox in a CellEditor, with no value handlers attached here.
        /// </summary>
        protected void IniciarEditorMedida()
        {
            _cellEditorMedida = new CellEditor();
            _editorMedida = new Infralution.Controls.UniversalEditBox();
            _cellEditorMedida.Control = _editorMedida;
        }

        /// <summary>
        /// Swaps the numeric keypad decimal key for the current culture's separator, so in a
        /// culture using a comma the keypad point types ",". Handled and SuppressKeyPress stop the
        /// original key from reaching the control.
        /// </summary>
        internal static void TeclaPunto(object sender1, KeyEventArgs e1)
        {
            if (e1.KeyData != Keys.Decimal) return;
            e1.Handled = true;
            e1.SuppressKeyPress = true;
            SendKeys.Send(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        internal static void ConfigurarEditorDouble(ValorTamaño valor, DoubleInput di)
        {
        }

        /// <summary>
        /// Falls back to "gramo" when the value, its Medida or the measure name is null or blank.
        /// </summary>
        internal static string NombreMedida(ValorTamaño valor)
        {
            if (string.IsNullOrWhiteSpace(valor?.Medida?.Medida)) return "gramo";
            return valor.Medida.Medida;
        }

        /// <summary>
        /// Builds a context from the DoubleInput that raised the click and its Tag, lists the
        /// selectable measures, and shows them in a dialog. Cancel leaves the value unchanged.
        /// Otherwise the chosen measure replaces valor.Medida, and the quantity is left as it was.
        /// </summary>
        internal static void ClickCalculadora(object sender, EventArgs e)
        {
            var contexto = new ContextoMedida();
            contexto.di = sender as DoubleInput;
            contexto.valor = contexto.di.Tag as ValorTamaño;
            contexto.fuente = contexto.valor.Cliente;
            var items = contexto.LlenarListaMedidaPreparacion(contexto.di);

            if (items == null) return;

            // The dialog grid shows the Medida and Preparacion properties of each list item.
            using (var pr = new PruebaControlesForm { Text = "Seleccione una medida casera", Arbol = { DisplayMembers = "Medida, Preparacion" } })
            {
                pr.Arbol.DataColumnCreated += ColumnHeaderGrilla;
                pr.Arbol.DataSource = items;
                if (pr.ShowDialog() == DialogResult.Cancel) return;
                contexto.asignacionMedidaCasera(pr.Arbol);
            }
        }

        internal static AdvTree CrearTreeView()
        {
            var rs = new AdvTree();
            var nodeConnector3 = new NodeConnector();
            var style3 = new DevComponents.DotNetBar.ElementStyle();
            ((ISupportInitialize)rs).BeginInit();
            // The properties are set between BeginInit and EndInit so the control applies them as
            // one batch.
            rs.AccessibleRole = AccessibleRole.Outline;
            rs.BackColor = SystemColors.Window;
            rs.BackgroundStyle.Class = "TreeBorderKey";
            rs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            rs.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            rs.Location = new Point(109, 102);
            rs.NodesConnector = nodeConnector3;
            rs.NodeStyle = style3;
            rs.PathSeparator = ";";
            rs.Styles.Add(style3);
            rs.TabIndex = 0;
            rs.Text = "advTree1";
            nodeConnector3.LineColor = SystemColors.ControlText;
            style3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            style3.Name = "elementStyle1";
            style3.TextColor = SystemColors.ControlText;
            ((ISupportInitialize)rs).EndInit();
            return rs;
        }

        /// <summary>
        /// Shows each item by its ToString text.
        /// </summary>
        internal static void NombrarMedida(object sender2, Infralution.Controls.GetItemTextEventArgs e2)
        {
            e2.Text = e2.Item.ToString();
        }

        /// <summary>
        /// The item must be a MedidaPreparacion; only its household measure is returned.
        /// </summary>
        internal static object generarValor(object item)
        {
            return ((MedidaPreparacion)item).Medida;
        }

        /// <summary>
        /// Only the Preparacion header is renamed, to add the accent. Every column auto-sizes, with
        /// the header width as its minimum.
        /// </summary>
        internal static void ColumnHeaderGrilla(object sender2, DataColumnEventArgs e2)
        {
            switch (e2.ColumnHeader.DataFieldName)
            {
                case "Medida":
                    break;
                case "Preparacion":
                    e2.ColumnHeader.ColumnName = "Preparación";
                    break;
            }

            e2.ColumnHeader.Width.AutoSizeMinHeader = true;
            e2.ColumnHeader.Width.AutoSize = true;
        }

        /// <summary>
        /// Holds the state of one calculator click: the input, the ValorTamaño it edits, and the
        /// client food whose measures are listed.
        /// </summary>
        private sealed class ContextoMedida
        {
            public CIACustomCliente fuente;
            public DoubleInput di;
            public ValorTamaño valor;

            /// <summary>
            /// Enter assigns the selected measure, closes the dropdown and suppresses the system
            /// sound. Escape only closes the dropdown.
            /// </summary>
            internal void TeclaLista(object sender2, KeyEventArgs e2)
            {
                switch (e2.KeyCode)
                {
                    case Keys.Return:
                        asignacionMedidaCasera((AdvTree)sender2);
                        di.CloseDropDown();
                        WinFormUtil.QuitarDing(e2);
                        break;
                    case Keys.Escape:
                        di.CloseDropDown();
                        break;
                }
            }

            /// <summary>
            /// Any mouse event it is attached to assigns the selection and closes the dropdown.
            /// </summary>
            internal void Mouse(object sender2, MouseEventArgs e2)
            {
                asignacionMedidaCasera((AdvTree)sender2);
                di.CloseDropDown();
            }

            /// <summary>
            /// Matches configured portions against the food name with commas removed. Only words
            /// longer than 3 characters are used, so words like "de" are dropped. Each portion
            /// whose name contains any of those words adds all its measures, labeled with the
            /// portion name as the preparation.
            /// </summary>
            internal void AgregarMedidasPreparaciones(List<MedidaPreparacion> list)
            {
                var itemsProcesados = fuente.Nombre.Replace(",", string.Empty).Palabras().Where(p => p.Length > 3).ToArray();

                foreach (var item in IxveLin.AnalisisQuimico.Configuracion.Porciones)
                {
                    if (item.Nombre.TieneAlgunaPalabra(itemsProcesados))
                    {
                        foreach (var medida in item.Medidas)
                        {
                            var nuevo = new MedidaPreparacion { Preparacion = item.Nombre, Medida = medida };

                            list.Add(nuevo);
                        }
                    }
                }
            }

            /// <summary>
            /// The list always starts with "gramo" at factor 1 and an empty preparation. The food's
            /// own household measures follow when its source is a CIAAlimento, then the portion
            /// matches. With a null client, only the gram entry is returned.
            /// </summary>
            internal List<MedidaPreparacion> LlenarListaMedidaPreparacion(DoubleInput di1)
            {
                MedidaPreparacion medidaInicial = new MedidaPreparacion
                                                  {
                                                      Preparacion = "",
                                                      Medida = new MedidaCasera("gramo", 1)
                                                  };
                List<MedidaPreparacion> items = new List<MedidaPreparacion> { medidaInicial };

                if (fuente != null)
                {
                    if (fuente.FuenteCQ is CIAAlimento fuenteConQ)
                    {
                        foreach (var medida in fuenteConQ.MedidasCaseras)
                        {
                            var nuevo = new MedidaPreparacion { Preparacion = "", Medida = medida };
                            items.Add(nuevo);
                        }
                    }

                    AgregarMedidasPreparaciones(items);
                }

                return items;
            }

            /// <summary>
            /// Does nothing when no node is selected. Otherwise the selected node's DataKey, which
            /// must be a MedidaPreparacion, sets valor.Medida, and the input is refreshed to
            /// redraw.
            /// </summary>
            internal void asignacionMedidaCasera(AdvTree list)
            {
                if (list?.SelectedNode == null) return;

                valor.Medida = (MedidaCasera)generarValor(list?.SelectedNode.DataKey);
                di.Refresh();
            }
        }

        #endregion

        public ManArbolMenusBase()
        {
        }
    }
}
