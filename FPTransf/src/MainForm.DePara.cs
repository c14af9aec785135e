/*
 * Lets the user review and map registry items when employees are transferred to another company,
 * and hosts this form's import, export and validation handlers. DeParaEmpresas walks each employee
 * in funcionariosTransferidos, collects the ids of registry items they reference that the
 * destination company does not share, and fills one DeParaForm property per category. On OK it
 * writes the user's mappings onto the transfer being edited. GetIdsEventos feeds the event and
 * event-group lists from pension composition items. The custom validator compares the situations
 * used by the employees' leaves with those in the destination company. All of these read the
 * destination from empresasComboBox and the data from Editor.
 */
namespace FPTransf
{
	using System;
	using System.Collections.Generic;
	using WK.Objetos;
	using WK.Radar;
	using WK.Radar.Folha.Objetos;
	using WK.Radar.Objetos;
	using WK.Radar.Windows;
	using WK.Configurations;
	
	internal sealed partial class MainForm : RadarMainForm
	{
		#region  Methods 


		#region De/Para

		/// <summary>
		/// Realiza rotina de De Para (somente no caso de Transferências externas)
		/// </summary>
		/// <returns>Retorna falso se na view de De Para for cancelada, caso contrário Verdadeiro</returns>
		private bool DeParaEmpresas()
		{
			// De/para only runs for a company-to-company transfer while a record is being
			// included; every other case falls through to return true, so the caller goes on as if
			// the dialog had been accepted.
			if (this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Empresa && this.Editor.EmInclusao)
			{
				// The using block disposes the dialog whether it is shown, cancelled or never
				// shown because nothing needs mapping.
				using (DeParaForm deParaForm = new DeParaForm())
				{
					// The origin is always the company currently open, and the destination is
					// whatever is selected in empresasComboBox.
					deParaForm.EmpresaOrigem = RadarInstance.EmpresaAtual;
					deParaForm.EmpresaDestino = this.empresasComboBox.EmpresaSelecionada;

					// The title is the Folha module description joined with the employee screen
					// name, so it follows those descriptions.
					deParaForm.Text = WK.EnumHelper.GetDescricao(Modulo.Folha) + " - De/Para de informações cadastrais do(s) " + Funcionario.DescricaoTela + "(s) selecionado(s)";


					// compartilhaBase is true only when the destination's BaseCompartilhada is not
					// empty and equals either the origin's shared base or the origin company code.
					// For example, an empty destination base gives false, and then every category
					// below is collected no matter what its Compartilha flag says.
					AbreEmpresaResult empDestino = this.empresasComboBox.EmpresaSelecionada;

					//Caso a base compartilhada da empresa destino seja vazia ou diferente da base compartilhada e da empresa origem
					//não vai ter compartilhamento entre filiais 
					bool compartilhaBase = !(empDestino.CompartilhamentoFilial.BaseCompartilhada == string.Empty ||
											(!(empDestino.CompartilhamentoFilial.BaseCompartilhada == RadarInstance.EmpresaAtual.CompartilhamentoFilial.BaseCompartilhada) && 
											 !(empDestino.CompartilhamentoFilial.BaseCompartilhada == RadarInstance.EmpresaAtual.Empresa)));
				
					// One list per de/para category. Each keeps its ids in first-seen order and
					// holds no duplicates, because every Add is guarded by Contains.
					List<ushort> idsCargo = new List<ushort>();
					List<ushort> idsDepartamento = new List<ushort>();
					List<ushort> idsEscalas = new List<ushort>();
					List<ushort> idsEventos = new List<ushort>();
					List<ushort> idsGruposEventos = new List<ushort>();
					List<ushort> idsMunicipio = new List<ushort>();
					List<ushort> idsSindicatos = new List<ushort>();
					List<ushort> idsFormaPagamento = new List<ushort>();
					List<ushort> idsPortadores = new List<ushort>();
					List<ushort> idsHistoricos = new List<ushort>();
					List<ushort> idsConselhos = new List<ushort>();
					List<ushort> idsTabelasFaixasSalariais = new List<ushort>();
					List<ushort> idsLinhasTransporte = new List<ushort>();

					// Ids from all selected employees are merged into the same lists, so an item
					// used by several employees is offered for mapping only once.
					foreach (FuncionarioTransferido funcionario in this.funcionariosTransferidos)
					{

						// The employee is loaded by its origin id, because the ids being gathered
						// belong to the origin company's records.
						Funcionario func = Editor.GetFuncionario(funcionario.IdFuncionarioOrigem);

						//cargos
						if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaCargos)
						{
							// Only the cargo history is checked for null or empty before it is
							// iterated. The other histories are iterated directly.
							HistoricoId[] cargos = func.Cargos.GetHistoricos();
							if (cargos != null && cargos.Length != 0)
							{
								foreach (HistoricoId cargo in cargos)
									if (!idsCargo.Contains(cargo.Id))
										idsCargo.Add(cargo.Id);
							}
						}

						//departamentos
						if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaDepartamentos)
						{
							// Departments, schedules and unions follow the same rule as cargos:
							// they are collected when the base is not shared or that table's
							// sharing flag is off.
							foreach (HistoricoId departamento in func.Departamentos.GetHistoricos())
								if (!idsDepartamento.Contains(departamento.Id))
									idsDepartamento.Add(departamento.Id);
						}

						//escalas
						if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaEscalas)
						{
							foreach (EscalaFuncionario escala in func.Escalas.GetHistoricos())
								if (!idsEscalas.Contains(escala.Id))
									idsEscalas.Add(escala.Id);
						}

						//sindicatos
						if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaSindicatos)
						{
							// After this, each active history entry adds its address, birthplace,
							// civil certificate and RIC municipalities, which are gated by the
							// municipality flag. Payment form, bank and council ids are added
							// whatever the sharing flags say. A zero id means the field is unset.
							foreach (HistoricoId sindicato in func.Sindicatos.GetHistoricos())
								if (!idsSindicatos.Contains(sindicato.Id))
									idsSindicatos.Add(sindicato.Id);
						}

						//Verifica os funcionariosTransferidos ativos através dos Historicos
						foreach (HistoricoFuncionario h in func.GetHistoricosAtivos())
						{
							//dados localização do funcionario
							if (h.Endereco.IdCidade != 0 && (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaMunicipios) && 
								!idsMunicipio.Contains(h.Endereco.IdCidade))
								idsMunicipio.Add(h.Endereco.IdCidade);

							//dados localização nascimento funcionario
							if (h.IdLocalNascimento != 0 && (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaMunicipios) &&
								!idsMunicipio.Contains(h.IdLocalNascimento))
								idsMunicipio.Add(h.IdLocalNascimento);

							//dados localização Certidão Civil
							if (h.DocumentosColaborador.CertidaoCivil.IdMunicipio != 0 && (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaMunicipios) &&
								!idsMunicipio.Contains(h.DocumentosColaborador.CertidaoCivil.IdMunicipio))
								idsMunicipio.Add(h.DocumentosColaborador.CertidaoCivil.IdMunicipio);

							//dados localização RIC
							if (h.DocumentosColaborador.RIC.IdMunicipio != 0 && (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaMunicipios) &&
								!idsMunicipio.Contains(h.DocumentosColaborador.RIC.IdMunicipio))
								idsMunicipio.Add(h.DocumentosColaborador.RIC.IdMunicipio);


							//formas de pagamentos
							if (h.DadosBancarios.IdFormaPagamento != 0 
                                && !idsFormaPagamento.Contains(h.DadosBancarios.IdFormaPagamento))
								idsFormaPagamento.Add(h.DadosBancarios.IdFormaPagamento);

							//banco
							if (h.DadosBancarios.CodigoBanco != 0 
                                && !idsPortadores.Contains(h.DadosBancarios.CodigoBanco))
								idsPortadores.Add(h.DadosBancarios.CodigoBanco);

							//conselhos
							if (h.DocumentosColaborador.IdConselho != 0 
                                && !idsConselhos.Contains(h.DocumentosColaborador.IdConselho))
								idsConselhos.Add(h.DocumentosColaborador.IdConselho);

                            // The additional info is fetched again for every active history entry,
                            // but the Contains guard keeps the repeated dependent municipalities
                            // out of the list.
                            FuncionarioFolhaInformacaoAdicional infoAdicional =
                                func.GetInformacaoAdicional(Modulo.Folha) as FuncionarioFolhaInformacaoAdicional;
							// An employee without Folha additional info, or whose additional info
							// is of another type, adds no dependent municipalities.
							if (infoAdicional != null)
							{
								//Percorre os dependentes para obter o Municipio
								foreach (Dependente dependente in infoAdicional.GetDependentes())
								{
									// Dependent municipalities obey the same municipality sharing
									// rule as the employee's own addresses.
									if (dependente.IdMunicipio != 0 && (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaMunicipios) &&
										!idsMunicipio.Contains(dependente.IdMunicipio))
										idsMunicipio.Add(dependente.IdMunicipio);
								}
							}

						}

						//Carrega Func
						FuncionarioFolhaInformacaoAdicional funcAdic =
                            func.GetInformacaoAdicional(Modulo.Folha) as FuncionarioFolhaInformacaoAdicional;

                        // The foreach below casts each dependent to DependentePensaoJudicial so
                        // that its court-ordered pensions can be read. Each pension adds events,
                        // groups, its address municipality, payment form and bank.
                        if (funcAdic != null)
                        {
                            //Percorre as pensões judiciais
                            foreach (DependentePensaoJudicial depPensao in funcAdic.GetDependentes())
                            {

                                // All five composition arrays of a pension (monthly, vacation,
                                // vacation difference, 13th and 13th advance) go through
                                // GetIdsEventos, which fills idsEventos and idsGruposEventos.
                                foreach (PensaoJudicial pensao in depPensao.GetPensoesJudiciais())
                                {
                                    // The outer check lets GetIdsEventos run when either table is
                                    // not shared; GetIdsEventos then checks the base and each flag
                                    // again, so a shared table still gets no ids.
                                    if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaTabelaEventos ||
                                        !empDestino.CompartilhamentoFilial.CompartilhaGrupoEventos)
                                    {
                                        GetIdsEventos(pensao.GetItensComposicaoValorMensal(), compartilhaBase,
                                                      empDestino.CompartilhamentoFilial,
                                                      idsEventos,
                                                      idsGruposEventos);

                                        GetIdsEventos(pensao.GetItensComposicaoValorFerias(), compartilhaBase,
                                                      empDestino.CompartilhamentoFilial,
                                                      idsEventos,
                                                      idsGruposEventos);

                                        GetIdsEventos(pensao.GetItensComposicaoValorDiferencaFerias(), compartilhaBase,
                                                      empDestino.CompartilhamentoFilial,
                                                      idsEventos,
                                                      idsGruposEventos);

                                        GetIdsEventos(pensao.GetItensComposicaoValor13(), compartilhaBase,
                                                      empDestino.CompartilhamentoFilial,
                                                      idsEventos,
                                                      idsGruposEventos);

                                        GetIdsEventos(pensao.GetItensComposicaoValor13Adto(), compartilhaBase,
                                                      empDestino.CompartilhamentoFilial,
                                                      idsEventos,
                                                      idsGruposEventos);
                                    }

                                    // The pensioner's address municipality is gated like the other
                                    // municipalities. The pensioner's payment form and bank below
                                    // are not gated by any sharing flag.
                                    if (pensao.Endereco.IdCidade != 0 && (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaMunicipios))
                                    {
                                        if (!idsMunicipio.Contains(pensao.Endereco.IdCidade))
                                            idsMunicipio.Add(pensao.Endereco.IdCidade);
                                    }


                                    //formas de pagamentos PENSIONISTA
                                    if (pensao.IdFormaPagamento != 0 && !idsFormaPagamento.Contains(pensao.IdFormaPagamento))
                                        idsFormaPagamento.Add(pensao.IdFormaPagamento);

                                    //banco PENSIONISTA
                                    if (pensao.CodigoBanco != 0 && !idsPortadores.Contains(pensao.CodigoBanco))
                                        idsPortadores.Add(pensao.CodigoBanco);
                                }
                            }
                        }
                        //locais de afastamento
                        if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaMunicipios)
                        {

                            //Obtem funcionariosTransferidos com todos os Afastamentos
                            AfastamentoFiltro afastFtr = new AfastamentoFiltro();
                            // This whole leave block only runs when municipalities are not shared,
                            // so the CAT and witness municipalities added inside it need no
                            // further flag check.
                            afastFtr.IncluirDemitidos = true;
                            // The filter holds just this employee, so each employee's leaves are
                            // queried separately inside the outer loop.
                            afastFtr.AdicionaFuncionario(func.Id);
                            // The search result is copied into a list before it is iterated.
                            List<Afastamento> afast = new List<Afastamento>(Editor.AfastamentoBiz.Busca(afastFtr));
                            //Percorre Afastamentos selecionados
                            if (afast.Count > 0)
                            {
                                // A leave whose IdCAT equals ChaveComposta.MinValue is skipped.
                                // Otherwise its CAT is read, and when it is found, its address
                                // municipality is added, along with the municipality of each
                                // witness of type Outro.
                                foreach (Afastamento afastament in afast)
                                {
                                    //Se tem CAT
                                    if (afastament.IdCAT != ChaveComposta.MinValue)
                                    {

                                        //Consulta CA
                                        CAT cat = Editor.CATBiz.Le(afastament.IdCAT);

                                        //Se consulta CAT válida
                                        if (cat != null)
                                        {
                                            //dados localização
                                            if (cat.Endereco.IdCidade != 0 && !idsMunicipio.Contains(cat.Endereco.IdCidade))
                                                idsMunicipio.Add(cat.Endereco.IdCidade);

                                            //Se a CAT possui Testemunhas
                                            if (cat.TemTestemunhas())
                                            {
                                                //Percorre Testemunhas
                                                foreach (Testemunha t in cat.GetTestemunhas())
                                                {
                                                    //Se testemunha é do tipo de Outra
                                                    if (t.Tipo == TipoTestemunha.Outro)
                                                    {
                                                        //Se cidade da testemunha é válida e não possúi esse município na lista
                                                        if (((TestemunhaOutro)t).Endereco.IdCidade != 0 &&
                                                            !idsMunicipio.Contains(((TestemunhaOutro)t).Endereco.IdCidade))
                                                        {
                                                            // Only witnesses of type Outro are cast to
                                                            // TestemunhaOutro, so this address cast is used just
                                                            // for that type.
                                                            idsMunicipio.Add(((TestemunhaOutro)t).Endereco.IdCidade);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }

						// Salaries are only examined when the employee has Folha additional info.
						// They supply history ids and salary-range table ids.
						if (funcAdic != null)
                        {
                            //Percorre os Salarios para obter id do HIstorico e Id da Tabela
                            if (!compartilhaBase || (!empDestino.CompartilhamentoFilial.CompartilhaHistoricosPadroes || !empDestino.CompartilhamentoFilial.CompartilhaFaixasSalariais))
                            {
                                // The outer condition lets the loop run when either table is not
                                // shared, and each inner block checks its own flag. For example,
                                // with compartilhaBase true, CompartilhaHistoricosPadroes true and
                                // CompartilhaFaixasSalariais false, only IdFaixa values are
                                // collected.
                                foreach (Salario salario in funcAdic.GetSalarios())
                                {
                                    //Historico Salário
                                    if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaHistoricosPadroes)
                                    {
                                        // A zero history id means the salary has no standard
                                        // history and is skipped.
                                        if (salario.IdHistorico != 0)
                                            if (!idsHistoricos.Contains(salario.IdHistorico))
                                                idsHistoricos.Add(salario.IdHistorico);
                                    }

                                    //Faixa salarial
                                    if (!compartilhaBase || !empDestino.CompartilhamentoFilial.CompartilhaFaixasSalariais)
                                    {
                                        // A zero IdFaixa means no salary-range table and is
                                        // skipped.
                                        if (salario.IdFaixa != 0)
                                            if (!idsTabelasFaixasSalariais.Contains(salario.IdFaixa))
                                                idsTabelasFaixasSalariais.Add(salario.IdFaixa);
                                    }
                                }
                            }
                        }
						//Linhas de Transporte
						LancamentoValeTransporteFiltro ftrValeTransporte = new LancamentoValeTransporteFiltro();
						// Transport lines have no sharing flag check. Every nonzero line used in
						// this employee's transport voucher entries is collected.
						ftrValeTransporte.IdsFuncionarios.Add(func.Id);
						// The search result is iterated directly, with no null check.
						LancamentoValeTransporte[] lancVTs = Editor.LancamentoValeTransporteBiz.Busca(ftrValeTransporte);
						foreach (LancamentoValeTransporte lanc in lancVTs)
						{
							// One entry may hold several vouchers, and each voucher contributes
							// its own transport line id.
							foreach (ValeTransporte vt in lanc.GetValesTransporte())
							{
								// A zero IdLinhaTransporte means no line and is skipped.
								if (vt.IdLinhaTransporte != 0 && !idsLinhasTransporte.Contains(vt.IdLinhaTransporte))
									idsLinhasTransporte.Add(vt.IdLinhaTransporte);
							}
						}
					}


					// Each non-empty list becomes an ItemDePara array in the same order, tagged
					// with its category. An empty list leaves the matching form property
					// untouched, so the dialog gets no array for that category.
					if (idsCargo.Count > 0)
					{
						// The array is sized exactly to the list, for example three distinct cargo
						// ids give three ItemDePara entries.
						ItemDePara[] its = new ItemDePara[idsCargo.Count];

						for (int i = 0; i < idsCargo.Count; i++)
							its[i] = new ItemDePara(idsCargo[i], TipoItemDePara.Cargo);

						deParaForm.ItensCargoDePara = its;
					}


					if (idsDepartamento.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsDepartamento.Count];

						for (int i = 0; i < idsDepartamento.Count; i++)
							its[i] = new ItemDePara(idsDepartamento[i], TipoItemDePara.Depto);

						deParaForm.ItensDepartamentoDePara = its;
					}

					if (idsEscalas.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsEscalas.Count];

						for (int i = 0; i < idsEscalas.Count; i++)
							its[i] = new ItemDePara(idsEscalas[i], TipoItemDePara.Escala);

						deParaForm.ItensEscalaDePara = its;
					}

					// Events and event groups come only from court-ordered pension compositions
					// gathered through GetIdsEventos.
					if (idsEventos.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsEventos.Count];

						for (int i = 0; i < idsEventos.Count; i++)
							its[i] = new ItemDePara(idsEventos[i], TipoItemDePara.Evento);

						deParaForm.ItensEventoDePara = its;
					}

					// Event group ids are tagged as GrupoRubrica items.
					if (idsGruposEventos.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsGruposEventos.Count];

						for (int i = 0; i < idsGruposEventos.Count; i++)
							its[i] = new ItemDePara(idsGruposEventos[i], TipoItemDePara.GrupoRubrica);

						deParaForm.ItensGrupoDePara = its;
					}

					// Municipalities merge employee, dependent, pensioner, CAT and witness ids
					// into this single array.
					if (idsMunicipio.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsMunicipio.Count];

						for (int i = 0; i < idsMunicipio.Count; i++)
							its[i] = new ItemDePara(idsMunicipio[i], TipoItemDePara.Municipio);

						deParaForm.ItensMunicipioDePara = its;
					}

					if (idsSindicatos.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsSindicatos.Count];

						for (int i = 0; i < idsSindicatos.Count; i++)
							its[i] = new ItemDePara(idsSindicatos[i], TipoItemDePara.Sindicato);

						deParaForm.ItensSindicatoDePara = its;
					}

					if (idsFormaPagamento.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsFormaPagamento.Count];

						for (int i = 0; i < idsFormaPagamento.Count; i++)
							its[i] = new ItemDePara(idsFormaPagamento[i], TipoItemDePara.FormaPagamento);

						deParaForm.ItensFormaPagamentoDePara = its;
                    }

                    if (idsPortadores.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsPortadores.Count];

						for (int i = 0; i < idsPortadores.Count; i++)
							its[i] = new ItemDePara(idsPortadores[i], TipoItemDePara.Portador);

						deParaForm.ItensPortadorDePara = its;
					}

					if (idsHistoricos.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsHistoricos.Count];

						for (int i = 0; i < idsHistoricos.Count; i++)
							its[i] = new ItemDePara(idsHistoricos[i], TipoItemDePara.Historico);

						deParaForm.ItensHistoricoDePara = its;
					}

					if (idsConselhos.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsConselhos.Count];

						for (int i = 0; i < idsConselhos.Count; i++)
							its[i] = new ItemDePara(idsConselhos[i], TipoItemDePara.ConselhoProfissional);

						deParaForm.ItensConselhoDePara = its;
					}

					if (idsTabelasFaixasSalariais.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsTabelasFaixasSalariais.Count];

						for (int i = 0; i < idsTabelasFaixasSalariais.Count; i++)
							its[i] = new ItemDePara(idsTabelasFaixasSalariais[i], TipoItemDePara.FaixaSalarial);

						deParaForm.ItensFaixasSalariaisDePara = its;
					}

					if (idsLinhasTransporte.Count > 0)
					{
						ItemDePara[] its = new ItemDePara[idsLinhasTransporte.Count];

						for (int i = 0; i < idsLinhasTransporte.Count; i++)
							its[i] = new ItemDePara(idsLinhasTransporte[i], TipoItemDePara.LinhaTransporte);

						deParaForm.ItensLinhasTransporteDePara = its;
					}

					// The dialog is only shown when deParaForm.TemDePara is true. Otherwise the
					// method returns true without showing it.
					if (deParaForm.TemDePara)
					{
						// ShowDialog is modal and owned by this form, so nothing below runs until
						// the user closes it.
						System.Windows.Forms.DialogResult dr = deParaForm.ShowDialog(this);

						if (dr == System.Windows.Forms.DialogResult.OK)
						{
							// The mappings are stored on the first selected record's edited
							// object, read as a TransferenciaSemOnus.
							TransferenciaSemOnus transferencia = this.Editor.Selecionados[0].Editado as TransferenciaSemOnus;

							// All thirteen categories are passed back in turn. Each one hands over
							// whatever array the form's property holds after the user has edited
							// it.
							transferencia.AdicionaItensDePara(TipoItemDePara.Cargo, deParaForm.ItensCargoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.ConselhoProfissional, deParaForm.ItensConselhoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.Depto, deParaForm.ItensDepartamentoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.Escala, deParaForm.ItensEscalaDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.Evento, deParaForm.ItensEventoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.GrupoRubrica, deParaForm.ItensGrupoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.FormaPagamento, deParaForm.ItensFormaPagamentoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.Historico, deParaForm.ItensHistoricoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.Municipio, deParaForm.ItensMunicipioDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.Portador, deParaForm.ItensPortadorDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.Sindicato, deParaForm.ItensSindicatoDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.FaixaSalarial, deParaForm.ItensFaixasSalariaisDePara);
							transferencia.AdicionaItensDePara(TipoItemDePara.LinhaTransporte, deParaForm.ItensLinhasTransporteDePara);
						}

						// A cancelled dialog returns false so the caller can stop the transfer. OK
						// returns true after the mappings have been stored.
						return dr == System.Windows.Forms.DialogResult.OK;
					}

				}

			}

			// Reached when the transfer is not a company transfer, not an inclusion, or there was
			// nothing to map.
			return true;
		}

		/// <summary>
		/// Adds each event or event group used by the composition items to its list, skipping
		/// duplicates. An item of type EVENTO goes to eventos only when the destination does not
		/// share the base or the event table; an item of type GRUPO_EVENTO goes to gruposEventos
		/// only when it does not share the base or event groups. Any other item type is ignored.
		/// </summary>
		private static void GetIdsEventos(ComposicaoValorCalculo[] composicoes, bool compartilhaBase, RegCompartilhamento compartilhamento, List<ushort> eventos, List<ushort> gruposEventos)
		{
			// The composition array is iterated directly, and every matching item is checked
			// against the already collected ids.
			foreach (ComposicaoValorCalculo composicao in composicoes)
			{
				// For both EVENTO and GRUPO_EVENTO the id is read from IdEvento; the composition
				// type alone decides which list receives it.
				switch ( composicao.TipoComposicaoValor )
				{
					// Events are kept only when the base is not shared or the event table is not
					// shared.
					case TipoComposicaoValorCalculo.EVENTO:
						if ((!compartilhaBase || !compartilhamento.CompartilhaTabelaEventos) && !eventos.Contains(composicao.IdEvento))
						{
							eventos.Add(composicao.IdEvento);
						}
						break;
					// Group ids use the event-group flag instead of the event-table flag, so the
					// two lists can be gated independently.
					case TipoComposicaoValorCalculo.GRUPO_EVENTO:
						if ((!compartilhaBase || !compartilhamento.CompartilhaGrupoEventos) && !gruposEventos.Contains(composicao.IdEvento))
						{
							gruposEventos.Add(composicao.IdEvento);
						}
						break;
				}
			}
		}

		#endregion

		/// <summary>
		/// Opens the import dialog set up for transfer imports in the Folha module, with this
		/// control passed in as Controle.
		/// </summary>
		private void importacaoCommand_CommandExecute(object sender, EventArgs e)
		{
			using (RadarImportacaoForm form = new RadarImportacaoForm())
			{
				form.Modulo = Modulo.Folha;
				// Funcao and ImportacaoType tell the import form which routine and type to use for
				// the transfer import.
				form.Funcao = "TransferenciaImp";
				form.ImportacaoType = typeof(ImportacaoTransferencia);
				form.Controle = this;
				form.Text = "Importação de Transferências";
				// The |= keeps remote execution on if it is already enabled, and turns it on as
				// well when the automated-test configuration is set.
				form.ExecutarImportacaoRemota |= WKAppSettings.ConfiguracaoTesteAutomatizado;
				form.ShowDialog(this.FindForm());
				// The application view is refreshed only when the import actually brought in
				// records.
				if (form.ImportouRegistros) RadarWinApp.Current.Atualiza();
			}
		}

        /// <summary>
        /// Opens the transfer export dialog, modal over the containing form.
        /// </summary>
        private void exportacaoCommand_CommandExecute(object sender, EventArgs e)
        {

            // The editor's current ListaFiltro is passed in, so the export works from the same
            // filter list the editor holds.
            using (ExportacaoTransferenciaForm exportacao = new ExportacaoTransferenciaForm(this.Editor.ListaFiltro))
            {
                exportacao.ShowDialog(this.FindForm());
            }
        }

		/// <summary>
		/// Marks the destination invalid when the employees' leaves use situation types that the
		/// destination company has no situation for. It builds a message listing each missing type.
		/// </summary>
		private void situacoesEmpresaDestinoCustomValidator_CustomValidation(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e)
		{

			// The check applies only to company transfers with at least one selected employee.
			// Otherwise e.IsValid is left as it came in.
			if (((this.tipoTransferenciaComboBox.TipoTransferenciaSelecionada == TipoTransferencia.Empresa) &&
				 (this.funcionariosTransferidos != null && this.funcionariosTransferidos.Count > 0)))
			{
				//Obtem funcionariosTransferidos com todos os Afastamentos
				AfastamentoFiltro afastFtr = new AfastamentoFiltro();
				// One leave search covers every selected employee, using their origin ids and
				// including demitidos.
				afastFtr.IncluirDemitidos = true;
				foreach (FuncionarioTransferido func in this.funcionariosTransferidos)
					afastFtr.AdicionaFuncionario(func.IdFuncionarioOrigem);
				// When no leaves are found, the validation result is left unchanged.
				Afastamento[] afastamentos = this.Editor.AfastamentoBiz.Busca(afastFtr);
				if ((afastamentos != null) && (afastamentos.Length > 0))
				{
					// tiposSituacaoAusente stays null until the first missing type is found, so
					// null also means nothing is missing.
					Dictionary<ushort, Situacao> tiposSituacaoPorId = null;
					Dictionary<TipoSituacao, Situacao> situacaoPorTipoNaEmpresaDestino = null;
					List<TipoSituacao> tiposSituacaoAusente = null;
					// todas as situações
					var situacoesEmpAtual = this.Editor.SituacaoBiz.Busca(null);
					//carrega tipos de situação   das empresas
					this.Editor.SituacaoBiz.Empresa = this.empresasComboBox.EmpresaSelecionada;
					// SituacaoBiz reads from whichever company its Empresa property points to. The
					// origin situations are read first, then Empresa is switched to the
					// destination for this search.
					var situacoesEmpDestino = this.Editor.SituacaoBiz.Busca(null);
					// Empresa is restored to the current company so that later SituacaoBiz calls
					// read the origin again.
					this.Editor.SituacaoBiz.Empresa = RadarInstance.EmpresaAtual;

					// Origin situations are keyed by id so a leave's IdSituacao can be resolved to
					// its type. Destination situations are keyed by type, because only the type
					// has to match across companies.
					tiposSituacaoPorId = new Dictionary<ushort, Situacao>();

					situacaoPorTipoNaEmpresaDestino = new Dictionary<TipoSituacao, Situacao>();
					// preenche lista de ids das situações

					foreach (var situacao in situacoesEmpAtual)
					{
						// If an id or type repeats, the first situation found is kept and later
						// ones are ignored.
						if (!tiposSituacaoPorId.ContainsKey(situacao.Id))
							tiposSituacaoPorId.Add(situacao.Id, situacao);
					}

					foreach (var situacao in situacoesEmpDestino)
					{
						// Destination entries are keyed by TipoSituacao, so a single situation of
						// a type is enough to cover that type.
						if (!situacaoPorTipoNaEmpresaDestino.ContainsKey(situacao.TipoSituacao))
							situacaoPorTipoNaEmpresaDestino.Add(situacao.TipoSituacao, situacao);
					}



					//Percorre Afastamentos selecionados
					if (afastamentos.Length > 0)
					{
						// Example: a leave with IdSituacao 5 whose origin situation has type X,
						// while no destination situation has type X, adds X once. A leave whose
						// situation id is not among the origin situations is skipped.
						foreach (var afastament in afastamentos)
						{
							//verifica se este tipo de situação está presente na empresa destino
							if (tiposSituacaoPorId.ContainsKey(afastament.IdSituacao) && !situacaoPorTipoNaEmpresaDestino.ContainsKey(tiposSituacaoPorId[afastament.IdSituacao].TipoSituacao))
							{
								// Each missing type is listed once, even when several leaves use
								// it.
								if (tiposSituacaoAusente == null || !tiposSituacaoAusente.Contains(tiposSituacaoPorId[afastament.IdSituacao].TipoSituacao))
								{
									// cria lista para informar tipos de situação ausentes
									if (tiposSituacaoAusente == null)
									{
										tiposSituacaoAusente = new List<TipoSituacao>();
									}

									tiposSituacaoAusente.Add(tiposSituacaoPorId[afastament.IdSituacao].TipoSituacao);
								}
							}

						}
					}

					//com os Tipos de Situação ausentes na empresa de destino , informa em tela e desabilita botao 
					if (tiposSituacaoAusente != null && tiposSituacaoAusente.Count > 0)
					{
						// Setting IsValid to false makes the validator report the error, and the
						// error text below is shown with it.
						e.IsValid = false;

						// Placeholders {2} and {3} are both line breaks, which place the list
						// intro on its own line and start the list after it.
						var text = string.Format("A base de destino \"{0}\" deve contemplar todas as situações da base de origem \"{1}\".{2}Para tanto, é necessário adicionar na base de destino as seguintes situações:{3}", this.empresasComboBox.NomeEmpresaSelecionada, RadarInstance.EmpresaAtual.Empresa, Environment.NewLine, Environment.NewLine);

						// Each missing type is added on its own line using its enum description.
						foreach (var tipoSituacao in tiposSituacaoAusente)
							text += Environment.NewLine + WK.EnumHelper.GetDescricao(tipoSituacao);

						e.ErrorMessage = text;

					}

				}

			}
		}


		/// <summary>
		/// Returns the filtroForm field as this form's filter form.
		/// </summary>
		public override System.Windows.Forms.Form GetFiltroForm() { return filtroForm; }

        #endregion //Methods 
    }
}
