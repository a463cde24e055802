/*
 * Builds a printable summary of the RTU settings entered on this form and shows it in an embedded
 * report viewer. The constructor keeps the option array that says which card sits in each slot.
 * The report button calls the table builder, which reads checkboxes, numeric boxes, combo boxes
 * and radio buttons and adds only the sections whose cards the array reports. Most labels are
 * translated through a single static resource lookup. The resulting five-column table becomes the
 * viewer's only local data source, and the viewer tab is then brought forward; nothing is cached,
 * so each report reflects the controls as they stand at the moment of the click.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace appRTU2
{
    public partial class FormRTU2 : Form
    {
        #region public FormRTU2(int[] iArrayOpcoes)

        // The RTU's option codes. Elements 3 to 7 name the card in slots 1 to 5: 2 is an analog
        // input card, 3 a digital input card and 6 a digital output card.
        private int[] iArrayOpcoes;

        /// <summary>
        /// Takes the option codes from the caller. GetParameterization_Portugues_Espanhol_Ingles
        /// later reads elements 3 to 7, so the array needs at least eight elements or building the
        /// report throws IndexOutOfRangeException.
        /// </summary>
        public FormRTU2(int[] iArrayOpcoes)
        {
            // Only the reference is stored, so changes the caller makes to the array afterwards
            // are seen by the next report that is built.
            this.iArrayOpcoes = iArrayOpcoes;

            // The report code reads controls both through fields and by composed names passed to
            // Controls.Find, so a control renamed in the designer has to be renamed in those name
            // strings as well, or the lookup fails at report time.
            InitializeComponent();
        }

        #endregion

        #region private string mTR(string sChave)

        /// <summary>
        /// Static, so one ResourceManager is created for the type and shared by every instance of
        /// the form. The base name must match the embedded resource name, or the first GetString
        /// call throws MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager rmIdioma = new ResourceManager("appRTU2.Idioma", typeof(FormRTU2).Assembly);

        /// <summary>
        /// Returns the text of a key in the current UI culture: Portuguese, Spanish or English.
        /// </summary>
        private string mTR(string sChave)
        {
            // GetString picks the resource set for CultureInfo.CurrentUICulture, falls back to the
            // neutral resources, and returns null for an unknown key. A null result vanishes when
            // concatenated, so a missing key turns a label such as " - " + key + " 1" into " -  1"
            // without raising any error.
            return rmIdioma.GetString(sChave);
        }

        #endregion

        #region private DataTable GetParameterization_Portugues_Espanhol_Ingles()

        /// <summary>
        /// Builds the report rows in a fixed order: digital input settings for slots 1 to 3,
        /// input-to-output links for each slot holding a digital output card, analog inputs for
        /// slot 1, and the RS485 block, which is always added. Sections appear only when the
        /// matching element of iArrayOpcoes has the right code, so with no cards present the table
        /// still holds the eight communication rows, IDs 0 to 7.
        /// </summary>
        private DataTable GetParameterization_Portugues_Espanhol_Ingles()
        {
            // A new table is created on every call, so nothing from a previous report is carried
            // over into the next one.
            DataTable dt = new DataTable();

            // ID carries the row's insertion order. All rows are added positionally, so each
            // Rows.Add call must keep the argument order ID, Parametro, Subparametro, Descricao,
            // Valor in step with these column definitions.
            dt.Columns.Add("ID", typeof(int));
            // Every row in this method passes an empty string here.
            dt.Columns.Add("Parametro", typeof(string));
            // Section heading rows pass "" and detail and spacer rows pass " ", which is what
            // marks the two kinds of row apart in the table.
            dt.Columns.Add("Subparametro", typeof(string));
            // Holds the visible label: translated keys joined with literals such as slot numbers,
            // input numbers and leading spaces or dashes for indentation.
            dt.Columns.Add("Descricao", typeof(string));
            // Holds the displayed setting; heading, sub-heading and spacer rows leave it empty.
            dt.Columns.Add("Valor", typeof(string));

            // Incremented after each Rows.Add, so IDs start at 0 and run without gaps in insertion
            // order; when the slot 1 digital input block is present it alone takes IDs 0 to 32.
            int iRow = 0;
            // Scratch holder for the RS485 values that are picked from combo indexes and radio
            // buttons near the end of the method.
            string smValue = string.Empty;

            // Code 3 in element 3 means slot 1 holds a digital input card. This block always adds
            // 33 rows: one heading, then enable, filter, logic and count groups, each with a
            // sub-heading, separated by spacers.
            if (iArrayOpcoes[3] == 3)
            {
                // Heading row for the slot; because this is the first possible block, no spacer is
                // placed before it, unlike the slot 2 and slot 3 blocks.
                dt.Rows.Add(iRow++, "", "", mTR("ConfiguracaoEntradaDigital") + " - Slot 1", "");
                // Sub-heading row; the leading space in Descricao indents it under the heading,
                // since every row shares the same columns.
                dt.Rows.Add(iRow++, "", " ", " " + mTR("HabilitaEntradaDigital"), "");
                // Each checkbox becomes the Habilitado text when checked and Desabilitado
                // otherwise; the eight rows read chkSH1_ED1 to chkSH1_ED8 for inputs 1 to 8.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 1", chkSH1_ED1.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 2", chkSH1_ED2.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 3", chkSH1_ED3.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 4", chkSH1_ED4.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 5", chkSH1_ED5.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 6", chkSH1_ED6.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 7", chkSH1_ED7.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 8", chkSH1_ED8.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                // Spacer row with empty Descricao and Valor that separates the groups in the
                // rendered report.
                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("FiltroEntradaDigital"), "");
                // NumericUpDown.Value is a decimal formatted with the current culture and given a
                // fixed " ms" suffix, so a value of 20 shows as "20 ms". One debounce value covers
                // all eight inputs of the card.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("Debounce"), nudSH1_DA.Value.ToString() + " ms");
                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("LogicaAcionamentoEntradaDigital"), "");
                // A checked box gives the Inversa text and an unchecked one Normal; inputs 1 to 8
                // read chkSH1_LG1 to chkSH1_LG8.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 1", chkSH1_LG1.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 2", chkSH1_LG2.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 3", chkSH1_LG3.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 4", chkSH1_LG4.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 5", chkSH1_LG5.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 6", chkSH1_LG6.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 7", chkSH1_LG7.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 8", chkSH1_LG8.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Sub-heading for the per-input count group that closes the slot 1 block.
                dt.Rows.Add(iRow++, "", " ", " " + mTR("NumeroOperacoes"), "");
                // Counts are printed as plain decimal text with no unit, one row per input from
                // nudSH1_NO1 to nudSH1_NO8.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 1", nudSH1_NO1.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 2", nudSH1_NO2.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 3", nudSH1_NO3.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 4", nudSH1_NO4.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 5", nudSH1_NO5.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 6", nudSH1_NO6.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 7", nudSH1_NO7.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 8", nudSH1_NO8.Value.ToString());
            }

            // Slot 2 is element 4. Code 3 there adds the same groups as slot 1, read from the
            // chkSH2_ and nudSH2_ fields, plus one leading spacer, 34 rows in total.
            if (iArrayOpcoes[4] == 3)
            {
                // The leading spacer separates this block from whatever came before it; with slot
                // 1 absent it becomes row 0 of the table.
                dt.Rows.Add(iRow++, "", " ", "", "");
                // The slot number is a literal appended to the translated heading; it is the only
                // place in the block that tells slot 2 apart from slot 1.
                dt.Rows.Add(iRow++, "", "", mTR("ConfiguracaoEntradaDigital") + " - Slot 2", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("HabilitaEntradaDigital"), "");
                // Reads chkSH2_ED1 to chkSH2_ED8; the row text is identical to the slot 1 rows, so
                // only the heading above identifies the slot.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 1", chkSH2_ED1.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 2", chkSH2_ED2.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 3", chkSH2_ED3.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 4", chkSH2_ED4.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 5", chkSH2_ED5.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 6", chkSH2_ED6.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 7", chkSH2_ED7.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 8", chkSH2_ED8.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("FiltroEntradaDigital"), "");
                // The slot 2 debounce value comes from nudSH2_DA and gets the same " ms" suffix.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("Debounce"), nudSH2_DA.Value.ToString() + " ms");
                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("LogicaAcionamentoEntradaDigital"), "");
                // Logic rows read chkSH2_LG1 to chkSH2_LG8, mapping checked to Inversa and
                // unchecked to Normal.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 1", chkSH2_LG1.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 2", chkSH2_LG2.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 3", chkSH2_LG3.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 4", chkSH2_LG4.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 5", chkSH2_LG5.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 6", chkSH2_LG6.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 7", chkSH2_LG7.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 8", chkSH2_LG8.Checked ? mTR("Inversa") : mTR("Normal"));
                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("NumeroOperacoes"), "");
                // Count rows read nudSH2_NO1 to nudSH2_NO8 as plain numbers.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 1", nudSH2_NO1.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 2", nudSH2_NO2.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 3", nudSH2_NO3.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 4", nudSH2_NO4.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 5", nudSH2_NO5.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 6", nudSH2_NO6.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 7", nudSH2_NO7.Value.ToString());
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " 8", nudSH2_NO8.Value.ToString());
            }

            // Slot 3 is element 5. The rows match the slot 2 block, 34 in all, but the per-input
            // controls are found by composed name instead of through fields.
            if (iArrayOpcoes[5] == 3)
            {
                // Leading spacer, as in the slot 2 block.
                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", "", mTR("ConfiguracaoEntradaDigital") + " - Slot 3", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("HabilitaEntradaDigital"), "");

                // i runs from 1 to 8 and is appended to the name prefix, so i = 4 looks up
                // chkSH3_ED4.
                for (int i = 1; i <= 8; i++)
                {
                    // Controls.Find with searchAllChildren set to true walks nested containers
                    // such as tab pages. It returns an empty array when no control has the name,
                    // so indexing [0] then throws IndexOutOfRangeException, and a match of another
                    // type makes the cast throw InvalidCastException.
                    dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " " + i.ToString(), ((CheckBox)this.Controls.Find("chkSH3_ED" + i.ToString(), true)[0]).Checked ? mTR("Habilitado") : mTR("Desabilitado"));
                }

                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("FiltroEntradaDigital"), "");
                // The single debounce box for slot 3 is read through its field rather than by
                // name.
                dt.Rows.Add(iRow++, "", " ", " - " + mTR("Debounce"), nudSH3_DA.Value.ToString() + " ms");
                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("LogicaAcionamentoEntradaDigital"), "");

                for (int i = 1; i <= 8; i++)
                {
                    // Same lookup pattern for chkSH3_LG1 to chkSH3_LG8, giving Inversa when
                    // checked and Normal otherwise.
                    dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " " + i.ToString(), ((CheckBox)this.Controls.Find("chkSH3_LG" + i.ToString(), true)[0]).Checked ? mTR("Inversa") : mTR("Normal"));
                }

                dt.Rows.Add(iRow++, "", " ", "", "");
                dt.Rows.Add(iRow++, "", " ", " " + mTR("NumeroOperacoes"), "");

                for (int i = 1; i <= 8; i++)
                {
                    // The match is cast to NumericUpDown before Value is read; i = 8 reads
                    // nudSH3_NO8.
                    dt.Rows.Add(iRow++, "", " ", " - " + mTR("EntradaDigital") + " " + i.ToString(), ((NumericUpDown)this.Controls.Find("nudSH3_NO" + i.ToString(), true)[0]).Value.ToString());
                }
            }

            // Code 6 in any of elements 4 to 7, slots 2 to 5, adds one shared heading above all
            // link sections. Element 3 is not tested, so slot 1 never takes part here as an output
            // card.
            if (iArrayOpcoes[4] == 6 || iArrayOpcoes[5] == 6 || iArrayOpcoes[6] == 6 || iArrayOpcoes[7] == 6)
            {
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Only four values are given, so the Valor cell of this heading row takes the
                // column default, DBNull, instead of an empty string.
                dt.Rows.Add(iRow++, "", "", mTR("ConfiguracaoDeAcionamentosDasEntradasESaidas"));
            }

            // Slot 2 as an output card lists slot 1 as its only input source, checking
            // chkSL21_INn_OUTm for every n and m from 1 to 8; the source is listed whether or not
            // element 3 marks slot 1 as a digital input card.
            if (iArrayOpcoes[4] == 6)
            {
                dt.Rows.Add(iRow++, "", " ", "", "");
                // The heading joins literals with two translated keys; the "-DI" and "-DO"
                // suffixes and the arrow between them are fixed text and are not translated.
                dt.Rows.Add(iRow++, "", "", "> Slot 1 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 2 [" + mTR("SaidaDigital") + "-DO]", "");

                // Eight loops follow, one per input IN 1 to IN 8, each running over the eight
                // outputs: 64 checkboxes per source slot, of which only the checked ones produce
                // rows.
                for (int i = 1; i <= 8; i++)
                {
                    // The name is "chkSL21_IN1_OUT" plus the output number, so output 3 gives
                    // chkSL21_IN1_OUT3.
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN1_OUT" + i.ToString(), true)[0];

                    // Unchecked links add nothing, so a source slot with no links still shows its
                    // heading with nothing under it, and every listed link carries the Habilitado
                    // value.
                    if (ck.Checked)
                    {
                        // With only chkSL21_IN1_OUT5 checked, this adds a single row for IN 1
                        // linked to OUT 5. IDs stay contiguous because iRow advances only when a
                        // row is actually added.
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Same pattern for input 2. The input number appears both in the control name and
                // in the row text, and the two must agree.
                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN2_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN3_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN4_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN5_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN6_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN7_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // The IN 8 group closes the slot 2 link list; no trailing spacer follows, unlike
                // the slot 4 and slot 5 blocks.
                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL21_IN8_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }
            }

            // Slot 3 as an output card lists two source slots, 1 and 2. Its checkboxes use a
            // different naming pattern, chkSH3 plus the source slot, then _SH plus the input
            // number, then _SD plus the output number.
            if (iArrayOpcoes[5] == 6)
            {
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Heading for links from slot 1 inputs to slot 3 outputs, preceded by a spacer.
                dt.Rows.Add(iRow++, "", "", "> Slot 1 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 3 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    // For input 1, output 6 is read from chkSH31_SH1_SD6.
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH1_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        // The row text is the same as in the slot 2 block, so each link row
                        // carries no slot numbers; the slot pair is known only from the heading
                        // above it.
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH2_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH3_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH4_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH5_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH6_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH7_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH31_SH8_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Spacer before the second source slot of this block.
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Heading for links from slot 2 inputs to slot 3 outputs; these checkboxes carry
                // the prefix chkSH32.
                dt.Rows.Add(iRow++, "", "", "> Slot 2 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 3 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    // For input 1, output 2 is read from chkSH32_SH1_SD2.
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH1_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH2_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH3_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH4_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH5_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH6_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH7_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSH32_SH8_SD" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }
            }

            // Slot 4 as an output card is element 6; its sources are slots 1, 2 and 3, read
            // through the prefixes chkSL41, chkSL42 and chkSL43.
            if (iArrayOpcoes[6] == 6)
            {
                // No spacer is added before this heading, so it follows directly after the
                // previous row; this block instead ends with its own spacer.
                dt.Rows.Add(iRow++, "", "", "> Slot 1 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 4 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    // The pattern chkSL4 plus source slot, _IN plus input, _OUT plus output gives
                    // chkSL41_IN1_OUT7 for slot 1 input 1 to output 7.
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN1_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN2_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN3_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN4_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN5_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN6_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN7_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL41_IN8_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Spacer before the second source slot of the slot 4 block.
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Heading for links from slot 2 inputs to slot 4 outputs, read from the chkSL42
                // checkboxes.
                dt.Rows.Add(iRow++, "", "", "> Slot 2 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 4 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    // For input 1, output 4 is read from chkSL42_IN1_OUT4.
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN1_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN2_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN3_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN4_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN5_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN6_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN7_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL42_IN8_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Spacer before the third source slot of the slot 4 block.
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Heading for links from slot 3 inputs to slot 4 outputs, read from the chkSL43
                // checkboxes.
                dt.Rows.Add(iRow++, "", "", "> Slot 3 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 4 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    // For input 1, output 1 is read from chkSL43_IN1_OUT1.
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN1_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN2_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN3_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN4_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN5_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN6_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN7_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL43_IN8_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Trailing spacer that separates the slot 4 links from the slot 5 block or from
                // the sections after it.
                dt.Rows.Add(iRow++, "", " ", "", "");
            }

            // Slot 5 as an output card is element 7; its sources are slots 1, 2 and 3, with
            // prefixes chkSL51, chkSL52 and chkSL53, and slot 4 is not listed as a source.
            if (iArrayOpcoes[7] == 6)
            {
                // No leading spacer; when slot 4 is also an output card, that block's trailing
                // spacer sits just above this heading.
                dt.Rows.Add(iRow++, "", "", "> Slot 1 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 5 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    // For input 1, output 2 is read from chkSL51_IN1_OUT2.
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN1_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN2_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN3_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN4_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN5_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN6_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN7_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL51_IN8_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Spacer before the second source slot of the slot 5 block.
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Heading for links from slot 2 inputs to slot 5 outputs, read from the chkSL52
                // checkboxes.
                dt.Rows.Add(iRow++, "", "", "> Slot 2 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 5 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN1_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN2_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN3_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN4_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN5_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN6_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN7_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL52_IN8_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Spacer before the third source slot of the slot 5 block.
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Heading for links from slot 3 inputs to slot 5 outputs, read from the chkSL53
                // checkboxes.
                dt.Rows.Add(iRow++, "", "", "> Slot 3 [" + mTR("EntradaDigital") + "-DI] «\u00AD----» Slot 5 [" + mTR("SaidaDigital") + "-DO]", "");

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN1_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 1 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN2_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 2 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN3_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 3 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN4_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 4 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN5_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 5 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN6_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 6 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN7_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 7 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                for (int i = 1; i <= 8; i++)
                {
                    CheckBox ck = (CheckBox)this.Controls.Find("chkSL53_IN8_OUT" + i.ToString(), true)[0];

                    if (ck.Checked)
                    {
                        dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaDigital") + "-DI ···· IN 8 ] «\u00AD----» [ " + mTR("SaidaDigital") + "-DO ···· OUT " + i.ToString() + " ]", mTR("Habilitado"));
                    }
                }

                // Trailing spacer closing the slot 5 link list.
                dt.Rows.Add(iRow++, "", " ", "", "");
            }

            // Code 2 in element 3 means slot 1 holds an analog input card; no other slot is
            // checked for analog cards. Element 3 cannot be both 2 and 3, so this block and the
            // slot 1 digital block never appear together.
            if (iArrayOpcoes[3] == 2)
            {
                dt.Rows.Add(iRow++, "", " ", "", "");
                // Only four values are given here as well, so this heading's Valor cell is DBNull.
                dt.Rows.Add(iRow++, "", "", mTR("ConfiguracaoEntradaAnalogica"));
                // Sub-heading naming slot 1 and the translated analog input label with a fixed
                // "-AI" suffix.
                dt.Rows.Add(iRow++, "", "", "> Slot 1 [" + mTR("EntradaAnalogica") + "-AI]", "");

                for (int i = 1; i <= 8; i++)
                {
                    // The name is "cmbAnalogInput_S1_IN0" plus i, so i = 3 looks up
                    // cmbAnalogInput_S1_IN03. The as cast yields null if the match is not a
                    // ComboBox, and an empty Find result makes [0] throw.
                    ComboBox cmb = this.Controls.Find("cmbAnalogInput_S1_IN0" + i.ToString(), true)[0] as ComboBox;
                    // SelectedItem must be set; with nothing selected it is null and calling
                    // ToString throws NullReferenceException. The selected item's own text becomes
                    // the Valor.
                    dt.Rows.Add(iRow++, "", " ", " [ " + mTR("EntradaAnalogica") + " " + i.ToString() + " ]", cmb.SelectedItem.ToString());
                }
            }

            // The RS485 block is added unconditionally, so it always ends the table and accounts
            // for its last eight rows.
            dt.Rows.Add(iRow++, "", " ", "", "");
            dt.Rows.Add(iRow++, "", "", mTR("ConfiguracaoRS485"), "");
            // Only rdbDNP is tested: whenever it is unchecked the value is MODBUS, whatever the
            // other protocol control shows.
            dt.Rows.Add(iRow++, "", " ", "   " + mTR("ProtocoloComunicacao"), rdbDNP.Checked ? "DNP3.0" : "MODBUS");

            // Cleared so no value from earlier in the method leaks into the speed row.
            smValue = "";

            // Index 0 gives the translated Automatico text and 1 to 6 give fixed rates, so index 3
            // yields "9600 bps". Each check is a separate if, so any other index, including -1 for
            // no selection, leaves the value empty.
            if (cmbVCS.SelectedIndex == 0) smValue = mTR("Automatico");
            if (cmbVCS.SelectedIndex == 1) smValue = "2400 bps";
            if (cmbVCS.SelectedIndex == 2) smValue = "4800 bps";
            if (cmbVCS.SelectedIndex == 3) smValue = "9600 bps";
            if (cmbVCS.SelectedIndex == 4) smValue = "19200 bps";
            if (cmbVCS.SelectedIndex == 5) smValue = "38400 bps";
            if (cmbVCS.SelectedIndex == 6) smValue = "57600 bps";
            // The speed row is added even when no index matched, with an empty Valor.
            dt.Rows.Add(iRow++, "", " ", "   " + mTR("VelocidadeComunicacaoSerial"), smValue);

            // Reset before the protection setting, so an empty value results if neither radio
            // button is checked.
            smValue = "";
            // Each radio button is tested on its own; if both were checked, the later test would
            // win and the value would be Desabilitado.
            if (rdbPCAPOn.Checked) smValue = mTR("Habilitado");
            if (rdbPCAPOff.Checked) smValue = mTR("Desabilitado");
            dt.Rows.Add(iRow++, "", " ", "   " + mTR("ProtecaoContraAlteracaoParametros"), smValue);

            // The address is the NumericUpDown decimal formatted with the current culture, for
            // example "1".
            dt.Rows.Add(iRow++, "", " ", "   " + mTR("EnderecoRedeSerial"), nudERS.Value.ToString());

            // Reset before the parity setting is chosen.
            smValue = "";
            // Indexes 0, 1 and 2 give Nenhuma, Par and Impar; any other index leaves the value
            // empty.
            if (cmbParidade.SelectedIndex == 0) smValue = mTR("Nenhuma");
            if (cmbParidade.SelectedIndex == 1) smValue = mTR("Par");
            if (cmbParidade.SelectedIndex == 2) smValue = mTR("Impar");
            dt.Rows.Add(iRow++, "", " ", "   " + mTR("ParidadeProtocoloComunicacao"), smValue);
            // The text box content is copied as typed into the Valor column of the last row.
            dt.Rows.Add(iRow++, "", " ", "   " + mTR("LembreteSenha"), txtPassword.Text);

            // The table name doubles as the data source name in btnRelatorio_Click, so changing it
            // also changes the name the report definition has to refer to.
            dt.TableName = "ParameterizationTable";

            // Each call returns a fresh table that the caller owns; the form keeps no reference to
            // it.
            return dt;
        }
        #endregion

        #region private void btnRelatorio_Click(object sender, EventArgs e)

        /// <summary>
        /// Runs the whole report flow on a click: build the table, rebind it to the viewer, render,
        /// then show the viewer tab.
        /// </summary>
        private void btnRelatorio_Click(object sender, EventArgs e)
        {
            // Rebuilt from the current state of the controls on every click, so edits made since
            // the last report appear without any other refresh.
            DataTable dt = this.GetParameterization_Portugues_Espanhol_Ingles();

            // Clearing first leaves exactly one data source; without it another source would be
            // added on each click.
            this.rvRelatorio.LocalReport.DataSources.Clear();
            // ReportDataSource binds by name, so "ParameterizationTable" must match the dataset
            // name used in the local report definition.
            this.rvRelatorio.LocalReport.DataSources.Add(new ReportDataSource(dt.TableName, dt));
            // RefreshReport renders the local report again with the newly bound table.
            this.rvRelatorio.RefreshReport();
            // Switches to the viewer tab so the freshly rendered report is visible after the
            // click.
            this.tabRTU2.SelectedTab = this.tabRelatorio;
        }

        #endregion
    }
}
