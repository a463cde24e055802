using Microsoft.Reporting.WinForms;
using System.Drawing;
using System.Windows.Forms;

namespace appRTU2
{
    partial class FormRTU2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the form: a page for each group of parameters that the report reads, a page for
        /// the report itself and the report button. Repeated controls are made in loops by
        /// CriarPaginaEntradaDigital and CriarPaginaAcionamentos, under the names that the report
        /// looks up.
        /// </summary>
        private void InitializeComponent()
        {
            CheckBox[] chkED;
            CheckBox[] chkLG;
            NumericUpDown[] nudNO;

            this.tabRTU2 = new TabControl();
            this.btnRelatorio = new Button();
            this.rvRelatorio = new ReportViewer();
            this.SuspendLayout();
            //
            // tabRTU2
            //
            this.tabRTU2.Dock = DockStyle.Fill;
            this.tabRTU2.Multiline = true;
            this.tabRTU2.Name = "tabRTU2";
            //
            // tabSH1, tabSH2, tabSH3
            //
            this.tabSH1 = this.CriarControle<TabPage>(this.tabRTU2, "tabSH1", "Slot 1 - DI", 0, 0, 0);
            this.CriarPaginaEntradaDigital(this.tabSH1, "SH1", out chkED, out chkLG, out this.nudSH1_DA, out nudNO);
            this.chkSH1_ED1 = chkED[0];
            this.chkSH1_ED2 = chkED[1];
            this.chkSH1_ED3 = chkED[2];
            this.chkSH1_ED4 = chkED[3];
            this.chkSH1_ED5 = chkED[4];
            this.chkSH1_ED6 = chkED[5];
            this.chkSH1_ED7 = chkED[6];
            this.chkSH1_ED8 = chkED[7];
            this.chkSH1_LG1 = chkLG[0];
            this.chkSH1_LG2 = chkLG[1];
            this.chkSH1_LG3 = chkLG[2];
            this.chkSH1_LG4 = chkLG[3];
            this.chkSH1_LG5 = chkLG[4];
            this.chkSH1_LG6 = chkLG[5];
            this.chkSH1_LG7 = chkLG[6];
            this.chkSH1_LG8 = chkLG[7];
            this.nudSH1_NO1 = nudNO[0];
            this.nudSH1_NO2 = nudNO[1];
            this.nudSH1_NO3 = nudNO[2];
            this.nudSH1_NO4 = nudNO[3];
            this.nudSH1_NO5 = nudNO[4];
            this.nudSH1_NO6 = nudNO[5];
            this.nudSH1_NO7 = nudNO[6];
            this.nudSH1_NO8 = nudNO[7];
            this.tabSH2 = this.CriarControle<TabPage>(this.tabRTU2, "tabSH2", "Slot 2 - DI", 0, 0, 0);
            this.CriarPaginaEntradaDigital(this.tabSH2, "SH2", out chkED, out chkLG, out this.nudSH2_DA, out nudNO);
            this.chkSH2_ED1 = chkED[0];
            this.chkSH2_ED2 = chkED[1];
            this.chkSH2_ED3 = chkED[2];
            this.chkSH2_ED4 = chkED[3];
            this.chkSH2_ED5 = chkED[4];
            this.chkSH2_ED6 = chkED[5];
            this.chkSH2_ED7 = chkED[6];
            this.chkSH2_ED8 = chkED[7];
            this.chkSH2_LG1 = chkLG[0];
            this.chkSH2_LG2 = chkLG[1];
            this.chkSH2_LG3 = chkLG[2];
            this.chkSH2_LG4 = chkLG[3];
            this.chkSH2_LG5 = chkLG[4];
            this.chkSH2_LG6 = chkLG[5];
            this.chkSH2_LG7 = chkLG[6];
            this.chkSH2_LG8 = chkLG[7];
            this.nudSH2_NO1 = nudNO[0];
            this.nudSH2_NO2 = nudNO[1];
            this.nudSH2_NO3 = nudNO[2];
            this.nudSH2_NO4 = nudNO[3];
            this.nudSH2_NO5 = nudNO[4];
            this.nudSH2_NO6 = nudNO[5];
            this.nudSH2_NO7 = nudNO[6];
            this.nudSH2_NO8 = nudNO[7];
            this.tabSH3 = this.CriarControle<TabPage>(this.tabRTU2, "tabSH3", "Slot 3 - DI", 0, 0, 0);
            this.CriarPaginaEntradaDigital(this.tabSH3, "SH3", out chkED, out chkLG, out this.nudSH3_DA, out nudNO);
            //
            // Link pages: slot 1 to 3 inputs to slot 2 to 5 outputs
            //
            foreach (string sGrade in new string[] { "SL21", "SH31", "SH32", "SL41", "SL42", "SL43", "SL51", "SL52", "SL53" })
            {
                this.CriarPaginaAcionamentos(sGrade);
            }
            //
            // tabAI
            //
            TabPage tabAI = this.CriarControle<TabPage>(this.tabRTU2, "tabAI", "Slot 1 - AI", 0, 0, 0);

            this.CriarControle<Label>(tabAI, "", mTR("ConfiguracaoEntradaAnalogica"), 10, 10, 400);

            for (int i = 1; i <= 8; i++)
            {
                this.CriarControle<Label>(tabAI, "", mTR("EntradaAnalogica") + " " + i.ToString(), 10, 13 + 25 * i, 150);
                ComboBox cmb = this.CriarControle<ComboBox>(tabAI, "cmbAnalogInput_S1_IN0" + i.ToString(), null, 170, 10 + 25 * i, 120);
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.Items.AddRange(new object[] { "4-20 mA", "0-20 mA", "0-10 V", "0-5 V" });
                cmb.SelectedIndex = 0;
            }
            //
            // tabRS485
            //
            this.tabRS485 = this.CriarControle<TabPage>(this.tabRTU2, "tabRS485", "RS-485", 0, 0, 0);
            this.CriarControle<Label>(this.tabRS485, "", mTR("ConfiguracaoRS485"), 10, 10, 400);
            this.CriarControle<Label>(this.tabRS485, "", mTR("ProtocoloComunicacao"), 10, 48, 260);
            GroupBox grpProtocolo = this.CriarControle<GroupBox>(this.tabRS485, "grpProtocolo", "", 280, 30, 250);
            grpProtocolo.Height = 45;
            this.rdbDNP = this.CriarControle<RadioButton>(grpProtocolo, "rdbDNP", "DNP3.0", 10, 17, 100);
            this.CriarControle<RadioButton>(grpProtocolo, "rdbMODBUS", "MODBUS", 120, 17, 100);
            this.CriarControle<Label>(this.tabRS485, "", mTR("VelocidadeComunicacaoSerial"), 10, 88, 260);
            this.cmbVCS = this.CriarControle<ComboBox>(this.tabRS485, "cmbVCS", null, 280, 85, 150);
            this.cmbVCS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVCS.Items.AddRange(new object[] { mTR("Automatico"), "2400 bps", "4800 bps", "9600 bps", "19200 bps", "38400 bps", "57600 bps" });
            this.CriarControle<Label>(this.tabRS485, "", mTR("ProtecaoContraAlteracaoParametros"), 10, 133, 260);
            GroupBox grpPCAP = this.CriarControle<GroupBox>(this.tabRS485, "grpPCAP", "", 280, 115, 250);
            grpPCAP.Height = 45;
            this.rdbPCAPOn = this.CriarControle<RadioButton>(grpPCAP, "rdbPCAPOn", mTR("Habilitado"), 10, 17, 110);
            this.rdbPCAPOff = this.CriarControle<RadioButton>(grpPCAP, "rdbPCAPOff", mTR("Desabilitado"), 125, 17, 120);
            this.CriarControle<Label>(this.tabRS485, "", mTR("EnderecoRedeSerial"), 10, 173, 260);
            this.nudERS = this.CriarControle<NumericUpDown>(this.tabRS485, "nudERS", null, 280, 170, 90);
            this.nudERS.Minimum = 1;
            this.nudERS.Maximum = 65519;
            this.CriarControle<Label>(this.tabRS485, "", mTR("ParidadeProtocoloComunicacao"), 10, 208, 260);
            this.cmbParidade = this.CriarControle<ComboBox>(this.tabRS485, "cmbParidade", null, 280, 205, 150);
            this.cmbParidade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParidade.Items.AddRange(new object[] { mTR("Nenhuma"), mTR("Par"), mTR("Impar") });
            this.CriarControle<Label>(this.tabRS485, "", mTR("LembreteSenha"), 10, 243, 260);
            this.txtPassword = this.CriarControle<TextBox>(this.tabRS485, "txtPassword", "", 280, 240, 250);
            //
            // tabRelatorio
            //
            this.tabRelatorio = this.CriarControle<TabPage>(this.tabRTU2, "tabRelatorio", mTR("Relatorio"), 0, 0, 0);
            //
            // rvRelatorio
            //
            this.rvRelatorio.Dock = DockStyle.Fill;
            this.rvRelatorio.LocalReport.ReportEmbeddedResource = "appRTU2.RelatorioParametrizacao.rdlc";
            this.rvRelatorio.Name = "rvRelatorio";
            this.tabRelatorio.Controls.Add(this.rvRelatorio);
            //
            // btnRelatorio
            //
            this.btnRelatorio.Dock = DockStyle.Bottom;
            this.btnRelatorio.Name = "btnRelatorio";
            this.btnRelatorio.Size = new Size(820, 30);
            this.btnRelatorio.Text = mTR("Relatorio");
            this.btnRelatorio.Click += new System.EventHandler(this.btnRelatorio_Click);
            //
            // FormRTU2
            //
            this.ClientSize = new Size(820, 460);
            this.Controls.Add(this.tabRTU2);
            this.Controls.Add(this.btnRelatorio);
            this.Name = "FormRTU2";
            this.Text = "RTU2";
            this.ResumeLayout(false);
        }

        #endregion

        #region Repeated controls

        private T CriarControle<T>(Control ctlPai, string sNome, string sTexto, int iX, int iY, int iLargura) where T : Control, new()
        {
            T ctl = new T();

            ctl.Name = sNome;
            ctl.Location = new Point(iX, iY);
            ctl.Size = new Size(iLargura, 21);

            // A NumericUpDown or a ComboBox gets no text, so that it keeps its own value.
            if (sTexto != null)
            {
                ctl.Text = sTexto;
            }

            ctlPai.Controls.Add(ctl);

            return ctl;
        }

        /// <summary>
        /// The digital inputs of one slot: enable, actuation logic (checked is Inversa) and number
        /// of operations for inputs 1 to 8, and the debounce filter, named chk{sSH}_ED1..8,
        /// chk{sSH}_LG1..8, nud{sSH}_NO1..8 and nud{sSH}_DA.
        /// </summary>
        private void CriarPaginaEntradaDigital(TabPage tab, string sSH, out CheckBox[] chkED, out CheckBox[] chkLG, out NumericUpDown nudDA, out NumericUpDown[] nudNO)
        {
            chkED = new CheckBox[8];
            chkLG = new CheckBox[8];
            nudNO = new NumericUpDown[8];

            this.CriarControle<Label>(tab, "", mTR("HabilitaEntradaDigital"), 10, 10, 210);
            this.CriarControle<Label>(tab, "", mTR("LogicaAcionamentoEntradaDigital") + ": " + mTR("Inversa"), 230, 10, 280);
            this.CriarControle<Label>(tab, "", mTR("NumeroOperacoes"), 520, 10, 240);

            for (int i = 1; i <= 8; i++)
            {
                chkED[i - 1] = this.CriarControle<CheckBox>(tab, "chk" + sSH + "_ED" + i.ToString(), mTR("EntradaDigital") + " " + i.ToString(), 10, 10 + 25 * i, 210);
                chkLG[i - 1] = this.CriarControle<CheckBox>(tab, "chk" + sSH + "_LG" + i.ToString(), mTR("EntradaDigital") + " " + i.ToString(), 230, 10 + 25 * i, 210);
                this.CriarControle<Label>(tab, "", mTR("EntradaDigital") + " " + i.ToString(), 520, 13 + 25 * i, 130);
                nudNO[i - 1] = this.CriarControle<NumericUpDown>(tab, "nud" + sSH + "_NO" + i.ToString(), null, 655, 10 + 25 * i, 90);
                nudNO[i - 1].Maximum = 65535;
            }

            this.CriarControle<Label>(tab, "", mTR("FiltroEntradaDigital") + " - " + mTR("Debounce") + " (ms)", 10, 253, 300);
            nudDA = this.CriarControle<NumericUpDown>(tab, "nud" + sSH + "_DA", null, 320, 250, 90);
            nudDA.Maximum = 1000;
        }

        /// <summary>
        /// One 8 x 8 grid of links from digital inputs to digital outputs. In sGrade ("SL21",
        /// "SH31", ...) the first digit is the output slot and the second the input slot. The
        /// boxes are named chkSL{oi}_IN{i}_OUT{o}, or chkSH{oi}_SH{i}_SD{o}.
        /// </summary>
        private void CriarPaginaAcionamentos(string sGrade)
        {
            string sSaida = sGrade.Substring(2, 1);
            string sEntrada = sGrade.Substring(3, 1);
            bool bSL = sGrade.StartsWith("SL");
            TabPage tab = this.CriarControle<TabPage>(this.tabRTU2, "tab" + sGrade, "S" + sEntrada + " DI » S" + sSaida + " DO", 0, 0, 0);

            this.CriarControle<Label>(tab, "", "> Slot " + sEntrada + " [" + mTR("EntradaDigital") + "-DI] » Slot " + sSaida + " [" + mTR("SaidaDigital") + "-DO]", 10, 10, 600);

            for (int o = 1; o <= 8; o++)
            {
                this.CriarControle<Label>(tab, "", "OUT " + o.ToString(), 45 + 55 * o, 40, 50);
            }

            for (int i = 1; i <= 8; i++)
            {
                this.CriarControle<Label>(tab, "", "IN " + i.ToString(), 10, 43 + 25 * i, 80);

                for (int o = 1; o <= 8; o++)
                {
                    this.CriarControle<CheckBox>(tab, "chk" + sGrade + (bSL ? "_IN" : "_SH") + i.ToString() + (bSL ? "_OUT" : "_SD") + o.ToString(), "", 55 + 55 * o, 40 + 25 * i, 20);
                }
            }
        }

        #endregion

        private TabControl tabRTU2;
        private TabPage tabSH1;
        private TabPage tabSH2;
        private TabPage tabSH3;
        private TabPage tabRS485;
        private TabPage tabRelatorio;
        private Button btnRelatorio;
        private ReportViewer rvRelatorio;
        private CheckBox chkSH1_ED1;
        private CheckBox chkSH1_ED2;
        private CheckBox chkSH1_ED3;
        private CheckBox chkSH1_ED4;
        private CheckBox chkSH1_ED5;
        private CheckBox chkSH1_ED6;
        private CheckBox chkSH1_ED7;
        private CheckBox chkSH1_ED8;
        private CheckBox chkSH1_LG1;
        private CheckBox chkSH1_LG2;
        private CheckBox chkSH1_LG3;
        private CheckBox chkSH1_LG4;
        private CheckBox chkSH1_LG5;
        private CheckBox chkSH1_LG6;
        private CheckBox chkSH1_LG7;
        private CheckBox chkSH1_LG8;
        private NumericUpDown nudSH1_DA;
        private NumericUpDown nudSH1_NO1;
        private NumericUpDown nudSH1_NO2;
        private NumericUpDown nudSH1_NO3;
        private NumericUpDown nudSH1_NO4;
        private NumericUpDown nudSH1_NO5;
        private NumericUpDown nudSH1_NO6;
        private NumericUpDown nudSH1_NO7;
        private NumericUpDown nudSH1_NO8;
        private CheckBox chkSH2_ED1;
        private CheckBox chkSH2_ED2;
        private CheckBox chkSH2_ED3;
        private CheckBox chkSH2_ED4;
        private CheckBox chkSH2_ED5;
        private CheckBox chkSH2_ED6;
        private CheckBox chkSH2_ED7;
        private CheckBox chkSH2_ED8;
        private CheckBox chkSH2_LG1;
        private CheckBox chkSH2_LG2;
        private CheckBox chkSH2_LG3;
        private CheckBox chkSH2_LG4;
        private CheckBox chkSH2_LG5;
        private CheckBox chkSH2_LG6;
        private CheckBox chkSH2_LG7;
        private CheckBox chkSH2_LG8;
        private NumericUpDown nudSH2_DA;
        private NumericUpDown nudSH2_NO1;
        private NumericUpDown nudSH2_NO2;
        private NumericUpDown nudSH2_NO3;
        private NumericUpDown nudSH2_NO4;
        private NumericUpDown nudSH2_NO5;
        private NumericUpDown nudSH2_NO6;
        private NumericUpDown nudSH2_NO7;
        private NumericUpDown nudSH2_NO8;
        private NumericUpDown nudSH3_DA;
        private RadioButton rdbDNP;
        private ComboBox cmbVCS;
        private RadioButton rdbPCAPOn;
        private RadioButton rdbPCAPOff;
        private NumericUpDown nudERS;
        private ComboBox cmbParidade;
        private TextBox txtPassword;
    }
}
