/*
 * xUnit tests for sending the DIOPS cadastral document. Each test starts its own local service:
 * ServicoLocal picks a free loopback port and runs ServicoDiops on a background thread. The tests
 * then reach that service in three ways: through the generated proxy, both synchronously and
 * asynchronously; through the dialog's send button, to check that the service's error text
 * appears; and by checking how ConsultaButton sits on the dialog. Documento builds the XML text,
 * and Le deserializes it into ct_diopsCadastral for the proxy calls.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DiopsServico;
using WKEnviaDIOPS;
using WKEnviaDIOPS.diopsCadastral;
using Xunit;

namespace Enterprise.Tests
{
    public class DiopsTests
    {
        /// <summary>
        /// A valid operator section with a single name field, used wherever a test needs the
        /// section present.
        /// </summary>
        private const string CoopMedica = "<coopMedica><cadastro><nomeFantasia>Cooperativa Exemplo</nomeFantasia></cadastro></coopMedica>";

        // The document goes through the proxy to the stand-in, by both calls, and each receipt takes the next number.
        [Fact]
        public void EnviaPeloProxySincronoEAssincrono()
        {
            using (ServicoLocal servico = new ServicoLocal())
            {
                diopsCadastral proxy = new diopsCadastral();
                // Without this, the proxy would call its default address instead of the local
                // service.
                proxy.Url = servico.Url;

                ct_reciboRecebimento recibo = proxy.diopsCadastral_Operation(Le(Documento("12345678000195", CoopMedica)));
                Assert.Null(recibo.erro);
                Assert.Equal("1", recibo.identificacaoTransacao.sequencialTransacao);
                Assert.Equal(DateTime.Today, recibo.identificacaoTransacao.dataRegistroTransacao);

                diopsCadastral_OperationCompletedEventArgs fim = null;
                // The handler stores the event args and sets the event, so the test thread can
                // block until the asynchronous call completes.
                ManualResetEvent pronto = new ManualResetEvent(false);
                proxy.diopsCadastral_OperationCompleted += (s, e) => { fim = e; pronto.Set(); };
                proxy.diopsCadastral_OperationAsync(Le(Documento("12345678000195", CoopMedica)));
                // WaitOne returns false after 10 seconds, which fails the test before fim, still
                // null, is read.
                Assert.True(pronto.WaitOne(10000));
                // The proxy uses the same service instance as the first call, so this receipt
                // takes the number after "1".
                Assert.Equal("2", fim.Result.identificacaoTransacao.sequencialTransacao);
            }
        }

        // The service's error answer reaches the dialog, which shows it: a missing identification field, an empty or missing operator section.
        [Theory]
        [InlineData(null, CoopMedica, "CNPJ ausente")]
        [InlineData("12345678000195", "<coopMedica/>", "Seção da operadora ausente ou vazia")]
        [InlineData("12345678000195", "", "Seção da operadora ausente ou vazia")]
        public void DialogoMostraErroDoServico(string cnpj, string secao, string erro)
        {
            // The dialog reads the document from a file path, so the text is written to a
            // temporary file first.
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, Documento(cnpj, secao));
            using (ServicoLocal servico = new ServicoLocal())
            using (WKEnviaDiopsDlg dlg = new WKEnviaDiopsDlg())
            {
                // Show makes the button visible, since PerformClick only raises Click on a button
                // that can be selected.
                dlg.Show();
                dlg.servico.Url = servico.Url;
                dlg.arquivoTextBox.Text = arquivo;
                dlg.enviarButton.PerformClick();
                Stopwatch relogio = Stopwatch.StartNew();
                // Pumps messages until the button is enabled again or 10 seconds pass; DoEvents
                // lets the dialog's handlers run on this thread meanwhile.
                while (!dlg.enviarButton.Enabled && relogio.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Contains(erro, dlg.resultadoTextBox.Text);
            }
            File.Delete(arquivo);
        }

        // ConsultaButton sits at the right edge of its text box, follows it, mirrors Enabled and paints its icon.
        [Fact]
        public void DialogoPoeBotaoNaBordaDaCaixa()
        {
            using (WKEnviaDiopsDlg dlg = new WKEnviaDiopsDlg())
            {
                dlg.Show();
                Application.DoEvents();
                TextBox caixa = dlg.arquivoTextBox;
                ConsultaButton botao = dlg.consultaButton;

                Assert.Same(dlg, botao.Parent);
                // The button overlaps the box's right edge by BtnOverlap and rises by half of
                // BtnExtraHeight; with Right 300, Top 20, overlap 5 and extra height 4, the
                // location would be (295, 18).
                Assert.Equal(new Point(caixa.Right - ConsultaButton.BtnOverlap, caixa.Top - ConsultaButton.BtnExtraHeight / 2), botao.Location);
                // Narrowing the box moves its Right edge left by 40, and the button's Left must
                // move with it.
                caixa.Width -= 40;
                Assert.Equal(caixa.Right - ConsultaButton.BtnOverlap, botao.Left);

                caixa.Enabled = false;
                Assert.False(botao.Enabled);
                caixa.Enabled = true;
                Assert.True(botao.Enabled);

                using (Bitmap imagem = new Bitmap(botao.Width, botao.Height))
                {
                    // Renders the button to a bitmap; the test only needs this painting to finish
                    // without an exception.
                    botao.DrawToBitmap(imagem, new Rectangle(Point.Empty, botao.Size));
                }
            }
        }

        /// <summary>
        /// A null cnpj leaves out the CNPJ element entirely, and secao is inserted as given, so ""
        /// yields a document with no operator section.
        /// </summary>
        private static string Documento(string cnpj, string secao)
        {
            return "<diopsCadastral xmlns='http://www.ans.gov.br/padroes/diops/schemas'><identificador>"
                + "<registroANS>123456</registroANS><razaoSocial>Operadora Exemplo</razaoSocial>"
                + (cnpj == null ? "" : "<CNPJ>" + cnpj + "</CNPJ>")
                + "<periodo>2026-09-30</periodo><transacao>ENVIO_DIOPS_CADASTRAL</transacao></identificador>"
                + secao + "</diopsCadastral>";
        }

        /// <summary>
        /// The root name and namespace are set to match the document's default xmlns, so the
        /// serializer reads its root as diopsCadastral in that namespace.
        /// </summary>
        private static ct_diopsCadastral Le(string xml)
        {
            XmlRootAttribute raiz = new XmlRootAttribute("diopsCadastral");
            raiz.Namespace = "http://www.ans.gov.br/padroes/diops/schemas";
            return (ct_diopsCadastral)new XmlSerializer(typeof(ct_diopsCadastral), raiz).Deserialize(new StringReader(xml));
        }

        private sealed class ServicoLocal : IDisposable
        {
            public readonly string Url;

            private readonly ServicoDiops servico;

            public ServicoLocal()
            {
                // Port 0 lets the system choose a free port, and the listener is stopped so
                // ServicoDiops can bind that port itself.
                TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
                livre.Start();
                Url = "http://localhost:" + ((IPEndPoint)livre.LocalEndpoint).Port + "/diops/";
                livre.Stop();
                servico = new ServicoDiops(Url);
                // As a background thread, it does not keep the test process alive if Atende is
                // still running.
                new Thread(servico.Atende) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                servico.Para();
            }
        }
    }
}
