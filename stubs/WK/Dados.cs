// Stand-in for the framework's data service: each company is one XML file in the folder named by WK_DADOS, else "dados" beside the executable.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using WK.Radar.Objetos;
using WK.Radar.Folha.Objetos;

namespace WK
{
	public class WKException : Exception
	{
		public WKException(string mensagem) : base(mensagem) { }
	}
}

namespace WK.Radar
{
	/// <summary>O conteúdo do arquivo de uma empresa.</summary>
	[XmlRoot("Empresa")]
	public class DadosEmpresa
	{
		public string Nome { get; set; }
		public PeriodoMovimentacaoBloqueio PeriodoMovimentacaoBloqueio { get; set; }
		public List<Filial> Filiais { get; set; }
		public List<Funcionario> Funcionarios { get; set; }
		public List<Calculo> Calculos { get; set; }
		public List<CalculoProvisao> CalculosProvisao { get; set; }
		public List<ProvisaoFuncionario> Provisoes { get; set; }
		public List<Provisao> ProvisoesCentroCusto { get; set; }
		/// <summary>As permissões concedidas nesta empresa (nomes de TipoPermissaoFolha).</summary>
		public List<string> Permissoes { get; set; } = new List<string>();
		public RegCompartilhamento CompartilhamentoFilial { get; set; } = new RegCompartilhamento();
		public List<CentroCusto> CentrosCusto { get; set; } = new List<CentroCusto>();
		public List<Cargo> Cargos { get; set; } = new List<Cargo>();
		public List<Departamento> Departamentos { get; set; } = new List<Departamento>();
		public List<Escala> Escalas { get; set; } = new List<Escala>();
		public List<SindicatoBase> Sindicatos { get; set; } = new List<SindicatoBase>();
		public List<TerceiroBase> Terceiros { get; set; } = new List<TerceiroBase>();
		public List<Municipio> Municipios { get; set; } = new List<Municipio>();
		public List<Evento> Eventos { get; set; } = new List<Evento>();
		public List<GrupoEventos> GruposEventos { get; set; } = new List<GrupoEventos>();
		public List<FormaPagamento> FormasPagamento { get; set; } = new List<FormaPagamento>();
		public List<Portador> Portadores { get; set; } = new List<Portador>();
		public List<Historico> Historicos { get; set; } = new List<Historico>();
		public List<Conselho> Conselhos { get; set; } = new List<Conselho>();
		public List<FaixaSalarial> FaixasSalariais { get; set; } = new List<FaixaSalarial>();
		public List<LinhaTransporte> LinhasTransporte { get; set; } = new List<LinhaTransporte>();
		public List<Situacao> Situacoes { get; set; } = new List<Situacao>();
		public List<Afastamento> Afastamentos { get; set; } = new List<Afastamento>();
		public List<CAT> CATs { get; set; } = new List<CAT>();
		public List<LancamentoValeTransporte> LancamentosValeTransporte { get; set; } = new List<LancamentoValeTransporte>();
		public List<TransferenciaSemOnus> Transferencias { get; set; } = new List<TransferenciaSemOnus>();
		public List<PendenciaeSocial> PendenciaseSocial { get; set; } = new List<PendenciaeSocial>();
		public List<CampoExtra> CamposExtras { get; set; } = new List<CampoExtra>();
		public List<DadoExtra> DadosExtra { get; set; } = new List<DadoExtra>();
		/// <summary>O log de processos da empresa: uma linha por inclusão ou exclusão.</summary>
		public List<string> Log { get; set; } = new List<string>();

		private static readonly object trava = new object();
		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DadosEmpresa));

		public static string Pasta
		{
			get { return Environment.GetEnvironmentVariable("WK_DADOS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados"); }
		}

		/// <summary>Os códigos das empresas: os nomes dos arquivos da pasta, em ordem.</summary>
		public static string[] Empresas()
		{
			return Directory.GetFiles(Pasta, "*.xml").Select(Path.GetFileNameWithoutExtension).OrderBy(c => c).ToArray();
		}

		public static DadosEmpresa Carrega(AbreEmpresaResult empresa)
		{
			lock (trava)
				using (Stream s = File.OpenRead(empresa.Arquivo))
					return (DadosEmpresa)serializer.Deserialize(s);
		}

		public static void Grava(AbreEmpresaResult empresa, DadosEmpresa dados)
		{
			lock (trava)
				using (Stream s = File.Create(empresa.Arquivo))
					serializer.Serialize(s, dados);
		}
	}

	/// <summary>A empresa aberta, com que cada Biz é criado.</summary>
	public class AbreEmpresaResult
	{
		public AbreEmpresaResult(string codigo)
		{
			Empresa = codigo;
			Arquivo = Path.Combine(DadosEmpresa.Pasta, codigo + ".xml");
			DadosEmpresa dados = DadosEmpresa.Carrega(this);
			Nome = dados.Nome;
			FiliaisAtivas = dados.Filiais.Where(f => f.Ativa).Select(f => f.Id).ToArray();
			CompartilhamentoFilial = dados.CompartilhamentoFilial;
		}

		/// <summary>Abre a empresa de código dado; a sessão (usuário, acesso exclusivo) não existe no stand-in.</summary>
		public AbreEmpresaResult(string empresa, ushort idUsuario, bool buscarFiliaisAtivas, bool exclusivo) : this(empresa)
		{
			BuscarFiliaisAtivas = buscarFiliaisAtivas;
		}

		public RegCompartilhamento CompartilhamentoFilial { get; private set; }
		/// <summary>Com ela, FilialBiz.Existe só acha filiais ativas.</summary>
		public bool BuscarFiliaisAtivas { get; private set; }

		public void SetBuscarFiliaisAtivas() { BuscarFiliaisAtivas = true; }

		public override string ToString() { return Empresa + " - " + Nome; }

		/// <summary>O código da empresa (o nome do seu arquivo).</summary>
		public string Empresa { get; private set; }
		public string Nome { get; private set; }
		public string Arquivo { get; private set; }
		public ushort[] FiliaisAtivas { get; private set; }
	}

	/// <summary>Base dos Biz: cada chamada lê o arquivo da empresa, e cada gravação o reescreve.</summary>
	public abstract class BizBase : IDisposable
	{
		protected BizBase(AbreEmpresaResult empresa)
		{
			if (empresa == null)
				throw new WKException("Nenhuma empresa aberta.");
			Empresa = empresa;
		}

		/// <summary>A empresa em que o Biz trabalha; pode ser trocada.</summary>
		public AbreEmpresaResult Empresa { get; set; }

		protected DadosEmpresa CarregaDados() { return DadosEmpresa.Carrega(Empresa); }
		protected void GravaDados(DadosEmpresa dados) { DadosEmpresa.Grava(Empresa, dados); }

		public void Dispose() { }
	}
}
