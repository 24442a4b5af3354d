/*
 * Turns tree items into text and text back into items, mostly through the Windows clipboard.
 * People, weeks and person controls are copied as INI text with a GENERAL count and numbered
 * PLAN_ALIMENTACION_n sections, while other items become flat line blocks, each opened by its
 * Herencia line. Pasting looks for a className marker to pick the INI readers or the flat parser,
 * then creates items and attaches them at a requested index or at the end. Shared state lives in
 * Configuracion: EstaCargando and CancelarAbrirProyecto during INI loads, and strHerrenciaCopiar
 * while a container loads.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IniFiles.Net;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using VCLClasses;

namespace IxveLin.Clases
{
    /// <summary>
    /// The class holds no fields; its methods share state only through the clipboard and the static
    /// Configuracion values.
    /// </summary>
    public static class CopiarPegarUtil
    {
        /// <summary>
        /// Serializes one item into a new parser appended to elementos, with Herencia written first
        /// so CargarDesdeCadena can later split blocks at that line. EsContenedor tells the paste
        /// side how to read the block: 0 means the item's own keys are in it, 1 means a container
        /// save whose data is read from the key named by the Herencia value. Any exception is
        /// swallowed, and since the Add is the last step nothing is added for that item.
        /// </summary>
        public static void CopiarElemento(CIAItemArbol itemArbol, List<CAttribParser> elementos)
        {
            try
            {
                if (itemArbol == null)
                    return;

                CAttribParser attribParser = new CAttribParser();

                // Adecuacion and menu nodes produce no copy at all.
                if (itemArbol is CIAAdecuacion || itemArbol is CIAMenus)
                {
                    return;
                }
                else if (itemArbol is CIARecomendaciones)
                {
                    // Recommendations are matched before the EsNodoAdicional test, so that test
                    // never applies to them, and they are written as a non-container block.
                    attribParser.Clear();
                    attribParser.WriteString("Herencia",
                        itemArbol.Herencia);
                    attribParser.WriteInt("EsContenedor",
                        0);
                    itemArbol.Guardar(attribParser);
                    elementos.Add(attribParser);
                    return;
                }
                else if (itemArbol.EsNodoAdicional())
                {
                    // Other additional nodes are skipped, so elementos can end up with fewer
                    // parsers than items passed in.
                    return;
                }

                attribParser.Clear();
                attribParser.WriteString("Herencia",
                        itemArbol.Herencia);

                // People and custom containers save their subtree through their own container
                // methods and are flagged 1; plans and plain items save through Guardar and are
                // flagged 0.
                if (itemArbol is Antro.Persona persona)
                {
                    attribParser.WriteInt("EsContenedor",
                        1);
                    persona.GuardarPersona(attribParser);
                }
                else if (itemArbol is CIAPlanAlimentacion)
                {
                    attribParser.WriteInt("EsContenedor",
                        0);
                    itemArbol.Guardar(attribParser);
                }
                else if (itemArbol is CIACustomContenedor custom)
                {
                    attribParser.WriteInt("EsContenedor",
                        1);
                    custom.GuardarContenedor(attribParser);
                }
                else
                {
                    attribParser.WriteInt("EsContenedor",
                        0);
                    itemArbol.Guardar(attribParser);
                }
                elementos.Add(attribParser);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Serializes the selection and places it on the clipboard; an empty result leaves the
        /// clipboard untouched.
        /// </summary>
        public static void CopiarElementoPortapapeles(List<CIAItemArbol> seleccionados)
        {
            try
            {
                string copiar = CopiarEnCadena(seleccionados);
                if (copiar != "")
                {
                    // copy=true keeps the data after the application exits, and the call retries
                    // up to 10 times, 100 ms apart, while another process holds the clipboard.
                    Clipboard.SetDataObject(copiar, true, 10, 100);
                }
            }
            catch (Exception)
            {
                // Failures, including a clipboard that stays locked, end in an error message
                // rather than an exception.
                MPUtil.MensajeError("Se ha presentado un error al realizar la operación",
                    "ERROR");
            }
        }

        /// <summary>
        /// Picks one format for the whole selection by priority: if any Persona is selected only
        /// people are written, else only weeks, else only person controls, and only when none of
        /// these are present is the flat format used for every item. For example a selection of two
        /// weeks and one food item yields INI text with NumPLAN_ALIMENTACION=2, and the food item
        /// is left out.
        /// </summary>
        public static string CopiarEnCadena(List<CIAItemArbol> seleccionados)
        {
            try
            {
                // The INI is built in memory and turned into text by GetStrings; all three kinds
                // share the same section prefix, so on paste they are told apart by the className
                // stored in the sections.
                var file = new CMemIni();
                string nameClase = "PLAN_ALIMENTACION";

                // One parser is reused for every section and cleared before each item.
                var savedata = new CAttribParser();

                var personas = seleccionados.OfType<Persona>().ToList();
                if (personas.Any())
                {
                    int numPersonas = personas.Count;
                    // The count lets the reader loop over PLAN_ALIMENTACION_0 through
                    // PLAN_ALIMENTACION_{n-1}.
                    file.WriteInteger("GENERAL", "Num" + nameClase, numPersonas);

                    for (int p = 0; p < numPersonas; p++)
                    {
                        var persona = personas[p];
                        savedata.Clear();
                        var nameSeccion = string.Format("{0}_{1}",
                            nameClase,
                            p);
                        persona.GuardarPersona(savedata);
                        // The section name is passed so the child nodes are stored with that
                        // section; GetPersonasOSemanas reads them back with CargarNodos under the
                        // same name.
                        persona.GuardarNodos(nameSeccion, file);
                        file.WriteSectionValues(nameSeccion, savedata);
                    }
                    return GetStrings(file);
                }

                var semanas = seleccionados.OfType<Semana>().ToList();
                if (semanas.Any())
                {
                    int numSemanas = semanas.Count;
                    file.WriteInteger("GENERAL", "Num" + nameClase, numSemanas);

                    for (int s = 0; s < numSemanas; s++)
                    {
                        var semana = semanas[s];
                        savedata.Clear();
                        var nameSeccion = string.Format("{0}_{1}",
                            nameClase,
                            s);
                        semana.GuardarSemana(savedata);
                        semana.GuardarNodos(nameSeccion, file);
                        file.WriteSectionValues(nameSeccion, savedata);
                    }

                    return GetStrings(file);
                }

                var controles = seleccionados.OfType<ControlPersona>().ToList();
                if (controles.Any())
                {
                    int numControles = controles.Count;
                    file.WriteInteger("GENERAL", "Num" + nameClase, numControles);

                    for (int c = 0; c < numControles; c++)
                    {
                        var control = controles[c];
                        savedata.Clear();
                        var nameSeccion = string.Format("{0}_{1}",
                            nameClase,
                            c);
                        // Controls are written with GuardarControl and read back with
                        // CargarControl in GetControles.
                        control.GuardarControl(savedata);
                        control.GuardarNodos(nameSeccion, file);
                        file.WriteSectionValues(nameSeccion, savedata);
                    }
                    return GetStrings(file);
                }

                // Flat path: each non-null item goes through CopiarElemento, which may skip some.
                var elementos = new List<CAttribParser>();
                foreach (CIAItemArbol itemArbol in seleccionados)
                {
                    if (itemArbol != null)
                    {
                        CopiarElemento(itemArbol,
                            elementos);
                    }
                }

                string copiar = "";
                int i = 0;
                int j = 0;
                int count = elementos.Count();
                int countAtributos = 0;
                List<string> revision = new List<string>();

                // Each parser becomes one block of its lines, each ending in "\n"; a parser with
                // no lines gives "" and is dropped.
                for (i = 0; i < count; i++)
                {
                    copiar = "";
                    CAttribParser copiarElemento = elementos[i];
                    countAtributos = copiarElemento.Count;
                    for (j = 0; j < countAtributos; j++)
                    {
                        copiar += copiarElemento[j] + "\n";
                    }
                    if (copiar != "")
                    {
                        revision.Add(copiar);
                    }
                }

                copiar = "";
                // Blocks are joined with one extra "\n" each, so a blank line separates them, and
                // the final "\n" is then cut. Example: blocks "a\nb\n" and "c\n" give
                // "a\nb\n\nc\n\n", trimmed to "a\nb\n\nc\n".
                revision.ForEach(delegate (string s)
                {
                    copiar = copiar + s + "\n";
                });

                if (copiar != "")
                {
                    // Remove runs only on a non-empty string, so a selection that yields no blocks
                    // returns "".
                    copiar = copiar.Remove(copiar.Length - 1);
                }

                return copiar;
            }
            catch (Exception)
            {
                // Any failure, such as a null selection list reaching OfType, shows the error and
                // returns "", which CopiarElementoPortapapeles treats as nothing to copy.
                MPUtil.MensajeError("Se ha presentado un error al realizar la operación",
                    "ERROR");
                return "";
            }
        }
        /// <summary>
        /// Same flat serialization as the last part of CopiarEnCadena, but applied to every item
        /// with no INI branch, so people reach the Persona branch of CopiarElemento here.
        /// </summary>
        private static string CopiarEnCadenaGeneral(List<CIAItemArbol> seleccionados)
        {
            try
            {
                List<CAttribParser> elementos = new List<CAttribParser>();
                foreach (CIAItemArbol itemArbol in seleccionados)
                {
                    if (itemArbol != null)
                    {
                        CopiarElemento(itemArbol,
                            elementos);
                    }
                }

                string copiar = "";
                int i = 0;
                int j = 0;
                int count = elementos.Count();
                int countAtributos = 0;
                List<string> revision = new List<string>();

                // Blocks are built and joined by the same rules as in CopiarEnCadena.
                for (i = 0; i < count; i++)
                {
                    copiar = "";
                    CAttribParser copiarElemento = elementos[i];
                    countAtributos = copiarElemento.Count;
                    for (j = 0; j < countAtributos; j++)
                    {
                        copiar += copiarElemento[j] + "\n";
                    }
                    if (copiar != "")
                    {
                        revision.Add(copiar);
                    }
                }

                copiar = "";
                revision.ForEach(delegate (string s)
                {
                    copiar = copiar + s + "\n";
                });

                if (copiar != "")
                {
                    copiar = copiar.Remove(copiar.Length - 1);
                }

                return copiar;
            }
            catch (Exception)
            {
                MPUtil.MensajeError("Se ha presentado un error al realizar la operación",
                    "ERROR");
                return "";
            }
        }

        /// <summary>
        /// Replaces the clipboard text with the serialization of a single item; it goes through
        /// CopiarEnCadena, so a recommendations item takes the flat format.
        /// </summary>
        public static void CopiarRecomendaciones(CIAItemArbol data)
        {
            Clipboard.Clear();
            Clipboard.SetText(CopiarEnCadena(new List<CIAItemArbol> { data }));
        }

        /// <summary>
        /// Splits flat text back into one parser per copied item. Text without "Herencia=" leaves
        /// the list cleared and empty.
        /// </summary>
        public static void CargarDesdeCadena(string cadena,
            List<CAttribParser> elementos)
        {
            elementos.Clear();
            if (!cadena.Contains("Herencia="))
            {
                return;
            }
            // Lines are split on '\n' only and kept as they are; unlike GetIni, nothing is
            // trimmed.
            string[] lista = cadena.Split(new char[] { '\n' });
            CAttribParser attrib = null;
            foreach (string linea in lista)
            {
                // Any line containing "Herencia" anywhere closes the current parser and starts a
                // new one. Lines before the first such line are dropped, and the blank separator
                // lines from CopiarEnCadena become empty entries at the end of the preceding
                // parser.
                if (linea.Contains("Herencia"))
                {
                    if (attrib != null)
                    {
                        elementos.Add(attrib);
                    }
                    attrib = new CAttribParser();
                }
                if (attrib != null)
                {
                    attrib.Add(linea);
                }
            }
            // The last block has no Herencia line after it, so it is added here.
            if (attrib != null)
            {
                elementos.Add(attrib);
            }
        }

        /// <summary>
        /// Pastes the clipboard's Unicode text; indiceDestino -1 means append at the end of the
        /// target container.
        /// </summary>
        public static LItemArbol PegarDesdePortapapeles
           (CIAItemArbol itemArbol,
           int indiceDestino = -1)
        {
            return PegarDesdeCadena(itemArbol,
                Clipboard.GetText(TextDataFormat.UnicodeText),
                indiceDestino);
        }

        /// <summary>
        /// Returns the items created, or an empty list when nothing matched. Exceptions from every
        /// path, including the INI readers, are swallowed here, so a partial list can come back.
        /// </summary>
        public static LItemArbol PegarDesdeCadena(CIAItemArbol itemArbol,
            string cadena,
            int indiceDestino = -1)
        {
            LItemArbol lista = new LItemArbol();
            try
            {
                // The className markers decide the format; "className=ControlPersona" does not
                // contain "className=Persona", so the two tests do not overlap. Text with none of
                // these markers is parsed as flat blocks.
                if (cadena.Contains("className=Persona") ||
                    cadena.Contains("className=Semana"))
                {
                    return GetPersonasOSemanas(cadena,
                        itemArbol,
                        indiceDestino);
                }
                else if (cadena.Contains("className=ControlPersona"))
                {
                    return GetControles(cadena,
                        itemArbol,
                        indiceDestino);
                }

                var elementos = new List<CAttribParser>();
                // The INI readers above handle a null target themselves, but the flat path needs
                // one.
                if (itemArbol == null)
                { return lista; }

                CargarDesdeCadena(cadena,
                  elementos);

                int cantidad = elementos.Count;

                for (int i = 0; i < cantidad; i++)
                {
                    // Element i goes to indiceDestino + i, so three elements pasted at 3 land at
                    // 3, 4 and 5; with -1 every element is appended.
                    int indice = indiceDestino != -1 ? indiceDestino + i : indiceDestino;
                    PegarElemento(itemArbol,
                        elementos[i],
                        indice,
                        out var itemNuevo);
                    // Blocks that PegarElemento refuses, or that update in place, leave itemNuevo
                    // null and are left out of the result.
                    if (itemNuevo != null)
                    {
                        lista.Add(itemNuevo);
                    }
                }
            }
            catch (Exception)
            {
            }
            return lista;
        }

        /// <summary>
        /// Rebuilds people or weeks from INI text under a menus container: either the target itself
        /// or the container of a selected Persona or Semana. Any other target, including null,
        /// returns an empty list.
        /// </summary>
        private static LItemArbol GetPersonasOSemanas(string data,
            CIAItemArbol contenedor,
            int indiceDestino = -1)
        {
            LItemArbol lista = new LItemArbol();

            if (contenedor is not CIAMenus planes)
            {
                if (contenedor is Persona || contenedor is Semana)
                {
                    // The container is cast directly, so a Persona or Semana whose container is
                    // not CIAMenus throws here, and the exception ends the paste inside
                    // PegarDesdeCadena.
                    planes = (CIAMenus)contenedor.Contenedor;
                }
                else
                {
                    return lista;
                }
            }

            // GetIni returns null for blank text; this method is reached only after a className
            // marker was found, so the text is not blank.
            CMemIni file = GetIni(data);

            string nameClase = "PLAN_ALIMENTACION";

            // A missing count reads as 0, so no items are created.
            int count = file.ReadInteger("GENERAL",
                "Num" + nameClase,
                0);

            // EstaCargando stays true while the items are rebuilt. It is reset on the normal
            // exit and on the cancel return, not when an exception is thrown.
            Configuracion.EstaCargando = true;

            // Each section is read into a new parser through StrUtil.LeerSeccion, and its
            // className picks the type to create.
            for (int i = 0; i < count; i++)
            {
                var datas = new CAttribParser();
                var nameSeccion = string.Format("{0}_{1}", nameClase, i);
                NameValueCollection values = file.ReadSectionNamesAndValues(nameSeccion);
                StrUtil.LeerSeccion(datas, values);

                var control = GetItemArbol(datas["className"]);
                // A section with an unknown className is skipped but still uses up its index
                // offset: when pasting at 2 with section 0 unknown, section 1 goes to 3.
                if (control != null)
                {
                    // The item is attached to the menus before its data and child nodes are
                    // loaded.
                    lista.Add(control);
                    int indice = indiceDestino != -1 ? indiceDestino + i : indiceDestino;
                    if (indice != -1)
                    {
                        planes.Asociar(control,
                            indice);
                    }
                    else
                    {
                        planes.Asociar(control);
                    }

                    // Plans load through Cargar alone; people and weeks also restore the child
                    // nodes stored under their section name.
                    if (control is CIAPlanAlimentacion)
                    {
                        control.Cargar(datas);
                    }
                    else if (control is Antro.Persona persona)
                    {
                        persona.CargarPersona(datas);
                        persona.CargarNodos(nameSeccion, file);
                    }
                    else if (control is Semana semana)
                    {
                        semana.CargarSemana(datas);
                        semana.CargarNodos(nameSeccion, file);
                    }

                    // The cancel flag is checked after each item loads, so a cancel returns the
                    // items created so far, all already attached.
                    if (Configuracion.CancelarAbrirProyecto)
                    {
                        Configuracion.EstaCargando = false;
                        return lista;
                    }
                    // Once a plan is loaded its recommendations are notified; people and weeks
                    // skip that call.
                    datas = null;

                    (control as CIAPlanAlimentacion)?.Recomendaciones.Notificar();
                }
            }

            Configuracion.EstaCargando = false;
            return lista;
        }
        /// <summary>
        /// Rebuilds person controls from INI text under a target that must be a Persona; any other
        /// target, including null, returns an empty list.
        /// </summary>
        private static LItemArbol GetControles(string data,
            CIAItemArbol contenedor,
            int indiceDestino = -1)
        {
            LItemArbol lista = new LItemArbol();

            if (contenedor is not Persona persona)
            {
                return lista;
            }

            CMemIni file = GetIni(data);

            string nameClase = "PLAN_ALIMENTACION";

            int count = file.ReadInteger("GENERAL",
                "Num" + nameClase,
                0);

            Configuracion.EstaCargando = true;

            for (int i = 0; i < count; i++)
            {
                var datas = new CAttribParser();
                var nameSeccion = string.Format("{0}_{1}", nameClase, i);
                NameValueCollection values = file.ReadSectionNamesAndValues(nameSeccion);
                StrUtil.LeerSeccion(datas, values);

                var control = GetItemArbol(datas["className"]);
                if (control != null)
                {
                    lista.Add(control);
                    // Index offsets follow the section number, as in GetPersonasOSemanas.
                    int indice = indiceDestino != -1 ? indiceDestino + i : indiceDestino;
                    if (indice != -1)
                    {
                        persona.Asociar(control,
                            indice);
                    }
                    else
                    {
                        persona.Asociar(control);
                    }

                    // Only ControlPersona sections load data and child nodes; any other class
                    // GetItemArbol recognizes is attached to the person without loading its data.
                    if (control is ControlPersona controlPersona)
                    {
                        controlPersona.CargarControl(datas,
                            null);
                        controlPersona.CargarNodos(nameSeccion, file);
                    }

                    // Same cancel rule as GetPersonasOSemanas: items made so far stay attached and
                    // are returned.
                    if (Configuracion.CancelarAbrirProyecto)
                    {
                        Configuracion.EstaCargando = false;
                        return lista;
                    }
                    datas = null;

                    (control as CIAPlanAlimentacion)?.Recomendaciones.Notificar();
                }
            }

            Configuracion.EstaCargando = false;
            return lista;
        }

        /// <summary>
        /// Overwrites an existing item from the first block of flat text rather than creating one;
        /// later blocks are ignored and any failure is swallowed.
        /// </summary>
        public static void CargarDesdeCadena(CIAItemArbol itemArbol,
            string cadena)
        {
            try
            {
                var elementos = new List<CAttribParser>();
                if (itemArbol == null)
                { return; }
                CargarDesdeCadena(cadena,
                    elementos);
                if (!elementos.Any())
                { return; }

                var itemCopiar = elementos.FirstOrDefault();
                // For a container block the item's own keys sit as comma text under the key named
                // by the Herencia value; for example a Herencia of "0,1" means the line keyed
                // "0,1" is decoded into a new parser.
                if (itemCopiar["EsContenedor"] == "0")
                {
                    itemArbol.Cargar(itemCopiar);
                }
                else
                {
                    var attrib = new CAttribParser();
                    string herencia = itemCopiar["Herencia"];
                    StrUtil.AsignarCommaText(attrib,
                        itemCopiar[herencia]);
                    itemArbol.Cargar(attrib);
                }
                // SincronizarItem runs after each load that completes without an exception.
                itemArbol.SincronizarItem();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like the loader above, but a container block is handed whole to CargarContenedor
        /// with the plan's food list, so nested children are rebuilt too.
        /// </summary>
        public static void CargarDesdeCadenaConNodos(CIAItemArbol itemArbol,
            string cadena)
        {
            try
            {
                var elementos = new List<CAttribParser>();
                if (itemArbol == null)
                { return; }
                CargarDesdeCadena(cadena,
                    elementos);
                if (!elementos.Any())
                { return; }

                var itemCopiar = elementos.FirstOrDefault();
                if (itemCopiar["EsContenedor"] == "0")
                {
                    itemArbol.Cargar(itemCopiar);
                }
                else
                {
                    // A target that is not a CIAContenedor loads nothing. Because ?. also skips
                    // the argument list, a null plan throws only for container targets, and the
                    // catch then ends the load silently.
                    var plan = itemArbol.GetPlanAlimentacion();
                    (itemArbol as CIAContenedor)?.
                        CargarContenedor(itemCopiar,
                        plan.Alimentos,
                        true);
                }
                itemArbol.SincronizarItem();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pastes one flat block relative to itemDestino and reports the created item, if any,
        /// through itemNuevo. The target decides the branch: recommendations are updated in place,
        /// adecuacion refuses, a food list accepts single foods, and the rest go into the container
        /// from GetContenedorPegar. Exceptions are swallowed, and itemNuevo keeps whatever it held
        /// when the throw happened.
        /// </summary>
        public static void PegarElemento
            (CIAItemArbol itemDestino,
            CAttribParser copiar,
            int indexDestino,
            out CIAItemArbol itemNuevo)
        {
            itemNuevo = null;
            try
            {
                if (copiar.Count == 0)
                { return; }

                CAttribParser attrib = null;
                string tempHerencia = "";
                // Targets outside any menus, contenido or alimentos container are refused.
                if (!ValidarItemDestino(ref itemDestino, copiar))
                {
                    return;
                }

                if (itemDestino is CIARecomendaciones destino)
                {
                    var recomendacionesTemp = destino;
                    var plan = recomendacionesTemp.GetPlanAlimentacion();
                    // Only a block with a non-empty Recomendacion value changes the plan's
                    // recommendations; no new item is returned.
                    if (copiar["Recomendacion"].Length > 0)
                    {
                        plan.Recomendaciones.Cargar(copiar);
                        recomendacionesTemp.SincronizarItem();
                    }
                    return;
                }
                else if (itemDestino is CIAAdecuacion)
                {
                    return;
                }
                else if (itemDestino is CIAAlimentos destino1)
                {
                    var grupos = destino1;
                    attrib = new CAttribParser();
                    tempHerencia = copiar["Herencia"];
                    StrUtil.AsignarCommaText(attrib,
                        copiar[tempHerencia]);
                    // Only a block whose decoded className is CIAAlimento becomes a new food;
                    // other classes are ignored.
                    if (attrib["className"] == "CIAAlimento")
                    {
                        var nuevoControl = new CIAAlimento();
                        nuevoControl.Cargar(attrib);
                        nuevoControl.Notificar();
                        itemNuevo = nuevoControl;
                        AsociarItemArbol(grupos,
                            itemNuevo,
                            indexDestino);
                    }
                    return;
                }

                var theContenedor = itemDestino.GetContenedorPegar();
                if (theContenedor == null)
                { return; }

                // Under an EvaluacionIngesta or PlaneacionAntro container only a plan can be
                // created, from the block's own keys; any other class leaves itemNuevo null, and
                // the paste ends below.
                if (theContenedor is EvaluacionIngesta eval ||
                    theContenedor is PlaneacionAntro plan1)
                {
                    if (copiar["className"] == "CIAPlanAlimentacion")
                    {
                        itemNuevo = new CIAPlanAlimentacion();
                    }

                    attrib = copiar;
                }
                else if (copiar["EsContenedor"] == "0")
                {
                    // Notes pasted on a plan go to the plan client's paste container. A plan
                    // pasted on a plan goes to that plan's own container, so it lands beside it
                    // instead of inside it.
                    if (copiar["className"] == "CIAAnotacion")
                    {
                        if (itemDestino is CIAPlanAlimentacion plan3)
                        {
                            theContenedor = plan3.Cliente.GetContenedorPegar();
                        }
                    }
                    if (copiar["className"] == "CIAPlanAlimentacion")
                    {
                        if (itemDestino is CIAPlanAlimentacion plan4)
                        {
                            theContenedor = (CIAContenedor)plan4.Contenedor;
                        }
                    }

                    itemNuevo = theContenedor.GetItemArbol(copiar["className"]);
                    attrib = copiar;
                }
                else
                {
                    // Container blocks are decoded from the Herencia-keyed comma text, and a plan
                    // target again redirects to its client's paste container.
                    attrib = new CAttribParser();
                    tempHerencia = copiar["Herencia"];
                    StrUtil.AsignarCommaText(attrib,
                        copiar[tempHerencia]);
                    var planEditar = itemDestino as CIAPlanAlimentacion;

                    if (planEditar != null)
                    {
                        theContenedor = planEditar.Cliente.GetContenedorPegar();
                    }

                    itemNuevo = theContenedor.GetItemArbol(attrib["className"]);
                }

                if (itemNuevo == null)
                { return; }

                // New plans and people are attached first and loaded afterwards; plans then notify
                // themselves and their adecuacion.
                switch (itemNuevo)
                {
                    case CIAPlanAlimentacion planNuevo:
                        if (indexDestino != -1)
                        {
                            theContenedor.Asociar(planNuevo, indexDestino);
                        }
                        else
                        {
                            theContenedor.Asociar(planNuevo);
                        }

                        planNuevo.Cargar(attrib);
                        planNuevo.Notificar();
                        planNuevo.SincronizarItem();
                        planNuevo.Adecuacion.Notificar();
                        break;
                    case Antro.Persona persona:
                        if (indexDestino != -1)
                        {
                            theContenedor.Asociar(persona, indexDestino);
                        }
                        else
                        {
                            theContenedor.Asociar(persona);
                        }

                        persona.CargarPersona(attrib);
                        persona.Notificar();
                        persona.SincronizarItem();
                        break;
                    default:
                        // All other items need the target's plan for its food list; without one
                        // nothing is attached.
                        var plan = itemDestino.GetPlanAlimentacion();
                        if (plan == null)
                        { return; }

                        if (itemNuevo is CIACustomContenedor itemNuevoContenedor)
                        {
                            // A container copied from Herencia "0" whose decoded text lacks
                            // "Grupos de Alimentos" is unpacked into its children. Keys "0,0",
                            // "0,1" and so on are read until one gives an empty value, and each
                            // child becomes its own item in theContenedor.
                            if (copiar["Herencia"].Equals("0") &&
                                !attrib.ToString().Contains("Grupos de Alimentos"))
                            {
                                for (int i = 0; copiar["0," + i.ToString()].Length > 0; i++)
                                {
                                    attrib = new CAttribParser();
                                    tempHerencia = "0," + i.ToString();
                                    StrUtil.AsignarCommaText(attrib,
                                        copiar[tempHerencia]);
                                    itemNuevo = theContenedor.GetItemArbol(attrib["className"]);
                                    if (itemNuevo != null)
                                    {
                                        if (itemNuevo is CIACustomContenedor custom)
                                        {
                                            // strHerrenciaCopiar holds the child's key only while
                                            // CargarContenedor runs and is set back to ""
                                            // afterwards.
                                            Configuracion.strHerrenciaCopiar =
                                                tempHerencia;
                                            custom.CargarContenedor(copiar,
                                                plan.Alimentos,
                                                true);
                                            Configuracion.strHerrenciaCopiar = "";
                                        }
                                        else
                                        {
                                            itemNuevo.Cargar(attrib,
                                                plan.Alimentos);
                                        }
                                        // Every child uses the same indexDestino, so with an index
                                        // each child is inserted at that one position rather than
                                        // at consecutive ones.
                                        if (indexDestino != -1)
                                        {
                                            theContenedor.Asociar(itemNuevo,
                                                indexDestino);
                                        }
                                        else
                                        {
                                            theContenedor.Asociar(itemNuevo);
                                        }
                                        itemNuevo.SincronizarItem();
                                    }
                                }
                                // The unpacking path returns here, so itemNuevo holds the result
                                // of the last lookup, possibly null, and these children get
                                // SincronizarItem but no Notificar.
                                return;
                            }
                            else
                            {
                                // tempHerencia is the block's Herencia value only when the
                                // container branch above decoded it; for an EsContenedor 0 block
                                // it is still "".
                                Configuracion.strHerrenciaCopiar = tempHerencia;
                                (itemNuevo as CIACustomContenedor).CargarContenedor(copiar,
                                    plan.Alimentos,
                                    true);
                                Configuracion.strHerrenciaCopiar = "";
                            }
                        }
                        else
                        {
                            itemNuevo.Cargar(attrib,
                                plan.Alimentos);
                        }

                        // Plain items and single containers are attached after loading, unlike
                        // plans and people.
                        AsociarItemArbol(theContenedor,
                            itemNuevo,
                            indexDestino);

                        itemNuevo.Notificar();
                        itemNuevo.SincronizarItem();
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads one container block into a dieta container the same way PegarElemento's container
        /// branch does, and always appends.
        /// </summary>
        private static void PegarTemp
            (CAttribParser copiar,
            CIAContenedorDieta contenedor,
            CIAPlanAlimentacion planAlimentacion)
        {

            var attrib = new CAttribParser();
            string tempHerencia = copiar["Herencia"];
            StrUtil.AsignarCommaText(attrib,
                copiar[tempHerencia]);
            CIAItemArbol itemNuevo =
                contenedor.GetItemArbol(attrib["className"]);

            if (itemNuevo != null)
            {
                if (itemNuevo is CIACustomContenedor custom)
                {
                    Configuracion.strHerrenciaCopiar = tempHerencia;
                    custom.CargarContenedor(copiar,
                        planAlimentacion.Alimentos,
                        true);
                    Configuracion.strHerrenciaCopiar = "";
                }
                else
                {
                    itemNuevo.Cargar(attrib,
                         planAlimentacion.Alimentos);
                }
                contenedor.Asociar(itemNuevo);
                itemNuevo.SincronizarItem();
            }
        }

        /// <summary>
        /// Reads the clipboard text and deserializes it into a RecomendacionesTemp through MPUtil.
        /// </summary>
        public static RecomendacionesTemp PegarRecomendaciones()
        {
            RecomendacionesTemp recomendaciones;
            recomendaciones = MPUtil.
                DeSerializeStringToObject<RecomendacionesTemp>(Clipboard.GetText());
            return recomendaciones;
        }

        /// <summary>
        /// Builds recommendations from clipboard text inside a new menus project whose age groups,
        /// objectives flag and group data are taken from Configuracion.Proyecto, so the new plan
        /// carries the project's settings. Returns null when the text has no block or the first
        /// block has no Recomendacion value.
        /// </summary>
        public static CIARecomendaciones PegarRecomendaciones2()
        {
            CProyectoMenus menus = new CProyectoMenus(false);
            menus.GruposEtarios.Copiar(Configuracion.Proyecto.GruposEtarios);
            menus.UsarObjetivosProyecto = Configuracion.Proyecto.UsarObjetivosProyecto;
            int count = Configuracion.Proyecto.DatosGrupos.Count();
            // The group data array is rebuilt with a new DatosGrupo per entry, filled through
            // Copiar.
            menus.DatosGrupos = new DatosGrupo[count];
            for (int i = 0; i < count; i++)
            {
                DatosGrupo datos = new DatosGrupo();
                datos.Copiar(Configuracion.Proyecto.DatosGrupos[i]);
                menus.DatosGrupos[i] = datos;
            }

            // The plan is attached before loading; its Recomendaciones object is what gets filled
            // and returned.
            var planNuevo = new CIAPlanAlimentacion();
            menus.Planes.Asociar(planNuevo);


            string copiar = Clipboard.GetText(TextDataFormat.UnicodeText);
            var elementos = new List<CAttribParser>();          
            CargarDesdeCadena(copiar, elementos);
            if (elementos.Count == 0)
            { return null; }

            // Only the first block is read; later blocks are ignored.
            var itemCopiar = elementos[0];
            if (itemCopiar["Recomendacion"].Length > 0)
            {

                CIARecomendaciones recomendacionesNuevo = planNuevo.Recomendaciones;
                recomendacionesNuevo.Cargar(itemCopiar);

                return recomendacionesNuevo;
            }
            return null;
        }

        /// <summary>
        /// Inserts at indexDestino, or appends when it is -1.
        /// </summary>
        private static void AsociarItemArbol
            (CIAContenedor contenedor,
            CIAItemArbol itemArbol,
            int indexDestino)
        {
            if (indexDestino != -1)
            {
                contenedor.Asociar(itemArbol,
                indexDestino);
            }
            else
            {
                contenedor.Asociar(itemArbol);
            }
        }

        /// <summary>
        /// Accepts a target when any container from its HerenciaContenedores is a CIAMenus,
        /// CIAContenido or CIAAlimentos; a null target, or one with none of these, returns false.
        /// </summary>
        private static bool ValidarItemDestino(ref CIAItemArbol itemDestino,
            CAttribParser copiar)
        {
            if (itemDestino == null)
            {
                return false;
            }

            var myContenedores = itemDestino.HerenciaContenedores().ToList();
            if (myContenedores.Any(c => c is CIAMenus))
            {
                return true;
            }

            if (myContenedores.Any(c  => c is CIAContenido))
            {
                return true;
            }
            if (myContenedores.Any(c => c is CIAAlimentos))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses INI text into a new CMemIni by filling its values map directly, section by
        /// section. Blank or whitespace-only text returns null.
        /// </summary>
        private static CMemIni GetIni(string data)
        {
            try
            {
                var file = new CMemIni();

                if (string.IsNullOrWhiteSpace(data))
                    return null;

                string[] lines = data.Split(new char[] { '\n' });
                string section = "";
                string line = "";
                string[] parts = new string[2];
                var sectionData = new NameValueCollection();

                foreach (string line2 in lines)
                {
                    // Trimming removes indentation and the "\r" that GetStrings' AppendLine adds
                    // on Windows.
                    line = line2.Trim();

                    if (string.IsNullOrEmpty(line) || line.StartsWith(";"))
                    {
                        continue;
                    }

                    // A new header flushes the previous section; keys seen before the first header
                    // are discarded here because section is still "".
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        if (section != "")
                        {
                            // sectionData is reused, so a copy is stored before it is cleared.
                            file.values.Add(section, new NameValueCollection(sectionData));
                        }

                        section = line.Substring(1, line.Length - 2);
                        sectionData.Clear();
                    }
                    else if (line.IndexOf('=') == -1)
                    {
                        // A line without "=" becomes a key with an empty value.
                        sectionData.Add(line, "");
                        continue;
                    }
                    else
                    {
                        // Splitting stops at the first "=", so "a=b=c" gives key "a" and value
                        // "b=c"; a key repeated in one section is merged by NameValueCollection
                        // into comma-joined values.
                        parts = line.Split(new char[] { '=' }, 2);
                        sectionData.Add(parts[0], parts[1]);
                    }
                }

                // The last section is flushed only if it has keys, while earlier sections are
                // stored even when empty.
                if (sectionData.Count > 0 && section != "")
                {
                    file.values.Add(section, new NameValueCollection(sectionData));
                    sectionData.Clear();
                }

                return file;
            }
            catch (Exception ex)
            {
                // Errors are rethrown as a plain Exception carrying only the message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes each section as a [name] header followed by key=value lines, in the map's key
        /// order; this is the text GetIni reads back.
        /// </summary>
        private static string GetStrings(CMemIni file)
        {
            var cadena = new System.Text.StringBuilder();
            foreach (string seccion in file.values.Keys)
            {
                cadena.AppendLine("[" + seccion + "]");
                var values = file.values[seccion];
                foreach (string key in values.Keys)
                {
                    // For a key holding several values, the indexer returns them joined by commas.
                    cadena.AppendLine(key + "=" + values[key]);
                }
            }

            return cadena.ToString();
        }

        /// <summary>
        /// Maps the class names stored in INI sections to new instances. nameof gives the plain
        /// type name, so "Persona" matches but a namespace-qualified name does not, and any unknown
        /// or null name returns null.
        /// </summary>
        private static CIAItemArbol GetItemArbol(string className)
        {
            switch (className)
            {
                case nameof(CIAPlanAlimentacion):
                    return new CIAPlanAlimentacion();

                case nameof(Persona):
                    return new Persona();

                case nameof(ControlPersona):
                    return new ControlPersona();

                case nameof(Semana):
                    return new Semana();

                default:
                    return null;
            }
        }
    }
}
