/*
 * Groups every client node that uses one source (Fuente) and reports their combined totals. Most
 * read-only properties and getters delegate to Fuente, so it must be set before they are read.
 * AgregarCliente creates a client type matching the kind of source and links it back here.
 * Analizar resets the totals and sums each client's net, gross, cost and nutrient values. Net and
 * gross are scaled by the container's participation, and nutrients by a factor built from
 * frequencies while walking up the container chain. Loading and saving both throw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VelvaTix;
using IxveLin.Extensiones;
using IxveLin.Modelos;

namespace IxveLin.AnalisisQuimico
{
    public class CIACustomServidor: CIADummyGUID
    {
        protected decimal FCant;
        protected CIAFuenteCQ FFuente;
        protected LIACustomCliente FClientes = new LIACustomCliente();
        protected decimal FPesoNeto;
        protected decimal FPesoBruto;
        /// <summary>
        /// Analizar fills this with the same sum as FPesoNeto.
        /// </summary>
        protected decimal FPesoNetoParticipacion;

        public LIACustomCliente Clientes
        {
            get => FClientes;
        }

        public string DescripcionUnidad
        {
            get => GetDescripcionUnidad();
        }

        public DateTime FechaPrecio
        {
            get => GetFechaPrecio();
        }

        public CIAFuenteCQ Fuente
        {
            get => FFuente;
            set => FFuente = value;
        }

        public decimal Precio
        {
            get => GetPrecio();
        }

        public decimal PrecioMedida
        {
            get => GetPrecioMedida();
        }

        protected override decimal GetPesoNeto() => FPesoNeto;

        protected override decimal GetPesoBruto() => FPesoBruto;

        public decimal GetPesoNetoParticipacion() => FPesoNetoParticipacion;

        protected override bool GetCS() => PesoNeto == decimal.Zero;
        

        protected virtual decimal GetPrecioMedida() => Fuente.PrecioMedida;

        protected override  string GetRaiz() => Configuracion.strRaizServidorAlimentos;
        

        protected override decimal GetFC() => Fuente.FC;
        
        protected override Guid GetID() => Fuente.ID;
        
        protected override CIACQuimica GetCQ() => Fuente;
        
        protected string GetDescripcionUnidad() => Fuente.DescripcionUnidad;
        
        protected decimal GetPrecio() => Fuente.Precio;
        
        protected DateTime GetFechaPrecio() => Fuente.FechaPrecio;

        protected override string GetCodigo() => Fuente.FuenteCodigo;

        protected override decimal GetCosto() => FCosto;
        
        public CIACustomServidor()
        {
            FIndiceImagen = Configuracion.IMG_ALIMENTO_SERVIDOR;
            FFuente = null;
            FPesoNeto = decimal.Zero;
            FPesoBruto = decimal.Zero;
            FPesoNetoParticipacion = decimal.Zero;
        }

        public virtual CIACustomCliente AgregarCliente(decimal cantidad, bool neto = true )
        {
            CIACustomCliente cliente = null;
            var f = Fuente;
            // Foods and preparations get a food client, table foods get a table client, and any
            // other source kind throws.
            if (f is CIAAlimento || f is CIAPreparacion)
            {
                cliente = new CIAAlimentoCliente();
            }
            else if (f is CIAAlimentoTabla)
            {
                cliente = new CIAAlimentoTablaCliente();
            }

            if (cliente == null)
            {
                throw new Exception("No se ha registrado el nuevo tipo de fuente");
            }

            // Links the client to this server before assigning the weight, which is net or gross
            // depending on the flag.
            AsociarCliente(cliente);
            if (neto)
                cliente.PesoNeto = cantidad;
            else
                cliente.PesoBruto = cantidad;

            return cliente;
        }

        public void AsociarCliente(CIACustomCliente cliente)
        {
            // Ignores a client that is already present. A new client gets this object as both
            // Servidor and Socio.
            if (Clientes.Contains(cliente))
                return;

            cliente.Servidor = this;
            Clientes.Add(cliente);
            cliente.Socio = this;
        }

        public void BorrarCliente(CIACustomCliente cliente)
        {
            // Removing an unknown client throws instead of being ignored.
            if (Clientes.IndexOf(cliente) == -1)
                throw new Exception(Configuracion.LOC() + "Cliente no encontrado");

            Clientes.Remove(cliente);
            SincronizarItem();
        }

        public void BorrarClientes()
        {
            // Always removes index 0, which BorrarCliente drops from the list, so the loop ends.
            // Each client is also removed from its own container.
            while(Clientes.Count > 0)
            {
                var cliente = Clientes[0];
                BorrarCliente(cliente);
                cliente.Contenedor.Borrar(cliente);
            }
        }

        public void SincronizarClientes()
        {
            foreach (var c in Clientes)
            {
                c.SincronizarItem();
            }
        }

        public override bool Modificar() => true;
        

        public override void Cargar(CAttribParser datos, object aux = null)
        {
            throw new Exception("No se puede cargar un alimento servidor");
        }

        public override void Guardar(CAttribParser datos, object aux = null)
        {
            throw new Exception("No se puede guardar un alimento servidor");
        }


        
        protected internal override void Analizar()
        {
            // All totals restart from zero so that repeated calls do not accumulate.
            InicializarNutrientes();

            FCosto = decimal.Zero;
            FPesoNeto = decimal.Zero;
            FPesoBruto = decimal.Zero;
            FPesoNetoParticipacion = decimal.Zero;

            foreach(CIACustomCliente cliente in Clientes)
            {
                // The optional container may be null, which leaves that client's weights unscaled.
                CIAContenedorDieta g = cliente.Contenedor.GetContenedorOpcional();
                var pesoNeto = GetPesoNp(g, cliente);
                var pesoBruto = GetPesoBp(g, cliente);

                FPesoNetoParticipacion += pesoNeto;
                FPesoNeto += pesoNeto;
                FPesoBruto += pesoBruto;

                // Cost uses the client's gross weight without participation scaling.
                FCosto += cliente.PesoBruto * PrecioMedida;

                {
                    // The factor starts from the client's frequency and is adjusted by the
                    // container chain.
                    var factor = GetFactor(cliente, cliente.Frecuencia);

                    for (int j = 0; j < Configuracion.NUM_NUTRIENTES(); j++)
                    {
                        var res = cliente.CantNutriente(j);
                        if (res != decimal.Zero)
                        {
                            FCantNutriente[j] += res * factor;
                        }
                    }
                }
            }

            decimal GetPesoNp(CIAContenedorDieta cont, CIACustomCliente i)
            {
                decimal j = 0;

                // A null container gives 0, whatever Opcional is. Only a positive participation
                // scales the weight. For example, 100 × 0.25 gives 25.
                j = cont == null ? (i.Opcional ? 0 : 0) : cont.Participacion;
                if (j > decimal.Zero)
                {
                    return i.PesoNeto * j;
                }

                return i.PesoNeto;
            }

            decimal GetPesoBp(CIAContenedorDieta cont, CIACustomCliente m){
                decimal n = 0;
              

                n = cont == null ? (m.Opcional ? 0 : 0) : cont.Participacion;
                if (n > decimal.Zero)
                {
                    return m.PesoBruto * n;
                }

                return m.PesoBruto;
            }

        }

        /// <summary>
        /// For an optional client, the factor is divided by the number of nodes in its container
        /// that implement IOpcional. The pattern counts any non-null Opcional, true or false.
        /// </summary>
        private decimal GetFactor(CIACustomCliente cliente, decimal factor)
        {
            if (cliente.Opcional)
            {
                if (cliente.Contenedor is CIAContenedorDieta dieta)
                {
                    var num = dieta.Nodos.Count(i => (i as IOpcional)?.Opcional is bool b);
                    factor /= num;
                }
            }
            return GetFactor(cliente.Contenedor as CIAContenedorDieta, factor);
        }

        /// <summary>
        /// Walks up through dieta containers and stops at the first parent that is not one. A
        /// Promedio container divides by its node count and skips its frequency. An optional
        /// container multiplies by its frequency divided by its parent's IOpcional count. Any other
        /// container multiplies by its frequency. For example, 2/4 = 0.5, then /5 gives 0.1, then
        /// ×3 gives 0.3.
        /// </summary>
        private decimal GetFactor(CIAContenedorDieta cont, decimal factor)
        {
            if (cont == null)
                return factor;

            if (cont.Promedio)
            {
                factor /= cont.Nodos.Count;
                return GetFactor(cont.Contenedor as CIAContenedorDieta, factor);
            }

            if (cont is IOpcional o && o.Opcional)
            {
                if (cont.Contenedor is CIAContenedorDieta dieta)
                {
                    var conteo = dieta.Nodos.Count(i => (i as IOpcional)?.Opcional is bool b);
                    factor *= cont.Frecuencia / conteo;
                }
                else
                {
                    factor *= cont.Frecuencia;
                }
            }
            else
            {
                factor *= cont.Frecuencia;
            }

            return GetFactor(cont.Contenedor as CIAContenedorDieta, factor);
        }

        /// <summary>
        /// Totals are accumulated without rounding and truncated only when read.
        /// </summary>
        protected override decimal GetCantNutriente(int index) => MathUtil.TruncarDecimal(FCantNutriente[index]);
        
        public override void FormatProp(ref string propName, ref bool CanShow, ref Color Color)
        {
            base.FormatProp(ref propName, ref CanShow, ref Color);
        }
    }

    /// <summary>
    /// Typed list of server nodes.
    /// </summary>
    public class LIACustomServidor : IxveLin.Basicas.TListTemplate<CIACustomServidor>
    {
    }
}
