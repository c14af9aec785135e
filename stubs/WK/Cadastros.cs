// Stand-in for the framework's registry objects (cost centres, cargos, departments, schedules, unions, third parties and the records De/Para maps) and the employee's history.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using WK.Objetos;
using WK.Radar.Folha.Objetos;

namespace WK.Objetos
{
	/// <summary>Chave de um registro de chave composta; MinValue é a chave de nenhum registro.</summary>
	[Serializable]
	public struct ChaveComposta
	{
		public static readonly ChaveComposta MinValue = new ChaveComposta();

		public ulong Valor { get; set; }

		public override bool Equals(object obj) { return obj is ChaveComposta && ((ChaveComposta)obj).Valor == Valor; }
		public override int GetHashCode() { return Valor.GetHashCode(); }
		public static bool operator ==(ChaveComposta a, ChaveComposta b) { return a.Valor == b.Valor; }
		public static bool operator !=(ChaveComposta a, ChaveComposta b) { return a.Valor != b.Valor; }
	}
}

namespace WK.Radar.Objetos
{
	/// <summary>Um registro de cadastro com Id de 16 bits.</summary>
	public interface ICadastro
	{
		ushort Id { get; set; }
	}

	public enum TipoCargo { Funcao }
	public enum TipoSindicato { Pessoa }
	public enum TipoTerceiro { [Description("Outras Empresas")] OutrasEmpresas, [Description("Cooperativa")] Cooperativa }
	public enum TipoGrupoEventos { Rubricas }
	public enum TipoTestemunha { Funcionario, Outro }
	public enum TipoAdmissao { [Description("Transferência")] Transferencia }
	public enum TipoSituacao
	{
		[Description("Trabalhando")] Trabalhando,
		[Description("Férias")] Ferias,
		[Description("Auxílio Doença")] AuxilioDoenca,
		[Description("Acidente de Trabalho")] AcidenteTrabalho,
		[Description("Licença Maternidade")] LicencaMaternidade,
		[Description("Serviço Militar")] ServicoMilitar
	}

	[Serializable]
	public class Endereco
	{
		public ushort IdCidade { get; set; }
	}

	[Serializable]
	public class CentroCusto : ICadastro
	{
		public ushort Id { get; set; }
		public string Codigo { get; set; }
		public string Nome { get; set; }
	}

	[Serializable]
	public class Cargo : ICadastro
	{
		public ushort Id { get; set; }
		public string CodigoUtilizado { get; set; }
		public string Classificacao { get; set; }
		public string Descricao { get; set; }
		public TipoCargo Tipo { get; set; }
	}

	[Serializable]
	public class CargoFiltro
	{
		public TipoCargo Tipo { get; set; }
	}

	[Serializable]
	public class Departamento : ICadastro
	{
		public ushort Id { get; set; }
		public string CodigoUtilizado { get; set; }
		public string Classificacao { get; set; }
		public string Descricao { get; set; }
	}

	[Serializable]
	public class Escala : ICadastro
	{
		public ushort Id { get; set; }
		public ushort CodEscala { get; set; }
		public string Descricao { get; set; }
	}

	[Serializable]
	public class SindicatoBase : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Nome { get; set; }
		public TipoSindicato Tipo { get; set; }
	}

	[Serializable]
	public class TerceiroFiltro
	{
		public TipoTerceiro? TipoTerceiro { get; set; }

		public bool Aceita(TerceiroBase terceiro) { return TipoTerceiro == null || terceiro.Tipo == TipoTerceiro; }
	}

	[Serializable]
	public class Municipio : ICadastro
	{
		public ushort Id { get; set; }
		public int Codigo { get; set; }
		public string Nome { get; set; }
		public string UF { get; set; }
	}

	[Serializable]
	public class Evento : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Descricao { get; set; }
		public string GrupoRegra { get; set; }
		public string Tipo { get; set; }
	}

	[Serializable]
	public class GrupoEventos : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Nome { get; set; }
		public TipoGrupoEventos TipoGrupoEventos { get; set; }
	}

	[Serializable]
	public class FormaPagamento : ICadastro
	{
		public ushort Id { get; set; }
		public string Codigo { get; set; }
		public string Descricao { get; set; }
	}

	[Serializable]
	public class Portador : ICadastro
	{
		public ushort Id { get; set; }
		public string Numero { get; set; }
		public string NomeFantasia { get; set; }
		public string RazaoSocial { get; set; }
	}

	[Serializable]
	public class Historico : ICadastro
	{
		public ushort Id { get; set; }
		public string Codigo { get; set; }
		public string Descricao { get; set; }
	}

	[Serializable]
	public class Conselho : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Descricao { get; set; }
	}

	[Serializable]
	public class FaixaSalarial : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Descricao { get; set; }
	}

	[Serializable]
	public class LinhaTransporte : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Nome { get; set; }
	}

	[Serializable]
	public class Situacao : ICadastro
	{
		public ushort Id { get; set; }
		public TipoSituacao TipoSituacao { get; set; }
		public string Descricao { get; set; }
	}

	[Serializable]
	public class Afastamento
	{
		public uint IdFuncionario { get; set; }
		public ushort IdSituacao { get; set; }
		public ChaveComposta IdCAT { get; set; }
	}

	[Serializable]
	public class AfastamentoFiltro
	{
		public List<uint> Funcionarios { get; set; } = new List<uint>();
		public bool IncluirDemitidos { get; set; }

		public void AdicionaFuncionario(uint idFuncionario) { Funcionarios.Add(idFuncionario); }
	}

	[Serializable]
	[XmlInclude(typeof(TestemunhaOutro))]
	public class Testemunha
	{
		public virtual TipoTestemunha Tipo { get { return TipoTestemunha.Funcionario; } set { } }
	}

	[Serializable]
	public class TestemunhaOutro : Testemunha
	{
		public override TipoTestemunha Tipo { get { return TipoTestemunha.Outro; } set { } }
		public Endereco Endereco { get; set; } = new Endereco();
	}

	/// <summary>Comunicação de acidente de trabalho.</summary>
	[Serializable]
	public class CAT
	{
		public ChaveComposta Id { get; set; }
		public Endereco Endereco { get; set; } = new Endereco();
		public List<Testemunha> Testemunhas { get; set; } = new List<Testemunha>();

		public bool TemTestemunhas() { return Testemunhas.Count > 0; }
		public Testemunha[] GetTestemunhas() { return Testemunhas.ToArray(); }
	}

	[Serializable]
	public class ValeTransporte
	{
		public ushort IdLinhaTransporte { get; set; }
	}

	[Serializable]
	public class LancamentoValeTransporte
	{
		public uint IdFuncionario { get; set; }
		public List<ValeTransporte> ValesTransporte { get; set; } = new List<ValeTransporte>();

		public ValeTransporte[] GetValesTransporte() { return ValesTransporte.ToArray(); }
	}

	[Serializable]
	public class LancamentoValeTransporteFiltro
	{
		public List<uint> IdsFuncionarios { get; set; } = new List<uint>();
	}

	/// <summary>O que a empresa compartilha com a sua base compartilhada (BaseCompartilhada).</summary>
	[Serializable]
	public class RegCompartilhamento
	{
		public string BaseCompartilhada { get; set; } = string.Empty;
		public bool CompartilhaCargos { get; set; }
		public bool CompartilhaDepartamentos { get; set; }
		public bool CompartilhaEscalas { get; set; }
		public bool CompartilhaSindicatos { get; set; }
		public bool CompartilhaMunicipios { get; set; }
		public bool CompartilhaTabelaEventos { get; set; }
		public bool CompartilhaGrupoEventos { get; set; }
		public bool CompartilhaHistoricosPadroes { get; set; }
		public bool CompartilhaFaixasSalariais { get; set; }
	}

	[Serializable]
	public class Documento
	{
		public ushort IdMunicipio { get; set; }
	}

	[Serializable]
	public class DocumentosColaborador
	{
		public Documento CertidaoCivil { get; set; } = new Documento();
		public Documento RIC { get; set; } = new Documento();
		public ushort IdConselho { get; set; }
	}

	[Serializable]
	public class DadosBancarios
	{
		public ushort IdFormaPagamento { get; set; }
		public ushort CodigoBanco { get; set; }
	}

	/// <summary>Os dados de um empregado a partir de uma data (Data); um histórico vale até o seguinte.</summary>
	[Serializable]
	public class HistoricoFuncionario
	{
		public DateTime Data { get; set; }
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
		public string DescricaoMotivoDemissao { get; set; }
		public Endereco Endereco { get; set; } = new Endereco();
		public ushort IdLocalNascimento { get; set; }
		public DocumentosColaborador DocumentosColaborador { get; set; } = new DocumentosColaborador();
		public DadosBancarios DadosBancarios { get; set; } = new DadosBancarios();
		public WK.Radar.Folha.Objetos.FuncionarioFolhaInformacaoAdicional InformacaoAdicional { get; set; } = new WK.Radar.Folha.Objetos.FuncionarioFolhaInformacaoAdicional();

		public object GetInformacaoAdicional(Modulo modulo) { return modulo == Modulo.Folha ? InformacaoAdicional : null; }
	}

	public class HistoricoId
	{
		public ushort Id { get; set; }
	}

	public class EscalaFuncionario : HistoricoId { }

	/// <summary>Os ids de um campo do empregado ao longo dos seus históricos.</summary>
	public class HistoricoIdCollection<T> where T : HistoricoId, new()
	{
		private readonly IEnumerable<ushort> ids;

		public HistoricoIdCollection(IEnumerable<ushort> ids) { this.ids = ids; }

		public T[] GetHistoricos() { return ids.Where(id => id != 0).Distinct().Select(id => new T { Id = id }).ToArray(); }
	}
}

namespace WK.Radar.Folha.Objetos
{
	using WK.Radar.Objetos;

	public enum TipoComposicaoValorCalculo { EVENTO, GRUPO_EVENTO }

	[Serializable]
	public class TerceiroBase : ICadastro
	{
		public ushort Id { get; set; }
		public ushort Codigo { get; set; }
		public string Nome { get; set; }
		public TipoTerceiro Tipo { get; set; }

		public TipoTerceiro GetTipoTerceiro() { return Tipo; }
	}

	[Serializable]
	public class ComposicaoValorCalculo
	{
		public TipoComposicaoValorCalculo TipoComposicaoValor { get; set; }
		public ushort IdEvento { get; set; }
	}

	[Serializable]
	public class PensaoJudicial
	{
		public Endereco Endereco { get; set; } = new Endereco();
		public ushort IdFormaPagamento { get; set; }
		public ushort CodigoBanco { get; set; }
		public List<ComposicaoValorCalculo> ComposicaoValorMensal { get; set; } = new List<ComposicaoValorCalculo>();
		public List<ComposicaoValorCalculo> ComposicaoValorFerias { get; set; } = new List<ComposicaoValorCalculo>();
		public List<ComposicaoValorCalculo> ComposicaoValorDiferencaFerias { get; set; } = new List<ComposicaoValorCalculo>();
		public List<ComposicaoValorCalculo> ComposicaoValor13 { get; set; } = new List<ComposicaoValorCalculo>();
		public List<ComposicaoValorCalculo> ComposicaoValor13Adto { get; set; } = new List<ComposicaoValorCalculo>();

		public ComposicaoValorCalculo[] GetItensComposicaoValorMensal() { return ComposicaoValorMensal.ToArray(); }
		public ComposicaoValorCalculo[] GetItensComposicaoValorFerias() { return ComposicaoValorFerias.ToArray(); }
		public ComposicaoValorCalculo[] GetItensComposicaoValorDiferencaFerias() { return ComposicaoValorDiferencaFerias.ToArray(); }
		public ComposicaoValorCalculo[] GetItensComposicaoValor13() { return ComposicaoValor13.ToArray(); }
		public ComposicaoValorCalculo[] GetItensComposicaoValor13Adto() { return ComposicaoValor13Adto.ToArray(); }
	}

	[Serializable]
	public class Dependente
	{
		public ushort IdMunicipio { get; set; }
	}

	[Serializable]
	public class DependentePensaoJudicial : Dependente
	{
		public List<PensaoJudicial> PensoesJudiciais { get; set; } = new List<PensaoJudicial>();

		public PensaoJudicial[] GetPensoesJudiciais() { return PensoesJudiciais.ToArray(); }
	}

	[Serializable]
	public class Salario
	{
		public ushort IdHistorico { get; set; }
		public ushort IdFaixa { get; set; }
	}

	/// <summary>Os dados do empregado próprios da folha: dependentes, salários e o tipo de transferência do eSocial.</summary>
	[Serializable]
	public class FuncionarioFolhaInformacaoAdicional
	{
		public WK.TipoTransferenciaeSocial TipoTransferencia { get; set; }
		public List<DependentePensaoJudicial> Dependentes { get; set; } = new List<DependentePensaoJudicial>();
		public List<Salario> Salarios { get; set; } = new List<Salario>();

		public DependentePensaoJudicial[] GetDependentes() { return Dependentes.ToArray(); }
		public Salario[] GetSalarios() { return Salarios.ToArray(); }
	}
}
