/*
 * Keeps cooked-food entries in an observable collection and stores them in a CMemIni, with one
 * ALIMENTO_n section per entry holding that entry's parser values. Cargar clears the list and
 * reads sections from index 0 until the first missing one, so a gap drops every later entry.
 * BuscarPor returns the first entry whose Es accepts the given item, or null if none does.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using VCLClasses;
using IniFiles.Net;

namespace IxveLin.Clases
{
    public class ListaAlimentoCoccion : RangeObservableColletion<AlimentoCoccion>
    {
        public void Cargar(CMemIni mem)
        {
            this.Clear();
            for (int i = 0; mem.SectionExists($"ALIMENTO_{i}"); i++)
            {
                var p = new CAttribParser();
                var lista = mem.ReadSectionNamesAndValues($"ALIMENTO_{i}");
                StrUtil.LeerSeccion(p, lista);
                AlimentoCoccion ingrediente = new AlimentoCoccion();
                ingrediente.Cargar(p);
                Add(ingrediente);
            }
        }

        public void Guardar(CMemIni mem)
        {
            CAttribParser parser = new CAttribParser();
            for (int i = 0, max = Count; i < max; i++)
            {
                AlimentoCoccion alimento = this[i];
                parser.Clear();
                alimento.Guardar(parser);
                mem.WriteSectionValues($"ALIMENTO_{i}", parser);
            }
        }

        public void Guardar(string archivo)
        {
            CMemIni memIni = new CMemIni(archivo);
            // Clearing the values read from the file keeps sections of an earlier, longer list
            // from surviving the save.
            memIni.values.Clear();
            this.Guardar(memIni);
            memIni.SaveToFile(archivo);
        }

        public AlimentoCoccion BuscarPor(CIAFuenteCQ fuenteCq)
        {
            foreach (AlimentoCoccion alimento in this.Items)
            {
                if (alimento.Es(fuenteCq))
                {
                    return alimento;
                }
            }
            return null;
        }
    }
}
