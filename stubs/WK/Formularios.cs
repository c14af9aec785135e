// Stand-in for the framework's form bases and dialogs (base form, data form, F4 lookup, occurrences).
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK.Radar.Windows;

namespace WK.Windows.Forms
{
	/// <summary>Base dos formulários: mensagens com o título do formulário.</summary>
	public class BaseForm : Form
	{
		public DialogResult MessageBox(string texto)
		{
			return MessageBox(texto, Text, MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
		}

		public DialogResult MessageBox(string texto, string titulo, MessageBoxIcon icone, MessageBoxButtons botoes)
		{
			return System.Windows.Forms.MessageBox.Show(this, texto, titulo, botoes, icone);
		}

		/// <summary>Os parâmetros da linha de comando de um programa, em pares nome/valor: ("M", "FP") dá "/M:FP".</summary>
		public static string GetParametros<T>(params T[] nomesEValores)
		{
			return string.Join(" ", Enumerable.Range(0, nomesEValores.Length / 2).Select(i => "/" + nomesEValores[2 * i] + ":" + nomesEValores[2 * i + 1]));
		}
	}

	/// <summary>Formulário de edição: põe o foco nos seus campos.</summary>
	public class DataForm : BaseForm
	{
		/// <summary>O painel dos campos de edição; sem ele, o próprio formulário.</summary>
		public Control DataControlsParent { get; set; }

		/// <summary>Põe o foco no controle; uma árvore sem nó escolhido escolhe o primeiro, a raiz.</summary>
		public void SetFocusIn(Control controle)
		{
			ActiveControl = controle;
			controle.Focus();
			TreeView arvore = controle as TreeView;
			if (arvore != null && arvore.SelectedNode == null && arvore.Nodes.Count > 0)
				arvore.SelectedNode = arvore.Nodes[0];
		}

		/// <summary>Foco no primeiro campo habilitado e visível de DataControlsParent, na ordem de tabulação.</summary>
		public void SetFocusInPrimeiroControle()
		{
			Control pai = DataControlsParent ?? this;
			Control controle = pai;
			while ((controle = pai.GetNextControl(controle, true)) != null)
				if (controle.CanSelect && !(controle is ContainerControl) && !(controle is Label))
				{
					SetFocusIn(controle);
					return;
				}
		}
	}

	/// <summary>O que uma consulta (F4) lista e como.</summary>
	public class F4EventArgs : EventArgs
	{
		private readonly WKGridColumnCollection columns = new WKGridColumnCollection();

		public object DataSource { get; set; }
		public WKGridColumnCollection Columns { get { return columns; } }
		/// <summary>Chamada pelo botão Incluir, para cadastrar um registro novo.</summary>
		public ChamadaAplicativoRadar ResponsavelInclusao { get; set; }
		/// <summary>Os registros formam uma hierarquia pelo código (1, 1.01...): a lista vem em ordem de código, sob NomeRaizArvore.</summary>
		public bool SuportaHierarquia { get; set; }
		public string NomeRaizArvore { get; set; }
	}

	/// <summary>Consulta (F4): lista os registros e devolve os escolhidos.</summary>
	public class F4Form : BaseForm
	{
		private readonly WKGrid grid = new WKGrid { Dock = DockStyle.Fill };
		private readonly Label raizLabel = new Label { Dock = DockStyle.Top, Visible = false };
		private readonly Button incluirButton = new Button { Text = "&Incluir", Visible = false };
		private F4EventArgs f4;

		public F4Form()
		{
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 360);
			Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancelarButton = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
			botoes.Controls.AddRange(new Control[] { cancelarButton, okButton, incluirButton });
			incluirButton.Click += delegate { f4.ResponsavelInclusao.Executa(); };
			grid.GridControl.CellDoubleClick += delegate { DialogResult = DialogResult.OK; };
			Controls.Add(grid);
			Controls.Add(raizLabel);
			Controls.Add(botoes);
			AcceptButton = okButton;
			CancelButton = cancelarButton;
		}

		/// <summary>Permite escolher vários registros.</summary>
		public bool SelecaoMultipla
		{
			get { return grid.GridControl.MultiSelect; }
			set { grid.GridControl.MultiSelect = value; }
		}

		public void AuxInicializa(F4EventArgs f4)
		{
			this.f4 = f4;
			grid.Columns.AddRange(f4.Columns);
			IEnumerable itens = (IEnumerable)f4.DataSource ?? new object[0];
			grid.DataSource = f4.SuportaHierarquia && f4.Columns.Count > 0
				? itens.Cast<object>().OrderBy(i => Convert.ToString(i.GetType().GetProperty(f4.Columns[0].MappingName).GetValue(i, null))).ToArray()
				: itens.Cast<object>().ToArray();
			raizLabel.Text = f4.NomeRaizArvore;
			raizLabel.Visible = f4.SuportaHierarquia;
			incluirButton.Visible = f4.ResponsavelInclusao != null;
			grid.Reload();
		}

		/// <summary>A consulta dos registros de um cadastro pelo código e pela descrição; devolve os escolhidos (nenhum: vazio).</summary>
		internal static object[] Consulta(Control origem, string nomeCadastro, object registros, string campoCodigo, string campoDescricao, bool selecaoMultipla)
		{
			F4Form f4Form = new F4Form { Text = "Relação de " + nomeCadastro, SelecaoMultipla = selecaoMultipla };
			F4EventArgs f4 = new F4EventArgs { DataSource = registros };
			f4.Columns.Add(new WKGridColumn("Código", 80, campoCodigo));
			f4.Columns.Add(new WKGridColumn("Descrição", 240, campoDescricao));
			f4Form.AuxInicializa(f4);
			return f4Form.FazConsulta(origem.FindForm()) ?? new object[0];
		}

		/// <summary>Mostra a consulta; devolve os registros escolhidos, ou null se cancelada.</summary>
		public object[] FazConsulta(IWin32Window owner)
		{
			if (ShowDialog(owner) != DialogResult.OK)
				return null;
			return grid.GridControl.GetSelectedRows().Select(r => grid.GridControl.GetDataSourceFromRow(r)).ToArray();
		}
	}
}

namespace WK.Radar.Forms
{
	using WK.Windows.Forms;

	/// <summary>Mostra as ocorrências de um processo numa grade.</summary>
	public class OcorrenciaForm : BaseForm
	{
		public static void MostraOcorrencias(IEnumerable ocorrencias, WKGridColumnCollection columns, IWin32Window owner, string titulo)
		{
			using (OcorrenciaForm form = new OcorrenciaForm())
			{
				form.Text = string.IsNullOrEmpty(titulo) ? "Ocorrências" : titulo;
				form.StartPosition = FormStartPosition.CenterParent;
				form.ClientSize = new Size(columns.Sum(c => c.DefaultWidth) + 20, 260);
				WKGrid grid = new WKGrid { Dock = DockStyle.Fill, DataSource = ocorrencias.Cast<object>().ToArray() };
				grid.Columns.AddRange(columns);
				Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				form.Controls.Add(grid);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				grid.Reload();
				form.ShowDialog(owner);
			}
		}
	}
}
