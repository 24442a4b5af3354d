/*
 * Identifies a food by a source table id and a code. An IdFuente of -1 marks an entry shown as
 * Personalizado, which is resolved against the CIAAlimento nodes by CodigoContratista. The source
 * name and the food name are looked up through the global Configuracion connections, and the food
 * name is cached in _nombre. Guardar and Cargar persist the id, code and GUID, and Es decides
 * whether a given catalogue item is this entry.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxveLin.Clases
{
    public class FuenteCodigo
    {
        public Guid ID { get; set; } = Guid.Empty;
        public int IdFuente;
        public string _nombre;

        public string Codigo { get; set; }

        public bool EsPersonalizado => IdFuente == -1;

        public string Fuente
        {
            get
            {
                if (IdFuente == -1)
                    return "Personalizado";
                // Returns "Desconocida" when no loaded table has this id.
                return Configuracion.ConexionAQ.TablasCQ.Where(tabla => tabla.Id == IdFuente).FirstOrDefault()?.Nombre ?? "Desconocida";
            }
        }

        public string Nombre
        {
            get
            {
                // The cache is only partial. A cached "" is blank, so it is recomputed on every
                // read, and zero or one CIAAlimento match is never stored; only the multi-match
                // summary and the table lookup are cached.
                if (!string.IsNullOrWhiteSpace(_nombre))
                    return _nombre;
                if (IdFuente == -1)
                {
                    if (string.IsNullOrWhiteSpace(Codigo))
                        return _nombre = "";
                    List<CIAAlimento> alimentos = Configuracion.ServidorFuentesCQ.Alimentos?.Nodos.OfType<CIAAlimento>().Where(alimento => alimento.CodigoContratista == Codigo).ToList() ?? new List<CIAAlimento>();
                    switch (alimentos.Count)
                    {
                        case 0:
                            return "- NO ENCONTRADO -";
                        case 1:
                            return alimentos[0].Nombre;
                        default:
                            // Three nodes sharing the code yield the first name followed by " y 2
                            // más".
                            return _nombre = alimentos[0].Nombre + $" y {alimentos.Count - 1} más";
                    }
                }
                string idCodigo = Codigo;
                return _nombre = ConsultarNombre(IdFuente, idCodigo);
            }
        }

        private string ConsultarNombre(int IdFuente, string idCodigo)
        {
            if (IdFuente < 0)
                return "- NO ENCONTRADO -";
            if (idCodigo == null)
                return "- NO ENCONTRADO -";
            // Locate searches the composite key of table id and food code, with the code wrapped
            // in single quotes. When it succeeds, the dataset sits on that row, and FieldByName
            // then reads the row's NOMBRE.
            if (!Configuracion.ConexionAQ.AlimentosTb.Locate("ID_TABLA;ID_ALM", new object[] { IdFuente, "'" + idCodigo + "'" }))
                return "- NO ENCONTRADO -";
            return Configuracion.ConexionAQ.AlimentosTb.FieldByName("NOMBRE").AsString;
        }

        public virtual void Guardar(CAttribParser parser)
        {
            parser.GuardarProp(IdFuente, nameof(IdFuente), 0);
            parser.GuardarProp(Codigo, nameof(Codigo));
            // The GUID is written inside braces, a form Guid.TryParse accepts; Cargar turns a
            // missing or unparsable value into Guid.Empty.
            parser["id"] = "{" + ID.ToString() + "}";
        }

        public virtual void Cargar(CAttribParser parser)
        {
            // A missing IdFuente loads as 0, the value Guardar leaves out; custom entries store -1.
            IdFuente = parser.ReadInt(nameof(IdFuente), 0);
            Codigo = parser.ReadString(nameof(Codigo));
            if (Guid.TryParse(parser["id"], out Guid guid))
                ID = guid;
            else
                ID = Guid.Empty;
        }

        /// <summary>
        /// An entry with IdFuente -1 matches only a CIAAlimento, either by code or by the resolved
        /// Nombre, and reading Nombre may trigger the lookup. Any other entry matches only a
        /// CIAAlimentoTabla with the same IdFuenteBD and Codigo.
        /// </summary>
        protected bool Es(CIAFuenteCQ fuenteCq)
        {
            CIAAlimentoTabla alimentoTabla = fuenteCq as CIAAlimentoTabla;
            CIAAlimento alimentoContratista = fuenteCq as CIAAlimento;
            if (EsPersonalizado)
            {
                if (alimentoContratista == null)
                    return false;
                if (alimentoContratista.CodigoContratista == Codigo)
                    return true;
                if (alimentoContratista.Nombre == Nombre)
                    return true;
                return false;
            }
            if (alimentoTabla == null)
                return false;
            if (alimentoTabla.IdFuenteBD == IdFuente && alimentoTabla.Codigo == Codigo)
                return true;
            return false;
        }
    }
}
