using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvleLia {
    /// <summary>
    /// Texto de varias líneas enlazado a la propiedad <see cref="Propiedad"/> de
    /// <see cref="Objeto"/>: muestra su valor y guarda en ella lo que se escribe.
    /// </summary>
    public class ucMemo : UserControl {
        private readonly TextBox _texto;
        private object _objeto;
        private bool _cargando;
        private readonly List<ucMemo> _suscritos = new List<ucMemo>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public ucMemo() {
            _texto = new TextBox {
                Multiline = true,
                Dock = DockStyle.Fill,
                ScrollBars = ScrollBars.Vertical,
                AcceptsReturn = true
            };
            _texto.TextChanged += Texto_TextChanged;
            Controls.Add(_texto);
        }

        /// <summary>
        /// Objeto del que se lee la propiedad; al asignarlo se recarga el texto.
        /// </summary>
        [Browsable(false)]
        public object Objeto {
            get => _objeto;
            set {
                _objeto = value;
                Recargar();
            }
        }

        /// <summary>
        /// Nombre de la propiedad de texto del objeto.
        /// </summary>
        public string Propiedad { get; set; }

        private PropertyDescriptor Descriptor =>
            _objeto == null || string.IsNullOrEmpty(Propiedad) ? null : TypeDescriptor.GetProperties(_objeto)[Propiedad];

        /// <summary>
        /// Vuelve a leer el texto de la propiedad. Sin objeto o sin propiedad queda vacío y no se
        /// puede editar.
        /// </summary>
        public void Recargar() {
            var descriptor = Descriptor;
            _cargando = true;
            try {
                _texto.Text = descriptor?.GetValue(_objeto)?.ToString() ?? "";
                _texto.ReadOnly = descriptor == null || descriptor.IsReadOnly;
            } finally {
                _cargando = false;
            }
            Publicar();
        }

        /// <summary>
        /// Enlaza otro memo para que muestre siempre el mismo texto que este.
        /// </summary>
        public void Suscribir(ucMemo memo) {
            _suscritos.Add(memo);
            memo.MostrarTexto(_texto.Text);
        }

        private void MostrarTexto(string texto) {
            _cargando = true;
            try {
                _texto.Text = texto;
            } finally {
                _cargando = false;
            }
        }

        private void Publicar() {
            foreach (var memo in _suscritos) {
                memo.MostrarTexto(_texto.Text);
            }
        }

        private void Texto_TextChanged(object sender, EventArgs e) {
            if (_cargando) {
                return;
            }
            var descriptor = Descriptor;
            if (descriptor != null && !descriptor.IsReadOnly) {
                descriptor.SetValue(_objeto, _texto.Text);
            }
            Publicar();
        }
    }
}
