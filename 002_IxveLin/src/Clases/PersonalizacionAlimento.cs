/*
 * Holds food templates in a plain List and stores them in a CMemIni, with one ALIMENTO_n section
 * per template built from that template's parser values. Cargar clears the list and reads sections
 * from index 0 until the first missing one. The file overload of Guardar empties the values loaded
 * from the file before writing, so only the current templates end up saved.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using System.Collections.Generic;
using VCLClasses;
using IniFiles.Net;

namespace IxveLin.Clases
{
    public class PersonalizacionAlimento : List<PlantillaAlimento>
    {
        public void Cargar(CMemIni mem)
        {
            this.Clear();
            for (int i = 0; mem.SectionExists($"ALIMENTO_{i}"); i++)
            {
                var p = new CAttribParser();
                var lista = mem.ReadSectionNamesAndValues($"ALIMENTO_{i}");
                StrUtil.LeerSeccion(p, lista);
                PlantillaAlimento ingrediente = new PlantillaAlimento();
                ingrediente.Cargar(p);
                Add(ingrediente);
            }
        }

        public void Guardar(CMemIni mem)
        {
            CAttribParser parser = new CAttribParser();
            for (int i = 0, max = this.Count; i < max; i++)
            {
                PlantillaAlimento alimento = this[i];
                parser.Clear();
                alimento.Guardar(parser);
                mem.WriteSectionValues($"ALIMENTO_{i}", parser);
            }
        }

        public void Guardar(string archivo)
        {
            CMemIni memIni = new CMemIni(archivo);
            memIni.values.Clear();
            this.Guardar(memIni);
            memIni.SaveToFile(archivo);
        }

        public AlimentoCoccion BuscarPor(CIAFuenteCQ fuenteCq)
        {
            return null;
        }
    }
}
