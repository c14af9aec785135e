// Stand-in for the framework's WinForms controls (grid, commands, period tree, lookups, progress dialog), built on WinForms' own controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Remoting;

namespace WK.Windows.Forms
{
	public class WKGridColumn : Component
	{
		public string MappingName { get; set; }
		public string Text { get; set; }
	}

	public class WKGridColumnCollection : List<WKGridColumn> { }

	/// <summary>
	/// Mostra o DataSource do editor (ou o seu) pelas colunas, e passa ao editor as linhas selecionadas.
	/// </summary>
	public class WKGrid : UserControl
	{
		private readonly DataGridView grid = new DataGridView();
		private readonly WKGridColumnCollection columns = new WKGridColumnCollection();
		private RadarRegistroEditor editor;
		private bool recarregando;

		public WKGrid()
		{
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.RowHeadersVisible = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.SelectionChanged += new EventHandler(grid_SelectionChanged);
			Controls.Add(grid);
		}

		public WKGridColumnCollection Columns { get { return columns; } }
		public object DataSource { get; set; }

		public RadarRegistroEditor Editor
		{
			get { return editor; }
			set
			{
				editor = value;
				editor.Grid = this;
			}
		}

		public void Reload()
		{
			recarregando = true;
			grid.Rows.Clear();
			grid.Columns.Clear();
			foreach (WKGridColumn column in columns)
				grid.Columns.Add(column.MappingName, column.Text);
			IEnumerable fonte = (DataSource ?? (editor == null ? null : editor.DataSource)) as IEnumerable;
			if (fonte != null)
			{
				foreach (object item in fonte)
				{
					int i = grid.Rows.Add(columns.Select(c => Valor(item, c.MappingName)).ToArray());
					grid.Rows[i].Tag = item;
				}
			}
			grid.ClearSelection();
			recarregando = false;
		}

		private static object Valor(object item, string mappingName)
		{
			object valor = item.GetType().GetProperty(mappingName).GetValue(item, null);
			return valor is decimal ? ((decimal)valor).ToString("N2") : Convert.ToString(valor);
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

		public void Executa()
		{
			if (CommandExecute != null)
				CommandExecute(this, EventArgs.Empty);
		}
	}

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

	/// <summary>Os comandos do formulário, ligados a menus e botões por SetCommand.</summary>
	public class RadarCommandList : Component
	{
		private readonly List<Command> commands = new List<Command>();
		private readonly Command incluirCommand = new Command();
		private readonly Command fechaEmpresaCommand = new Command();

		public RadarCommandList(IContainer container)
		{
			container.Add(this);
			incluirCommand.CommandExecute += delegate { Grid.Editor.OnInclusao(); };
			fechaEmpresaCommand.CommandExecute += delegate { RadarInstance.FechaEmpresa(); };
		}

		public List<Command> Commands { get { return commands; } }
		public WKGrid Grid { get; set; }
		public Command IncluirCommand { get { return incluirCommand; } }
		public Command FechaEmpresaCommand { get { return fechaEmpresaCommand; } }

		public void SetCommand(object componente, Command command)
		{
			if (command == null)
				return;
			if (componente is MenuItem)
				((MenuItem)componente).Click += delegate { command.Executa(); };
			else
				((Control)componente).Click += delegate { command.Executa(); };
		}
	}

	/// <summary>Árvore de períodos: a raiz, os anos e os meses do período de visualização.</summary>
	public class RadarDataTreeView : TreeView
	{
		public string RootName { get; set; }

		public event DataTreeViewAnoEventHandler SelecionouAno;
		public event DataTreeViewMesAnoEventHandler SelecionouMesAno;
		public event TreeViewEventHandler SelecionouElementoRaiz;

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

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (e.Node.Tag is int && SelecionouAno != null)
				SelecionouAno(this, new AnoSelecionadoEventArgs(e.Node, (int)e.Node.Tag));
			else if (e.Node.Tag is MesAno && SelecionouMesAno != null)
				SelecionouMesAno(this, new MesAnoSelecionadoEventArgs(e.Node, (MesAno)e.Node.Tag));
			else if (e.Node.Tag == null && SelecionouElementoRaiz != null)
				SelecionouElementoRaiz(this, e);
		}
	}

	/// <summary>Código do empregado; ao confirmá-lo mostra o nome em DescricaoLabel e avisa RegistroChanged.</summary>
	public class FuncionarioTextBox : TextBox
	{
		private uint idAnterior;

		public Label DescricaoLabel { get; set; }
		public event EventHandler RegistroChanged;

		public uint IdFuncionario
		{
			get
			{
				uint id;
				return uint.TryParse(Text, out id) ? id : 0;
			}
			set { Text = value == 0 ? string.Empty : value.ToString(); }
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter)
				Confirma();
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			Confirma();
		}

		private void Confirma()
		{
			if (IdFuncionario == idAnterior || RadarInstance.EmpresaAtual == null)
				return;
			idAnterior = IdFuncionario;
			FuncionarioSimplificado funcionario = new FuncionarioBiz(RadarInstance.EmpresaAtual).LeSimplificado(IdFuncionario);
			if (DescricaoLabel != null)
				DescricaoLabel.Text = funcionario == null ? "Empregado não encontrado" : funcionario.Nome;
			if (RegistroChanged != null)
				RegistroChanged(this, EventArgs.Empty);
		}
	}
}
