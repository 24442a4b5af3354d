namespace TormeRa.Controles.RIEN
{
    partial class ucArbolGrupos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbEtarioNombre = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbEtarioHombres = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbEtarioMujeres = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbEtarioActivo = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbEtarioInadecuacion = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroGenero = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroPeso = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroTalla = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroActividad = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroGestacion = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroAdicionEnergia = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroPeriodoLactancia = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroEstadoLactancia = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroAlimentacionBebe = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroIMC = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroTMB = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroEsGestante = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroEsLactante = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroFuente = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroIMCObjetivo = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroInadecuacion = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroEdad = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbAntroFactorEstres = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbGlobalNombre = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbGlobalEdadMin = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbGlobalEdadMax = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding cbGlobalInadecuacion = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            this.colNombre = new Infralution.Controls.VirtualTree.Column();
            this.cellEditor1 = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.colHombres = new Infralution.Controls.VirtualTree.Column();
            this.colMujeres = new Infralution.Controls.VirtualTree.Column();
            this.colActivo = new Infralution.Controls.VirtualTree.Column();
            this.cellCheckbox = new Infralution.Controls.VirtualTree.CellEditor();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.colInadecuacionObjetivo = new Infralution.Controls.VirtualTree.Column();
            this.colPeso = new Infralution.Controls.VirtualTree.Column();
            this.colTalla = new Infralution.Controls.VirtualTree.Column();
            this.colActividadFisica = new Infralution.Controls.VirtualTree.Column();
            this.colGestacionT = new Infralution.Controls.VirtualTree.Column();
            this.colGestacionA = new Infralution.Controls.VirtualTree.Column();
            this.colLactPeriodo = new Infralution.Controls.VirtualTree.Column();
            this.colLactEstado = new Infralution.Controls.VirtualTree.Column();
            this.colMenorF = new Infralution.Controls.VirtualTree.Column();
            this.colIMC = new Infralution.Controls.VirtualTree.Column();
            this.colTMB = new Infralution.Controls.VirtualTree.Column();
            this.colEsGestante = new Infralution.Controls.VirtualTree.Column();
            this.colEsLactante = new Infralution.Controls.VirtualTree.Column();
            this.colFuente = new Infralution.Controls.VirtualTree.Column();
            this.colIMCObjetivo = new Infralution.Controls.VirtualTree.Column();
            this.colEdad = new Infralution.Controls.VirtualTree.Column();
            this.colFactorEstres = new Infralution.Controls.VirtualTree.Column();
            this.colEdadMin = new Infralution.Controls.VirtualTree.Column();
            this.colEdadMax = new Infralution.Controls.VirtualTree.Column();
            this.arbolRegistro = new Infralution.Controls.VirtualTree.VirtualTree();
            this.colPorParticipacion = new Infralution.Controls.VirtualTree.Column();
            this.cellEditorReadOnly = new Infralution.Controls.VirtualTree.CellEditor();
            this.readOnlyUniversalEditBox1 = new ReadOnlyUniversalEditBox();
            this.bindingGrupoEtario = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.bindingAntropometria = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.bindingGrupoGlobal = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRegistro)).BeginInit();
            this.SuspendLayout();
            // 
            // colNombre
            // 
            this.colNombre.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSize;
            this.colNombre.Caption = "Nombre";
            this.colNombre.CellEditor = this.cellEditor1;
            this.colNombre.MaxAutoSizeWidth = 300;
            this.colNombre.MinWidth = 150;
            this.colNombre.Name = "colNombre";
            this.colNombre.Pinned = true;
            this.colNombre.Width = 150;
            // 
            // cellEditor1
            // 
            this.cellEditor1.Control = this.universalEditBox1;
            // 
            // universalEditBox1
            // 
            this.universalEditBox1.Location = new System.Drawing.Point(212, 34);
            this.universalEditBox1.Name = "universalEditBox1";
            this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.universalEditBox1.TabIndex = 25;
            this.universalEditBox1.Visible = false;
            // 
            // colHombres
            // 
            this.colHombres.Caption = "Hombres";
            this.colHombres.ContextSensitive = true;
            this.colHombres.Name = "colHombres";
            this.colHombres.Width = 70;
            // 
            // colMujeres
            // 
            this.colMujeres.Caption = "Mujeres";
            this.colMujeres.ContextSensitive = true;
            this.colMujeres.Name = "colMujeres";
            this.colMujeres.Width = 70;
            // 
            // colActivo
            // 
            this.colActivo.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSize;
            this.colActivo.Caption = "Activo";
            this.colActivo.Name = "colActivo";
            this.colActivo.Pinned = true;
            this.colActivo.Width = 30;
            // 
            // cellCheckbox
            // 
            this.cellCheckbox.Control = this.checkBox1;
            this.cellCheckbox.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
            this.cellCheckbox.UseCellHeight = false;
            this.cellCheckbox.UseCellWidth = false;
            this.cellCheckbox.UsePreferredHeight = true;
            this.cellCheckbox.UsePreferredWidth = true;
            this.cellCheckbox.UsesLeftRightKeys = false;
            this.cellCheckbox.UsesUpDownKeys = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 24);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Visible = false;
            // 
            // colInadecuacionObjetivo
            // 
            this.colInadecuacionObjetivo.Caption = "% Inadecuación Objetivo";
            this.colInadecuacionObjetivo.Name = "colInadecuacionObjetivo";
            // 
            // colPeso
            // 
            this.colPeso.Caption = "Peso (kg)";
            this.colPeso.ContextSensitive = true;
            this.colPeso.Name = "colPeso";
            this.colPeso.Width = 60;
            // 
            // colTalla
            // 
            this.colTalla.Caption = "Talla (m)";
            this.colTalla.ContextSensitive = true;
            this.colTalla.Name = "colTalla";
            this.colTalla.Width = 60;
            // 
            // colActividadFisica
            // 
            this.colActividadFisica.Caption = "Actividad Fisica";
            this.colActividadFisica.CellEditor = this.cellEditor1;
            this.colActividadFisica.ContextSensitive = true;
            this.colActividadFisica.Name = "colActividadFisica";
            // 
            // colGestacionT
            // 
            this.colGestacionT.Caption = "Gestación - Trimestre";
            this.colGestacionT.CellEditor = this.cellEditor1;
            this.colGestacionT.ContextSensitive = true;
            this.colGestacionT.Name = "colGestacionT";
            // 
            // colGestacionA
            // 
            this.colGestacionA.Caption = "Gestación - Energía";
            this.colGestacionA.ContextSensitive = true;
            this.colGestacionA.Name = "colGestacionA";
            // 
            // colLactPeriodo
            // 
            this.colLactPeriodo.Caption = "Lactancia - Periodo";
            this.colLactPeriodo.ContextSensitive = true;
            this.colLactPeriodo.Name = "colLactPeriodo";
            // 
            // colLactEstado
            // 
            this.colLactEstado.Caption = "Lactancia - Estado";
            this.colLactEstado.ContextSensitive = true;
            this.colLactEstado.Name = "colLactEstado";
            // 
            // colMenorF
            // 
            this.colMenorF.Caption = "Niño Menor - Alimentación";
            this.colMenorF.ContextSensitive = true;
            this.colMenorF.Name = "colMenorF";
            // 
            // colIMC
            // 
            this.colIMC.Caption = "IMC";
            this.colIMC.ContextSensitive = true;
            this.colIMC.Name = "colIMC";
            this.colIMC.Width = 50;
            // 
            // colTMB
            // 
            this.colTMB.Caption = "TMB";
            this.colTMB.ContextSensitive = true;
            this.colTMB.Name = "colTMB";
            this.colTMB.Width = 50;
            // 
            // colEsGestante
            // 
            this.colEsGestante.Caption = "Es Gestante";
            this.colEsGestante.CellEditor = this.cellEditor1;
            this.colEsGestante.ContextSensitive = true;
            this.colEsGestante.Name = "colEsGestante";
            // 
            // colEsLactante
            // 
            this.colEsLactante.Caption = "Es Lactante";
            this.colEsLactante.CellEditor = this.cellEditor1;
            this.colEsLactante.ContextSensitive = true;
            this.colEsLactante.Name = "colEsLactante";
            // 
            // colFuente
            // 
            this.colFuente.Caption = "Fuente";
            this.colFuente.CellEditor = this.cellEditor1;
            this.colFuente.ContextSensitive = true;
            this.colFuente.Name = "colFuente";
            // 
            // colIMCObjetivo
            // 
            this.colIMCObjetivo.Caption = "IMC Objetivo";
            this.colIMCObjetivo.CellEditor = this.cellEditor1;
            this.colIMCObjetivo.ContextSensitive = true;
            this.colIMCObjetivo.Name = "colIMCObjetivo";
            // 
            // colEdad
            // 
            this.colEdad.Caption = "Edad";
            this.colEdad.CellEditor = this.cellEditor1;
            this.colEdad.ContextSensitive = true;
            this.colEdad.Name = "colEdad";
            this.colEdad.Width = 50;
            // 
            // colFactorEstres
            // 
            this.colFactorEstres.Caption = "Factor Estrés";
            this.colFactorEstres.ContextSensitive = true;
            this.colFactorEstres.Name = "colFactorEstres";
            // 
            // colEdadMin
            // 
            this.colEdadMin.AccessibleName = "Edad Minima";
            this.colEdadMin.Caption = "Edad Mínima";
            this.colEdadMin.ContextSensitive = true;
            this.colEdadMin.Name = "colEdadMin";
            this.colEdadMin.Width = 80;
            // 
            // colEdadMax
            // 
            this.colEdadMax.Caption = "Edad Maxima";
            this.colEdadMax.ContextSensitive = true;
            this.colEdadMax.Name = "colEdadMax";
            this.colEdadMax.Width = 80;
            // 
            // arbolRegistro
            // 
            this.arbolRegistro.Columns.Add(this.colNombre);
            this.arbolRegistro.Columns.Add(this.colEdadMin);
            this.arbolRegistro.Columns.Add(this.colEdadMax);
            this.arbolRegistro.Columns.Add(this.colPorParticipacion);
            this.arbolRegistro.Columns.Add(this.colHombres);
            this.arbolRegistro.Columns.Add(this.colMujeres);
            this.arbolRegistro.Columns.Add(this.colEdad);
            this.arbolRegistro.Columns.Add(this.colPeso);
            this.arbolRegistro.Columns.Add(this.colTalla);
            this.arbolRegistro.Columns.Add(this.colActividadFisica);
            this.arbolRegistro.Columns.Add(this.colIMC);
            this.arbolRegistro.Columns.Add(this.colTMB);
            this.arbolRegistro.Columns.Add(this.colGestacionT);
            this.arbolRegistro.Columns.Add(this.colGestacionA);
            this.arbolRegistro.Columns.Add(this.colLactPeriodo);
            this.arbolRegistro.Columns.Add(this.colLactEstado);
            this.arbolRegistro.Columns.Add(this.colMenorF);
            this.arbolRegistro.Columns.Add(this.colEsLactante);
            this.arbolRegistro.Columns.Add(this.colEsGestante);
            this.arbolRegistro.Columns.Add(this.colFuente);
            this.arbolRegistro.Columns.Add(this.colIMCObjetivo);
            this.arbolRegistro.Columns.Add(this.colActivo);
            this.arbolRegistro.Columns.Add(this.colInadecuacionObjetivo);
            this.arbolRegistro.Columns.Add(this.colFactorEstres);
            this.arbolRegistro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolRegistro.EditOnKeyPress = true;
            this.arbolRegistro.Editors.Add(this.cellEditor1);
            this.arbolRegistro.Editors.Add(this.cellEditorReadOnly);
            this.arbolRegistro.Editors.Add(this.cellCheckbox);
            this.arbolRegistro.Location = new System.Drawing.Point(0, 0);
            this.arbolRegistro.Name = "arbolRegistro";
            this.arbolRegistro.PrefixColumn = this.colActivo;
            this.arbolRegistro.RowBindings.Add(this.bindingGrupoEtario);
            this.arbolRegistro.RowBindings.Add(this.bindingAntropometria);
            this.arbolRegistro.RowBindings.Add(this.bindingGrupoGlobal);
            this.arbolRegistro.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.MainCellText;
            this.arbolRegistro.ShowRootRow = false;
            this.arbolRegistro.ShowRowHeaders = true;
            this.arbolRegistro.Size = new System.Drawing.Size(818, 581);
            this.arbolRegistro.TabIndex = 26;
            // 
            // colPorParticipacion
            // 
            this.colPorParticipacion.Caption = "% Participación";
            this.colPorParticipacion.ContextSensitive = true;
            this.colPorParticipacion.Name = "colPorParticipacion";
            // 
            // cellEditorReadOnly
            // 
            this.cellEditorReadOnly.Control = this.readOnlyUniversalEditBox1;
            // 
            // readOnlyUniversalEditBox1
            // 
            this.readOnlyUniversalEditBox1.Location = new System.Drawing.Point(0, 0);
            this.readOnlyUniversalEditBox1.Name = "readOnlyUniversalEditBox1";
            this.readOnlyUniversalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.readOnlyUniversalEditBox1.TabIndex = 24;
            this.readOnlyUniversalEditBox1.Visible = false;
            // 
            // bindingGrupoEtario
            // 
            cbEtarioNombre.Column = this.colNombre;
            cbEtarioNombre.Editor = null;
            cbEtarioNombre.Field = "Nombre";
            cbEtarioHombres.Column = this.colHombres;
            cbEtarioHombres.Editor = this.cellEditor1;
            cbEtarioHombres.Field = "CantidadHombres";
            cbEtarioMujeres.Column = this.colMujeres;
            cbEtarioMujeres.Editor = this.cellEditor1;
            cbEtarioMujeres.Field = "CantidadMujeres";
            cbEtarioActivo.Column = this.colActivo;
            cbEtarioActivo.Editor = this.cellCheckbox;
            cbEtarioActivo.Field = "Activo";
            cbEtarioInadecuacion.Column = this.colInadecuacionObjetivo;
            cbEtarioInadecuacion.Editor = this.cellEditor1;
            cbEtarioInadecuacion.Field = "InadecuacionObjetivo";
            cbEtarioInadecuacion.FormatUsingTypeConverter = true;
            this.bindingGrupoEtario.CellBindings.Add(cbEtarioNombre);
            this.bindingGrupoEtario.CellBindings.Add(cbEtarioHombres);
            this.bindingGrupoEtario.CellBindings.Add(cbEtarioMujeres);
            this.bindingGrupoEtario.CellBindings.Add(cbEtarioActivo);
            this.bindingGrupoEtario.CellBindings.Add(cbEtarioInadecuacion);
            this.bindingGrupoEtario.Name = "bindingGrupoEtario";
            this.bindingGrupoEtario.TypeName = "GrupoEtario2";
            // 
            // bindingAntropometria
            // 
            cbAntroGenero.Column = this.colNombre;
            cbAntroGenero.Editor = null;
            cbAntroGenero.Field = "Genero";
            cbAntroGenero.FormatUsingTypeConverter = true;
            cbAntroPeso.Column = this.colPeso;
            cbAntroPeso.Editor = this.cellEditor1;
            cbAntroPeso.Field = "Peso";
            cbAntroTalla.Column = this.colTalla;
            cbAntroTalla.Editor = this.cellEditor1;
            cbAntroTalla.Field = "Talla";
            cbAntroActividad.Column = this.colActividadFisica;
            cbAntroActividad.Editor = this.cellEditor1;
            cbAntroActividad.Field = "ActividadFisica";
            cbAntroActividad.FormatUsingTypeConverter = true;
            cbAntroGestacion.Column = this.colGestacionT;
            cbAntroGestacion.Editor = this.cellEditor1;
            cbAntroGestacion.Field = "Gestacion";
            cbAntroGestacion.FormatUsingTypeConverter = true;
            cbAntroAdicionEnergia.Column = this.colGestacionA;
            cbAntroAdicionEnergia.Editor = this.cellEditor1;
            cbAntroAdicionEnergia.Field = "AdicionEnergiaGestante";
            cbAntroAdicionEnergia.FormatUsingTypeConverter = true;
            cbAntroPeriodoLactancia.Column = this.colLactPeriodo;
            cbAntroPeriodoLactancia.Editor = this.cellEditor1;
            cbAntroPeriodoLactancia.Field = "PeriodoLactancia";
            cbAntroPeriodoLactancia.FormatUsingTypeConverter = true;
            cbAntroEstadoLactancia.Column = this.colLactEstado;
            cbAntroEstadoLactancia.Editor = this.cellEditor1;
            cbAntroEstadoLactancia.Field = "EstadoNutricionalLactancia";
            cbAntroEstadoLactancia.FormatUsingTypeConverter = true;
            cbAntroAlimentacionBebe.Column = this.colMenorF;
            cbAntroAlimentacionBebe.Editor = this.cellEditor1;
            cbAntroAlimentacionBebe.Field = "AlimentacionBebe";
            cbAntroAlimentacionBebe.FormatUsingTypeConverter = true;
            cbAntroIMC.Column = this.colIMC;
            cbAntroIMC.Field = "IMC";
            cbAntroTMB.Column = this.colTMB;
            cbAntroTMB.Field = "TMB";
            cbAntroEsGestante.Column = this.colEsGestante;
            cbAntroEsGestante.Field = "EsGestante";
            cbAntroEsGestante.FormatUsingTypeConverter = true;
            cbAntroEsLactante.Column = this.colEsLactante;
            cbAntroEsLactante.Field = "EsLactante";
            cbAntroEsLactante.FormatUsingTypeConverter = true;
            cbAntroFuente.Column = this.colFuente;
            cbAntroFuente.Field = "Fuente";
            cbAntroFuente.FormatUsingTypeConverter = true;
            cbAntroIMCObjetivo.Column = this.colIMCObjetivo;
            cbAntroIMCObjetivo.Field = "IMCObjetivo";
            cbAntroIMCObjetivo.FormatUsingTypeConverter = true;
            cbAntroInadecuacion.Column = this.colInadecuacionObjetivo;
            cbAntroInadecuacion.Editor = this.cellEditor1;
            cbAntroInadecuacion.Field = "InadecuacionObjetivo";
            cbAntroInadecuacion.FormatUsingTypeConverter = true;
            cbAntroEdad.Column = this.colEdad;
            cbAntroEdad.Field = "Edad";
            cbAntroEdad.FormatUsingTypeConverter = true;
            cbAntroFactorEstres.Column = this.colFactorEstres;
            cbAntroFactorEstres.Editor = this.cellEditor1;
            cbAntroFactorEstres.Field = "FactorEstres";
            cbAntroFactorEstres.FormatUsingTypeConverter = true;
            this.bindingAntropometria.CellBindings.Add(cbAntroGenero);
            this.bindingAntropometria.CellBindings.Add(cbAntroPeso);
            this.bindingAntropometria.CellBindings.Add(cbAntroTalla);
            this.bindingAntropometria.CellBindings.Add(cbAntroActividad);
            this.bindingAntropometria.CellBindings.Add(cbAntroGestacion);
            this.bindingAntropometria.CellBindings.Add(cbAntroAdicionEnergia);
            this.bindingAntropometria.CellBindings.Add(cbAntroPeriodoLactancia);
            this.bindingAntropometria.CellBindings.Add(cbAntroEstadoLactancia);
            this.bindingAntropometria.CellBindings.Add(cbAntroAlimentacionBebe);
            this.bindingAntropometria.CellBindings.Add(cbAntroIMC);
            this.bindingAntropometria.CellBindings.Add(cbAntroTMB);
            this.bindingAntropometria.CellBindings.Add(cbAntroEsGestante);
            this.bindingAntropometria.CellBindings.Add(cbAntroEsLactante);
            this.bindingAntropometria.CellBindings.Add(cbAntroFuente);
            this.bindingAntropometria.CellBindings.Add(cbAntroIMCObjetivo);
            this.bindingAntropometria.CellBindings.Add(cbAntroInadecuacion);
            this.bindingAntropometria.CellBindings.Add(cbAntroEdad);
            this.bindingAntropometria.CellBindings.Add(cbAntroFactorEstres);
            this.bindingAntropometria.Name = "bindingAntropometria";
            this.bindingAntropometria.TypeName = "Antropometria2";
            // 
            // bindingGrupoGlobal
            // 
            cbGlobalNombre.Column = this.colNombre;
            cbGlobalNombre.Editor = null;
            cbGlobalNombre.Field = "Nombre";
            cbGlobalEdadMin.Column = this.colEdadMin;
            cbGlobalEdadMin.Editor = this.cellEditor1;
            cbGlobalEdadMin.Field = "EdadMinima";
            cbGlobalEdadMax.Column = this.colEdadMax;
            cbGlobalEdadMax.Editor = this.cellEditor1;
            cbGlobalEdadMax.Field = "EdadMaxima";
            cbGlobalInadecuacion.Column = this.colInadecuacionObjetivo;
            cbGlobalInadecuacion.Editor = this.cellEditor1;
            cbGlobalInadecuacion.Field = "InadecuacionObjetivo";
            cbGlobalInadecuacion.FormatUsingTypeConverter = true;
            this.bindingGrupoGlobal.CellBindings.Add(cbGlobalNombre);
            this.bindingGrupoGlobal.CellBindings.Add(cbGlobalEdadMin);
            this.bindingGrupoGlobal.CellBindings.Add(cbGlobalEdadMax);
            this.bindingGrupoGlobal.CellBindings.Add(cbGlobalInadecuacion);
            this.bindingGrupoGlobal.Name = "bindingGrupoGlobal";
            this.bindingGrupoGlobal.TypeName = "GrupoGlobal";
            // 
            // ucArbolGrupos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.arbolRegistro);
            this.Controls.Add(this.universalEditBox1);
            this.Controls.Add(this.readOnlyUniversalEditBox1);
            this.Name = "ucArbolGrupos";
            this.Size = new System.Drawing.Size(818, 581);
            this.Load += new System.EventHandler(this.ucArbolGrupos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.arbolRegistro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infralution.Controls.VirtualTree.VirtualTree arbolRegistro;
        private Infralution.Controls.VirtualTree.Column colNombre;
        private Infralution.Controls.VirtualTree.CellEditor cellEditor1;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.Column colEdadMin;
        private Infralution.Controls.VirtualTree.Column colEdadMax;
        private Infralution.Controls.VirtualTree.Column colPorParticipacion;
        private Infralution.Controls.VirtualTree.Column colHombres;
        private Infralution.Controls.VirtualTree.Column colMujeres;
        private Infralution.Controls.VirtualTree.Column colEdad;
        private Infralution.Controls.VirtualTree.Column colPeso;
        private Infralution.Controls.VirtualTree.Column colTalla;
        private Infralution.Controls.VirtualTree.Column colActividadFisica;
        private Infralution.Controls.VirtualTree.Column colIMC;
        private Infralution.Controls.VirtualTree.Column colTMB;
        private Infralution.Controls.VirtualTree.Column colGestacionT;
        private Infralution.Controls.VirtualTree.Column colGestacionA;
        private Infralution.Controls.VirtualTree.Column colLactPeriodo;
        private Infralution.Controls.VirtualTree.Column colLactEstado;
        private Infralution.Controls.VirtualTree.Column colMenorF;
        private Infralution.Controls.VirtualTree.CellEditor cellEditorReadOnly;
        private ReadOnlyUniversalEditBox readOnlyUniversalEditBox1;
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingGrupoEtario;
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingAntropometria;
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingGrupoGlobal;
        private Infralution.Controls.VirtualTree.Column colEsLactante;
        private Infralution.Controls.VirtualTree.Column colEsGestante;
        private Infralution.Controls.VirtualTree.Column colIMCObjetivo;
        private Infralution.Controls.VirtualTree.Column colFuente;
        private Infralution.Controls.VirtualTree.Column colActivo;
        private Infralution.Controls.VirtualTree.CellEditor cellCheckbox;
        private System.Windows.Forms.CheckBox checkBox1;
        private Infralution.Controls.VirtualTree.Column colInadecuacionObjetivo;
        private Infralution.Controls.VirtualTree.Column colFactorEstres;
    }
}
