// Stand-in for the framework's business services (the *Biz classes), working on the company's XML file.
//
// Regra do cálculo de provisões (FazCalculo), para cada empregado do cálculo da folha:
//   13º salário = salário / 12; férias = salário / 12 mais um terço; ambos arredondados a 2 casas.
//   Com ManterValoresAlterados, a provisão alterada pelo usuário (Alterado) mantém seus valores.
//   Os totais por centro de custo somam as provisões dos empregados de cada centro.
using System;
using System.Collections.Generic;
using System.Linq;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;
using WK.Remoting;

namespace WK.Radar.Biz
{
	public class FuncionarioBiz : BizBase
	{
		public FuncionarioBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public FuncionarioSimplificado LeSimplificado(uint idFuncionario)
		{
			Funcionario f = CarregaDados().Funcionarios.Find(x => x.Id == idFuncionario);
			return f == null ? null : new FuncionarioSimplificado { Id = f.Id, Codigo = f.Codigo, Nome = f.Nome, IdFilial = f.IdFilial };
		}

		public Funcionario Le(uint idFuncionario) { return Le(idFuncionario, true); }

		/// <summary>O empregado, com os seus históricos ou, sem comHistoricos, só com os campos atuais.</summary>
		public Funcionario Le(uint idFuncionario, bool comHistoricos)
		{
			Funcionario f = CarregaDados().Funcionarios.Find(x => x.Id == idFuncionario);
			if (f != null && !comHistoricos)
				f.Historicos.Clear();
			return f;
		}

		/// <summary>Os empregados da filial (0: todas), sem os demitidos a não ser com incluirDemitidos.</summary>
		public FuncionarioSimplificado[] Busca(ushort idFilial, bool incluirDemitidos)
		{
			return CarregaDados().Funcionarios.Where(f => (idFilial == 0 || f.IdFilial == idFilial) && (incluirDemitidos || f.DataDemissao == DateTime.MinValue))
				.Select(f => new FuncionarioSimplificado { Id = f.Id, Codigo = f.Codigo, Nome = f.Nome, IdFilial = f.IdFilial }).ToArray();
		}

		/// <summary>Grava o empregado; um novo (Id 0) recebe o próximo Id, que é também o seu código.</summary>
		public void Grava(ref Funcionario funcionario)
		{
			DadosEmpresa dados = CarregaDados();
			GravaFuncionario(dados, funcionario);
			GravaDados(dados);
		}

		internal static void GravaFuncionario(DadosEmpresa dados, Funcionario funcionario)
		{
			uint id = funcionario.Id;
			int i = dados.Funcionarios.FindIndex(f => f.Id == id);
			if (i >= 0)
			{
				dados.Funcionarios[i] = funcionario;
				return;
			}
			funcionario.Id = dados.Funcionarios.Count == 0 ? 1 : dados.Funcionarios.Max(f => f.Id) + 1;
			funcionario.Codigo = funcionario.Id;
			dados.Funcionarios.Add(funcionario);
		}
	}
}

namespace WK.Radar.Folha.Biz
{
	public class CalculoBiz : BizBase
	{
		public CalculoBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public Calculo Le(uint idCalculo)
		{
			return CarregaDados().Calculos.Find(c => c.Id == idCalculo);
		}
	}

	public class ProvisaoBiz : BizBase
	{
		public ProvisaoBiz(AbreEmpresaResult empresa) : base(empresa) { }

		public PeriodoMovimentacaoBloqueio LePeriodoMovimentacaoBloqueio()
		{
			return CarregaDados().PeriodoMovimentacaoBloqueio;
		}

		public CalculoProvisao ExisteCalculo(Competencia competencia)
		{
			return CarregaDados().CalculosProvisao.Find(c => c.Competencia.Equals(competencia));
		}

		public CalculoProvisao[] BuscaCalculos(CalculoProvisaoFiltro filtro)
		{
			return CarregaDados().CalculosProvisao.Where(c => c.Competencia.MesAno >= filtro.MesAnoInicial && c.Competencia.MesAno <= filtro.MesAnoFinal).ToArray();
		}

		public ProvisaoFuncionario[] Busca(CalculoProvisao calculoProvisao)
		{
			return CarregaDados().Provisoes.Where(p => p.IdCalculo == calculoProvisao.IdCalculo).ToArray();
		}

		public ProvisaoFuncionario[] Busca(uint idFuncionario)
		{
			return CarregaDados().Provisoes.Where(p => p.IdFuncionario == idFuncionario).ToArray();
		}

		/// <summary>Grava a provisão alterada pelo usuário, marcando-a como alterada.</summary>
		public void Grava(ref ProvisaoFuncionario provisao)
		{
			DadosEmpresa dados = CarregaDados();
			ProvisaoFuncionario alterada = provisao;
			alterada.Alterado = true;
			Substitui(dados.Provisoes, alterada, p => p.Id == alterada.Id);
			GravaDados(dados);
		}

		public void FazCalculo(AbreEmpresaResult empresa, ParametrosCalculoProvisao parametros, out ProvisaoCollection provisoes, out ProvisaoCollection provisoesCentroCusto)
		{
			RemoteEventHandler progresso = parametros.RemoteEventHandler;
			provisoes = new ProvisaoCollection();
			provisoesCentroCusto = new ProvisaoCollection();
			try
			{
				DadosEmpresa dados = DadosEmpresa.Carrega(empresa);
				CalculoProvisao calculoProvisao = parametros.CalculoProvisao;
				Calculo calculo = dados.Calculos.Find(c => c.Id == calculoProvisao.IdCalculo);
				if (calculo == null)
					throw new WKException(string.Format("Cálculo {0} não encontrado.", calculoProvisao.IdCalculo));

				for (int i = 0; i < calculo.Funcionarios.Length; i++)
				{
					uint idFuncionario = calculo.Funcionarios[i];
					Funcionario funcionario = dados.Funcionarios.Find(f => f.Id == idFuncionario);
					ProvisaoFuncionario gravada = dados.Provisoes.Find(p => p.IdCalculo == calculo.Id && p.IdFuncionario == idFuncionario);
					if (progresso != null)
						progresso(this, new RemoteEventArgs("Calculando " + funcionario.Nome, i + 1, calculo.Funcionarios.Length, false));

					if (parametros.ManterValoresAlterados && gravada != null && gravada.Alterado)
					{
						provisoes.Add(gravada);
						continue;
					}
					provisoes.Add(new ProvisaoFuncionario
					{
						Id = gravada == null ? 0 : gravada.Id,
						IdCalculo = calculo.Id,
						Competencia = calculo.Competencia,
						IdFuncionario = idFuncionario,
						IdCentroCusto = funcionario.IdCentroCusto,
						ValorDecimoTerceiro = Math.Round(funcionario.Salario / 12m, 2),
						ValorFerias = Math.Round(funcionario.Salario / 12m * 4m / 3m, 2)
					});
				}

				foreach (IGrouping<ushort, Provisao> centro in provisoes.GroupBy(p => p.IdCentroCusto))
				{
					provisoesCentroCusto.Add(new Provisao
					{
						IdCalculo = calculo.Id,
						Competencia = calculo.Competencia,
						IdCentroCusto = centro.Key,
						ValorFerias = centro.Sum(p => p.ValorFerias),
						ValorDecimoTerceiro = centro.Sum(p => p.ValorDecimoTerceiro)
					});
				}
				calculoProvisao.AdicionaFuncionario(provisoes.GetFuncionarios());
			}
			finally
			{
				if (progresso != null)
					progresso(this, new RemoteEventArgs("Cálculo concluído", provisoes.Count, provisoes.Count, true));
			}
		}

		/// <summary>
		/// Grava as provisões dos empregados e apaga as gravadas, nos mesmos cálculos, dos empregados
		/// em idFuncionariosExcluidos.
		/// </summary>
		public void Grava(ref ProvisaoCollection provisoes, uint[] idFuncionariosExcluidos)
		{
			DadosEmpresa dados = CarregaDados();
			List<uint> calculos = provisoes.Select(p => p.IdCalculo).Distinct().ToList();
			dados.Provisoes.RemoveAll(p => calculos.Contains(p.IdCalculo) && idFuncionariosExcluidos.Contains(p.IdFuncionario));
			foreach (ProvisaoFuncionario provisao in provisoes)
				Substitui(dados.Provisoes, provisao, p => p.IdCalculo == provisao.IdCalculo && p.IdFuncionario == provisao.IdFuncionario);
			GravaDados(dados);
		}

		/// <summary>
		/// Os totais por centro de custo são refeitos inteiros a cada cálculo: os gravados dos mesmos
		/// cálculos dão lugar aos novos, já sem a parte dos empregados excluídos.
		/// </summary>
		public void GravaCentroCusto(ref ProvisaoCollection provisoes, uint[] idFuncionariosExcluidos)
		{
			DadosEmpresa dados = CarregaDados();
			List<uint> calculos = provisoes.Select(p => p.IdCalculo).Distinct().ToList();
			dados.ProvisoesCentroCusto.RemoveAll(p => calculos.Contains(p.IdCalculo));
			foreach (Provisao provisao in provisoes)
				Substitui(dados.ProvisoesCentroCusto, provisao, p => false);
			GravaDados(dados);
		}

		public void GravaCalculo(ref CalculoProvisao calculoProvisao)
		{
			DadosEmpresa dados = CarregaDados();
			uint idCalculo = calculoProvisao.IdCalculo;
			int i = dados.CalculosProvisao.FindIndex(c => c.IdCalculo == idCalculo);
			if (i < 0)
				dados.CalculosProvisao.Add(calculoProvisao);
			else
				dados.CalculosProvisao[i] = calculoProvisao;
			GravaDados(dados);
		}

		/// <summary>Substitui o registro gravado que atende a mesma; sem ele, inclui com um novo Id.</summary>
		private static void Substitui<T>(List<T> lista, T registro, Predicate<T> mesmo) where T : Provisao
		{
			int i = lista.FindIndex(mesmo);
			if (i < 0)
			{
				registro.Id = lista.Count == 0 ? 1 : lista.Max(p => p.Id) + 1;
				lista.Add(registro);
			}
			else
			{
				registro.Id = lista[i].Id;
				lista[i] = registro;
			}
		}
	}
}
