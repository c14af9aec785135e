/*
 * Shows a modal mapping dialog in which each record of a source company is matched to a record of
 * a target company, across up to thirteen kinds such as job titles, departments, unions and pay
 * items. The caller sets EmpresaOrigem and EmpresaDestino, fills the Itens…DePara lists and shows
 * the form, and Load then drops the tabs whose list is empty. Each grid row is an ItemDePara
 * holding only ids, which grid_LoadCellStyle turns into codes and names through business objects
 * created on first use for each company. A button click, double-click or F4 on a row opens a
 * search over the target company that writes the chosen Id into IdDestino. OK closes the dialog
 * only once every row of every list has a nonzero IdDestino, and the caller reads the mapped items
 * back through the same properties.
 */
using System.Windows.Forms;
using System.Collections;
using Syncfusion.Windows.Forms.Grid;
using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Biz;
using System;

namespace FPTransf
{
    /// <summary>
    /// Dialog form built on BaseForm. It holds two business objects per kind, one bound to each
    /// company, and thirteen grids that share one set of columns and one set of event handlers. The
    /// parameterless MessageBox calls in okButton_Click resolve to a method found through the base
    /// class chain.
    /// </summary>
    public class DeParaForm : BaseForm
    {
        #region Atributos Bizes
        /// <summary>
        /// Backing fields for the lazy properties further down. Each kind has a pair: the Origem
        /// one reads through EmpresaOrigem and the Destino one through EmpresaDestino. All start
        /// null and are filled only when their property is first read, and Dispose relies on that
        /// to skip objects that were never created.
        /// </summary>
        CargoBiz cargoOrigemBiz;
        /// <summary>
        /// The target-side object serves both the search list in MostraCargo and the target columns
        /// drawn in grid_LoadCellStyle.
        /// </summary>
        CargoBiz cargoDestinoBiz;

        DepartamentoBiz deptoOrigemBiz;
        DepartamentoBiz deptoDestinoBiz;

        EscalaBiz escalaOrigemBiz;
        EscalaBiz escalaDestinoBiz;

        SindicatoBiz sindicatoOrigemBiz;
        SindicatoBiz sindicatoDestinoBiz;

        MunicipioBiz municipioOrigemBiz;
        MunicipioBiz municipioDestinoBiz;

        /// <summary>
        /// Pay items are read as Evento objects, and the tab and search window label them as
        /// Rubricas.
        /// </summary>
        EventoBiz eventoOrigemBiz;
        EventoBiz eventoDestinoBiz;

        /// <summary>
        /// Groups of pay items. These are looked up with GrupoEventosBiz and shown as GrupoEventos
        /// objects, under the Grupo Rubricas tab.
        /// </summary>
        GrupoEventosBiz grupoRubricasOrigemBiz;
        GrupoEventosBiz grupoRubricasDestinoBiz;

        FormaPagamentoBiz formaPagtoOrigemBiz;
        FormaPagamentoBiz formaPagtoDestinoBiz;

        /// <summary>
        /// Bearers. The grid shows their Numero and NomeFantasia, while the search window also
        /// lists RazaoSocial.
        /// </summary>
        PortadoresBiz portadoresOrigemBiz;
        PortadoresBiz portadoresDestinoBiz;

        HistoricoBiz historicoOrigemBiz;
        HistoricoBiz historicoDestinoBiz;

        ConselhoBiz conselhoOrigemBiz;
        ConselhoBiz conselhoDestinoBiz;

        FaixaSalarialBiz faixaSalarialOrigemBiz;
        FaixaSalarialBiz faixaSalarialDestinoBiz;

        LinhaTransporteBiz linhaTransporteOrigemBiz;
        LinhaTransporteBiz linhaTransporteDestinoBiz;
        #endregion

        #region Properties
        /// <summary>
        /// Source company. It is handed to every …OrigemBiz constructor, so it decides where the
        /// source code and description columns come from. Ids in IdOrigem are only meaningful
        /// against this company.
        /// </summary>
        public AbreEmpresaResult EmpresaOrigem { get; set; }
        /// <summary>
        /// Target company. The search lists, the maintenance programs offered for adding records,
        /// and the target columns all use it, so every IdDestino written by this form is an id in
        /// this company.
        /// </summary>
        public AbreEmpresaResult EmpresaDestino { get; set; }

        /// <summary>
        /// True when at least one kind has a list assigned. An empty array still counts, because
        /// only null is tested.
        /// </summary>
        public bool TemDePara
        {
            get
            {
                // The checks are joined with ||, so evaluation stops at the first list found
                // non-null. Each check reads a grid's DataSource through the property getters
                // below.
                return (ItensCargoDePara != null || ItensDepartamentoDePara != null || ItensEscalaDePara != null ||
                    ItensSindicatoDePara != null || ItensMunicipioDePara != null || ItensEventoDePara != null ||
                    ItensFormaPagamentoDePara != null || ItensPortadorDePara != null || ItensHistoricoDePara != null ||
                    ItensConselhoDePara != null || ItensFaixasSalariaisDePara != null || ItensGrupoDePara != null ||
                    ItensLinhasTransporteDePara != null);
            }
        }

        /// <summary>
        /// The grid's DataSource is the only storage for these items. The getter returns null when
        /// the grid holds anything other than an ItemDePara array. Selections made in the search
        /// windows write IdDestino into these same objects, so the caller reads the results back
        /// through the getter after the dialog closes.
        /// </summary>
        public ItemDePara[] ItensCargoDePara
        {
            // Rows placed here are expected to carry TipoObjDePara Cargo. The handlers pick the
            // lookups and the search window from that field, not from the grid, and MostraCargo
            // refreshes only cargosGrid.
            get { return cargosGrid.DataSource as ItemDePara[]; }
            // Assigning null empties the grid. If the value is still null or empty when the form
            // loads, DeParaForm_Load removes the Cargos tab and okButton_Click skips this kind.
            set
            {
                // Reload makes the grid show the new array. Without it, the old rows would still
                // be shown.
                cargosGrid.DataSource = value;
                cargosGrid.Reload();
            }
        }
        /// <summary>
        /// Departments follow the same pattern as job titles, with departamentosGrid as the only
        /// storage and Depto as the expected row kind.
        /// </summary>
        public ItemDePara[] ItensDepartamentoDePara
        {
            get { return departamentosGrid.DataSource as ItemDePara[]; }
            set
            {
                departamentosGrid.DataSource = value;
                departamentosGrid.Reload();
            }
        }
        /// <summary>
        /// Work schedules, stored in escalasGrid. Their code columns show CodEscala rather than a
        /// Codigo field.
        /// </summary>
        public ItemDePara[] ItensEscalaDePara
        {
            get { return escalasGrid.DataSource as ItemDePara[]; }
            set
            {
                escalasGrid.DataSource = value;
                escalasGrid.Reload();
            }
        }
        /// <summary>
        /// Unions, stored in sindicatosGrid. The search offers only unions of type Pessoa, so any
        /// IdDestino chosen here refers to one of those.
        /// </summary>
        public ItemDePara[] ItensSindicatoDePara
        {
            get { return sindicatosGrid.DataSource as ItemDePara[]; }
            set
            {
                sindicatosGrid.DataSource = value;
                sindicatosGrid.Reload();
            }
        }
        /// <summary>
        /// Municipalities, stored in municipiosGrid. Their search list comes from BuscaF4 rather
        /// than Busca.
        /// </summary>
        public ItemDePara[] ItensMunicipioDePara
        {
            get { return municipiosGrid.DataSource as ItemDePara[]; }
            set
            {
                municipiosGrid.DataSource = value;
                municipiosGrid.Reload();
            }
        }
        /// <summary>
        /// Pay items, stored in eventosGrid. okButton_Click checks this list after unions and
        /// before groups of pay items.
        /// </summary>
        public ItemDePara[] ItensEventoDePara
        {
            get { return eventosGrid.DataSource as ItemDePara[]; }
            set
            {
                eventosGrid.DataSource = value;
                eventosGrid.Reload();
            }
        }
        /// <summary>
        /// Groups of pay items, stored in grupoRubricasGrid, with rows expected to carry
        /// TipoObjDePara GrupoRubrica.
        /// </summary>
        public ItemDePara[] ItensGrupoDePara
        {
            get { return grupoRubricasGrid.DataSource as ItemDePara[]; }
            set
            {
                grupoRubricasGrid.DataSource = value;
                grupoRubricasGrid.Reload();
            }
        }
        /// <summary>
        /// Payment methods, stored in formasPagtoGrid.
        /// </summary>
        public ItemDePara[] ItensFormaPagamentoDePara
        {
            get { return formasPagtoGrid.DataSource as ItemDePara[]; }
            set
            {
                formasPagtoGrid.DataSource = value;
                formasPagtoGrid.Reload();
            }
        }
        /// <summary>
        /// Bearers, stored in portadoresGrid.
        /// </summary>
        public ItemDePara[] ItensPortadorDePara
        {
            get { return portadoresGrid.DataSource as ItemDePara[]; }
            set
            {
                portadoresGrid.DataSource = value;
                portadoresGrid.Reload();
            }
        }
        /// <summary>
        /// Histories, stored in historicosGrid. Their search window shows a tree rather than a flat
        /// list.
        /// </summary>
        public ItemDePara[] ItensHistoricoDePara
        {
            get { return historicosGrid.DataSource as ItemDePara[]; }
            set
            {
                historicosGrid.DataSource = value;
                historicosGrid.Reload();
            }
        }
        /// <summary>
        /// Professional councils, stored in consProfissionalGrid and labelled Conselho Profissional
        /// on the tab.
        /// </summary>
        public ItemDePara[] ItensConselhoDePara
        {
            get { return consProfissionalGrid.DataSource as ItemDePara[]; }
            set
            {
                consProfissionalGrid.DataSource = value;
                consProfissionalGrid.Reload();
            }
        }
        /// <summary>
        /// Salary bands, stored in faixaSalarialGrid.
        /// </summary>
        public ItemDePara[] ItensFaixasSalariaisDePara
        {
            get { return faixaSalarialGrid.DataSource as ItemDePara[]; }
            set
            {
                faixaSalarialGrid.DataSource = value;
                faixaSalarialGrid.Reload();
            }
        }
        /// <summary>
        /// Transport lines, stored in linhasTransporteGrid. This is the last list that
        /// okButton_Click checks.
        /// </summary>
        public ItemDePara[] ItensLinhasTransporteDePara
        {
            get { return linhasTransporteGrid.DataSource as ItemDePara[]; }
            set
            {
                linhasTransporteGrid.DataSource = value;
                linhasTransporteGrid.Reload();
            }
        }

        //Fiz o lazy loading para não me preocupar em instanciar no construtor e evitar fazer "if" por todo lado
        private CargoBiz CargoOrigemBiz { get { return cargoOrigemBiz ?? (cargoOrigemBiz = new CargoBiz(EmpresaOrigem)); } }
        /// <summary>
        /// The ?? assignment creates the object once. Every later read returns that same instance
        /// until Dispose releases it, so all cells of a kind share one object per company.
        /// </summary>
        private CargoBiz CargoDestinoBiz { get { return cargoDestinoBiz ?? (cargoDestinoBiz = new CargoBiz(EmpresaDestino)); } }

        /// <summary>
        /// Department lookups: the source one feeds the origin columns, and the target one feeds
        /// both the search window and the target columns.
        /// </summary>
        private DepartamentoBiz DeptoOrigemBiz { get { return deptoOrigemBiz ?? (deptoOrigemBiz = new DepartamentoBiz(EmpresaOrigem)); } }
        private DepartamentoBiz DeptoDestinoBiz { get { return deptoDestinoBiz ?? (deptoDestinoBiz = new DepartamentoBiz(EmpresaDestino)); } }

        /// <summary>
        /// Schedule lookups. Both are created only when an Escala row is drawn or searched.
        /// </summary>
        private EscalaBiz EscalaOrigemBiz { get { return escalaOrigemBiz ?? (escalaOrigemBiz = new EscalaBiz(EmpresaOrigem)); } }
        private EscalaBiz EscalaDestinoBiz { get { return escalaDestinoBiz ?? (escalaDestinoBiz = new EscalaBiz(EmpresaDestino)); } }

        /// <summary>
        /// Union lookups. SindicatoDestinoBiz is also queried with TipoSindicato.Pessoa in
        /// MostraSindicato.
        /// </summary>
        private SindicatoBiz SindicatoOrigemBiz { get { return sindicatoOrigemBiz ?? (sindicatoOrigemBiz = new SindicatoBiz(EmpresaOrigem)); } }
        private SindicatoBiz SindicatoDestinoBiz { get { return sindicatoDestinoBiz ?? (sindicatoDestinoBiz = new SindicatoBiz(EmpresaDestino)); } }

        private MunicipioBiz MunicipioOrigemBiz { get { return municipioOrigemBiz ?? (municipioOrigemBiz = new MunicipioBiz(EmpresaOrigem)); } }
        private MunicipioBiz MunicipioDestinoBiz { get { return municipioDestinoBiz ?? (municipioDestinoBiz = new MunicipioBiz(EmpresaDestino)); } }

        /// <summary>
        /// Pay item lookups, typed as EventoBiz.
        /// </summary>
        private EventoBiz EventoOrigemBiz { get { return eventoOrigemBiz ?? (eventoOrigemBiz = new EventoBiz(EmpresaOrigem)); } }
        private EventoBiz EventoDestinoBiz { get { return eventoDestinoBiz ?? (eventoDestinoBiz = new EventoBiz(EmpresaDestino)); } }

        /// <summary>
        /// Lookups for groups of pay items. The target one is queried with
        /// TipoGrupoEventos.Rubricas in MostraGrupoRubrica.
        /// </summary>
        private GrupoEventosBiz GrupoRubricasOrigemBiz { get { return grupoRubricasOrigemBiz ?? (grupoRubricasOrigemBiz = new GrupoEventosBiz(EmpresaOrigem)); } }
        private GrupoEventosBiz GrupoRubricasDestinoBiz { get { return grupoRubricasDestinoBiz ?? (grupoRubricasDestinoBiz = new GrupoEventosBiz(EmpresaDestino)); } }

        private FormaPagamentoBiz FormaPagtoOrigemBiz { get { return formaPagtoOrigemBiz ?? (formaPagtoOrigemBiz = new FormaPagamentoBiz(EmpresaOrigem)); } }
        private FormaPagamentoBiz FormaPagtoDestinoBiz { get { return formaPagtoDestinoBiz ?? (formaPagtoDestinoBiz = new FormaPagamentoBiz(EmpresaDestino)); } }

        /// <summary>
        /// Bearer lookups.
        /// </summary>
        private PortadoresBiz PortadoresOrigemBiz { get { return portadoresOrigemBiz ?? (portadoresOrigemBiz = new PortadoresBiz(EmpresaOrigem)); } }
        private PortadoresBiz PortadoresDestinoBiz { get { return portadoresDestinoBiz ?? (portadoresDestinoBiz = new PortadoresBiz(EmpresaDestino)); } }

        /// <summary>
        /// History lookups.
        /// </summary>
        private HistoricoBiz HistoricoOrigemBiz { get { return historicoOrigemBiz ?? (historicoOrigemBiz = new HistoricoBiz(EmpresaOrigem)); } }
        private HistoricoBiz HistoricoDestinoBiz { get { return historicoDestinoBiz ?? (historicoDestinoBiz = new HistoricoBiz(EmpresaDestino)); } }

        /// <summary>
        /// Professional council lookups.
        /// </summary>
        private ConselhoBiz ConselhoOrigemBiz { get { return conselhoOrigemBiz ?? (conselhoOrigemBiz = new ConselhoBiz(EmpresaOrigem)); } }
        private ConselhoBiz ConselhoDestinoBiz { get { return conselhoDestinoBiz ?? (conselhoDestinoBiz = new ConselhoBiz(EmpresaDestino)); } }

        /// <summary>
        /// Salary band lookups.
        /// </summary>
        private FaixaSalarialBiz FaixaSalarialOrigemBiz { get { return faixaSalarialOrigemBiz ?? (faixaSalarialOrigemBiz = new FaixaSalarialBiz(EmpresaOrigem)); } }
        private FaixaSalarialBiz FaixaSalarialDestinoBiz { get { return faixaSalarialDestinoBiz ?? (faixaSalarialDestinoBiz = new FaixaSalarialBiz(EmpresaDestino)); } }

        /// <summary>
        /// Transport line lookups, used by the last case of every switch in this form.
        /// </summary>
        private LinhaTransporteBiz LinhaTransporteOrigemBiz { get { return linhaTransporteOrigemBiz ?? (linhaTransporteOrigemBiz = new LinhaTransporteBiz(EmpresaOrigem)); } }
        private LinhaTransporteBiz LinhaTransporteDestinoBiz { get { return linhaTransporteDestinoBiz ?? (linhaTransporteDestinoBiz = new LinhaTransporteBiz(EmpresaDestino)); } }
        #endregion

        #region Ctor
        /// <summary>
        /// The same three handlers serve all thirteen grids. They find the row's kind from the
        /// ItemDePara itself, not from which grid raised the event.
        /// </summary>
        public DeParaForm()
        {
            // This must run first, because the grids, columns and tab control used below are
            // created inside InitializeComponent. Subscribing before it would dereference null
            // fields.
            InitializeComponent();
            // Both companies start as null. The caller must set them before any cell is drawn,
            // because the first business object read binds to the value present at that moment.
            this.EmpresaDestino = null;
            this.EmpresaOrigem = null;

            // Each grid gets three subscriptions, and all three lead to MostraF4ItemDePara: the
            // push-button cell in the F4 column, a double-click on any data cell, and the F4 key.
            // LoadCellStyle is not wired here; InitializeComponent subscribes it for each grid.
            cargosGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            cargosGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            cargosGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            // The handlers are shared methods, so subscribing a grid twice would open the search
            // window twice for a single click.
            departamentosGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            departamentosGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            departamentosGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            escalasGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            escalasGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            escalasGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            sindicatosGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            sindicatosGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            sindicatosGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            eventosGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            eventosGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            eventosGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            grupoRubricasGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            grupoRubricasGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            grupoRubricasGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            municipiosGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            municipiosGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            municipiosGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            formasPagtoGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            formasPagtoGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            formasPagtoGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            portadoresGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            portadoresGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            portadoresGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            historicosGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            historicosGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            historicosGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            consProfissionalGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            consProfissionalGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            consProfissionalGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            faixaSalarialGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            faixaSalarialGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            faixaSalarialGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            // A grid added to this form behaves like the others only when it gets these three
            // subscriptions as well as a LoadCellStyle subscription, a property, a check in Load,
            // a check in okButton_Click, and cases in every switch.
            linhasTransporteGrid.GridControl.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(cellButtonClicked);
            linhasTransporteGrid.GridControl.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(OnCellDoubleClick);
            linhasTransporteGrid.GridControl.KeyDown += new KeyEventHandler(gridControl_KeyDown);

            // Gives focus to the grid on the first tab, so F4 works without a click.
            acoesTabControl.TabPages[0].Controls[0].Focus();
        }
        #endregion

        #region Public Methods		
        /// <summary>
        /// The business objects are disposed only if they were created. Any that were never touched
        /// remain null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on the disposing path. When the finalizer calls
            // this with false, only the base call runs.
            if (disposing)
            {
                // InitializeComponent never assigns components in this form, so it stays null and
                // this branch is skipped.
                if (components != null)
                {
                    components.Dispose();
                }

                // Each business object is checked through its backing field rather than its lazy
                // property. Reading the property would create a new object only to dispose it.
                if (cargoOrigemBiz != null)
                    cargoOrigemBiz.Dispose();

                if (cargoDestinoBiz != null)
                    cargoDestinoBiz.Dispose();

                if (deptoOrigemBiz != null)
                    deptoOrigemBiz.Dispose();

                if (deptoDestinoBiz != null)
                    deptoDestinoBiz.Dispose();

                if (escalaOrigemBiz != null)
                    escalaOrigemBiz.Dispose();

                if (escalaDestinoBiz != null)
                    escalaDestinoBiz.Dispose();

                if (sindicatoOrigemBiz != null)
                    sindicatoOrigemBiz.Dispose();

                if (sindicatoDestinoBiz != null)
                    sindicatoDestinoBiz.Dispose();

                if (municipioOrigemBiz != null)
                    municipioOrigemBiz.Dispose();

                if (municipioDestinoBiz != null)
                    municipioDestinoBiz.Dispose();

                if (eventoOrigemBiz != null)
                    eventoOrigemBiz.Dispose();

                if (eventoDestinoBiz != null)
                    eventoDestinoBiz.Dispose();

                if (grupoRubricasOrigemBiz != null)
                    grupoRubricasOrigemBiz.Dispose();

                if (grupoRubricasDestinoBiz != null)
                    grupoRubricasDestinoBiz.Dispose();

                if (formaPagtoOrigemBiz != null)
                    formaPagtoOrigemBiz.Dispose();

                if (formaPagtoDestinoBiz != null)
                    formaPagtoDestinoBiz.Dispose();

                if (portadoresOrigemBiz != null)
                    portadoresOrigemBiz.Dispose();

                if (portadoresDestinoBiz != null)
                    portadoresDestinoBiz.Dispose();

                if (historicoOrigemBiz != null)
                    historicoOrigemBiz.Dispose();

                if (historicoDestinoBiz != null)
                    historicoDestinoBiz.Dispose();

                if (conselhoOrigemBiz != null)
                    conselhoOrigemBiz.Dispose();

                if (conselhoDestinoBiz != null)
                    conselhoDestinoBiz.Dispose();

                if (faixaSalarialOrigemBiz != null)
                    faixaSalarialOrigemBiz.Dispose();

                if (faixaSalarialDestinoBiz != null)
                    faixaSalarialDestinoBiz.Dispose();

                if (linhaTransporteOrigemBiz != null)
                    linhaTransporteOrigemBiz.Dispose();

                if (linhaTransporteDestinoBiz != null)
                    linhaTransporteDestinoBiz.Dispose();

            }
            // The base call runs on both paths, and on the disposing path it releases the form's
            // controls, including the grids and the tab control.
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Opens the search window for the target company that matches the row's kind. A null item
        /// (no row behind the click) does nothing. A kind not listed in the switch also does
        /// nothing.
        /// </summary>
        private void MostraF4ItemDePara(ItemDePara itemDePara)
        {
            // An item can be null when the row index points at a row without an ItemDePara, such
            // as the header in the key or button paths.
            if (itemDePara != null)
            {

                #region ItemPorObjDePara
                // The item's kind picks the search window. Each of the thirteen kinds used in this
                // form has a case, and each case refreshes its own grid afterwards.
                switch (itemDePara.TipoObjDePara)
                {

                    case TipoItemDePara.Cargo:
                        this.MostraCargo(itemDePara);
                        break;
                    case TipoItemDePara.Depto:
                        this.MostraDepartamento(itemDePara);
                        break;
                    case TipoItemDePara.Escala:
                        this.MostraEscala(itemDePara);
                        break;
                    case TipoItemDePara.Evento:
                        this.MostraEvento(itemDePara);
                        break;
                    case TipoItemDePara.GrupoRubrica:
                        this.MostraGrupoRubrica(itemDePara);
                        break;
                    case TipoItemDePara.FormaPagamento:
                        this.MostraFormaPagamento(itemDePara);
                        break;
                    case TipoItemDePara.Municipio:
                        this.MostraMunicipio(itemDePara);
                        break;
                    case TipoItemDePara.Portador:
                        this.MostraPortador(itemDePara);
                        break;
                    case TipoItemDePara.Sindicato:
                        this.MostraSindicato(itemDePara);
                        break;
                    case TipoItemDePara.Historico:
                        this.MostraHistorico(itemDePara);
                        break;
                    case TipoItemDePara.ConselhoProfissional:
                        this.MostraConselhoProfissional(itemDePara);
                        break;
                    case TipoItemDePara.FaixaSalarial:
                        this.MostraFaixaSalarial(itemDePara);
                        break;
                    case TipoItemDePara.LinhaTransporte:
                        this.MostraLinhasTransporte(itemDePara);
                        break;
                }
                #endregion

            }
        }

        /// <summary>
        /// Each Mostra… method follows the same pattern. It lists the target company's records and
        /// offers the matching maintenance program for adding a new one. It then stores the first
        /// selected record's Id in IdDestino. If the user cancels or chooses nothing, IdDestino is
        /// left as it was. The grid is refreshed either way, because the displayed target text is
        /// rebuilt from IdDestino in LoadCellStyle.
        /// </summary>
        private void MostraLinhasTransporte(ItemDePara itemDePara)
        {
            // A new F4EventArgs is built on every call, and Busca runs again each time, so the
            // list reflects the target company at the moment the window opens.
            F4EventArgs f4 = new F4EventArgs();
            // The list comes from the target company, because the id stored in IdDestino must
            // belong to EmpresaDestino.
            f4.DataSource = this.LinhaTransporteDestinoBiz.Busca();
            // The maintenance program offered for adding a record is launched for EmpresaDestino.
            // The module and executable name differ for each kind.
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Folha, "FPLinhaTransp.exe");
            // The last string of each column names the property read from each listed record, such
            // as Codigo or Nome.
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    60, GridHorizontalAlignment.Right, "Codigo"),
                new WKGridColumn("Nome",   200, "Nome"),
                });


            // A new search window is built for each call. Its title and settings are applied
            // through AuxInicializa before the query runs.
            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Linhas de Transporte";
            f4Form.AuxInicializa(f4);
            // FindForm returns the form hosting this dialog, which the search window receives. A
            // null result and an empty array are both treated as no selection.
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // Only the first selected record is used, even if the search returns several.
                itemDePara.IdDestino = ((LinhaTransporte)resultado[0]).Id;
            }
            // This runs whether or not a record was chosen. A change in IdDestino shows up only
            // after this redraw.
            this.linhasTransporteGrid.Refresh();
        }


        /// <summary>
        /// Job title search. The cast below assumes that the search window returns the same Cargo
        /// objects that Busca supplied.
        /// </summary>
        private void MostraCargo(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            // Only job titles of type Funcao are offered as targets.
            CargoFiltro filtro = new CargoFiltro();
            filtro.Tipo = TipoCargo.Funcao;
            // With this filter, only records whose Tipo is TipoCargo.Funcao can become a target,
            // so a source job title can only be mapped to a Funcao.
            f4.DataSource = this.CargoDestinoBiz.Busca(filtro);
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Classe, "DFCargo.exe");
            // The search shows CodigoUtilizado as the code, while grid_LoadCellStyle shows
            // Classificacao in the code columns. The same record therefore carries a different
            // code on each screen.
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    60, "CodigoUtilizado"),
                new WKGridColumn("Classificação",   120, "Classificacao"),
                new WKGridColumn("Descrição",   160, "Descricao")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Cargos";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                itemDePara.IdDestino = ((Cargo)resultado[0]).Id;
            }
            this.cargosGrid.Refresh();
        }

        /// <summary>
        /// Department search. It lists every department of the target company, with no filter.
        /// </summary>
        private void MostraDepartamento(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.DeptoDestinoBiz.Busca();
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Classe, "DFDepto.exe");
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    60, "CodigoUtilizado"),
                new WKGridColumn("Classificação",   120, GridHorizontalAlignment.Right, "Classificacao"),
                new WKGridColumn("Descrição",   160, "Descricao")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Departamentos";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            // This if has no braces, so only the assignment is conditional. The Refresh below runs
            // in every case.
            if (resultado != null && resultado.Length > 0)
                itemDePara.IdDestino = ((Departamento)resultado[0]).Id;
            this.departamentosGrid.Refresh();
        }

        /// <summary>
        /// Schedule search. Its code column maps to CodEscala, the same field that the grid's code
        /// columns show for schedules.
        /// </summary>
        private void MostraEscala(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.EscalaDestinoBiz.Busca();
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Classe, "DFEscala.exe");
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, GridHorizontalAlignment.Right, "CodEscala"),
                new WKGridColumn("Descrição",   160, "Descricao")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Escalas";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                itemDePara.IdDestino = ((Escala)resultado[0]).Id;
            }
            this.escalasGrid.Refresh();
        }

        /// <summary>
        /// Union search against the target company, limited to unions of type Pessoa.
        /// </summary>
        private void MostraSindicato(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            // Only unions of type Pessoa are listed. The result is turned into an array before
            // being handed to the search window.
            f4.DataSource = this.SindicatoDestinoBiz.Busca(TipoSindicato.Pessoa).ToArray();
            // Unlike most kinds, this call passes an extra parameter pair to the union maintenance
            // program, built by BaseForm.GetParametros.
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Folha, "DFSind.exe", BaseForm.GetParametros<string>("M", "FP"));
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, "Codigo"),
                new WKGridColumn("Nome", 160, "Nome")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Sindicatos";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // The result is cast to SindicatoBase, the same type grid_LoadCellStyle uses to
                // read a union's Codigo and Nome.
                itemDePara.IdDestino = ((SindicatoBase)resultado[0]).Id;
            }
            this.sindicatosGrid.Refresh();
        }

        /// <summary>
        /// Municipality search. It shows code, name and state, and only the Id of the chosen
        /// municipality is kept.
        /// </summary>
        private void MostraMunicipio(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            // Municipalities use BuscaF4 rather than Busca as the source for the list.
            f4.DataSource = this.MunicipioDestinoBiz.BuscaF4();
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Classe, "DFCMUN.exe");
            // The Estado column reads UF, which the grid itself never shows. It only helps tell
            // apart municipalities that share a name.
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, GridHorizontalAlignment.Right, "Codigo"),
                new WKGridColumn("Nome",  160, "Nome"),
                new WKGridColumn("Estado",   80, "UF")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Municípios";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                itemDePara.IdDestino = ((Municipio)resultado[0]).Id;
            }
            this.municipiosGrid.Refresh();
        }
        /// <summary>
        /// Pay item search. The title says Rubricas and the objects are Evento, and the rows carry
        /// TipoObjDePara Evento.
        /// </summary>
        private void MostraEvento(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.EventoDestinoBiz.Busca();
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Folha, "DFEvento.exe");
            // Grupo Regra and Tipo are extra columns shown only in this search window. The grid
            // shows just Codigo and Descricao for pay items.
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, "Codigo"),
                new WKGridColumn("Descrição",   260, "Descricao"),
                new WKGridColumn("Grupo Regra",   80, GridHorizontalAlignment.Center, "GrupoRegra"),
                new WKGridColumn("Tipo",   80, GridHorizontalAlignment.Center, "Tipo")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Rubricas";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                itemDePara.IdDestino = ((Evento)resultado[0]).Id;
            }
            this.eventosGrid.Refresh();
        }

        /// <summary>
        /// Search for groups of pay items. It is limited to groups of type Rubricas, so a source
        /// group can only be mapped to a group of that type.
        /// </summary>
        private void MostraGrupoRubrica(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            // Only groups of type Rubricas are listed. The second argument is passed to Busca as
            // true.
            f4.DataSource = this.GrupoRubricasDestinoBiz.Busca(TipoGrupoEventos.Rubricas, true);
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Folha, "FPGrupoEvtos.exe");
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, "Codigo"),
                new WKGridColumn("Tipo",   120, "TipoGrupoEventos"),
                new WKGridColumn("Nome",   260, "Nome")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Grupos de Rubricas";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // GrupoEventos is the type returned here, which matches the objects
                // grid_LoadCellStyle reads for this kind.
                itemDePara.IdDestino = ((GrupoEventos)resultado[0]).Id;
            }
            this.grupoRubricasGrid.Refresh();
        }

        /// <summary>
        /// Payment method search. The code column is right-aligned, although Codigo is shown as
        /// text in the grid.
        /// </summary>
        private void MostraFormaPagamento(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.FormaPagtoDestinoBiz.Busca();
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Classe, "DFCFPG.exe");
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, GridHorizontalAlignment.Right, "Codigo"),
                new WKGridColumn("Descrição",   160, "Descricao")});
            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Formas de Pagamento";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // The Id of the first selected payment method becomes the row's target.
                itemDePara.IdDestino = ((FormaPagamento)resultado[0]).Id;
            }

            this.formasPagtoGrid.Refresh();
        }

        /// <summary>
        /// Bearer search. It lists Numero, NomeFantasia and RazaoSocial, while the grid shows only
        /// the first two.
        /// </summary>
        private void MostraPortador(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.PortadoresDestinoBiz.Busca();
            // Like unions, bearers pass an extra parameter pair, built by GetParametros, to their
            // maintenance program.
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Classe, "DFCPOR.exe",
                BaseForm.GetParametros<string>("T", "3"));
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Número",    80, GridHorizontalAlignment.Right,  "Numero"),
                new WKGridColumn("Nome Fantasia",   160, "NomeFantasia"),
                new WKGridColumn("Razão Social",   160, "RazaoSocial")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Portadores";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // The cast to Portador matches the type read in grid_LoadCellStyle for bearers.
                itemDePara.IdDestino = ((Portador)resultado[0]).Id;
            }
            this.portadoresGrid.Refresh();
        }

        /// <summary>
        /// History search. It is the only search in this form with SuportaHierarquia set.
        /// </summary>
        private void MostraHistorico(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.HistoricoDestinoBiz.Busca();
            // Histories are shown as a tree under a root node labelled "Históricos".
            f4.SuportaHierarquia = true;
            f4.NomeRaizArvore = "Históricos";
            // The maintenance program offered for adding a history is launched for EmpresaDestino,
            // like those of all the other kinds.
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Classe, "DFCHIS.exe");
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, GridHorizontalAlignment.Right, "Codigo"),
                new WKGridColumn("Descrição",  160, "Descricao")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Históricos";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // The first selected entry is cast to Historico, the type read back for this kind
                // when the grid is drawn.
                itemDePara.IdDestino = ((Historico)resultado[0]).Id;
            }
            this.historicosGrid.Refresh();
        }

        /// <summary>
        /// Professional council search. The list comes from the target company, with no filter.
        /// </summary>
        private void MostraConselhoProfissional(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.ConselhoDestinoBiz.Busca();
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Folha, "FPConPro.exe");
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    80, GridHorizontalAlignment.Right, "Codigo"),
                new WKGridColumn("Descrição",  160, "Descricao")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Conselhos Profissionais";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // The Id of the first selected council is kept as the row's target.
                itemDePara.IdDestino = ((Conselho)resultado[0]).Id;
            }
            this.consProfissionalGrid.Refresh();
        }

        /// <summary>
        /// Salary band search. It lists code and description from the target company.
        /// </summary>
        private void MostraFaixaSalarial(ItemDePara itemDePara)
        {
            F4EventArgs f4 = new F4EventArgs();
            f4.DataSource = this.FaixaSalarialDestinoBiz.Busca();
            f4.ResponsavelInclusao = RadarWinApp.GetChamadaAplicativoRadar(EmpresaDestino, Modulo.Folha, "DFFaixa.exe");
            f4.Columns.AddRange(new WKGridColumn[] {
                new WKGridColumn("Código",    60, GridHorizontalAlignment.Right, "Codigo"),
                new WKGridColumn("Descrição",   200, "Descricao")});


            F4Form f4Form = new F4Form();
            f4Form.Text = "Relação de Faixas Salariais";
            f4Form.AuxInicializa(f4);
            object[] resultado = f4Form.FazConsulta(this.FindForm());
            if (resultado != null && resultado.Length > 0)
            {
                // The cast to FaixaSalarial matches the type read for salary bands in
                // grid_LoadCellStyle.
                itemDePara.IdDestino = ((FaixaSalarial)resultado[0]).Id;
            }
            this.faixaSalarialGrid.Refresh();
        }
        #endregion

        #region Events
        #region Grid
        /// <summary>
        /// Paints every cell of all thirteen grids. Each row carries only the source and target
        /// ids, so the codes and descriptions shown are read again from the matching company for
        /// each cell drawn. The lookup runs before the column test, so it also runs for the button
        /// column.
        /// </summary>
        private void grid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            // Rows with no ItemDePara behind them are left with the grid's default style.
            ItemDePara itemDePara = e.DataSource as ItemDePara;
            if (itemDePara == null)
                return;

            // Both stay null when the id is 0. The text columns below then show an empty string,
            // which is how an unmapped target appears to the user.
            object objOrigem = null;
            // Both are typed as object because every kind returns a different type from Le. Each
            // column branch below casts them back by kind.
            object objDestino = null;

            #region ItemPorObjDePara
            // An id of 0 means "not chosen" throughout this form, so no read is attempted for it.
            // Source ids are read through the source company and target ids through the target
            // company, never the other way round.
            switch (itemDePara.TipoObjDePara)
            {

                // Each case reads at most two records, one per company, and the switch on the same
                // kind further down picks the fields to show.
                case TipoItemDePara.Cargo:
                    // Example: with IdOrigem 15 and IdDestino 0, job title 15 is read from the
                    // source company and objDestino stays null. The source columns are filled, and
                    // the target columns stay blank until a choice is made.
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = CargoOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = CargoDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.Depto:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = DeptoOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = DeptoDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.Escala:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = EscalaOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = EscalaDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                // Pay items are read through EventoBiz in both companies, so the cast further down
                // is to Evento.
                case TipoItemDePara.Evento:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = EventoOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = EventoDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.GrupoRubrica:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = GrupoRubricasOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = GrupoRubricasDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.FormaPagamento:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = FormaPagtoOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = FormaPagtoDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.Municipio:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = MunicipioOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = MunicipioDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.Portador:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = PortadoresOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = PortadoresDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                // A union is read through SindicatoBiz and later cast to SindicatoBase to take its
                // code and name.
                case TipoItemDePara.Sindicato:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = SindicatoOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = SindicatoDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.Historico:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = HistoricoOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = HistoricoDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.ConselhoProfissional:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = ConselhoOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = ConselhoDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                case TipoItemDePara.FaixaSalarial:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = FaixaSalarialOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = FaixaSalarialDestinoBiz.Le(itemDePara.IdDestino);
                    break;
                // A kind not listed here leaves both objects null, so all four text columns of
                // that row would show an empty string.
                case TipoItemDePara.LinhaTransporte:
                    if (itemDePara.IdOrigem != 0)
                        objOrigem = LinhaTransporteOrigemBiz.Le(itemDePara.IdOrigem);
                    if (itemDePara.IdDestino != 0)
                        objDestino = LinhaTransporteDestinoBiz.Le(itemDePara.IdDestino);
                    break;
            }
            #endregion

            // All grids share the same five column objects, which the designer adds to every grid.
            // Comparing e.Column by reference therefore works no matter which grid raised the
            // event.
            if (e.Column == codigoOrigemGridColumn)
            {
                // If Le returns null for a nonzero id, the else branch also leaves the cell blank,
                // so a missing record looks the same as an unmapped one.
                if (objOrigem != null)
                {
                    #region ItemPorObjDePara
                    // The "code" shown is not the same field for every kind. A job title shows its
                    // classification, a department its CodigoUtilizado, a bearer its number, and a
                    // schedule its CodEscala. The other kinds show Codigo.
                    switch (itemDePara.TipoObjDePara)
                    {
                       
                        case TipoItemDePara.Cargo:
                            e.Style.Text = ((Cargo)objOrigem).Classificacao;
                            break;
                        case TipoItemDePara.Depto:
                            e.Style.Text = ((Departamento)objOrigem).CodigoUtilizado;
                            break;
                        case TipoItemDePara.Escala:
                            e.Style.Text = ((Escala)objOrigem).CodEscala.ToString();
                            break;
                        case TipoItemDePara.Evento:
                            // A pay item is read as Evento, and its code and description are taken
                            // from it.
                            e.Style.Text = ((Evento)objOrigem).Codigo.ToString();
                            break;
                        case TipoItemDePara.GrupoRubrica:
                            e.Style.Text = ((GrupoEventos)objOrigem).Codigo.ToString();
                            break;
                        case TipoItemDePara.FormaPagamento:
                            // Payment methods, bearers and histories are assigned without
                            // ToString, so their code fields are already text. The other kinds
                            // convert a non-text code.
                            e.Style.Text = ((FormaPagamento)objOrigem).Codigo;
                            break;
                        case TipoItemDePara.Municipio:
                            e.Style.Text = ((Municipio)objOrigem).Codigo.ToString();
                            break;
                        case TipoItemDePara.Portador:
                            e.Style.Text = ((Portador)objOrigem).Numero;
                            break;
                        case TipoItemDePara.Sindicato:
                            e.Style.Text = ((SindicatoBase)objOrigem).Codigo.ToString();
                            break;
                        case TipoItemDePara.Historico:
                            e.Style.Text = ((Historico)objOrigem).Codigo;
                            break;
                        case TipoItemDePara.ConselhoProfissional:
                            e.Style.Text = ((Conselho)objOrigem).Codigo.ToString();
                            break;
                        case TipoItemDePara.FaixaSalarial:
                            e.Style.Text = ((FaixaSalarial)objOrigem).Codigo.ToString();
                            break;
                        case TipoItemDePara.LinhaTransporte:
                            e.Style.Text = ((LinhaTransporte)objOrigem).Codigo.ToString();
                            break;
                    }
                    #endregion
                }
                else
                    e.Style.Text = string.Empty;
            }
            else if (e.Column == descOrigemGridColumn)
            {
                // The description column shows Descricao for most kinds, but Nome for groups of
                // pay items, municipalities, unions and transport lines, and NomeFantasia for
                // bearers.
                if (objOrigem != null)
                {
                    #region ItemPorObjDePara
                    switch (itemDePara.TipoObjDePara)
                    {
                        
                        case TipoItemDePara.Cargo:
                            e.Style.Text = ((Cargo)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.Depto:
                            e.Style.Text = ((Departamento)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.Escala:
                            e.Style.Text = ((Escala)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.Evento:
                            e.Style.Text = ((Evento)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.GrupoRubrica:
                            e.Style.Text = ((GrupoEventos)objOrigem).Nome;
                            break;
                        case TipoItemDePara.FormaPagamento:
                            e.Style.Text = ((FormaPagamento)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.Municipio:
                            e.Style.Text = ((Municipio)objOrigem).Nome;
                            break;
                        case TipoItemDePara.Portador:
                            // Bearers show NomeFantasia here even though the search window also
                            // lists RazaoSocial, so two bearers with the same trade name look
                            // alike in the grid.
                            e.Style.Text = ((Portador)objOrigem).NomeFantasia;
                            break;
                        case TipoItemDePara.Sindicato:
                            e.Style.Text = ((SindicatoBase)objOrigem).Nome;
                            break;
                        case TipoItemDePara.Historico:
                            e.Style.Text = ((Historico)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.ConselhoProfissional:
                            e.Style.Text = ((Conselho)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.FaixaSalarial:
                            e.Style.Text = ((FaixaSalarial)objOrigem).Descricao;
                            break;
                        case TipoItemDePara.LinhaTransporte:
                            e.Style.Text = ((LinhaTransporte)objOrigem).Nome;
                            break;
                    }
                    #endregion
                }
                else
                    e.Style.Text = string.Empty;
            }
            else if (e.Column == codigoDestinoGridColumn)
            {
                // The target code column uses the same field per kind as the source code column,
                // so the two codes in a row can be compared directly.
                if (objDestino != null)
                {
                    #region ItemPorObjDePara
                    switch (itemDePara.TipoObjDePara)
                    {
                        
                        case TipoItemDePara.Cargo:
                            e.Style.Text = ((Cargo)objDestino).Classificacao;
                            break;
                        case TipoItemDePara.Depto:
                            e.Style.Text = ((Departamento)objDestino).CodigoUtilizado;
                            break;
                        case TipoItemDePara.Escala:
                            e.Style.Text = ((Escala)objDestino).CodEscala.ToString();
                            break;
                        case TipoItemDePara.Evento:
                            e.Style.Text = ((Evento)objDestino).Codigo.ToString();
                            break;
                        case TipoItemDePara.GrupoRubrica:
                            e.Style.Text = ((GrupoEventos)objDestino).Codigo.ToString();
                            break;
                        case TipoItemDePara.FormaPagamento:
                            e.Style.Text = ((FormaPagamento)objDestino).Codigo;
                            break;
                        case TipoItemDePara.Municipio:
                            e.Style.Text = ((Municipio)objDestino).Codigo.ToString();
                            break;
                        case TipoItemDePara.Portador:
                            e.Style.Text = ((Portador)objDestino).Numero;
                            break;
                        case TipoItemDePara.Sindicato:
                            e.Style.Text = ((SindicatoBase)objDestino).Codigo.ToString();
                            break;
                        case TipoItemDePara.Historico:
                            e.Style.Text = ((Historico)objDestino).Codigo;
                            break;
                        case TipoItemDePara.ConselhoProfissional:
                            e.Style.Text = ((Conselho)objDestino).Codigo.ToString();
                            break;
                        case TipoItemDePara.FaixaSalarial:
                            e.Style.Text = ((FaixaSalarial)objDestino).Codigo.ToString();
                            break;
                        case TipoItemDePara.LinhaTransporte:
                            e.Style.Text = ((LinhaTransporte)objDestino).Codigo.ToString();
                            break;
                    }
                    #endregion
                }
                else
                    e.Style.Text = string.Empty;
            }
            else if (e.Column == descDestinoGridColumn)
            {
                // The target description follows the same field choice as the source description
                // above.
                if (objDestino != null)
                {
                    #region ItemPorObjDePara
                    switch (itemDePara.TipoObjDePara)
                    {
                        
                        case TipoItemDePara.Cargo:
                            e.Style.Text = ((Cargo)objDestino).Descricao;
                            break;
                        case TipoItemDePara.Depto:
                            e.Style.Text = ((Departamento)objDestino).Descricao;
                            break;
                        case TipoItemDePara.Escala:
                            e.Style.Text = ((Escala)objDestino).Descricao;
                            break;
                        case TipoItemDePara.Evento:
                            e.Style.Text = ((Evento)objDestino).Descricao;
                            break;
                        case TipoItemDePara.GrupoRubrica:
                            e.Style.Text = ((GrupoEventos)objDestino).Nome;
                            break;
                        case TipoItemDePara.FormaPagamento:
                            e.Style.Text = ((FormaPagamento)objDestino).Descricao;
                            break;
                        case TipoItemDePara.Municipio:
                            e.Style.Text = ((Municipio)objDestino).Nome;
                            break;
                        case TipoItemDePara.Portador:
                            e.Style.Text = ((Portador)objDestino).NomeFantasia;
                            break;
                        case TipoItemDePara.Sindicato:
                            e.Style.Text = ((SindicatoBase)objDestino).Nome;
                            break;
                        case TipoItemDePara.Historico:
                            e.Style.Text = ((Historico)objDestino).Descricao;
                            break;
                        case TipoItemDePara.ConselhoProfissional:
                            e.Style.Text = ((Conselho)objDestino).Descricao;
                            break;
                        case TipoItemDePara.FaixaSalarial:
                            e.Style.Text = ((FaixaSalarial)objDestino).Descricao;
                            break;
                        case TipoItemDePara.LinhaTransporte:
                            e.Style.Text = ((LinhaTransporte)objDestino).Nome;
                            break;
                    }
                    #endregion
                }
                else
                    e.Style.Text = string.Empty;
            }
            else if (e.Column == f4GridColumn)
            {
                // Setting CellType to PushButton turns this cell into a button. Its click raises
                // CellButtonClicked, which the constructor wires to cellButtonClicked.
                e.Style.CellType = "PushButton";
                e.Style.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
                // The Description text is drawn on the button face. The column header itself reads
                // F4, as set in InitializeComponent.
                e.Style.Description = "...";
            }
        }

        /// <summary>
        /// The event comes from the inner grid control, whose parent is the WKGrid. If that parent
        /// is not a WKGrid, the click is ignored.
        /// </summary>
        private void cellButtonClicked(object sender, Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventArgs e)
        {
            // The sender is the inner grid control, so its parent is taken to reach the WKGrid
            // that owns the row data.
            WKGrid grid = ((Control)sender).Parent as WKGrid;
            if (grid != null)
            {
                // The row index in the event is passed straight to the grid. This resolves to the
                // row's ItemDePara, or to null for a row with no item.
                ItemDePara itemDePara = grid.GridControl.GetDataSourceFromRow(e.RowIndex) as ItemDePara;
                // A null item returns at once inside MostraF4ItemDePara, so a click on a row
                // without data has no effect.
                MostraF4ItemDePara(itemDePara);
            }
        }

        /// <summary>
        /// F4 opens the search only when exactly one row is selected. With none or several
        /// selected, the key does nothing.
        /// </summary>
        private void gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                // The sender is cast straight to WKGridControl, which assumes this handler is
                // attached only to the GridControl of a WKGrid, as the constructor does.
                int[] rows = ((WKGridControl)sender).GetSelectedRows();
                if (rows.Length == 1)
                {
                    // rows[0] is a grid row index in the same numbering used elsewhere, where the
                    // header is row 0 and data starts at row 1.
                    ItemDePara itemDePara = ((WKGridControl)sender).GetDataSourceFromRow(rows[0]) as ItemDePara;
                    MostraF4ItemDePara(itemDePara);
                }

            }
        }

        /// <summary>
        /// Row 0 is the header row, so a double-click there does not open a search.
        /// </summary>
        private void OnCellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // A double-click on any column, not only the F4 button column, opens the search for
            // that row.
            if (e.RowIndex > 0)
            {
                // The row index maps to the row's ItemDePara through the grid's data source. A row
                // without one gives null, which MostraF4ItemDePara ignores.
                ItemDePara itemDePara = ((WKGridControl)sender).GetDataSourceFromRow(e.RowIndex) as ItemDePara;
                this.MostraF4ItemDePara(itemDePara);
            }
        }
        #endregion

        /// <summary>
        /// A tab is removed when its grid has no items. This runs on Load, so the Itens…DePara
        /// properties must be assigned before the form is shown, or every tab is dropped. Removal
        /// uses the tab page objects themselves, so the order of the remaining tabs does not
        /// matter.
        /// </summary>
        private void DeParaForm_Load(object sender, EventArgs e)
        {
            // The IList cast works for the ItemDePara arrays that the properties assign, because
            // arrays implement IList. Example: a zero-length array gives a Count of 0, so the tab
            // is removed even though TemDePara still reports true.
            if (cargosGrid.DataSource == null || ((IList)cargosGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(cargosTabPage);
            // Each kind is checked on its own, so any mix of tabs can remain. The first remaining
            // tab becomes the selected one.
            if (departamentosGrid.DataSource == null || ((IList)departamentosGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(departamentosTabPage);
            if (escalasGrid.DataSource == null || ((IList)escalasGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(escalasTabPage);
            if (sindicatosGrid.DataSource == null || ((IList)sindicatosGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(sindicatosTabPage);
            if (municipiosGrid.DataSource == null || ((IList)municipiosGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(municipiosTabPage);
            if (eventosGrid.DataSource == null || ((IList)eventosGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(eventosTabPage);
            if (grupoRubricasGrid.DataSource == null || ((IList)grupoRubricasGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(grupoRubricasTabPage);
            if (formasPagtoGrid.DataSource == null || ((IList)formasPagtoGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(formasPagtoTabPage);
            if (portadoresGrid.DataSource == null || ((IList)portadoresGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(portadoresTabPage);
            if (historicosGrid.DataSource == null || ((IList)historicosGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(historicosTabPage);
            if (consProfissionalGrid.DataSource == null || ((IList)consProfissionalGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(consProfissionalTabPage);
            if (faixaSalarialGrid.DataSource == null || ((IList)faixaSalarialGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(faixaSalarialTabPage);
            // Transport lines are checked last. Their tab can still be removed even when every
            // other tab stays.
            if (linhasTransporteGrid.DataSource == null || ((IList)linhasTransporteGrid.DataSource).Count == 0)
                this.acoesTabControl.TabPages.Remove(linhasTransporteTabPage);
        }

        /// <summary>
        /// Checks the kinds in a fixed order and stops at the first row whose target id is still 0.
        /// It then switches to that tab, focuses the grid and selects the row. DialogResult is set
        /// to OK only when every present list is fully mapped. Returning early leaves the dialog
        /// open. A list that is null is skipped, and an empty list passes.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // This null test and the loop below read the list through the property, which goes
            // back to the grid's DataSource each time. The list seen here is therefore the one the
            // grid holds when OK is clicked.
            if (ItensCargoDePara != null)
            {
                // Rows are checked in array order, so only the first unmapped row of the first
                // incomplete kind is reported, and later gaps surface on later clicks.
                for (int i = 0; i < ItensCargoDePara.Length; i++)
                {
                    // An IdDestino of 0 marks an unmapped row. It is the same value
                    // grid_LoadCellStyle treats as not chosen.
                    if (ItensCargoDePara[i].IdDestino == 0)
                    {
                        // The message names the kind whose row is missing its target. The user
                        // then picks it with F4, a double-click or the button, and clicks OK
                        // again.
                        MessageBox("O cargo destino deve ser informado.");
                        // The tab is selected before Focus, because a control on a hidden tab page
                        // cannot take focus.
                        acoesTabControl.SelectedTab = cargosTabPage;
                        cargosGrid.Focus();
                        // Grid rows count from 1 because row 0 is the header. For example, the
                        // third item (i = 2) is row 3.
                        cargosGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            // The kinds are checked in the same order as the tabs are added in
            // InitializeComponent, so the reported gap is always on the leftmost incomplete tab.
            if (ItensDepartamentoDePara != null)
            {
                for (int i = 0; i < ItensDepartamentoDePara.Length; i++)
                {
                    if (ItensDepartamentoDePara[i].IdDestino == 0)
                    {
                        MessageBox("O departamento destino deve ser informado.");
                        acoesTabControl.SelectedTab = departamentosTabPage;
                        departamentosGrid.Focus();
                        departamentosGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensEscalaDePara != null)
            {
                for (int i = 0; i < ItensEscalaDePara.Length; i++)
                {
                    if (ItensEscalaDePara[i].IdDestino == 0)
                    {
                        MessageBox("A escala destino deve ser informada.");
                        acoesTabControl.SelectedTab = escalasTabPage;
                        escalasGrid.Focus();
                        escalasGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensSindicatoDePara != null)
            {
                for (int i = 0; i < ItensSindicatoDePara.Length; i++)
                {
                    if (ItensSindicatoDePara[i].IdDestino == 0)
                    {
                        MessageBox("O sindicato destino deve ser informado.");
                        acoesTabControl.SelectedTab = sindicatosTabPage;
                        sindicatosGrid.Focus();
                        sindicatosGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            // Pay items are reported as rubricas, matching the tab label Rubricas.
            if (ItensEventoDePara != null)
            {
                for (int i = 0; i < ItensEventoDePara.Length; i++)
                {
                    if (ItensEventoDePara[i].IdDestino == 0)
                    {
                        MessageBox("A rubrica destino deve ser informada.");
                        acoesTabControl.SelectedTab = eventosTabPage;
                        eventosGrid.Focus();
                        eventosGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensGrupoDePara != null)
            {
                for (int i = 0; i < ItensGrupoDePara.Length; i++)
                {
                    if (ItensGrupoDePara[i].IdDestino == 0)
                    {
                        MessageBox("O grupo de rubricas destino deve ser informado.");
                        acoesTabControl.SelectedTab = grupoRubricasTabPage;
                        grupoRubricasGrid.Focus();
                        grupoRubricasGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensMunicipioDePara != null)
            {
                for (int i = 0; i < ItensMunicipioDePara.Length; i++)
                {
                    if (ItensMunicipioDePara[i].IdDestino == 0)
                    {
                        MessageBox("O município destino deve ser informado.");
                        acoesTabControl.SelectedTab = municipiosTabPage;
                        municipiosGrid.Focus();
                        municipiosGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensFormaPagamentoDePara != null)
            {
                for (int i = 0; i < ItensFormaPagamentoDePara.Length; i++)
                {
                    if (ItensFormaPagamentoDePara[i].IdDestino == 0)
                    {
                        MessageBox("A forma de pagamento destino deve ser informada.");
                        acoesTabControl.SelectedTab = formasPagtoTabPage;
                        formasPagtoGrid.Focus();
                        formasPagtoGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensPortadorDePara != null)
            {
                for (int i = 0; i < ItensPortadorDePara.Length; i++)
                {
                    if (ItensPortadorDePara[i].IdDestino == 0)
                    {
                        MessageBox("O portador destino deve ser informado.");
                        acoesTabControl.SelectedTab = portadoresTabPage;
                        portadoresGrid.Focus();
                        portadoresGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensHistoricoDePara != null)
            {
                for (int i = 0; i < ItensHistoricoDePara.Length; i++)
                {
                    if (ItensHistoricoDePara[i].IdDestino == 0)
                    {
                        MessageBox("O histórico destino deve ser informado.");
                        acoesTabControl.SelectedTab = historicosTabPage;
                        historicosGrid.Focus();
                        historicosGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensConselhoDePara != null)
            {
                for (int i = 0; i < ItensConselhoDePara.Length; i++)
                {
                    if (ItensConselhoDePara[i].IdDestino == 0)
                    {
                        MessageBox("O conselho profissional destino deve ser informado.");
                        acoesTabControl.SelectedTab = consProfissionalTabPage;
                        consProfissionalGrid.Focus();
                        consProfissionalGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            if (ItensFaixasSalariaisDePara != null)
            {
                for (int i = 0; i < ItensFaixasSalariaisDePara.Length; i++)
                {
                    if (ItensFaixasSalariaisDePara[i].IdDestino == 0)
                    {
                        MessageBox("A faixa salarial destino deve ser informada.");
                        acoesTabControl.SelectedTab = faixaSalarialTabPage;
                        faixaSalarialGrid.Focus();
                        faixaSalarialGrid.SetSelectedRows(new int[] { i + 1 });
                        return;
                    }
                }
            }
            // The transport line check is the last one. Passing it leads straight to setting
            // DialogResult.
            if (ItensLinhasTransporteDePara != null)
            {
                for (int i = 0; i < ItensLinhasTransporteDePara.Length; i++)
                {
                    if (ItensLinhasTransporteDePara[i].IdDestino == 0)
                    {
                        MessageBox("A linha de transporte destino deve ser informada.");
                        acoesTabControl.SelectedTab = linhasTransporteTabPage;
                        linhasTransporteGrid.Focus();
                        linhasTransporteGrid.SetSelectedRows(new int[] { i + 1 });
                        // Returning here keeps the dialog open, with the offending transport line
                        // row selected.
                        return;
                    }
                }
            }
            // This is the only path that closes the dialog with OK. Cancel closes it through the
            // button's own DialogResult, without any check.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Designer
        /// <summary>
        /// The five column objects below are shared by every grid. Changing one column's width or
        /// title changes it in all tabs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// MappingName is null on all five columns, so no cell text comes from data binding.
        /// grid_LoadCellStyle fills every cell.
        /// </summary>
        private WKGridColumn codigoOrigemGridColumn;
        private WKGridColumn descOrigemGridColumn;
        private WKGridColumn codigoDestinoGridColumn;
        private WKGridColumn descDestinoGridColumn;
        /// <summary>
        /// This is the narrowest column. grid_LoadCellStyle turns each of its cells into a push
        /// button.
        /// </summary>
        private WKGridColumn f4GridColumn;
        /// <summary>
        /// okButton has no DialogResult of its own. Only okButton_Click closes the dialog, by
        /// setting the form's DialogResult.
        /// </summary>
        private Button okButton;
        private Button cancelarButton;
        /// <summary>
        /// Multiline lets the thirteen tabs wrap onto several rows instead of scrolling. Removing
        /// tabs in Load can change how many rows are needed.
        /// </summary>
        private TabControl acoesTabControl;
        private TabPage cargosTabPage;
        private WKGrid cargosGrid;
        private TabPage departamentosTabPage;
        private WKGrid departamentosGrid;
        private TabPage escalasTabPage;
        private TabPage sindicatosTabPage;
        private TabPage eventosTabPage;
        private TabPage municipiosTabPage;
        private TabPage formasPagtoTabPage;
        private TabPage portadoresTabPage;
        private WKGrid escalasGrid;
        private WKGrid sindicatosGrid;
        private WKGrid eventosGrid;
        private WKGrid municipiosGrid;
        private WKGrid formasPagtoGrid;
        private WKGrid portadoresGrid;
        private TabPage historicosTabPage;
        private WKGrid historicosGrid;
        private TabPage consProfissionalTabPage;
        private WKGrid consProfissionalGrid;
        private TabPage faixaSalarialTabPage;
        private WKGrid faixaSalarialGrid;
        private TabPage grupoRubricasTabPage;
        private WKGrid grupoRubricasGrid;
        private TabPage linhasTransporteTabPage;
        private WKGrid linhasTransporteGrid;

        /// <summary>
        /// Designer layout. It creates the controls, adds the same five column objects to each of
        /// the thirteen grids, subscribes every grid's LoadCellStyle to grid_LoadCellStyle, and
        /// hooks Load and the OK button. Each SuspendLayout or BeginInit call is paired with a
        /// ResumeLayout or EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeParaForm));
            this.codigoOrigemGridColumn = new WKGridColumn();
            this.descOrigemGridColumn = new WKGridColumn();
            this.codigoDestinoGridColumn = new WKGridColumn();
            this.descDestinoGridColumn = new WKGridColumn();
            this.f4GridColumn = new WKGridColumn();
            this.okButton = new Button();
            this.cancelarButton = new Button();
            this.acoesTabControl = new TabControl();
            this.cargosTabPage = new TabPage();
            this.cargosGrid = new WKGrid();
            this.departamentosTabPage = new TabPage();
            this.departamentosGrid = new WKGrid();
            this.escalasTabPage = new TabPage();
            this.escalasGrid = new WKGrid();
            this.sindicatosTabPage = new TabPage();
            this.sindicatosGrid = new WKGrid();
            this.eventosTabPage = new TabPage();
            this.eventosGrid = new WKGrid();
            this.grupoRubricasTabPage = new TabPage();
            this.grupoRubricasGrid = new WKGrid();
            this.municipiosTabPage = new TabPage();
            this.municipiosGrid = new WKGrid();
            this.formasPagtoTabPage = new TabPage();
            this.formasPagtoGrid = new WKGrid();
            this.portadoresTabPage = new TabPage();
            this.portadoresGrid = new WKGrid();
            this.historicosTabPage = new TabPage();
            this.historicosGrid = new WKGrid();
            this.consProfissionalTabPage = new TabPage();
            this.consProfissionalGrid = new WKGrid();
            this.faixaSalarialTabPage = new TabPage();
            this.faixaSalarialGrid = new WKGrid();
            this.linhasTransporteTabPage = new TabPage();
            this.linhasTransporteGrid = new WKGrid();
            this.acoesTabControl.SuspendLayout();
            this.cargosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cargosGrid)).BeginInit();
            this.departamentosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.departamentosGrid)).BeginInit();
            this.escalasTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.escalasGrid)).BeginInit();
            this.sindicatosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sindicatosGrid)).BeginInit();
            this.eventosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventosGrid)).BeginInit();
            this.grupoRubricasTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grupoRubricasGrid)).BeginInit();
            this.municipiosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.municipiosGrid)).BeginInit();
            this.formasPagtoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formasPagtoGrid)).BeginInit();
            this.portadoresTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portadoresGrid)).BeginInit();
            this.historicosTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historicosGrid)).BeginInit();
            this.consProfissionalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consProfissionalGrid)).BeginInit();
            this.faixaSalarialTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faixaSalarialGrid)).BeginInit();
            this.linhasTransporteTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linhasTransporteGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // codigoOrigemGridColumn
            // 
            this.codigoOrigemGridColumn.DefaultWidth = 80;
            this.codigoOrigemGridColumn.MappingName = null;
            this.codigoOrigemGridColumn.Text = "Cód. Origem";
            // 
            // descOrigemGridColumn
            // 
            this.descOrigemGridColumn.DefaultWidth = 200;
            this.descOrigemGridColumn.MappingName = null;
            this.descOrigemGridColumn.Text = "Descrição Origem";
            // 
            // codigoDestinoGridColumn
            // 
            this.codigoDestinoGridColumn.DefaultWidth = 80;
            this.codigoDestinoGridColumn.MappingName = null;
            this.codigoDestinoGridColumn.Text = "Cód. Destino";
            // 
            // descDestinoGridColumn
            // 
            this.descDestinoGridColumn.DefaultWidth = 200;
            this.descDestinoGridColumn.MappingName = null;
            this.descDestinoGridColumn.Text = "Descrição Destino";
            // 
            // f4GridColumn
            // 
            this.f4GridColumn.DefaultWidth = 20;
            this.f4GridColumn.HorizontalAlignment = GridHorizontalAlignment.Center;
            this.f4GridColumn.MappingName = null;
            this.f4GridColumn.Text = "F4";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(745, 329);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelarButton.DialogResult = DialogResult.Cancel;
            this.cancelarButton.Location = new System.Drawing.Point(826, 329);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 2;
            this.cancelarButton.Text = "&Cancelar";
            this.cancelarButton.UseVisualStyleBackColor = true;
            // 
            // acoesTabControl
            // 
            this.acoesTabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.acoesTabControl.Controls.Add(this.cargosTabPage);
            this.acoesTabControl.Controls.Add(this.departamentosTabPage);
            this.acoesTabControl.Controls.Add(this.escalasTabPage);
            this.acoesTabControl.Controls.Add(this.sindicatosTabPage);
            this.acoesTabControl.Controls.Add(this.eventosTabPage);
            this.acoesTabControl.Controls.Add(this.grupoRubricasTabPage);
            this.acoesTabControl.Controls.Add(this.municipiosTabPage);
            this.acoesTabControl.Controls.Add(this.formasPagtoTabPage);
            this.acoesTabControl.Controls.Add(this.portadoresTabPage);
            this.acoesTabControl.Controls.Add(this.historicosTabPage);
            this.acoesTabControl.Controls.Add(this.consProfissionalTabPage);
            this.acoesTabControl.Controls.Add(this.faixaSalarialTabPage);
            this.acoesTabControl.Controls.Add(this.linhasTransporteTabPage);
            this.acoesTabControl.Location = new System.Drawing.Point(12, 12);
            this.acoesTabControl.Multiline = true;
            this.acoesTabControl.Name = "acoesTabControl";
            this.acoesTabControl.SelectedIndex = 0;
            this.acoesTabControl.Size = new System.Drawing.Size(889, 308);
            this.acoesTabControl.TabIndex = 0;
            // 
            // cargosTabPage
            // 
            this.cargosTabPage.BackColor = System.Drawing.Color.Transparent;
            this.cargosTabPage.Controls.Add(this.cargosGrid);
            this.cargosTabPage.Location = new System.Drawing.Point(4, 40);
            this.cargosTabPage.Name = "cargosTabPage";
            this.cargosTabPage.Size = new System.Drawing.Size(881, 264);
            this.cargosTabPage.TabIndex = 0;
            this.cargosTabPage.Text = "Cargos";
            this.cargosTabPage.UseVisualStyleBackColor = true;
            // 
            // cargosGrid
            // 
            this.cargosGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.cargosGrid.Dock = DockStyle.Fill;
            this.cargosGrid.Location = new System.Drawing.Point(0, 0);
            this.cargosGrid.Name = "cargosGrid";
            this.cargosGrid.Size = new System.Drawing.Size(881, 264);
            this.cargosGrid.TabIndex = 0;
            this.cargosGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // departamentosTabPage
            // 
            this.departamentosTabPage.Controls.Add(this.departamentosGrid);
            this.departamentosTabPage.Location = new System.Drawing.Point(4, 40);
            this.departamentosTabPage.Name = "departamentosTabPage";
            this.departamentosTabPage.Size = new System.Drawing.Size(881, 264);
            this.departamentosTabPage.TabIndex = 2;
            this.departamentosTabPage.Text = "Departamentos";
            this.departamentosTabPage.UseVisualStyleBackColor = true;
            // 
            // departamentosGrid
            // 
            this.departamentosGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.departamentosGrid.Dock = DockStyle.Fill;
            this.departamentosGrid.Location = new System.Drawing.Point(0, 0);
            this.departamentosGrid.Name = "departamentosGrid";
            this.departamentosGrid.Size = new System.Drawing.Size(881, 264);
            this.departamentosGrid.TabIndex = 0;
            this.departamentosGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // escalasTabPage
            // 
            this.escalasTabPage.Controls.Add(this.escalasGrid);
            this.escalasTabPage.Location = new System.Drawing.Point(4, 22);
            this.escalasTabPage.Name = "escalasTabPage";
            this.escalasTabPage.Size = new System.Drawing.Size(881, 282);
            this.escalasTabPage.TabIndex = 1;
            this.escalasTabPage.Text = "Escalas";
            this.escalasTabPage.UseVisualStyleBackColor = true;
            // 
            // escalasGrid
            // 
            this.escalasGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.escalasGrid.Dock = DockStyle.Fill;
            this.escalasGrid.Location = new System.Drawing.Point(0, 0);
            this.escalasGrid.Name = "escalasGrid";
            this.escalasGrid.Size = new System.Drawing.Size(881, 282);
            this.escalasGrid.TabIndex = 0;
            this.escalasGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // sindicatosTabPage
            // 
            this.sindicatosTabPage.Controls.Add(this.sindicatosGrid);
            this.sindicatosTabPage.Location = new System.Drawing.Point(4, 22);
            this.sindicatosTabPage.Name = "sindicatosTabPage";
            this.sindicatosTabPage.Size = new System.Drawing.Size(881, 282);
            this.sindicatosTabPage.TabIndex = 7;
            this.sindicatosTabPage.Text = "Sindicatos";
            this.sindicatosTabPage.UseVisualStyleBackColor = true;
            // 
            // sindicatosGrid
            // 
            this.sindicatosGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.sindicatosGrid.Dock = DockStyle.Fill;
            this.sindicatosGrid.Location = new System.Drawing.Point(0, 0);
            this.sindicatosGrid.Name = "sindicatosGrid";
            this.sindicatosGrid.Size = new System.Drawing.Size(881, 282);
            this.sindicatosGrid.TabIndex = 0;
            this.sindicatosGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // eventosTabPage
            // 
            this.eventosTabPage.Controls.Add(this.eventosGrid);
            this.eventosTabPage.Location = new System.Drawing.Point(4, 22);
            this.eventosTabPage.Name = "eventosTabPage";
            this.eventosTabPage.Size = new System.Drawing.Size(881, 282);
            this.eventosTabPage.TabIndex = 3;
            this.eventosTabPage.Text = "Rubricas";
            this.eventosTabPage.UseVisualStyleBackColor = true;
            // 
            // eventosGrid
            // 
            this.eventosGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.eventosGrid.Dock = DockStyle.Fill;
            this.eventosGrid.Location = new System.Drawing.Point(0, 0);
            this.eventosGrid.Name = "eventosGrid";
            this.eventosGrid.Size = new System.Drawing.Size(881, 282);
            this.eventosGrid.TabIndex = 0;
            this.eventosGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // grupoRubricasTabPage
            // 
            this.grupoRubricasTabPage.Controls.Add(this.grupoRubricasGrid);
            this.grupoRubricasTabPage.Location = new System.Drawing.Point(4, 40);
            this.grupoRubricasTabPage.Name = "grupoRubricasTabPage";
            this.grupoRubricasTabPage.Size = new System.Drawing.Size(881, 264);
            this.grupoRubricasTabPage.TabIndex = 11;
            this.grupoRubricasTabPage.Text = "Grupo Rubricas";
            this.grupoRubricasTabPage.UseVisualStyleBackColor = true;
            // 
            // grupoRubricasGrid
            // 
            this.grupoRubricasGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.grupoRubricasGrid.Dock = DockStyle.Fill;
            this.grupoRubricasGrid.Location = new System.Drawing.Point(0, 0);
            this.grupoRubricasGrid.Name = "grupoRubricasGrid";
            this.grupoRubricasGrid.Size = new System.Drawing.Size(881, 264);
            this.grupoRubricasGrid.TabIndex = 1;
            this.grupoRubricasGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // municipiosTabPage
            // 
            this.municipiosTabPage.Controls.Add(this.municipiosGrid);
            this.municipiosTabPage.Location = new System.Drawing.Point(4, 40);
            this.municipiosTabPage.Name = "municipiosTabPage";
            this.municipiosTabPage.Size = new System.Drawing.Size(881, 264);
            this.municipiosTabPage.TabIndex = 4;
            this.municipiosTabPage.Text = "Municípios";
            this.municipiosTabPage.UseVisualStyleBackColor = true;
            // 
            // municipiosGrid
            // 
            this.municipiosGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.municipiosGrid.Dock = DockStyle.Fill;
            this.municipiosGrid.Location = new System.Drawing.Point(0, 0);
            this.municipiosGrid.Name = "municipiosGrid";
            this.municipiosGrid.Size = new System.Drawing.Size(881, 264);
            this.municipiosGrid.TabIndex = 0;
            this.municipiosGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // formasPagtoTabPage
            // 
            this.formasPagtoTabPage.Controls.Add(this.formasPagtoGrid);
            this.formasPagtoTabPage.Location = new System.Drawing.Point(4, 22);
            this.formasPagtoTabPage.Name = "formasPagtoTabPage";
            this.formasPagtoTabPage.Size = new System.Drawing.Size(881, 282);
            this.formasPagtoTabPage.TabIndex = 5;
            this.formasPagtoTabPage.Text = "Formas de Pagamento";
            this.formasPagtoTabPage.UseVisualStyleBackColor = true;
            // 
            // formasPagtoGrid
            // 
            this.formasPagtoGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.formasPagtoGrid.Dock = DockStyle.Fill;
            this.formasPagtoGrid.Location = new System.Drawing.Point(0, 0);
            this.formasPagtoGrid.Name = "formasPagtoGrid";
            this.formasPagtoGrid.Size = new System.Drawing.Size(881, 282);
            this.formasPagtoGrid.TabIndex = 0;
            this.formasPagtoGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // portadoresTabPage
            // 
            this.portadoresTabPage.Controls.Add(this.portadoresGrid);
            this.portadoresTabPage.Location = new System.Drawing.Point(4, 22);
            this.portadoresTabPage.Name = "portadoresTabPage";
            this.portadoresTabPage.Size = new System.Drawing.Size(881, 282);
            this.portadoresTabPage.TabIndex = 6;
            this.portadoresTabPage.Text = "Portadores";
            this.portadoresTabPage.UseVisualStyleBackColor = true;
            // 
            // portadoresGrid
            // 
            this.portadoresGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.portadoresGrid.Dock = DockStyle.Fill;
            this.portadoresGrid.Location = new System.Drawing.Point(0, 0);
            this.portadoresGrid.Name = "portadoresGrid";
            this.portadoresGrid.Size = new System.Drawing.Size(881, 282);
            this.portadoresGrid.TabIndex = 0;
            this.portadoresGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // historicosTabPage
            // 
            this.historicosTabPage.Controls.Add(this.historicosGrid);
            this.historicosTabPage.Location = new System.Drawing.Point(4, 22);
            this.historicosTabPage.Name = "historicosTabPage";
            this.historicosTabPage.Size = new System.Drawing.Size(881, 282);
            this.historicosTabPage.TabIndex = 8;
            this.historicosTabPage.Text = "Históricos";
            this.historicosTabPage.UseVisualStyleBackColor = true;
            // 
            // historicosGrid
            // 
            this.historicosGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.historicosGrid.Dock = DockStyle.Fill;
            this.historicosGrid.Location = new System.Drawing.Point(0, 0);
            this.historicosGrid.Name = "historicosGrid";
            this.historicosGrid.Size = new System.Drawing.Size(881, 282);
            this.historicosGrid.TabIndex = 0;
            this.historicosGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // consProfissionalTabPage
            // 
            this.consProfissionalTabPage.Controls.Add(this.consProfissionalGrid);
            this.consProfissionalTabPage.Location = new System.Drawing.Point(4, 22);
            this.consProfissionalTabPage.Name = "consProfissionalTabPage";
            this.consProfissionalTabPage.Size = new System.Drawing.Size(881, 282);
            this.consProfissionalTabPage.TabIndex = 9;
            this.consProfissionalTabPage.Text = "Conselho Profissional";
            this.consProfissionalTabPage.UseVisualStyleBackColor = true;
            // 
            // consProfissionalGrid
            // 
            this.consProfissionalGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.consProfissionalGrid.Dock = DockStyle.Fill;
            this.consProfissionalGrid.Location = new System.Drawing.Point(0, 0);
            this.consProfissionalGrid.Name = "consProfissionalGrid";
            this.consProfissionalGrid.Size = new System.Drawing.Size(881, 282);
            this.consProfissionalGrid.TabIndex = 0;
            this.consProfissionalGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // faixaSalarialTabPage
            // 
            this.faixaSalarialTabPage.Controls.Add(this.faixaSalarialGrid);
            this.faixaSalarialTabPage.Location = new System.Drawing.Point(4, 22);
            this.faixaSalarialTabPage.Name = "faixaSalarialTabPage";
            this.faixaSalarialTabPage.Size = new System.Drawing.Size(881, 282);
            this.faixaSalarialTabPage.TabIndex = 10;
            this.faixaSalarialTabPage.Text = "Faixas Salariais";
            this.faixaSalarialTabPage.UseVisualStyleBackColor = true;
            // 
            // faixaSalarialGrid
            // 
            this.faixaSalarialGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.faixaSalarialGrid.Dock = DockStyle.Fill;
            this.faixaSalarialGrid.Location = new System.Drawing.Point(0, 0);
            this.faixaSalarialGrid.Name = "faixaSalarialGrid";
            this.faixaSalarialGrid.Size = new System.Drawing.Size(881, 282);
            this.faixaSalarialGrid.TabIndex = 1;
            this.faixaSalarialGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // linhasTransporteTabPage
            // 
            this.linhasTransporteTabPage.Controls.Add(this.linhasTransporteGrid);
            this.linhasTransporteTabPage.Location = new System.Drawing.Point(4, 40);
            this.linhasTransporteTabPage.Name = "linhasTransporteTabPage";
            this.linhasTransporteTabPage.Size = new System.Drawing.Size(881, 264);
            this.linhasTransporteTabPage.TabIndex = 12;
            this.linhasTransporteTabPage.Text = "Linhas de Transporte";
            this.linhasTransporteTabPage.UseVisualStyleBackColor = true;
            // 
            // linhasTransporteGrid
            // 
            this.linhasTransporteGrid.Columns.AddRange(new WKGridColumn[] {
                this.codigoOrigemGridColumn,
                this.descOrigemGridColumn,
                this.codigoDestinoGridColumn,
                this.descDestinoGridColumn,
                this.f4GridColumn});
            this.linhasTransporteGrid.Dock = DockStyle.Fill;
            this.linhasTransporteGrid.Location = new System.Drawing.Point(0, 0);
            this.linhasTransporteGrid.Name = "linhasTransporteGrid";
            this.linhasTransporteGrid.Size = new System.Drawing.Size(881, 264);
            this.linhasTransporteGrid.TabIndex = 1;
            this.linhasTransporteGrid.LoadCellStyle += new LoadCellStyleEventHandler(this.grid_LoadCellStyle);
            // 
            // DeParaForm
            // 
            this.ClientSize = new System.Drawing.Size(913, 364);
            this.Controls.Add(this.acoesTabControl);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.okButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(720, 400);
            this.Name = "DeParaForm";
            this.Text = "DeParaForm";
            this.Load += new EventHandler(this.DeParaForm_Load);
            this.acoesTabControl.ResumeLayout(false);
            this.cargosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cargosGrid)).EndInit();
            this.departamentosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.departamentosGrid)).EndInit();
            this.escalasTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.escalasGrid)).EndInit();
            this.sindicatosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sindicatosGrid)).EndInit();
            this.eventosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventosGrid)).EndInit();
            this.grupoRubricasTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grupoRubricasGrid)).EndInit();
            this.municipiosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.municipiosGrid)).EndInit();
            this.formasPagtoTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formasPagtoGrid)).EndInit();
            this.portadoresTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.portadoresGrid)).EndInit();
            this.historicosTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.historicosGrid)).EndInit();
            this.consProfissionalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consProfissionalGrid)).EndInit();
            this.faixaSalarialTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.faixaSalarialGrid)).EndInit();
            this.linhasTransporteTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linhasTransporteGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
