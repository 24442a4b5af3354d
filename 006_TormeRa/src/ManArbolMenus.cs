/*
 * Manages the menu tree grid. CrearBindings takes three editors by position, subscribes
 * ArbolMenu_SetCellValue, and registers row bindings for plan and recommendation items.
 * IniciarColumnas uses those stored editors and bindings, so they must be set first, and
 * DisposeArbol releases them and unsubscribes the handler. Cell reads switch on the column name,
 * and any unmatched name is treated as a nutrient column whose Tag is the nutrient Id. Cell writes
 * go through the row binding and, for nutrient columns on recommendation rows, into the
 * recommendation. Every write then notifies listeners, refreshes views and flags the project
 * modified.
 */
using System;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using TormeRa.Clases;
using TormeRa.TypeEditor;
using MPBll;
using IxveLin.Extensiones;
using EvleLia;
using EvleLia.Clases;

namespace TormeRa
{
    public class ManArbolMenus : ManArbolInfra
    {
        public string Nombre { get; set; }
        public int IndiceAQ;

        private CellEditor _editorTexto;
        private CellEditor _editorUniversal;
        private CellEditor _editorDecimal;

        private ObjectRowBinding _planAlimentacionBinding;
        private ObjectRowBinding _recomendacionBinding;



        public ManArbolMenus()
        {
            IndiceAQ = 0;
            Nombre = "Menús";
        }

        /// <summary>
        /// Toma los editores a utilizar en las distintas columnas del arbol y crea los enlaces de filas.
        /// En la posicion 0 siempre viene un editor tipo de texto.
        /// </summary>
        protected override void CrearBindings()
        {
            // Editors are taken by position, so the tree needs at least three, in the order text,
            // universal, decimal.
            _editorTexto = Arbol.Editors[0];
            _editorUniversal = Arbol.Editors[1];
            _editorDecimal = Arbol.Editors[2];

            Arbol.SetCellValue += new SetCellValueHandler(ArbolMenu_SetCellValue);

            // One binding is created for each item type name, plan items and recommendation items.
            // Both are added to the tree and kept so that IniciarColumnas can bind columns to the
            // plan binding.
            _planAlimentacionBinding= new ObjectRowBinding { TypeName = "CIAPlanAlimentacion" };
            _recomendacionBinding = new ObjectRowBinding { TypeName = "CIARecomendaciones" };

            Arbol.RowBindings.Add(_planAlimentacionBinding);
            Arbol.RowBindings.Add(_recomendacionBinding);
        }

        public override void DisposeArbol()
        {
            _editorTexto = null;
            _editorUniversal = null;
            _editorDecimal = null;

            // Removing a freshly created delegate still detaches the one added in CrearBindings,
            // because delegates to the same method on the same instance compare equal.
            Arbol.SetCellValue -= new SetCellValueHandler(ArbolMenu_SetCellValue);

            base.DisposeArbol();
        }
        protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            RowBinding rowBinding = Arbol.GetRowBinding(e.Row);

            // newValue comes from GetNewValueCell, while the row binding receives the raw
            // e.NewValue. Only newValue feeds the nutrient amount below.
            object newValue = GetNewValueCell(e.OldValue, e.NewValue);
            if (rowBinding != null)
                rowBinding.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);


            // In this class only nutrient columns get an int Tag, which is the nutrient Id set in
            // AgregarColumnasNutrientes.
            var tag = e.Column.Tag as int?;
            if (tag != null)
            {
                var rec = e.Row.Item as CIARecomendaciones;
                if (rec != null)
                {
                    // The amount is stored under that nutrient Id, then the item is synchronised.
                    // Convert.ToDecimal throws on non-numeric text and turns null into 0.
                    rec.SetCantNutriente(tag.Value, Convert.ToDecimal(newValue));
                    rec.SincronizarItem();
                }
            }

            CIAItemArbol item = e.Row.Item as CIAItemArbol;
            // Listeners receive the changed field: the nutrient Id as text (for example "12") for
            // nutrient columns, or the column's DataField otherwise.
            if (tag != null)
            {
                OnActualizarItemArbol?.Invoke(item, tag.Value.ToString(), true);
            }
            else
            {
                OnActualizarItemArbol?.Invoke(item, e.Column.DataField, true);
            }

            // The property grid refresh runs asynchronously. The search-tree path update and the
            // modified flag run on every write, whatever the column.
            Form.EjecutarAsincronico(Form.ActualizarGrillaPropiedades);
            Form.ManejadorMenus.ActualizarRutaArbolBusqueda(e.Row.Item as CIAItemArbol, true);
            Form.ProyectoModificado(false);
        }

        protected override void AgregarColumnasNutrientes(ObjectRowBinding _recomendacionBinding = null)
        {
            foreach (CNutriente nutriente in Configuracion.Proyecto.Nutrientes)
            {
                // Each project nutrient gets a 70-wide column, tagged with its Id and edited with
                // the universal editor.
                var column = AgregarColumna(nutriente.Nombre, 70);
                column.Tag = nutriente.Id;
                column.CellEditor = _editorUniversal;
            }
        }

        protected override void IniciarColumnas()
        {
            EditarEnGrilla();

            // The name column is bound to the plan binding and edited as text.
            VirtualTreeUtil.Vincular(AgregarColumnaPrincipal("Nombre", 300), _planAlimentacionBinding).CellEditor = _editorTexto;

            // AgregarColumnaFrecuencia can return null, and then no frequency column is bound or
            // given the decimal editor.
            var columnFrecuencia = AgregarColumnaFrecuencia();
            var column2 = (columnFrecuencia == null) ? null : VirtualTreeUtil.Vincular(columnFrecuencia, _planAlimentacionBinding);
            if (column2 != null)
            {
                column2.CellEditor = _editorDecimal;
            }

            // Optional columns follow the project's view settings. VerDescripcion, VerPorcion,
            // VerPesoBruto and VerCosto are read through Checked, while VerGrupo and VerTipo are
            // tested directly.
            if (Configuracion.Proyecto.VerDescripcion.Checked)
            {
                VirtualTreeUtil.Vincular(AgregarColumna("Descripción", 120, "Descripcion"), _planAlimentacionBinding).CellEditor = _editorTexto;
            }

            if (Configuracion.Proyecto.VerGrupo)
            {
                VirtualTreeUtil.Vincular(AgregarColumna("Grupo", 60), _planAlimentacionBinding).CellEditor = _editorTexto;
            }
            if (Configuracion.Proyecto.VerTipo)
            {
                VirtualTreeUtil.Vincular(AgregarColumna("Tipo", 60), _planAlimentacionBinding).CellEditor = _editorTexto;
            }

            if (Configuracion.Proyecto.VerPorcion.Checked)
            {
                VirtualTreeUtil.Vincular(AgregarColumna("Porción", 60, "Porcion"), _planAlimentacionBinding).CellEditor = _editorTexto;
            }



            if (Configuracion.Proyecto.VerPesoBruto.Checked == true)
            {
                // The weight and cost columns are added unbound. On_GetCellData fills them by
                // matching these exact strings, so the two places must change together.
                AgregarColumna("Peso Bruto(g)", 75);
            }

            AgregarColumna("Peso Neto(g)", 80);

            if (Configuracion.Proyecto.VerCosto.Checked)
            {
                AgregarColumna("Costo", 60);
            }

            // Nutrient columns are always added last, after every optional column.
            AgregarColumnasNutrientes();
        }

        /// <summary>
        /// Recupera el dato a mostrar en la celda indicada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            // Rows that are not tree items show an empty cell.
            CIAItemArbol iar = e.Row.Item as CIAItemArbol;
            if (iar == null)
            {
                e.CellData.Value = "";
                return;
            }

            CIACQuimica cuq = null;

            // When either helper returns true, the read ends here and the switch below is skipped.
            if (EsColNombre(iar, e))
                return;

            if (EsColPrefijo(iar, e))
                return;

            // Items that are not CIACQuimica leave cuq null, and the named cases then show null or
            // an empty string.
            cuq = iar as CIACQuimica;

            string cColumna = e.Column.Name;
            switch (cColumna)
            {
           
                case "Descripción":

                    e.CellData.Value = cuq?.Descripcion;

                    break;
                
                case "Fuente":
                    e.CellData.Value = cuq?.FuenteCodigo;
                    break;
                case "Grupo":
                    // Only CIAContenedorDieta items have a group; other items show null.
                    e.CellData.Value = (cuq as CIAContenedorDieta)?.GrupoAlimentos;
                    break;
                case "#":
                    e.CellData.Value = cuq?.Frecuencia;

                    break;
                case "Porción":
                    e.CellData.Value = cuq?.Porcion;

                    break;
                case "Costo":
                    if (cuq == null)
                    {
                        e.CellData.Value = string.Empty;
                    }
                    else
                    {
                        e.CellData.Value = MathUtil.RedondearCosto(cuq.Costo);
                    }

                    break;
                case "Peso Bruto(g)":

                    if (cuq == null)
                    {
                        e.CellData.Value = string.Empty;
                    }
                    else
                    {
                        // cuq is non-null in this branch, so the ?? 0 fallback is never used.
                        e.CellData.Value = MathUtil.RedondearPeso(cuq?.PesoBruto ?? 0);
                    }

                    
                    break;
                case "Peso Neto(g)":

                    if (cuq != null)
                    {
                        // Items marked CS show "C.S." when CSPesoNeto is on, a zero net weight
                        // shows blank, and any other weight is shown rounded. Rows without cuq
                        // show "C.S." only when CSAnotacion is on.
                        if (cuq.CS && Configuracion.CSPesoNeto)
                        {
                            e.CellData.Value = "C.S.";
                        }
                        else if (cuq.PesoNeto == 0)
                        {
                            e.CellData.Value = "";
                        }
                        else
                        {
                            e.CellData.Value = MathUtil.RedondearPeso(cuq.PesoNeto);
                        }
                    }
                    else
                    {
                        e.CellData.Value = Configuracion.CSAnotacion ? "C.S." : "";
                    }

                    break;
                default:

                    var men = cuq as CIACustomMenu;

                    // A "Tipo" column on an item that is not a CIACustomMenu also falls through to
                    // DatoNutriente.
                    if (men != null && cColumna == "Tipo")
                    {
                        e.CellData.Value = men.Tipo;
                    }
                    else
                    {
                        // Any unmatched column is read as a nutrient value.
                        DatoNutriente(e, typeof(CIARecomendaciones));
                    }

                    break;
            }
        }
    }
}
