// Stand-in for the framework's transfer service: lists, saves and undoes transfers and applies them to the employees in the company's XML file.
//
// Como uma transferência se aplica, na sua data, a cada empregado (Grava):
//   Filial: o registro de origem é demitido na data e um novo registro (IdFuncionarioDestino) é
//     admitido na filial de destino, com a nova ficha, cargo, departamento, centro de custo, escala
//     e sindicato informados (os não informados seguem os da origem). Numa transferência importada, o
//     registro de destino que o arquivo nomeia, já conferido pela importação, é vinculado em vez de
//     admitido: ganha na data um histórico com o tipo de transferência do eSocial.
//   Empresa: o mesmo, com o novo registro gravado na empresa de destino e os ids mapeados pelo De/Para.
//   Centro de custo: um histórico na data com o centro de custo de destino (e o departamento informado).
//   Terceiro: um histórico na data com o terceiro de destino.  Mudança de CPF: um histórico com o novo CPF.
//   Um empregado que não está na origem na data vira uma ocorrência e fica fora da transferência.
//   O nome de cada empregado vem do seu cadastro.
// Exclui desfaz a transferência dos empregados dados: a origem volta a ser como era (FuncionarioRollback)
// e o registro de destino é apagado (o vinculado fica); eles ficam na transferência marcados como Excluido.
using System;
using System.Collections.Generic;
using System.Linq;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Remoting;

namespace WK.Radar.Folha.Biz
{
	public class TransferenciaSemOnusBiz : BizBase
	{
		public TransferenciaSemOnusBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public PeriodoMovimentacaoBloqueio LePeriodoMovimentacaoBloqueio() { return CarregaDados().PeriodoMovimentacaoBloqueio; }

		public TransferenciaSemOnus Le(int id)
		{
			DadosEmpresa dados = CarregaDados();
			TransferenciaSemOnus t = dados.Transferencias.Find(x => x.Id == id);
			return t == null ? null : PreencheNomes(dados, t);
		}

		/// <summary>As transferências com data no período do filtro; as excluídas só com ConsiderarExcluidos.</summary>
		public TransferenciaSemOnus[] Busca(TransferenciaSemOnusFiltro filtro)
		{
			DadosEmpresa dados = CarregaDados();
			return dados.Transferencias.Where(t => t.DataTransferencia >= filtro.DataTransferenciaInicial && t.DataTransferencia <= filtro.DataTransferenciaFinal
				&& (filtro.ConsiderarExcluidos || !t.Excluido)).Select(t => PreencheNomes(dados, t)).ToArray();
		}

		/// <summary>Os códigos e nomes da origem e do destino, para a lista: filiais, centros de custo ou o terceiro, pelo tipo.</summary>
		private static TransferenciaSemOnus PreencheNomes(DadosEmpresa dados, TransferenciaSemOnus t)
		{
			bool centroCusto = t.TipoTransferencia == TipoTransferencia.CentroCusto;
			CentroCusto ccOrigem = dados.CentrosCusto.Find(c => centroCusto && c.Id == t.IdOrigem);
			Filial filialOrigem = dados.Filiais.Find(f => !centroCusto && f.Id == t.IdOrigem);
			t.CodigoOrigem = ccOrigem != null ? ccOrigem.Codigo : filialOrigem != null ? filialOrigem.Codigo.ToString() : string.Empty;
			t.NomeOrigem = ccOrigem != null ? ccOrigem.Nome : filialOrigem != null ? filialOrigem.Identificacao : string.Empty;
			switch (t.TipoTransferencia)
			{
				case TipoTransferencia.CentroCusto:
					CentroCusto ccDestino = dados.CentrosCusto.Find(c => c.Id == t.IdDestino);
					t.CodigoDestino = ccDestino == null ? string.Empty : ccDestino.Codigo;
					t.NomeDestino = ccDestino == null ? string.Empty : ccDestino.Nome;
					break;
				case TipoTransferencia.ClientePrestador:
					TerceiroBase terceiro = dados.Terceiros.Find(x => x.Id == t.IdDestino);
					t.CodigoDestinoTerceiro = terceiro == null ? (ushort)0 : terceiro.Codigo;
					t.NomeDestino = terceiro == null ? string.Empty : terceiro.Nome;
					break;
				default:
					List<Filial> filiais = t.TipoTransferencia == TipoTransferencia.Empresa && !string.IsNullOrEmpty(t.EmpresaDestino) && DadosEmpresa.Empresas().Contains(t.EmpresaDestino)
						? DadosEmpresa.Carrega(new AbreEmpresaResult(t.EmpresaDestino)).Filiais : dados.Filiais;
					Filial filialDestino = filiais.Find(f => f.Id == t.IdDestino);
					t.CodigoDestino = filialDestino == null ? string.Empty : filialDestino.Codigo.ToString();
					t.NomeDestino = filialDestino == null ? string.Empty : filialDestino.Identificacao;
					break;
			}
			return t;
		}

		/// <summary>
		/// Grava uma transferência: uma nova recebe Id e Código e é aplicada aos seus empregados; uma
		/// de centro de custo já gravada com outra data tem os seus históricos movidos de dataAnterior.
		/// </summary>
		public void Grava(ParametrosTransferencia parametros, DateTime dataAnterior, ref TransferenciaSemOnus transferencia, ref OcorrenciaCollection ocorrencias)
		{
			RemoteEventHandler progresso = parametros.RemoteEventHandler;
			TransferenciaSemOnus t = transferencia;
			int total = t.FuncionariosTransferidos.Count;
			try
			{
				DadosEmpresa dados = CarregaDados();
				AbreEmpresaResult empresaDestino = EmpresaDestino(t);
				DadosEmpresa dadosDestino = empresaDestino == Empresa ? dados : DadosEmpresa.Carrega(empresaDestino);
				if (t.Id == 0)
				{
					List<FuncionarioTransferido> recusados = new List<FuncionarioTransferido>();
					for (int i = 0; i < total; i++)
					{
						FuncionarioTransferido ft = t.FuncionariosTransferidos[i];
						Funcionario f = dados.Funcionarios.Find(x => x.Id == ft.IdFuncionarioOrigem);
						if (f != null)
							ft.NomeFuncionario = f.Nome;
						if (progresso != null)
							progresso(this, new RemoteEventArgs("Transferindo " + ft.NomeFuncionario, i + 1, total, false));
						if (f == null || !EstaNaOrigem(t, f))
						{
							ocorrencias.Add(new Ocorrencia
							{
								Empresa = Empresa.Empresa,
								Message = "Empregado não transferido",
								DetalheMessage = string.Format("O {0} {1} não pertencia à origem da transferência em {2:dd/MM/yyyy}.", Funcionario.DescricaoTela, ft.NomeFuncionario, t.DataTransferencia)
							});
							recusados.Add(ft);
							continue;
						}
						Aplica(t, ft, f, dadosDestino);
					}
					t.FuncionariosTransferidos.RemoveAll(recusados.Contains);
					if (t.FuncionariosTransferidos.Count == 0)
						throw new WKConsistenciaException("Nenhum empregado pôde ser transferido.");
					t.Id = dados.Transferencias.Count == 0 ? 1 : dados.Transferencias.Max(x => x.Id) + 1;
					t.Codigo = string.Format("{0:0000}-{1:000000}", t.DataTransferencia.Year, t.Id);
					dados.Transferencias.Add(t);
				}
				else
				{
					foreach (FuncionarioTransferido ft in t.FuncionariosTransferidos.Where(x => !x.Excluido))
					{
						Funcionario f = dados.Funcionarios.Find(x => x.Id == ft.IdFuncionarioOrigem);
						HistoricoFuncionario h = f == null ? null : f.Historicos.Find(x => x.Data == dataAnterior);
						if (h == null)
							continue;
						h.Data = t.DataTransferencia;
						f.AdicionaHistorico(h);
						f.AplicaHistorico(f.GetHistorico(DateTime.MaxValue));
					}
					Substitui(dados, t);
				}
				GravaDados(dados);
				if (dadosDestino != dados)
					DadosEmpresa.Grava(empresaDestino, dadosDestino);
			}
			finally
			{
				if (progresso != null)
					progresso(this, new RemoteEventArgs("Transferência concluída", total, total, true));
			}
		}

		/// <summary>Grava só o cabeçalho de uma transferência já gravada; os empregados ficam como estão.</summary>
		public void GravaSimplificado(ref TransferenciaSemOnus transferencia)
		{
			DadosEmpresa dados = CarregaDados();
			TransferenciaSemOnus t = transferencia;
			TransferenciaSemOnus gravada = dados.Transferencias.Find(x => x.Id == t.Id);
			if (gravada == null)
				throw new WKConsistenciaException(string.Format("Transferência {0} não encontrada.", t.Codigo));
			gravada.TipoTransferenciaeSocial = t.TipoTransferenciaeSocial;
			GravaDados(dados);
		}

		/// <summary>
		/// Desfaz a transferência dos empregados dados e devolve o que resta dela; sem empregados, ela
		/// fica excluída.
		/// </summary>
		public TransferenciaSemOnus Exclui(ParametrosTransferencia parametros, int id, ref OcorrenciaCollection ocorrencias, List<FuncionarioTransferido> removidos)
		{
			RemoteEventHandler progresso = parametros.RemoteEventHandler;
			try
			{
				DadosEmpresa dados = CarregaDados();
				TransferenciaSemOnus t = dados.Transferencias.Find(x => x.Id == id);
				if (t == null)
					throw new WKConsistenciaException(string.Format("Transferência {0} não encontrada.", id));
				AbreEmpresaResult empresaDestino = EmpresaDestino(t);
				DadosEmpresa dadosDestino = empresaDestino == Empresa ? dados : DadosEmpresa.Carrega(empresaDestino);
				int i = 0;
				foreach (FuncionarioTransferido ft in t.FuncionariosTransferidos.Where(x => !x.Excluido && removidos.Contains(x)))
				{
					if (progresso != null)
						progresso(this, new RemoteEventArgs("Desfazendo " + ft.NomeFuncionario, ++i, removidos.Count, false));
					if ((ft.IdFuncionarioDestino != ft.IdFuncionarioOrigem || dadosDestino != dados) && !Vincula(t))
						dadosDestino.Funcionarios.RemoveAll(f => f.Id == ft.IdFuncionarioDestino);
					if (ft.FuncionarioRollback != null)
						WK.Radar.Biz.FuncionarioBiz.GravaFuncionario(dados, ft.FuncionarioRollback);
					ft.Excluido = true;
				}
				t.Excluido = t.FuncionariosTransferidos.All(x => x.Excluido);
				GravaDados(dados);
				if (dadosDestino != dados)
					DadosEmpresa.Grava(empresaDestino, dadosDestino);

				TransferenciaSemOnus resto = XmlCopia.Copia(t);
				resto.FuncionariosTransferidos.RemoveAll(x => x.Excluido);
				return resto;
			}
			finally
			{
				if (progresso != null)
					progresso(this, new RemoteEventArgs("Exclusão concluída", removidos.Count, removidos.Count, true));
			}
		}

		/// <summary>
		/// Registra os eventos do eSocial da transferência para cada empregado que ficou nela: de
		/// filial ou empresa, o desligamento na origem (S-2299) e a admissão no destino (S-2200); das
		/// demais, a alteração contratual (S-2206). Os já registrados não se repetem.
		/// </summary>
		public void GerarPendenciaeSocial(TransferenciaSemOnus transferencia)
		{
			DadosEmpresa dados = CarregaDados();
			bool desliga = transferencia.TipoTransferencia == TipoTransferencia.Filial || transferencia.TipoTransferencia == TipoTransferencia.Empresa;
			foreach (FuncionarioTransferido ft in transferencia.FuncionariosTransferidos.Where(x => !x.Excluido))
			{
				List<PendenciaeSocial> pendencias = new List<PendenciaeSocial>();
				if (desliga)
				{
					pendencias.Add(new PendenciaeSocial { IdTransferencia = transferencia.Id, IdFuncionario = ft.IdFuncionarioOrigem, Evento = "S-2299" });
					pendencias.Add(new PendenciaeSocial { IdTransferencia = transferencia.Id, IdFuncionario = ft.IdFuncionarioDestino, Evento = "S-2200" });
				}
				else
					pendencias.Add(new PendenciaeSocial { IdTransferencia = transferencia.Id, IdFuncionario = ft.IdFuncionarioOrigem, Evento = "S-2206" });
				dados.PendenciaseSocial.AddRange(pendencias.Where(p => !dados.PendenciaseSocial.Any(x => x.IdTransferencia == p.IdTransferencia && x.IdFuncionario == p.IdFuncionario && x.Evento == p.Evento)));
			}
			GravaDados(dados);
		}

		public void LogInclusao(int idUsuario, TipoProcessoLogFolha processo, string mensagem) { Loga(idUsuario, "Inclusão", processo, mensagem); }

		public void LogExclusao(int idUsuario, TipoProcessoLogFolha processo, string mensagem) { Loga(idUsuario, "Exclusão", processo, mensagem); }

		private void Loga(int idUsuario, string acao, TipoProcessoLogFolha processo, string mensagem)
		{
			DadosEmpresa dados = CarregaDados();
			dados.Log.Add(string.Format("{0:dd/MM/yyyy HH:mm:ss} Usuário {1} {2} ({3}): {4}", DateTime.Now, idUsuario, acao, processo, mensagem));
			GravaDados(dados);
		}

		/// <summary>A empresa dos empregados de destino: a de destino numa transferência do tipo Empresa, senão esta.</summary>
		private AbreEmpresaResult EmpresaDestino(TransferenciaSemOnus t)
		{
			return t.TipoTransferencia == TipoTransferencia.Empresa ? new AbreEmpresaResult(t.EmpresaDestino) : Empresa;
		}

		private static void Substitui(DadosEmpresa dados, TransferenciaSemOnus t)
		{
			int i = dados.Transferencias.FindIndex(x => x.Id == t.Id);
			if (i < 0)
				throw new WKConsistenciaException(string.Format("Transferência {0} não encontrada.", t.Codigo));
			dados.Transferencias[i] = t;
		}

		/// <summary>Uma transferência de filial importada vincula o registro de destino que nomeia.</summary>
		private static bool Vincula(TransferenciaSemOnus t)
		{
			return t.TipoGeracaoTransferencia == TipoGeracaoTransferencia.Importada && t.TipoTransferencia == TipoTransferencia.Filial;
		}

		/// <summary>O empregado está na origem na data: a filial (ou, no centro de custo, o centro informado).</summary>
		private static bool EstaNaOrigem(TransferenciaSemOnus t, Funcionario f)
		{
			HistoricoFuncionario h = f.GetHistorico(t.DataTransferencia);
			if (h == null || h.DataDemissao != DateTime.MinValue && h.DataDemissao <= t.DataTransferencia)
				return false;
			if (t.TipoTransferencia == TipoTransferencia.CentroCusto)
				return t.IdOrigem == 0 ? h.IdCentroCusto != t.IdDestino : h.IdCentroCusto == t.IdOrigem;
			return h.IdFilial == t.IdOrigem;
		}

		private static void Aplica(TransferenciaSemOnus t, FuncionarioTransferido ft, Funcionario f, DadosEmpresa dadosDestino)
		{
			ft.FuncionarioRollback = XmlCopia.Copia(f);
			HistoricoFuncionario h = XmlCopia.Copia(f.GetHistorico(t.DataTransferencia));
			h.Data = t.DataTransferencia;
			switch (t.TipoTransferencia)
			{
				case TipoTransferencia.Filial:
				case TipoTransferencia.Empresa:
					HistoricoFuncionario demissao = f.GetHistorico(t.DataTransferencia);
					demissao.DataDemissao = t.DataTransferencia;
					demissao.DescricaoMotivoDemissao = t.TipoTransferencia == TipoTransferencia.Empresa ? "Transferência para Outra Empresa" : "Transferência";
					f.AplicaHistorico(f.GetHistorico(DateTime.MaxValue));
					if (Vincula(t))
					{
						Funcionario vinculado = dadosDestino.Funcionarios.Find(x => x.Id == ft.IdFuncionarioDestino);
						HistoricoFuncionario hv = XmlCopia.Copia(vinculado.GetHistorico(t.DataTransferencia));
						hv.Data = t.DataTransferencia;
						hv.InformacaoAdicional.TipoTransferencia = t.TipoTransferenciaeSocial;
						vinculado.AdicionaHistorico(hv);
						vinculado.AplicaHistorico(vinculado.GetHistorico(DateTime.MaxValue));
						return;
					}

					bool mapeia = t.TipoTransferencia == TipoTransferencia.Empresa;
					h.IdFilial = t.IdDestino;
					h.IdCargo = ft.IdCargoDestino != 0 ? ft.IdCargoDestino : Mapeia(t, mapeia, TipoItemDePara.Cargo, h.IdCargo);
					h.IdDepartamento = ft.IdDeptoDestino != 0 ? ft.IdDeptoDestino : Mapeia(t, mapeia, TipoItemDePara.Depto, h.IdDepartamento);
					h.IdEscala = ft.IdEscala != 0 ? ft.IdEscala : Mapeia(t, mapeia, TipoItemDePara.Escala, h.IdEscala);
					h.IdSindicato = ft.IdSindicato != 0 ? ft.IdSindicato : Mapeia(t, mapeia, TipoItemDePara.Sindicato, h.IdSindicato);
					if (ft.IdCentroCusto != 0)
						h.IdCentroCusto = ft.IdCentroCusto;
					h.Endereco.IdCidade = Mapeia(t, mapeia, TipoItemDePara.Municipio, h.Endereco.IdCidade);
					h.IdLocalNascimento = Mapeia(t, mapeia, TipoItemDePara.Municipio, h.IdLocalNascimento);
					h.DadosBancarios.IdFormaPagamento = Mapeia(t, mapeia, TipoItemDePara.FormaPagamento, h.DadosBancarios.IdFormaPagamento);
					h.DadosBancarios.CodigoBanco = Mapeia(t, mapeia, TipoItemDePara.Portador, h.DadosBancarios.CodigoBanco);
					h.DocumentosColaborador.IdConselho = Mapeia(t, mapeia, TipoItemDePara.ConselhoProfissional, h.DocumentosColaborador.IdConselho);
					foreach (Salario salario in h.InformacaoAdicional.Salarios)
					{
						salario.IdHistorico = Mapeia(t, mapeia, TipoItemDePara.Historico, salario.IdHistorico);
						salario.IdFaixa = Mapeia(t, mapeia, TipoItemDePara.FaixaSalarial, salario.IdFaixa);
					}
					if (ft.NovaFicha != 0)
						h.NumeroFicha = ft.NovaFicha;
					h.InformacaoAdicional.TipoTransferencia = t.TipoTransferenciaeSocial;
					Funcionario destino = new Funcionario { Nome = f.Nome, Salario = f.Salario };
					destino.AdicionaHistorico(h);
					destino.AplicaHistorico(h);
					WK.Radar.Biz.FuncionarioBiz.GravaFuncionario(dadosDestino, destino);
					ft.IdFuncionarioDestino = destino.Id;
					return;
				case TipoTransferencia.CentroCusto:
					h.IdCentroCusto = t.IdDestino;
					if (ft.IdDeptoDestino != 0)
						h.IdDepartamento = ft.IdDeptoDestino;
					break;
				case TipoTransferencia.ClientePrestador:
					h.IdTerceiro = t.IdDestino;
					break;
				case TipoTransferencia.MudancaCPF:
					h.CPF = ft.NovoCPF;
					if (ft.NovaFicha != 0)
						h.NumeroFicha = ft.NovaFicha;
					break;
			}
			f.AdicionaHistorico(h);
			f.AplicaHistorico(f.GetHistorico(DateTime.MaxValue));
			ft.IdFuncionarioDestino = f.Id;
		}

		private static ushort Mapeia(TransferenciaSemOnus t, bool mapeia, TipoItemDePara tipo, ushort id)
		{
			return mapeia && id != 0 ? t.GetIdDestino(tipo, id) : id;
		}
	}
}
