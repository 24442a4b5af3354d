using System.Collections.Generic;
using IxveLin.Antro;
using IxveLin.Clases;

namespace TormeRa.ModuloMenuActual.RIEN
{
    /// <summary>
    /// Consulta RIEN (FormRIEN4 en modo grupos) cuyo resultado para el grupo GrupoEtario2 se
    /// importa como recomendaciones (Recomendaciones) del grupo de personas.
    /// </summary>
    public class FormImpRecomendacionesRIEN : FormRIEN4
    {
        private List<string> _grupos = new List<string>();

        public List<string> Grupos
        {
            get => _grupos;
            set
            {
                _grupos = value ?? new List<string>();
                var lista = new ListaGrupoEtario();
                lista.Copiar(_grupos);
                GruposEtarios = lista;
                var datos = new DatosGrupo[_grupos.Count];
                for (int i = 0; i < datos.Length; i++) datos[i] = new DatosGrupo();
                DatosGruposAnt = datos;
            }
        }

        public int GrupoEtario2
        {
            get => IndiceGrupoActual;
            set => IndiceGrupoActual = value;
        }

        public FormImpRecomendacionesRIEN()
        {
            EsGrupos = true;
        }
    }
}
