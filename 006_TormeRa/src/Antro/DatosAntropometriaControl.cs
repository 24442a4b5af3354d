/*
 * Binds one ControlPersona record to the eighteen numeric editors of this control. Setting Control
 * copies the record's measurements into the editors, and each editor's ValueChanged handler writes
 * an edited value back into the record. The _actualizando flag is raised while the setter fills
 * the editors, so the handlers ignore the change events the fill itself raises. Every write-back
 * goes through Valor, which also marks the project as modified. GetMemberString is a standalone
 * helper that turns a property lambda into a member name.
 */
using IxveLin.Antro;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TormeRa.Antro {
    public partial class DatosAntropometriaControl : UserControl {
        /// <summary>
        /// True only while the Control setter is copying record values into the editors; every
        /// handler returns early while it is set.
        /// </summary>
        private bool _actualizando;
        private ControlPersona _control;
        /// <summary>
        /// Set once in the constructor; when true, no handlers are attached.
        /// </summary>
        private bool _designMode;
        /// <summary>
        /// Hidden from the property grid. Assigning a record refreshes all eighteen editors from
        /// it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        internal IxveLin.Antro.ControlPersona Control {
            get { return _control; }
            set {
                _control = value;
                _actualizando = true;

                // With a null record each null-conditional chain yields null, so every editor is
                // cleared.
                diPerBrazo.ValueObject = Control?.Perimetros.Brazo;
                diPerCarpo.ValueObject = Control?.Perimetros.Carpo;
                diPerCintura.ValueObject = Control?.Perimetros.Cintura;
                diPerPierna.ValueObject = Control?.Perimetros.PiernaPantorrilla;
                diTalla.ValueObject = Control?.Talla;
                diHumero.ValueObject = Control?.Diametros.Humero;
                diFemur.ValueObject = Control?.Diametros.Femur;
                diTriceps.ValueObject = Control?.Pliegues.Triceps;
                diSubscapular.ValueObject = Control?.Pliegues.Subescapular;
                diBicepts.ValueObject = Control?.Pliegues.Biceps;
                diSuprailiaco.ValueObject = Control?.Pliegues.Suprailiaco;
                diSupraespinal.ValueObject = Control?.Pliegues.Supraespinal;
                diAbdominal.ValueObject = Control?.Pliegues.Abdominal;
                diMuslo.ValueObject = Control?.Pliegues.Muslo;
                diPierna.ValueObject = Control?.Pliegues.Pierna;
                diPesoActual.ValueObject = Control?.Peso;
                diPesoUsual.ValueObject = Control?.PesoUsual;
                diPesoDeseado.ValueObject = Control?.PesoDeseado;
                _actualizando = false;
            }
        }

        public DatosAntropometriaControl() {
            InitializeComponent();
            // At design time the control returns here, so the editors in the designer never write
            // to a record or set the project's modified flag.
            _designMode = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
            if (_designMode) return;

            // Each handler does nothing while the setter is filling the editors or when no record
            // is bound; otherwise it converts the editor's value through Valor and stores it in
            // the matching record property.
            diPerBrazo.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Perimetros.Brazo = Valor(diPerBrazo.ValueObject); };
            diPerCarpo.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Perimetros.Carpo = Valor(diPerCarpo.ValueObject); };
            diPerCintura.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Perimetros.Cintura = Valor(diPerCintura.ValueObject); };
            diPerPierna.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Perimetros.PiernaPantorrilla = Valor(diPerPierna.ValueObject); };
            // An emptied Talla editor stores 0 here through GetValueOrDefault, while most other
            // fields store null.
            diTalla.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Talla = Valor(diTalla.ValueObject).GetValueOrDefault(); };
            diHumero.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Diametros.Humero = Valor(diHumero.ValueObject); };
            diFemur.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Diametros.Femur = Valor(diFemur.ValueObject); };
            diTriceps.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Triceps = Valor(diTriceps.ValueObject); };
            diSubscapular.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Subescapular = Valor(diSubscapular.ValueObject); };
            diBicepts.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Biceps = Valor(diBicepts.ValueObject); };
            diSuprailiaco.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Suprailiaco = Valor(diSuprailiaco.ValueObject); };
            diSupraespinal.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Supraespinal = Valor(diSupraespinal.ValueObject); };
            diAbdominal.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Abdominal = Valor(diAbdominal.ValueObject); };
            diMuslo.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Muslo = Valor(diMuslo.ValueObject); };
            diPierna.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Pliegues.Pierna = Valor(diPierna.ValueObject); };
            // As with Talla, clearing the current-weight editor stores 0 rather than null.
            diPesoActual.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.Peso = Valor(diPesoActual.ValueObject).GetValueOrDefault(); };
            diPesoUsual.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.PesoUsual = Valor(diPesoUsual.ValueObject); };
            diPesoDeseado.ValueChanged += (a, b) => { if (_actualizando || Control == null) return; Control.PesoDeseado = Valor(diPesoDeseado.ValueObject); };
        }
        /// <summary>
        /// Returns the name of the property that a lambda such as x =&gt; x.A selects, or throws
        /// ArgumentException when the body is not a member access.
        /// </summary>
        public static string GetMemberString(Expression<Func<ControlPersona, object>> member) {
            if (member == null)
                throw new ArgumentNullException("member");

            Expression body = member.Body;

            if (!(body is MemberExpression memberExpression)) {
                // A value-typed property is boxed to object, so the body is a Convert node
                // wrapping the member; only that member's own name is returned.
                if (!(body is UnaryExpression unaryExpression) || unaryExpression.NodeType != ExpressionType.Convert)
                    throw new ArgumentException("No property reference expression was found.", "member");
                memberExpression = unaryExpression.Operand as MemberExpression;
                if (memberExpression == null)
                    throw new ArgumentException("No property reference expression was found.", "member");
                return memberExpression.Member.Name;
            }
            // A reference-typed member has an unwrapped body whose text looks like "x.A.B";
            // cutting after the first dot drops the parameter and keeps the whole path "A.B".
            var expr = member.Body.ToString();
            var coma = expr.IndexOf('.');
            return expr.Substring(coma + 1);
        }

        /// <summary>
        /// Converts an editor's boxed value to decimal, giving null for an empty editor.
        /// </summary>
        private decimal? Valor(object valor) {
            // Runs before the null check, so clearing a field also marks the project as modified.
            IxveLin.AnalisisQuimico.Configuracion.Proyecto.Modificado = true;
            if (valor == null) return null;
            return Convert.ToDecimal(valor);
        }
    }
}
