/*
 * Lists and edits each employee's vacation and 13th-salary provisions. The grid is loaded either
 * by a month node of the tree or by the employee chosen in the filter box, and each load disables
 * the value panel until a row is shown again. The form's ProvisoesRegistroEditor fills the two
 * text boxes when a record is shown and parses them back when it is recovered, and OK then saves
 * on the UI thread. Company events from RadarInstance bound the tree or clear the screen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPProv
{
	/// <summary>
	/// Tela: Provisões dos empregados, por competência ou por empregado.
	/// </summary>
	internal sealed class MainForm : RadarMainForm
	{
		#region Componentes.
		private IContainer components;
		private RadarCommandList radarCommandList;
		private MainMenu mainMenu;
		private MenuItem arquivoMenuItem;
		private MenuItem arquivoFecharEmpresaMenuItem;
		private MenuItem arquivoSairMenuItem;
		private RadarDataTreeView treeView;
		private Panel filtroPanel;
		private Label funcionarioLabel;
		private FuncionarioTextBox funcionarioTextBox;
		private Label funcionarioDescricaoLabel;
		private WKGrid provisoesGrid;
		private WKGridColumn competenciaGridColumn;
		private WKGridColumn funcionarioGridColumn;
		private WKGridColumn centroCustoGridColumn;
		private WKGridColumn feriasGridColumn;
		private WKGridColumn decimoTerceiroGridColumn;
		private WKGridColumn alteradoGridColumn;
		private Panel dataPanel;
		private Label feriasLabel;
		private TextBox feriasTextBox;
		private Label decimoTerceiroLabel;
		private TextBox decimoTerceiroTextBox;
		private Button okButton;
		#endregion

		internal ProvisoesRegistroEditor Editor
		{
			get { return base.Editor as ProvisoesRegistroEditor; }
		}

		public MainForm()
		{
			base.Editor = new ProvisoesRegistroEditor { RadarDataForm = this };
			InitializeComponent();
			WKInitializeForm();
		}

		#region Inicializa o formulário.
		private void WKInitializeForm()
		{
			provisoesGrid.Editor = Editor;
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			Editor.ErroNaGravacao += new RegistroExceptionEventHandler(OnErroNaGravacao);

			radarCommandList.Grid = provisoesGrid;
			// Only the close-company command is bound; this screen has no menu item for adding
			// records.
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);

			// Static events on the shared instance; Dispose removes both so the form is not kept
			// alive after closing.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
			RadarInstance.FinalizouEmpresa += new EmpresaEventHandler(OnFinalizouEmpresa);
		}
		#endregion

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			PeriodoMovimentacaoBloqueio periodo = Editor.BizProvisao.LePeriodoMovimentacaoBloqueio();
			treeView.SetPeriodo(periodo.InicioVisualizacao, periodo.TerminoVisualizacao);
		}

		private void OnFinalizouEmpresa(object sender, EmpresaEventArgs e)
		{
			Editor.ClearGrid();
			provisoesGrid.Reload();
			treeView.Nodes.Clear();
			dataPanel.Enabled = false;
		}

		private void treeView_SelecionouMesAno(object sender, MesAnoSelecionadoEventArgs e)
		{
			Editor.LoadGrid(new Competencia(e.MesAno));
			provisoesGrid.Reload();
			// The panel is disabled on every reload, so values typed for a row no longer listed
			// can't be saved.
			dataPanel.Enabled = false;
		}

		private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
		{
			// The grid is reloaded for the chosen employee id, and the panel waits for a row to be
			// shown again.
			Editor.LoadGrid(funcionarioTextBox.IdFuncionario);
			provisoesGrid.Reload();
			dataPanel.Enabled = false;
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			ProvisaoFuncionario provisao = (ProvisaoFuncionario)e.Registros[0].Editado;
			// N2 gives two decimals with group separators in the current culture, so 1234.5 shows
			// as 1,234.50 under en-US or 1.234,50 under pt-BR.
			feriasTextBox.Text = provisao.ValorFerias.ToString("N2");
			decimoTerceiroTextBox.Text = provisao.ValorDecimoTerceiro.ToString("N2");
			dataPanel.Enabled = true;
		}

		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			ProvisaoFuncionario provisao = (ProvisaoFuncionario)e.Registros[0].Editado;
			// decimal.Parse uses the current culture and accepts group separators, so the N2 text
			// parses back; any other text throws FormatException.
			provisao.ValorFerias = decimal.Parse(feriasTextBox.Text);
			provisao.ValorDecimoTerceiro = decimal.Parse(decimoTerceiroTextBox.Text);
		}

		private void OnErroNaGravacao(object sender, RegistroExceptionEventArgs e)
		{
			MessageBox(e.Exception.Message, Text, MessageBoxIcon.Error, MessageBoxButtons.OK);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				// A FormatException shows "Valor inválido." and returns before Grava, leaving the
				// record unsaved.
				Editor.Recupera();
			}
			catch (FormatException)
			{
				MessageBox("Valor inválido.", Text, MessageBoxIcon.Warning, MessageBoxButtons.OK);
				return;
			}
			// Grava runs here on the UI thread with a null argument and no progress dialog.
			Editor.Grava(null);
		}

		private void arquivoSairMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Código gerado pelo designer.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.treeView = new WK.Radar.Windows.RadarDataTreeView();
			this.filtroPanel = new System.Windows.Forms.Panel();
			this.funcionarioLabel = new System.Windows.Forms.Label();
			this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBox();
			this.funcionarioDescricaoLabel = new System.Windows.Forms.Label();
			this.provisoesGrid = new WK.Windows.Forms.WKGrid();
			this.competenciaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.funcionarioGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.centroCustoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.feriasGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.decimoTerceiroGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.alteradoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.feriasLabel = new System.Windows.Forms.Label();
			this.feriasTextBox = new System.Windows.Forms.TextBox();
			this.decimoTerceiroLabel = new System.Windows.Forms.Label();
			this.decimoTerceiroTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.filtroPanel.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoMenuItem});
			// 
			// arquivoMenuItem
			// 
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoFecharEmpresaMenuItem,
			this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar empresa";
			this.arquivoSairMenuItem.Text = "&Sair";
			this.arquivoSairMenuItem.Click += new System.EventHandler(this.arquivoSairMenuItem_Click);
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView.HideSelection = false;
			this.treeView.Name = "treeView";
			this.treeView.RootName = "Competências";
			this.treeView.Size = new System.Drawing.Size(140, 440);
			this.treeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.treeView_SelecionouMesAno);
			// 
			// filtroPanel
			// 
			this.filtroPanel.Controls.Add(this.funcionarioLabel);
			this.filtroPanel.Controls.Add(this.funcionarioTextBox);
			this.filtroPanel.Controls.Add(this.funcionarioDescricaoLabel);
			this.filtroPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.filtroPanel.Size = new System.Drawing.Size(620, 32);
			this.funcionarioLabel.Location = new System.Drawing.Point(8, 9);
			this.funcionarioLabel.Size = new System.Drawing.Size(70, 16);
			this.funcionarioLabel.Text = "Empregado:";
			this.funcionarioTextBox.DescricaoLabel = this.funcionarioDescricaoLabel;
			this.funcionarioTextBox.Location = new System.Drawing.Point(80, 6);
			this.funcionarioTextBox.Name = "funcionarioTextBox";
			this.funcionarioTextBox.Size = new System.Drawing.Size(60, 20);
			this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
			this.funcionarioDescricaoLabel.Location = new System.Drawing.Point(148, 9);
			this.funcionarioDescricaoLabel.Size = new System.Drawing.Size(300, 16);
			// 
			// provisoesGrid
			// 
			this.provisoesGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			this.competenciaGridColumn,
			this.funcionarioGridColumn,
			this.centroCustoGridColumn,
			this.feriasGridColumn,
			this.decimoTerceiroGridColumn,
			this.alteradoGridColumn});
			this.provisoesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.provisoesGrid.Name = "provisoesGrid";
			this.competenciaGridColumn.MappingName = "Competencia";
			this.competenciaGridColumn.Text = "Competência";
			this.funcionarioGridColumn.MappingName = "IdFuncionario";
			this.funcionarioGridColumn.Text = "Empregado";
			this.centroCustoGridColumn.MappingName = "IdCentroCusto";
			this.centroCustoGridColumn.Text = "Centro de custo";
			this.feriasGridColumn.MappingName = "ValorFerias";
			this.feriasGridColumn.Text = "Férias";
			this.decimoTerceiroGridColumn.MappingName = "ValorDecimoTerceiro";
			this.decimoTerceiroGridColumn.Text = "13º salário";
			this.alteradoGridColumn.MappingName = "Alterado";
			this.alteradoGridColumn.Text = "Alterado";
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.feriasLabel);
			this.dataPanel.Controls.Add(this.feriasTextBox);
			this.dataPanel.Controls.Add(this.decimoTerceiroLabel);
			this.dataPanel.Controls.Add(this.decimoTerceiroTextBox);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataPanel.Enabled = false;
			this.dataPanel.Size = new System.Drawing.Size(620, 40);
			this.feriasLabel.Location = new System.Drawing.Point(8, 13);
			this.feriasLabel.Size = new System.Drawing.Size(45, 16);
			this.feriasLabel.Text = "Férias:";
			this.feriasTextBox.Location = new System.Drawing.Point(56, 10);
			this.feriasTextBox.Name = "feriasTextBox";
			this.feriasTextBox.Size = new System.Drawing.Size(90, 20);
			this.decimoTerceiroLabel.Location = new System.Drawing.Point(160, 13);
			this.decimoTerceiroLabel.Size = new System.Drawing.Size(75, 16);
			this.decimoTerceiroLabel.Text = "13º salário:";
			this.decimoTerceiroTextBox.Location = new System.Drawing.Point(238, 10);
			this.decimoTerceiroTextBox.Name = "decimoTerceiroTextBox";
			this.decimoTerceiroTextBox.Size = new System.Drawing.Size(90, 20);
			this.okButton.Location = new System.Drawing.Point(345, 8);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(760, 440);
			this.Controls.Add(this.provisoesGrid);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.filtroPanel);
			this.Controls.Add(this.treeView);
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.filtroPanel.ResumeLayout(false);
			this.filtroPanel.PerformLayout();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Same delegate equality as in the subscription, so the handlers added in
				// WKInitializeForm are removed.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				RadarInstance.FinalizouEmpresa -= new EmpresaEventHandler(OnFinalizouEmpresa);
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
