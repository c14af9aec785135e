/*
 * Reads a DIOPS cadastral XML file into a ct_diopsCadastral, sends it asynchronously through the
 * diopsCadastral service proxy, and shows the answer in the result box. The Enviar click disables
 * the file box and the button until the completion handler re-enables them. The handler reports a
 * transport error, the rejection messages, a missing receipt, or the receipt's sequence number,
 * date and time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using WKEnviaDIOPS.diopsCadastral;

namespace WKEnviaDIOPS
{
    public partial class WKEnviaDiopsDlg : Form
    {
        internal readonly ConsultaButton consultaButton;

        /// <summary>
        /// One proxy serves the dialog for its whole life, and its completion handler is attached
        /// once, in the constructor.
        /// </summary>
        internal readonly diopsCadastral.diopsCadastral servico = new diopsCadastral.diopsCadastral();

        public WKEnviaDiopsDlg()
        {
            InitializeComponent();

            consultaButton = new ConsultaButton(arquivoTextBox);
            consultaButton.Click += new EventHandler(consultaButton_Click);
            servico.diopsCadastral_OperationCompleted += new diopsCadastral_OperationCompletedEventHandler(servico_diopsCadastral_OperationCompleted);
        }

        private void consultaButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = "Documento DIOPS (*.xml)|*.xml|Todos os arquivos (*.*)|*.*";
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    arquivoTextBox.Text = dialogo.FileName;
                }
            }
        }

        private void enviarButton_Click(object sender, EventArgs e)
        {
            ct_diopsCadastral documento;
            try
            {
                // The document's root is the same element the request carries.
                XmlRootAttribute raiz = new XmlRootAttribute("diopsCadastral");
                // The file's root element must carry this exact name and namespace, or Deserialize
                // throws and the catch below reports it.
                raiz.Namespace = "http://www.ans.gov.br/padroes/diops/schemas";
                using (StreamReader arquivo = new StreamReader(arquivoTextBox.Text))
                {
                    documento = (ct_diopsCadastral)new XmlSerializer(typeof(ct_diopsCadastral), raiz).Deserialize(arquivo);
                }
            }
            catch (Exception ex)
            {
                // XmlSerializer wraps parse errors in an InvalidOperationException whose inner
                // exception holds the detail. Errors with no inner exception, such as a missing
                // file, show their own message.
                resultadoTextBox.Text = "Erro ao ler o arquivo: " + (ex.InnerException ?? ex).Message;
                return;
            }

            // The chained assignment disables both controls. Only the completion handler turns
            // them back on.
            enviarButton.Enabled = arquivoTextBox.Enabled = false;
            resultadoTextBox.Text = "Enviando...";
            servico.diopsCadastral_OperationAsync(documento);
        }

        private void servico_diopsCadastral_OperationCompleted(object sender, diopsCadastral_OperationCompletedEventArgs e)
        {
            enviarButton.Enabled = arquivoTextBox.Enabled = true;

            // Error is tested first, so the Result branches run only for a call that completed
            // without failure.
            if (e.Error != null)
            {
                resultadoTextBox.Text = "Erro ao enviar: " + e.Error.Message;
            }
            else if (e.Result.erro != null && e.Result.erro.Length > 0)
            {
                // Each message in erro gets its own line. An empty erro array counts as no errors
                // and falls through to the receipt checks.
                resultadoTextBox.Text = "O serviço recusou o documento:" + Environment.NewLine + string.Join(Environment.NewLine, e.Result.erro);
            }
            else if (e.Result.identificacaoTransacao == null)
            {
                resultadoTextBox.Text = "O serviço não devolveu recibo.";
            }
            else
            {
                ct_reciboRecebimentoIdentificacaoTransacao recibo = e.Result.identificacaoTransacao;
                // Only the date is formatted, as dd/MM/yyyy. The sequence number and the time are
                // shown as the service gave them.
                resultadoTextBox.Text = string.Format("Recebido: sequencial {0}, em {1:dd/MM/yyyy} às {2}.",
                    recibo.sequencialTransacao, recibo.dataRegistroTransacao, recibo.horaRegistroTransacao);
            }
        }
    }
}
