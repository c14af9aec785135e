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
			Codigo = codigo;
			Arquivo = Path.Combine(DadosEmpresa.Pasta, codigo + ".xml");
			DadosEmpresa dados = DadosEmpresa.Carrega(this);
			Nome = dados.Nome;
			FiliaisAtivas = dados.Filiais.Where(f => f.Ativa).Select(f => f.Id).ToArray();
		}

		public string Codigo { get; private set; }
		public string Nome { get; private set; }
		public string Arquivo { get; private set; }
		public ushort[] FiliaisAtivas { get; private set; }
	}

	/// <summary>Base dos Biz: cada chamada lê o arquivo da empresa, e cada gravação o reescreve.</summary>
	public abstract class BizBase : IDisposable
	{
		protected readonly AbreEmpresaResult empresa;

		protected BizBase(AbreEmpresaResult empresa)
		{
			if (empresa == null)
				throw new WKException("Nenhuma empresa aberta.");
			this.empresa = empresa;
		}

		protected DadosEmpresa CarregaDados() { return DadosEmpresa.Carrega(empresa); }
		protected void GravaDados(DadosEmpresa dados) { DadosEmpresa.Grava(empresa, dados); }

		public void Dispose() { }
	}
}
