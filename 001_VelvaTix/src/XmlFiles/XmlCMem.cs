/*
 * Wraps an XmlDocument loaded from a file and adds helpers that find, create and remove elements
 * by tag name. CMemXml uses them to keep "grafico" elements, each with a "nombre" attribute and
 * "variable" children holding text. A graphic is addressed either by name or by its zero-based
 * position among all "grafico" elements in document order, and ObtenerListaGraficos and
 * ObtenerIdentificadorGrafico hand out those positions. Changes stay in memory until Save or
 * SaveToFile writes the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace XmlFiles
{
    public class BaseXml
    {
        protected String fileName;
        public XmlDocument xmlDoc;

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                this.fileName = value;
            }
        }


        /// <summary>
        /// Any load error is swallowed, leaving xmlDoc as the empty document created just before
        /// it; fileName is kept either way.
        /// </summary>
        public BaseXml(String nombreArchivo)
        {
            try
            {
                this.fileName = nombreArchivo;
                xmlDoc = new XmlDocument();
                xmlDoc.Load(nombreArchivo);
            }
            catch
            { }
        }

        /// <summary>
        /// Renames the ZACGPIAD child of the first IDOC element to ZACGPIADD by putting a new
        /// element in its place and then moving the old content across.
        /// </summary>
        private void ModificarNodo()
        {
            XmlNode txtAcuerdo = xmlDoc.GetElementsByTagName("IDOC")[0];
            XmlNode textNode = txtAcuerdo.SelectSingleNode("ZACGPIAD");
            XmlElement newNode = xmlDoc.CreateElement("ZACGPIADD");

            txtAcuerdo.ReplaceChild(newNode, textNode);

            // AppendChild takes each node out of textNode, so index 0 always holds the next child
            // and the loop ends when textNode is empty.
            while (textNode.ChildNodes.Count != 0)
            {
                newNode.AppendChild(textNode.ChildNodes[0]);
            }

            while (textNode.Attributes.Count != 0)
            {
                newNode.Attributes.Append(textNode.Attributes[0]);
            }

            string path = "";
            xmlDoc.Save(path);


        }

        /// <summary>
        /// ParentNode is used directly, so the element must be attached to a parent.
        /// </summary>
        protected void EliminarNodo(XmlElement nodo)
        {
            nodo.ParentNode.RemoveChild(nodo);
        }

        /// <summary>
        /// The element belongs to this document but is not attached; callers append it where it
        /// belongs.
        /// </summary>
        protected XmlElement AgregarNodo(String nombreNodo)
        {
            XmlElement nuevoNodo = xmlDoc.CreateElement(nombreNodo);
            return nuevoNodo;
        }

        protected void AgregarAtributo(XmlElement nodo,String nombreAtributo, String valorAtributo )
        {
            XmlAttribute atributoNodo = xmlDoc.CreateAttribute(nombreAtributo);
            atributoNodo.Value = valorAtributo;
            nodo.SetAttributeNode(atributoNodo);
        }

        private void AgregarValorNodo()
        { 
            
        }

        public void ObtenerValor()
        { 

        }

        /// <summary>
        /// GetElementsByTagName searches the whole document at any depth, not only the root's
        /// children.
        /// </summary>
        protected int ObtenerNumeroNodosPorTag(String tag)
        {
            return xmlDoc.GetElementsByTagName(tag).Count;
        }

        /// <summary>
        /// Returns the first element in document order whose nombre matches exactly; a null nombre
        /// is compared as an empty string, and elements lacking the attribute are skipped even
        /// then.
        /// </summary>
        protected XmlElement ObtenerNodoNivel1(string tipo, string nombre)
        {
            XmlNodeList nodeL = xmlDoc.GetElementsByTagName(tipo);
            foreach (XmlNode node in nodeL)
            {
                XmlElement elemento = node as XmlElement;
                if (elemento != null && elemento.HasAttribute("nombre") && elemento.GetAttribute("nombre") == (nombre ?? ""))
                {
                    return elemento;
                }
            }

            return null;
        }


        /// <summary>
        /// Selects by zero-based position in the document-wide list; an index at or past Count
        /// yields null.
        /// </summary>
        protected XmlElement ObtenerNodoNivel1(string tipo, int indice)
        {
            XmlNodeList nodeL = xmlDoc.GetElementsByTagName(tipo);
            if (nodeL.Count > indice)
            {
                return (nodeL[indice] as XmlElement);
            }

            return null;
        }

        /// <summary>
        /// Count is read once and the first child is removed each time, because the live ChildNodes
        /// list shrinks on every removal.
        /// </summary>
        protected void EliminarNodosHijos(XmlElement nodo)
        {
            int numNodos = nodo.ChildNodes.Count;
            for (int i = 0; i < numNodos; i++)
            {
                nodo.RemoveChild(nodo.ChildNodes[0]);
            }
        }

        /// <summary>
        /// GetElementsByTagName returns only elements, so the as cast keeps every match.
        /// </summary>
        protected List<XmlElement> ObtenerNodosPorTag(String tag)
        {
            List<XmlElement> lstNodos = new List<XmlElement>();

            foreach (Object node in xmlDoc.GetElementsByTagName(tag))
            {
                lstNodos.Add(node as XmlElement);
            }

            return lstNodos;
        }
    }

    public class CMemXml : BaseXml
    {
        public CMemXml(string archivo)
            : base(archivo)
        { }

        /// <summary>
        /// Replaces the whole in-memory document but not FileName, so Save still targets the name
        /// given to the constructor.
        /// </summary>
        public void LoadFromFile(string FileName)
        {
            xmlDoc.Load(FileName);
        }

        public void SaveToFile(string FileName)
        {
            xmlDoc.Save(FileName);
        }


        /// <summary>
        /// Does nothing when FileName is null.
        /// </summary>
        public void Save()
        {
            if (FileName != null)
            {
                xmlDoc.Save(FileName);
            }
        }

        /// <summary>
        /// Appends the new grafico directly under the root element without checking for an existing
        /// name, so names can repeat, and name lookups then find the first.
        /// </summary>
        public void AgregarGrafico(string nombreGrafico)
        {
            XmlElement nuevoGrafico = AgregarNodo("grafico");
            AgregarAtributo(nuevoGrafico, "nombre", nombreGrafico);
            xmlDoc.DocumentElement.AppendChild(nuevoGrafico);
        }

        public int NumeroGraficos()
        {
            return ObtenerNumeroNodosPorTag("grafico");
        }

        /// <summary>
        /// Replaces every child of the named graphic, not just variable elements, with one variable
        /// element per string in list order; an unknown name leaves the document untouched.
        /// </summary>
        public void AgregarVariables(List<String> lstVariables, String nombreGrafico)
        {
            XmlElement nodoGrafico = ObtenerNodoNivel1("grafico", nombreGrafico);

            if (nodoGrafico == null)
                return;

            EliminarNodosHijos(nodoGrafico);

            foreach (string variable in lstVariables)
            {
                XmlElement nuevoNodo = AgregarNodo("variable");
                nuevoNodo.InnerText = variable;
                nodoGrafico.AppendChild(nuevoNodo);
            }
        }

        /// <summary>
        /// Reads the InnerText of each child node of the graphic at that position, in document
        /// order.
        /// </summary>
        public List<String> ObtenerVariables(int indGrafico)
        {
            List<string> lstVariables = new List<string>();
            XmlElement nodoGrafico = ObtenerNodoNivel1("grafico", indGrafico);
            XmlNodeList lstNodos = nodoGrafico.ChildNodes;
            for (int i = 0; i < lstNodos.Count; i++)
            {
                lstVariables.Add(nodoGrafico.ChildNodes[i].InnerText);
            }
            return lstVariables;
        }

        /// <summary>
        /// Positions shift after a removal: removing index 0 of three graphics turns the old index
        /// 2 into 1, so indices read earlier no longer match.
        /// </summary>
        public void BorrarGrafico(int indGrafico)
        {
            XmlElement nodoGrafico = ObtenerNodoNivel1("grafico", indGrafico);
            EliminarNodo(nodoGrafico);
        }

        public String NombreGrafico(int indGrafico)
        {
            return ObtenerNodoNivel1("grafico", indGrafico).GetAttribute("nombre");
        }

        /// <summary>
        /// Pairs each graphic's position with its nombre; a graphic without the attribute gets an
        /// empty string from GetAttribute.
        /// </summary>
        public List<KeyValuePair<int, String>> ObtenerListaGraficos()
        {
            List<KeyValuePair<int, string>> lstGraficos = new List<KeyValuePair<int, string>>();
            List<XmlElement> lstNodos = ObtenerNodosPorTag("grafico");

            for (int i = 0; i < lstNodos.Count(); i++)
            {
                lstGraficos.Add(new KeyValuePair<int, string>(i, lstNodos[i].GetAttribute("nombre")));
            }

            return lstGraficos;
        }

        /// <summary>
        /// String.Equals compares ordinally and case-sensitively; the first match wins, and -1
        /// means no graphic has that name.
        /// </summary>
        public int ObtenerIdentificadorGrafico(string nombreGrafico)
        {
            List<XmlElement> lstNodos = ObtenerNodosPorTag("grafico");

            for (int i = 0; i < lstNodos.Count(); i++)
            {
                if (lstNodos[i].GetAttribute("nombre").Equals(nombreGrafico))
                {
                    return i;
                }
            }
            return -1;
        }
    }


}
