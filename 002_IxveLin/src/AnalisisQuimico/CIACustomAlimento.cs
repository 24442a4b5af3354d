/*
 * Models a food item whose nutrient amounts come from one row of the composition table
 * AlimentosTb, found by a table id and a food code, plus any nutrients the user adds.
 * SetFuenteAlimentos clears the nutrients, stores the id pair and calls CargarNutrientes. That
 * method locates the row and copies the name, then optionally the description, group and edible
 * part, then every non-null N{i} column into FCantNutriente. ActualizarNutrientes repeats the load
 * with nutrients only and overlays NutrientesAdicionales, scaled by FactorNutrientes. An id of -1
 * or a null code marks the item as custom, giving an empty code and the source name
 * "Personalizado".
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using CWControls.PropertyGridEx;
using VelvaTix;
using IxveLin.TypeEditor;
using IxveLin.PropertyEditor;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using VCLClasses;
using IxveLin.Converter;

namespace IxveLin.AnalisisQuimico
{
    [System.ComponentModel.ReadOnly(false)]
    public class CIACustomAlimento : CIAFuenteCQ
    {
        /// <summary>
        /// Set to -1 by the constructor; the value -1 means no source table.
        /// </summary>
        protected int FIdFuenteBD;

        /// <summary>
        /// Null together with FIdFuenteBD -1 means the food has no table source.
        /// </summary>
        protected string FIdCodigoBD;

        public decimal FDensidad;

        /// <summary>
        /// Name as read from the table row. It is filled on every successful load, even when the
        /// identification fields are not copied, so it can differ from Nombre.
        /// </summary>
        protected string FNombreAlimentoTb;

        [System.ComponentModel.Browsable(false)]
        public int IdFuenteBD
        {
            get { return FIdFuenteBD; }
        }

        [System.ComponentModel.Browsable(false)]
        public string IdCodigoBD
        {
            get { return FIdCodigoBD; }
        }

        [System.ComponentModel.Browsable(false)]
        public string NombreAlimentoTb
        {
            get { return FNombreAlimentoTb; }
        }

        // *** CONSTRUCTOR

        public CIACustomAlimento()
        {
            FDescripcion = "";
            FIdFuenteBD = -1;
            FIdCodigoBD = null;
            FDensidad = decimal.One;
            FModificado = false;
        }

        public override void ActualizarNutrientes()
        {
            InicializarNutrientes();
            // All three flags are false, so only nutrient columns are reloaded and a name,
            // description, group or PC the user edited is kept.
            CargarNutrientes(IdFuenteBD, IdCodigoBD, false, false, false);

            int nnut = NutrientesAdicionales.Nodos.Count;

            // With no added nutrients, the values stay exactly as loaded from the table.
            if (nnut == 0)
                return;
            NutrientesAdicionales.ActualizarDatos();
            decimal f;
            // A factor of zero or below falls back to 1. For example, factor 0.5 turns an added
            // value of 10 into 5, while factor 0 leaves it at 10.
            if (FactorNutrientes > decimal.Zero)
                f = FactorNutrientes;
            else
                f = decimal.One;
            // Each added nutrient overwrites the table amount at its IdNutriente index.
            for (int i = 0; i < nnut; i++)
                FCantNutriente[NutrientesAdicionales.Nutriente(i).IdNutriente] = NutrientesAdicionales.Nutriente(i).Valor * f;
        }

        // ********************************************************
        //  INICIO DE FUNCIONES Y PROCEDIMIENTOS PARA PROPERTYGRID
        // ********************************************************

        public override void FormatProp(ref string propName, ref bool CanShow, ref Color Color)
        {
            base.FormatProp(ref propName, ref CanShow, ref Color);
        }

        protected override string GetCodigo()
        {
            // A missing source table or a missing code gives an empty code.
            if ((IdFuenteBD == -1) || (IdCodigoBD == null))
                return "";
            else
                return IdCodigoBD.ToString();
        }

        protected override string GetNombreFuente()
        {
            if ((IdFuenteBD == -1) || (IdCodigoBD == null))
                return "Personalizado";
            else
                return Configuracion.ConexionAQ.TablasCQ.BuscarPorId(IdFuenteBD).Nombre;
        }

        /// <summary>
        /// Converts the edible-part percentage to a fraction, so PC 80 gives 0.8. A PC of 0 is
        /// treated as fully edible and gives 1.
        /// </summary>
        protected override decimal GetFC()
        {
            if (PC == 0)
                return 1.0M;
            return PC / 100.0M;
        }

        // ProcedimientoPublic
        public void CargarNutrientes(int idFuente, string idCodigo, bool identificacion, bool grupo, bool pc)
        {
            // A negative table id or a blank code loads nothing, and the current values are left
            // as they are.
            if (idFuente < 0) return;
            if (string.IsNullOrWhiteSpace(idCodigo)) return;

            // Searches on the compound key of table id and food code, with the code quoted as
            // text.
            if (!Configuracion.ConexionAQ.AlimentosTb.Locate("ID_TABLA;ID_ALM", idFuente, "'" + idCodigo + "'"))
            {
                // If the row is not found, a desktop error is shown and no field is changed.
                MPUtil.MensajeEscritorioError("<b>ERROR CARGANDO ALIMENTO PERSONALIZADO</b><br/>" + string.Format(" <b>{0}</b>: No se pudo cargar el alimento ({1}) de la tabla {2}",
                  Nombre, idCodigo, idFuente));
                return;
            }

            FNombreAlimentoTb = Configuracion.ConexionAQ.AlimentosTb.FieldByName("NOMBRE").AsString;

            if (identificacion)
            {
                FNombre = Configuracion.ConexionAQ.AlimentosTb.FieldByName("NOMBRE").AsString;
                FDescripcion = Configuracion.ConexionAQ.AlimentosTb.FieldByName("DESCRIP").AsString;
            }

            if (grupo)
            {
                this.FIdGrupo = Configuracion.ConexionAQ.AlimentosTb.FieldByName("ID_GRUPO").AsInteger;
            }

            if (pc)
                FPC = Configuracion.ConexionAQ.AlimentosTb.FieldByName("PC").AsInteger;

            for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
            {
                // Null columns are skipped, so those nutrients keep whatever value they already
                // held.
                if (!Configuracion.ConexionAQ.AlimentosTb.FieldByName("N" + i).IsNull)
                    FCantNutriente[i] = Configuracion.ConexionAQ.AlimentosTb.FieldByName("N" + i).AsDecimal;
            }
        }

        public void SetFuenteAlimentos
        (
            int idFuente
            , string idCodigo
            , bool usarInformacion = true
            , bool usarGrupo = true
            , bool usarPC = true
        )
        {
            // Clearing first keeps nutrients from a previous source from lingering when the new
            // row leaves columns null.
            this.InicializarNutrientes();

            FIdFuenteBD = idFuente;
            FIdCodigoBD = idCodigo;

            // Runs when either part is set; CargarNutrientes then rejects a negative id or a blank
            // code on its own.
            if (idFuente > -1 || idCodigo != null)
                CargarNutrientes(idFuente, idCodigo, usarInformacion, usarGrupo, usarPC);

            // The item is flagged as modified even when the load found nothing.
            FModificado = true;
        }
    }
}
