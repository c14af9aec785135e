using WK.Windows.Forms.Data;
using WK.Radar.Windows;

namespace FPTransf
{
    internal sealed partial class MainForm : RadarMainForm
    {
        /// <summary>
        /// Origin and destination fields share screen positions (122,33 and 122,86). Every control
        /// is registered with both data binders, but only controls given a bind property exchange
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.horzSplitter = new WK.Windows.Forms.WKSplitter();
            this.transferenciasGrid = new WK.Windows.Forms.WKGrid();
            this.codigoWkGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.filialOrigemGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.filialDestinoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.dataTransferenciaWkGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.tipoTransferenciawkGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.geracaoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.transfExcluidaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
            this.vertSplitter = new WK.Windows.Forms.WKSplitter();
            this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
            this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
            this.importacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.exportacaoCommand = new WK.Windows.Forms.Command(this.components);
            this.gerarPendenciaeSocialCommand = new WK.Windows.Forms.Command(this.components);
            this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelarButton = new System.Windows.Forms.Button();
            this.acaoLabel = new System.Windows.Forms.Label();
            this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
            this.separator3MenuItem = new System.Windows.Forms.MenuItem();
            this.importacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.exportacaoMenuItem = new System.Windows.Forms.MenuItem();
            this.separator1MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
            this.separator2MenuItem = new System.Windows.Forms.MenuItem();
            this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
            this.editarMenuItem = new System.Windows.Forms.MenuItem();
            this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
            this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
            this.exibirLocalizarMenuItem = new System.Windows.Forms.MenuItem();
            this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
            this.separator6MenuItem = new System.Windows.Forms.MenuItem();
            this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
            this.separator5MenuItem = new System.Windows.Forms.MenuItem();
            this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
            this.codigoLabel = new System.Windows.Forms.Label();
            this.codigoTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.treeView = new WK.Radar.Windows.RadarDataTreeView();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.principalTabPage = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.tipoTransferenciaeSocialComboBox = new WK.Radar.Windows.TipoTransferenciaeSocialComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.empresasComboBox = new WK.Radar.Windows.EmpresaComboBox();
            this.tipoTransferenciaComboBox = new WK.Radar.Folha.Windows.TipoTransferenciaComboBox();
            this.tipoTransferencialabel = new System.Windows.Forms.Label();
            this.filialDestinoLabel = new System.Windows.Forms.Label();
            this.filialOrigemLabel = new System.Windows.Forms.Label();
            this.alocacaoGroupBox = new System.Windows.Forms.GroupBox();
            this.mudancaCPFPanel = new WK.Windows.Forms.WKPanel();
            this.empregadoDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.novoCPFTextBox = new WK.Radar.Windows.MascaraTextBox();
            this.novoCPFLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.funcionarioCPFTextBox = new WK.Radar.Windows.FuncionarioTextBox();
            this.idFilialOrigemTextBox = new WK.Radar.Windows.FilialTextBox();
            this.funcionarioTextBox = new WK.Radar.Windows.FuncionarioTextBoxSelecaoMultipla();
            this.empregadoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.alteracoesGroupBox = new System.Windows.Forms.GroupBox();
            this.novaFichawkTextBox = new WK.Windows.Forms.WKTextBox();
            this.departamentoTextBox = new WK.Radar.Windows.DepartamentoTextBox();
            this.departamentoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.cargoTextBox = new WK.Radar.Windows.CargoTextBox();
            this.cargoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.novaFichaLabel = new System.Windows.Forms.Label();
            this.CCLabel = new System.Windows.Forms.Label();
            this.escalaLabel = new System.Windows.Forms.Label();
            this.labelEscala = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.CCDescLabelResult = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.escalaTextBox = new WK.Radar.Windows.EscalaTextBox();
            this.centroCustoTextBox = new WK.Radar.Windows.CentroCustoTextBox();
            this.sindicatoLabel = new System.Windows.Forms.Label();
            this.sindicatoDescricaoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.sindicatoTextBox = new WK.Radar.Windows.SindicatoTextBox();
            this.alocacaoGrid = new WK.Windows.Forms.WKGrid();
            this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.empregadoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.nroFichaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.cargoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.departamentoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.CCGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.escalaGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.sindicatoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.novoCPFGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.excluidoGridColumn = new WK.Windows.Forms.WKGridColumn();
            this.adicionarButton = new WK.Windows.Forms.WKButton();
            this.alterarButton = new WK.Windows.Forms.WKButton();
            this.removerButton = new WK.Windows.Forms.WKButton();
            this.label1 = new System.Windows.Forms.Label();
            this.idFilialOrigemLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.idFilialDestinoLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
            this.dataTransferenciaLabel = new System.Windows.Forms.Label();
            this.dataTransferenciaDataTextBox = new WK.Windows.Forms.DataTextBox();
            this.idCentroCustoDestinoTextBox = new WK.Radar.Windows.CentroCustoTextBox();
            this.idFilialDestinoTextBox = new WK.Radar.Windows.FilialTextBox();
            this.idCentroCustoOrigemTextBox = new WK.Radar.Windows.CentroCustoTextBox();
            this.terceiroTextBox = new WK.Radar.Windows.TerceiroTextBox();
            this.centroCustoDestinoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.filialOrigemCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.filialDestinoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.dataTransferenciaRequiredField = new WK.Windows.Forms.Validators.RequiredFieldValidator();
            this.funcionariosSelecionadosCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.dataPanel = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.transferenciaDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.transferenciaFormValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.tipoTransferenciaCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.empresaDestinoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.outraEmpresaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.dataTransferenciaCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.situacoesEmpresaDestinoCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.tipoTransferenciaeSocialCompareValidator = new WK.Windows.Forms.Validators.CompareValidator();
            this.alocacaoFormValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.funcionarioRequiredFieldValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.alocacaoDataBinder = new WK.Windows.Forms.FormDataBinder();
            this.adicionarformValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.funcionarioCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.mudancaCPFCustomValidator = new WK.Windows.Forms.Validators.CustomValidator();
            ((System.ComponentModel.ISupportInitialize)(this.transferenciasGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
            this.tabControl.SuspendLayout();
            this.principalTabPage.SuspendLayout();
            this.alocacaoGroupBox.SuspendLayout();
            this.mudancaCPFPanel.SuspendLayout();
            this.alteracoesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alocacaoGrid)).BeginInit();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // horzSplitter
            // 
            this.alocacaoDataBinder.SetBindActions(this.horzSplitter, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.horzSplitter, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.horzSplitter, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.horzSplitter, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.horzSplitter, null);
            this.alocacaoDataBinder.SetBindProperty(this.horzSplitter, null);
            this.radarCommandList.SetCommand(this.horzSplitter, null);
            this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.horzSplitter.Location = new System.Drawing.Point(124, 108);
            this.horzSplitter.Name = "horzSplitter";
            this.horzSplitter.Size = new System.Drawing.Size(814, 3);
            this.horzSplitter.TabIndex = 0;
            this.horzSplitter.TabStop = false;
            // 
            // transferenciasGrid
            // 
            this.transferenciaDataBinder.SetBindActions(this.transferenciasGrid, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.transferenciasGrid, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.transferenciasGrid, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.transferenciasGrid, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.transferenciasGrid, null);
            this.transferenciaDataBinder.SetBindProperty(this.transferenciasGrid, null);
            this.transferenciasGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoWkGridColumn,
            this.filialOrigemGridColumn,
            this.filialDestinoGridColumn,
            this.dataTransferenciaWkGridColumn,
            this.tipoTransferenciawkGridColumn,
            this.geracaoGridColumn,
            this.transfExcluidaGridColumn});
            this.radarCommandList.SetCommand(this.transferenciasGrid, null);
            this.transferenciasGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.transferenciasGrid.Location = new System.Drawing.Point(124, 27);
            this.transferenciasGrid.Name = "transferenciasGrid";
            this.transferenciasGrid.Size = new System.Drawing.Size(814, 81);
            this.transferenciasGrid.TabIndex = 2;
            this.transferenciasGrid.TabStop = false;
            this.transferenciasGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.transferenciaGrid_LoadCellStyle);
            // 
            // codigoWkGridColumn
            // 
            this.codigoWkGridColumn.DefaultWidth = 60;
            this.codigoWkGridColumn.MappingName = "Codigo";
            this.codigoWkGridColumn.Text = "Código";
            // 
            // filialOrigemGridColumn
            // 
            this.filialOrigemGridColumn.DefaultWidth = 220;
            this.filialOrigemGridColumn.MappingName = null;
            this.filialOrigemGridColumn.Text = "Origem";
            // 
            // filialDestinoGridColumn
            // 
            this.filialDestinoGridColumn.DefaultWidth = 220;
            this.filialDestinoGridColumn.MappingName = null;
            this.filialDestinoGridColumn.Text = "Destino";
            // 
            // dataTransferenciaWkGridColumn
            // 
            this.dataTransferenciaWkGridColumn.DefaultWidth = 90;
            this.dataTransferenciaWkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.dataTransferenciaWkGridColumn.MappingName = "DataTransferencia";
            this.dataTransferenciaWkGridColumn.Text = "Transferência";
            // 
            // tipoTransferenciawkGridColumn
            // 
            this.tipoTransferenciawkGridColumn.DefaultWidth = 90;
            this.tipoTransferenciawkGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.tipoTransferenciawkGridColumn.MappingName = null;
            this.tipoTransferenciawkGridColumn.Text = "Tipo";
            // 
            // geracaoGridColumn
            // 
            this.geracaoGridColumn.DefaultWidth = 90;
            this.geracaoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.geracaoGridColumn.MappingName = null;
            this.geracaoGridColumn.Text = "Geração";
            // 
            // transfExcluidaGridColumn
            // 
            this.transfExcluidaGridColumn.DefaultWidth = 80;
            this.transfExcluidaGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.transfExcluidaGridColumn.MappingName = null;
            this.transfExcluidaGridColumn.Text = "Excluído";
            // 
            // exibirConfigurarListaMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
            this.exibirConfigurarListaMenuItem.Index = 6;
            this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirConfigurarListaPlaceHolderMenuItem});
            this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
            this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
            // 
            // exibirConfigurarListaPlaceHolderMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
            this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
            this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
            // 
            // vertSplitter
            // 
            this.alocacaoDataBinder.SetBindActions(this.vertSplitter, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.vertSplitter, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.vertSplitter, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.vertSplitter, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.vertSplitter, null);
            this.alocacaoDataBinder.SetBindProperty(this.vertSplitter, null);
            this.radarCommandList.SetCommand(this.vertSplitter, null);
            this.vertSplitter.Location = new System.Drawing.Point(121, 27);
            this.vertSplitter.Name = "vertSplitter";
            this.vertSplitter.Size = new System.Drawing.Size(3, 611);
            this.vertSplitter.TabIndex = 3;
            this.vertSplitter.TabStop = false;
            // 
            // radarToolBar
            // 
            this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.alocacaoDataBinder.SetBindActions(this.radarToolBar, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.radarToolBar, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.radarToolBar, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.radarToolBar, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.radarToolBar, null);
            this.alocacaoDataBinder.SetBindProperty(this.radarToolBar, null);
            this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
            this.radarToolBar.DropDownArrows = true;
            this.radarToolBar.Location = new System.Drawing.Point(0, 0);
            this.radarToolBar.Name = "radarToolBar";
            this.radarToolBar.RadarCommandList = this.radarCommandList;
            this.radarToolBar.ShowToolTips = true;
            this.radarToolBar.Size = new System.Drawing.Size(938, 27);
            this.radarToolBar.TabIndex = 0;
            // 
            // radarCommandList
            // 
            this.radarCommandList.Commands.AddRange(new WK.Windows.Forms.Command[] {
            this.importacaoCommand,
            this.exportacaoCommand,
            this.gerarPendenciaeSocialCommand});
            this.radarCommandList.StatusBar = this.radarStatusBar;
            // 
            // importacaoCommand
            // 
            this.importacaoCommand.Description = "Importar Transferências";
            this.importacaoCommand.ToolTipText = "Importar Transferências";
            this.importacaoCommand.UpdateOnly = false;
            this.importacaoCommand.CommandExecute += new System.EventHandler(this.importacaoCommand_CommandExecute);
            // 
            // exportacaoCommand
            // 
            this.exportacaoCommand.Description = "Exportar Tansferencias";
            this.exportacaoCommand.ToolTipText = "Exportar Tansferencias";
            this.exportacaoCommand.UpdateOnly = false;
            this.exportacaoCommand.CommandExecute += new System.EventHandler(this.exportacaoCommand_CommandExecute);
            // 
            // gerarPendenciaeSocialCommand
            // 
            this.gerarPendenciaeSocialCommand.Description = null;
            this.gerarPendenciaeSocialCommand.UpdateOnly = false;
            this.gerarPendenciaeSocialCommand.CommandExecute += new System.EventHandler(this.gerarPendenciaeSocialCommand_CommandExecute);
            this.gerarPendenciaeSocialCommand.CommandUpdate += new WK.Windows.Forms.CommandUpdateEventHandler(this.gerarPendenciaeSocialCommand_CommandUpdate);
            // 
            // radarStatusBar
            // 
            this.transferenciaDataBinder.SetBindActions(this.radarStatusBar, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.radarStatusBar, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.radarStatusBar, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.radarStatusBar, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.alocacaoDataBinder.SetBindProperty(this.radarStatusBar, null);
            this.radarCommandList.SetCommand(this.radarStatusBar, null);
            this.radarStatusBar.ExibirFiltro = false;
            this.radarStatusBar.Location = new System.Drawing.Point(0, 638);
            this.radarStatusBar.Name = "radarStatusBar";
            this.radarStatusBar.ShowPanels = true;
            this.radarStatusBar.Size = new System.Drawing.Size(938, 22);
            this.radarStatusBar.TabIndex = 4;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alocacaoDataBinder.SetBindActions(this.okButton, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.okButton, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.okButton, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.okButton, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.okButton, null);
            this.alocacaoDataBinder.SetBindProperty(this.okButton, null);
            this.radarCommandList.SetCommand(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(652, 496);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.alocacaoDataBinder.SetBindActions(this.cancelarButton, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.cancelarButton, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.cancelarButton, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.cancelarButton, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.cancelarButton, null);
            this.alocacaoDataBinder.SetBindProperty(this.cancelarButton, null);
            this.cancelarButton.CausesValidation = false;
            this.radarCommandList.SetCommand(this.cancelarButton, null);
            this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(732, 496);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 5;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.OnSair);
            // 
            // acaoLabel
            // 
            this.acaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alocacaoDataBinder.SetBindActions(this.acaoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.acaoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.acaoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.acaoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.acaoLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.acaoLabel, null);
            this.radarCommandList.SetCommand(this.acaoLabel, null);
            this.acaoLabel.Location = new System.Drawing.Point(5, 8);
            this.acaoLabel.Name = "acaoLabel";
            this.acaoLabel.Size = new System.Drawing.Size(229, 16);
            this.acaoLabel.TabIndex = 0;
            this.acaoLabel.Text = "Inclusão";
            // 
            // arquivoMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
            this.arquivoMenuItem.Index = 0;
            this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoAbrirEmpresaMenuItem,
            this.arquivoFecharEmpresaMenuItem,
            this.separator3MenuItem,
            this.importacaoMenuItem,
            this.exportacaoMenuItem,
            this.separator1MenuItem,
            this.arquivoImprimirMenuItem,
            this.separator2MenuItem,
            this.arquivoSairMenuItem});
            this.arquivoMenuItem.Text = "&Arquivo";
            // 
            // arquivoAbrirEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
            this.arquivoAbrirEmpresaMenuItem.Index = 0;
            this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
            // 
            // arquivoFecharEmpresaMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
            this.arquivoFecharEmpresaMenuItem.Index = 1;
            this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
            // 
            // separator3MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator3MenuItem, null);
            this.separator3MenuItem.Index = 2;
            this.separator3MenuItem.Text = "-";
            // 
            // importacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.importacaoMenuItem, this.importacaoCommand);
            this.importacaoMenuItem.Index = 3;
            this.importacaoMenuItem.Text = "Importar...";
            // 
            // exportacaoMenuItem
            // 
            this.radarCommandList.SetCommand(this.exportacaoMenuItem, this.exportacaoCommand);
            this.exportacaoMenuItem.Index = 4;
            this.exportacaoMenuItem.Text = "Exportar...";
            // 
            // separator1MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator1MenuItem, null);
            this.separator1MenuItem.Index = 5;
            this.separator1MenuItem.Text = "-";
            // 
            // arquivoImprimirMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
            this.arquivoImprimirMenuItem.Index = 6;
            this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.arquivoImprimirMenuItem.Text = "&Imprimir...";
            // 
            // separator2MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator2MenuItem, null);
            this.separator2MenuItem.Index = 7;
            this.separator2MenuItem.Text = "-";
            // 
            // arquivoSairMenuItem
            // 
            this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
            this.arquivoSairMenuItem.Index = 8;
            this.arquivoSairMenuItem.Text = "Sai&r";
            this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
            // 
            // editarMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarMenuItem, null);
            this.editarMenuItem.Index = 1;
            this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editarIncluirMenuItem,
            this.editarExcluirMenuItem,
            this.editarLimparMenuItem});
            this.editarMenuItem.Text = "&Editar";
            // 
            // editarIncluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
            this.editarIncluirMenuItem.Index = 0;
            this.editarIncluirMenuItem.Text = "&Incluir";
            // 
            // editarExcluirMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
            this.editarExcluirMenuItem.Index = 1;
            this.editarExcluirMenuItem.Text = "&Excluir";
            // 
            // editarLimparMenuItem
            // 
            this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
            this.editarLimparMenuItem.Index = 2;
            this.editarLimparMenuItem.Text = "&Limpar";
            // 
            // exibirMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirMenuItem, null);
            this.exibirMenuItem.Index = 2;
            this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.exibirBarraStatusMenuItem,
            this.separadorMenuItem4,
            this.exibirLocalizarMenuItem,
            this.exibirAtualizarMenuItem,
            this.separator6MenuItem,
            this.exibirFiltroMenuItem,
            this.exibirConfigurarListaMenuItem});
            this.exibirMenuItem.Text = "E&xibir";
            // 
            // exibirBarraStatusMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
            this.exibirBarraStatusMenuItem.Index = 0;
            this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
            // 
            // separadorMenuItem4
            // 
            this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
            this.separadorMenuItem4.Index = 1;
            this.separadorMenuItem4.Text = "-";
            // 
            // exibirLocalizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirLocalizarMenuItem, null);
            this.exibirLocalizarMenuItem.Index = 2;
            this.exibirLocalizarMenuItem.Text = "&Localizar...";
            // 
            // exibirAtualizarMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
            this.exibirAtualizarMenuItem.Index = 3;
            this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.exibirAtualizarMenuItem.Text = "&Atualizar";
            // 
            // separator6MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator6MenuItem, null);
            this.separator6MenuItem.Index = 4;
            this.separator6MenuItem.Text = "-";
            // 
            // exibirFiltroMenuItem
            // 
            this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
            this.exibirFiltroMenuItem.Index = 5;
            this.exibirFiltroMenuItem.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.exibirFiltroMenuItem.Text = "&Filtro...";
            // 
            // ajudaMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
            this.ajudaMenuItem.Index = 3;
            this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ajudaAjudaRadarMenuItem,
            this.ajudaConteudoIndiceMenuItem,
            this.separator5MenuItem,
            this.ajudaSobreMenuItem});
            this.ajudaMenuItem.Text = "Aj&uda";
            // 
            // ajudaAjudaRadarMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
            this.ajudaAjudaRadarMenuItem.Index = 0;
            this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
            // 
            // ajudaConteudoIndiceMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
            this.ajudaConteudoIndiceMenuItem.Index = 1;
            this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
            // 
            // separator5MenuItem
            // 
            this.radarCommandList.SetCommand(this.separator5MenuItem, null);
            this.separator5MenuItem.Index = 2;
            this.separator5MenuItem.Text = "-";
            // 
            // ajudaSobreMenuItem
            // 
            this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
            this.ajudaSobreMenuItem.Index = 3;
            this.ajudaSobreMenuItem.Text = "&Sobre";
            // 
            // codigoLabel
            // 
            this.codigoLabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.codigoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.codigoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.codigoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.codigoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.codigoLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.codigoLabel, null);
            this.radarCommandList.SetCommand(this.codigoLabel, null);
            this.codigoLabel.Location = new System.Drawing.Point(5, 35);
            this.codigoLabel.Name = "codigoLabel";
            this.codigoLabel.Size = new System.Drawing.Size(43, 13);
            this.codigoLabel.TabIndex = 1;
            this.codigoLabel.Text = "Código:";
            // 
            // codigoTextBox
            // 
            this.transferenciaDataBinder.SetBindActions(this.codigoTextBox, DataBindActions.Clear | DataBindActions.ReadOnly);
            this.alocacaoDataBinder.SetBindActions(this.codigoTextBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.codigoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.codigoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
            this.alocacaoDataBinder.SetBindProperty(this.codigoTextBox, null);
            this.radarCommandList.SetCommand(this.codigoTextBox, null);
            this.codigoTextBox.Location = new System.Drawing.Point(100, 28);
            this.codigoTextBox.Mascara = "####-######";
            this.codigoTextBox.MensagemErro = null;
            this.codigoTextBox.MostrarMascaraSempre = false;
            this.codigoTextBox.Name = "codigoTextBox";
            this.codigoTextBox.ReadOnly = true;
            this.codigoTextBox.Size = new System.Drawing.Size(83, 20);
            this.codigoTextBox.TabIndex = 2;
            this.codigoTextBox.TabStop = false;
            this.codigoTextBox.Text = "0000-000000";
            this.codigoTextBox.TextoNaoFormatado = "0000000000";
            this.codigoTextBox.ValidaZero = true;
            // 
            // treeView
            // 
            this.alocacaoDataBinder.SetBindActions(this.treeView, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.treeView, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.treeView, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.treeView, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.treeView, null);
            this.transferenciaDataBinder.SetBindProperty(this.treeView, null);
            this.radarCommandList.SetCommand(this.treeView, null);
            this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(0, 27);
            this.treeView.Name = "treeView";
            this.treeView.RootName = "Datas";
            this.treeView.Size = new System.Drawing.Size(121, 611);
            this.treeView.TabIndex = 1;
            this.treeView.SelecionouAno += new WK.Windows.Forms.DataTreeViewAnoEventHandler(this.dataTreeView_SelecionouAno);
            this.treeView.SelecionouMesAno += new WK.Windows.Forms.DataTreeViewMesAnoEventHandler(this.dataTreeView_SelecionouMesAno);
            this.treeView.SelecionouData += new WK.Windows.Forms.DataTreeViewDataEventHandler(this.dataTreeView_SelecionouData);
            this.treeView.SelecionouElementoRaiz += new System.Windows.Forms.TreeViewEventHandler(this.dataTreeView_SelecionouElementoRaiz);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.tabControl, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.tabControl, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.tabControl, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.tabControl, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.tabControl, null);
            this.transferenciaDataBinder.SetBindProperty(this.tabControl, null);
            this.radarCommandList.SetCommand(this.tabControl, null);
            this.tabControl.Controls.Add(this.principalTabPage);
            this.tabControl.Location = new System.Drawing.Point(4, 54);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(803, 436);
            this.tabControl.TabIndex = 3;
            // 
            // principalTabPage
            // 
            this.principalTabPage.Controls.Add(this.label5);
            this.principalTabPage.Controls.Add(this.tipoTransferenciaeSocialComboBox);
            this.principalTabPage.Controls.Add(this.label4);
            this.principalTabPage.Controls.Add(this.empresasComboBox);
            this.principalTabPage.Controls.Add(this.tipoTransferenciaComboBox);
            this.principalTabPage.Controls.Add(this.tipoTransferencialabel);
            this.principalTabPage.Controls.Add(this.filialDestinoLabel);
            this.principalTabPage.Controls.Add(this.filialOrigemLabel);
            this.principalTabPage.Controls.Add(this.alocacaoGroupBox);
            this.principalTabPage.Controls.Add(this.idFilialOrigemLabel);
            this.principalTabPage.Controls.Add(this.idFilialDestinoLabel);
            this.principalTabPage.Controls.Add(this.dataTransferenciaLabel);
            this.principalTabPage.Controls.Add(this.dataTransferenciaDataTextBox);
            this.principalTabPage.Controls.Add(this.idFilialDestinoTextBox);
            this.principalTabPage.Controls.Add(this.idFilialOrigemTextBox);
            this.principalTabPage.Controls.Add(this.idCentroCustoDestinoTextBox);
            this.principalTabPage.Controls.Add(this.idCentroCustoOrigemTextBox);
            this.principalTabPage.Controls.Add(this.terceiroTextBox);
            this.principalTabPage.Location = new System.Drawing.Point(4, 22);
            this.principalTabPage.Name = "principalTabPage";
            this.principalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.principalTabPage.Size = new System.Drawing.Size(795, 410);
            this.principalTabPage.TabIndex = 0;
            this.principalTabPage.Text = "Principal";
            this.principalTabPage.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.label5, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.label5, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.label5, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.label5, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.label5, null);
            this.alocacaoDataBinder.SetBindProperty(this.label5, null);
            this.radarCommandList.SetCommand(this.label5, null);
            this.label5.Location = new System.Drawing.Point(9, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Tipo Transferência:";
            // 
            // tipoTransferenciaeSocialComboBox
            // 
            this.tipoTransferenciaeSocialComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoTransferenciaeSocialComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.alocacaoDataBinder.SetBindActions(this.tipoTransferenciaeSocialComboBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.tipoTransferenciaeSocialComboBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.tipoTransferenciaeSocialComboBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.tipoTransferenciaeSocialComboBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.tipoTransferenciaeSocialComboBox, null);
            this.transferenciaDataBinder.SetBindProperty(this.tipoTransferenciaeSocialComboBox, "");
            this.radarCommandList.SetCommand(this.tipoTransferenciaeSocialComboBox, null);
            this.tipoTransferenciaeSocialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoTransferenciaeSocialComboBox.Filtro = new string[0];
            this.tipoTransferenciaeSocialComboBox.FormattingEnabled = true;
            this.tipoTransferenciaeSocialComboBox.Location = new System.Drawing.Point(122, 137);
            this.tipoTransferenciaeSocialComboBox.Name = "tipoTransferenciaeSocialComboBox";
            this.tipoTransferenciaeSocialComboBox.Size = new System.Drawing.Size(249, 21);
            this.tipoTransferenciaeSocialComboBox.TabIndex = 13;
            this.tipoTransferenciaeSocialComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoTransferenciaeSocialComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.label4, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.label4, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.label4, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.label4, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.label4, null);
            this.alocacaoDataBinder.SetBindProperty(this.label4, null);
            this.radarCommandList.SetCommand(this.label4, null);
            this.label4.Location = new System.Drawing.Point(9, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Empresa Destino:";
            // 
            // empresasComboBox
            // 
            this.empresasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.empresasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.alocacaoDataBinder.SetBindActions(this.empresasComboBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.empresasComboBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.empresasComboBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.empresasComboBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.empresasComboBox, null);
            this.transferenciaDataBinder.SetBindProperty(this.empresasComboBox, null);
            this.radarCommandList.SetCommand(this.empresasComboBox, null);
            this.empresasComboBox.ConsiderarApenasBiro = false;
            this.empresasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.empresasComboBox.FormattingEnabled = true;
            this.empresasComboBox.Location = new System.Drawing.Point(122, 59);
            this.empresasComboBox.Name = "empresasComboBox";
            this.empresasComboBox.Size = new System.Drawing.Size(195, 21);
            this.empresasComboBox.TabIndex = 6;
            this.empresasComboBox.Leave += new System.EventHandler(this.empresasComboBox_Leave);
            // 
            // tipoTransferenciaComboBox
            // 
            this.tipoTransferenciaComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.tipoTransferenciaComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.alocacaoDataBinder.SetBindActions(this.tipoTransferenciaComboBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.tipoTransferenciaComboBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.tipoTransferenciaComboBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.tipoTransferenciaComboBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.tipoTransferenciaComboBox, null);
            this.transferenciaDataBinder.SetBindProperty(this.tipoTransferenciaComboBox, "TipoTransferencia");
            this.radarCommandList.SetCommand(this.tipoTransferenciaComboBox, null);
            this.tipoTransferenciaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoTransferenciaComboBox.Filtro = new string[] {
            "Escala",
            "Departamento",
            "Cargo"};
            this.tipoTransferenciaComboBox.FormattingEnabled = true;
            this.tipoTransferenciaComboBox.Location = new System.Drawing.Point(122, 6);
            this.tipoTransferenciaComboBox.Name = "tipoTransferenciaComboBox";
            this.tipoTransferenciaComboBox.Size = new System.Drawing.Size(249, 21);
            this.tipoTransferenciaComboBox.TabIndex = 1;
            this.tipoTransferenciaComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoTransferenciaComboBox_SelectedIndexChanged);
            this.tipoTransferenciaComboBox.Leave += new System.EventHandler(this.tipoTransferenciaComboBox_Leave);
            // 
            // tipoTransferencialabel
            // 
            this.tipoTransferencialabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.tipoTransferencialabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.tipoTransferencialabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.tipoTransferencialabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.tipoTransferencialabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.tipoTransferencialabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.tipoTransferencialabel, null);
            this.radarCommandList.SetCommand(this.tipoTransferencialabel, null);
            this.tipoTransferencialabel.Location = new System.Drawing.Point(9, 14);
            this.tipoTransferencialabel.Name = "tipoTransferencialabel";
            this.tipoTransferencialabel.Size = new System.Drawing.Size(31, 13);
            this.tipoTransferencialabel.TabIndex = 0;
            this.tipoTransferencialabel.Text = "Tipo:";
            // 
            // filialDestinoLabel
            // 
            this.filialDestinoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alocacaoDataBinder.SetBindActions(this.filialDestinoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.filialDestinoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.filialDestinoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.filialDestinoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.filialDestinoLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.filialDestinoLabel, null);
            this.radarCommandList.SetCommand(this.filialDestinoLabel, null);
            this.filialDestinoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.filialDestinoLabel.Location = new System.Drawing.Point(217, 90);
            this.filialDestinoLabel.Name = "filialDestinoLabel";
            this.filialDestinoLabel.Size = new System.Drawing.Size(566, 16);
            this.filialDestinoLabel.TabIndex = 9;
            // 
            // filialOrigemLabel
            // 
            this.filialOrigemLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alocacaoDataBinder.SetBindActions(this.filialOrigemLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.filialOrigemLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.filialOrigemLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.filialOrigemLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.filialOrigemLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.filialOrigemLabel, null);
            this.radarCommandList.SetCommand(this.filialOrigemLabel, null);
            this.filialOrigemLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.filialOrigemLabel.Location = new System.Drawing.Point(217, 37);
            this.filialOrigemLabel.Name = "filialOrigemLabel";
            this.filialOrigemLabel.Size = new System.Drawing.Size(566, 16);
            this.filialOrigemLabel.TabIndex = 4;
            // 
            // alocacaoGroupBox
            // 
            this.alocacaoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.alocacaoGroupBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.alocacaoGroupBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.alocacaoGroupBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.alocacaoGroupBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.alocacaoGroupBox, null);
            this.transferenciaDataBinder.SetBindProperty(this.alocacaoGroupBox, null);
            this.radarCommandList.SetCommand(this.alocacaoGroupBox, null);
            this.alocacaoGroupBox.Controls.Add(this.mudancaCPFPanel);
            this.alocacaoGroupBox.Controls.Add(this.funcionarioTextBox);
            this.alocacaoGroupBox.Controls.Add(this.alteracoesGroupBox);
            this.alocacaoGroupBox.Controls.Add(this.alocacaoGrid);
            this.alocacaoGroupBox.Controls.Add(this.adicionarButton);
            this.alocacaoGroupBox.Controls.Add(this.alterarButton);
            this.alocacaoGroupBox.Controls.Add(this.removerButton);
            this.alocacaoGroupBox.Controls.Add(this.label1);
            this.alocacaoGroupBox.Controls.Add(this.empregadoLabel);
            this.alocacaoGroupBox.Location = new System.Drawing.Point(9, 168);
            this.alocacaoGroupBox.Name = "alocacaoGroupBox";
            this.alocacaoGroupBox.Size = new System.Drawing.Size(780, 236);
            this.alocacaoGroupBox.TabIndex = 14;
            this.alocacaoGroupBox.TabStop = false;
            this.alocacaoGroupBox.Text = "Alocação";
            // 
            // mudancaCPFPanel
            // 
            this.mudancaCPFPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mudancaCPFPanel.Controls.Add(this.empregadoDescricaoLabel);
            this.mudancaCPFPanel.Controls.Add(this.novoCPFTextBox);
            this.mudancaCPFPanel.Controls.Add(this.novoCPFLabel);
            this.mudancaCPFPanel.Controls.Add(this.label6);
            this.mudancaCPFPanel.Controls.Add(this.funcionarioCPFTextBox);
            this.mudancaCPFPanel.Location = new System.Drawing.Point(6, 70);
            this.mudancaCPFPanel.Name = "mudancaCPFPanel";
            this.mudancaCPFPanel.Size = new System.Drawing.Size(638, 33);
            this.mudancaCPFPanel.TabIndex = 1;
            this.mudancaCPFPanel.Visible = false;
            // 
            // empregadoDescricaoLabel
            // 
            this.empregadoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.empregadoDescricaoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.empregadoDescricaoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.empregadoDescricaoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.empregadoDescricaoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.empregadoDescricaoLabel, null);
            this.transferenciaDataBinder.SetBindProperty(this.empregadoDescricaoLabel, null);
            this.radarCommandList.SetCommand(this.empregadoDescricaoLabel, null);
            this.empregadoDescricaoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.empregadoDescricaoLabel.Location = new System.Drawing.Point(179, 13);
            this.empregadoDescricaoLabel.Name = "empregadoDescricaoLabel";
            this.empregadoDescricaoLabel.Size = new System.Drawing.Size(93, 16);
            this.empregadoDescricaoLabel.TabIndex = 6;
            // 
            // novoCPFTextBox
            // 
            this.transferenciaDataBinder.SetBindActions(this.novoCPFTextBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.novoCPFTextBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.novoCPFTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.novoCPFTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.novoCPFTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.novoCPFTextBox, "");
            this.radarCommandList.SetCommand(this.novoCPFTextBox, null);
            this.novoCPFTextBox.Location = new System.Drawing.Point(533, 6);
            this.novoCPFTextBox.Mascara = "###.###.###/##";
            this.novoCPFTextBox.MascaraPadrao = WK.Radar.Windows.TipoMascaraPadrao.CPF;
            this.novoCPFTextBox.MensagemErro = "CPF inválido";
            this.novoCPFTextBox.MostrarMascaraSempre = false;
            this.novoCPFTextBox.Name = "novoCPFTextBox";
            this.novoCPFTextBox.Size = new System.Drawing.Size(91, 20);
            this.novoCPFTextBox.TabIndex = 1;
            this.novoCPFTextBox.Text = "000.000.000/00";
            this.novoCPFTextBox.TextoNaoFormatado = "00000000000";
            this.novoCPFTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.CPF;
            this.novoCPFTextBox.ValidaZero = true;
            // 
            // novoCPFLabel
            // 
            this.novoCPFLabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.novoCPFLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.novoCPFLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.novoCPFLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.novoCPFLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.novoCPFLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.novoCPFLabel, null);
            this.radarCommandList.SetCommand(this.novoCPFLabel, null);
            this.novoCPFLabel.Location = new System.Drawing.Point(391, 13);
            this.novoCPFLabel.Name = "novoCPFLabel";
            this.novoCPFLabel.Size = new System.Drawing.Size(59, 13);
            this.novoCPFLabel.TabIndex = 4;
            this.novoCPFLabel.Text = "Novo CPF:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.label6, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.label6, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.label6, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.label6, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.label6, null);
            this.alocacaoDataBinder.SetBindProperty(this.label6, null);
            this.radarCommandList.SetCommand(this.label6, null);
            this.label6.Location = new System.Drawing.Point(15, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Empregado:";
            // 
            // funcionarioCPFTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.funcionarioCPFTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.funcionarioCPFTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.funcionarioCPFTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.funcionarioCPFTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.funcionarioCPFTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.funcionarioCPFTextBox, null);
            this.radarCommandList.SetCommand(this.funcionarioCPFTextBox, null);
            this.funcionarioCPFTextBox.DescricaoLabel = this.empregadoDescricaoLabel;
            this.funcionarioCPFTextBox.FilialTextBox = this.idFilialOrigemTextBox;
            this.funcionarioCPFTextBox.GeneroMasculino = true;
            this.funcionarioCPFTextBox.Location = new System.Drawing.Point(90, 6);
            this.funcionarioCPFTextBox.Name = "funcionarioCPFTextBox";
            this.funcionarioCPFTextBox.Size = new System.Drawing.Size(80, 20);
            this.funcionarioCPFTextBox.TabIndex = 0;
            this.funcionarioCPFTextBox.RegistroChanged += new System.EventHandler(this.funcionarioCPFTextBox_RegistroChanged);
            // 
            // idFilialOrigemTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.idFilialOrigemTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.idFilialOrigemTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.idFilialOrigemTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.idFilialOrigemTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.idFilialOrigemTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.idFilialOrigemTextBox, null);
            this.radarCommandList.SetCommand(this.idFilialOrigemTextBox, null);
            this.idFilialOrigemTextBox.DescricaoLabel = this.filialOrigemLabel;
            this.idFilialOrigemTextBox.GeneroMasculino = true;
            this.idFilialOrigemTextBox.Location = new System.Drawing.Point(122, 33);
            this.idFilialOrigemTextBox.Name = "idFilialOrigemTextBox";
            this.idFilialOrigemTextBox.Size = new System.Drawing.Size(88, 20);
            this.idFilialOrigemTextBox.SomenteMatriz = false;
            this.idFilialOrigemTextBox.TabIndex = 2;
            this.idFilialOrigemTextBox.RegistroChanged += new System.EventHandler(this.idFilialOrigemTextBox_RegistroChanged);
            // 
            // funcionarioTextBox
            // 
            this.funcionarioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.alocacaoDataBinder.SetBindActions(this.funcionarioTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.funcionarioTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.funcionarioTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.funcionarioTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.funcionarioTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.funcionarioTextBox, "");
            this.radarCommandList.SetCommand(this.funcionarioTextBox, null);
            this.funcionarioTextBox.DescricaoLabel = this.empregadoLabel;
            this.funcionarioTextBox.ExibirDemitidos = false;
            this.funcionarioTextBox.FilialTextBox = this.idFilialOrigemTextBox;
            this.funcionarioTextBox.Filtro = null;
            this.funcionarioTextBox.GeneroMasculino = true;
            this.funcionarioTextBox.Location = new System.Drawing.Point(96, 76);
            this.funcionarioTextBox.Name = "funcionarioTextBox";
            this.funcionarioTextBox.Size = new System.Drawing.Size(80, 20);
            this.funcionarioTextBox.TabIndex = 2;
            this.funcionarioTextBox.TemBotaoF4 = true;
            this.funcionarioTextBox.ZeroComoTodos = false;
            this.funcionarioTextBox.RegistroChanged += new System.EventHandler(this.funcionarioTextBox_RegistroChanged);
            // 
            // empregadoLabel
            // 
            this.empregadoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.empregadoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.empregadoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.empregadoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.empregadoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.empregadoLabel, null);
            this.transferenciaDataBinder.SetBindProperty(this.empregadoLabel, null);
            this.radarCommandList.SetCommand(this.empregadoLabel, null);
            this.empregadoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.empregadoLabel.Location = new System.Drawing.Point(185, 83);
            this.empregadoLabel.Name = "empregadoLabel";
            this.empregadoLabel.Size = new System.Drawing.Size(154, 16);
            this.empregadoLabel.TabIndex = 3;
            // 
            // alteracoesGroupBox
            // 
            this.alteracoesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.alteracoesGroupBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.alteracoesGroupBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.alteracoesGroupBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.alteracoesGroupBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.alteracoesGroupBox, null);
            this.transferenciaDataBinder.SetBindProperty(this.alteracoesGroupBox, null);
            this.radarCommandList.SetCommand(this.alteracoesGroupBox, null);
            this.alteracoesGroupBox.Controls.Add(this.novaFichawkTextBox);
            this.alteracoesGroupBox.Controls.Add(this.departamentoTextBox);
            this.alteracoesGroupBox.Controls.Add(this.cargoTextBox);
            this.alteracoesGroupBox.Controls.Add(this.label3);
            this.alteracoesGroupBox.Controls.Add(this.departamentoLabel);
            this.alteracoesGroupBox.Controls.Add(this.label2);
            this.alteracoesGroupBox.Controls.Add(this.cargoLabel);
            this.alteracoesGroupBox.Controls.Add(this.novaFichaLabel);
            this.alteracoesGroupBox.Controls.Add(this.CCLabel);
            this.alteracoesGroupBox.Controls.Add(this.escalaLabel);
            this.alteracoesGroupBox.Controls.Add(this.labelEscala);
            this.alteracoesGroupBox.Controls.Add(this.CCDescLabelResult);
            this.alteracoesGroupBox.Controls.Add(this.escalaTextBox);
            this.alteracoesGroupBox.Controls.Add(this.centroCustoTextBox);
            this.alteracoesGroupBox.Controls.Add(this.sindicatoLabel);
            this.alteracoesGroupBox.Controls.Add(this.sindicatoDescricaoLabel);
            this.alteracoesGroupBox.Controls.Add(this.sindicatoTextBox);
            this.alteracoesGroupBox.Location = new System.Drawing.Point(11, 105);
            this.alteracoesGroupBox.Name = "alteracoesGroupBox";
            this.alteracoesGroupBox.Size = new System.Drawing.Size(760, 96);
            this.alteracoesGroupBox.TabIndex = 6;
            this.alteracoesGroupBox.TabStop = false;
            this.alteracoesGroupBox.Text = "Alterações";
            // 
            // novaFichawkTextBox
            // 
            this.transferenciaDataBinder.SetBindActions(this.novaFichawkTextBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.novaFichawkTextBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.novaFichawkTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.novaFichawkTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.novaFichawkTextBox, "NovaFicha");
            this.transferenciaDataBinder.SetBindProperty(this.novaFichawkTextBox, null);
            this.radarCommandList.SetCommand(this.novaFichawkTextBox, null);
            this.novaFichawkTextBox.Enabled = false;
            this.novaFichawkTextBox.Location = new System.Drawing.Point(137, 15);
            this.novaFichawkTextBox.MaxLength = 12;
            this.novaFichawkTextBox.Name = "novaFichawkTextBox";
            this.novaFichawkTextBox.Size = new System.Drawing.Size(80, 20);
            this.novaFichawkTextBox.TabIndex = 1;
            // 
            // departamentoTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.departamentoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.departamentoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.departamentoTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.departamentoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.departamentoTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.departamentoTextBox, "IdDeptoDestino");
            this.radarCommandList.SetCommand(this.departamentoTextBox, null);
            this.departamentoTextBox.DescricaoLabel = this.departamentoLabel;
            this.departamentoTextBox.GeneroMasculino = true;
            this.departamentoTextBox.Location = new System.Drawing.Point(137, 41);
            this.departamentoTextBox.Name = "departamentoTextBox";
            this.departamentoTextBox.Size = new System.Drawing.Size(80, 20);
            this.departamentoTextBox.TabIndex = 6;
            // 
            // departamentoLabel
            // 
            this.transferenciaDataBinder.SetBindActions(this.departamentoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.departamentoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.departamentoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.departamentoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.departamentoLabel, null);
            this.transferenciaDataBinder.SetBindProperty(this.departamentoLabel, null);
            this.radarCommandList.SetCommand(this.departamentoLabel, null);
            this.departamentoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.departamentoLabel.Location = new System.Drawing.Point(223, 48);
            this.departamentoLabel.Name = "departamentoLabel";
            this.departamentoLabel.Size = new System.Drawing.Size(157, 16);
            this.departamentoLabel.TabIndex = 7;
            // 
            // cargoTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.cargoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.cargoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.cargoTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.cargoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.cargoTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.cargoTextBox, "IdCargoDestino");
            this.radarCommandList.SetCommand(this.cargoTextBox, null);
            this.cargoTextBox.DescricaoLabel = this.cargoLabel;
            this.cargoTextBox.GeneroMasculino = true;
            this.cargoTextBox.Location = new System.Drawing.Point(529, 15);
            this.cargoTextBox.Name = "cargoTextBox";
            this.cargoTextBox.Size = new System.Drawing.Size(80, 20);
            this.cargoTextBox.TabIndex = 3;
            // 
            // cargoLabel
            // 
            this.cargoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.cargoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.cargoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.cargoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.cargoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.cargoLabel, null);
            this.transferenciaDataBinder.SetBindProperty(this.cargoLabel, null);
            this.radarCommandList.SetCommand(this.cargoLabel, null);
            this.cargoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cargoLabel.Location = new System.Drawing.Point(615, 22);
            this.cargoLabel.Name = "cargoLabel";
            this.cargoLabel.Size = new System.Drawing.Size(139, 16);
            this.cargoLabel.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.label3, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.label3, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.label3, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.label3, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.label3, null);
            this.alocacaoDataBinder.SetBindProperty(this.label3, null);
            this.radarCommandList.SetCommand(this.label3, null);
            this.label3.Location = new System.Drawing.Point(386, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Novo Cargo:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.label2, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.label2, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.label2, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.label2, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.label2, null);
            this.alocacaoDataBinder.SetBindProperty(this.label2, null);
            this.radarCommandList.SetCommand(this.label2, null);
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Novo Departamento:";
            // 
            // novaFichaLabel
            // 
            this.novaFichaLabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.novaFichaLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.novaFichaLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.novaFichaLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.novaFichaLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.novaFichaLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.novaFichaLabel, null);
            this.radarCommandList.SetCommand(this.novaFichaLabel, null);
            this.novaFichaLabel.Location = new System.Drawing.Point(10, 22);
            this.novaFichaLabel.Name = "novaFichaLabel";
            this.novaFichaLabel.Size = new System.Drawing.Size(93, 13);
            this.novaFichaLabel.TabIndex = 0;
            this.novaFichaLabel.Text = "Novo Núm. Ficha:";
            // 
            // CCLabel
            // 
            this.CCLabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.CCLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.CCLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.CCLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.CCLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.CCLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.CCLabel, null);
            this.radarCommandList.SetCommand(this.CCLabel, null);
            this.CCLabel.Location = new System.Drawing.Point(386, 48);
            this.CCLabel.Name = "CCLabel";
            this.CCLabel.Size = new System.Drawing.Size(115, 13);
            this.CCLabel.TabIndex = 8;
            this.CCLabel.Text = "Novo Centro de Custo:";
            // 
            // escalaLabel
            // 
            this.escalaLabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.escalaLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.escalaLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.escalaLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.escalaLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.escalaLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.escalaLabel, null);
            this.radarCommandList.SetCommand(this.escalaLabel, null);
            this.escalaLabel.Location = new System.Drawing.Point(10, 74);
            this.escalaLabel.Name = "escalaLabel";
            this.escalaLabel.Size = new System.Drawing.Size(71, 13);
            this.escalaLabel.TabIndex = 11;
            this.escalaLabel.Text = "Nova Escala:";
            // 
            // labelEscala
            // 
            this.transferenciaDataBinder.SetBindActions(this.labelEscala, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.labelEscala, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.labelEscala, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.labelEscala, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.labelEscala, null);
            this.transferenciaDataBinder.SetBindProperty(this.labelEscala, null);
            this.radarCommandList.SetCommand(this.labelEscala, null);
            this.labelEscala.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEscala.Location = new System.Drawing.Point(223, 74);
            this.labelEscala.Name = "labelEscala";
            this.labelEscala.Size = new System.Drawing.Size(157, 16);
            this.labelEscala.TabIndex = 13;
            // 
            // CCDescLabelResult
            // 
            this.CCDescLabelResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.CCDescLabelResult, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.CCDescLabelResult, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.CCDescLabelResult, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.CCDescLabelResult, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.CCDescLabelResult, null);
            this.transferenciaDataBinder.SetBindProperty(this.CCDescLabelResult, null);
            this.radarCommandList.SetCommand(this.CCDescLabelResult, null);
            this.CCDescLabelResult.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CCDescLabelResult.Location = new System.Drawing.Point(615, 48);
            this.CCDescLabelResult.Name = "CCDescLabelResult";
            this.CCDescLabelResult.Size = new System.Drawing.Size(139, 16);
            this.CCDescLabelResult.TabIndex = 10;
            // 
            // escalaTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.escalaTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.escalaTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.escalaTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.escalaTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.escalaTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.escalaTextBox, "IdEscala");
            this.radarCommandList.SetCommand(this.escalaTextBox, null);
            this.escalaTextBox.DescricaoLabel = this.labelEscala;
            this.escalaTextBox.GeneroMasculino = true;
            this.escalaTextBox.Location = new System.Drawing.Point(137, 67);
            this.escalaTextBox.Name = "escalaTextBox";
            this.escalaTextBox.Numerico = true;
            this.escalaTextBox.Size = new System.Drawing.Size(80, 20);
            this.escalaTextBox.TabIndex = 12;
            // 
            // centroCustoTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.centroCustoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.centroCustoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.centroCustoTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.centroCustoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.centroCustoTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.centroCustoTextBox, "IdCentroCusto");
            this.radarCommandList.SetCommand(this.centroCustoTextBox, null);
            this.centroCustoTextBox.DescricaoLabel = this.CCDescLabelResult;
            this.centroCustoTextBox.GeneroMasculino = true;
            this.centroCustoTextBox.Location = new System.Drawing.Point(529, 41);
            this.centroCustoTextBox.Name = "centroCustoTextBox";
            this.centroCustoTextBox.Size = new System.Drawing.Size(80, 20);
            this.centroCustoTextBox.TabIndex = 9;
            // 
            // sindicatoLabel
            // 
            this.sindicatoLabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.sindicatoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.sindicatoLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.sindicatoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.sindicatoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.sindicatoLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.sindicatoLabel, null);
            this.radarCommandList.SetCommand(this.sindicatoLabel, null);
            this.sindicatoLabel.Location = new System.Drawing.Point(386, 74);
            this.sindicatoLabel.Name = "sindicatoLabel";
            this.sindicatoLabel.Size = new System.Drawing.Size(83, 13);
            this.sindicatoLabel.TabIndex = 14;
            this.sindicatoLabel.Text = "Novo Sindicato:";
            // 
            // sindicatoDescricaoLabel
            // 
            this.sindicatoDescricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.sindicatoDescricaoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.sindicatoDescricaoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.sindicatoDescricaoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.sindicatoDescricaoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.sindicatoDescricaoLabel, null);
            this.transferenciaDataBinder.SetBindProperty(this.sindicatoDescricaoLabel, null);
            this.radarCommandList.SetCommand(this.sindicatoDescricaoLabel, null);
            this.sindicatoDescricaoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sindicatoDescricaoLabel.Location = new System.Drawing.Point(615, 74);
            this.sindicatoDescricaoLabel.Name = "sindicatoDescricaoLabel";
            this.sindicatoDescricaoLabel.Size = new System.Drawing.Size(139, 16);
            this.sindicatoDescricaoLabel.TabIndex = 16;
            // 
            // sindicatoTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.sindicatoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.sindicatoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.sindicatoTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.sindicatoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.sindicatoTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.sindicatoTextBox, "IdSindicato");
            this.radarCommandList.SetCommand(this.sindicatoTextBox, null);
            this.sindicatoTextBox.DescricaoLabel = this.sindicatoDescricaoLabel;
            this.sindicatoTextBox.GeneroMasculino = true;
            this.sindicatoTextBox.Location = new System.Drawing.Point(529, 67);
            this.sindicatoTextBox.Name = "sindicatoTextBox";
            this.sindicatoTextBox.Numerico = true;
            this.sindicatoTextBox.Size = new System.Drawing.Size(80, 20);
            this.sindicatoTextBox.TabIndex = 15;
            // 
            // alocacaoGrid
            // 
            this.alocacaoGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alocacaoGrid.AutoScroll = true;
            this.transferenciaDataBinder.SetBindActions(this.alocacaoGrid, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.alocacaoGrid, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.alocacaoGrid, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.alocacaoGrid, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.alocacaoGrid, null);
            this.transferenciaDataBinder.SetBindProperty(this.alocacaoGrid, null);
            this.alocacaoGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
            this.codigoGridColumn,
            this.empregadoGridColumn,
            this.nroFichaGridColumn,
            this.cargoGridColumn,
            this.departamentoGridColumn,
            this.CCGridColumn,
            this.escalaGridColumn,
            this.sindicatoGridColumn,
            this.novoCPFGridColumn,
            this.excluidoGridColumn});
            this.radarCommandList.SetCommand(this.alocacaoGrid, null);
            this.alocacaoGrid.Location = new System.Drawing.Point(11, 19);
            this.alocacaoGrid.Name = "alocacaoGrid";
            this.alocacaoGrid.Size = new System.Drawing.Size(759, 51);
            this.alocacaoGrid.TabIndex = 0;
            this.alocacaoGrid.TabStop = false;
            this.alocacaoGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.alocacaoGrid_LoadCellStyle);
            // 
            // codigoGridColumn
            // 
            this.codigoGridColumn.DefaultWidth = 65;
            this.codigoGridColumn.MappingName = null;
            this.codigoGridColumn.Text = "Código";
            // 
            // empregadoGridColumn
            // 
            this.empregadoGridColumn.DefaultWidth = 165;
            this.empregadoGridColumn.MappingName = null;
            this.empregadoGridColumn.Text = "Empregado";
            // 
            // nroFichaGridColumn
            // 
            this.nroFichaGridColumn.DefaultWidth = 105;
            this.nroFichaGridColumn.MappingName = "NovaFicha";
            this.nroFichaGridColumn.Text = "Novo Núm. Ficha";
            // 
            // cargoGridColumn
            // 
            this.cargoGridColumn.DefaultWidth = 140;
            this.cargoGridColumn.MappingName = null;
            this.cargoGridColumn.Text = "Novo Cargo";
            // 
            // departamentoGridColumn
            // 
            this.departamentoGridColumn.DefaultWidth = 140;
            this.departamentoGridColumn.MappingName = null;
            this.departamentoGridColumn.Text = "Novo Departamento";
            // 
            // CCGridColumn
            // 
            this.CCGridColumn.DefaultWidth = 140;
            this.CCGridColumn.MappingName = null;
            this.CCGridColumn.Text = "Novo Centro de Custo";
            // 
            // escalaGridColumn
            // 
            this.escalaGridColumn.DefaultWidth = 140;
            this.escalaGridColumn.MappingName = null;
            this.escalaGridColumn.Text = "Nova Escala";
            // 
            // sindicatoGridColumn
            // 
            this.sindicatoGridColumn.DefaultWidth = 140;
            this.sindicatoGridColumn.MappingName = null;
            this.sindicatoGridColumn.Text = "Novo Sindicato";
            // 
            // novoCPFGridColumn
            // 
            this.novoCPFGridColumn.DefaultWidth = 110;
            this.novoCPFGridColumn.MappingName = null;
            this.novoCPFGridColumn.Text = "Novo CPF";
            // 
            // excluidoGridColumn
            // 
            this.excluidoGridColumn.DefaultWidth = 80;
            this.excluidoGridColumn.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.excluidoGridColumn.MappingName = null;
            this.excluidoGridColumn.Text = "Excluído";
            // 
            // adicionarButton
            // 
            this.adicionarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.adicionarButton, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.adicionarButton, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.adicionarButton, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.adicionarButton, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.adicionarButton, null);
            this.transferenciaDataBinder.SetBindProperty(this.adicionarButton, null);
            this.radarCommandList.SetCommand(this.adicionarButton, null);
            this.adicionarButton.Location = new System.Drawing.Point(539, 207);
            this.adicionarButton.Name = "adicionarButton";
            this.adicionarButton.Size = new System.Drawing.Size(75, 23);
            this.adicionarButton.TabIndex = 7;
            this.adicionarButton.Text = "&Adicionar";
            // 
            // alterarButton
            // 
            this.alterarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.alterarButton, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.alterarButton, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.alterarButton, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.alterarButton, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.alterarButton, null);
            this.transferenciaDataBinder.SetBindProperty(this.alterarButton, null);
            this.radarCommandList.SetCommand(this.alterarButton, null);
            this.alterarButton.Location = new System.Drawing.Point(619, 207);
            this.alterarButton.Name = "alterarButton";
            this.alterarButton.Size = new System.Drawing.Size(75, 23);
            this.alterarButton.TabIndex = 8;
            this.alterarButton.Text = "A&lterar";
            this.alterarButton.EnabledChanged += new System.EventHandler(this.alterarButton_EnabledChanged);
            // 
            // removerButton
            // 
            this.removerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.transferenciaDataBinder.SetBindActions(this.removerButton, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.removerButton, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.removerButton, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.removerButton, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.removerButton, null);
            this.transferenciaDataBinder.SetBindProperty(this.removerButton, null);
            this.radarCommandList.SetCommand(this.removerButton, null);
            this.removerButton.Location = new System.Drawing.Point(699, 207);
            this.removerButton.Name = "removerButton";
            this.removerButton.Size = new System.Drawing.Size(75, 23);
            this.removerButton.TabIndex = 9;
            this.removerButton.Text = "&Remover";
            this.removerButton.Click += new System.EventHandler(this.removerButton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.label1, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.label1, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.label1, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.label1, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.label1, null);
            this.alocacaoDataBinder.SetBindProperty(this.label1, null);
            this.radarCommandList.SetCommand(this.label1, null);
            this.label1.Location = new System.Drawing.Point(21, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Empregados:";
            // 
            // idFilialOrigemLabel
            // 
            this.idFilialOrigemLabel.AutoSize = true;
            this.transferenciaDataBinder.SetBindActions(this.idFilialOrigemLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.idFilialOrigemLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.idFilialOrigemLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.idFilialOrigemLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.idFilialOrigemLabel, null);
            this.transferenciaDataBinder.SetBindProperty(this.idFilialOrigemLabel, null);
            this.radarCommandList.SetCommand(this.idFilialOrigemLabel, null);
            this.idFilialOrigemLabel.Location = new System.Drawing.Point(9, 40);
            this.idFilialOrigemLabel.Name = "idFilialOrigemLabel";
            this.idFilialOrigemLabel.Size = new System.Drawing.Size(66, 13);
            this.idFilialOrigemLabel.TabIndex = 2;
            this.idFilialOrigemLabel.Text = "Filial Origem:";
            // 
            // idFilialDestinoLabel
            // 
            this.idFilialDestinoLabel.AutoSize = true;
            this.transferenciaDataBinder.SetBindActions(this.idFilialDestinoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.idFilialDestinoLabel, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.idFilialDestinoLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.idFilialDestinoLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.idFilialDestinoLabel, null);
            this.transferenciaDataBinder.SetBindProperty(this.idFilialDestinoLabel, null);
            this.radarCommandList.SetCommand(this.idFilialDestinoLabel, null);
            this.idFilialDestinoLabel.Location = new System.Drawing.Point(9, 93);
            this.idFilialDestinoLabel.Name = "idFilialDestinoLabel";
            this.idFilialDestinoLabel.Size = new System.Drawing.Size(69, 13);
            this.idFilialDestinoLabel.TabIndex = 7;
            this.idFilialDestinoLabel.Text = "Filial Destino:";
            // 
            // dataTransferenciaLabel
            // 
            this.dataTransferenciaLabel.AutoSize = true;
            this.alocacaoDataBinder.SetBindActions(this.dataTransferenciaLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.dataTransferenciaLabel, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.dataTransferenciaLabel, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.dataTransferenciaLabel, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.dataTransferenciaLabel, null);
            this.alocacaoDataBinder.SetBindProperty(this.dataTransferenciaLabel, null);
            this.radarCommandList.SetCommand(this.dataTransferenciaLabel, null);
            this.dataTransferenciaLabel.Location = new System.Drawing.Point(9, 118);
            this.dataTransferenciaLabel.Name = "dataTransferenciaLabel";
            this.dataTransferenciaLabel.Size = new System.Drawing.Size(75, 13);
            this.dataTransferenciaLabel.TabIndex = 10;
            this.dataTransferenciaLabel.Text = "Transferência:";
            // 
            // dataTransferenciaDataTextBox
            // 
            this.transferenciaDataBinder.SetBindActions(this.dataTransferenciaDataTextBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindActions(this.dataTransferenciaDataTextBox, DataBindActions.Clear);
            this.alocacaoDataBinder.SetBindFormat(this.dataTransferenciaDataTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindFormat(this.dataTransferenciaDataTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this.dataTransferenciaDataTextBox, null);
            this.transferenciaDataBinder.SetBindProperty(this.dataTransferenciaDataTextBox, "DataTransferencia");
            this.radarCommandList.SetCommand(this.dataTransferenciaDataTextBox, null);
            this.dataTransferenciaDataTextBox.Enabled = false;
            this.dataTransferenciaDataTextBox.Location = new System.Drawing.Point(122, 111);
            this.dataTransferenciaDataTextBox.Name = "dataTransferenciaDataTextBox";
            this.dataTransferenciaDataTextBox.Size = new System.Drawing.Size(88, 20);
            this.dataTransferenciaDataTextBox.TabIndex = 11;
            this.dataTransferenciaDataTextBox.Text = "00/00/0000";
            // 
            // idCentroCustoDestinoTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.idCentroCustoDestinoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.idCentroCustoDestinoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.idCentroCustoDestinoTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.idCentroCustoDestinoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.idCentroCustoDestinoTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.idCentroCustoDestinoTextBox, null);
            this.radarCommandList.SetCommand(this.idCentroCustoDestinoTextBox, null);
            this.idCentroCustoDestinoTextBox.GeneroMasculino = true;
            this.idCentroCustoDestinoTextBox.Location = new System.Drawing.Point(122, 86);
            this.idCentroCustoDestinoTextBox.Name = "idCentroCustoDestinoTextBox";
            this.idCentroCustoDestinoTextBox.Size = new System.Drawing.Size(88, 20);
            this.idCentroCustoDestinoTextBox.TabIndex = 8;
            this.idCentroCustoDestinoTextBox.Visible = false;
            this.idCentroCustoDestinoTextBox.RegistroChanged += new System.EventHandler(this.idCentroCustoDestinoTextBox_RegistroChanged);
            // 
            // idFilialDestinoTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.idFilialDestinoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.idFilialDestinoTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.idFilialDestinoTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.idFilialDestinoTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.idFilialDestinoTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.idFilialDestinoTextBox, null);
            this.radarCommandList.SetCommand(this.idFilialDestinoTextBox, null);
            this.idFilialDestinoTextBox.DescricaoLabel = this.filialDestinoLabel;
            this.idFilialDestinoTextBox.GeneroMasculino = true;
            this.idFilialDestinoTextBox.Location = new System.Drawing.Point(122, 86);
            this.idFilialDestinoTextBox.Name = "idFilialDestinoTextBox";
            this.idFilialDestinoTextBox.Size = new System.Drawing.Size(88, 20);
            this.idFilialDestinoTextBox.SomenteMatriz = false;
            this.idFilialDestinoTextBox.TabIndex = 6;
            // 
            // idCentroCustoOrigemTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.idCentroCustoOrigemTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.idCentroCustoOrigemTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.idCentroCustoOrigemTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.idCentroCustoOrigemTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.idCentroCustoOrigemTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.idCentroCustoOrigemTextBox, null);
            this.radarCommandList.SetCommand(this.idCentroCustoOrigemTextBox, null);
            this.idCentroCustoOrigemTextBox.GeneroMasculino = true;
            this.idCentroCustoOrigemTextBox.Location = new System.Drawing.Point(122, 33);
            this.idCentroCustoOrigemTextBox.Name = "idCentroCustoOrigemTextBox";
            this.idCentroCustoOrigemTextBox.Size = new System.Drawing.Size(88, 20);
            this.idCentroCustoOrigemTextBox.TabIndex = 3;
            this.idCentroCustoOrigemTextBox.RegistroChanged += new System.EventHandler(this.idCentroCustoOrigemTextBox_RegistroChanged);
            // 
            // terceiroTextBox
            // 
            this.alocacaoDataBinder.SetBindActions(this.terceiroTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this.terceiroTextBox, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this.terceiroTextBox, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this.terceiroTextBox, DataBindFormat.None);
            this.transferenciaDataBinder.SetBindProperty(this.terceiroTextBox, null);
            this.alocacaoDataBinder.SetBindProperty(this.terceiroTextBox, null);
            this.radarCommandList.SetCommand(this.terceiroTextBox, null);
            this.terceiroTextBox.DescricaoLabel = this.filialDestinoLabel;
            this.terceiroTextBox.GeneroMasculino = true;
            this.terceiroTextBox.Location = new System.Drawing.Point(122, 86);
            this.terceiroTextBox.Name = "terceiroTextBox";
            this.terceiroTextBox.Numerico = true;
            this.terceiroTextBox.Size = new System.Drawing.Size(88, 20);
            this.terceiroTextBox.TabIndex = 7;
            // 
            // centroCustoDestinoCustomValidator
            // 
            this.centroCustoDestinoCustomValidator.ControlToValidate = this.idCentroCustoDestinoTextBox;
            this.centroCustoDestinoCustomValidator.CustomMessage = false;
            this.centroCustoDestinoCustomValidator.Enabled = true;
            this.centroCustoDestinoCustomValidator.ErrorMessage = "Campo \"C.Custo Destino\" deve ser informado.";
            this.centroCustoDestinoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.centroCustoDestinoCustomValidator_CustomValidation);
            // 
            // filialOrigemCustomValidator
            // 
            this.filialOrigemCustomValidator.ControlToValidate = this.idFilialOrigemTextBox;
            this.filialOrigemCustomValidator.CustomMessage = false;
            this.filialOrigemCustomValidator.Enabled = true;
            this.filialOrigemCustomValidator.ErrorMessage = "Campo \"Filial Origem\" deve ser informado.";
            this.filialOrigemCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.filialOrigemCustomValidator_CustomValidation);
            // 
            // filialDestinoCustomValidator
            // 
            this.filialDestinoCustomValidator.ControlToValidate = this.idFilialDestinoTextBox;
            this.filialDestinoCustomValidator.CustomMessage = false;
            this.filialDestinoCustomValidator.Enabled = true;
            this.filialDestinoCustomValidator.ErrorMessage = "Campo \"Filial Destino\" dever ser informado.";
            this.filialDestinoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.filialDestinoCustomValidator_CustomValidation);
            // 
            // dataTransferenciaRequiredField
            // 
            this.dataTransferenciaRequiredField.ControlToValidate = this.dataTransferenciaDataTextBox;
            this.dataTransferenciaRequiredField.CustomMessage = false;
            this.dataTransferenciaRequiredField.Enabled = true;
            this.dataTransferenciaRequiredField.ErrorMessage = "Campo \"Transferência\" deve ser informado.";
            // 
            // funcionariosSelecionadosCustomValidator
            // 
            this.funcionariosSelecionadosCustomValidator.ControlToValidate = null;
            this.funcionariosSelecionadosCustomValidator.CustomMessage = false;
            this.funcionariosSelecionadosCustomValidator.Enabled = true;
            this.funcionariosSelecionadosCustomValidator.ErrorMessage = "Nenhum empregado foi selecionado.";
            this.funcionariosSelecionadosCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.funcionariosSelecionadosCustomValidator_CustomValidation);
            // 
            // dataPanel
            // 
            this.dataPanel.AutoScroll = true;
            this.dataPanel.AutoScrollMinSize = new System.Drawing.Size(790, 505);
            this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPanel.Controls.Add(this.tabControl);
            this.dataPanel.Controls.Add(this.acaoLabel);
            this.dataPanel.Controls.Add(this.codigoLabel);
            this.dataPanel.Controls.Add(this.codigoTextBox);
            this.dataPanel.Controls.Add(this.cancelarButton);
            this.dataPanel.Controls.Add(this.okButton);
            this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPanel.Location = new System.Drawing.Point(124, 111);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(814, 527);
            this.dataPanel.TabIndex = 3;
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.arquivoMenuItem,
            this.editarMenuItem,
            this.exibirMenuItem,
            this.ajudaMenuItem});
            // 
            // transferenciaFormValidator
            // 
            this.transferenciaFormValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.tipoTransferenciaCompareValidator,
            this.centroCustoDestinoCustomValidator,
            this.filialOrigemCustomValidator,
            this.empresaDestinoCustomValidator,
            this.outraEmpresaCustomValidator,
            this.filialDestinoCustomValidator,
            this.dataTransferenciaRequiredField,
            this.dataTransferenciaCustomValidator,
            this.funcionariosSelecionadosCustomValidator,
            this.situacoesEmpresaDestinoCustomValidator,
            this.tipoTransferenciaeSocialCompareValidator});
            // 
            // tipoTransferenciaCompareValidator
            // 
            this.tipoTransferenciaCompareValidator.ControlToValidate = this.tipoTransferenciaComboBox;
            this.tipoTransferenciaCompareValidator.CustomMessage = false;
            this.tipoTransferenciaCompareValidator.Enabled = true;
            this.tipoTransferenciaCompareValidator.ErrorMessage = "Campo \"Tipo\" deve ser informado.";
            this.tipoTransferenciaCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // empresaDestinoCustomValidator
            // 
            this.empresaDestinoCustomValidator.ControlToValidate = this.empresasComboBox;
            this.empresaDestinoCustomValidator.CustomMessage = false;
            this.empresaDestinoCustomValidator.Enabled = true;
            this.empresaDestinoCustomValidator.ErrorMessage = "Campo \"Empresa Destino\" deve ser informado.";
            this.empresaDestinoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.empresaDestinoCustomValidator_CustomValidation);
            // 
            // outraEmpresaCustomValidator
            // 
            this.outraEmpresaCustomValidator.ControlToValidate = this.terceiroTextBox;
            this.outraEmpresaCustomValidator.CustomMessage = false;
            this.outraEmpresaCustomValidator.Enabled = true;
            this.outraEmpresaCustomValidator.ErrorMessage = "Campo \"Outra Empresa\" deve ser informado.";
            this.outraEmpresaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.outraEmpresaCustomValidator_CustomValidation);
            // 
            // dataTransferenciaCustomValidator
            // 
            this.dataTransferenciaCustomValidator.ControlToValidate = this.dataTransferenciaDataTextBox;
            this.dataTransferenciaCustomValidator.CustomMessage = false;
            this.dataTransferenciaCustomValidator.Enabled = true;
            this.dataTransferenciaCustomValidator.ErrorMessage = null;
            this.dataTransferenciaCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.dataTransferenciaCustomValidator_CustomValidation);
            // 
            // situacoesEmpresaDestinoCustomValidator
            // 
            this.situacoesEmpresaDestinoCustomValidator.ControlToValidate = this.empresasComboBox;
            this.situacoesEmpresaDestinoCustomValidator.CustomMessage = false;
            this.situacoesEmpresaDestinoCustomValidator.Enabled = true;
            this.situacoesEmpresaDestinoCustomValidator.ErrorMessage = null;
            this.situacoesEmpresaDestinoCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.situacoesEmpresaDestinoCustomValidator_CustomValidation);
            // 
            // tipoTransferenciaeSocialCompareValidator
            // 
            this.tipoTransferenciaeSocialCompareValidator.ControlToValidate = this.tipoTransferenciaeSocialComboBox;
            this.tipoTransferenciaeSocialCompareValidator.CustomMessage = false;
            this.tipoTransferenciaeSocialCompareValidator.Enabled = true;
            this.tipoTransferenciaeSocialCompareValidator.ErrorMessage = "Campo \"Tipo Transferência\" deve ser informado.";
            this.tipoTransferenciaeSocialCompareValidator.ValorComparacao = "(Nenhum)";
            // 
            // alocacaoFormValidator
            // 
            this.alocacaoFormValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.funcionarioRequiredFieldValidator});
            // 
            // funcionarioRequiredFieldValidator
            // 
            this.funcionarioRequiredFieldValidator.ControlToValidate = this.funcionarioTextBox;
            this.funcionarioRequiredFieldValidator.CustomMessage = false;
            this.funcionarioRequiredFieldValidator.Enabled = true;
            this.funcionarioRequiredFieldValidator.ErrorMessage = "Nenhum empregado selecionado";
            this.funcionarioRequiredFieldValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.funcionarioRequiredFieldValidator_CustomValidation);
            // 
            // adicionarformValidator
            // 
            this.adicionarformValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.funcionarioCustomValidator,
            this.mudancaCPFCustomValidator});
            // 
            // funcionarioCustomValidator
            // 
            this.funcionarioCustomValidator.ControlToValidate = this.funcionarioTextBox;
            this.funcionarioCustomValidator.CustomMessage = false;
            this.funcionarioCustomValidator.Enabled = true;
            this.funcionarioCustomValidator.ErrorMessage = null;
            this.funcionarioCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.funcionarioCustomValidator_CustomValidation);
            // 
            // mudancaCPFCustomValidator
            // 
            this.mudancaCPFCustomValidator.ControlToValidate = null;
            this.mudancaCPFCustomValidator.CustomMessage = false;
            this.mudancaCPFCustomValidator.Enabled = true;
            this.mudancaCPFCustomValidator.ErrorMessage = null;
            this.mudancaCPFCustomValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.mudancaCPFCustomValidator_CustomValidation);
            // 
            // MainForm
            // 
            this.AcceptButton = this.okButton;
            this.alocacaoDataBinder.SetBindActions(this, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindActions(this, DataBindActions.Clear);
            this.transferenciaDataBinder.SetBindFormat(this, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindFormat(this, DataBindFormat.None);
            this.alocacaoDataBinder.SetBindProperty(this, null);
            this.transferenciaDataBinder.SetBindProperty(this, null);
            this.CancelButton = this.cancelarButton;
            this.ClientSize = new System.Drawing.Size(938, 660);
            this.radarCommandList.SetCommand(this, null);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.horzSplitter);
            this.Controls.Add(this.transferenciasGrid);
            this.Controls.Add(this.vertSplitter);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.radarStatusBar);
            this.Controls.Add(this.radarToolBar);
            this.DataControlsParent = this.dataPanel;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(936, 699);
            this.Name = "MainForm";
            this.Text = "Transferência de Empregado sem Ônus";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.transferenciasGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.principalTabPage.ResumeLayout(false);
            this.principalTabPage.PerformLayout();
            this.alocacaoGroupBox.ResumeLayout(false);
            this.alocacaoGroupBox.PerformLayout();
            this.mudancaCPFPanel.ResumeLayout(false);
            this.mudancaCPFPanel.PerformLayout();
            this.alteracoesGroupBox.ResumeLayout(false);
            this.alteracoesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alocacaoGrid)).EndInit();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
