/*
 * Tests FormRTU2 from the outside, through the report it builds. Each test makes the form from
 * option codes parsed by Program.LerOpcoes, sets controls by the names InitializeComponent gives
 * them, clicks btnRelatorio and reads the DataTable handed to the viewer's first data source. The
 * assertions fix which sections the codes bring, the order and text of rows, headings as rows with
 * an empty Subparametro, the UI culture of the texts, and that the embedded report definition
 * matches the table. Relatorio holds the shared steps; the first fact repeats them inline so it
 * can also check the viewer itself.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace appRTU2.Tests
{
    public class FormRTU2Tests
    {
        #region Helpers

        /// <summary>
        /// Find searches nested children, so controls inside tab pages and group boxes are found;
        /// indexing [0] throws when no control has that name, so a misspelt name fails the test
        /// instead of passing.
        /// </summary>
        private static T Controle<T>(Form form, string sNome) where T : Control
        {
            return (T)form.Controls.Find(sNome, true)[0];
        }

        // Opens FormRTU2 as Program does, lets the test set its controls, clicks the report
        // button and returns the table that the viewer was handed.
        private static DataTable Relatorio(string sOpcoes, Action<Form> ajustar, string sCultura = "pt-BR")
        {
            // Set before the form is built, because InitializeComponent fetches its translated
            // texts through mTR while creating the controls.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCultura);

            // Split(' ') gives one argument per code, so "0 0 0 3" fills the first four codes and
            // LerOpcoes leaves the other four at 0.
            using (Form form = new FormRTU2(Program.LerOpcoes(sOpcoes.Split(' '))))
            {
                form.Show();
                ajustar(form);
                // PerformClick runs the Click handler at once, so the data source is in place when
                // the next line reads it.
                Controle<Button>(form, "btnRelatorio").PerformClick();

                return (DataTable)Controle<ReportViewer>(form, "rvRelatorio").LocalReport.DataSources[0].Value;
            }
        }

        private static string[] Coluna(DataTable dt, string sColuna)
        {
            // The cast with as turns DBNull or non-string cells into null instead of throwing.
            return dt.Rows.Cast<DataRow>().Select(r => r[sColuna] as string).ToArray();
        }

        private static string Valor(DataTable dt, string sDescricao)
        {
            // First throws if no row has exactly this Descricao, so leading spaces and separators
            // in the expected texts must match character for character.
            return (string)dt.Rows.Cast<DataRow>().First(r => (string)r["Descricao"] == sDescricao)["Valor"];
        }

        #endregion

        [Fact]
        public void BotaoRelatorio_MostraNoVisualizadorOQueFoiAjustado()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");

            using (Form form = new FormRTU2(Program.LerOpcoes(new[] { "0", "0", "0", "3", "3", "3", "6", "6" })))
            {
                form.Show();
                Controle<CheckBox>(form, "chkSH1_ED2").Checked = true;
                Controle<NumericUpDown>(form, "nudSH1_DA").Value = 20;
                Controle<CheckBox>(form, "chkSL41_IN3_OUT7").Checked = true;
                Controle<RadioButton>(form, "rdbDNP").Checked = true;
                Controle<TextBox>(form, "txtPassword").Text = "lembrete";
                Controle<Button>(form, "btnRelatorio").PerformClick();

                ReportViewer rv = Controle<ReportViewer>(form, "rvRelatorio");
                // After the click the selected tab is expected to be the page that holds the
                // viewer.
                Assert.Same(rv.Parent, Controle<TabControl>(form, "tabRTU2").SelectedTab);
                ReportDataSource rds = Assert.Single(rv.LocalReport.DataSources);
                DataTable dt = (DataTable)rds.Value;

                Assert.Equal("ParameterizationTable", rds.Name);
                Assert.Equal("Configuração Entrada Digital - Slot 1", dt.Rows[0]["Descricao"]);
                // Only input 2 is enabled, so of the rows at indexes 2 to 4 only the middle one
                // reads Habilitado.
                Assert.Equal(new[] { "Desabilitado", "Habilitado", "Desabilitado" }, Coluna(dt, "Valor").Skip(2).Take(3));
                Assert.Equal("20 ms", Valor(dt, " - Debounce"));
                // The checked box chkSL41_IN3_OUT7 is expected to show as one row naming IN 3 and
                // OUT 7.
                Assert.Equal("Habilitado", Valor(dt, " [ Entrada Digital-DI ···· IN 3 ] «\u00AD----» [ Saída Digital-DO ···· OUT 7 ]"));
                Assert.Equal("DNP3.0", Valor(dt, "   Protocolo Comunicação"));
                Assert.Equal("lembrete", Valor(dt, "   Lembrete Senha"));

                // The report definition names its data set and fields as the table does.
                XDocument rdlc = XDocument.Load(typeof(FormRTU2).Assembly.GetManifestResourceStream(rv.LocalReport.ReportEmbeddedResource));
                // RDL elements are namespaced, so the search uses the root's namespace; Single
                // requires exactly one DataSet.
                XElement dataSet = rdlc.Descendants(rdlc.Root.Name.Namespace + "DataSet").Single();
                Assert.Equal(rds.Name, (string)dataSet.Attribute("Name"));
                // Field names must equal the column names in the same order.
                Assert.Equal(dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName), dataSet.Descendants(rdlc.Root.Name.Namespace + "Field").Select(f => (string)f.Attribute("Name")));
            }
        }

        [Fact]
        public void Relatorio_EmEspanhol()
        {
            DataTable dt = Relatorio("0 0 0 3", form => { }, "es-ES");

            Assert.Equal("Configuración Entrada Digital - Slot 1", dt.Rows[0]["Descricao"]);
            Assert.Equal("Deshabilitado", dt.Rows[2]["Valor"]);
            // The password reminder row is expected last, also in Spanish.
            Assert.Equal("   Recordatorio Contraseña", dt.Rows[dt.Rows.Count - 1]["Descricao"]);
        }

        // Headings are the rows with "" in Subparametro; the link headings are shortened here to
        // "> Slot i » Slot o".
        [Theory]
        [InlineData("0 0 0 0 0 0 0 0", "Configuração RS-485")]
        [InlineData("0 0 0 3 3 3 6 6", "Configuração Entrada Digital - Slot 1|Configuração Entrada Digital - Slot 2|Configuração Entrada Digital - Slot 3|Configuração de Acionamentos das Entradas e Saídas|> Slot 1 » Slot 4|> Slot 2 » Slot 4|> Slot 3 » Slot 4|> Slot 1 » Slot 5|> Slot 2 » Slot 5|> Slot 3 » Slot 5|Configuração RS-485")]
        [InlineData("0 0 0 2 6 6 6 6", "Configuração de Acionamentos das Entradas e Saídas|> Slot 1 » Slot 2|> Slot 1 » Slot 3|> Slot 2 » Slot 3|> Slot 1 » Slot 4|> Slot 2 » Slot 4|> Slot 3 » Slot 4|> Slot 1 » Slot 5|> Slot 2 » Slot 5|> Slot 3 » Slot 5|Configuração Entrada Analógica|> Slot 1 [Entrada Analógica-AI]|Configuração RS-485")]
        public void CodigosDeOpcao_TrazemSuasSecoes(string sOpcoes, string sTitulos)
        {
            DataTable dt = Relatorio(sOpcoes, form => { });
            // The two Replace calls shorten link headings to "> Slot i » Slot o" as the InlineData
            // writes them; other headings pass unchanged.
            string[] sTitulosLidos = dt.Rows.Cast<DataRow>().Where(r => (string)r["Subparametro"] == "").Select(r => ((string)r["Descricao"]).Replace(" [Entrada Digital-DI] «\u00AD----»", " »").Replace(" [Saída Digital-DO]", "")).ToArray();

            Assert.Equal(sTitulos.Split('|'), sTitulosLidos);
            // ID must run 0, 1, 2, ... with one value per row and no gaps.
            Assert.Equal(Enumerable.Range(0, dt.Rows.Count), dt.Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
        }

        [Fact]
        public void Acionamentos_SoCaixasMarcadasDaoLinhas()
        {
            DataTable dt = Relatorio("0 0 0 0 6 6", form =>
            {
                Controle<CheckBox>(form, "chkSL21_IN1_OUT5").Checked = true;
                Controle<CheckBox>(form, "chkSL21_IN1_OUT2").Checked = true;
                Controle<CheckBox>(form, "chkSH32_SH8_SD3").Checked = true;
            });

            // Headings as "i»o" and link rows as "IN>OUT", in report order.
            string[] sLigacoes = Coluna(dt, "Descricao").Select(s => Regex.Match(s, @"^(>| \[) \D*(\d)\D+(\d)")).Where(m => m.Success).Select(m => m.Groups[2].Value + (m.Groups[1].Value == ">" ? "»" : ">") + m.Groups[3].Value).ToArray();

            // Each heading comes before its links, and links follow OUT order: OUT2 precedes OUT5
            // though OUT5 was checked first. The 1»3 grid has no checked box, so only its heading
            // appears.
            Assert.Equal(new[] { "1»2", "1>2", "1>5", "1»3", "2»3", "8>3" }, sLigacoes);
        }

        [Fact]
        public void Slot3_NumeroOperacoesDoProprioSlot3()
        {
            DataTable dt = Relatorio("0 0 0 0 3 3", form =>
            {
                Controle<NumericUpDown>(form, "nudSH2_NO1").Value = 11;
                // No field keeps slot 3's counter, but CriarPaginaEntradaDigital names it
                // nudSH3_NO1, so Find reaches it.
                Controle<NumericUpDown>(form, "nudSH3_NO1").Value = 33;
            });
            string[] sDescricoes = Coluna(dt, "Descricao");

            // The value row follows the label row; the first label belongs to slot 2 and the last
            // to slot 3, so 11 and 33 must not swap.
            Assert.Equal("11", dt.Rows[Array.IndexOf(sDescricoes, " Número Operações") + 1]["Valor"]);
            Assert.Equal("33", dt.Rows[Array.LastIndexOf(sDescricoes, " Número Operações") + 1]["Valor"]);
        }

        [Fact]
        public void EntradasAnalogicas_ValorComoOComboMostra()
        {
            string[] sItens = null;
            DataTable dt = Relatorio("0 0 0 2", form =>
            {
                // The lambda copies the combo texts, since the form is disposed once Relatorio
                // returns.
                Controle<ComboBox>(form, "cmbAnalogInput_S1_IN03").SelectedIndex = 2;
                sItens = Enumerable.Range(1, 8).Select(i => Controle<ComboBox>(form, "cmbAnalogInput_S1_IN0" + i).SelectedItem.ToString()).ToArray();
            });

            // Guards that the change to input 3 took hold, so the comparison does not pass on
            // defaults alone.
            Assert.NotEqual(sItens[0], sItens[2]);
            Assert.Equal(sItens, Enumerable.Range(1, 8).Select(i => Valor(dt, " [ Entrada Analógica " + i + " ]")));
        }

        // iProtecao: 0 neither button checked, 1 rdbPCAPOn, 2 rdbPCAPOff. An index of -1 is no
        // selection, which leaves Valor empty.
        [Theory]
        [InlineData(true, 0, 1, 0, "DNP3.0", "Automático", "Habilitado", "Nenhuma")]
        [InlineData(false, 3, 2, 1, "MODBUS", "9600 bps", "Desabilitado", "Par")]
        [InlineData(false, 6, 0, 2, "MODBUS", "57600 bps", "", "Ímpar")]
        [InlineData(false, -1, 0, -1, "MODBUS", "", "", "")]
        public void RS485_Mapeamento(bool bDNP, int iVelocidade, int iProtecao, int iParidade, string sProtocolo, string sVelocidade, string sProtecao, string sParidade)
        {
            // With every code 0, only the RS-485 section is expected; Skip(2).Take(5) then reads
            // protocol, speed, protection, address and parity in that order.
            DataTable dt = Relatorio("0", form =>
            {
                // rdbMODBUS is never set, yet false here is expected to report MODBUS.
                Controle<RadioButton>(form, "rdbDNP").Checked = bDNP;
                Controle<ComboBox>(form, "cmbVCS").SelectedIndex = iVelocidade;
                Controle<RadioButton>(form, "rdbPCAPOn").Checked = iProtecao == 1;
                Controle<RadioButton>(form, "rdbPCAPOff").Checked = iProtecao == 2;
                // An index of -1 clears the selection.
                Controle<ComboBox>(form, "cmbParidade").SelectedIndex = iParidade;
                Controle<NumericUpDown>(form, "nudERS").Value = 17;
            });

            Assert.Equal(new[] { sProtocolo, sVelocidade, sProtecao, "17", sParidade }, Coluna(dt, "Valor").Skip(2).Take(5));
        }
    }
}
