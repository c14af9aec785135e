/*
 * Drives the transfer editing screen of MainForm: MudaEdit reshapes the editing controls for the
 * chosen transfer kind, then passes that kind to LigaComponentes. Four tree handlers turn a
 * selected root, year, month or day into a date-range filter that always includes deleted
 * transfers. Each has the Editor refill its list with that filter and passes the resulting rows
 * through filtroHelper to the transfers grid. A custom validator checks the transfer date against
 * the lock period, with stricter rules for new records than for edits. Leaving the company box or
 * the transfer kind box points six lookups at the selected or currently open company, and
 * MostraOcorrencias lists any occurrences the Editor has collected.
 */
namespace FPTransf
{
    using System.Linq;

    using WK.Radar.Forms;
    using WK.Radar.Windows;
    using WK.Windows.Forms;
    using WK.Windows.Forms.Validators;

    // Main form
    internal sealed partial class MainForm : RadarMainForm
    {
        /// <summary>
        /// Reconfigures the editing controls for one transfer kind, then runs LigaComponentes with
        /// that kind. Each case sets captions, visibility and enabled state, and zeroes the ids of
        /// lookups the kind does not use. Controls a case leaves untouched keep the state the
        /// previous call gave them, so the cases are not independent of the order in which kinds
        /// are chosen.
        /// </summary>
        private void MudaEdit(WK.Radar.Folha.Objetos.TipoTransferencia tipoTransferencia)
        {
            // The employee lookup's Filtro is cleared before any case runs, so nothing set for the
            // previous kind survives a switch.
            funcionarioTextBox.Filtro = null;

            switch (tipoTransferencia)
            {
                // For a tax ID change only the origin branch and the new record number stay
                // editable. Every placement lookup is disabled and zeroed, the destination branch
                // is shown but locked at 0, and the employee box is hidden in favour of the tax ID
                // panel.
                case WK.Radar.Folha.Objetos.TipoTransferencia.MudancaCPF:
                    this.idFilialOrigemLabel.Text = "Filial Origem:";
                    this.idFilialDestinoLabel.Text = "Filial Destino:";

                    this.idCentroCustoOrigemTextBox.Visible = false;
                    this.idCentroCustoOrigemTextBox.Enabled = false;
                    this.idCentroCustoOrigemTextBox.IdCentro = 0;

                    this.idCentroCustoDestinoTextBox.Visible = false;
                    this.idCentroCustoDestinoTextBox.Enabled = false;
                    this.idCentroCustoDestinoTextBox.IdCentro = 0;

                    this.terceiroTextBox.Visible = false;
                    this.terceiroTextBox.Enabled = false;
                    this.terceiroTextBox.IdTerceiro = 0;

                    this.idFilialDestinoTextBox.Visible = true;
                    this.idFilialDestinoTextBox.Enabled = false;
                    this.idFilialDestinoTextBox.IdFilial = 0;

                    this.idFilialOrigemTextBox.Visible = true;
                    this.idFilialOrigemTextBox.Enabled = true;

                    this.empresasComboBox.Enabled = false;
                    this.empresasComboBox.SelectedIndex = 0;

                    this.departamentoTextBox.Enabled = false;
                    this.departamentoTextBox.Visible = true;
                    this.departamentoTextBox.IdDepartamento = 0;
                    this.departamentoLabel.Visible = true;

                    this.cargoTextBox.Enabled = false;
                    this.cargoTextBox.IdCargo = 0;

                    this.CCLabel.Visible = true;
                    this.centroCustoTextBox.Enabled = false;
                    this.centroCustoTextBox.IdCentro = 0;

                    this.novaFichaLabel.Visible = true;
                    this.novaFichawkTextBox.Enabled = true;

                    // The tax ID box is refilled with a zero pattern each time this kind is
                    // chosen, so a number typed during an earlier selection does not carry over.
                    this.novoCPFTextBox.Text = "000.000.000-00";
                    this.mudancaCPFPanel.Visible = true;

                    this.funcionarioTextBox.Visible = false;

                    this.escalaTextBox.IdEscala = 0;
                    this.escalaTextBox.Enabled = false;
                    this.labelEscala.Visible = true;

                    this.sindicatoTextBox.Enabled = false;
                    this.sindicatoTextBox.IdSindicato = 0;

                    // Only this case sets the eSocial transfer kind box; the other kinds leave
                    // whatever it already held.
                    this.tipoTransferenciaeSocialComboBox.TipoTransferenciaSelecionada = WK.TipoTransferenciaeSocial.MudancaCPF;

                    LigaComponentes(WK.Radar.Folha.Objetos.TipoTransferencia.MudancaCPF);
                    break;
                // A branch transfer opens both branch boxes and every placement lookup for
                // editing. Cost center, schedule and union ids are zeroed, while the department,
                // job and destination branch ids are kept from before.
                case WK.Radar.Folha.Objetos.TipoTransferencia.Filial:
                    this.idFilialOrigemLabel.Text = "Filial Origem:";
                    this.idFilialDestinoLabel.Text = "Filial Destino:";

                    this.idCentroCustoOrigemTextBox.Visible = false;
                    this.idCentroCustoOrigemTextBox.Enabled = false;
                    this.idCentroCustoOrigemTextBox.IdCentro = 0;

                    this.idCentroCustoDestinoTextBox.Visible = false;
                    this.idCentroCustoDestinoTextBox.Enabled = false;
                    this.idCentroCustoDestinoTextBox.IdCentro = 0;

                    this.terceiroTextBox.Visible = false;
                    this.terceiroTextBox.Enabled = false;
                    this.terceiroTextBox.IdTerceiro = 0;

                    this.idFilialDestinoTextBox.Visible = true;
                    this.idFilialDestinoTextBox.Enabled = true;

                    this.idFilialOrigemTextBox.Visible = true;
                    this.idFilialOrigemTextBox.Enabled = true;

                    this.empresasComboBox.Enabled = false;
                    this.empresasComboBox.SelectedIndex = 0;

                    this.departamentoTextBox.Enabled = true;
                    this.departamentoTextBox.Visible = true;
                    this.departamentoLabel.Visible = true;

                    this.cargoTextBox.Enabled = true;

                    this.CCLabel.Visible = true;
                    this.centroCustoTextBox.Enabled = true;
                    this.centroCustoTextBox.IdCentro = 0;

                    this.novaFichaLabel.Visible = true;
                    this.novaFichawkTextBox.Enabled = true;

                    this.mudancaCPFPanel.Visible = false;

                    this.funcionarioTextBox.Visible = true;

                    this.escalaTextBox.IdEscala = 0;
                    this.escalaTextBox.Enabled = true;
                    this.labelEscala.Visible = true;

                    this.sindicatoTextBox.Enabled = true;
                    this.sindicatoTextBox.IdSindicato = 0;

                    LigaComponentes(WK.Radar.Folha.Objetos.TipoTransferencia.Filial);
                    break;
                // A cost-center transfer reuses the two branch captions for the cost-center origin
                // and destination boxes, and hides and zeroes both branch boxes. The department is
                // the only placement lookup left open. The cost-center boxes are shown without
                // their ids being reset, so values from an earlier selection remain.
                case WK.Radar.Folha.Objetos.TipoTransferencia.CentroCusto:
                    this.idFilialOrigemLabel.Text = "C.Custo Origem:";
                    this.idFilialDestinoLabel.Text = "C.Custo Destino:";

                    this.idCentroCustoOrigemTextBox.Visible = true;
                    this.idCentroCustoOrigemTextBox.Enabled = true;
                    this.idCentroCustoDestinoTextBox.Visible = true;
                    this.idCentroCustoDestinoTextBox.Enabled = true;

                    this.terceiroTextBox.Visible = false;
                    this.terceiroTextBox.Enabled = false;
                    this.terceiroTextBox.IdTerceiro = 0;

                    this.idFilialDestinoTextBox.Visible = false;
                    this.idFilialDestinoTextBox.Enabled = false;
                    this.idFilialDestinoTextBox.IdFilial = 0;

                    this.idFilialOrigemTextBox.Visible = false;
                    this.idFilialOrigemTextBox.Enabled = false;
                    this.idFilialOrigemTextBox.IdFilial = 0;

                    this.empresasComboBox.Enabled = false;
                    this.empresasComboBox.SelectedIndex = 0;

                    this.departamentoTextBox.Enabled = true;
                    this.departamentoTextBox.IdDepartamento = 0;

                    this.cargoTextBox.Enabled = false;
                    this.cargoTextBox.IdCargo = 0;

                    this.centroCustoTextBox.Enabled = false;
                    this.centroCustoTextBox.IdCentro = 0;

                    // The new record number is cleared as well as locked here, whereas MudancaCPF,
                    // Filial and Empresa keep it editable.
                    this.novaFichawkTextBox.Enabled = false;
                    this.novaFichawkTextBox.Text = string.Empty;

                    this.mudancaCPFPanel.Visible = false;

                    this.funcionarioTextBox.Visible = true;

                    this.escalaTextBox.IdEscala = 0;
                    this.escalaTextBox.Enabled = false;
                    this.labelEscala.Visible = true;

                    this.sindicatoTextBox.Enabled = false;
                    this.sindicatoTextBox.IdSindicato = 0;

                    LigaComponentes(WK.Radar.Folha.Objetos.TipoTransferencia.CentroCusto);
                    break;
                // A transfer to a client or service provider replaces the destination branch with
                // the third-party lookup. All placement lookups stay visible but are locked and
                // zeroed.
                case WK.Radar.Folha.Objetos.TipoTransferencia.ClientePrestador:
                    this.idFilialOrigemLabel.Text = "Filial Origem:";
                    // AutoSize is turned on only in this case and no other case turns it off, so
                    // both captions keep it after the kind changes.
                    this.idFilialOrigemLabel.AutoSize = true;
                    this.idFilialDestinoLabel.Text = "Outra Empresa:";
                    this.idFilialDestinoLabel.AutoSize = true;

                    this.terceiroTextBox.Visible = true;
                    this.terceiroTextBox.Enabled = true;

                    this.idFilialOrigemTextBox.Visible = true;
                    this.idFilialOrigemTextBox.Enabled = true;

                    this.idFilialDestinoTextBox.Visible = false;
                    this.idFilialDestinoTextBox.Enabled = false;
                    this.idFilialDestinoTextBox.IdFilial = 0;

                    this.empresasComboBox.Enabled = false;
                    this.empresasComboBox.SelectedIndex = 0;

                    this.idCentroCustoOrigemTextBox.Visible = false;
                    this.idCentroCustoOrigemTextBox.Enabled = false;
                    this.idCentroCustoOrigemTextBox.IdCentro = 0;

                    this.idCentroCustoDestinoTextBox.Visible = false;
                    this.idCentroCustoDestinoTextBox.Enabled = false;
                    this.idCentroCustoDestinoTextBox.IdCentro = 0;

                    this.departamentoTextBox.Enabled = false;
                    this.departamentoTextBox.Visible = true;
                    this.departamentoTextBox.IdDepartamento = 0;

                    this.cargoTextBox.Enabled = false;
                    this.cargoTextBox.Visible = true;
                    this.cargoTextBox.IdCargo = 0;

                    this.centroCustoTextBox.Visible = true ;
                    this.centroCustoTextBox.Enabled = false;
                    this.centroCustoTextBox.IdCentro = 0;

                    this.novaFichawkTextBox.Enabled = false;
                    this.novaFichawkTextBox.Text = string.Empty;

                    this.mudancaCPFPanel.Visible = false;

                    this.funcionarioTextBox.Visible = true;

                    this.escalaTextBox.Enabled = false;
                    this.escalaTextBox.IdEscala = 0;

                    this.sindicatoTextBox.Enabled = false;
                    this.sindicatoTextBox.IdSindicato = 0;

                    // This is the only case that sets the employee box's Enabled state; the others
                    // change only its visibility.
                    this.funcionarioTextBox.Enabled = true;

                    LigaComponentes(WK.Radar.Folha.Objetos.TipoTransferencia.ClientePrestador);
                    break;
                // A transfer between companies opens the same controls as a branch transfer. It
                // also unlocks the company box without moving its selection, so a company picked
                // earlier stays selected.
                case WK.Radar.Folha.Objetos.TipoTransferencia.Empresa:
                    this.idFilialOrigemLabel.Text = "Filial Origem:";
                    this.idFilialDestinoLabel.Text = "Filial Destino:";

                    this.idCentroCustoOrigemTextBox.Visible = false;
                    this.idCentroCustoOrigemTextBox.Enabled = false;
                    this.idCentroCustoOrigemTextBox.IdCentro = 0;

                    this.idCentroCustoDestinoTextBox.Visible = false;
                    this.idCentroCustoDestinoTextBox.Enabled = false;
                    this.idCentroCustoDestinoTextBox.IdCentro = 0;

                    this.terceiroTextBox.Visible = false;
                    this.terceiroTextBox.Enabled = false;
                    this.terceiroTextBox.IdTerceiro = 0;

                    this.idFilialDestinoTextBox.Visible = true;
                    this.idFilialDestinoTextBox.Enabled = true;

                    this.idFilialOrigemTextBox.Visible = true;
                    this.idFilialOrigemTextBox.Enabled = true;

                    // Only a transfer to another company lets a different company be chosen. The other
                    // kinds lock the company box on its first entry.
                    this.empresasComboBox.Enabled = true;

                    this.departamentoTextBox.Enabled = true;
                    this.departamentoTextBox.Visible = true;
                    this.departamentoLabel.Visible = true;

                    this.cargoTextBox.Enabled = true;

                    this.CCLabel.Visible = true;
                    this.centroCustoTextBox.Enabled = true;
                    this.centroCustoTextBox.IdCentro = 0;

                    this.novaFichaLabel.Visible = true;
                    this.novaFichawkTextBox.Enabled = true;

                    this.mudancaCPFPanel.Visible = false;

                    this.funcionarioTextBox.Visible = true;

                    this.escalaTextBox.IdEscala = 0;
                    this.escalaTextBox.Enabled = true;
                    this.labelEscala.Visible = true;

                    this.sindicatoTextBox.Enabled = true;
                    this.sindicatoTextBox.IdSindicato = 0;

                    LigaComponentes(WK.Radar.Folha.Objetos.TipoTransferencia.Empresa);
                    break;
                // Any other kind shows the employee box and hides the tax ID panel. The components
                // are always linked as Nenhum, whatever value was passed in.
                default:
                    this.empresasComboBox.Enabled = false;
                    this.empresasComboBox.SelectedIndex = 0;

                    this.mudancaCPFPanel.Visible = false;
                    this.funcionarioTextBox.Visible = true;

                    LigaComponentes(WK.Radar.Folha.Objetos.TipoTransferencia.Nenhum);

                    break;
            }
        }

        /// <summary>
        /// Selecting the tree's root lists every transfer inside the visualization window of the
        /// lock period. When the event carries no node, only the cursor changes and the grid is
        /// left as it was.
        /// </summary>
        private void dataTreeView_SelecionouElementoRaiz(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (e.Node != null)
            {
                this.transferenciasGrid.GridControl.BeginUpdate();

                // The lock period is read from TransferenciaSemOnusBiz here, while the date
                // validator below reads it from FilialFolhaBiz.
                var bloqueio = Editor.TransferenciaSemOnusBiz.LePeriodoMovimentacaoBloqueio();

                var filtro = new WK.Radar.Folha.Objetos.TransferenciaSemOnusFiltro
                {
                    DataTransferenciaInicial = bloqueio.InicioVisualizacao.DataInicial,
                    DataTransferenciaFinal = bloqueio.TerminoVisualizacao.DataFinal,
                    ConsiderarExcluidos = true
                };

                // FiltraLista refills the Editor's data source from the filter. The helper must
                // receive that new source before FiltrarCampos runs over it, and the grid reloads
                // last so it shows the final result.
                this.Editor.FiltraLista(filtro);

                // OfType keeps only the TransferenciaSemOnus rows of the source. If DataSource is
                // not enumerable, the as cast yields null and OfType throws ArgumentNullException.
                this.filtroHelper.SetDataSource((this.Editor.DataSource as System.Collections.IEnumerable).OfType<WK.Radar.Folha.Objetos.TransferenciaSemOnus>());
                this.filtroHelper.FiltrarCampos();
                this.transferenciasGrid.Reload();

                this.transferenciasGrid.GridControl.EndUpdate();
            }

            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Lists the selected year's transfers, clipping the range to the visualization window
        /// wherever that window starts or ends inside the same year.
        /// </summary>
        private void dataTreeView_SelecionouAno(object sender, AnoSelecionadoEventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (e.Node != null)
            {
                this.transferenciasGrid.GridControl.BeginUpdate();

                var bloqueio = Editor.TransferenciaSemOnusBiz.LePeriodoMovimentacaoBloqueio();

                var filtro = new WK.Radar.Folha.Objetos.TransferenciaSemOnusFiltro
                {
                    DataTransferenciaInicial = new System.DateTime(e.Ano, 1, 1),
                    DataTransferenciaFinal = new System.DateTime(e.Ano, 12, 31),
                    ConsiderarExcluidos = true
                };

                // Example: the window opens in month 3 of the selected year, so its first day is
                // later than month 1 day 1 and replaces it. For any later year the Ano test fails
                // and the full year start stays.
                if (bloqueio.InicioVisualizacao.Ano == e.Ano && bloqueio.InicioVisualizacao.DataInicial > filtro.DataTransferenciaInicial)
                {
                    filtro.DataTransferenciaInicial = bloqueio.InicioVisualizacao.DataInicial;
                }

                // This mirrors the start rule: a window closing in month 9 of the selected year
                // moves the end back from day 31 of month 12 to the window's last day. A year
                // wholly outside the window is not rejected here and is queried as a full year.
                if (bloqueio.TerminoVisualizacao.Ano == e.Ano && bloqueio.TerminoVisualizacao.DataFinal < filtro.DataTransferenciaFinal)
                {
                    filtro.DataTransferenciaFinal = bloqueio.TerminoVisualizacao.DataFinal;
                }

                this.Editor.FiltraLista(filtro);

                this.filtroHelper.SetDataSource((this.Editor.DataSource as System.Collections.IEnumerable).OfType<WK.Radar.Folha.Objetos.TransferenciaSemOnus>());
                this.filtroHelper.FiltrarCampos();
                this.transferenciasGrid.Reload();

                this.transferenciasGrid.GridControl.EndUpdate();
            }

            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Lists one month's transfers from its first to its last day. DaysInMonth supplies the
        /// last day, for example 29 for month 2 of a leap year and 28 otherwise. Unlike the year
        /// handler, this range is not clipped to the visualization window.
        /// </summary>
        private void dataTreeView_SelecionouMesAno(object sender, MesAnoSelecionadoEventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (e.Node != null)
            {
                this.transferenciasGrid.GridControl.BeginUpdate();

                var filtro = new WK.Radar.Folha.Objetos.TransferenciaSemOnusFiltro
                {
                    DataTransferenciaInicial = new System.DateTime(e.MesAno.Ano, e.MesAno.Mes, 1),
                    DataTransferenciaFinal = new System.DateTime(e.MesAno.Ano,
                                                                 e.MesAno.Mes,
                                                                 System.DateTime.DaysInMonth(e.MesAno.Ano,
                                                                                             e.MesAno.Mes)),
                    ConsiderarExcluidos = true
                };

                this.Editor.FiltraLista(filtro);

                this.filtroHelper.SetDataSource((this.Editor.DataSource as System.Collections.IEnumerable).OfType<WK.Radar.Folha.Objetos.TransferenciaSemOnus>());
                this.filtroHelper.FiltrarCampos();
                this.transferenciasGrid.Reload();

                this.transferenciasGrid.GridControl.EndUpdate();
            }

            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Lists the transfers of a single day by using the selected date as both bounds of the
        /// range.
        /// </summary>
        private void dataTreeView_SelecionouData(object sender, DataSelecionadaEventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (e.Node != null)
            {
                this.transferenciasGrid.GridControl.BeginUpdate();

                var filtro = new WK.Radar.Folha.Objetos.TransferenciaSemOnusFiltro
                {
                    DataTransferenciaInicial = e.Data,
                    DataTransferenciaFinal = e.Data,
                    ConsiderarExcluidos = true
                };

                this.Editor.FiltraLista(filtro);

                this.filtroHelper.SetDataSource((this.Editor.DataSource as System.Collections.IEnumerable).OfType<WK.Radar.Folha.Objetos.TransferenciaSemOnus>());
                this.filtroHelper.FiltrarCampos();
                this.transferenciasGrid.Reload();

                this.transferenciasGrid.GridControl.EndUpdate();
            }

            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Checks the transfer date against the lock period. A new transfer must fall inside the
        /// movement period and after the lock month, while an existing one is checked only against
        /// the lock month. Each failing check overwrites ErrorMessage, so when several checks fail,
        /// the message of the last one is shown.
        /// </summary>
        private void dataTransferenciaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // The date is valid by default, and the checks below can only set the flag to false.
            e.IsValid = true;

            var bloqueio = this.Editor.FilialFolhaBiz.LePeriodoMovimentacaoBloqueio();

            if (this.Editor.EmInclusao)
            {
                // This comparison is strict, so a date on the first day of the starting month
                // passes.
                if (this.dataTransferenciaDataTextBox.Data < bloqueio.InicioMovimentacao.DataInicial)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(@"Data de transferência deve ser maior ou igual ao campo ""Mês Inicial"" do período de movimentação do Radar Empresarial ({0}).", bloqueio.InicioMovimentacao.ToString());
                }

                if (this.dataTransferenciaDataTextBox.Data > bloqueio.TerminoMovimentacao.DataFinal)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(@"Data de transferência deve ser menor ou igual ao campo ""Mês Final"" do período de movimentação do Radar Empresarial ({0}).", bloqueio.TerminoMovimentacao.ToString());
                }

                // The <= against the lock month's last day refuses every date inside the locked
                // month itself. Example: a date that is before the movement start and also inside
                // the locked period fails twice. It shows this lock message, because this check
                // runs last.
                if (this.dataTransferenciaDataTextBox.Data <= bloqueio.BloquearAte.DataFinal)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format(@"Data de transferência deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", bloqueio.BloquearAte.ToString());
                }
            }
            else
            {
                // When editing, the movement period is not checked, and only the lock month can
                // refuse the date, under the same <= rule.
                if (this.dataTransferenciaDataTextBox.Data <= bloqueio.BloquearAte.DataFinal)
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Não é permitido alterar transferências com data de transferência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", bloqueio.BloquearAte.ToString());
                }
            }
        }

        /// <summary>
        /// Shows the Editor's occurrences in OcorrenciaForm, owned by this form, but only when at
        /// least one has been collected; an empty collection shows nothing.
        /// </summary>
        public void MostraOcorrencias()
        {
            if (Editor.OcorrenciaCollection.Count > 0)
            {
                // Each column takes a caption, a width and the occurrence property it reads:
                // company, message and detail message, at widths 100, 180 and 350.
                WKGridColumnCollection ocorrenciasColumns
                    = new WKGridColumnCollection(new[] {
                                new WK.Windows.Forms.WKGridColumn("Empresa", 100, "Empresa"),
                                new WK.Windows.Forms.WKGridColumn("Descrição", 180, "Message"),
                                new WK.Windows.Forms.WKGridColumn("Detalhe", 350, "DetalheMessage") });
                OcorrenciaForm.MostraOcorrencias(Editor.OcorrenciaCollection, ocorrenciasColumns, this, "");
            }
        }

        /// <summary>
        /// Leaving the company box retargets the lookups to whatever it now holds.
        /// </summary>
        private void empresasComboBox_Leave(object sender, System.EventArgs e)
        {
            AlteraEmpresaF4s();
        }

        /// <summary>
        /// Points the destination branch, department, job, cost center, schedule and union lookups
        /// at one company: the open company when the box holds NENHUM, otherwise the box's selected
        /// company. The destination branch box's company stands in for all six, so they are
        /// reassigned only when that one differs. The origin branch and third-party boxes are never
        /// retargeted.
        /// </summary>
        private void AlteraEmpresaF4s()
        {
            // SelectedItem is cast to string and compared by value with the NENHUM entry.
            if ((string)this.empresasComboBox.SelectedItem == WK.Radar.Windows.RadarComboBox.NENHUM)
            {
                // With NENHUM selected and no company open, nothing is assigned and the lookups
                // keep their previous company.
                if (WK.Radar.RadarInstance.TemEmpresaAberta &&
                    this.idFilialDestinoTextBox.Empresa.Empresa != WK.Radar.RadarInstance.EmpresaAtual.Empresa)
                {
                    this.idFilialDestinoTextBox.Empresa = WK.Radar.RadarInstance.EmpresaAtual;
                    this.departamentoTextBox.Empresa = WK.Radar.RadarInstance.EmpresaAtual;
                    this.cargoTextBox.Empresa = WK.Radar.RadarInstance.EmpresaAtual;
                    this.centroCustoTextBox.Empresa = WK.Radar.RadarInstance.EmpresaAtual;
                    this.escalaTextBox.Empresa = WK.Radar.RadarInstance.EmpresaAtual;
                    this.sindicatoTextBox.Empresa = WK.Radar.RadarInstance.EmpresaAtual;
                }
            }
            else
            {
                var empAbre = this.empresasComboBox.EmpresaSelecionada;
                // The null-conditional reads allow either side to be null. A null selection
                // against a set company counts as a change and assigns null to all six, and when
                // both sides are null nothing is assigned.
                if (this.idFilialDestinoTextBox.Empresa?.Empresa != empAbre?.Empresa)
                {
                    this.idFilialDestinoTextBox.Empresa = empAbre;
                    this.departamentoTextBox.Empresa = empAbre;
                    this.cargoTextBox.Empresa = empAbre;
                    this.centroCustoTextBox.Empresa = empAbre;
                    this.escalaTextBox.Empresa = empAbre;
                    this.sindicatoTextBox.Empresa = empAbre;
                }
            }
        }

        /// <summary>
        /// Re-reads the company box when focus leaves the transfer kind box, so the lookups follow
        /// any change to it, such as the reset to its first entry that MudaEdit applies for every
        /// kind but Empresa.
        /// </summary>
        private void tipoTransferenciaComboBox_Leave(object sender, System.EventArgs e)
        {
            AlteraEmpresaF4s();
        }
    }
}
