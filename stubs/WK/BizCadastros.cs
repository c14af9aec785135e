// Stand-in for the framework's registry services (branches, cost centres, cargos and the other records a transfer uses), working on the company's XML file.
using System;
using System.Collections.Generic;
using System.Linq;
using WK.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;

namespace WK.Radar
{
	/// <summary>Base dos Biz de um cadastro: a lista de T do arquivo da empresa.</summary>
	public abstract class CadastroBiz<T> : BizBase where T : class, ICadastro
	{
		protected CadastroBiz(AbreEmpresaResult empresa) : base(empresa) { }

		protected static List<T> Lista(DadosEmpresa dados)
		{
			return (List<T>)typeof(DadosEmpresa).GetProperties().First(p => p.PropertyType == typeof(List<T>)).GetValue(dados, null);
		}

		public T Le(ushort id) { return Lista(CarregaDados()).Find(x => x.Id == id); }
		public T[] Busca() { return Lista(CarregaDados()).ToArray(); }
	}
}

namespace WK.Radar.Biz
{
	public class FilialBiz : CadastroBiz<Filial>
	{
		public FilialBiz(AbreEmpresaResult empresa) : base(empresa) { }

		/// <summary>A filial de código dado; com SetBuscarFiliaisAtivas na empresa, só se estiver ativa.</summary>
		public Filial Existe(ushort codigo)
		{
			return Busca().FirstOrDefault(f => f.Codigo == codigo && (f.Ativa || !Empresa.BuscarFiliaisAtivas));
		}
	}

	public class CentroCustoBiz : CadastroBiz<CentroCusto>
	{
		public CentroCustoBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class CargoBiz : CadastroBiz<Cargo>
	{
		public CargoBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public Cargo[] Busca(CargoFiltro filtro) { return Busca().Where(c => c.Tipo == filtro.Tipo).ToArray(); }
	}

	public class DepartamentoBiz : CadastroBiz<Departamento>
	{
		public DepartamentoBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class EscalaBiz : CadastroBiz<Escala>
	{
		public EscalaBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class SindicatoBiz : CadastroBiz<SindicatoBase>
	{
		public SindicatoBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public List<SindicatoBase> Busca(TipoSindicato tipo) { return Busca().Where(s => s.Tipo == tipo).ToList(); }
	}

	public class MunicipioBiz : CadastroBiz<Municipio>
	{
		public MunicipioBiz(AbreEmpresaResult empresa) : base(empresa) { }

		/// <summary>Os municípios para a consulta (F4), em ordem de UF e nome.</summary>
		public Municipio[] BuscaF4() { return Busca().OrderBy(m => m.UF).ThenBy(m => m.Nome).ToArray(); }
	}

	public class FormaPagamentoBiz : CadastroBiz<FormaPagamento>
	{
		public FormaPagamentoBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class PortadoresBiz : CadastroBiz<Portador>
	{
		public PortadoresBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class HistoricoBiz : CadastroBiz<Historico>
	{
		public HistoricoBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}
}

namespace WK.Radar.Folha.Biz
{
	public class FilialFolhaBiz : CadastroBiz<Filial>
	{
		public FilialFolhaBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public PeriodoMovimentacaoBloqueio LePeriodoMovimentacaoBloqueio() { return CarregaDados().PeriodoMovimentacaoBloqueio; }

		/// <summary>Os dias com transferências no período de visualização, para a árvore de datas.</summary>
		public PeriodosEmpresarial GetPeriodosEmpresarial()
		{
			DadosEmpresa dados = CarregaDados();
			PeriodoMovimentacaoBloqueio periodo = dados.PeriodoMovimentacaoBloqueio;
			return new PeriodosEmpresarial(dados.Transferencias.Select(t => t.DataTransferencia.Date)
				.Where(d => d >= periodo.InicioVisualizacao.DataInicial && d <= periodo.TerminoVisualizacao.DataFinal));
		}
	}

	public class TerceiroBiz : CadastroBiz<TerceiroBase>
	{
		public TerceiroBiz(AbreEmpresaResult empresa) : base(empresa) { }

		/// <summary>O terceiro de código dado, ou null.</summary>
		public TerceiroBase Existe(ushort codigo) { return Busca().FirstOrDefault(t => t.Codigo == codigo); }
	}

	public class EventoBiz : CadastroBiz<Evento>
	{
		public EventoBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class GrupoEventosBiz : CadastroBiz<GrupoEventos>
	{
		public GrupoEventosBiz(AbreEmpresaResult empresa) : base(empresa) { }

		/// <summary>Os grupos do tipo; sem incluirVazios, só os que têm código.</summary>
		public GrupoEventos[] Busca(TipoGrupoEventos tipo, bool incluirVazios)
		{
			return Busca().Where(g => g.TipoGrupoEventos == tipo && (incluirVazios || g.Codigo != 0)).ToArray();
		}
	}

	public class ConselhoBiz : CadastroBiz<Conselho>
	{
		public ConselhoBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class FaixaSalarialBiz : CadastroBiz<FaixaSalarial>
	{
		public FaixaSalarialBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class LinhaTransporteBiz : CadastroBiz<LinhaTransporte>
	{
		public LinhaTransporteBiz(AbreEmpresaResult empresa) : base(empresa) { }
	}

	public class SituacaoBiz : CadastroBiz<Situacao>
	{
		public SituacaoBiz(AbreEmpresaResult empresa) : base(empresa) { }

		/// <summary>As situações do tipo; null, todas.</summary>
		public Situacao[] Busca(TipoSituacao? tipo) { return Busca().Where(s => tipo == null || s.TipoSituacao == tipo).ToArray(); }
	}

	public class AfastamentoBiz : BizBase
	{
		public AfastamentoBiz(AbreEmpresaResult empresa) : base(empresa) { }

		/// <summary>Os afastamentos dos empregados do filtro; sem IncluirDemitidos, só dos não demitidos.</summary>
		public Afastamento[] Busca(AfastamentoFiltro filtro)
		{
			DadosEmpresa dados = CarregaDados();
			return dados.Afastamentos.Where(a => filtro.Funcionarios.Contains(a.IdFuncionario)
				&& (filtro.IncluirDemitidos || dados.Funcionarios.Any(f => f.Id == a.IdFuncionario && f.DataDemissao == DateTime.MinValue))).ToArray();
		}
	}

	public class CATBiz : BizBase
	{
		public CATBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public CAT Le(ChaveComposta id) { return CarregaDados().CATs.Find(c => c.Id == id); }
	}

	public class LancamentoValeTransporteBiz : BizBase
	{
		public LancamentoValeTransporteBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public LancamentoValeTransporte[] Busca(LancamentoValeTransporteFiltro filtro)
		{
			return CarregaDados().LancamentosValeTransporte.Where(l => filtro.IdsFuncionarios.Contains(l.IdFuncionario)).ToArray();
		}
	}
}
