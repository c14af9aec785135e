/*
 * Builds and wires the main window for registering transfers "sem ônus" (without charge), where
 * employees move between branch, cost centre, department, role, scale or union. The constructor
 * first installs a `TransferenciaSemOnusRegistroEditor` as the form's editor, then lets the
 * designer create the controls, then runs `WKInitializeForm`. `WKInitializeForm` links that editor
 * to the status bar and transfers grid, subscribes to its record events, builds an items editor
 * for the allocation grid, and maps menu items and toolbar buttons to commands. `CamposExtra`
 * creates its manager lazily on the tab control, and `Dispose` releases it only if it was ever
 * created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Radar;
using WK.Radar.Folha;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using PermissaoAcesso = WK.Radar.PermissaoAcesso;

namespace FPTransf {
  /// <summary>
  /// Tela: Cadastro de Mudança de Lotação/Cargo Sem Ônus
  /// </summary>
  internal sealed partial class MainForm : RadarMainForm {
    #region Componentes.
    private RadarStatusBar radarStatusBar;
    private RadarCommandList radarCommandList;
    private RadarToolBar radarToolBar;
    private WKSplitter horzSplitter;
    private MenuItem exibirConfigurarListaPlaceHolderMenuItem;
    private MenuItem exibirConfigurarListaMenuItem;
    private Panel dataPanel;
    private Button okButton;
    private Button cancelarButton;
    private Label acaoLabel;
    private MainMenu mainMenu;
    private MenuItem arquivoMenuItem;
    private MenuItem arquivoAbrirEmpresaMenuItem;
    private MenuItem arquivoFecharEmpresaMenuItem;
    private MenuItem arquivoImprimirMenuItem;
    private MenuItem arquivoSairMenuItem;
    private MenuItem editarMenuItem;
    private MenuItem editarIncluirMenuItem;
    private MenuItem exibirMenuItem;
    private MenuItem exibirBarraStatusMenuItem;
    private MenuItem exibirFiltroMenuItem;
    private MenuItem separator1MenuItem;
    private MenuItem separator2MenuItem;
    private MenuItem separadorMenuItem4;
    private MenuItem ajudaMenuItem;
    private MenuItem ajudaAjudaRadarMenuItem;
    private MenuItem ajudaConteudoIndiceMenuItem;
    private MenuItem separator5MenuItem;
    private MenuItem ajudaSobreMenuItem;
    private MenuItem exibirAtualizarMenuItem;
    private MenuItem separator6MenuItem;
    private MenuItem editarExcluirMenuItem;
    private MenuItem editarLimparMenuItem;
    private MenuItem exibirLocalizarMenuItem;
    private WKSplitter vertSplitter;
    private Label codigoLabel;
    private MascaraTextBox codigoTextBox;
    private WKGridColumn codigoWkGridColumn;
    private WKGridColumn dataTransferenciaWkGridColumn;
    private WKGrid transferenciasGrid;
    private IContainer components;
    private WKGridColumn empregadoGridColumn;
    private WKGridColumn departamentoGridColumn;
    private WKGridColumn cargoGridColumn;
    private WKGridColumn filialOrigemGridColumn;
    private WKGridColumn filialDestinoGridColumn;
    private FormValidator transferenciaFormValidator;
    private FormValidator alocacaoFormValidator;
    private CustomValidator centroCustoDestinoCustomValidator;
    private CustomValidator filialOrigemCustomValidator;
    private CustomValidator filialDestinoCustomValidator;
    private RequiredFieldValidator dataTransferenciaRequiredField;
    private CustomValidator funcionariosSelecionadosCustomValidator;
    private FormDataBinder transferenciaDataBinder;
    private FormDataBinder alocacaoDataBinder;
    private WKGridColumn tipoTransferenciawkGridColumn;
    private WKGridColumn codigoGridColumn;
    private WKGridColumn CCGridColumn;
    private WKGridColumn nroFichaGridColumn;
    private WKGridColumn escalaGridColumn;
    private WKGridColumn sindicatoGridColumn;
    private RadarDataTreeView treeView;
    private CustomValidator dataTransferenciaCustomValidator;
    private CompareValidator tipoTransferenciaCompareValidator;
    private CustomValidator outraEmpresaCustomValidator;
    private CustomValidator empresaDestinoCustomValidator;
    private CustomValidator situacoesEmpresaDestinoCustomValidator;
    private MenuItem separator3MenuItem;
    private MenuItem importacaoMenuItem;
    private Command importacaoCommand;
    private Command exportacaoCommand;
    private WKGridColumn geracaoGridColumn;
    private TabControl tabControl;
    private TabPage principalTabPage;
    private Label label4;
    private EmpresaComboBox empresasComboBox;
    private TipoTransferenciaComboBox tipoTransferenciaComboBox;
    private Label tipoTransferencialabel;
    private Label filialDestinoLabel;
    private Label filialOrigemLabel;
    private GroupBox alocacaoGroupBox;
    private GroupBox alteracoesGroupBox;
    private WKTextBox novaFichawkTextBox;
    private DepartamentoTextBox departamentoTextBox;
    private WKToolTipLabel departamentoLabel;
    private CargoTextBox cargoTextBox;
    private WKToolTipLabel cargoLabel;
    private Label label3;
    private Label label2;
    private Label novaFichaLabel;
    private Label CCLabel;
    private Label escalaLabel;
    private WKToolTipLabel labelEscala;
    private WKToolTipLabel CCDescLabelResult;
    private EscalaTextBox escalaTextBox;
    private CentroCustoTextBox centroCustoTextBox;
    private Label sindicatoLabel;
    private WKToolTipLabel sindicatoDescricaoLabel;
    private SindicatoTextBox sindicatoTextBox;
    private WKGrid alocacaoGrid;
    private WKButton adicionarButton;
    private WKButton alterarButton;
    private WKButton removerButton;
    private Label label1;
    private WKToolTipLabel empregadoLabel;
    private FilialTextBox idFilialOrigemTextBox;
    private WKToolTipLabel idFilialOrigemLabel;
    private WKToolTipLabel idFilialDestinoLabel;
    private Label dataTransferenciaLabel;
    private DataTextBox dataTransferenciaDataTextBox;
    private CentroCustoTextBox idCentroCustoDestinoTextBox;
    private FilialTextBox idFilialDestinoTextBox;
    private CentroCustoTextBox idCentroCustoOrigemTextBox;
    private TerceiroTextBox terceiroTextBox;
    private FuncionarioTextBoxSelecaoMultipla funcionarioTextBox;
    private CustomValidator funcionarioRequiredFieldValidator;
    private FormValidator adicionarformValidator;
    private CustomValidator funcionarioCustomValidator;
    private TipoTransferenciaeSocialComboBox tipoTransferenciaeSocialComboBox;
    private Label label5;
    private CompareValidator tipoTransferenciaeSocialCompareValidator;
    private Command gerarPendenciaeSocialCommand;
    private WKGridColumn excluidoGridColumn;
    private WKGridColumn transfExcluidaGridColumn;
    private MenuItem exportacaoMenuItem;
    private WKGridColumn novoCPFGridColumn;
    private MascaraTextBox novoCPFTextBox;
    private Label novoCPFLabel;
    private Form filtroForm;
    private FiltroHelper<TransferenciaSemOnus> filtroHelper;
    private WKPanel mudancaCPFPanel;
    private WKToolTipLabel empregadoDescricaoLabel;
    private Label label6;
    private FuncionarioTextBox funcionarioCPFTextBox;
    private CustomValidator mudancaCPFCustomValidator;
    #endregion

    #region Propriedades.

    /// <summary>
    /// Casts the base editor with `as`, so this yields null if the base editor is not a
    /// `TransferenciaSemOnusRegistroEditor`; the constructor assigns one before anything else runs,
    /// so in normal use it is non-null.
    /// </summary>
    internal TransferenciaSemOnusRegistroEditor Editor {
      get {
        return base.Editor as TransferenciaSemOnusRegistroEditor;
      }
    }

    /// <summary>
    /// Backing field for `CamposExtra`; it stays null until the property is first read, which is
    /// why `Dispose` checks it before disposing.
    /// </summary>
    CamposMngrIEx camposExtra;
    /// <summary>
    /// CampoMngrIEx instanciado com a tabControl e o processo de transferência sem ônus.
    /// </summary>
    public CamposMngrIEx CamposExtra {
      // The `??=` style pattern creates the manager once and reuses it afterwards. Because it
      // reads `tabControl` at that moment, a first access before `InitializeComponent` has run
      // would hand a null tab control to the manager.
      get { return camposExtra ?? (camposExtra = new CamposMngrIEx(tabControl, ProcessoIEx.TransferenciaSemOnus)); }
    }
    #endregion

    #region Construtores.
    /// <summary>
    /// Stays null when the form runs in design mode, because it is only created inside the
    /// `!DesignMode` branch of `WKInitializeForm`; code using it must allow for that.
    /// </summary>
    private ItensEditor alocacaoItensEditor = null;
    /// <summary>
    /// Starts at 0, meaning no previous origin branch has been recorded yet.
    /// </summary>
    private UInt16 idOrigemAnterior = 0;
    private List<UInt32> funcsTransf = null;
    private TransferenciaSemOnus transferenciaSelecionada = null;
    private FuncionarioTransferidoCollection funcionariosTransferidos = null;
    #endregion

    /// <summary>
    /// Construtor da Classe Principal.
    /// </summary>
    public MainForm() {
      // The editor must exist before `WKInitializeForm`, which immediately sets its status bar and
      // subscribes to its events. `RadarDataForm = this` links it back to this form, and
      // `GravacaoAssincrona = false` makes it save synchronously rather than in the background.
      base.Editor = new TransferenciaSemOnusRegistroEditor { RadarDataForm = this, GravacaoAssincrona = false };
      InitializeComponent();
      // Runs after `InitializeComponent` because it assigns designer-created controls (grids,
      // buttons, menu items) to the editor and command list; before that they would still be null.
      WKInitializeForm();
      // Restricts the third-party lookup to entries of type OutrasEmpresas.
      this.terceiroTextBox.Filtro.TipoTerceiro = TipoTerceiro.OutrasEmpresas;
      this.transferenciasGrid.GridControl.ForcarLoadCellStyle = true;
      // Created empty here, so later code can add employee ids without a null check.
      funcsTransf = new List<uint>();
    }

    #region Métodos Públicos Sobrecarregados.

    /// <summary>
    /// Grants access only when the user holds the Folha module's `MudancaLotacaoCargo` permission
    /// for the company currently open in `RadarInstance`; any other company context is not
    /// considered.
    /// </summary>
    public override bool PossuiPermissao() {
      Boolean possuiPermissao = false;
      possuiPermissao = RadarPermissao.PossuiPermissao(RadarInstance.EmpresaAtual, new PermissaoAcesso(Modulo.Folha, TipoPermissaoFolha.MudancaLotacaoCargo));
      return possuiPermissao;
    }
    #endregion

    #region Inicializa o formulário.

    private void WKInitializeForm() {
      // Routes the editor's status messages to this form's status bar.
      Editor.StatusBar = radarStatusBar;
      // Binding the grid to the same editor keeps the rows shown and the record being edited in
      // step.
      transferenciasGrid.Editor = Editor;
      // These subscriptions let the form react when records are shown, retrieved, saved, deleted
      // or fail to save. Each one is attached once here, so calling this method again would make
      // every handler run twice per event.
      Editor.MostraRegistros += new RegistroEventHandler(OnMostraRegistros);
      Editor.RecuperaRegistros += new RegistroEventHandler(OnRecuperaRegistros);
      Editor.RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
      Editor.RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
      Editor.ErroNaGravacao += new RegistroExceptionEventHandler(OnErroNaGravacao);

      // In the designer the items editor is not created, so the allocation buttons have no
      // behaviour at design time.
      if (!DesignMode) {
        // The items editor manages rows of `FuncionarioTransferido` in `alocacaoGrid`, with the
        // add, remove and alter buttons as its triggers.
        alocacaoItensEditor = new ItensEditor(typeof(FuncionarioTransferido));
        alocacaoItensEditor.AdicionarButton = this.adicionarButton;
        alocacaoItensEditor.RemoverButton = this.removerButton;
        alocacaoItensEditor.AlterarButton = this.alterarButton;
        alocacaoItensEditor.Grid = this.alocacaoGrid;
        // Every add/alter/remove action from the items editor is routed to
        // `alocacaoItensEditor_Acao`, where the form can act on or validate the row change.
        alocacaoItensEditor.Acao += new ItensEditorEventHandler(alocacaoItensEditor_Acao);
      }

      // Commands that depend on a current row (update, delete, print, filter) act on the transfers
      // grid.
      this.radarCommandList.Grid = this.transferenciasGrid;
      this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, this.radarCommandList.AbreEmpresaCommand);
      this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, this.radarCommandList.FechaEmpresaCommand);
      this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, this.radarCommandList.AtualizarCommand);
      // Binding the action label to `AlteracaoConsultaCommand` lets it switch the screen between
      // editing and viewing.
      this.radarCommandList.SetCommand(this.acaoLabel, this.radarCommandList.AlteracaoConsultaCommand);
      this.radarCommandList.SetCommand(this.editarIncluirMenuItem, this.radarCommandList.IncluirCommand);
      this.radarCommandList.SetCommand(this.editarExcluirMenuItem, this.radarCommandList.ExcluirCommand);
      this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, this.radarCommandList.ExibirBarraStatusCommand);
      this.radarCommandList.SetCommand(this.exibirLocalizarMenuItem, this.radarCommandList.LocalizarCommand);
      this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, this.radarCommandList.ImprimirCommand);
      this.radarCommandList.SetCommand(this.editarLimparMenuItem, this.radarCommandList.LimparCommand);
      this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, this.radarCommandList.SobreCommand);
      this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, this.radarCommandList.AjudaDoRadarCommand);
      this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
      this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, this.radarCommandList.ConteudoEIndiceCommand);
      this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, this.radarCommandList.FiltroCommand);

      // The leading `&` makes S the Alt access key, and the caption takes the running
      // application's name from `WinApp.Current`.
      this.ajudaSobreMenuItem.Text = "&Sobre " + WinApp.Current.Nome;

      // Locate stays hidden on both the toolbar and the menu, even though its menu item is still
      // mapped to `LocalizarCommand` above.
      this.radarToolBar.LocalizarToolBarButton.Visible = false;
      this.exibirLocalizarMenuItem.Visible = false;
      // Only the toolbar's About button is hidden; About remains reachable through the Help menu
      // item set up earlier.
      this.radarToolBar.SobreToolBarButton.Visible = false;

      // The eSocial pending-generation button is first enabled on the toolbar, then bound to this
      // form's own `gerarPendenciaeSocialCommand` instead of a command from the shared command
      // list.
      this.radarToolBar.HabilitarGeracaoPendenciaseSocial();
      this.radarCommandList.SetCommand(this.radarToolBar.GerarPendenciaeSocialButton, this.gerarPendenciaeSocialCommand);

      // Subscribes to the application-wide company-initialization event, so `OnInicializouEmpresa`
      // runs whenever a company is opened or switched, for example through the open-company menu
      // item.
      RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
    }

    #endregion

    /// <summary>
    /// Managed resources are released only when `disposing` is true. The lazily created fields
    /// manager is disposed only if `CamposExtra` was ever read. `base.Dispose` runs last, so the
    /// base form tears down after this form's own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (camposExtra != null)
          camposExtra.Dispose();
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
