namespace TormeRa.Controles
{
    partial class ucEditorGrupoEtario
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
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding1 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding2 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding3 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding4 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding5 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding6 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding7 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding8 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding9 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding10 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding11 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding12 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding13 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding14 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            this.colNombre = new Infralution.Controls.VirtualTree.Column();
            this.cellEditor1 = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.colPeso = new Infralution.Controls.VirtualTree.Column();
            this.colTalla = new Infralution.Controls.VirtualTree.Column();
            this.colActividadFisica = new Infralution.Controls.VirtualTree.Column();
            this.colGestacionT = new Infralution.Controls.VirtualTree.Column();
            this.colGestacionA = new Infralution.Controls.VirtualTree.Column();
            this.colLactPeriodo = new Infralution.Controls.VirtualTree.Column();
            this.colLactEstado = new Infralution.Controls.VirtualTree.Column();
            this.colMenorF = new Infralution.Controls.VirtualTree.Column();
            this.colEdad = new Infralution.Controls.VirtualTree.Column();
            this.colIMC = new Infralution.Controls.VirtualTree.Column();
            this.colTMB = new Infralution.Controls.VirtualTree.Column();
            this.colSubir = new Infralution.Controls.VirtualTree.Column();
            this.cellButtonX = new Infralution.Controls.VirtualTree.CellEditor();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.colBajar = new Infralution.Controls.VirtualTree.Column();
            this.cellBajar = new Infralution.Controls.VirtualTree.CellEditor();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.colBorrar = new Infralution.Controls.VirtualTree.Column();
            this.cellQuitar = new Infralution.Controls.VirtualTree.CellEditor();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.colDuplicar = new Infralution.Controls.VirtualTree.Column();
            this.cellDuplicar = new Infralution.Controls.VirtualTree.CellEditor();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.colEdadMin = new Infralution.Controls.VirtualTree.Column();
            this.colEdadMax = new Infralution.Controls.VirtualTree.Column();
            this.arbolRegistro = new Infralution.Controls.VirtualTree.VirtualTree();
            this.colImagen = new Infralution.Controls.VirtualTree.Column();
            this.cellImagen = new Infralution.Controls.VirtualTree.CellEditor();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.bindingGrupoEtario = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.bindingAntropometria = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.colBeneficiarios = new Infralution.Controls.VirtualTree.Column();
            this.cellEditorReadOnly = new Infralution.Controls.VirtualTree.CellEditor();
            this.readOnlyUniversalEditBox1 = new ReadOnlyUniversalEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRegistro)).BeginInit();
            this.SuspendLayout();
            // 
            // colNombre
            // 
            this.colNombre.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSize;
            this.colNombre.Caption = "Nombre";
            this.colNombre.CellEditor = this.cellEditor1;
            this.colNombre.MaxAutoSizeWidth = 400;
            this.colNombre.MinWidth = 150;
            this.colNombre.Name = "colNombre";
            this.colNombre.Pinned = true;
            this.colNombre.Width = 150;
            // 
            // cellEditor1
            // 
            this.cellEditor1.Control = this.universalEditBox1;
            this.cellEditor1.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.cellEditor1_InitializeControl);
            // 
            // universalEditBox1
            // 
            this.universalEditBox1.Location = new System.Drawing.Point(212, 34);
            this.universalEditBox1.Name = "universalEditBox1";
            this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.universalEditBox1.TabIndex = 22;
            this.universalEditBox1.Visible = false;
            // 
            // colPeso
            // 
            this.colPeso.Caption = "Peso (kg)";
            this.colPeso.ContextSensitive = true;
            this.colPeso.Name = "colPeso";
            // 
            // colTalla
            // 
            this.colTalla.Caption = "Talla (m)";
            this.colTalla.ContextSensitive = true;
            this.colTalla.Name = "colTalla";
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
            // colEdad
            // 
            this.colEdad.Caption = "Edad";
            this.colEdad.CellEditor = this.cellEditor1;
            this.colEdad.ContextSensitive = true;
            this.colEdad.Name = "colEdad";
            // 
            // colIMC
            // 
            this.colIMC.Caption = "IMC";
            this.colIMC.ContextSensitive = true;
            this.colIMC.Name = "colIMC";
            // 
            // colTMB
            // 
            this.colTMB.Caption = "TMB";
            this.colTMB.ContextSensitive = true;
            this.colTMB.Name = "colTMB";
            // 
            // colSubir
            // 
            this.colSubir.Active = false;
            this.colSubir.Caption = "";
            this.colSubir.MinWidth = 22;
            this.colSubir.Name = "colSubir";
            this.colSubir.Resizable = false;
            this.colSubir.Width = 22;
            // 
            // cellButtonX
            // 
            this.cellButtonX.Control = this.buttonX2;
            this.cellButtonX.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
            this.cellButtonX.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellButtonX_InitializeControl);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Location = new System.Drawing.Point(0, 0);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(0, 0);
            this.buttonX2.TabIndex = 0;
            this.buttonX2.Visible = false;
            // 
            // colBajar
            // 
            this.colBajar.Active = false;
            this.colBajar.Caption = "";
            this.colBajar.MinWidth = 22;
            this.colBajar.Name = "colBajar";
            this.colBajar.Resizable = false;
            this.colBajar.Width = 22;
            // 
            // cellBajar
            // 
            this.cellBajar.Control = this.buttonX4;
            this.cellBajar.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
            this.cellBajar.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellButtonX_InitializeControl);
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.Location = new System.Drawing.Point(0, 0);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(0, 0);
            this.buttonX4.TabIndex = 0;
            this.buttonX4.Visible = false;
            // 
            // colBorrar
            // 
            this.colBorrar.Caption = "";
            this.colBorrar.MinWidth = 22;
            this.colBorrar.Name = "colBorrar";
            this.colBorrar.Resizable = false;
            this.colBorrar.Width = 22;
            // 
            // cellQuitar
            // 
            this.cellQuitar.Control = this.buttonX3;
            this.cellQuitar.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
            this.cellQuitar.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellButtonX_InitializeControl);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.Location = new System.Drawing.Point(0, 0);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(0, 0);
            this.buttonX3.TabIndex = 0;
            this.buttonX3.Visible = false;
            // 
            // colDuplicar
            // 
            this.colDuplicar.Caption = null;
            this.colDuplicar.Name = "colDuplicar";
            this.colDuplicar.Resizable = false;
            this.colDuplicar.Width = 22;
            // 
            // cellDuplicar
            // 
            this.cellDuplicar.Control = this.buttonX5;
            this.cellDuplicar.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
            this.cellDuplicar.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellButtonX_InitializeControl);
            // 
            // buttonX5
            // 
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.Location = new System.Drawing.Point(0, 0);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(0, 0);
            this.buttonX5.TabIndex = 0;
            this.buttonX5.Visible = false;
            // 
            // colEdadMin
            // 
            this.colEdadMin.AccessibleName = "Edad Minima";
            this.colEdadMin.Caption = "Edad Mínima";
            this.colEdadMin.ContextSensitive = true;
            this.colEdadMin.Name = "colEdadMin";
            // 
            // colEdadMax
            // 
            this.colEdadMax.Caption = "Edad Maxima";
            this.colEdadMax.ContextSensitive = true;
            this.colEdadMax.Name = "colEdadMax";
            // 
            // arbolRegistro
            // 
            this.arbolRegistro.Columns.Add(this.colNombre);
            this.arbolRegistro.Columns.Add(this.colBeneficiarios);
            this.arbolRegistro.Columns.Add(this.colImagen);
            this.arbolRegistro.Columns.Add(this.colEdadMin);
            this.arbolRegistro.Columns.Add(this.colEdadMax);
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
            this.arbolRegistro.Columns.Add(this.colDuplicar);
            this.arbolRegistro.Columns.Add(this.colSubir);
            this.arbolRegistro.Columns.Add(this.colBajar);
            this.arbolRegistro.Columns.Add(this.colBorrar);
            this.arbolRegistro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolRegistro.EditOnKeyPress = true;
            this.arbolRegistro.Editors.Add(this.cellEditor1);
            this.arbolRegistro.Editors.Add(this.cellEditorReadOnly);
            this.arbolRegistro.Editors.Add(this.cellButtonX);
            this.arbolRegistro.Editors.Add(this.cellQuitar);
            this.arbolRegistro.Editors.Add(this.cellBajar);
            this.arbolRegistro.Editors.Add(this.cellDuplicar);
            this.arbolRegistro.Editors.Add(this.cellImagen);
            this.arbolRegistro.Location = new System.Drawing.Point(0, 0);
            this.arbolRegistro.MainColumn = this.colNombre;
            this.arbolRegistro.MinRowHeight = 22;
            this.arbolRegistro.Name = "arbolRegistro";
            this.arbolRegistro.PrefixColumn = this.colImagen;
            this.arbolRegistro.RowBindings.Add(this.bindingGrupoEtario);
            this.arbolRegistro.RowBindings.Add(this.bindingAntropometria);
            this.arbolRegistro.RowHeight = 22;
            this.arbolRegistro.SelectBeforeEdit = true;
            this.arbolRegistro.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.FullRow;
            this.arbolRegistro.ShowRootRow = false;
            this.arbolRegistro.Size = new System.Drawing.Size(500, 319);
            this.arbolRegistro.TabIndex = 23;
            this.arbolRegistro.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.arbolRegistro_GetCellData);
            this.arbolRegistro.SetCellValue += new Infralution.Controls.VirtualTree.SetCellValueHandler(this.arbolRegistro_SetCellValue);
            this.arbolRegistro.GetChildren += new Infralution.Controls.VirtualTree.GetChildrenHandler(this.arbolRegistro_GetChildren);
            this.arbolRegistro.GetParent += new Infralution.Controls.VirtualTree.GetParentHandler(this.arbolRegistro_GetParent);
            this.arbolRegistro.SelectionChanged += new System.EventHandler(this.arbolRegistro_SelectionChanged);
            this.arbolRegistro.CellClick += new System.EventHandler(this.ArbolRegistro_CellClick);
            // 
            // colImagen
            // 
            this.colImagen.Caption = null;
            this.colImagen.CellEditor = this.cellImagen;
            this.colImagen.MinWidth = 22;
            this.colImagen.Name = "colImagen";
            this.colImagen.Pinned = true;
            this.colImagen.Resizable = false;
            this.colImagen.Width = 22;
            // 
            // cellImagen
            // 
            this.cellImagen.Control = this.labelX1;
            this.cellImagen.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
            this.cellImagen.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellImagen_InitializeControl);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(0, 0);
            this.labelX1.TabIndex = 0;
            this.labelX1.Visible = false;
            // 
            // bindingGrupoEtario
            // 
            objectCellBinding1.Column = this.colNombre;
            objectCellBinding1.Field = "Nombre";
            objectCellBinding2.Column = this.colBeneficiarios;
            objectCellBinding2.Field = "Beneficiarios";
            this.bindingGrupoEtario.CellBindings.Add(objectCellBinding1);
            this.bindingGrupoEtario.CellBindings.Add(objectCellBinding2);
            this.bindingGrupoEtario.Name = "bindingGrupoEtario";
            this.bindingGrupoEtario.TypeName = "GrupoEtario";
            // 
            // bindingAntropometria
            // 
            objectCellBinding3.Column = this.colNombre;
            objectCellBinding3.Editor = null;
            objectCellBinding3.Field = "Genero";
            objectCellBinding3.FormatUsingTypeConverter = true;
            objectCellBinding4.Column = this.colPeso;
            objectCellBinding4.Editor = this.cellEditor1;
            objectCellBinding4.Field = "Peso";
            objectCellBinding5.Column = this.colTalla;
            objectCellBinding5.Editor = this.cellEditor1;
            objectCellBinding5.Field = "Talla";
            objectCellBinding6.Column = this.colActividadFisica;
            objectCellBinding6.Editor = this.cellEditor1;
            objectCellBinding6.Field = "ActividadFisica";
            objectCellBinding6.FormatUsingTypeConverter = true;
            objectCellBinding7.Column = this.colGestacionT;
            objectCellBinding7.Editor = this.cellEditor1;
            objectCellBinding7.Field = "Gestacion";
            objectCellBinding7.FormatUsingTypeConverter = true;
            objectCellBinding8.Column = this.colGestacionA;
            objectCellBinding8.Editor = this.cellEditor1;
            objectCellBinding8.Field = "AdicionEnergiaGestante";
            objectCellBinding8.FormatUsingTypeConverter = true;
            objectCellBinding9.Column = this.colLactPeriodo;
            objectCellBinding9.Editor = this.cellEditor1;
            objectCellBinding9.Field = "PeriodoLactancia";
            objectCellBinding9.FormatUsingTypeConverter = true;
            objectCellBinding10.Column = this.colLactEstado;
            objectCellBinding10.Editor = this.cellEditor1;
            objectCellBinding10.Field = "EstadoNutricionalLactancia";
            objectCellBinding10.FormatUsingTypeConverter = true;
            objectCellBinding11.Column = this.colMenorF;
            objectCellBinding11.Editor = this.cellEditor1;
            objectCellBinding11.Field = "AlimentacionBebe";
            objectCellBinding11.FormatUsingTypeConverter = true;
            objectCellBinding12.Column = this.colEdad;
            objectCellBinding12.Field = "Edad";
            objectCellBinding12.FormatUsingTypeConverter = true;
            objectCellBinding13.Column = this.colIMC;
            objectCellBinding13.Field = "IMC";
            objectCellBinding14.Column = this.colTMB;
            objectCellBinding14.Field = "TMB";
            this.bindingAntropometria.CellBindings.Add(objectCellBinding3);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding4);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding5);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding6);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding7);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding8);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding9);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding10);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding11);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding12);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding13);
            this.bindingAntropometria.CellBindings.Add(objectCellBinding14);
            this.bindingAntropometria.Name = "bindingAntropometria";
            this.bindingAntropometria.TypeName = "ControlPersona";
            // 
            // colBeneficiarios
            // 
            this.colBeneficiarios.Caption = "Beneficiarios";
            this.colBeneficiarios.CellEditor = this.cellEditor1;
            this.colBeneficiarios.Name = "colBeneficiarios";
            this.colBeneficiarios.Sortable = false;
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
            this.readOnlyUniversalEditBox1.TabIndex = 0;
            this.readOnlyUniversalEditBox1.Visible = false;
            // 
            // ucEditorGrupoEtario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.arbolRegistro);
            this.Controls.Add(this.universalEditBox1);
            this.Name = "ucEditorGrupoEtario";
            this.Size = new System.Drawing.Size(500, 319);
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
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingGrupoEtario;
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingAntropometria;
        private Infralution.Controls.VirtualTree.Column colPeso;
        private Infralution.Controls.VirtualTree.Column colTalla;
        private Infralution.Controls.VirtualTree.Column colActividadFisica;
        private Infralution.Controls.VirtualTree.Column colGestacionT;
        private Infralution.Controls.VirtualTree.Column colGestacionA;
        private Infralution.Controls.VirtualTree.Column colLactPeriodo;
        private Infralution.Controls.VirtualTree.Column colLactEstado;
        private Infralution.Controls.VirtualTree.Column colMenorF;
        private Infralution.Controls.VirtualTree.Column colEdad;
        private Infralution.Controls.VirtualTree.CellEditor cellEditorReadOnly;
        private ReadOnlyUniversalEditBox readOnlyUniversalEditBox1;
        private Infralution.Controls.VirtualTree.Column colIMC;
        private Infralution.Controls.VirtualTree.Column colTMB;
        private Infralution.Controls.VirtualTree.Column colSubir;
        private Infralution.Controls.VirtualTree.Column colBajar;
        private Infralution.Controls.VirtualTree.Column colBorrar;
        private Infralution.Controls.VirtualTree.CellEditor cellButtonX;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private Infralution.Controls.VirtualTree.CellEditor cellQuitar;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private Infralution.Controls.VirtualTree.CellEditor cellBajar;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private Infralution.Controls.VirtualTree.Column colDuplicar;
        private Infralution.Controls.VirtualTree.Column colImagen;
        private Infralution.Controls.VirtualTree.CellEditor cellDuplicar;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private Infralution.Controls.VirtualTree.CellEditor cellImagen;
        private DevComponents.DotNetBar.LabelX labelX1;
        private Infralution.Controls.VirtualTree.Column colBeneficiarios;
    }
}
