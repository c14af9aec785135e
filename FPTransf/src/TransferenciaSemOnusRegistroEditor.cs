/*
 * Loads the transfer records in the visible window around the movement-block period into a master
 * list and exposes a filtered copy of it as the grid's data source. Business objects are created
 * on first use for the current company, retargeted when the company is initialized, and disposed
 * with the editor. A save runs in two steps. OnGravaRegistros decides, record by record, whether
 * to update in place, remove employees, or do a full save, and it replaces the event's records
 * with the results. OnRegistrosGravados then patches both lists and the filter helper and writes
 * the inclusion or exclusion log entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WK;
using WK.Remoting;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Folha.Biz;
using WK.Radar.Objetos;
using WK.Windows.Forms;
using WK.Radar.Folha.Objetos;
using WK.Radar.Biz;
using WK.Radar.Folha.Objetos.Helpers;

namespace FPTransf
{
	[RegistroType(typeof(WK.Radar.Folha.Objetos.TransferenciaSemOnus))]
	internal sealed class TransferenciaSemOnusRegistroEditor : RadarRegistroEditor
	{
		/// <summary>
		/// Master list of every loaded transfer. It is refilled by OnInicializouEmpresa and patched
		/// by OnRegistrosGravados, and it is exposed only through the filtered copy.
		/// </summary>
		private ArrayList list = new ArrayList();
		/// <summary>
		/// Filtered view that DataSource wraps. FiltraLista either refills it in place or replaces
		/// it with a new clone of the master list.
		/// </summary>
		private ArrayList listaFiltro = new ArrayList();
		/// <summary>
		/// Cleared at the start of each save and passed by ref to Grava and Exclui, so those calls
		/// may swap in a different instance. The public property returns whichever instance is
		/// current.
		/// </summary>
		private OcorrenciaCollection ocorrenciaCollection = new OcorrenciaCollection();
		/// <summary>
		/// Each business object is built on first access for RadarInstance.EmpresaAtual. Its
		/// backing field stays null until then, which is the null that OnInicializouEmpresa and
		/// Dispose test for.
		/// </summary>
		internal TransferenciaSemOnusBiz TransferenciaSemOnusBiz { get { return transferenciaSemOnusBiz ?? (transferenciaSemOnusBiz = new TransferenciaSemOnusBiz(RadarInstance.EmpresaAtual)); } }
		internal SindicatoBiz SindicatoBiz { get { return sindicatoBiz ?? (sindicatoBiz = new SindicatoBiz(RadarInstance.EmpresaAtual)); } }
		internal EscalaBiz EscalaBiz { get { return escalaBiz ?? (escalaBiz = new EscalaBiz(RadarInstance.EmpresaAtual)); } }
		internal FilialFolhaBiz FilialFolhaBiz { get { return filialFolhaBiz ?? (filialFolhaBiz = new FilialFolhaBiz(RadarInstance.EmpresaAtual)); } }
		internal FuncionarioBiz FuncionarioBiz { get { return funcionarioBiz ?? (funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual)); } }
		internal DepartamentoBiz DepartamentoBiz { get { return departamentoBiz ?? (departamentoBiz = new DepartamentoBiz(RadarInstance.EmpresaAtual)); } }
		internal CargoBiz CargoBiz { get { return cargoBiz ?? (cargoBiz = new CargoBiz(RadarInstance.EmpresaAtual)); } }
		internal CentroCustoBiz CentroCustoBiz { get { return centroCustoBiz ?? (centroCustoBiz = new CentroCustoBiz(RadarInstance.EmpresaAtual)); } }
		internal CalculoBiz CalculoBiz { get { return calculoBiz ?? (calculoBiz = new CalculoBiz(RadarInstance.EmpresaAtual)); } }
		internal TerceiroBiz TerceiroBiz { get { return terceiroBiz ?? (terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual)); } }
		internal AfastamentoBiz AfastamentoBiz { get { return afastamentoBiz ?? (afastamentoBiz = new AfastamentoBiz(RadarInstance.EmpresaAtual)); } }
		internal CATBiz CATBiz { get { return catBiz ?? (catBiz = new CATBiz(RadarInstance.EmpresaAtual)); } }
		internal SituacaoBiz SituacaoBiz { get { return situacaoBiz ?? (situacaoBiz = new SituacaoBiz(RadarInstance.EmpresaAtual)); } }
		internal LinhaTransporteBiz LinhaTransporteBiz => linhaTransporteBiz ?? (linhaTransporteBiz = new LinhaTransporteBiz(RadarInstance.EmpresaAtual));
		internal LancamentoValeTransporteBiz LancamentoValeTransporteBiz => lancamentoValeTransporteBiz ?? (lancamentoValeTransporteBiz = new LancamentoValeTransporteBiz(RadarInstance.EmpresaAtual));

		/// <summary>
		/// Set from outside. OnRegistrosGravados casts it to MainForm, so it must hold a MainForm
		/// before any save completes.
		/// </summary>
		private RadarDataForm radarDataForm = null;
		private TransferenciaSemOnusBiz transferenciaSemOnusBiz = null;
		private FuncionarioBiz funcionarioBiz = null;
		private DepartamentoBiz departamentoBiz = null;
		private CargoBiz cargoBiz = null;
		private FilialFolhaBiz filialFolhaBiz = null;
		private CentroCustoBiz centroCustoBiz = null;
		private CalculoBiz calculoBiz = null;
		private TerceiroBiz terceiroBiz = null;
		private AfastamentoBiz afastamentoBiz = null;
		private EscalaBiz escalaBiz = null;
		private SindicatoBiz sindicatoBiz = null;
		private CATBiz catBiz = null;
		private SituacaoBiz situacaoBiz = null;
		private LinhaTransporteBiz linhaTransporteBiz = null;
		private LancamentoValeTransporteBiz lancamentoValeTransporteBiz = null;
		
		/// <summary>
		/// Employees keyed by id. Null results from Le are cached too, so a missing id is read only
		/// once. The cache is dropped on a company change, so ids are never resolved against the
		/// wrong company.
		/// </summary>
		private Dictionary<uint, Funcionario> cacheFuncionarios = null;
		/// <summary>
		/// Recreates the dictionary after OnInicializouEmpresa has set the field to null.
		/// </summary>
		private Dictionary<uint, Funcionario> CacheFuncionarios => cacheFuncionarios ?? (cacheFuncionarios = new Dictionary<uint, Funcionario>());
		public OcorrenciaCollection OcorrenciaCollection { get => ocorrenciaCollection; set => ocorrenciaCollection = value; }
		public ArrayList ListaFiltro => listaFiltro;

		public TransferenciaSemOnusRegistroEditor()
		{
			// Design-time instances do not attach to RadarInstance or to the save events. Dispose
			// detaches the same three handlers.
			if (!DesignMode)
			{
				RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnInicializouEmpresa);
				GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
				RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
			}
		}

		/// <summary>
		/// Replaces the contents of the filtered list in place through a synchronized wrapper and
		/// leaves the master list untouched. A null argument throws at ToArray.
		/// </summary>
		public void SetDataSource(ArrayList lista)
		{
			ArrayList listaSync = CollectionHelper.GetSynchronizedList(this.listaFiltro);
			listaSync.Clear();
			listaSync.AddRange(lista.ToArray());
		}

		/// <summary>
		/// Removing a freshly built delegate works because delegate equality compares the target
		/// and the method. Only business objects that were actually created are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnInicializouEmpresa);
				GravaRegistros -= new RegistroEventHandler(OnGravaRegistros);
				RegistrosGravados -= new RegistroEventHandler(OnRegistrosGravados);
				afastamentoBiz?.Dispose();
				calculoBiz?.Dispose();
				cargoBiz?.Dispose();
				catBiz?.Dispose();
				centroCustoBiz?.Dispose();
				departamentoBiz?.Dispose();
				escalaBiz?.Dispose();
				filialFolhaBiz?.Dispose();
				funcionarioBiz?.Dispose();
				sindicatoBiz?.Dispose();
				situacaoBiz?.Dispose();
				terceiroBiz?.Dispose();
				transferenciaSemOnusBiz?.Dispose();
				linhaTransporteBiz?.Dispose();
				lancamentoValeTransporteBiz?.Dispose();
				// The lists and the cache are set to null, so any handler that runs after disposal
				// fails instead of working on stale data.
				list = null;
				listaFiltro = null;
				ocorrenciaCollection = null;
				cacheFuncionarios = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only business objects that already exist are retargeted. Those not yet created pick up
		/// RadarInstance.EmpresaAtual when they are first accessed.
		/// </summary>
		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			if (transferenciaSemOnusBiz != null) transferenciaSemOnusBiz.Empresa = e.Empresa;
			if (funcionarioBiz != null) funcionarioBiz.Empresa = e.Empresa;
			if (departamentoBiz != null) departamentoBiz.Empresa = e.Empresa;
			if (cargoBiz != null) cargoBiz.Empresa = e.Empresa;
			if (filialFolhaBiz != null) filialFolhaBiz.Empresa = e.Empresa;
			if (centroCustoBiz != null) centroCustoBiz.Empresa = e.Empresa;
			if (calculoBiz != null) calculoBiz.Empresa = e.Empresa;
			if (terceiroBiz != null) terceiroBiz.Empresa = e.Empresa;
			if (afastamentoBiz != null) afastamentoBiz.Empresa = e.Empresa;
			if (escalaBiz != null) escalaBiz.Empresa = e.Empresa;
			if (sindicatoBiz != null) sindicatoBiz.Empresa = e.Empresa;
			if (catBiz != null) catBiz.Empresa = e.Empresa;
			if (situacaoBiz != null) situacaoBiz.Empresa = e.Empresa;
			if (linhaTransporteBiz != null) linhaTransporteBiz.Empresa = e.Empresa;
			if (lancamentoValeTransporteBiz != null) lancamentoValeTransporteBiz.Empresa = e.Empresa;
			if (cacheFuncionarios != null)
			{
				cacheFuncionarios.Clear();
				cacheFuncionarios = null;
			}

			// The master list is cleared and rebuilt through the synchronized wrapper, so readers
			// of the same wrapper see a consistent swap.
			var listaSync = CollectionHelper.GetSynchronizedList(list);
			listaSync.Clear();
			// Going through the property creates the business object if needed. If it already
			// existed, it was retargeted to e.Empresa a few lines above.
			var periodoBloqueio = TransferenciaSemOnusBiz.LePeriodoMovimentacaoBloqueio();
			// Loads transfers from the start of the first visible period to the end of the last
			// one, and ConsiderarExcluidos asks for excluded records as well.
			var filtro = new TransferenciaSemOnusFiltro() { DataTransferenciaInicial = periodoBloqueio.InicioVisualizacao.DataInicial, DataTransferenciaFinal = periodoBloqueio.TerminoVisualizacao.DataFinal, ConsiderarExcluidos = true };
			TransferenciaSemOnus[] transferencias = TransferenciaSemOnusBiz.Busca(filtro);
			// The order comes from the comparison that TransferenciaSemOnus itself defines. The
			// filtered copy inherits this order.
			Array.Sort(transferencias);
			listaSync.AddRange(transferencias);

			// With no filter, the filtered view becomes a full clone of the freshly loaded list.
			FiltraLista();
		}

		/// <summary>
		/// Each read wraps whichever ArrayList instance listaFiltro holds at that moment.
		/// </summary>
		public override object DataSource { get { return CollectionHelper.GetSynchronizedList(listaFiltro); } }

		public WK.Windows.Filtro.FiltroHelper<WK.Radar.Folha.Objetos.TransferenciaSemOnus> FiltroHelper { get; set; }

		/// <summary>
		/// Resets the view to the whole master list.
		/// </summary>
		public void FiltraLista()
		{
			FiltraLista(null);
		}

		/// <summary>
		/// Only the transfer-date range is applied. When TemFiltro is set, the list is refilled in
		/// place. For example, transfers dated 05/01, 15/01 and 02/02 with a range of 10/01–20/01
		/// leave only 15/01. Otherwise the field gets a shallow clone: a new ArrayList holding the
		/// same objects.
		/// </summary>
		public void FiltraLista(TransferenciaSemOnusFiltro filtro)
		{
			if (filtro != null && filtro.TemFiltro)
			{
				listaFiltro.Clear();
				foreach (TransferenciaSemOnus transf in list)
				{
					if (DateTimeHelper.DataNoPeriodo(transf.DataTransferencia, filtro.DataTransferenciaInicial, filtro.DataTransferenciaFinal))
						listaFiltro.Add(transf);
				}
			}
			else
			{
				listaFiltro = (ArrayList)list.Clone();
			}
		}

		/// <summary>
		/// Reads through the cache and returns null for ids that Le did not find. That null then
		/// stays cached until the company changes.
		/// </summary>
		public Funcionario GetFuncionario(uint idFuncionario)
		{
			if (!CacheFuncionarios.ContainsKey(idFuncionario))
				CacheFuncionarios[idFuncionario] = FuncionarioBiz.Le(idFuncionario);
			return CacheFuncionarios[idFuncionario];
		}

		/// <summary>
		/// Pairs initial and edited objects by index, so both arrays must have the same length and
		/// order. e.Tag must be a TransferenciaTag, and each record gets its own listener whose
		/// local handler reaches the business calls through parametros.
		/// </summary>
		public void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			RegistroCollection registros = new RegistroCollection();
			object[] objectsEditado = e.Registros.GetEditados();
			object[] objectsInicial = e.Registros.GetIniciais();
			ocorrenciaCollection.Clear();
			for (int index = 0; index < objectsEditado.Length; index++)
			{
				var inicial = (TransferenciaSemOnus)objectsInicial[index];
				var editado = (TransferenciaSemOnus)objectsEditado[index];

				var remoteEventListener = new RemoteEventListener();
				remoteEventListener.RemoteEvent += ((TransferenciaTag)e.Tag).RemoteEventHandler;
				// Existing records (Id ≠ 0) take the in-place branch, except centro-custo
				// transfers whose date changed. Those, and all new records, go to the full Grava
				// with the initial date.
				var parametros = new ParametrosTransferencia(remoteEventListener.GetLocalRemoteEventHandler());

				// grava o registro
				if (inicial.Id != 0 && (editado.TipoTransferencia != TipoTransferencia.CentroCusto || inicial.DataTransferencia == editado.DataTransferencia))
				{
					// verifica se removeu algum funcionario
					var funcionariosRemovidos = inicial.FuncionariosTransferidos.GetValues().ToList();
					// Keeps the initial employees that are no longer in the edited record. For
					// example, initial {A, B, C} and edited {A, C} leave [B].
					funcionariosRemovidos.RemoveAll(x => editado.FuncionariosTransferidos.Contains(x));
					// The simplified save runs only when nobody was removed and only the eSocial
					// transfer type changed. When someone was removed, the Exclui call below
					// produces the resulting record.
					if (!funcionariosRemovidos.Any() && editado.TipoTransferenciaeSocial != inicial.TipoTransferenciaeSocial)
					{
						TransferenciaSemOnusBiz.GravaSimplificado(ref editado);
					}

					// For filial, company and filial-without-charge transfers, the origin
					// employee's history entry at the transfer date is closed.
					if (editado.TipoTransferencia == TipoTransferencia.Filial || editado.TipoTransferencia == TipoTransferencia.Empresa || editado.TipoTransferencia == TipoTransferencia.TransferenciaFilialSemOnus)
					{
						foreach (var funcionario in editado.FuncionariosTransferidos)
						{
							var f = FuncionarioBiz.Le(funcionario.IdFuncionarioOrigem, true);

							if (f != null)
							{
								// se possuir o historico
								if (f.TemHistorico(editado.DataTransferencia))
								{
									var fHistorico = f.GetHistorico(editado.DataTransferencia);
									// se ainda não possui data de demissão
									if (DateTimeHelper.EhDataZerada(fHistorico.DataDemissao))
									{
										// The dismissal date is written only when the entry has
										// none, so saving the same transfer again keeps the
										// existing date.
										fHistorico.DataDemissao = editado.DataTransferencia;
										// Stays empty for any other type, but the enclosing
										// condition admits only the three cases below.
										string motivo = string.Empty;
										switch (editado.TipoTransferencia)
										{
											case TipoTransferencia.Empresa:
												motivo = "Transferência para Outra Empresa";
												break;
											case TipoTransferencia.Filial:
												motivo = EnumHelper.GetDescricao(TipoAdmissao.Transferencia);
												break;
											case TipoTransferencia.TransferenciaFilialSemOnus:
												motivo = EnumHelper.GetDescricao(TipoTransferencia.TransferenciaFilialSemOnus);
												break;
										}

										fHistorico.DescricaoMotivoDemissao = motivo;
										f.AdicionaHistorico(fHistorico);
										// After storing the changed entry, the latest history
										// entry (the one at DateTime.MaxValue) is reapplied so the
										// employee's current fields match it before Grava.
										f.AplicaHistorico(f.GetHistorico(DateTime.MaxValue));
										FuncionarioBiz.Grava(ref f);
									}
								}
							}
						}
					}

					// Copies the eSocial transfer type into the folha additional information of
					// each destination employee's initial history entry.
					if (editado.TipoTransferenciaeSocial != TipoTransferenciaeSocial.Nenhum)
					{
						if (editado.TipoTransferencia == TipoTransferencia.Filial || editado.TipoTransferencia == TipoTransferencia.TransferenciaFilialSemOnus)
						{
							foreach (var trans in editado.FuncionariosTransferidos)
							{
								var f = FuncionarioBiz.Le(trans.IdFuncionarioDestino, true);
								if (f != null)
								{
									// The change goes into the entry at HistoricoInicial, not into
									// the one at the transfer date.
									var fHistorico = f.GetHistorico(f.HistoricoInicial);
									var fInfoAdic = fHistorico.GetInformacaoAdicional(Modulo.Folha) as FuncionarioFolhaInformacaoAdicional;
									if(fInfoAdic != null)
									{
										fInfoAdic.TipoTransferencia = editado.TipoTransferenciaeSocial;
										f.AdicionaHistorico(fHistorico);
										f.AplicaHistorico(f.GetHistorico(DateTime.MaxValue));
										FuncionarioBiz.Grava(ref f);
									}
								}
							}
						}
						// For a company transfer, the destination employees belong to
						// EmpresaDestino, so a separate FuncionarioBiz opened on that company is
						// used and then disposed by the using block.
						if (editado.TipoTransferencia == TipoTransferencia.Empresa)
						{
							var empInfo = new AbreEmpresaResult(editado.EmpresaDestino, ushort.MaxValue, false, false);
							if (empInfo != null)
							{
								using (var funcionarioBizDestino = new FuncionarioBiz(empInfo))
								{
									foreach (var trans in editado.FuncionariosTransferidos)
									{
										var f = funcionarioBizDestino.Le(trans.IdFuncionarioDestino, true);
										if (f == null)
										{
											// Destination employees that cannot be read are
											// skipped without stopping the loop.
											continue;
										}

										var fHistorico = f.GetHistorico(f.HistoricoInicial);
										var fInfoAdic = fHistorico.GetInformacaoAdicional(Modulo.Folha) as FuncionarioFolhaInformacaoAdicional;
										if (fInfoAdic != null)
										{
											fInfoAdic.TipoTransferencia = editado.TipoTransferenciaeSocial;
											f.AdicionaHistorico(fHistorico);
											f.AplicaHistorico(f.GetHistorico(DateTime.MaxValue));
											funcionarioBizDestino.Grava(ref f);
										}
									}
								}
							}
						}
					}
					// se algum funcionario foi excluido
					if (funcionariosRemovidos.Any())
					{
						// The record returned by Exclui becomes the edited value handed on to
						// OnRegistrosGravados.
						editado = TransferenciaSemOnusBiz.Exclui(parametros, inicial.Id, ref ocorrenciaCollection, funcionariosRemovidos);
					}
				}
				else
					TransferenciaSemOnusBiz.Grava(parametros, inicial.DataTransferencia, ref editado, ref ocorrenciaCollection);

				// Pairs the original initial object with the result, so OnRegistrosGravados can
				// find that same initial object in both lists with IndexOf.
				registros.Add(new Registro(objectsInicial[index], editado));
			}
			// The event's records are replaced, so later handlers see the saved objects instead of
			// the user's edits.
			e.Registros.Clear();
			e.Registros.AddRange(registros);
		}

		/// <summary>
		/// Builds the inclusion log text. The origin and destination description depends on the
		/// transfer type and stays empty when any lookup returns null.
		/// </summary>
		private void GravaLogRegistro(TransferenciaSemOnus alterado)
		{
			string transferencia = string.Empty;

			if (alterado.TipoTransferencia == TipoTransferencia.Filial)
			{
				var filialOrigem = FilialFolhaBiz.Le(alterado.IdOrigem);
				var filialDestino = FilialFolhaBiz.Le(alterado.IdDestino);
				if (filialOrigem != null && filialDestino != null)
					transferencia = string.Format("Filial origem: '{0} - {1}', Filial destino: '{2} - {3}'.", filialOrigem.Codigo, filialOrigem.Identificacao, filialDestino.Codigo, filialDestino.Identificacao);
			}
			else if (alterado.TipoTransferencia == TipoTransferencia.TransferenciaFilialSemOnus)
			{
				var filialOrigem = FilialFolhaBiz.Le(alterado.IdOrigem);
				if (filialOrigem != null)
					transferencia = string.Format("Filial origem: '{0} - {1}'.", filialOrigem.Codigo, filialOrigem.Identificacao);
			}
			else if (alterado.TipoTransferencia == TipoTransferencia.CentroCusto)
			{
				var ccOrigem = CentroCustoBiz.Le(alterado.IdOrigem);
				var ccDestino = CentroCustoBiz.Le(alterado.IdDestino);
				if (ccOrigem != null && ccDestino != null)
					transferencia = string.Format("C.C. origem: '{0} - {1}', C.C. destino: '{2} - {3}'.", ccOrigem.Codigo, ccOrigem.Nome, ccDestino.Codigo, ccDestino.Nome);
			}
			else if (alterado.TipoTransferencia == TipoTransferencia.ClientePrestador)
			{
				var filialOrigem = FilialFolhaBiz.Le(alterado.IdOrigem);
				var terceiroDestino = TerceiroBiz.Le(alterado.IdDestino);
				if (filialOrigem != null && terceiroDestino != null)
					transferencia = string.Format("Filial origem: '{0} - {1}', Terceiro destino: '{2} - {3}'.", filialOrigem.Codigo, filialOrigem.Identificacao, terceiroDestino.Codigo, terceiroDestino.Nome);
			}
			else if (alterado.TipoTransferencia == TipoTransferencia.Empresa)
			{
				// Switches FilialFolhaBiz to the destination company only to read the destination
				// filial, then restores it so later lookups use the current company again.
				var empOld = FilialFolhaBiz.Empresa;
				var filialOrigem = FilialFolhaBiz.Le(alterado.IdOrigem);
				FilialFolhaBiz.Empresa = RadarInstance.GetEmpresa(alterado.EmpresaDestino);
				var filialDestino = FilialFolhaBiz.Le(alterado.IdDestino);
				FilialFolhaBiz.Empresa = empOld;
				if (filialOrigem != null && filialDestino != null)
					transferencia = string.Format("Empresa origem: {0}, Filial origem: '{1} - {2}', Empresa destino: {3}, Filial destino: '{4} - {5}'."
						, empOld.Empresa, filialOrigem.Codigo, filialOrigem.Identificacao, alterado.EmpresaDestino, filialDestino.Codigo, filialDestino.Identificacao);
			}

			StringBuilder sb = new StringBuilder();
			// Per-employee details are written for every type except company transfers.
			if (alterado.TipoTransferencia != TipoTransferencia.Empresa)
			{
				if (alterado.FuncionariosTransferidos.Count > 0)
				{
					sb.Append(" Empregados:");
					foreach (var funcionario in alterado.FuncionariosTransferidos)
					{
						List<string> listTransf = new List<string>();
						// Goes through the employee cache, and an entry is skipped when either the
						// origin or the destination employee is missing.
						var funcO = GetFuncionario(funcionario.IdFuncionarioOrigem);
						var funcD = GetFuncionario(funcionario.IdFuncionarioDestino);
						if (funcO != null && funcD != null)
						{
							listTransf.Add(string.Format(" {0}", funcO.Codigo));
							// A zero ficha or CPF is left out of the text.
							if (funcionario.NovaFicha != 0)
								listTransf.Add(string.Format(" Ficha: {0}", funcionario.NovaFicha));
							if (funcionario.NovoCPF != 0)
								listTransf.Add(" CPF: " + InscricaoHelper.FormataCPF(funcionario.NovoCPF));
							var cargoD = CargoBiz.Le(funcionario.IdCargoDestino);
							if (cargoD != null)
								listTransf.Add(" Cargo: " + cargoD.CodigoUtilizado);
							var deptoD = DepartamentoBiz.Le(funcionario.IdDeptoDestino);
							if (deptoD != null)
								listTransf.Add(" Depto.: " + deptoD.CodigoUtilizado);
							var ccustoD = CentroCustoBiz.Le(funcionario.IdCentroCusto);
							if (ccustoD != null)
								listTransf.Add(" C.C.: " + ccustoD.Codigo);
							var escalaD = EscalaBiz.Le(funcionario.IdEscala);
							if (escalaD != null)
								listTransf.Add(string.Format(" Escala: {0}", escalaD.CodEscala));
							var sindicatoD = SindicatoBiz.Le(funcionario.IdSindicato);
							if (sindicatoD != null)
								listTransf.Add(string.Format(" Sindicato: {0}", sindicatoD.Codigo));

							// Each piece already starts with a space. For example, employee code
							// 17 with ficha 9 gives " 17,  Ficha: 9;".
							sb.Append(string.Join(", ", listTransf) + ";");
						}
					}
				}
			}

			string message = string.Format("Código: {0}, {1} Data: {2}.{3}", alterado.Codigo, transferencia, alterado.DataTransferencia.ToShortDateString(), sb);
			// Writes the message as an inclusion log entry of the TransferenciaDataEmpresa process
			// type.
			TransferenciaSemOnusBiz.LogInclusao(1, TipoProcessoLogFolha.TransferenciaDataEmpresa, message);
		}

		/// <summary>
		/// Logs only when the employee count changed and lists the origin codes of the removed
		/// employees. For example, 3 initial and 1 edited gives 2 removed, marked "(Parcial)". With
		/// 0 edited, all 3 are removed and no mark is added.
		/// </summary>
		private void GravaLogExclusao(TransferenciaSemOnus inicial, TransferenciaSemOnus editado)
		{
			if (!(inicial.FuncionariosTransferidos.Count == editado.FuncionariosTransferidos.Count))
			{
				var removidos = inicial.FuncionariosTransferidos.GetValues().Where(x => !editado.FuncionariosTransferidos.Contains(x));
				var funcRemovidos = removidos.Select(x => GetFuncionario(x.IdFuncionarioOrigem)).ToList();
				var codigos = string.Join("; ", funcRemovidos.Select(x => x.Codigo));
				string message = string.Format
				(
					"Código: {0}{1}, Tipo: {2}, Empregados: {3}.",
					inicial.Codigo,
					(removidos.Count() != inicial.FuncionariosTransferidos.Count ? " (Parcial)" : string.Empty),
					EnumHelper.GetDescricao(inicial.TipoTransferencia),
					codigos
				);
				TransferenciaSemOnusBiz.LogExclusao(1, TipoProcessoLogFolha.TransferenciaDataEmpresa, message);
			}
		}

		/// <summary>
		/// Checks only the first selected record. A transfer dated on or before the end of the
		/// BloquearAte period is refused. Otherwise the user must confirm, with Yes as the default
		/// button.
		/// </summary>
		public override bool Exclui()
		{
			var periodoBloqueio = TransferenciaSemOnusBiz.LePeriodoMovimentacaoBloqueio();
			var transferenciaOriginal = (TransferenciaSemOnus)Selecionados[0].Editado;
			if (transferenciaOriginal.DataTransferencia <= periodoBloqueio.BloquearAte.DataFinal)
			{
				string message = $"Não é permitido excluir transferências com data de transferência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({periodoBloqueio.BloquearAte.ToString()}).";
				MessageBox.Show(message, "Radar Folha", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			return MessageBox.Show("Tem certeza que deseja excluir esta transferência de empregado?", "Radar Folha", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
		}

		/// <summary>
		/// Finds the initial object in both lists. Records that still have employees are either
		/// appended (new, with an inclusion log) or replaced (existing, with a removal log if the
		/// count changed). Records left with no employees are removed from both lists and logged as
		/// exclusions.
		/// </summary>
		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			var listSyncronized = CollectionHelper.GetSynchronizedList(list);
			var listFiltroSyncronized = CollectionHelper.GetSynchronizedList(listaFiltro);
			foreach (Registro r in e.Registros)
			{
				var inicial = (TransferenciaSemOnus)r.Inicial;
				var editado = (TransferenciaSemOnus)r.Editado;
				int index = listSyncronized.IndexOf(inicial);
				int indexFiltro = listFiltroSyncronized.IndexOf(inicial);
				if (editado.FuncionariosTransferidos.Count > 0)
				{
					if (inicial.Id == 0)
					{
						listSyncronized.Add(editado);
						listFiltroSyncronized.Add(editado);
						GravaLogRegistro(editado);
					}
					else
					{
						if (index != -1)
							listSyncronized[index] = editado;
						if (indexFiltro != -1)
							listFiltroSyncronized[indexFiltro] = editado;
						GravaLogExclusao(inicial, editado);
					}
					// FiltroHelper must be set by this point. It matches the stored record by Id
					// and updates it.
					FiltroHelper.AtualizaRegistros(x => x.Id, editado);
				}
				else
				{
					if (index != -1)
						listSyncronized.RemoveAt(index);
					if (indexFiltro != -1)
						listFiltroSyncronized.RemoveAt(indexFiltro);
					FiltroHelper.ExcluiRegistro(x => x.Id, inicial);
					GravaLogExclusao(inicial, editado);
				}
			}
			((MainForm)RadarDataForm).MostraOcorrencias();
		}

		/// <summary>
		/// The form that hosts this editor. It must be a MainForm because it is cast to one when a
		/// save finishes.
		/// </summary>
		public RadarDataForm RadarDataForm
		{
			set { radarDataForm = value; }
			get { return radarDataForm; }
		}
	}
}
