/*
 * Shows payroll provision calculations in a grid that follows the tree: the root loads with 0, a
 * year node by year and a month node by competência, and each load is followed by a grid reload.
 * The form owns a ProvisoesRegistroEditor and handles its events: MostraRegistros fills the bottom
 * panel from the first record, RecuperaRegistros copies the typed payroll calculation into a new
 * record, and RegistrosGravados reloads the competência of an inclusion. OK recovers and then
 * saves on a pool thread behind a progress dialog. Company events from RadarInstance set the tree
 * period or clear the screen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPCalcProv
{
	/// <summary>
	/// Tela: Cálculo de Provisões, por ano ou por competência.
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
		private MenuItem editarMenuItem;
		private MenuItem editarIncluirMenuItem;
		private RadarDataTreeView treeView;
		private WKGrid calculosGrid;
		private WKGridColumn competenciaGridColumn;
		private WKGridColumn calculoGridColumn;
		private WKGridColumn situacaoGridColumn;
		private WKGridColumn valoresAlteradosGridColumn;
		private Panel dataPanel;
		private Label calculoLabel;
		private TextBox calculoTextBox;
		private CheckBox manterValoresCheckBox;
		private Button okButton;
		#endregion

		internal ProvisoesRegistroEditor Editor
		{
			// Because of the as cast, this returns null if base.Editor holds any other type.
			get { return base.Editor as ProvisoesRegistroEditor; }
		}

		public MainForm()
		{
			// The editor must exist before WKInitializeForm, which hands it to the grid and
			// subscribes to its events.
			base.Editor = new ProvisoesRegistroEditor { RadarDataForm = this };
			InitializeComponent();
			WKInitializeForm();
		}

		#region Inicializa o formulário.
		private void WKInitializeForm()
		{
			calculosGrid.Editor = Editor;
			Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
			Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
			Editor.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
			Editor.ErroNaGravacao += new RegistroExceptionEventHandler(OnErroNaGravacao);

			radarCommandList.Grid = calculosGrid;
			radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
			radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);

			// These are static events on RadarInstance, so Dispose must remove both handlers or
			// the shared instance keeps the closed form reachable.
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
			RadarInstance.FinalizouEmpresa += new EmpresaEventHandler(OnFinalizouEmpresa);
		}
		#endregion

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			PeriodoMovimentacaoBloqueio periodo = Editor.BizProvisao.LePeriodoMovimentacaoBloqueio();
			// The tree is bounded by the viewing period read for the company just opened.
			treeView.SetPeriodo(periodo.InicioVisualizacao, periodo.TerminoVisualizacao);
		}

		private void OnFinalizouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Reload follows ClearGrid so the grid shows the emptied list, and the panel is
			// disabled so no edit stays open for the closed company.
			Editor.ClearGrid();
			calculosGrid.Reload();
			treeView.Nodes.Clear();
			dataPanel.Enabled = false;
		}

		private void treeView_SelecionouElementoRaiz(object sender, TreeViewEventArgs e)
		{
			// The root passes 0 in place of a year; what that lists is up to the editor.
			Editor.LoadGrid(0);
			calculosGrid.Reload();
		}

		private void treeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
		{
			Editor.LoadGrid(e.Ano);
			calculosGrid.Reload();
		}

		private void treeView_SelecionouMesAno(object sender, MesAnoSelecionadoEventArgs e)
		{
			Editor.LoadGrid(new Competencia(e.MesAno));
			calculosGrid.Reload();
		}

		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			CalculoProvisao calculoProvisao = (CalculoProvisao)e.Registros[0].Editado;
			// During an inclusion the box starts empty and editable so a payroll calculation id
			// can be typed; an existing record shows its id read-only.
			calculoTextBox.Text = Editor.EmInclusao ? string.Empty : calculoProvisao.IdCalculo.ToString();
			calculoTextBox.ReadOnly = !Editor.EmInclusao;
			manterValoresCheckBox.Checked = calculoProvisao.TemValoresAlterados;
			dataPanel.Enabled = true;
		}

		/// <summary>
		/// Na inclusão, o cálculo de provisões é feito sobre o cálculo da folha informado, na sua
		/// competência.
		/// </summary>
		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			if (!Editor.EmInclusao)
				return;
			CalculoProvisao calculoProvisao = (CalculoProvisao)e.Registros[0].Editado;
			uint idCalculo;
			// Text that is not a valid uint, such as an empty box or "-3", skips the lookup and
			// leaves calculo null, so it fails with the same message as an id that is not found.
			Calculo calculo = uint.TryParse(calculoTextBox.Text, out idCalculo) ? Editor.BizCalculo.Le(idCalculo) : null;
			if (calculo == null)
				throw new WK.WKException("Cálculo da folha não encontrado.");
			// Both the id and the competência come from the payroll calculation, so the
			// competência is never typed.
			calculoProvisao.IdCalculo = calculo.Id;
			calculoProvisao.Competencia = calculo.Competencia;
		}

		/// <summary>
		/// Um cálculo incluído não está na lista; ela passa a mostrar a sua competência.
		/// </summary>
		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			if (Editor.EmInclusao)
				Editor.LoadGrid(((CalculoProvisao)e.Registros[0].Editado).Competencia);
			// The panel is disabled after every save, inclusion or not, until MostraRegistros
			// enables it again.
			dataPanel.Enabled = false;
		}

		private void OnErroNaGravacao(object sender, RegistroExceptionEventArgs e)
		{
			MessageBox(e.Exception.Message, Text, MessageBoxIcon.Error, MessageBoxButtons.OK);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			try
			{
				// A WKException shows a warning and returns before Grava, so nothing is saved.
				Editor.Recupera();
			}
			catch (WK.WKException ex)
			{
				MessageBox(ex.Message, Text, MessageBoxIcon.Warning, MessageBoxButtons.OK);
				return;
			}
			Grava();
		}

		/// <summary>
		/// Grava pelo editor numa thread do pool, enquanto o diálogo de progresso mostra os eventos do
		/// cálculo e se fecha no último.
		/// </summary>
		private void Grava()
		{
			// The using block disposes the dialog only after EndInvoke has returned.
			using (ProgressBarForm progressBarForm = new ProgressBarForm())
			{
				// The checkbox is read here on the UI thread, before the work starts on another
				// thread.
				CalculoProvisaoTag tag = new CalculoProvisaoTag(progressBarForm.GetRemoteEventHandler(), manterValoresCheckBox.Checked);
				Action<object> handler = new Action<object>(Editor.Grava);
				// Delegate BeginInvoke queues Editor.Grava on a thread-pool thread and returns at
				// once.
				IAsyncResult ar = handler.BeginInvoke(tag, null, null);
				progressBarForm.ShowDialog(this);
				// If the dialog closes before the save ends, this loop keeps pumping messages
				// until it completes.
				while (!ar.IsCompleted)
					Application.DoEvents();
				// EndInvoke rethrows on this thread any exception raised inside Editor.Grava, and
				// pairs with the BeginInvoke above.
				handler.EndInvoke(ar);
			}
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
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.treeView = new WK.Radar.Windows.RadarDataTreeView();
			this.calculosGrid = new WK.Windows.Forms.WKGrid();
			this.competenciaGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.calculoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.situacaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.valoresAlteradosGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.calculoLabel = new System.Windows.Forms.Label();
			this.calculoTextBox = new System.Windows.Forms.TextBox();
			this.manterValoresCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoMenuItem,
			this.editarMenuItem});
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.arquivoFecharEmpresaMenuItem,
			this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar empresa";
			this.arquivoSairMenuItem.Text = "&Sair";
			this.arquivoSairMenuItem.Click += new System.EventHandler(this.arquivoSairMenuItem_Click);
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.editarIncluirMenuItem});
			this.editarMenuItem.Text = "&Editar";
			this.editarIncluirMenuItem.Text = "&Incluir";
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView.HideSelection = false;
			this.treeView.Name = "treeView";
			this.treeView.RootName = "Competências";
			this.treeView.Size = new System.Drawing.Size(140, 400);
			this.treeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.treeView_SelecionouElementoRaiz);
			this.treeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.treeView_SelecionouAno);
			this.treeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.treeView_SelecionouMesAno);
			// 
			// calculosGrid
			// 
			this.calculosGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			this.competenciaGridColumn,
			this.calculoGridColumn,
			this.situacaoGridColumn,
			this.valoresAlteradosGridColumn});
			this.calculosGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calculosGrid.Name = "calculosGrid";
			this.competenciaGridColumn.MappingName = "Competencia";
			this.competenciaGridColumn.Text = "Competência";
			this.calculoGridColumn.MappingName = "IdCalculo";
			this.calculoGridColumn.Text = "Cálculo da folha";
			this.situacaoGridColumn.MappingName = "Situacao";
			this.situacaoGridColumn.Text = "Situação";
			this.valoresAlteradosGridColumn.MappingName = "TemValoresAlterados";
			this.valoresAlteradosGridColumn.Text = "Valores alterados mantidos";
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.calculoLabel);
			this.dataPanel.Controls.Add(this.calculoTextBox);
			this.dataPanel.Controls.Add(this.manterValoresCheckBox);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataPanel.Enabled = false;
			this.dataPanel.Size = new System.Drawing.Size(580, 40);
			this.calculoLabel.Location = new System.Drawing.Point(8, 13);
			this.calculoLabel.Size = new System.Drawing.Size(100, 16);
			this.calculoLabel.Text = "Cálculo da folha:";
			this.calculoTextBox.Location = new System.Drawing.Point(110, 10);
			this.calculoTextBox.Name = "calculoTextBox";
			this.calculoTextBox.Size = new System.Drawing.Size(60, 20);
			this.manterValoresCheckBox.Location = new System.Drawing.Point(185, 10);
			this.manterValoresCheckBox.Name = "manterValoresCheckBox";
			this.manterValoresCheckBox.Size = new System.Drawing.Size(170, 20);
			this.manterValoresCheckBox.Text = "Manter valores alterados";
			this.okButton.Location = new System.Drawing.Point(365, 8);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(720, 400);
			this.Controls.Add(this.calculosGrid);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.treeView);
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing through a new delegate works because delegates compare equal by target
				// and method.
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				RadarInstance.FinalizouEmpresa -= new EmpresaEventHandler(OnFinalizouEmpresa);
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
