using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.ItemArbol;

namespace IxveLin.Modelos
{
    /// <summary>
    /// Texto de la porción servida para cada grupo del proyecto.
    /// </summary>
    public class PorcionPorGrupos
    {
        private const char Separador = '|';
        private List<string> _porciones = new List<string>();

        public PorcionPorGrupos()
        {
            ReconstruirGrupos();
        }

        /// <summary>
        /// Porción del grupo; "" para un grupo sin porción.
        /// </summary>
        public string this[int grupo]
        {
            get => grupo >= 0 && grupo < _porciones.Count ? _porciones[grupo] ?? "" : "";
            set
            {
                if (grupo < 0)
                    return;
                while (_porciones.Count <= grupo)
                    _porciones.Add("");
                _porciones[grupo] = value ?? "";
            }
        }

        private static int NumeroGrupos()
        {
            var proyecto = Configuracion.CopiarPegarAFavoritos ? Configuracion.ProyectoFavoritos : Configuracion.Proyecto;
            return proyecto?.GruposCount ?? 0;
        }

        /// <summary>
        /// Ajusta la lista al número de grupos del proyecto, conservando las porciones existentes.
        /// </summary>
        public void ReconstruirGrupos()
        {
            int n = NumeroGrupos();
            var nuevas = new List<string>();
            for (int i = 0; i < n; i++)
                nuevas.Add(this[i]);
            _porciones = nuevas;
        }

        /// <summary>
        /// Una porción por cambio, tomada del índice anterior del grupo ("" para un grupo nuevo).
        /// </summary>
        public void ReconstruirGrupos(List<CambioGrupos> cambios)
        {
            _porciones = cambios.Select(c => this[c.IndiceAnterior]).ToList();
        }

        public void CargarPorcionGrupos(string cadena)
        {
            _porciones = (cadena ?? "").Split(Separador).ToList();
            int n = NumeroGrupos();
            while (_porciones.Count < n)
                _porciones.Add("");
        }

        /// <summary>
        /// La misma porción para todos los grupos.
        /// </summary>
        public void CargarPorcionParaTodos(string porcion)
        {
            int n = Math.Max(NumeroGrupos(), _porciones.Count);
            _porciones = Enumerable.Repeat(porcion ?? "", n).ToList();
        }

        /// <summary>
        /// Porciones de todos los grupos; "" si ninguno tiene porción.
        /// </summary>
        public string CadenaPorcionGrupos()
        {
            if (_porciones.All(string.IsNullOrEmpty))
                return "";
            return string.Join(Separador.ToString(), _porciones);
        }

        /// <summary>
        /// Al copiar desde favoritos, la porción del primer grupo pasa a cada grupo del proyecto.
        /// </summary>
        public string CadenaPorcionGruposFavoritos()
        {
            if (string.IsNullOrEmpty(this[0]))
                return "";
            int n = Math.Max(Configuracion.Proyecto?.GruposCount ?? 1, 1);
            return string.Join(Separador.ToString(), Enumerable.Repeat(this[0], n));
        }
    }
}
