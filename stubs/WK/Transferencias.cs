// Stand-in for the framework's transfer objects (transfer, transferred employee, De/Para items, filter, parameters, occurrences).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using WK.Radar.Folha.Objetos.Helpers;
using WK.Radar.Objetos;
using WK.Remoting;

namespace WK
{
	public enum TipoTransferenciaeSocial
	{
		[Description("(Nenhum)")] Nenhum,
		[Description("Outros")] Outros,
		[Description("Mudança de CPF")] MudancaCPF
	}
}

namespace WK.Radar.Folha.Objetos
{
	/// <summary>O tipo de uma transferência; os de "Escala", "Departamento" e "Cargo" ficam fora das telas.</summary>
	public enum TipoTransferencia
	{
		[Description("(Nenhum)")] Nenhum,
		[Description("Filial")] Filial,
		[Description("Centro de Custo")] CentroCusto,
		[Description("Outra Empresa")] ClientePrestador,
		[Description("Empresa")] Empresa,
		[Description("Mudança de CPF")] MudancaCPF,
		[Description("Filial sem Ônus")] TransferenciaFilialSemOnus,
		[Description("Promoção")] Promocao,
		[Description("Enquadramento/Substituição/Admissão por Morte")] EnquadramentoSubstituicaoAdmissaoPorMorte,
		[Description("Cargo")] TransferenciaFuncionario,
		[Description("Departamento")] TransferenciaDepartamento,
		[Description("Escala")] TransferenciaLotacao
	}

	public enum TipoGeracaoTransferencia
	{
		[Description("Normal")] Normal,
		[Description("Importada")] Importada
	}

	public enum TipoItemDePara
	{
		Cargo,
		Depto,
		Escala,
		Evento,
		GrupoRubrica,
		Municipio,
		Sindicato,
		FormaPagamento,
		Portador,
		Historico,
		ConselhoProfissional,
		FaixaSalarial,
		LinhaTransporte
	}

	public enum TipoProcessoLogFolha
	{
		TransferenciaDataEmpresa
	}

	/// <summary>Um registro da empresa de origem (IdOrigem) e o que lhe corresponde na de destino (IdDestino).</summary>
	[Serializable]
	public class ItemDePara
	{
		public ItemDePara() { }
		public ItemDePara(ushort idOrigem, TipoItemDePara tipo)
		{
			IdOrigem = idOrigem;
			TipoObjDePara = tipo;
		}

		public ushort IdOrigem { get; set; }
		public ushort IdDestino { get; set; }
		public TipoItemDePara TipoObjDePara { get; set; }
	}

	public interface ISupportGridTransferencia
	{
		string CodigoOrigem { get; set; }
		string NomeOrigem { get; set; }
		string CodigoDestino { get; set; }
		string NomeDestino { get; set; }
		ushort CodigoDestinoTerceiro { get; set; }
	}

	public interface ISupportGridFuncionarioTransferido
	{
		string DescricaoDeptoDestino { get; set; }
		string DescricaoCargoDestino { get; set; }
		string DescricaoSindicato { get; set; }
		string DescricaoEscala { get; set; }
		string DescCentroCusto { get; set; }
	}

	/// <summary>Transferência de empregados de uma origem (filial, centro de custo) a um destino, numa data.</summary>
	[Serializable]
	public class TransferenciaSemOnus : IComparable, ISupportGridTransferencia
	{
		public int Id { get; set; }
		public string Codigo { get; set; }
		public TipoTransferencia TipoTransferencia { get; set; }
		public TipoTransferenciaeSocial TipoTransferenciaeSocial { get; set; }
		public TipoGeracaoTransferencia TipoGeracaoTransferencia { get; set; }
		public ushort IdOrigem { get; set; }
		public ushort IdDestino { get; set; }
		/// <summary>O código da empresa de destino de uma transferência do tipo Empresa.</summary>
		public string EmpresaDestino { get; set; }
		public DateTime DataTransferencia { get; set; }
		public bool Excluido { get; set; }
		public FuncionarioTransferidoCollection FuncionariosTransferidos { get; set; } = new FuncionarioTransferidoCollection();
		public List<ItemDePara> ItensDePara { get; set; } = new List<ItemDePara>();

		public string CodigoOrigem { get; set; }
		public string NomeOrigem { get; set; }
		public string CodigoDestino { get; set; }
		public string NomeDestino { get; set; }
		public ushort CodigoDestinoTerceiro { get; set; }

		/// <summary>Troca os itens De/Para do tipo pelos dados; nulo não muda nada.</summary>
		public void AdicionaItensDePara(TipoItemDePara tipo, ItemDePara[] itens)
		{
			if (itens == null)
				return;
			ItensDePara.RemoveAll(i => i.TipoObjDePara == tipo);
			ItensDePara.AddRange(itens);
		}

		/// <summary>O id de destino mapeado para o de origem do tipo; sem mapa, o próprio id.</summary>
		public ushort GetIdDestino(TipoItemDePara tipo, ushort idOrigem)
		{
			ItemDePara item = ItensDePara.Find(i => i.TipoObjDePara == tipo && i.IdOrigem == idOrigem);
			return item == null ? idOrigem : item.IdDestino;
		}

		public int CompareTo(object obj)
		{
			TransferenciaSemOnus outra = (TransferenciaSemOnus)obj;
			int c = DataTransferencia.CompareTo(outra.DataTransferencia);
			return c != 0 ? c : Id.CompareTo(outra.Id);
		}
	}

	/// <summary>Um empregado de uma transferência e o que ele passa a ter no destino.</summary>
	[Serializable]
	public class FuncionarioTransferido : ICloneable, ISupportGridFuncionarioTransferido
	{
		public uint IdFuncionarioOrigem { get; set; }
		public uint IdFuncionarioDestino { get; set; }
		public string NomeFuncionario { get; set; }
		public uint NovaFicha { get; set; }
		public ulong NovoCPF { get; set; }
		public ushort IdCargoDestino { get; set; }
		public ushort IdDeptoDestino { get; set; }
		public ushort IdCentroCusto { get; set; }
		public ushort IdEscala { get; set; }
		public ushort IdSindicato { get; set; }
		public bool Excluido { get; set; }
		/// <summary>O empregado de origem como era antes da transferência, para desfazê-la.</summary>
		public Funcionario FuncionarioRollback { get; set; }

		public string DescricaoDeptoDestino { get; set; }
		public string DescricaoCargoDestino { get; set; }
		public string DescricaoSindicato { get; set; }
		public string DescricaoEscala { get; set; }
		public string DescCentroCusto { get; set; }

		[XmlIgnore]
		public string CPF { get { return NovoCPF == 0 ? string.Empty : InscricaoHelper.FormataCPF(NovoCPF); } }

		public object Clone() { return MemberwiseClone(); }

		public override bool Equals(object obj)
		{
			FuncionarioTransferido outro = obj as FuncionarioTransferido;
			return outro != null && outro.IdFuncionarioOrigem == IdFuncionarioOrigem;
		}

		public override int GetHashCode() { return (int)IdFuncionarioOrigem; }
	}

	public class FuncionarioTransferidoCollection : List<FuncionarioTransferido>
	{
		public FuncionarioTransferidoCollection() { }
		public FuncionarioTransferidoCollection(IEnumerable<FuncionarioTransferido> itens) : base(itens) { }

		public FuncionarioTransferido[] GetValues() { return ToArray(); }
	}

	[Serializable]
	public class TransferenciaSemOnusFiltro
	{
		public DateTime DataTransferenciaInicial { get; set; }
		public DateTime DataTransferenciaFinal { get; set; }
		public bool ConsiderarExcluidos { get; set; }

		public bool TemFiltro { get { return DataTransferenciaInicial != DateTime.MinValue || DataTransferenciaFinal != DateTime.MinValue; } }
	}

	/// <summary>Um evento do eSocial a enviar por causa de uma transferência.</summary>
	[Serializable]
	public class PendenciaeSocial
	{
		public int IdTransferencia { get; set; }
		public uint IdFuncionario { get; set; }
		/// <summary>O evento do eSocial (S-2299 desligamento, S-2200 admissão, S-2206 alteração contratual).</summary>
		public string Evento { get; set; }
	}

	/// <summary>Os dias com movimento da empresa, que a árvore de datas mostra.</summary>
	public class PeriodosEmpresarial
	{
		public PeriodosEmpresarial(IEnumerable<DateTime> datas) { Datas = datas.ToArray(); }

		public DateTime[] Datas { get; private set; }
	}

	public class ParametrosTransferencia
	{
		public ParametrosTransferencia(RemoteEventHandler remoteEventHandler)
		{
			RemoteEventHandler = remoteEventHandler;
		}

		public RemoteEventHandler RemoteEventHandler { get; private set; }
	}
}

namespace WK.Radar.Objetos
{
	/// <summary>Um aviso do servidor sobre um registro que não pôde ser processado.</summary>
	[Serializable]
	public class Ocorrencia
	{
		public string Empresa { get; set; }
		public string Message { get; set; }
		public string DetalheMessage { get; set; }
	}

	public class OcorrenciaCollection : List<Ocorrencia> { }
}
