/*
 * Lets the user pick a text file and writes the given transfers to it as semicolon-separated
 * lines: a header of field names, then one line per transferred employee not marked Excluido,
 * joining the transfer's fields with that employee's. The constructor builds the controls in code.
 * Exportar calls Exporta with the path in the text box, reports the count and closes the dialog
 * with OK. For ClientePrestador transfers, the destination is replaced by the code of the third
 * party that TerceiroBiz reads for that id.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Windows.Forms;

namespace FPTransf
{
	/// <summary>
	/// Exporta as transferências dadas para um arquivo no layout que a importação lê: uma linha por
	/// empregado transferido, com os campos da transferência e os do empregado. Numa transferência
	/// para outra empresa (terceiro), o destino vai pelo código do terceiro, como a importação o espera.
	/// </summary>
	public class ExportacaoTransferenciaForm : BaseForm
	{
		/// <summary>
		/// Header names. Their order must match the value order written per employee: the first
		/// seven are transfer fields, the rest employee fields.
		/// </summary>
		private static readonly string[] Campos = { "Codigo", "TipoTransferencia", "DataTransferencia", "IdOrigem", "IdDestino", "EmpresaDestino", "TipoTransferenciaeSocial",
			"IdFuncionarioOrigem", "IdFuncionarioDestino", "NovaFicha", "NovoCPF", "IdCargoDestino", "IdDeptoDestino", "IdCentroCusto", "IdEscala", "IdSindicato" };

		/// <summary>
		/// Each item is cast to TransferenciaSemOnus during export, so an item of any other type
		/// throws there.
		/// </summary>
		private readonly ArrayList transferencias;
		private readonly TextBox arquivoTextBox = new TextBox { Location = new Point(8, 10), Width = 300 };

		public ExportacaoTransferenciaForm(ArrayList transferencias)
		{
			this.transferencias = transferencias;
			Text = "Exportação de Transferências";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(390, 72);
			Button escolherButton = new Button { Text = "...", Location = new Point(312, 8), Width = 30 };
			Button exportarButton = new Button { Text = "&Exportar", Location = new Point(226, 40) };
			Button fecharButton = new Button { Text = "Fe&char", Location = new Point(307, 40), DialogResult = DialogResult.Cancel };
			// The chosen path only fills the text box, which can also be typed into directly.
			escolherButton.Click += delegate
			{
				using (SaveFileDialog dialogo = new SaveFileDialog { Filter = "Texto (*.txt)|*.txt", FileName = "transferencias.txt" })
					if (dialogo.ShowDialog(this) == DialogResult.OK)
						arquivoTextBox.Text = dialogo.FileName;
			};
			exportarButton.Click += delegate
			{
				// If Exporta throws, for example on an empty path, the message and the closing
				// below are not reached.
				Exporta(arquivoTextBox.Text);
				// This counts transfers, not lines written: two transfers with three employees
				// each write six lines but report 2.
				MessageBox(string.Format("{0} transferência(s) exportada(s).", transferencias.Count), Text, MessageBoxIcon.Information, MessageBoxButtons.OK);
				DialogResult = DialogResult.OK;
			};
			Controls.AddRange(new Control[] { arquivoTextBox, escolherButton, exportarButton, fecharButton });
			CancelButton = fecharButton;
		}

		public void Exporta(string arquivo)
		{
			// The file is overwritten if it exists. Both the writer and the TerceiroBiz are
			// disposed when the block ends.
			using (StreamWriter writer = new StreamWriter(arquivo))
			using (TerceiroBiz terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual))
			{
				// The header is written even when the list is empty, which gives a one-line file.
				writer.WriteLine(string.Join(";", Campos));
				foreach (TransferenciaSemOnus t in transferencias)
				{
					// The ?. and ?? keep the stored id when no third party is found. Example:
					// IdDestino 5, read back with Codigo 12, writes 12; if nothing is read for 5,
					// it writes 5.
					ushort idDestino = t.TipoTransferencia == TipoTransferencia.ClientePrestador ? (terceiroBiz.Le(t.IdDestino)?.Codigo ?? t.IdDestino) : t.IdDestino;
					// A transfer whose employees are all Excluido writes no line. string.Join
					// writes enums by name and numbers with ToString; only the date has a fixed
					// format.
					foreach (FuncionarioTransferido f in t.FuncionariosTransferidos.Where(x => !x.Excluido))
						writer.WriteLine(string.Join(";", new object[] { t.Codigo, t.TipoTransferencia, t.DataTransferencia.ToString("dd/MM/yyyy"), t.IdOrigem, idDestino, t.EmpresaDestino, t.TipoTransferenciaeSocial,
							f.IdFuncionarioOrigem, f.IdFuncionarioDestino, f.NovaFicha, f.NovoCPF, f.IdCargoDestino, f.IdDeptoDestino, f.IdCentroCusto, f.IdEscala, f.IdSindicato }));
				}
			}
		}
	}
}
