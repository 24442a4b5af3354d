/*
 * A medical-information module that adds free-text fields and a list of laboratory results to the
 * base-class summary. GuardarControl writes the summary, each non-empty text under its own key,
 * and each laboratory row as a nested CAttribParser's CommaText under DL0, DL1 and so on.
 * CargarControl reads the same keys back and rebuilds the list until the first missing or empty DL
 * key.
 */
using VelvaTix;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace IxveLin.Antro.Control
{
    public class InformacionMedica : ModuloAntro
    {
        [Category("General")]
        [DisplayName("Diagnostico médico")]
        [Editor(typeof(MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DiagnosticoMedico { get; set; }
        [Category("General")]
        [Editor(typeof(MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Antecedentes { get; set; }
        [Category("General")]
        [Editor(typeof(MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Drogas { get; set; }
        [Category("General")]
        [Editor(typeof(MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayName("Motivo de la visita")]
        public string MotivoControl { get; set; }
        [Category("General")]
        [DisplayName("Datos de laboratorio")]
        public List<DatoLaboratorio> DatosLaboratorio { get; set; } = new List<DatoLaboratorio>();
        public InformacionMedica()
        {
            FNombre = "Información Médica";
        }

        public override void GuardarControl(CAttribParser parser)
        {
            GuardarResumen(parser);
            // Empty texts are skipped, so their keys are absent from the output. On load those
            // fields get whatever StrUtil.ConEnter returns for the missing value.
            if (!string.IsNullOrEmpty(DiagnosticoMedico))
            {
                parser["DiagnosticoMedico"] = StrUtil.SinEnter(DiagnosticoMedico);
            }
            if (!string.IsNullOrEmpty(Antecedentes))
            {
                parser["Antecedentes"] = StrUtil.SinEnter(Antecedentes);
            }
            if (!string.IsNullOrEmpty(Drogas))
            {
                parser["Drogas"] = StrUtil.SinEnter(Drogas);
            }
            if (!string.IsNullOrEmpty(MotivoControl))
            {
                parser["MotivoControl"] = StrUtil.SinEnter(MotivoControl);
            }
            // One nested parser is reused for every row and cleared first, so no row inherits keys
            // from the previous one.
            CAttribParser _parser = new CAttribParser();
            // The count is read once into i, and rows are numbered from 0 to match the loading
            // loop.
            for (int i = DatosLaboratorio.Count, j = 0; j < i; j++)
            {
                DatoLaboratorio dl = DatosLaboratorio[j];
                _parser.Clear();
                _parser.WriteString("P",StrUtil.SinEnter(dl.Parametro));
                _parser.WriteString("V",StrUtil.SinEnter(dl.Valor));
                _parser.WriteString("I",StrUtil.SinEnter(dl.Interpretacion));

                parser[string.Format("DL{0}",j)] = _parser.CommaText; 
            }
        }

        public override void CargarControl(CAttribParser parser)
        {
            CargarResumen(parser);
            DiagnosticoMedico = StrUtil.ConEnter(parser["DiagnosticoMedico"]);
            Antecedentes = StrUtil.ConEnter(parser["Antecedentes"]);
            Drogas = StrUtil.ConEnter(parser["Drogas"]);
            MotivoControl = StrUtil.ConEnter(parser["MotivoControl"]);
            int i = 0;
            string line;
            CAttribParser _parser = new CAttribParser();
            // The list is cleared before loading, so rows already present are replaced rather than
            // duplicated.
            DatosLaboratorio.Clear();
            // The post-increment reads DL0 first and then continues in order. The loop stops at
            // the first missing or empty key, so rows after a gap in numbering are never loaded.
            // With DL0 and DL1 present, it stops at DL2.
            while (!string.IsNullOrEmpty(line = parser[string.Format("DL{0}", i++)]))
            {
                _parser.Clear();
                // Each stored line is parsed back into the nested parser, and each part goes
                // through StrUtil.ConEnter, mirroring the StrUtil.SinEnter used when saving.
                StrUtil.AsignarCommaText(_parser, line);
                DatoLaboratorio dl = new DatoLaboratorio {
                    Parametro = StrUtil.ConEnter(_parser["P"]), 
                    Valor = StrUtil.ConEnter(_parser["V"]),
                    Interpretacion = StrUtil.ConEnter(_parser["I"])
                };
                DatosLaboratorio.Add(dl);
            }
        }
    }
}
