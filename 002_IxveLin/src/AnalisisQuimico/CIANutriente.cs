/*
 * Holds one nutrient value for a food as a tree item, either typed in directly or read from a row
 * of a composition table identified by a source id and a food code. Setting Valor drops the table
 * link, marking the value as custom, and raises change notifications for Valor and Fuente.
 * Actualizar looks up the linked row and copies its name and value; if no row matches, the link
 * and value are reset. Guardar and Cargar move the fields through a CAttribParser, and Cargar
 * writes fields directly, so it neither refreshes nor notifies.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VelvaTix;
using IxveLin.Annotations;
using IxveLin.ItemArbol;
using static IxveLin.AnalisisQuimico.Configuracion;

namespace IxveLin.AnalisisQuimico
{
    public class CIANutriente : CIAItemArbol, INotifyPropertyChanged
    {
        protected int FIdFuente;
        protected string FIdCodigo;
        protected int FIdNutriente;
        protected decimal FValor;
        protected string FNombreAlimento;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected override string GetNombre()
        {
            // An IdNutriente of -1 stands for the edible portion; Actualizar reads column PC for
            // it.
            if (IdNutriente==-1)
            {
                return "Parte comestible" ;
            }
            else
            {
                return ConexionAQ.Nutrientes.Nutriente(IdNutriente).Nombre;
            }
        }

        public CIANutriente()
        {
            // An IdFuente of -1 means no source table, which Fuente reports as a custom value.
            FIdFuente = -1;
            FIdCodigo = null;
            FIdNutriente = -1;
            FValor = 0.0M;
        }
            

        public int IdFuente
        {
            get => FIdFuente;
            set => FIdFuente = value;
        }

        public string IdCodigo
        {
            get => FIdCodigo;
            set => FIdCodigo = value;
        }

        public int IdNutriente
        {
            get => FIdNutriente;
            set => FIdNutriente = value;
        }

        public decimal Valor
        {
            get => FValor;
            set
            {
                FValor = value;
                // Clearing the source first makes Actualizar a no-op, since it only acts when
                // IdFuente >= 0, so the assigned value is kept.
                IdFuente = -1;
                IdCodigo = null;
                Actualizar();
                OnPropertyChanged(nameof(Valor));
                OnPropertyChanged(nameof(Fuente));
            }
        }

        public string NombreAlimento
        {
            get => FNombreAlimento;
            set => FNombreAlimento = value;
        }

        public string Fuente
        {
            get
            {
                if (IdFuente == -1)
                {
                    return "PERSONALIZADA";
                }
                else
                {
                    var tabla = ConexionAQ.TablasCQ.BuscarPorId(IdFuente);
                    return tabla.Nombre+" - " + NombreAlimento+"["+IdCodigo+"]";
                }
            }
        }

        public override void Guardar(CAttribParser datos, object aux = null)
        {
            datos["id_fuente"] = IdFuente.ToString();
            // The code key is only written when it is non-blank; Cargar then falls back to null.
            if (!String.IsNullOrWhiteSpace(IdCodigo))
            {
                datos["id_codigo"] = IdCodigo;
            }

            datos["id_nutriente"] = IdNutriente.ToString();
            datos.SetValue("valor", Valor);
        }

        public override void Cargar(CAttribParser datos, object aux = null)
        {
            FIdFuente = datos.GetValue("id_fuente", -1);
            FIdCodigo = datos.GetValue("id_codigo", (string) null);
            FIdNutriente = datos.GetValue("id_nutriente", -1);
            FValor = datos.GetValue("valor", 0.0M);
        }

        public void Actualizar()
        {
            if (IdFuente >= 0)
            { 
                // The key values follow the order of the "ID_TABLA;ID_ALM" field list, and the
                // code is wrapped in single quotes.
                var valoresClave = new object[] { IdFuente, "'"+IdCodigo+"'" };
                if (ConexionAQ.AlimentosTb.Locate("ID_TABLA;ID_ALM", valoresClave))
                {
                    NombreAlimento = ConexionAQ.AlimentosTb.FieldByName("NOMBRE")?.AsString;
                    if (IdNutriente>-1)
                    {
                        // Nutrient columns are named N plus the id, so id 7 reads column N7.
                        FValor = ConexionAQ.AlimentosTb.FieldByName("N" + IdNutriente.ToString()).AsDecimal;
                    }
                    else
                    {
                        FValor = ConexionAQ.AlimentosTb.FieldByName("PC").AsDecimal;
                    }

                    return;
                }
                else
                {
                    // With no matching row the link is dropped and the value zeroed, so the entry
                    // becomes custom; no change notification is raised here.
                    IdFuente = -1;
                    IdCodigo = null;
                    FValor = 0M;
                }
            }
        }
    }
}
