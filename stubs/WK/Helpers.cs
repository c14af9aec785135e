// Stand-in for the framework's helpers (conversions, dates, enum descriptions, lists, CPF format, exceptions, settings).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace WK
{
	/// <summary>Um erro de consistência dos dados, mostrado ao usuário só com a sua mensagem.</summary>
	public class WKConsistenciaException : WKException
	{
		public WKConsistenciaException(string mensagem) : base(mensagem) { }
	}

	/// <summary>Cópia profunda de um objeto pela sua forma XML.</summary>
	public static class XmlCopia
	{
		public static T Copia<T>(T objeto)
		{
			XmlSerializer serializer = new XmlSerializer(objeto.GetType());
			using (MemoryStream ms = new MemoryStream())
			{
				serializer.Serialize(ms, objeto);
				ms.Position = 0;
				return (T)serializer.Deserialize(ms);
			}
		}
	}

	public static class EnumHelper
	{
		/// <summary>A [Description] do valor; sem ela, o seu nome.</summary>
		public static string GetDescricao(Enum valor)
		{
			DescriptionAttribute d = (DescriptionAttribute)Attribute.GetCustomAttribute(valor.GetType().GetField(valor.ToString()), typeof(DescriptionAttribute));
			return d == null ? valor.ToString() : d.Description;
		}
	}

	public static class StringHelper
	{
		public static string FormatDateTimeToString(DateTime data) { return data.ToString("dd/MM/yyyy"); }
	}

	public static class Conversao
	{
		public static ushort ParaUshort(string valor)
		{
			ushort v;
			return ushort.TryParse(valor, out v) ? v : (ushort)0;
		}

		public static string ParaString(uint valor) { return valor.ToString(); }

		/// <summary>Os dígitos do texto como número; sem dígitos, 0.</summary>
		public static ulong ParaUlong(this string valor)
		{
			string digitos = new string((valor ?? string.Empty).Where(char.IsDigit).ToArray());
			ulong v;
			return ulong.TryParse(digitos, out v) ? v : 0;
		}

		public static string ParaString(this bool valor) { return valor ? "Sim" : "Não"; }

		/// <summary>Verdadeiro quando algum item de uma sequência está na outra.</summary>
		public static bool ContemGeneric<T>(this IEnumerable<T> valores, IEnumerable<T> outros) { return valores.Intersect(outros).Any(); }
	}

	public static class DateTimeHelper
	{
		/// <summary>A data está entre o início e o fim, inclusive; um limite zerado não limita.</summary>
		public static bool DataNoPeriodo(DateTime data, DateTime inicio, DateTime fim)
		{
			return (EhDataZerada(inicio) || data.Date >= inicio.Date) && (EhDataZerada(fim) || data.Date <= fim.Date);
		}

		public static bool EhDataZerada(DateTime data) { return data == DateTime.MinValue; }
	}

	public static class CollectionHelper
	{
		public static ArrayList GetSynchronizedList(ArrayList lista) { return ArrayList.Synchronized(lista); }

		/// <summary>Uma nova lista com cópias dos itens (os ICloneable são clonados).</summary>
		public static List<T> CloneList<T>(this IEnumerable<T> lista)
		{
			return lista.Select(i => i is ICloneable ? (T)((ICloneable)i).Clone() : i).ToList();
		}
	}
}

namespace WK.Configurations
{
	public static class WKAppSettings
	{
		/// <summary>Ligada pela variável de ambiente WK_TESTE_AUTOMATIZADO.</summary>
		public static bool ConfiguracaoTesteAutomatizado { get { return Environment.GetEnvironmentVariable("WK_TESTE_AUTOMATIZADO") == "1"; } }
	}
}

namespace WK.Radar.Folha.Objetos.Helpers
{
	public static class InscricaoHelper
	{
		public static string FormataCPF(ulong cpf) { return cpf.ToString(@"000\.000\.000\-00", CultureInfo.InvariantCulture); }

		public static string FormataCPF(string cpf) { return FormataCPF(cpf.ParaUlong()); }
	}
}
