/*
 * Handles the record lifecycle of transfer records (TransferenciaSemOnus) in the main form. Before
 * a save it copies the form's origin and destination choices into the edited record, and when a
 * record is shown it fills the controls back from it. It also reacts to saves, deletions and save
 * errors. Saving runs Editor.Grava on a background delegate while a progress dialog is shown, then
 * returns both editors to inclusion mode. The fields funcionariosTransferidos, funcsTransf and
 * idOrigemAnterior are shared by the display, recovery and origin-change handlers. Changing the
 * origin clears the destination and the employee lists, so the origin has to be chosen before the
 * destination and the allocation items.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Objetos.Helpers;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPTransf
{
	/// <summary>
	/// Form principal do Cadastro de Transferências.
	/// </summary>
	internal sealed partial class MainForm : RadarMainForm
	{
        /// <summary>
        /// Application.Exit ends the whole application, not just this form.
        /// </summary>
        private void OnSair(object sender, EventArgs e)
        {
            Application.Exit();
        }
        
		/// <summary>
		/// Only the first entry of e.Registros is handled. The form fields are copied first, and
		/// then the form's own funcionariosTransferidos list is attached to the record inside a new
		/// FuncionarioTransferidoCollection.
		/// </summary>
		private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
		{
			RecuperarRegistro(e);

			((TransferenciaSemOnus)e.Registros[0].Editado).FuncionariosTransferidos = new FuncionarioTransferidoCollection(this.funcionariosTransferidos);
		}

		/// <summary>
		/// e.Tag is expected to be the TransferenciaTag built in Grava; any other tag type makes
		/// the cast throw InvalidCastException. The extra-field data collected before the save is
		/// stored under the saved record's Id, cast to uint.
		/// </summary>
		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			TransferenciaSemOnus transferenciaSemOnus = (TransferenciaSemOnus)e.Registros[0].Editado;
			TransferenciaTag tag = (TransferenciaTag)e.Tag;
            CamposExtra.GravaDadosExtra(tag.Vinculo, (uint)transferenciaSemOnus.Id);
		}

		/// <summary>
		/// Each deleted record is checked, but NotificaExclusaoOrigem runs only for records whose
		/// FuncionariosTransferidos is empty. Exclui empties that list on the selected record
		/// before it calls Grava.
		/// </summary>
		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
        {
            foreach (Registro registro in e.Registros)
            {
                TransferenciaSemOnus transferenciaSemOnus = (TransferenciaSemOnus) registro.Editado;
                if (transferenciaSemOnus.FuncionariosTransferidos.Count == 0) CamposExtra.NotificaExclusaoOrigem((uint)transferenciaSemOnus.Id);
            }
		}

		/// <summary>
		/// On a save failure the accumulated occurrences are shown with MostraOcorrencias; nothing
		/// else is reset here.
		/// </summary>
		private void OnErroNaGravacao(object sender, RegistroExceptionEventArgs e)
		{
			MostraOcorrencias();
		}

		/// <summary>
		/// Reads the selected transfer type and fills IdOrigem, IdDestino and the grid-only code
		/// and name properties to match. A type with no case, such as Nenhum, leaves the ids as
		/// they were. The transfer date is copied for every type.
		/// </summary>
		private void RecuperarRegistro(RegistroEventArgs e)
		{
			TransferenciaSemOnus transferenciaSemOnus = (TransferenciaSemOnus)e.Registros[0].Editado;
            // This is the same object viewed through ISupportGridTransferencia, which exposes the
            // display-only code and name properties used by the grid.
            ISupportGridTransferencia gridTransferencia = transferenciaSemOnus;

            transferenciaSemOnus.TipoTransferencia = this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada;
            transferenciaSemOnus.TipoTransferenciaeSocial = this.tipoTransferenciaeSocialComboBox.TipoTransferenciaSelecionada;
            switch (tipoTransferenciaComboBox.TipoTransferenciaSelecionada)
            {
                case TipoTransferencia.Filial:
                    transferenciaSemOnus.IdOrigem = this.idFilialOrigemTextBox.IdFilial;
                    transferenciaSemOnus.IdDestino = this.idFilialDestinoTextBox.IdFilial;
                    // When no filial is selected, the null-conditional chain falls back to empty
                    // strings instead of throwing.
                    gridTransferencia.CodigoOrigem = idFilialOrigemTextBox.FilialSelecionada?.Codigo.ToString() ?? string.Empty;
                    gridTransferencia.NomeOrigem = idFilialOrigemTextBox.FilialSelecionada?.Identificacao ?? string.Empty;
                    gridTransferencia.CodigoDestino = idFilialDestinoTextBox.FilialSelecionada?.Codigo.ToString() ?? string.Empty;
                    gridTransferencia.NomeDestino = idFilialDestinoTextBox.FilialSelecionada?.Identificacao ?? string.Empty;
                    break;
                case TipoTransferencia.CentroCusto:
                    transferenciaSemOnus.IdOrigem = this.idCentroCustoOrigemTextBox.IdCentro;
                    transferenciaSemOnus.IdDestino = this.idCentroCustoDestinoTextBox.IdCentro;
                    CentroCusto centroCustoOrigem;
                    // The destination cost centre is read through CentroCustoBiz even when its id
                    // is 0. A failed lookup leaves an empty code and name.
                    CentroCusto centroCustoDestino = Editor.CentroCustoBiz.Le(transferenciaSemOnus.IdDestino);
                    gridTransferencia.CodigoDestino = centroCustoDestino?.Codigo ?? string.Empty;
                    gridTransferencia.NomeDestino = centroCustoDestino?.Nome ?? string.Empty;
                    // The origin cost centre is looked up only when IdOrigem is above 0. With an
                    // origin of 0, the grid's origin code and name keep whatever values they had
                    // before.
                    if (transferenciaSemOnus.IdOrigem > 0)
                    {
                        centroCustoOrigem = Editor.CentroCustoBiz.Le(transferenciaSemOnus.IdOrigem);
                        gridTransferencia.CodigoOrigem = centroCustoOrigem?.Codigo ?? string.Empty;
                        gridTransferencia.NomeOrigem = centroCustoOrigem?.Nome ?? string.Empty;
                    }
                    break;
                case TipoTransferencia.ClientePrestador:
                    // With no third party chosen (IdTerceiro 0) this whole case is skipped, so the
                    // record's ids and grid fields stay unchanged.
                    if (terceiroTextBox.IdTerceiro != 0)
                    {
                        transferenciaSemOnus.IdDestino = terceiroTextBox.IdTerceiro;
                        transferenciaSemOnus.IdOrigem = this.idFilialOrigemTextBox.IdFilial;
                        Filial filialOrigem = Editor.FilialFolhaBiz.Le(transferenciaSemOnus.IdOrigem);
                        gridTransferencia.CodigoOrigem = (filialOrigem?.Codigo.ToString()) ?? string.Empty;
                        gridTransferencia.NomeOrigem = filialOrigem?.Identificacao ?? string.Empty;
                        TerceiroBase terceiroDestino = Editor.TerceiroBiz.Le(terceiroTextBox.IdTerceiro);
                        // A third-party destination stores its code in the numeric
                        // CodigoDestinoTerceiro rather than CodigoDestino, using 0 when the lookup
                        // returns null.
                        gridTransferencia.CodigoDestinoTerceiro = terceiroDestino?.Codigo ?? 0;
                        gridTransferencia.NomeDestino = terceiroDestino?.Nome ?? string.Empty;
                    }
                    break;
                case TipoTransferencia.Empresa:
                    transferenciaSemOnus.IdOrigem = this.idFilialOrigemTextBox.IdFilial;
                    transferenciaSemOnus.IdDestino = this.idFilialDestinoTextBox.IdFilial;
                    gridTransferencia.CodigoOrigem = idFilialOrigemTextBox.FilialSelecionada?.Codigo.ToString() ?? string.Empty;
                    gridTransferencia.NomeOrigem = idFilialOrigemTextBox.FilialSelecionada?.Identificacao ?? string.Empty;
                    gridTransferencia.CodigoDestino = idFilialDestinoTextBox.FilialSelecionada?.Codigo.ToString() ?? string.Empty;
                    gridTransferencia.NomeDestino = idFilialDestinoTextBox.FilialSelecionada?.Identificacao ?? string.Empty;
                    // Only the Empresa type records the destination company, taken as the name
                    // selected in empresasComboBox.
                    transferenciaSemOnus.EmpresaDestino = this.empresasComboBox.NomeEmpresaSelecionada;
                    break;
                case TipoTransferencia.MudancaCPF:
                    // For a CPF change the destination mirrors the origin filial: both ids and
                    // both grid code/name pairs come from idFilialOrigemTextBox.
                    transferenciaSemOnus.IdOrigem = this.idFilialOrigemTextBox.IdFilial;
                    transferenciaSemOnus.IdDestino = this.idFilialOrigemTextBox.IdFilial;
                    gridTransferencia.CodigoOrigem = idFilialOrigemTextBox.FilialSelecionada?.Codigo.ToString() ?? string.Empty;
                    gridTransferencia.NomeOrigem = idFilialOrigemTextBox.FilialSelecionada?.Identificacao ?? string.Empty;
                    gridTransferencia.CodigoDestino = idFilialOrigemTextBox.FilialSelecionada?.Codigo.ToString() ?? string.Empty;
                    gridTransferencia.NomeDestino = idFilialOrigemTextBox.FilialSelecionada?.Identificacao ?? string.Empty;
                    break;
            }
            transferenciaSemOnus.DataTransferencia = this.dataTransferenciaDataTextBox.Data;
        }

		/// <summary>
		/// Puts both the main editor and the allocation-items editor into inclusion mode. Grava
		/// calls this from its finally block, so the form returns to a blank new record even when
		/// the save throws.
		/// </summary>
		private void InicializaRegistros()
		{
			Editor.OnInclusao();
			alocacaoItensEditor.OnInclusao();
		}

		/// <summary>
		/// Binds the allocation controls to FuncionarioTransferido properties only for Empresa,
		/// MudancaCPF and Filial. CentroCusto, ClientePrestador and Nenhum bind them to an empty
		/// property name, which leaves those fields unbound.
		/// </summary>
		private void LigaComponentes(TipoTransferencia tipoTransf)
		{
			switch (tipoTransf)
			{
				case TipoTransferencia.Empresa:
				case TipoTransferencia.MudancaCPF:
				case TipoTransferencia.Filial:
					this.alocacaoDataBinder.SetBindProperty(this.escalaTextBox, "IdEscala");
					this.alocacaoDataBinder.SetBindProperty(this.centroCustoTextBox, "IdCentroCusto");
					this.alocacaoDataBinder.SetBindProperty(this.novaFichawkTextBox, "NovaFicha");
					this.alocacaoDataBinder.SetBindProperty(this.sindicatoTextBox, "IdSindicato");
					this.alocacaoDataBinder.SetBindProperty(this.cargoTextBox, "IdCargoDestino");
					// For the bound types, the eSocial type comparison is checked only for Filial
					// and Empresa; a CPF change skips it.
					this.tipoTransferenciaeSocialCompareValidator.Enabled = tipoTransf != TipoTransferencia.MudancaCPF;
					break;
				case TipoTransferencia.CentroCusto:
                case TipoTransferencia.ClientePrestador:
				case TipoTransferencia.Nenhum:
					this.alocacaoDataBinder.SetBindProperty(this.escalaTextBox, string.Empty);
					this.alocacaoDataBinder.SetBindProperty(this.centroCustoTextBox, string.Empty);
					this.alocacaoDataBinder.SetBindProperty(this.novaFichawkTextBox, string.Empty);
					this.alocacaoDataBinder.SetBindProperty(this.sindicatoTextBox, string.Empty);
					this.alocacaoDataBinder.SetBindProperty(this.cargoTextBox, string.Empty);
					this.tipoTransferenciaeSocialCompareValidator.Enabled = false;
					break;
			}

			// For a CPF change the custom CPF validator replaces the required-employee validator;
			// every other type uses the required-employee check.
			this.mudancaCPFCustomValidator.Enabled = (tipoTransf == TipoTransferencia.MudancaCPF);
            this.funcionarioRequiredFieldValidator.Enabled = tipoTransf != TipoTransferencia.MudancaCPF;
            // HabilitaCampos and OnMostraRegistros also set this combo's Enabled property, so
            // whichever of them runs last decides its state.
            this.tipoTransferenciaeSocialComboBox.Enabled = tipoTransf == TipoTransferencia.Filial
                || tipoTransf == TipoTransferencia.Empresa
                || tipoTransf == TipoTransferencia.ClientePrestador;
		}

		/// <summary>
		/// Toggles editability of every transfer field and of the allocation editor's add and
		/// change permissions.
		/// </summary>
		private void HabilitaCampos(bool habilitaCampos)
		{
			this.tipoTransferenciaComboBox.Enabled = habilitaCampos;
			this.tipoTransferenciaeSocialComboBox.Enabled = habilitaCampos;
			this.idFilialOrigemTextBox.Enabled = habilitaCampos;
			this.idFilialDestinoTextBox.Enabled = habilitaCampos;
			this.empresasComboBox.Enabled = habilitaCampos;
			this.idCentroCustoOrigemTextBox.Enabled = habilitaCampos;
			this.idCentroCustoDestinoTextBox.Enabled = habilitaCampos;
			this.funcionarioTextBox.Enabled = habilitaCampos;
			this.departamentoTextBox.Enabled = habilitaCampos;
			this.cargoTextBox.Enabled = habilitaCampos;
			this.centroCustoTextBox.Enabled = habilitaCampos;
            this.novaFichawkTextBox.Enabled = habilitaCampos;
            this.escalaTextBox.Enabled = habilitaCampos;
			this.sindicatoTextBox.Enabled = habilitaCampos;
			this.terceiroTextBox.Enabled = habilitaCampos;
            this.mudancaCPFPanel.Enabled = habilitaCampos;
			this.alocacaoItensEditor.PodeAlterar = habilitaCampos;
			this.alocacaoItensEditor.PodeAdicionar = habilitaCampos;

            // For a cost-centre transfer the date box stays enabled even when habilitaCampos is
            // false, so the date of an existing record of that type can still be edited.
            if(this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.CentroCusto )
                this.dataTransferenciaDataTextBox.Enabled = true;
            else
                this.dataTransferenciaDataTextBox.Enabled = habilitaCampos;

		}

		/// <summary>
		/// Fills the form from the first shown record and records it in transferenciaSelecionada.
		/// It then sets up the controls and the allocation grid according to whether the editor is
		/// in inclusion mode, and finally loads that record's extra fields.
		/// </summary>
		private void OnMostraRegistros(object sender, RegistroEventArgs e)
		{
			TransferenciaSemOnus transferenciaSemOnus = (TransferenciaSemOnus)e.Registros[0].Editado;

			this.transferenciaSelecionada = transferenciaSemOnus;

			// The form keeps its own collection built from the record's list. RecuperarRegistro
			// later hands this collection back to the record, and LimpaCamposOrigemAlterada clears
			// it.
			this.funcionariosTransferidos = new FuncionarioTransferidoCollection(transferenciaSemOnus.FuncionariosTransferidos);

			// Only saved records (Id above 0) have their origin, destination, combos and labels
			// filled from stored values.
			if (transferenciaSemOnus.Id > 0)
			{
				// idOrigemAnterior is set before the origin boxes receive the stored id. Any
				// RegistroChanged that assignment raises then passes the same id to
				// VerificaOrigemAlterada, so the destination and employee lists are not cleared.
				// For example, with IdOrigem 5 the handler sees 5 == 5 and does nothing.
				this.idOrigemAnterior = transferenciaSemOnus.IdOrigem;

				switch (transferenciaSemOnus.TipoTransferencia)
				{
					// Each non-Empresa case resets the company combo to its first entry, and every
					// case calls AlteraEmpresaF4s before any lookup box receives an id.
					case TipoTransferencia.MudancaCPF:
						this.empresasComboBox.SelectedIndex = 0;
						AlteraEmpresaF4s();
						this.idFilialOrigemTextBox.IdFilial = transferenciaSemOnus.IdOrigem;
						// A CPF change has no separate destination, so the destination filial box
						// is cleared.
						this.idFilialDestinoTextBox.IdFilial = 0;
						break;
					case TipoTransferencia.CentroCusto:
						this.empresasComboBox.SelectedIndex = 0;
						AlteraEmpresaF4s();
						this.idCentroCustoOrigemTextBox.IdCentro = transferenciaSemOnus.IdOrigem;
						this.idCentroCustoDestinoTextBox.IdCentro = transferenciaSemOnus.IdDestino;
						break;
					case TipoTransferencia.Filial:
						this.empresasComboBox.SelectedIndex = 0;
						AlteraEmpresaF4s();
						this.idFilialOrigemTextBox.IdFilial = transferenciaSemOnus.IdOrigem;
						this.idFilialDestinoTextBox.IdFilial = transferenciaSemOnus.IdDestino;
						break;
                    case TipoTransferencia.ClientePrestador:
                        this.empresasComboBox.SelectedIndex = 0;
                        AlteraEmpresaF4s();
                        this.terceiroTextBox.IdTerceiro = transferenciaSemOnus.IdDestino;
                        this.idFilialOrigemTextBox.IdFilial = transferenciaSemOnus.IdOrigem;
                        break;
					case TipoTransferencia.Empresa:
						// The company combo is selected by the stored destination company name
						// before the filial boxes are filled.
						this.empresasComboBox.NomeEmpresaSelecionada = transferenciaSemOnus.EmpresaDestino;
						AlteraEmpresaF4s();
						this.idFilialOrigemTextBox.IdFilial = transferenciaSemOnus.IdOrigem;
						((ISupportGridTransferencia)transferenciaSemOnus).NomeOrigem = this.idFilialOrigemTextBox.FilialSelecionada.Identificacao;
						// The destination filial and its name are filled only when a company other
						// than RadarComboBox.NENHUM ends up selected.
						if (this.empresasComboBox.NomeEmpresaSelecionada != RadarComboBox.NENHUM)
						{
							this.idFilialDestinoTextBox.IdFilial = transferenciaSemOnus.IdDestino;
							((ISupportGridTransferencia)transferenciaSemOnus).NomeDestino = this.idFilialDestinoTextBox.FilialSelecionada.Identificacao;
						}
						// For each transferred employee, every non-zero destination id
						// (department, cargo, union, schedule, cost centre) is turned into its
						// display description. A failed lookup gives an empty string, and a zero
						// id leaves the description untouched.
						foreach (FuncionarioTransferido funcTransferido in this.funcionariosTransferidos)
						{
							if (funcTransferido.IdDeptoDestino != 0)
                                ((ISupportGridFuncionarioTransferido)funcTransferido).DescricaoDeptoDestino = this.departamentoTextBox.DepartamentoBiz.Le(funcTransferido.IdDeptoDestino)?.Descricao ?? string.Empty;
							if (funcTransferido.IdCargoDestino != 0)
                                ((ISupportGridFuncionarioTransferido)funcTransferido).DescricaoCargoDestino = this.cargoTextBox.CargoBiz.Le(funcTransferido.IdCargoDestino)?.Descricao ?? string.Empty;
							if (funcTransferido.IdSindicato != 0)
                                ((ISupportGridFuncionarioTransferido)funcTransferido).DescricaoSindicato = this.sindicatoTextBox.SindicatoBiz.Le(funcTransferido.IdSindicato)?.Nome ?? string.Empty;
							if (funcTransferido.IdEscala != 0)
                                ((ISupportGridFuncionarioTransferido)funcTransferido).DescricaoEscala = this.escalaTextBox.EscalaBiz.Le(funcTransferido.IdEscala)?.Descricao ?? string.Empty;
							if (funcTransferido.IdCentroCusto != 0)
                                ((ISupportGridFuncionarioTransferido)funcTransferido).DescCentroCusto = this.centroCustoTextBox.CentroCustoBiz.Le(funcTransferido.IdCentroCusto)?.Nome ?? string.Empty;
						}
						break;
				}

				this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada = transferenciaSemOnus.TipoTransferencia;
				this.tipoTransferenciaeSocialComboBox.TipoTransferenciaSelecionada = transferenciaSemOnus.TipoTransferenciaeSocial;
				// The origin and destination labels show the grid names just filled by the switch
				// above.
				this.filialOrigemLabel.Text = ((ISupportGridTransferencia)transferenciaSemOnus).NomeOrigem;
				this.filialDestinoLabel.Text = ((ISupportGridTransferencia)transferenciaSemOnus).NomeDestino;
				this.dataTransferenciaDataTextBox.Data = transferenciaSemOnus.DataTransferencia;
                // The new-CPF box is reset to the formatted form of "0".
                this.novoCPFTextBox.Text = InscricaoHelper.FormataCPF("0");
			}

			// Clears any employee filter left by a cost-centre origin from the previous record.
			this.funcionarioTextBox.Filtro = null;
			this.transferenciaDataBinder.Mostra(e.Registros);

			// For a new record every field is first enabled. The company combo, the cost-centre
			// boxes and the third-party box are then disabled and zeroed, and the eSocial type
			// defaults to Outros.
			if (Editor.EmInclusao)
			{
				this.HabilitaCampos(true);
				this.empresasComboBox.Enabled = false;
				this.empresasComboBox.SelectedIndex = 0;
				this.AlteraEmpresaF4s();
				this.idFilialOrigemTextBox.IdFilial = 0;
				this.idFilialDestinoTextBox.IdFilial = 0;
				this.idCentroCustoOrigemTextBox.Enabled = false;
				this.idCentroCustoOrigemTextBox.IdCentro = 0;
				this.idCentroCustoDestinoTextBox.IdCentro = 0;
				this.idCentroCustoDestinoTextBox.Enabled = false;
				this.terceiroTextBox.IdTerceiro = 0;
				this.terceiroTextBox.Enabled = false;
				this.tipoTransferenciaeSocialComboBox.TipoTransferenciaSelecionada = TipoTransferenciaeSocial.Outros;
			}
			else
			{
				this.HabilitaCampos(false);
			}

			// Recomputes the eSocial combo's state from the record's type, overriding what
			// HabilitaCampos just set. It is enabled only for Filial, Empresa and
			// ClientePrestador.
			this.tipoTransferenciaeSocialComboBox.Enabled =
				(transferenciaSemOnus.TipoTransferencia == TipoTransferencia.Filial ||
				transferenciaSemOnus.TipoTransferencia == TipoTransferencia.Empresa) ||
				transferenciaSemOnus.TipoTransferencia == TipoTransferencia.ClientePrestador;

			// The allocation editor returns to inclusion mode on every display, whether the record
			// is new or existing.
			this.alocacaoItensEditor.OnInclusao();

			// For a new record the allocation grid and funcsTransf are emptied, and the allocation
			// group stays disabled. The origin handlers enable it once an origin is chosen.
			if (Editor.EmInclusao)
			{
				this.transferenciasGrid.Selections.Clear();
				this.alocacaoGrid.Selections.Clear();
				this.alocacaoGrid.DataSource = null;
				this.alocacaoGrid.Reload();
				this.funcsTransf.Clear();
				this.alocacaoGroupBox.Enabled = false;
				this.SetFocusInPrimeiroControle();
			}
			else
			{
				this.alocacaoGroupBox.Enabled = true;
				this.alocacaoGrid.GridControl.BeginUpdate();
				// The grid is bound to a list produced by CollectionHelper.CloneList rather than
				// to the record's own collection. BeginUpdate and EndUpdate bracket the reload.
				this.alocacaoGrid.DataSource = CollectionHelper.CloneList(transferenciaSemOnus.FuncionariosTransferidos);
				this.alocacaoGrid.Reload();
				this.alocacaoGrid.GridControl.EndUpdate();
				SetaListaFuncionariosTransferidos(transferenciaSemOnus.FuncionariosTransferidos);
			}

            // Extra fields are read for the displayed record's Id, cast to uint, in both the new
            // and the existing case.
            CamposExtra.LeDadosExtra((uint)transferenciaSemOnus.Id);
		}

		/// <summary>
		/// funcsTransf holds only IdFuncionarioOrigem values. Each entry is added without any
		/// duplicate check.
		/// </summary>
		private void SetaListaFuncionariosTransferidos(FuncionarioTransferidoCollection funcTransfCollection)
		{
			this.funcsTransf.Clear();
			foreach (FuncionarioTransferido funcTransf in funcTransfCollection)
				this.funcsTransf.Add(funcTransf.IdFuncionarioOrigem);
		}

		/// <summary>
		/// Runs only when Editor.Exclui returns true. The list is cleared after Recupera, so the
		/// collection just recovered is the one emptied before Grava runs. That empty list is the
		/// condition OnRegistrosExcluidos tests.
		/// </summary>
		public override void Exclui()
		{
			if (Editor.Exclui())
			{
				Editor.Recupera();
				((TransferenciaSemOnus)Editor.Selecionados[0].Editado).FuncionariosTransferidos.Clear();
				this.Grava();
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// A save needs both the form validator to pass and DeParaEmpresas to return true.
			// Recupera copies the form into the record before Grava.
			if (this.transferenciaFormValidator.IsValid)
			{
				if (this.DeParaEmpresas())
				{
					Editor.Recupera();
					this.Grava();
				}
			}
		}

		/// <summary>
		/// Grava os objetos de negócios através do editor
		///   e exibe progress bar.
		/// </summary>
		private void Grava()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The extra-field data is collected on the UI thread before the background save
				// starts.
				VinculoIEx vinculo = CamposExtra.RecuperaDadosExtra();

				using (ProgressBarForm progressBarForm = new ProgressBarForm())
				{
					// The tag carries the progress form's remote event handler and the extra-field
					// link. OnRegistrosGravados later reads Vinculo back from e.Tag.
					TransferenciaTag tag = new TransferenciaTag(progressBarForm.GetRemoteEventHandler(), vinculo);
					TransferenciaEventHandler handler = new TransferenciaEventHandler(this.OnGravaTransferencia);
					// Delegate BeginInvoke runs OnGravaTransferencia on a thread-pool thread.
					// ShowDialog then blocks until the progress form closes, and the DoEvents loop
					// keeps pumping messages until the call completes. EndInvoke rethrows any
					// exception raised by Editor.Grava.
					IAsyncResult ar = handler.BeginInvoke(tag, null, null);
					progressBarForm.ShowDialog(this.FindForm());
					while (!ar.IsCompleted)
						Application.DoEvents();
					handler.EndInvoke(ar);
				}
			}
			finally
			{
				// Runs even after a failed save, returning the editors to inclusion mode and
				// restoring the cursor.
				InicializaRegistros();
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Runs on the background thread started by Grava, not on the UI thread.
		/// </summary>
		private void OnGravaTransferencia(TransferenciaTag parametros)
		{
			Editor.Grava(parametros);
		}

		private void exibirConfigurarListaMenuItem_Select(object sender, EventArgs e)
		{
			// The submenu is cleared and rebuilt on every selection, so the grid's configuration
			// entries are not added twice.
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.transferenciasGrid.AdicionaMenuConfiguracao(this.exibirConfigurarListaMenuItem);
			this.radarCommandList.SetCommandsGrid(this.exibirConfigurarListaMenuItem.MenuItems);
		}

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			// Company initialization stops with a WKException when the start of the
			// blocked-movement visualization period is DateTime.MinValue. After that the filter is
			// created, the tree gets its period, the editors are reset and the companies are
			// populated.
			PeriodoMovimentacaoBloqueio periodos = Editor.FilialFolhaBiz.LePeriodoMovimentacaoBloqueio();
			if (periodos.InicioVisualizacao.DataInicial == DateTime.MinValue)
				throw new WKException("O campo 'Visualizar movimentos a partir de:', em Propriedades Gerais do Radar Folha, não pode conter valor zerado");
			CriaFiltro(e);
			this.treeView.SetPeriodo(periodos.InicioVisualizacao, periodos.TerminoVisualizacao);
			this.SetFocusIn(this.treeView);
			this.treeView.PeriodosEmpresarial = Editor.FilialFolhaBiz.GetPeriodosEmpresarial();
			InicializaRegistros();
			empresasComboBox.Populate();
			this.SetFocusInPrimeiroControle();
		}

		/// <summary>
		/// Selecting an origin filial enables the allocation group, resetting its editor only when
		/// the group was disabled. Clearing the origin disables the group and passes id 0 on to the
		/// origin check.
		/// </summary>
		private void idFilialOrigemTextBox_RegistroChanged(object sender, EventArgs e)
		{
			ushort idFilial = 0;
			Filial filial = ((FilialTextBox)sender).FilialSelecionada;
			if (filial != null)
			{
				if (!this.alocacaoGroupBox.Enabled)
				{
					this.alocacaoGroupBox.Enabled = true;
					this.alocacaoItensEditor.OnInclusao();
				}
				idFilial = filial.Id;
			}
			else
			{
				this.alocacaoGroupBox.Enabled = false;
			}

			// For example, changing the origin from 3 to 7 clears the destination, the allocation
			// grid and both employee lists. Choosing 3 again does nothing.
			this.VerificaOrigemAlterada(idFilial);
		}

		private void tipoTransferenciaComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.MudaEdit(this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada);
		}

		/// <summary>
		/// Cost-centre origins share idOrigemAnterior with filial origins. The employee picker is
		/// filtered to the chosen cost centre, or to id 0 when none is selected.
		/// </summary>
		private void idCentroCustoOrigemTextBox_RegistroChanged(object sender, EventArgs e)
		{
			ushort idCentro = 0;
			CentroCusto centroCusto = ((CentroCustoTextBox)sender).CentroSelecionado;
			if (centroCusto != null)
			{
				idCentro = centroCusto.Id;
				this.filialOrigemLabel.Text = centroCusto.Nome;

				if (!this.alocacaoGroupBox.Enabled)
				{
					this.alocacaoGroupBox.Enabled = true;
					this.alocacaoItensEditor.OnInclusao();
				}
			}
			else
				this.filialOrigemLabel.Text = string.Empty;

			FuncionarioFiltro funcionarioFiltro = new FuncionarioFiltro();
			funcionarioFiltro.AdicionaCentroCusto(idCentro);
			this.funcionarioTextBox.Filtro = funcionarioFiltro;

			this.VerificaOrigemAlterada(idCentro);
		}

		/// <summary>
		/// A destination change only updates the label and enables the allocation group; it does
		/// not go through VerificaOrigemAlterada.
		/// </summary>
		private void idCentroCustoDestinoTextBox_RegistroChanged(object sender, EventArgs e)
		{
			if (((CentroCustoTextBox)sender).CentroSelecionado != null)
			{
				this.filialDestinoLabel.Text = ((CentroCustoTextBox)sender).CentroSelecionado.Nome;

				if (!this.alocacaoGroupBox.Enabled)
				{
					this.alocacaoGroupBox.Enabled = true;
					this.alocacaoItensEditor.OnInclusao();
				}
			}
			else
				this.filialDestinoLabel.Text = string.Empty;
		}

		/// <summary>
		/// The employee and employee-CPF pickers are editable only while the change button is
		/// disabled.
		/// </summary>
		private void alterarButton_EnabledChanged(object sender, EventArgs e)
		{
			this.funcionarioTextBox.Enabled = !this.alterarButton.Enabled;
			this.funcionarioCPFTextBox.Enabled = !this.alterarButton.Enabled;
		}

        private void funcionarioTextBox_RegistroChanged(object sender, EventArgs e)
        {
            // The new-file-number box is enabled only in inclusion mode, with zero or one selected
            // employee, and for a transfer type not listed in
            // TRANSFERENCIAS_QUE_NAO_HABILITAM_NOVO_NUMERO_FICHA.
            this.novaFichawkTextBox.Enabled = this.Editor.EmInclusao
                && this.funcionarioTextBox.GetIdsSelecionados<uint>().Count <= 1
                && !TRANSFERENCIAS_QUE_NAO_HABILITAM_NOVO_NUMERO_FICHA.Contains(this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada);
        }

		/// <summary>
		/// Clears the dependent fields only when the id actually differs from the stored previous
		/// origin, then stores the new id.
		/// </summary>
		private void VerificaOrigemAlterada(ushort novoId)
		{
			if (this.idOrigemAnterior != novoId)
			{
				this.idOrigemAnterior = novoId;
				LimpaCamposOrigemAlterada();
			}
		}

		/// <summary>
		/// Resets the destination boxes and the allocation editor, unbinds the allocation grid, and
		/// empties both employee lists. This keeps anything chosen for the old origin from carrying
		/// over to the new one.
		/// </summary>
		private void LimpaCamposOrigemAlterada()
		{
			this.idFilialDestinoTextBox.IdFilial = 0;
			this.idCentroCustoDestinoTextBox.IdCentro = 0;
			this.terceiroTextBox.IdTerceiro = 0;
			this.alocacaoItensEditor.OnInclusao();
			this.alocacaoItensEditor.Grid.DataSource = null;
			this.alocacaoItensEditor.Grid.Reload();
			this.funcionariosTransferidos.Clear();
			this.funcsTransf.Clear();
		}
	}
}
