// Stand-in for the framework's business objects (periods, payroll and provision records) that the parts use.
using System;
using System.Collections.Generic;
using System.Linq;
using WK.Remoting;

namespace WK.Radar
{
	/// <summary>Mês e ano, comparáveis em ordem de calendário.</summary>
	[Serializable]
	public struct MesAno : IComparable
	{
		public MesAno(int mes, int ano) : this()
		{
			Mes = mes;
			Ano = ano;
		}

		public int Mes { get; set; }
		public int Ano { get; set; }

		private int Valor { get { return Ano * 12 + Mes; } }

		public int CompareTo(object obj) { return Valor.CompareTo(((MesAno)obj).Valor); }
		public override bool Equals(object obj) { return obj is MesAno && ((MesAno)obj).Valor == Valor; }
		public override int GetHashCode() { return Valor; }
		public override string ToString() { return string.Format("{0:00}/{1:0000}", Mes, Ano); }

		public static bool operator ==(MesAno a, MesAno b) { return a.Valor == b.Valor; }
		public static bool operator !=(MesAno a, MesAno b) { return a.Valor != b.Valor; }
		public static bool operator <(MesAno a, MesAno b) { return a.Valor < b.Valor; }
		public static bool operator >(MesAno a, MesAno b) { return a.Valor > b.Valor; }
		public static bool operator <=(MesAno a, MesAno b) { return a.Valor <= b.Valor; }
		public static bool operator >=(MesAno a, MesAno b) { return a.Valor >= b.Valor; }
	}

	/// <summary>Competência da folha: o mês e ano a que um cálculo se refere.</summary>
	[Serializable]
	public class Competencia
	{
		public Competencia() { }
		public Competencia(MesAno mesAno) { MesAno = mesAno; }

		public MesAno MesAno { get; set; }

		public override bool Equals(object obj) { return obj is Competencia && ((Competencia)obj).MesAno == MesAno; }
		public override int GetHashCode() { return MesAno.GetHashCode(); }
		public override string ToString() { return MesAno.ToString(); }
	}
}

namespace WK.Radar.Objetos
{
	[Serializable]
	public class Filial
	{
		public ushort Id { get; set; }
		public string Nome { get; set; }
		public bool Ativa { get; set; }
	}

	[Serializable]
	public class Funcionario
	{
		public uint Id { get; set; }
		public string Nome { get; set; }
		public ushort IdFilial { get; set; }
		public ushort IdCentroCusto { get; set; }
		public decimal Salario { get; set; }
	}

	[Serializable]
	public class FuncionarioSimplificado
	{
		public uint Id { get; set; }
		public string Nome { get; set; }
		public ushort IdFilial { get; set; }
	}
}

namespace WK.Radar.Folha.Objetos
{
	[Serializable]
	public class PeriodoMovimentacaoBloqueio
	{
		public MesAno InicioVisualizacao { get; set; }
		public MesAno TerminoVisualizacao { get; set; }
	}

	/// <summary>Cálculo da folha de uma competência, com os empregados calculados.</summary>
	[Serializable]
	public class Calculo
	{
		public uint Id { get; set; }
		public Competencia Competencia { get; set; }
		public uint[] Funcionarios { get; set; }
	}

	public enum SituacaoCalculoProvisao
	{
		Atualizado,
		Desatualizado
	}

	/// <summary>Cálculo de provisões feito sobre um cálculo da folha (IdCalculo).</summary>
	[Serializable]
	public class CalculoProvisao : IComparable
	{
		private List<uint> funcionarios = new List<uint>();

		public uint IdCalculo { get; set; }
		public Competencia Competencia { get; set; }
		public bool TemValoresAlterados { get; set; }
		public SituacaoCalculoProvisao Situacao { get; set; }

		public uint[] Funcionarios
		{
			get { return funcionarios.ToArray(); }
			set { funcionarios = new List<uint>(value ?? new uint[0]); }
		}

		public uint[] GetFuncionarios() { return funcionarios.ToArray(); }

		public void AdicionaFuncionario(uint[] idFuncionarios)
		{
			foreach (uint id in idFuncionarios)
				if (!funcionarios.Contains(id))
					funcionarios.Add(id);
		}

		/// <summary>
		/// Atualizado quando o cálculo da folha existe e todos os seus empregados estão neste cálculo.
		/// </summary>
		public void VerificaSituacao(Calculo calculo)
		{
			bool atualizado = calculo != null && calculo.Funcionarios.All(id => funcionarios.Contains(id));
			Situacao = atualizado ? SituacaoCalculoProvisao.Atualizado : SituacaoCalculoProvisao.Desatualizado;
		}

		public int CompareTo(object obj) { return Competencia.MesAno.CompareTo(((CalculoProvisao)obj).Competencia.MesAno); }
	}

	[Serializable]
	public class CalculoProvisaoFiltro
	{
		public MesAno MesAnoInicial { get; set; }
		public MesAno MesAnoFinal { get; set; }
	}

	/// <summary>Provisão de férias e 13º de um cálculo; sem empregado, é o total de um centro de custo.</summary>
	[Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(ProvisaoFuncionario))]
	public class Provisao
	{
		public uint Id { get; set; }
		public uint IdCalculo { get; set; }
		public Competencia Competencia { get; set; }
		public ushort IdCentroCusto { get; set; }
		public decimal ValorFerias { get; set; }
		public decimal ValorDecimoTerceiro { get; set; }
	}

	[Serializable]
	public class ProvisaoFuncionario : Provisao, IComparable
	{
		public uint IdFuncionario { get; set; }
		/// <summary>Valor alterado pelo usuário; mantido no recálculo quando pedido.</summary>
		public bool Alterado { get; set; }

		public int CompareTo(object obj)
		{
			ProvisaoFuncionario outra = (ProvisaoFuncionario)obj;
			int c = Competencia.MesAno.CompareTo(outra.Competencia.MesAno);
			return c != 0 ? c : IdFuncionario.CompareTo(outra.IdFuncionario);
		}

		public override bool Equals(object obj)
		{
			ProvisaoFuncionario outra = obj as ProvisaoFuncionario;
			return outra != null && outra.Id == Id;
		}

		public override int GetHashCode() { return (int)Id; }
	}

	public class ProvisaoCollection : List<Provisao>
	{
		public uint[] GetFuncionarios()
		{
			return this.OfType<ProvisaoFuncionario>().Select(p => p.IdFuncionario).Distinct().ToArray();
		}
	}

	public class ParametrosCalculoProvisao
	{
		public ParametrosCalculoProvisao(CalculoProvisao calculoProvisao, RemoteEventHandler remoteEventHandler)
		{
			CalculoProvisao = calculoProvisao;
			RemoteEventHandler = remoteEventHandler;
		}

		public CalculoProvisao CalculoProvisao { get; private set; }
		public RemoteEventHandler RemoteEventHandler { get; private set; }
		public bool ManterValoresAlterados { get; set; }
	}
}
