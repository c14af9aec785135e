// Stand-in for the framework's WinForms controls (grid, commands, period tree, lookups, progress dialog), built on WinForms' own controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Remoting;
using WK.Windows;
using Syncfusion.Windows.Forms.Grid;

namespace WK.Windows.Forms
{
	public class WKGridColumn : Component
	{
		public WKGridColumn() { }
		public WKGridColumn(string text, int defaultWidth, string mappingName) : this(text, defaultWidth, GridHorizontalAlignment.Left, mappingName) { }

		public WKGridColumn(string text, int defaultWidth, GridHorizontalAlignment horizontalAlignment, string mappingName)
		{
			Text = text;
			DefaultWidth = defaultWidth;
			HorizontalAlignment = horizontalAlignment;
			MappingName = mappingName;
		}

		/// <summary>A propriedade do item mostrada; sem ela, o texto vem de LoadCellStyle.</summary>
		public string MappingName { get; set; }
		public string Text { get; set; }
		public int DefaultWidth { get; set; }
		public GridHorizontalAlignment HorizontalAlignment { get; set; }
		/// <summary>Mostrada na grade; o menu de configuração da lista a liga e desliga.</summary>
		public bool Visivel { get; set; } = true;
	}

	public class WKGridColumnCollection : List<WKGridColumn>
	{
		public WKGridColumnCollection() { }
		public WKGridColumnCollection(IEnumerable<WKGridColumn> columns) : base(columns) { }
	}

	public class LoadCellStyleEventArgs : EventArgs
	{
		public LoadCellStyleEventArgs(object dataSource, WKGridColumn column, GridStyleInfo style)
		{
			DataSource = dataSource;
			Column = column;
			Style = style;
		}

		/// <summary>O item da linha.</summary>
		public object DataSource { get; private set; }
		public WKGridColumn Column { get; private set; }
		public GridStyleInfo Style { get; private set; }
	}

	public delegate void LoadCellStyleEventHandler(object sender, LoadCellStyleEventArgs e);

	/// <summary>A grade de um WKGrid: cada linha guarda o seu item.</summary>
	public class WKGridControl : GridControl
	{
		/// <summary>Os estilos (LoadCellStyle) já são lidos a cada vez que a célula é desenhada.</summary>
		public bool ForcarLoadCellStyle { get; set; }

		/// <summary>O item da linha (a partir de 1); fora das linhas, null.</summary>
		public object GetDataSourceFromRow(int rowIndex)
		{
			return rowIndex >= 1 && rowIndex <= Rows.Count ? Rows[rowIndex - 1].Tag : null;
		}
	}

	/// <summary>
	/// Mostra o DataSource do editor (ou o seu) pelas colunas; o texto e a cor de cada célula passam
	/// por LoadCellStyle ao desenhá-la. Passa ao editor as linhas selecionadas.
	/// </summary>
	public class WKGrid : UserControl, ISupportInitialize
	{
		private readonly WKGridControl grid = new WKGridControl();
		private readonly WKGridColumnCollection columns = new WKGridColumnCollection();
		private RadarRegistroEditor editor;
		private bool recarregando;

		public WKGrid()
		{
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.SelectionChanged += new EventHandler(grid_SelectionChanged);
			grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
			Controls.Add(grid);
		}

		public event LoadCellStyleEventHandler LoadCellStyle;

		public WKGridColumnCollection Columns { get { return columns; } }
		public object DataSource { get; set; }
		public WKGridControl GridControl { get { return grid; } }
		public GridSelections Selections { get { return grid.Selections; } }
		public int RowCount { get { return grid.Rows.Count; } }

		/// <summary>O editor cujos registros a grade mostra; aberta uma empresa, ela mostra de novo os que houver, e fechada, nenhum.</summary>
		public RadarRegistroEditor Editor
		{
			get { return editor; }
			set
			{
				if (editor == null)
				{
					RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
					RadarInstance.FinalizouEmpresa += new EmpresaEventHandler(OnFinalizouEmpresa);
				}
				editor = value;
				editor.Grid = this;
			}
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			IEnumerable fonte = editor.DataSource as IEnumerable;
			if (grid.Rows.Count > 0 || (fonte != null && fonte.Cast<object>().Any()))
				Reload();
		}

		private void OnFinalizouEmpresa(object sender, EmpresaEventArgs e)
		{
			grid.Rows.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && editor != null)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				RadarInstance.FinalizouEmpresa -= new EmpresaEventHandler(OnFinalizouEmpresa);
			}
			base.Dispose(disposing);
		}

		public void BeginInit() { }
		public void EndInit() { }

		public void Reload()
		{
			recarregando = true;
			grid.Rows.Clear();
			grid.Columns.Clear();
			IEnumerable fonte = (DataSource ?? (editor == null ? null : editor.DataSource)) as IEnumerable;
			object[] itens = fonte == null ? new object[0] : fonte.Cast<object>().ToArray();
			foreach (WKGridColumn column in columns.Where(c => c.Visivel))
			{
				DataGridViewColumn coluna = itens.Length > 0 && Estilo(itens[0], column).CellType == "PushButton"
					? new DataGridViewButtonColumn() : new DataGridViewTextBoxColumn();
				coluna.HeaderText = column.Text;
				coluna.Tag = column;
				if (column.DefaultWidth > 0)
					coluna.Width = column.DefaultWidth;
				coluna.DefaultCellStyle.Alignment = column.HorizontalAlignment == GridHorizontalAlignment.Right ? DataGridViewContentAlignment.MiddleRight
					: column.HorizontalAlignment == GridHorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
				grid.Columns.Add(coluna);
			}
			foreach (object item in itens)
				grid.Rows[grid.Rows.Add()].Tag = item;
			grid.ClearSelection();
			recarregando = false;
		}

		/// <summary>Seleciona as linhas (a partir de 1).</summary>
		public void SetSelectedRows(int[] rows)
		{
			grid.ClearSelection();
			foreach (int row in rows.Where(r => r >= 1 && r <= grid.Rows.Count))
				grid.Rows[row - 1].Selected = true;
		}

		/// <summary>Acrescenta ao menu um item por coluna, marcado quando ela é mostrada; o seu comando (Tag) a liga ou desliga.</summary>
		public void AdicionaMenuConfiguracao(MenuItem menu)
		{
			foreach (WKGridColumn column in columns.Where(c => !string.IsNullOrEmpty(c.Text)))
			{
				Command command = new Command();
				command.CommandExecute += delegate
				{
					column.Visivel = !column.Visivel;
					Reload();
				};
				menu.MenuItems.Add(new MenuItem(column.Text) { Checked = column.Visivel, Tag = command });
			}
		}

		private GridStyleInfo Estilo(object item, WKGridColumn column)
		{
			GridStyleInfo style = new GridStyleInfo { Text = Valor(item, column.MappingName) };
			if (LoadCellStyle != null)
				LoadCellStyle(this, new LoadCellStyleEventArgs(item, column, style));
			return style;
		}

		/// <summary>O texto da propriedade do item, como a grade o mostra.</summary>
		internal static string Valor(object item, string mappingName)
		{
			if (string.IsNullOrEmpty(mappingName))
				return string.Empty;
			object valor = item.GetType().GetProperty(mappingName).GetValue(item, null);
			if (valor is DateTime)
				return ((DateTime)valor).ToString("dd/MM/yyyy");
			return valor is decimal ? ((decimal)valor).ToString("N2") : Convert.ToString(valor);
		}

		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= grid.Rows.Count)
				return;
			GridStyleInfo style = Estilo(grid.Rows[e.RowIndex].Tag, (WKGridColumn)grid.Columns[e.ColumnIndex].Tag);
			e.Value = style.CellType == "PushButton" ? style.Description : style.Text;
			if (!style.TextColor.IsEmpty)
				e.CellStyle.ForeColor = style.TextColor;
			e.FormattingApplied = true;
		}

		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			if (recarregando || editor == null || grid.SelectedRows.Count == 0)
				return;
			editor.EditaRegistros(grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Tag).ToArray());
		}
	}

	public class Command : Component
	{
		public Command() { }
		public Command(IContainer container) { container.Add(this); }

		public event EventHandler CommandExecute;
		/// <summary>Pergunta se o comando está habilitado; sem quem o assine, está.</summary>
		public event CommandUpdateEventHandler CommandUpdate;

		public string Description { get; set; }
		public string ToolTipText { get; set; }
		/// <summary>O comando só atualiza o estado, sem ser executado pelos seus controles.</summary>
		public bool UpdateOnly { get; set; }

		public void Executa()
		{
			if (!UpdateOnly && EstaHabilitado() && CommandExecute != null)
				CommandExecute(this, EventArgs.Empty);
		}

		public bool EstaHabilitado()
		{
			if (CommandUpdate == null)
				return true;
			CommandUpdateEventArgs e = new CommandUpdateEventArgs();
			CommandUpdate(this, e);
			return e.Enabled;
		}
	}

	public class CommandUpdateEventArgs : EventArgs
	{
		public bool Enabled { get; set; } = true;
	}

	public delegate void CommandUpdateEventHandler(object sender, CommandUpdateEventArgs e);

	public class DataSelecionadaEventArgs : EventArgs
	{
		public DataSelecionadaEventArgs(TreeNode node, DateTime data)
		{
			Node = node;
			Data = data;
		}

		public TreeNode Node { get; private set; }
		public DateTime Data { get; private set; }
	}

	public delegate void DataTreeViewDataEventHandler(object sender, DataSelecionadaEventArgs e);

	public class AnoSelecionadoEventArgs : EventArgs
	{
		public AnoSelecionadoEventArgs(TreeNode node, int ano)
		{
			Node = node;
			Ano = ano;
		}

		public TreeNode Node { get; private set; }
		public int Ano { get; private set; }
	}

	public class MesAnoSelecionadoEventArgs : EventArgs
	{
		public MesAnoSelecionadoEventArgs(TreeNode node, MesAno mesAno)
		{
			Node = node;
			MesAno = mesAno;
		}

		public TreeNode Node { get; private set; }
		public MesAno MesAno { get; private set; }
	}

	public delegate void DataTreeViewAnoEventHandler(object sender, AnoSelecionadoEventArgs e);
	public delegate void DataTreeViewMesAnoEventHandler(object sender, MesAnoSelecionadoEventArgs e);

	/// <summary>Mostra o progresso de um processo remoto e se fecha no seu último evento.</summary>
	public class ProgressBarForm : Form
	{
		private readonly Label mensagemLabel = new Label();
		private readonly ProgressBar progressBar = new ProgressBar();
		private volatile bool terminou;

		public ProgressBarForm()
		{
			Text = "Processando";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 70);
			mensagemLabel.SetBounds(10, 10, 300, 20);
			progressBar.SetBounds(10, 36, 300, 20);
			Controls.Add(mensagemLabel);
			Controls.Add(progressBar);
		}

		/// <summary>Recebeu o último evento do processo.</summary>
		public bool Terminou { get { return terminou; } }

		public RemoteEventHandler GetRemoteEventHandler()
		{
			return new RemoteEventHandler(OnRemoteEvent);
		}

		private void OnRemoteEvent(object sender, RemoteEventArgs e)
		{
			if (e.Terminou)
				terminou = true;
			if (IsHandleCreated)
				BeginInvoke((MethodInvoker)delegate { Mostra(e); });
		}

		private void Mostra(RemoteEventArgs e)
		{
			mensagemLabel.Text = e.Mensagem;
			progressBar.Maximum = Math.Max(e.Total, 1);
			progressBar.Value = Math.Min(e.Posicao, progressBar.Maximum);
			if (terminou && Visible)
				Close();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (terminou)
				Close();
		}
	}
}

namespace WK.Radar.Windows
{
	using WK.Windows.Forms;

	/// <summary>
	/// Os comandos do formulário, ligados a menus, controles e botões da barra por SetCommand; o
	/// estado (CommandUpdate) dos ligados é revisto quando o programa fica ocioso, e o controle de
	/// AlteracaoConsultaCommand mostra se o editor está em inclusão ou em alteração. Sem empresa
	/// aberta, só Abrir Empresa e a ajuda podem ser usados.
	/// </summary>
	public class RadarCommandList : Component, ISupportInitialize
	{
		private readonly List<Command> commands = new List<Command>();
		private readonly Dictionary<object, Command> ligados = new Dictionary<object, Command>();

		public RadarCommandList(IContainer container)
		{
			container.Add(this);
			IncluirCommand = Novo(delegate { Grid.Editor.OnInclusao(); });
			LimparCommand = Novo(delegate { Grid.Editor.OnInclusao(); });
			ExcluirCommand = Novo(delegate
			{
				// Os registros da exclusão são os selecionados antes dela; quem assina RegistrosExcluidos vê como ficaram.
				RegistroCollection excluidos = Grid.Editor.Selecionados;
				((RadarMainForm)Grid.FindForm()).Exclui();
				Grid.Editor.ExcluiRegistros(excluidos);
			});
			AlteracaoConsultaCommand = Novo(delegate { Grid.Editor.EditaRegistros(Grid.Editor.Registros.GetIniciais()); });
			AbreEmpresaCommand = Novo(delegate { AbreEmpresa(); });
			FechaEmpresaCommand = Novo(delegate { RadarInstance.FechaEmpresa(); });
			AtualizarCommand = Novo(delegate { RadarWinApp.Current.Atualiza(); });
			ExibirBarraStatusCommand = Novo(delegate { if (StatusBar != null) StatusBar.Visible = !StatusBar.Visible; });
			LocalizarCommand = Novo(delegate { Grid.GridControl.Focus(); });
			ImprimirCommand = Novo(delegate { Imprime(); });
			FiltroCommand = Novo(delegate
			{
				Form filtro = ((RadarMainForm)Grid.FindForm()).GetFiltroForm();
				if (filtro != null)
					filtro.ShowDialog(Grid.FindForm());
			});
			SobreCommand = Novo(delegate { MessageBox.Show(WinApp.Current.Nome + "\n" + Application.ProductVersion, "Sobre", MessageBoxButtons.OK, MessageBoxIcon.Information); });
			AjudaDoRadarCommand = Novo(delegate { Help.ShowHelp(Grid.FindForm(), RadarInstalacao.DiretorioAjuda); });
			ConteudoEIndiceCommand = Novo(delegate { Help.ShowHelpIndex(Grid.FindForm(), RadarInstalacao.DiretorioAjuda); });
			Application.Idle += new EventHandler(AtualizaComandos);
		}

		public List<Command> Commands { get { return commands; } }
		public WKGrid Grid { get; set; }
		public RadarStatusBar StatusBar { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
		public Command IncluirCommand { get; private set; }
		public Command LimparCommand { get; private set; }
		public Command ExcluirCommand { get; private set; }
		public Command AlteracaoConsultaCommand { get; private set; }
		public Command AbreEmpresaCommand { get; private set; }
		public Command FechaEmpresaCommand { get; private set; }
		public Command AtualizarCommand { get; private set; }
		public Command ExibirBarraStatusCommand { get; private set; }
		public Command LocalizarCommand { get; private set; }
		public Command ImprimirCommand { get; private set; }
		public Command FiltroCommand { get; private set; }
		public Command SobreCommand { get; private set; }
		public Command AjudaDoRadarCommand { get; private set; }
		public Command ConteudoEIndiceCommand { get; private set; }

		private static Command Novo(EventHandler acao)
		{
			Command command = new Command();
			command.CommandExecute += acao;
			return command;
		}

		public void SetCommand(object componente, Command command)
		{
			if (command == null)
				return;
			ligados[componente] = command;
			if (componente is MenuItem)
				((MenuItem)componente).Click += delegate { if (Permitido(command)) command.Executa(); };
			else if (componente is Control)
				((Control)componente).Click += delegate { if (Permitido(command)) command.Executa(); };
		}

		/// <summary>Liga os itens de menu que trazem o seu comando na Tag (os da configuração da lista).</summary>
		public void SetCommandsGrid(Menu.MenuItemCollection menuItems)
		{
			foreach (MenuItem item in menuItems)
				SetCommand(item, item.Tag as Command);
		}

		/// <summary>Executa o comando ligado ao botão da barra.</summary>
		public void Executa(ToolBarButton button)
		{
			Command command;
			if (ligados.TryGetValue(button, out command) && Permitido(command))
				command.Executa();
		}

		/// <summary>O comando pode ser usado sem empresa aberta, ou há uma aberta.</summary>
		private bool Permitido(Command command)
		{
			return RadarInstance.TemEmpresaAberta || command == AbreEmpresaCommand || command == SobreCommand || command == AjudaDoRadarCommand || command == ConteudoEIndiceCommand;
		}

		private void AtualizaComandos(object sender, EventArgs e)
		{
			foreach (KeyValuePair<object, Command> ligado in ligados.ToArray())
			{
				bool habilitado = Permitido(ligado.Value) && ligado.Value.EstaHabilitado();
				if (ligado.Key is MenuItem)
					((MenuItem)ligado.Key).Enabled = habilitado;
				else if (ligado.Key is ToolBarButton)
					((ToolBarButton)ligado.Key).Enabled = habilitado;
				else if (ligado.Value == AlteracaoConsultaCommand && Grid != null && Grid.Editor != null)
					((Control)ligado.Key).Text = Grid.Editor.EmInclusao ? "Inclusão" : "Alteração";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Application.Idle -= new EventHandler(AtualizaComandos);
			base.Dispose(disposing);
		}

		private void AbreEmpresa()
		{
			using (Form form = new Form { Text = "Abrir empresa", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(300, 200) })
			{
				ListBox empresas = new ListBox { Dock = DockStyle.Fill };
				empresas.Items.AddRange(DadosEmpresa.Empresas().Select(c => (object)new AbreEmpresaResult(c)).ToArray());
				Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				form.Controls.Add(empresas);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				if (form.ShowDialog(Grid == null ? null : Grid.FindForm()) == DialogResult.OK && empresas.SelectedItem != null)
				{
					RadarInstance.AbreEmpresa(((AbreEmpresaResult)empresas.SelectedItem).Empresa);
					RadarInstance.InicializaEmpresa();
					Form principal = Grid == null ? null : Grid.FindForm();
					if (principal is RadarMainForm && !((RadarMainForm)principal).PossuiPermissao())
					{
						MessageBox.Show("Usuário sem permissão de acesso a " + WinApp.Current.Nome + ".", WinApp.Current.Nome, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						principal.Close();
					}
				}
			}
		}

		/// <summary>Imprime as linhas da grade, uma por linha, com as colunas separadas por tabulação.</summary>
		private void Imprime()
		{
			string[] linhas = Grid.GridControl.Rows.Cast<DataGridViewRow>()
				.Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)))).ToArray();
			using (System.Drawing.Printing.PrintDocument documento = new System.Drawing.Printing.PrintDocument())
			using (PrintDialog dialogo = new PrintDialog { Document = documento, UseEXDialog = true })
			{
				int linha = 0;
				documento.PrintPage += delegate (object s, System.Drawing.Printing.PrintPageEventArgs e)
				{
					float y = e.MarginBounds.Top;
					for (; linha < linhas.Length && y < e.MarginBounds.Bottom; linha++, y += Grid.Font.Height)
						e.Graphics.DrawString(linhas[linha], Grid.Font, Brushes.Black, e.MarginBounds.Left, y);
					e.HasMorePages = linha < linhas.Length;
				};
				if (dialogo.ShowDialog() == DialogResult.OK)
					documento.Print();
			}
		}
	}

	/// <summary>A barra de ferramentas do formulário: cada botão executa o comando ligado a ele na RadarCommandList.</summary>
	public class RadarToolBar : ToolBar
	{
		public RadarToolBar()
		{
			LocalizarToolBarButton = new ToolBarButton("Localizar");
			SobreToolBarButton = new ToolBarButton("Sobre");
			Buttons.AddRange(new[] { LocalizarToolBarButton, SobreToolBarButton });
		}

		public RadarCommandList RadarCommandList { get; set; }
		public ToolBarButton LocalizarToolBarButton { get; private set; }
		public ToolBarButton SobreToolBarButton { get; private set; }
		public ToolBarButton GerarPendenciaeSocialButton { get; private set; }

		/// <summary>Acrescenta o botão de geração de pendências do eSocial.</summary>
		public void HabilitarGeracaoPendenciaseSocial()
		{
			if (GerarPendenciaeSocialButton != null)
				return;
			GerarPendenciaeSocialButton = new ToolBarButton("Pendências eSocial") { ToolTipText = "Gerar pendências eSocial" };
			Buttons.Add(GerarPendenciaeSocialButton);
		}

		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			base.OnButtonClick(e);
			if (RadarCommandList != null)
				RadarCommandList.Executa(e.Button);
		}
	}

	/// <summary>A barra de status: mostra a empresa aberta (fechada, nenhuma) e, com ExibirFiltro, que a lista está filtrada.</summary>
	public class RadarStatusBar : StatusBar
	{
		private readonly StatusBarPanel empresaPanel = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Spring };
		private readonly StatusBarPanel filtroPanel = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Contents };
		private bool exibirFiltro;

		public RadarStatusBar()
		{
			Panels.AddRange(new[] { empresaPanel, filtroPanel });
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
			RadarInstance.FinalizouEmpresa += new EmpresaEventHandler(OnFinalizouEmpresa);
		}

		public bool ExibirFiltro
		{
			get { return exibirFiltro; }
			set
			{
				exibirFiltro = value;
				filtroPanel.Text = value ? "Filtro ativo" : string.Empty;
			}
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			empresaPanel.Text = e.Empresa == null ? string.Empty : e.Empresa.ToString();
		}

		private void OnFinalizouEmpresa(object sender, EmpresaEventArgs e)
		{
			empresaPanel.Text = string.Empty;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				RadarInstance.FinalizouEmpresa -= new EmpresaEventHandler(OnFinalizouEmpresa);
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Árvore de datas: a raiz, os anos e os meses do período de visualização e, com
	/// PeriodosEmpresarial, os dias de cada mês que ele traz; fechada a empresa, fica vazia.
	/// </summary>
	public class RadarDataTreeView : TreeView
	{
		private PeriodosEmpresarial periodosEmpresarial;
		private bool recebendoFoco;

		public RadarDataTreeView()
		{
			RadarInstance.FinalizouEmpresa += new EmpresaEventHandler(OnFinalizouEmpresa);
		}

		private void OnFinalizouEmpresa(object sender, EmpresaEventArgs e)
		{
			Nodes.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				RadarInstance.FinalizouEmpresa -= new EmpresaEventHandler(OnFinalizouEmpresa);
			base.Dispose(disposing);
		}

		public string RootName { get; set; }

		public event DataTreeViewAnoEventHandler SelecionouAno;
		public event DataTreeViewMesAnoEventHandler SelecionouMesAno;
		public event DataTreeViewDataEventHandler SelecionouData;
		public event TreeViewEventHandler SelecionouElementoRaiz;

		public PeriodosEmpresarial PeriodosEmpresarial
		{
			get { return periodosEmpresarial; }
			set
			{
				periodosEmpresarial = value;
				if (Nodes.Count == 0)
					return;
				foreach (TreeNode mes in Nodes[0].Nodes.Cast<TreeNode>().SelectMany(ano => ano.Nodes.Cast<TreeNode>()))
				{
					MesAno mesAno = (MesAno)mes.Tag;
					mes.Nodes.Clear();
					foreach (DateTime dia in value.Datas.Where(d => d.Year == mesAno.Ano && d.Month == mesAno.Mes).Distinct().OrderBy(d => d))
						mes.Nodes.Add(new TreeNode(dia.ToString("dd/MM/yyyy")) { Tag = dia });
				}
			}
		}

		public void SetPeriodo(MesAno inicio, MesAno termino)
		{
			Nodes.Clear();
			TreeNode raiz = Nodes.Add(RootName);
			for (MesAno m = inicio; m <= termino; m = m.Mes == 12 ? new MesAno(1, m.Ano + 1) : new MesAno(m.Mes + 1, m.Ano))
			{
				if (raiz.LastNode == null || (int)raiz.LastNode.Tag != m.Ano)
					raiz.Nodes.Add(new TreeNode(m.Ano.ToString()) { Tag = m.Ano });
				raiz.LastNode.Nodes.Add(new TreeNode(m.ToString()) { Tag = m });
			}
			raiz.Expand();
		}

		/// <summary>Receber o foco do usuário não escolhe um nó (o TreeView do Mono escolheria o primeiro); DataForm.SetFocusIn escolhe a raiz.</summary>
		protected override void OnGotFocus(EventArgs e)
		{
			recebendoFoco = true;
			try
			{
				base.OnGotFocus(e);
			}
			finally
			{
				recebendoFoco = false;
			}
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			base.OnBeforeSelect(e);
			if (recebendoFoco)
				e.Cancel = true;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (e.Node.Tag is int && SelecionouAno != null)
				SelecionouAno(this, new AnoSelecionadoEventArgs(e.Node, (int)e.Node.Tag));
			else if (e.Node.Tag is MesAno && SelecionouMesAno != null)
				SelecionouMesAno(this, new MesAnoSelecionadoEventArgs(e.Node, (MesAno)e.Node.Tag));
			else if (e.Node.Tag is DateTime && SelecionouData != null)
				SelecionouData(this, new DataSelecionadaEventArgs(e.Node, (DateTime)e.Node.Tag));
			else if (e.Node.Tag == null && SelecionouElementoRaiz != null)
				SelecionouElementoRaiz(this, e);
		}
	}
}
