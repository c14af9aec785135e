/*
 * Drives the transfer form's editor for per-employee allocations, the custom validators for the
 * transfer fields and the cell text of the transfers grid and the allocation grid. The editor
 * handler moves values between the editing controls and one FuncionarioTransferido. On insert,
 * change or delete it updates the funcionariosTransferidos list, rebinds the allocation grid to a
 * cloned copy and hands the live list to SetaListaFuncionariosTransferidos. Whether the CPF box or
 * the multi-selection box supplies the employee depends on funcionarioCPFTextBox.Visible. The
 * validators read the selected transfer type to decide which origin and destination fields are
 * required.
 */
namespace FPTransf
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;
    using WK.Windows.Forms.Validators;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Folha.Objetos.Helpers;

    internal sealed partial class MainForm : RadarMainForm
    {
        #region [ Metodos ]

        /// <summary>
        /// Works on the single FuncionarioTransferido carried by the event. Editar fills the
        /// controls from it, Recuperar copies the controls back into it, Inserir and Alterar commit
        /// it to the list, and Excluir removes a row by index. Paths that reach the end enable the
        /// transfer type combo only while the list is empty, so the type is fixed once any
        /// allocation exists.
        /// </summary>
        private void alocacaoItensEditor_Acao(object sender, ItensEditorEventArgs e)
        {
            FuncionarioTransferido transferencia = (FuncionarioTransferido)e.ObjetoEmEdicao;
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editar:
                    alocacaoDataBinder.Mostra(transferencia);
                    // NovoCPF is held as a number and shown formatted; Recuperar turns the
                    // unformatted text back into a ulong.
                    novoCPFTextBox.Text = InscricaoHelper.FormataCPF(transferencia.NovoCPF);

                    // The employee goes into whichever employee control is visible; the
                    // multi-selection box receives a one-element id array because an edited row
                    // holds one employee.
                    if (funcionarioCPFTextBox.Visible)
                        funcionarioCPFTextBox.IdFuncionario = transferencia.IdFuncionarioOrigem;
                    else
                        funcionarioTextBox.SetIdsSelecionados<uint>(new uint[] { transferencia.IdFuncionarioOrigem });

                    // Focus is moved only when the action came from a Button control.
                    if (e.ControleOrigem is Button)
                    {
                        if (funcionarioCPFTextBox.Visible)
                            ((DataForm)FindForm()).SetFocusIn(funcionarioCPFTextBox);
                        else
                            ((DataForm)FindForm()).SetFocusIn(funcionarioTextBox);
                    }
                    break;
                case TipoAcaoItensEditor.Recuperar:
                    alocacaoDataBinder.Recupera(transferencia);

                    transferencia.NovoCPF = novoCPFTextBox.TextoNaoFormatado.ParaUlong();

                    // In CPF mode the id and name come from the CPF box, and the name becomes null
                    // when nothing is selected. In list mode only the first selected item is used,
                    // and with no selection the previous id and name are kept.
                    if (funcionarioCPFTextBox.Visible)
                    {
                        transferencia.IdFuncionarioOrigem = this.funcionarioCPFTextBox.IdFuncionario;
                        transferencia.NomeFuncionario = funcionarioCPFTextBox.FuncionarioSelecionado?.Nome;
                    }
                    else if (this.funcionarioTextBox.ItensSelecionados.Any())
                    {
                        transferencia.IdFuncionarioOrigem = this.funcionarioTextBox.ItensSelecionados[0].Id;
                        transferencia.NomeFuncionario = this.funcionarioTextBox.ItensSelecionados[0].Nome;
                    }

                    // Each description is refreshed only when its bound id is non-zero, so a zero
                    // id leaves the earlier description in place; the text is read from the
                    // matching control's selected item.
                    if (transferencia.IdDeptoDestino != 0)
                        transferencia.DescricaoDeptoDestino = departamentoTextBox.DepartamentoSelecionado.Descricao;

                    if (transferencia.IdCargoDestino != 0)
                        transferencia.DescricaoCargoDestino = cargoTextBox.CargoSelecionado.Descricao;

                    if (transferencia.IdSindicato != 0)
                        transferencia.DescricaoSindicato = sindicatoTextBox.SindicatoSelecionado.Nome;

                    if (transferencia.IdEscala != 0)
                        transferencia.DescricaoEscala = escalaTextBox.EscalaSelecionada.Descricao;

                    if (transferencia.IdCentroCusto != 0)
                        transferencia.DescCentroCusto = centroCustoTextBox.CentroSelecionado.Nome;
                    break;
                case TipoAcaoItensEditor.Inserir:
                case TipoAcaoItensEditor.Alterar:
                    try
                    {
                        // Both validators must pass before the list changes; a failure returns
                        // from the method, which also skips the combo update at its end.
                        if (!alocacaoFormValidator.IsValid)
                            return;

                        if (e.Acao == TipoAcaoItensEditor.Inserir)
                        {
                            if (!this.adicionarformValidator.IsValid)
                                return;

                            // Insert adds one clone of the edited transfer per selected employee.
                            // For example, three selected employees add three rows that share
                            // every destination field and differ only in origin id and name.
                            foreach (FuncionarioSimplificado funcionarioSimples in GetFuncionarioSelecionados())
                            {
                                FuncionarioTransferido novaTransferencia = (FuncionarioTransferido)transferencia.Clone();
                                novaTransferencia.IdFuncionarioOrigem = funcionarioSimples.Id;
                                novaTransferencia.NomeFuncionario = funcionarioSimples.Nome;
                                this.funcionariosTransferidos.Add(novaTransferencia);
                            }
                        }
                        else
                        {
                            // Alterar replaces the row at the editor's index, and an index at or
                            // past the count is ignored without a message.
                            if (e.ItemIndex < this.funcionariosTransferidos.Count)
                                this.funcionariosTransferidos[e.ItemIndex] = transferencia;
                        }
                        // The grid is bound to a cloned list, not the live one, so each change is
                        // shown by rebinding and reloading; the live list is what
                        // SetaListaFuncionariosTransferidos receives.
                        this.alocacaoGrid.DataSource = this.funcionariosTransferidos.CloneList();
                        this.alocacaoGrid.Reload();
                        this.SetaListaFuncionariosTransferidos(funcionariosTransferidos);
                        // Scrolls to the last row so that newly added rows come into view.
                        alocacaoGrid.GridControl.ScrollCellInView(alocacaoGrid.RowCount, 1);
                        alocacaoItensEditor.OnInclusao();
                    }
                    catch (WKConsistenciaException ex)
                    {
                        // Consistency exceptions show only their message; any other exception
                        // shows a fixed prefix plus the full exception text.
                        this.MessageBox(ex.Message);
                    }
                    catch (Exception ex)
                    {
                        this.MessageBox("Erro na inclusão da alocação.\n\n" + ex.ToString());
                    }
                    break;
                case TipoAcaoItensEditor.Excluir:
                    // After removal the same rebind and reload as insertion follows, without
                    // scrolling.
                    this.funcionariosTransferidos.RemoveAt(e.ItemIndex);
                    this.alocacaoGrid.DataSource = this.funcionariosTransferidos.CloneList();
                    this.alocacaoGrid.Reload();
                    this.SetaListaFuncionariosTransferidos(funcionariosTransferidos);
                    alocacaoItensEditor.OnInclusao();
                    break;
            }

            this.tipoTransferenciaComboBox.Enabled = this.funcionariosTransferidos.Count == 0;
        }

        /// <summary>
        /// Fails without a message when the list is null or empty. For CentroCusto transfers, a set
        /// origin cost centre requires each employee to be in it now. With no origin set, no
        /// employee may already be in the destination. Employees that GetFuncionario does not
        /// return are skipped, and the first offender stops the loop. For example, origin 5 and an
        /// employee in 7 gives the "não pertence" error.
        /// </summary>
        private void funcionariosSelecionadosCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (this.funcionariosTransferidos == null || this.funcionariosTransferidos.Count == 0)
            {
                e.IsValid = false;
                return;
            }

            // Only CentroCusto transfers compare each employee's current cost centre; other types pass
            // once the list is non-empty.
            if (this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.CentroCusto)
            {
                Funcionario funcionario = null;

                if (this.idCentroCustoOrigemTextBox.IdCentro != 0)
                {
                    foreach (FuncionarioTransferido ft in this.funcionariosTransferidos)
                    {
                        funcionario = this.Editor.GetFuncionario(ft.IdFuncionarioOrigem);
                        if (funcionario != null)
                        {
                            if (funcionario.IdCentroCusto != this.idCentroCustoOrigemTextBox.IdCentro)
                            {
                                e.ErrorMessage = string.Format("O {0} {1} - {2} não pertence ao Centro de Custo informado na Origem.",
                                                               Funcionario.DescricaoTela, funcionario.Codigo, funcionario.Nome);
                                e.IsValid = false;
                                break;
                            }
                        }
                    }
                }

                // When the first branch ran, this one cannot, since both test the same IdCentro;
                // exactly one of the two loops runs.
                if (this.idCentroCustoOrigemTextBox.IdCentro == 0)
                {
                    foreach (FuncionarioTransferido ft in this.funcionariosTransferidos)
                    {
                        funcionario = this.Editor.GetFuncionario(ft.IdFuncionarioOrigem);
                        if (funcionario != null)
                        {
                            if (funcionario.IdCentroCusto == this.idCentroCustoDestinoTextBox.IdCentro)
                            {
                                e.ErrorMessage = string.Format("O {0} {1} - {2} já pertence ao Centro de Custo informado no Destino.",
                                                               Funcionario.DescricaoTela, funcionario.Codigo, funcionario.Nome);
                                e.IsValid = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In CPF mode a one-element array is returned, whose entry can be null when the box has no
        /// selection; otherwise the list box's selected items are returned.
        /// </summary>
        private FuncionarioSimplificado[] GetFuncionarioSelecionados()
        {
            if (funcionarioCPFTextBox.Visible)
                return new FuncionarioSimplificado[] { funcionarioCPFTextBox.FuncionarioSimplificadoSelecionado };

            return funcionarioTextBox.ItensSelecionados;
        }

        /// <summary>
        /// Rejects a selected employee whose id is already in funcsTransf and points the error at
        /// the visible employee control. A null entry ends the check without touching IsValid, and
        /// the first duplicate stops the loop.
        /// </summary>
        private void funcionarioCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            foreach (FuncionarioSimplificado funcionario in GetFuncionarioSelecionados())
            {
                if (funcionario == null)
                    return;

                if (funcsTransf.Contains(funcionario.Id))
                {
                    e.ErrorMessage = string.Format("Já existe um empregado adicionado com o código: {0}",
                                                   funcionario.Codigo);
                    e.IsValid = false;

                    if (funcionarioCPFTextBox.Visible)
                        funcionarioCustomValidator.ControlToValidate = funcionarioCPFTextBox;
                    else
                        funcionarioCustomValidator.ControlToValidate = funcionarioTextBox;
                    break;
                }
            }
        }

        /// <summary>
        /// The active-branch check and the required-field check are independent and share
        /// ErrorMessage, so when both fail the later required-field message is the one left.
        /// </summary>
        private void filialOrigemCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (this.idFilialOrigemTextBox.FilialSelecionada != null)
            {
                // SetBuscarFiliaisAtivas is called before Existe, and a null result from Existe is
                // read as an inactive branch.
                RadarInstance.EmpresaAtual.SetBuscarFiliaisAtivas();
                if (this.idFilialOrigemTextBox.FilialBiz.Existe(this.idFilialOrigemTextBox.FilialSelecionada.Codigo) == null)
                {
                    e.ErrorMessage = "A Filial de origem não está ativa.";
                    e.IsValid = false;
                }
            }

            // MudancaCPF and ClientePrestador also require an origin branch, though only Filial and
            // Empresa require a destination one.
            if ((this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Filial
                || this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.ClientePrestador
                || this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Empresa
                || this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.MudancaCPF) && this.idFilialOrigemTextBox.IdFilial == 0)
            {
                e.ErrorMessage = "Campo \"Filial Origem\" dever ser informado.";
                e.IsValid = false;
            }
        }

        /// <summary>
        /// Three independent checks share ErrorMessage, so the last failing one sets the message
        /// shown.
        /// </summary>
        private void filialDestinoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (this.idFilialDestinoTextBox.FilialSelecionada != null)
            {
                RadarInstance.EmpresaAtual.SetBuscarFiliaisAtivas();
                if (this.idFilialDestinoTextBox.FilialBiz.Existe(this.idFilialDestinoTextBox.FilialSelecionada.Codigo) == null)
                {
                    e.ErrorMessage = "A Filial de destino não está ativa.";
                    e.IsValid = false;
                }
            }

            // A destination branch is required only for Filial and Empresa transfers.
            if ((this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Filial
                || this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Empresa) &&
                    this.idFilialDestinoTextBox.IdFilial == 0)
            {
                e.ErrorMessage = "Campo \"Filial Destino\" dever ser informado.";
                e.IsValid = false;
            }

            // For Filial transfers the destination must differ from the origin; the comparison is
            // made only when an origin is set.
            if (this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Filial &&
                this.idFilialOrigemTextBox.IdFilial != 0 && this.idFilialDestinoTextBox.IdFilial == this.idFilialOrigemTextBox.IdFilial)
            {
                e.ErrorMessage = "A filial destino não pode ser a origem.";
                e.IsValid = false;
            }
        }

        /// <summary>
        /// The destination cost centre is required only for CentroCusto transfers. The check that
        /// it differs from the origin runs for any type once a destination is chosen.
        /// </summary>
        private void centroCustoDestinoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.CentroCusto && this.idCentroCustoDestinoTextBox.IdCentro == 0)
            {
                e.ErrorMessage = "Campo \"C. Custo Destino\" deve ser informado.";
                e.IsValid = false;
            }

            if (this.idCentroCustoDestinoTextBox.IdCentro != 0 && this.idCentroCustoDestinoTextBox.IdCentro == this.idCentroCustoOrigemTextBox.IdCentro)
            {
                e.ErrorMessage = "O Centro de Custo de destino não pode ser o mesmo de origem.";
                e.IsValid = false;
            }
        }

        /// <summary>
        /// Fails without a message for ClientePrestador transfers that have no third party
        /// selected.
        /// </summary>
        private void outraEmpresaCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.ClientePrestador
                && this.terceiroTextBox.IdTerceiro == 0)
                e.IsValid = false;
        }

        private void empresaDestinoCustomValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // SelectedItem is cast to string and compared with the NENHUM placeholder, so an
            // Empresa transfer needs an actual company chosen.
            if (this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Empresa
                && (string)empresasComboBox.SelectedItem == RadarComboBox.NENHUM)
                e.IsValid = false;
        }

        private void funcionarioRequiredFieldValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Valid when GetFuncionarioSelecionados returns at least one entry; entries are not
            // checked for null here.
            e.IsValid = GetFuncionarioSelecionados().Any();
        }

        /// <summary>
        /// Rows that are not TransferenciaSemOnus keep their default style. A deleted row is drawn
        /// dark red, and its column text is still set below.
        /// </summary>
        private void transferenciaGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            TransferenciaSemOnus transferencia = e.DataSource as TransferenciaSemOnus;
            if (transferencia == null)
                return;

            if (transferencia.Excluido)
                e.Style.TextColor = Color.DarkRed;

            if (e.Column == this.tipoTransferenciawkGridColumn)
            {
                // Maps the enum to labels, with ClientePrestador shown as "Outra Empresa"; any
                // value without a case shows "Inválido".
                switch (transferencia.TipoTransferencia)
                {
                    case TipoTransferencia.MudancaCPF:
                        e.Style.Text = "Mudança de CPF";
                        break;
                    case TipoTransferencia.Filial:
                        e.Style.Text = "Filial";
                        break;
                    case TipoTransferencia.CentroCusto:
                        e.Style.Text = "Centro de Custo";
                        break;
                    case TipoTransferencia.ClientePrestador:
                        e.Style.Text = "Outra Empresa";
                        break;
                    case TipoTransferencia.Empresa:
                        e.Style.Text = "Empresa";
                        break;
                    default:
                        e.Style.Text = "Inválido";
                        break;
                }
            }
            else if (e.Column == this.filialOrigemGridColumn)
            {
                // For Empresa transfers the origin column shows the current company and the
                // destination column shows EmpresaDestino; other types use NomeOrigem and
                // NomeDestino.
                if (transferencia.TipoTransferencia == TipoTransferencia.Empresa)
                    e.Style.Text = RadarInstance.EmpresaAtual.Empresa;
                else
                    e.Style.Text = transferencia.NomeOrigem;
            }
            else if (e.Column == this.filialDestinoGridColumn)
            {
                if (transferencia.TipoTransferencia == TipoTransferencia.Empresa)
                    e.Style.Text = transferencia.EmpresaDestino;
                else
                    e.Style.Text = transferencia.NomeDestino;
            }
            else if (e.Column == this.geracaoGridColumn)
            {
                // Only Importada has its own label; every other generation type is shown as
                // "Normal".
                switch (transferencia.TipoGeracaoTransferencia)
                {
                    case TipoGeracaoTransferencia.Importada:
                        e.Style.Text = "Importada";
                        break;
                    default:
                        e.Style.Text = "Normal";
                        break;
                }
            }
            else if (e.Column == this.transfExcluidaGridColumn)
            {
                e.Style.Text = transferencia.Excluido.ParaString();
            }
        }

        private void alocacaoGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            FuncionarioTransferido transferencia = e.DataSource as FuncionarioTransferido;
            if (transferencia == null)
                return;

            // The employee is looked up on each cell call. The code column takes its value from
            // this lookup rather than from the transfer, so an employee not found shows an empty
            // code.
            Funcionario funcionario = Editor.GetFuncionario(transferencia.IdFuncionarioOrigem);

            if (transferencia.Excluido)
                e.Style.TextColor = Color.DarkRed;

            if (e.Column == this.codigoGridColumn)
                e.Style.Text = funcionario != null ? funcionario.Codigo.ToString() : string.Empty;

            // A missing employee shows "Não encontrado" in red. That colour is set after the dark
            // red for deleted rows, so it wins in this column. The other columns read the
            // descriptions stored on the transfer by Recuperar.
            if (e.Column == this.empregadoGridColumn)
            {
                if (funcionario == null)
                {
                    e.Style.Text = "Não encontrado";
                    e.Style.TextColor = Color.Red;
                }
                else
                    e.Style.Text = transferencia.NomeFuncionario;
            }
            else if (e.Column == this.departamentoGridColumn)
                e.Style.Text = transferencia.DescricaoDeptoDestino;
            else if (e.Column == this.cargoGridColumn)
                e.Style.Text = transferencia.DescricaoCargoDestino;
            else if (e.Column == this.CCGridColumn)
                e.Style.Text = transferencia.DescCentroCusto;
            else if (e.Column == escalaGridColumn)
                e.Style.Text = transferencia.DescricaoEscala;
            else if (e.Column == sindicatoGridColumn)
                e.Style.Text = transferencia.DescricaoSindicato;
            else if (e.Column == this.excluidoGridColumn)
                e.Style.Text = transferencia.Excluido.ParaString();
            else if (e.Column == this.novoCPFGridColumn)
                e.Style.Text = transferencia.CPF;
        }
        #endregion
    }
}
