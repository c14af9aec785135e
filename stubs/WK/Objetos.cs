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

		/// <summary>O primeiro dia do mês; MinValue no mês zerado.</summary>
		public DateTime DataInicial { get { return Ano == 0 ? DateTime.MinValue : new DateTime(Ano, Mes, 1); } }
		/// <summary>O último dia do mês; MinValue no mês zerado.</summary>
		public DateTime DataFinal { get { return Ano == 0 ? DateTime.MinValue : new DateTime(Ano, Mes, DateTime.DaysInMonth(Ano, Mes)); } }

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
	public class Filial : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Identificacao { get; set; }
		public bool Ativa { get; set; }
	}

	/// <summary>
	/// Empregado: os campos atuais e os históricos, cada um valendo da sua data até o seguinte.
	/// AplicaHistorico copia um histórico para os campos atuais.
	/// </summary>
	[Serializable]
	public class Funcionario
	{
		public const string DescricaoTela = "empregado";
		public const string DescricaoTelaUpper = "Empregado";

		public uint Id { get; set; }
		public uint Codigo { get; set; }
		public string Nome { get; set; }
		public ushort IdFilial { get; set; }
		public ushort IdCentroCusto { get; set; }
		public ushort IdCargo { get; set; }
		public ushort IdDepartamento { get; set; }
		public ushort IdEscala { get; set; }
		public ushort IdSindicato { get; set; }
		public ushort IdTerceiro { get; set; }
		public uint NumeroFicha { get; set; }
		public ulong CPF { get; set; }
		public DateTime DataDemissao { get; set; }
		public decimal Salario { get; set; }
		public List<HistoricoFuncionario> Historicos { get; set; } = new List<HistoricoFuncionario>();

		[System.Xml.Serialization.XmlIgnore]
		public HistoricoIdCollection<HistoricoId> Cargos { get { return new HistoricoIdCollection<HistoricoId>(Historicos.Select(h => h.IdCargo)); } }
		[System.Xml.Serialization.XmlIgnore]
		public HistoricoIdCollection<HistoricoId> Departamentos { get { return new HistoricoIdCollection<HistoricoId>(Historicos.Select(h => h.IdDepartamento)); } }
		[System.Xml.Serialization.XmlIgnore]
		public HistoricoIdCollection<EscalaFuncionario> Escalas { get { return new HistoricoIdCollection<EscalaFuncionario>(Historicos.Select(h => h.IdEscala)); } }
		[System.Xml.Serialization.XmlIgnore]
		public HistoricoIdCollection<HistoricoId> Sindicatos { get { return new HistoricoIdCollection<HistoricoId>(Historicos.Select(h => h.IdSindicato)); } }

		/// <summary>A data do primeiro histórico.</summary>
		[System.Xml.Serialization.XmlIgnore]
		public DateTime HistoricoInicial { get { return Historicos.Min(h => h.Data); } }

		public bool TemHistorico(DateTime data) { return Historicos.Any(h => h.Data <= data); }

		/// <summary>O histórico que vale na data: o último com data até ela; nenhum, null.</summary>
		public HistoricoFuncionario GetHistorico(DateTime data)
		{
			return Historicos.Where(h => h.Data <= data).OrderBy(h => h.Data).LastOrDefault();
		}

		/// <summary>Grava o histórico no lugar do de mesma data, ou o acrescenta.</summary>
		public void AdicionaHistorico(HistoricoFuncionario historico)
		{
			Historicos.RemoveAll(h => h.Data == historico.Data && h != historico);
			if (!Historicos.Contains(historico))
				Historicos.Add(historico);
			Historicos.Sort((a, b) => a.Data.CompareTo(b.Data));
		}

		public void AplicaHistorico(HistoricoFuncionario historico)
		{
			IdFilial = historico.IdFilial;
			IdCentroCusto = historico.IdCentroCusto;
			IdCargo = historico.IdCargo;
			IdDepartamento = historico.IdDepartamento;
			IdEscala = historico.IdEscala;
			IdSindicato = historico.IdSindicato;
			IdTerceiro = historico.IdTerceiro;
			NumeroFicha = historico.NumeroFicha;
			CPF = historico.CPF;
			DataDemissao = historico.DataDemissao;
		}

		/// <summary>A filial do empregado na data; sem histórico, a atual.</summary>
		public ushort GetFilial(DateTime data)
		{
			HistoricoFuncionario historico = GetHistorico(data);
			return historico == null ? (Historicos.Count == 0 ? IdFilial : (ushort)0) : historico.IdFilial;
		}

		public HistoricoFuncionario[] GetHistoricosAtivos()
		{
			return Historicos.Where(h => h.DataDemissao == DateTime.MinValue).ToArray();
		}

		public object GetInformacaoAdicional(Modulo modulo)
		{
			HistoricoFuncionario historico = GetHistorico(DateTime.MaxValue);
			return historico == null ? null : historico.GetInformacaoAdicional(modulo);
		}
	}

	[Serializable]
	public class FuncionarioSimplificado
	{
		public uint Id { get; set; }
		public uint Codigo { get; set; }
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
		public MesAno InicioMovimentacao { get; set; }
		public MesAno TerminoMovimentacao { get; set; }
		/// <summary>Os lançamentos até o fim deste mês estão bloqueados.</summary>
		public MesAno BloquearAte { get; set; }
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
