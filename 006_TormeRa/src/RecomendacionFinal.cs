using IxveLin.Antro;
using IxveLin.BD;
using IxveLin.Clases.RIEN;
using MPBll.RIEN;
using MPDalc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa
{
    public class RecomendacionFinal : FuncionesRIEN
    {
        public decimal IMCObjetivo { get; set; }

        /// <summary>
        /// Valida los datos del antropométricos que serán ingresados en estos métodos de creación de recomendaciones RIEN.
        /// </summary>
        /// <param name="lst">Objetos RIEN divididos en su respectivo grupo</param>
        /// <param name="mostrarMesajes">Indica si mostrará los mensajes automáticamente</param>
        /// <returns>Verdadero si los datos son correctos. Falso si hay errores</returns>
        public bool ValidarDatos(List<GrupoRIEN> lst, bool mostrarMesajes)
        {
            // MostrarMensajes is overridden only for this call and always restored in finally,
            // even on an early return.
            var _MostrarMensajes = MostrarMensajes; //res
            MostrarMensajes = mostrarMesajes;       //res
            MsgError.Clear();
            try
            {
                foreach (var obj in lst)
                {
                    // Groups with a zero share are not validated. Validation stops at the first
                    // error found.
                    if (obj.PesoGrupo == 0) //No se aplican las validaciones si el usuario no inició con el grupo respectivo.
                        continue;

                    // A total between 99 and 100 is accepted, so rounded shares like 33.33 + 66.67
                    // or 49.5 + 49.5 still pass.
                    if ((obj.PesoHombres + obj.PesoMujeres < 99) || (obj.PesoHombres + obj.PesoMujeres > 100))
                    {
                        Print($"La suma de 'Porcentaje Hombres' y 'Porcentaje Mujeres' debe dar como resultado 100 ({obj.Grupo}).", "Importar recomendaciones");
                        return false;
                    }

                    if (!EsValidoAntro(obj.Hombres, obj.PesoHombres, "Hombres - " + obj.Grupo))
                        return false;
                    if (!EsValidoAntro(obj.Mujeres, obj.PesoMujeres, "Mujeres - " + obj.Grupo))
                        return false;
                };
            }
            finally
            {
                MostrarMensajes = _MostrarMensajes;     //res
            }

            return true;
        }

        /// <summary>
        /// Gathers all messages for every group into MsgError instead of stopping at the first
        /// one. An empty list returns true.
        /// </summary>
        public bool ValidarDatos2(List<GrupoRIEN> lst, bool mostrarMesajes)
        {            
            var _MostrarMensajes = MostrarMensajes;  //res
            MostrarMensajes = mostrarMesajes;        //res
            MsgError.Clear();

            try
            {
                foreach (var obj in lst)
                {
                    if (obj.EdadMinima == 0)
                        Print("El valor del Campo 'Edad Mínima' debe ser mayor a 0.", "");
                    if (obj.EdadMaxima == 0)
                        Print("El valor del Campo 'Edad Máxima' debe ser mayor a 0.", "");
                    else if (obj.EdadMinima > obj.EdadMaxima)
                        Print("El valor del Campo 'Edad Mínima' no debe ser mayor al valor del campo 'Edad Máxima.'", "");
                    // A zero total gets its own message, and the 99–100 check is then skipped.
                    if (obj.PesoHombres + obj.PesoMujeres == 0)
                        Print("El valor del Campo 'Hombres' y/o el valor del campo 'Mujeres' deber ser mayor a 0.", "");
                    else if ((obj.PesoHombres + obj.PesoMujeres < 99) || (obj.PesoHombres + obj.PesoMujeres > 100))
                        Print($"La suma de 'Porcentaje Hombres' y 'Porcentaje Mujeres' debe dar como resultado 100 ({obj.Grupo}).", "");

                    EsValidoAntro2(obj.Hombres, obj.PesoHombres, "Hombre - " + obj.Grupo);
                    EsValidoAntro2(obj.Mujeres, obj.PesoMujeres, "Mujer - " + obj.Grupo);
                };
            }
            finally
            {
                MostrarMensajes = _MostrarMensajes;     //res
            }

            return MsgError.ToString().Length == 0;
        }

        public bool ValidarDatos(List<GrupoRIEN> lst)
        {
            return true;
        }

        /// <summary>
        /// Infants (tipoEdad "m") need weight and feeding type. Everyone else needs weight, height
        /// and activity level. The pregnancy and breastfeeding checks run afterward.
        /// </summary>
        private bool EsValidoAntro(AntroGrupoRIEN obj, decimal pesoGrupo, string generoAntro)
        {
            if (pesoGrupo == 0) //No se realizan las validaciones si no iniciaron con el grupo.
                return true;

            var lactancia = (int)obj.AlimentacionBebe;
            var gTemp = obj.Genero.ToString();
            var edad = GetEdad.Invoke(obj.Edad);
            var tipoEdad = GetTipoEdad.Invoke(obj.Edad);
            var af = GetAF.Invoke(obj.ActividadFisica);

            if (tipoEdad == "m")
            {
                if (obj.Peso == 0)
                {
                    Print("Debe ingresar el respectivo peso.", generoAntro);
                    return false;
                }
                if (lactancia == 0)
                {
                    Print("Debe seleccionar un valor en el campo 'Tipo de alimentación'.", generoAntro);
                    return false;
                }
            }
            else
            {
                if (obj.Peso == 0)
                {
                    Print("Debe ingresar el respectivo peso.", generoAntro);
                    return false;
                }
                if (obj.Talla == 0)
                {
                    Print("Debe ingresar la respectiva talla.", generoAntro);
                    return false;
                }
                if (af == 0)
                {
                    Print("Debe seleccionar un valor en el campo 'Nivel actividad'.", generoAntro);
                    return false;
                }
            }

            // The as cast yields null for a non-Mujer object, which EsValidoAntroM treats as
            // valid.
            return EsValidoAntroM(obj as AntroGrupoRIEN_Mujer, generoAntro);
        }

        private bool EsValidoAntro2(AntroGrupoRIEN obj, decimal pesoGrupo, string generoAntro)
        {
            if (pesoGrupo == 0) //No se realizan las validaciones si no iniciaron con el grupo.
                return true;

            var lactancia = (int)obj.AlimentacionBebe;
            var gTemp = obj.Genero.ToString();
            var edad = GetEdad.Invoke(obj.Edad);
            var tipoEdad = GetTipoEdad.Invoke(obj.Edad);
            var af = GetAF.Invoke(obj.ActividadFisica);

            // Cast once here so that the women's checks can run after the general messages have
            // been recorded.
            AntroGrupoRIEN_Mujer mujer = obj as AntroGrupoRIEN_Mujer;

            if (obj.Peso == 0)
                Print("El valor del campo 'Peso (kg)' debe ser mayor a 0.", generoAntro);

            if (tipoEdad == "m")
            {
                if (lactancia == 0)
                    Print("Debe seleccionar un valor en el campo 'Tipo de alimentación'.", generoAntro);
            }
            else
            {
                if (obj.Talla == 0)
                    Print("El valor del campo 'Talla (m)' debe ser mayor a 0.", generoAntro);
                if (af == 0)
                    Print("Debe seleccionar un valor en el campo 'Actividad Física'.", generoAntro);
            }

            return EsValidoAntroM2(mujer, generoAntro);
        }

        private bool EsValidoAntroM(AntroGrupoRIEN_Mujer obj, string generoAntro)
        {
            void Action(string text)
            {
                Print(text, "Importar recomendaciones (" + generoAntro + ")");
            }

            if (obj == null)
                return true;

            // A section counts as filled in when any of its two enum fields is past its first
            // value. Once one field is set, the other must be chosen too.
            var esGestacion = ((int)obj.Gestacion > 0) || ((int)obj.AdicionEnergiaGestante > 0);
            var esLactancia = ((int)obj.PeriodoLactancia > 0) || ((int)obj.EstadoNutricionalLactancia > 0);

            // Pregnancy or breastfeeding data on a Hombre record is rejected before the
            // completeness checks.
            if (obj.Genero == Genero.Hombre && (esGestacion || esLactancia))
            {
                Action("Los campos de Mujer-Gestación y Mujer-Lactancia no aplican para el género 'Hombre'.");
                return false;
            }
            if (esGestacion)
            {
                if (obj.AdicionEnergiaGestante == AdicionEnergiaGestante.NoAplica)
                {
                    Action("Debe seleccionar un valor en el campo 'Adición de Energía' (Mujer-Gestación).");
                    return false;
                }
                if (obj.Gestacion == Gestacion.NoAplica)
                {
                    Action("Debe seleccionar un valor en el campo 'Trimestre' (Mujer-Gestación).");
                    return false;
                }
            }
            if (esLactancia)
            {
                if (obj.PeriodoLactancia == PeriodoLactancia.NoAplica)
                {
                    Action("Debe seleccionar un valor en el campo 'Periodo' (Mujer-Lactancia).");
                    return false;
                }
                if (obj.EstadoNutricionalLactancia == EstadoNutricionalLactancia.NoAplica)
                {
                    Action("Debe seleccionar un valor en el campo 'Estado Nutricional' (Mujer-Lactancia).");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only records the messages and still returns true for missing selections. The caller
        /// decides validity from MsgError.
        /// </summary>
        private bool EsValidoAntroM2(AntroGrupoRIEN_Mujer obj, string generoAntro)
        {
            void Action(string text)
            {
                Print(text, generoAntro);
            }

            if (obj == null)
                return true;

            var esGestacion = ((int)obj.Gestacion > 0) || ((int)obj.AdicionEnergiaGestante > 0);
            var esLactancia = ((int)obj.PeriodoLactancia > 0) || ((int)obj.EstadoNutricionalLactancia > 0);

            if (obj.Genero == Genero.Hombre && (esGestacion || esLactancia))
            {
                Action("Los campos de Mujer-Gestación y Mujer-Lactancia no aplican para el género 'Hombre'.");
                return false;
            }
            if (esGestacion)
            {
                if (obj.AdicionEnergiaGestante == AdicionEnergiaGestante.NoAplica)
                    Action("Debe seleccionar un valor en el campo 'Adición de Energía' (Mujer-Gestación).");
                if (obj.Gestacion == Gestacion.NoAplica)
                    Action("Debe seleccionar un valor en el campo 'Trimestre' (Mujer-Gestación).");
            }
            if (esLactancia)
            {
                if (obj.PeriodoLactancia == PeriodoLactancia.NoAplica)
                    Action("Debe seleccionar un valor en el campo 'Periodo' (Mujer-Lactancia).");
                if (obj.EstadoNutricionalLactancia == EstadoNutricionalLactancia.NoAplica)
                    Action("Debe seleccionar un valor en el campo 'Estado Nutricional' (Mujer-Lactancia).");
            }

            return true;
        }

        /// <summary>
        /// Procesa y obtiene el conjunto de datos RIEN de un grupo determinado.
        /// </summary>
        /// <param name="grupo">Grupo a procesar</param>
        /// <param name="genero">Genero que se requiere de los datos RIEN (Hombre o Mujer)</param>
        /// <param name="calcularPromedio">Indica si calculará el promedio de los lineamientos dentro de un rango. 
        /// False para utilizar el máximo de lineamientos en la fecha de hoy</param>
        /// <returns>Lista con el consentimiento de datos RIEN</returns>
        public List<RecomendacionRIEN> Procesar(GrupoRIEN grupo, Genero genero, bool calcularPromedio = false)
        {
            List<RecomendacionRIEN> lstPorcentaje;

            if (genero == Genero.Hombre)
            {
                lstPorcentaje = grupo.PesoHombres <= 0 ? new List<RecomendacionRIEN>() :
                                ObtenerDatosRIEN(grupo.Hombres, grupo.EdadMinima, grupo.EdadMaxima, calcularPromedio);
            }
            else
            {
                lstPorcentaje = grupo.PesoMujeres <= 0 ? new List<RecomendacionRIEN>() :
                                ObtenerDatosRIEN(grupo.Mujeres, grupo.EdadMinima, grupo.EdadMaxima, calcularPromedio);
            }
            lstPorcentaje.ForEach(i =>
            {
                i.ValorMinimo = MathUtil.TruncarDecimal(i.ValorMinimo);
                i.ValorMaximo = MathUtil.TruncarDecimal(i.ValorMaximo);
            });

            return lstPorcentaje;
        }

        /// <summary>
        /// Obtiene los datos de lineamientos RIEN.
        /// </summary>
        /// <param name="rec">Grupos del análisis</param>
        /// <param name="calcularPromedio">Indica si obtendrá la respectiva costumbre, ya sea por promedio o los máximos de la fecha actual.
        /// True para obtener el promedio y False para obtener el máximo de lineamientos. </param>
        /// <returns></returns>
        public List<RecomendacionRIEN> Procesar(List<GrupoRIEN> rec, bool calcularPromedio = true)
        {
            var lstG = new List<RecomendacionRIEN>();

            rec.ForEach(i =>
            {
                // Groups with an inverted age range or zero share are skipped silently and add
                // nothing to the total.
                if (i.EdadMinima > i.EdadMaxima)
                    return; //Error en la edad. edad mínima es mayor a la edad máxima.
                if (i.PesoGrupo == 0)
                    return; //Omite si el grupo es 0.

                // A sex with zero or negative share contributes an empty list, so SumarSexos returns
                // only the other sex's nutrients.
                var pH = i.PesoHombres > 0 ? ObtenerDatosRIEN(i.Hombres, i.EdadMinima, i.EdadMaxima, calcularPromedio) : new List<RecomendacionRIEN>();
                var pM = i.PesoMujeres > 0 ? ObtenerDatosRIEN(i.Mujeres, i.EdadMinima, i.EdadMaxima, calcularPromedio) : new List<RecomendacionRIEN>();

                pH.ForEach(j => AplicarPorcentaje(j, i.PesoHombres));
                pM.ForEach(j => AplicarPorcentaje(j, i.PesoMujeres));

                var consolidado = SumarSexos(pH, pM);

                // After the sex mix, the group's own share is applied. Example: 1200 + 800 = 2000
                // kcal for a group with PesoGrupo 25 contributes 500 to the total.
                consolidado.ForEach(j => AplicarPorcentaje(j, i.PesoGrupo));
                lstG.AddRange(consolidado);
            });

            // Adds up the weighted contributions of all groups per nutrient. The first occurrence
            // is copied into a new object, so the group lists are not modified by the summing.
            var dictFinal = new Dictionary<int, RecomendacionRIEN>();
            RecomendacionRIEN obj;
            lstG.ForEach(i =>
            {
                // obj is captured from outside the lambda, and TryGetValue resets it to null when
                // the key is missing, so each iteration starts from the right state.
                dictFinal.TryGetValue(i.IdNutriente, out obj);
                if (obj == null)
                    dictFinal.Add(i.IdNutriente, new RecomendacionRIEN { IdNutriente = i.IdNutriente, Nombre = i.Nombre, ValorMinimo = i.ValorMinimo, ValorMaximo = i.ValorMaximo });
                else
                {
                    obj.ValorMinimo += i.ValorMinimo;
                    obj.ValorMaximo += i.ValorMaximo;
                }
            });
            var finalLST = dictFinal.Values.ToList();
            finalLST.ForEach(i =>
            {
                // Truncation is done only after summing, so the per-group fractions are not lost
                // before they add up.
                i.ValorMinimo = MathUtil.TruncarDecimal(i.ValorMinimo);
                i.ValorMaximo = MathUtil.TruncarDecimal(i.ValorMaximo);
                // The target starts at the lower bound of the range.
                i.ValorObjetivo = i.ValorMinimo;
            });

            if (rec.Count > 0)
                RIENUtil.GetStringAMDR(rec[0], finalLST); //No importa el grupo que le envíe se van a mantener igual.
            return finalLST;
        }

        /// <summary>
        /// Scales both bounds by a percentage share in place, so it mutates the list item it is
        /// given. Example: ValorMinimo 2000 with p = 60 becomes 1200.
        /// </summary>
        internal static void AplicarPorcentaje(RecomendacionRIEN r, decimal p)
        {
            r.ValorMaximo = r.ValorMaximo * p / 100;
            r.ValorMinimo = r.ValorMinimo * p / 100;
        }

        /// <summary>
        /// Obtiene los datos de lineamientos RIEN de acuerdo con el género y tipo de edad del paciente.
        /// </summary>
        /// <param name="obj">Datos del antropométrico de un género en específico.</param>
        /// <param name="edadMinima">Edad mínima del grupo a procesar.</param>
        /// <param name="edadMaxima">Edad máxima del grupo a procesar.</param>
        /// <param name="calcularPromedio">True para obtener el promedio de AMDR y False para obtener los máximos de lineamientos de acuerdo con la fecha actual.</param>
        /// <returns></returns>
        private List<RecomendacionRIEN> ObtenerDatosRIEN(AntroGrupoRIEN obj, int edadMinima, int edadMaxima, bool calcularPromedio)
        {
            RIENRepository recomendaciones = IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.RecomendacionesRIEN;
            var genero    = obj.Genero.ToString();
            var edad      = GetEdad.Invoke(obj.Edad);
            var tipoEdad  = GetTipoEdad.Invoke(obj.Edad);
            bool esGestante, esLactante;

			var energiaObj = new EnergiaRIEN { IMCObjetivo = IMCObjetivo };
			// GetEnergia also reports, through its out parameters, whether the person is pregnant
			// or breastfeeding. Those flags then choose the micronutrient rows.
			var energia = energiaObj.GetEnergia(edadMinima, edadMaxima, obj, recomendaciones, genero, tipoEdad, edad, out esGestante, out esLactante, calcularPromedio);

            var lstRecomendaciones = ObtenerMicronutrientes(recomendaciones, genero, tipoEdad, edad, edadMinima, edadMaxima, esGestante, esLactante, calcularPromedio);

            // Macronutrient contributions are derived from the total energy. The ids 2, 5 and 10
            // select proteins, fat and CHOS. FirstOrDefault yields null when the nutrient is
            // absent.
            GetAporteMN(energia, lstRecomendaciones.FirstOrDefault(i => i.IdNutriente == 2), enumMacroNutriente.Proteinas, tipoEdad);
            GetAporteMN(energia, lstRecomendaciones.FirstOrDefault(i => i.IdNutriente == 5), enumMacroNutriente.Grasas, tipoEdad);
            GetAporteMN(energia, lstRecomendaciones.FirstOrDefault(i => i.IdNutriente == 10), enumMacroNutriente.Carbohidratos, tipoEdad);

            // Energy goes first as id 1 and is given only a minimum. ValorMaximo is left at its
            // default.
            var r = new RecomendacionRIEN { IdNutriente = 1, Nombre = "Calorías", ValorMinimo = energia };
            lstRecomendaciones.Insert(0, r); //Agregamos al inicio la Energía

            return lstRecomendaciones;
        }
        /// <summary>
        /// Obtiene la costumbre en micronutrientes.
        /// </summary>
        /// <param name="recomendaciones">Conexión a la base de datos RIEN.</param>
        /// <param name="genero">Género que se requiere obtener los datos. Formatos: "Hombre" o "Mujer".</param>
        /// <param name="tipoEdad">Indica el formato de la variable 'tipoEdad'. Formatos: "m" (meses) o "a" (años).</param>
        /// <param name="edad">Número que indica la edad del paciente.</param>
        /// <param name="edadMinima">Edad mínima del grupo RIEN.</param>
        /// <param name="edadMaxima">Edad máxima del grupo RIEN.</param>
        /// <param name="esGestante">Indica si se requiere información en la etapa de gestación.</param>
        /// <param name="esLactante">Indica si se requiere información en la etapa de lactancia.</param>
        /// <param name="calcularPromedio">True para obtener el promedio de AMDR y False para obtener los máximos de lineamientos de acuerdo con la fecha actual.</param>
        /// <returns>Listado de objetos RIEN.</returns>
        private List<RecomendacionRIEN> ObtenerMicronutrientes(RIENRepository recomendaciones, string genero, string tipoEdad, int edad, int edadMinima, int edadMaxima, bool esGestante, bool esLactante, bool calcularPromedio = false)
        {
            // Without averaging, only the rows for the exact age are read.
            if (!calcularPromedio)
                return recomendaciones.ObtenerDatos(genero, tipoEdad, edad, edad, esGestante, esLactante);

            var grupos = RIENUtil.ObtenerGruposMN(edadMinima, edadMaxima, tipoEdad);
            var dict = new Dictionary<int, List<RecomendacionRIEN>>();
            List<RecomendacionRIEN> act;

            grupos.ForEach(i =>
            {
                // Each subgroup is queried by its minimum age only.
                var recomendacionesGruposUnicos = recomendaciones.ObtenerDatos(genero, tipoEdad, i.EdadMinima, i.EdadMinima, esGestante, esLactante);
                recomendacionesGruposUnicos.ForEach(j =>
                {
                    dict.TryGetValue(j.IdNutriente, out act);
                    if (act == null)
                        dict.Add(j.IdNutriente, new List<RecomendacionRIEN> { j });
                    else
                        act.Add(j);
                });
            });

            var lst = new List<RecomendacionRIEN>();
            foreach (var item in dict)
            {
                // The last row gathered for a nutrient is reused and overwritten with the
                // averages, so its other fields come from the last subgroup.
                var obj  = item.Value[item.Value.Count - 1];
                // Zeros are excluded from the averages so that subgroups without a value don't
                // pull the mean down. Example: minimums 10, 0 and 20 average to 15. When all are
                // zero, the result is 0.
                var objs = item.Value.Where(x => x.ValorMinimo > 0);
                var objf = item.Value.Where(x => x.ValorMaximo > 0);

                obj.ValorMinimo = objs.Any() ? objs.Average(s => s.ValorMinimo) : 0;
                obj.ValorMaximo = objf.Any() ? objf.Average(s => s.ValorMaximo) : 0;
                lst.Add(obj);
            }

            return lst;
        }

        /// <summary>
        /// Merges the men's and women's lists by IdNutriente, adding the bounds when both have the
        /// nutrient and copying them when only one does. The inputs are expected to be already
        /// scaled by each sex's share, so the sum is a weighted mix. ToDictionary throws if either
        /// list repeats an IdNutriente.
        /// </summary>
        internal static List<RecomendacionRIEN> SumarSexos(List<RecomendacionRIEN> hom, List<RecomendacionRIEN> muj)
        {
            var res = new List<RecomendacionRIEN>();
            var d_homb = hom.ToDictionary(x => x.IdNutriente, x => x);
            var d_muj  = muj.ToDictionary(x => x.IdNutriente, x => x);
            var keys = d_homb.Keys.ToList();
            keys.AddRange(d_muj.Keys.ToList());
            var finalK = keys.Distinct().ToList();

            RecomendacionRIEN obj1;
            finalK.ForEach(i =>
            {
                // A new object is built for every key, so the merged list never shares instances
                // with the inputs.
                var r = new RecomendacionRIEN { IdNutriente = i };

                d_homb.TryGetValue(i, out obj1);
                bool existe = false;
                if (obj1 != null)
                {
                    existe = true;
                    obj1 = d_homb[i];
                    r.Nombre = obj1.Nombre;
                    r.ValorMinimo = obj1.ValorMinimo;
                    r.ValorMaximo = obj1.ValorMaximo;
                    r.AMDR = obj1.AMDR;
                }
                d_muj.TryGetValue(i, out obj1);
                if (obj1 != null)
                {
                    if (existe)
                    {
                        r.ValorMinimo = r.ValorMinimo + obj1.ValorMinimo;
                        r.ValorMaximo = r.ValorMaximo + obj1.ValorMaximo;
                        // When both sexes have the nutrient, AMDR is taken from the women's entry.
                        r.AMDR = obj1.AMDR;
                    }
                    else
                    {
                        r.Nombre = obj1.Nombre;
                        r.ValorMinimo = obj1.ValorMinimo;
                        r.ValorMaximo = obj1.ValorMaximo;
                        r.AMDR = obj1.AMDR;
                    }
                }
                res.Add(r);
            });

            return res;
        }
    }
}
