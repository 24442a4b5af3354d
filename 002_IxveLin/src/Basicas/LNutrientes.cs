using System;
using System.Collections.Generic;
using System.Linq;
using IniFiles.Net;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.BD;

namespace IxveLin
{
    /// <summary>
    /// Lista de nutrientes. Los índices nut_* de los nutrientes con cálculo propio se asignan
    /// en CodigosNutrientes desde la lista cargada.
    /// </summary>
    public partial class LNutrientes : List<CNutriente>
    {
        public static int nut_calorias = (int)Basicas.Nutriente.CALORIAS;
        public static int nut_proteinas = (int)Basicas.Nutriente.PROTEINAS;
        public static int nut_p_animal = (int)Basicas.Nutriente.PROT_ANIMAL;
        public static int nut_p_vegetal = (int)Basicas.Nutriente.PROT_VEGETAL;
        public static int nut_p_avg = (int)Basicas.Nutriente.PROT_AVB;
        public static int nut_grasas = (int)Basicas.Nutriente.GRASAS;
        public static int nut_g_animal = (int)Basicas.Nutriente.GRASA_ANIMAL;
        public static int nut_g_vegetal = (int)Basicas.Nutriente.GRASA_VEGETAL;
        public static int nut_cho = (int)Basicas.Nutriente.CHO;
        public static int nut_calcio = (int)Basicas.Nutriente.CALCIO;
        public static int nut_hierro = (int)Basicas.Nutriente.HIERRO;
        public static int nut_zinc = (int)Basicas.Nutriente.ZINC;
        public static int nut_vit_a = (int)Basicas.Nutriente.VIT_A;

        private const string Seccion = "NUTRIENTES";

        public CNutriente Items(int index) => this[index];

        /// <summary>
        /// Nutriente con el id dado; null si no está en la lista.
        /// </summary>
        public CNutriente Nutriente(int id) => Find(n => n.Id == id);

        /// <summary>
        /// Nutriente cuya descripción (nombre de variable) es desc, sin distinguir mayúsculas.
        /// </summary>
        public CNutriente BuscarPorDesc(string desc)
        {
            if (string.IsNullOrEmpty(desc))
                return null;
            return Find(n => string.Equals(n.Descripcion, desc, StringComparison.OrdinalIgnoreCase));
        }

        public void CargarDesdeBD(TDataSet tabla)
        {
            Clear();
            tabla.First();
            while (tabla.Eof)
            {
                Add(new CNutriente
                {
                    Id = tabla.FieldByName("ID_NUT").AsInteger,
                    Nombre = tabla.FieldByName("NOMBRE").AsString,
                    Descripcion = tabla.FieldByName("ALIAS").AsString,
                    Unidad = tabla.FieldByName("UNIDAD").AsString,
                    DescripcionUnidad = tabla.FieldByName("DESCRIP_U").AsString,
                    Decimales = tabla.FieldByName("DECIMALES").AsInteger
                });
                tabla.Next();
            }
        }

        /// <summary>
        /// Asigna los índices nut_* desde los nutrientes cargados.
        /// </summary>
        public void CodigosNutrientes()
        {
            int Indice(Basicas.Nutriente n, int actual)
            {
                int i = FindIndex(x => x.Id == (int)n);
                return i >= 0 ? this[i].Id : actual;
            }
            nut_calorias = Indice(Basicas.Nutriente.CALORIAS, nut_calorias);
            nut_proteinas = Indice(Basicas.Nutriente.PROTEINAS, nut_proteinas);
            nut_p_animal = Indice(Basicas.Nutriente.PROT_ANIMAL, nut_p_animal);
            nut_p_vegetal = Indice(Basicas.Nutriente.PROT_VEGETAL, nut_p_vegetal);
            nut_p_avg = Indice(Basicas.Nutriente.PROT_AVB, nut_p_avg);
            nut_grasas = Indice(Basicas.Nutriente.GRASAS, nut_grasas);
            nut_g_animal = Indice(Basicas.Nutriente.GRASA_ANIMAL, nut_g_animal);
            nut_g_vegetal = Indice(Basicas.Nutriente.GRASA_VEGETAL, nut_g_vegetal);
            nut_cho = Indice(Basicas.Nutriente.CHO, nut_cho);
            nut_calcio = Indice(Basicas.Nutriente.CALCIO, nut_calcio);
            nut_hierro = Indice(Basicas.Nutriente.HIERRO, nut_hierro);
            nut_zinc = Indice(Basicas.Nutriente.ZINC, nut_zinc);
            nut_vit_a = Indice(Basicas.Nutriente.VIT_A, nut_vit_a);
        }

        /// <summary>
        /// Deja en la lista sólo los macronutrientes de la base de datos.
        /// </summary>
        public void CargarMacroNutrientes()
        {
            Clear();
            var todos = Configuracion.ConexionAQ?.Nutrientes;
            if (todos == null)
                return;
            AddRange(todos.Where(n => Nut.Macronutrientes.Contains((Basicas.Nutriente)n.Id)));
        }

        /// <summary>
        /// Guarda los ids de la lista, en orden.
        /// </summary>
        public void Guardar(CMemIni mem)
        {
            mem.WriteString(Seccion, "orden", string.Join(",", this.Select(n => n.Id)));
        }

        /// <summary>
        /// Carga la lista, en el orden guardado, con los nutrientes de la base de datos. Sin
        /// orden guardado la lista queda como estaba.
        /// </summary>
        public void CargarOrden(CMemIni mem)
        {
            string orden = mem.ReadString(Seccion, "orden", null);
            var todos = Configuracion.ConexionAQ?.Nutrientes;
            if (orden == null || todos == null)
                return;
            Clear();
            foreach (var parte in orden.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (int.TryParse(parte.Trim(), out int id))
                {
                    var n = todos.Nutriente(id);
                    if (n != null)
                        Add(n);
                }
            }
        }
    }
}
