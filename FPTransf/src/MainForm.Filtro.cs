/*
 * Builds the transfer filter for the main form and handles the commands, load step, validation and
 * field events around the transfer editor. CriaFiltro registers filter fields on a per-company
 * FiltroHelper, and several of them use static custom predicates that narrow the list by transfer
 * type and by origin, destination or transferred-employee ids. When the helper raises OnFiltrar,
 * filtroHelper_OnFiltrar loads the filtered list into the Editor and refreshes the grid. The
 * eSocial pending-generation command is enabled through DeveGerarPendencia and runs against the
 * first selected record. The shared state is the filtroHelper and filtroForm fields and the
 * Editor, which also receives the helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Windows.Filtro;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Filtro.Enums;

namespace FPTransf
{
	internal sealed partial class MainForm : RadarMainForm
	{
		private static TipoTransferencia[] TRANSFERENCIAS_QUE_NAO_HABILITAM_NOVO_NUMERO_FICHA = new []{ TipoTransferencia.CentroCusto, TipoTransferencia.ClientePrestador };

		/// <summary>
		/// The filter is rebuilt only when the company changes; for the same company the existing
		/// helper, its OnFiltrar subscription and its form are kept, and the new helper is assigned
		/// to Editor.FiltroHelper after the form is built.
		/// </summary>
		private void CriaFiltro(EmpresaEventArgs e)
		{
			if (filtroHelper != null && filtroHelper.EmpresaAtual.Empresa == e.Empresa.Empresa)
			{
				return;
			}
			filtroHelper = new FiltroHelper<TransferenciaSemOnus>("FiltroTransferencia", e.Empresa);
			filtroHelper.OnFiltrar += filtroHelper_OnFiltrar;
			
			// Names of the employee, department and lotação transfer types, passed to the Type
			// combo box as values it should not offer.
			var tiposTransferenciaParaNaoMostrar = new[] {TipoTransferencia.TransferenciaFuncionario.ToString(), TipoTransferencia.TransferenciaDepartamento.ToString(), TipoTransferencia.TransferenciaLotacao.ToString()};
			
			filtroHelper.AdicionaCampo(x => x.Codigo)
			     .ComDescricao("Código: ")
			     .ComControl("trans_cod")
			     .MaskedTextBox("####-######", true);
			
			filtroHelper.AdicionaCampo(x => x.TipoTransferencia)
			     .ComDescricao("Tipo: ")
			     .ComControl("trans_tipo")
			     .BaseEnumComboBox<TipoTransferencia>(false, tiposTransferenciaParaNaoMostrar, true);
			     
			filtroHelper.AdicionaCampo(x => x.TipoGeracaoTransferencia)
			     .ComDescricao("Geração: ")
			     .ComControl("trans_tipoGe")
			     .BaseEnumComboBox<TipoGeracaoTransferencia>(false, null, true);
			
			filtroHelper.AdicionaCampo(x => x.DataTransferencia)
			     .ComDescricao("Data: ")
			     .ComControl("trans_dtTrans")
			     .DataTextBox(TipoDataTextBox.DataSimplesComBotoesMesAnosituacao);
			
			// The field is declared on Id but filtered by OnFiltrarEmpregados, which matches
			// selected employees against the transfer's transferred employees rather than against
			// the transfer's own id.
			filtroHelper.AdicionaCampo(x => x.Id)
			     .ComDescricao(string.Format("{0}: ", Funcionario.DescricaoTelaUpper))
			     .FiltroCustom(OnFiltrarEmpregados)
			     .ComControl("trans_func")
			     .F4TextBoxSelecaoMultipla<FuncionarioSimplificado, FuncionarioTextBoxSelecaoMultipla>(x => x.Id, null);
			
			// IdOrigem and IdDestino each back several fields because they hold branch,
			// cost-center or third-party ids depending on the transfer type; each custom predicate
			// checks the type so that, for example, cost center 5 never matches a transfer whose
			// branch is 5.
			filtroHelper.AdicionaCampo(x => x.IdOrigem)
			     .ComDescricao("Filial Origem: ")
			     .FiltroCustom(OnFiltrarOrigemFilial)
			     .ComControl("trans_orfil")
			     .F4TextBoxSelecaoMultipla<Filial, FilialTextBoxSelecaoMultipla>(x => x.Id, null);
			
			filtroHelper.AdicionaCampo(x => x.IdDestino)
			     .ComDescricao("Filial Destino: ")
			     .FiltroCustom(OnFiltrarDestinoFilial)
			     .ComControl("trans_desfil")
			     .F4TextBoxSelecaoMultipla<Filial, FilialTextBoxSelecaoMultipla>(x => x.Id, null);
			
			filtroHelper.AdicionaCampo(x => x.IdOrigem)
			     .ComDescricao("C. Custo Origem: ")
			     .FiltroCustom(OnFiltrarOrigemCC)
			     .ComControl("trans_orccusto")
			     .F4TextBoxSelecaoMultipla<CentroCusto, CentroCustoTextBoxSelecaoMultipla>(x => x.Id, null);
			
			filtroHelper.AdicionaCampo(x => x.IdDestino)
			     .ComDescricao("C. Custo Destino: ")
			     .FiltroCustom(OnFiltrarDestinoCC)
			     .ComControl("trans_desccusto")
			     .F4TextBoxSelecaoMultipla<CentroCusto, CentroCustoTextBoxSelecaoMultipla>(x => x.Id, null);
			
			filtroHelper.AdicionaCampo(x => x.IdDestino)
			     .ComDescricao("Outra Empresa: ")
			     .FiltroCustom(OnFiltrarDestinoOutraEmpresa)
			     .ComControl("trans_desoutremp")
			     .TerceiroSelecaoMultipla<TerceiroBase, TerceiroTextBoxSelecaoMultipla>(x => x.Id, terceiroTextBox.Filtro);
			
			filtroForm = filtroHelper.MontarForm("Filtro de Transferência", RadarInstalacao.DiretorioAjuda, RadarInstance.Modulo + ".ContextHelp", TamanhoTelaFiltro.Minima);
			Editor.FiltroHelper = filtroHelper;
		}

		/// <summary>
		/// Selected employee ids are compared, through ContemGeneric, with the FuncionarioRollback
		/// ids of each transfer's FuncionariosTransferidos; the ids sequence is lazy and is
		/// re-enumerated for every transfer.
		/// </summary>
		private static IEnumerable<TransferenciaSemOnus> OnFiltrarEmpregados(object sender, OnFiltrarCustomEventArgs<TransferenciaSemOnus> args)
		{
			var ids = args.CampoFiltro.Valores.OfType<FuncionarioSimplificado>().Select(x => x.Id);
			return args.ListaFiltrada.Where(transferencia => ids.ContemGeneric(transferencia.FuncionariosTransferidos.GetValues().Select(x => x.FuncionarioRollback.Id)));
		}

		private static IEnumerable<TransferenciaSemOnus> OnFiltrarOrigemFilial(object sender, OnFiltrarCustomEventArgs<TransferenciaSemOnus> args)
		{
			var ids = args.CampoFiltro.Valores.OfType<Filial>().Select(x => x.Id);
			// Origin branch covers three transfer types, while destination branch covers only
			// branch transfers, because a ClientePrestador destination is a third party and is
			// filtered under Outra Empresa.
			return args.ListaFiltrada.Where(transferencia => ids.Contains(transferencia.IdOrigem) && (transferencia.TipoTransferencia == TipoTransferencia.Filial || transferencia.TipoTransferencia == TipoTransferencia.ClientePrestador || transferencia.TipoTransferencia == TipoTransferencia.EnquadramentoSubstituicaoAdmissaoPorMorte));
		}
		
		/// <summary>
		/// Only Filial-type transfers qualify, so a ClientePrestador transfer with IdDestino 5 is
		/// excluded even when branch 5 is selected.
		/// </summary>
		private static IEnumerable<TransferenciaSemOnus> OnFiltrarDestinoFilial(object sender, OnFiltrarCustomEventArgs<TransferenciaSemOnus> args)
		{
			var ids = args.CampoFiltro.Valores.OfType<Filial>().Select(x => x.Id);
			return args.ListaFiltrada.Where(transferencia => transferencia.TipoTransferencia == TipoTransferencia.Filial && ids.Contains(transferencia.IdDestino));
		}
		
		/// <summary>
		/// Cost-center origin and destination filters both accept only CentroCusto-type transfers.
		/// </summary>
		private static IEnumerable<TransferenciaSemOnus> OnFiltrarOrigemCC(object sender, OnFiltrarCustomEventArgs<TransferenciaSemOnus> args)
		{
			var ids = args.CampoFiltro.Valores.OfType<CentroCusto>().Select(x => x.Id);
			return args.ListaFiltrada.Where(transferencia => transferencia.TipoTransferencia == TipoTransferencia.CentroCusto && ids.Contains(transferencia.IdOrigem));
		}
		
		private static IEnumerable<TransferenciaSemOnus> OnFiltrarDestinoCC(object sender, OnFiltrarCustomEventArgs<TransferenciaSemOnus> args)
		{
			var ids = args.CampoFiltro.Valores.OfType<CentroCusto>().Select(x => x.Id);
			return args.ListaFiltrada.Where(transferencia => transferencia.TipoTransferencia == TipoTransferencia.CentroCusto && ids.Contains(transferencia.IdDestino));
		}
		
		/// <summary>
		/// IdDestino is read as a third-party id here, and only for ClientePrestador transfers.
		/// </summary>
		private static IEnumerable<TransferenciaSemOnus> OnFiltrarDestinoOutraEmpresa(object sender, OnFiltrarCustomEventArgs<TransferenciaSemOnus> args)
		{
			var ids = args.CampoFiltro.Valores.OfType<TerceiroBase>().Select(x => x.Id);
			return args.ListaFiltrada.Where(transferencia => transferencia.TipoTransferencia == TipoTransferencia.ClientePrestador && ids.Contains(transferencia.IdDestino));
		}
		
		/// <summary>
		/// The grid update sits between BeginUpdate and EndUpdate so it repaints once; the data
		/// source is an ArrayList built from the filtered list, the status bar shows the filter
		/// indicator only when at least one field was filtered, and the editor then returns to
		/// inclusion mode.
		/// </summary>
		private void filtroHelper_OnFiltrar(object sender, OnFiltrarEventArgs<TransferenciaSemOnus> args)
		{
			this.transferenciasGrid.GridControl.BeginUpdate();
			
			Editor.SetDataSource(new ArrayList(args.ListaFiltrada.ToArray()));		
			Editor.StatusBar.ExibirFiltro = args.CamposFiltrados.Any();	
				
			transferenciasGrid.Reload();
			transferenciasGrid.GridControl.EndUpdate();
			Editor.OnInclusao();
		}
		
		/// <summary>
		/// Handler signature that receives a TransferenciaTag carrying a VinculoIEx and a
		/// RemoteEventHandler.
		/// </summary>
		private delegate void TransferenciaEventHandler(TransferenciaTag parametros);
		
		/// <summary>
		/// Returns false when no company is open, when the record is null or when the editor is in
		/// inclusion mode; otherwise true only for Filial, Promocao, ClientePrestador and
		/// EnquadramentoSubstituicaoAdmissaoPorMorte transfers.
		/// </summary>
		private bool DeveGerarPendencia(TransferenciaSemOnus transferencia)
		{
			if (RadarInstance.TemEmpresaAberta)
			{
				if (transferencia == null)
				{
					return false;
				}
				if (Editor.EmInclusao)
				{
					return false;
				}
				return transferencia.TipoTransferencia == TipoTransferencia.Filial || transferencia.TipoTransferencia == TipoTransferencia.Promocao || transferencia.TipoTransferencia == TipoTransferencia.ClientePrestador || transferencia.TipoTransferencia == TipoTransferencia.EnquadramentoSubstituicaoAdmissaoPorMorte;
			}
			return false;
		}
		
		private void gerarPendenciaeSocialCommand_CommandUpdate(object sender, CommandUpdateEventArgs e)
		{
			// The as-cast yields null for a selection that is not a TransferenciaSemOnus, which
			// disables the command.
			e.Enabled = DeveGerarPendencia(Editor.Selecionados[0].Editado as TransferenciaSemOnus);
		}

		private void gerarPendenciaeSocialCommand_CommandExecute(object sender, EventArgs e)
		{
			// The null check is repeated because the command can run without a fresh update.
			TransferenciaSemOnus transferenciaSelecionado = Editor.Selecionados[0].Editado as TransferenciaSemOnus;
			if(transferenciaSelecionado == null)
			{
				return;
			}
			
			if (MessageBox("Deseja efetuar a geração de pendências eSocial para a transferência selecionada?", "Confirmação de geração", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
			    // The finally block returns the editor to inclusion mode and restores the cursor
			    // even if generation throws.
			    try
                {
                    this.Cursor = Cursors.WaitCursor;

                    Editor.TransferenciaSemOnusBiz.GerarPendenciaeSocial(transferenciaSelecionado);
                }
                finally
                {
                    Editor.OnInclusao();
                    this.Cursor = Cursors.Default;
                }
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The parameter is split on '|' and the second segment is the record id, for example
			// "X|42" reads transfer 42 and opens it for editing; nothing is opened when Le returns
			// null.
			string parametro = this.ParametroSelecionarRegistro;
			if (!string.IsNullOrEmpty(parametro))
			{
                ushort id = Conversao.ParaUshort(parametro.Split('|')[1]);
                var transferencia =  Editor.TransferenciaSemOnusBiz.Le(id);
                if (transferencia != null)
                {
                    Editor.EditaRegistros(new object[] { transferencia }, false);
                }
			}
		}
		
		/// <summary>
		/// For an existing record, changing the eSocial type disables the remove button, and
		/// removerButton_Click disables the type combo box, so after one of the two actions the
		/// other control is off.
		/// </summary>
		private void tipoTransferenciaeSocialComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!this.Editor.EmInclusao)
			{
				this.removerButton.Enabled = false;
			}
		}
		
		private void removerButton_Click(object sender, EventArgs e)
		{
			if(!this.Editor.EmInclusao)
			{
				this.tipoTransferenciaeSocialComboBox.Enabled = false;
			}
		}

		/// <summary>
		/// Checks run in order (employee chosen, new CPF non-zero, new CPF differs from the current
		/// one), and each failure points ControlToValidate at the offending box; if the employee
		/// cannot be read, validation passes.
		/// </summary>
		private void mudancaCPFCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
		{
			if (funcionarioCPFTextBox.IdFuncionario == 0)
			{
				e.IsValid = false;
				e.ErrorMessage = "Campo '" + Funcionario.DescricaoTelaUpper + "' deve ser informado.";
				mudancaCPFCustomValidator.ControlToValidate = funcionarioCPFTextBox;
			}
			else if (novoCPFTextBox.TextoNaoFormatado.ParaUlong() == 0)
			{
				e.IsValid = false;
				e.ErrorMessage = "Campo 'Novo CPF' deve ser informado.";
				mudancaCPFCustomValidator.ControlToValidate = novoCPFTextBox;
			}
			else
			{
				var funcionario = Editor.FuncionarioBiz.Le(funcionarioCPFTextBox.IdFuncionario);
				if (funcionario != null)
				{
					if (funcionario.CPF == novoCPFTextBox.TextoNaoFormatado.ParaUlong())
					{
						e.IsValid = false;
						e.ErrorMessage = "Campo 'Novo CPF' deve ser diferente do CPF atual do " + Funcionario.DescricaoTela + ".";
						mudancaCPFCustomValidator.ControlToValidate = novoCPFTextBox;
					}
				}
			}
		}

		private void funcionarioCPFTextBox_RegistroChanged(object sender, EventArgs e)
		{
			if (Editor.EmInclusao)
			{
				// Only in inclusion mode, the new-ficha box copies the selected employee's
				// NumeroFicha, or 0 when no employee is selected.
				novaFichawkTextBox.Text = Conversao.ParaString(funcionarioCPFTextBox.FuncionarioSelecionado?.NumeroFicha ?? 0);
			}
		}
	}
}
