// Stand-in for the framework's import: reads records from a plain text file and saves each through the program's import type.
//
// O arquivo: a primeira linha traz os nomes dos campos separados por ";", as demais os valores. Um
// campo é uma propriedade do objeto importado (TipoObjeto) ou de um item da sua coleção; linhas
// seguidas com os mesmos valores nos campos do objeto são um só registro, com um item por linha.
// Datas em dd/MM/aaaa, enums pelo nome.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK.Importacao;
using WK.Importacao.Manager;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Importacao
{
	/// <summary>Quem importa: a empresa em que os registros são gravados.</summary>
	public interface ISupportImportacao
	{
		AbreEmpresaResult Empresa { get; }
	}

	/// <summary>Um registro recusado pela importação, com o motivo.</summary>
	public class ImportacaoException : WKException
	{
		public ImportacaoException(string mensagem) : base(mensagem) { }
	}
}

namespace WK.Importacao.Manager
{
	/// <summary>Um campo do arquivo e a propriedade que ele preenche.</summary>
	public class CampoDisponivelReflection
	{
		public CampoDisponivelReflection(string nome, int posicao)
		{
			Nome = nome;
			Posicao = posicao;
		}

		public string Nome { get; private set; }
		/// <summary>A coluna do campo no arquivo.</summary>
		public int Posicao { get; private set; }
	}
}

namespace WK.Radar.Importacao
{
	/// <summary>
	/// Monta os objetos do tipo TipoObjeto com os campos do arquivo e os grava pelo Biz TipoBiz
	/// (no seu método Grava, com os demais argumentos novos).
	/// </summary>
	public class RadarImportacaoReflection
	{
		public RadarImportacaoReflection(CampoDisponivelReflection[] camposDisponiveis, string tipoObjeto, string tipoBiz)
		{
			CamposDisponiveis = camposDisponiveis;
			TipoObjeto = Tipo(tipoObjeto);
			TipoBiz = Tipo(tipoBiz);
		}

		public CampoDisponivelReflection[] CamposDisponiveis { get; private set; }
		public Type TipoObjeto { get; private set; }
		public Type TipoBiz { get; private set; }

		private static Type Tipo(string nome) { return typeof(RadarImportacaoReflection).Assembly.GetType(nome, true); }

		/// <summary>Os objetos das linhas do arquivo, um por grupo de linhas com o mesmo cabeçalho.</summary>
		public List<object> MontaObjetos(string[][] linhas)
		{
			PropertyInfo colecao = TipoObjeto.GetProperties().FirstOrDefault(p => typeof(IList).IsAssignableFrom(p.PropertyType) && !p.PropertyType.IsGenericType);
			Type tipoItem = colecao == null ? null : colecao.PropertyType.BaseType.GetGenericArguments()[0];
			CampoDisponivelReflection[] doObjeto = CamposDisponiveis.Where(c => TipoObjeto.GetProperty(c.Nome) != null).ToArray();
			List<object> objetos = new List<object>();
			string chaveAnterior = null;
			foreach (string[] linha in linhas)
			{
				string chave = string.Join(";", doObjeto.Select(c => linha[c.Posicao]));
				if (chave != chaveAnterior)
				{
					objetos.Add(Preenche(Activator.CreateInstance(TipoObjeto), doObjeto, linha));
					chaveAnterior = chave;
				}
				if (tipoItem != null)
				{
					CampoDisponivelReflection[] doItem = CamposDisponiveis.Where(c => tipoItem.GetProperty(c.Nome) != null && TipoObjeto.GetProperty(c.Nome) == null).ToArray();
					if (doItem.Length > 0)
						((IList)colecao.GetValue(objetos.Last(), null)).Add(Preenche(Activator.CreateInstance(tipoItem), doItem, linha));
				}
			}
			return objetos;
		}

		private static object Preenche(object objeto, CampoDisponivelReflection[] campos, string[] linha)
		{
			foreach (CampoDisponivelReflection campo in campos)
			{
				PropertyInfo propriedade = objeto.GetType().GetProperty(campo.Nome);
				string texto = linha[campo.Posicao].Trim();
				object valor = propriedade.PropertyType.IsEnum ? Enum.Parse(propriedade.PropertyType, texto)
					: propriedade.PropertyType == typeof(DateTime) ? DateTime.ParseExact(texto, "dd/MM/yyyy", CultureInfo.InvariantCulture)
					: propriedade.PropertyType == typeof(string) ? texto
					: texto.Length == 0 ? Activator.CreateInstance(propriedade.PropertyType) : Convert.ChangeType(texto, propriedade.PropertyType, CultureInfo.InvariantCulture);
				propriedade.SetValue(objeto, valor, null);
			}
			return objeto;
		}

		/// <summary>Grava o objeto pelo Grava do Biz na empresa de quem importa; as ocorrências do Biz recusam o registro.</summary>
		protected virtual void GravaRegistro(ISupportImportacao importacao, object obj)
		{
			using (IDisposable biz = (IDisposable)Activator.CreateInstance(TipoBiz, importacao.Empresa))
			{
				MethodInfo grava = TipoBiz.GetMethods().First(m => m.Name == "Grava" && m.GetParameters().Any(p => p.ParameterType.IsByRef && p.ParameterType.GetElementType() == TipoObjeto));
				object[] argumentos = grava.GetParameters().Select(p => p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType)
					.Select(tipo => tipo == TipoObjeto ? obj
						: tipo.IsValueType || tipo.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(tipo)
						: Activator.CreateInstance(tipo, new object[] { null })).ToArray();
				grava.Invoke(biz, argumentos);
				IList ocorrencias = argumentos.OfType<OcorrenciaCollection>().FirstOrDefault();
				if (ocorrencias != null && ocorrencias.Count > 0)
					throw new ImportacaoException(string.Join(" ", ocorrencias.Cast<Ocorrencia>().Select(o => o.DetalheMessage)));
			}
		}

		/// <summary>Grava um registro; uma ImportacaoException o recusa com a sua mensagem.</summary>
		public void Importa(ISupportImportacao importacao, object obj)
		{
			try
			{
				GravaRegistro(importacao, obj);
			}
			catch (TargetInvocationException ex)
			{
				throw new ImportacaoException(ex.InnerException.Message);
			}
		}
	}
}

namespace WK.Radar.Windows
{
	using WK.Radar.Importacao;

	/// <summary>
	/// Importação: escolhe o arquivo, monta os registros com o ImportacaoType e grava cada um;
	/// lista os recusados com o motivo. ImportouRegistros diz se algum foi gravado.
	/// </summary>
	public class RadarImportacaoForm : BaseForm, ISupportImportacao
	{
		/// <summary>Os layouts, por função: o objeto importado, o Biz que o grava e os valores fixos (propriedade=valor).</summary>
		private static readonly Dictionary<string, string[]> Layouts = new Dictionary<string, string[]>
		{
			{ "TransferenciaImp", new[] { "WK.Radar.Folha.Objetos.TransferenciaSemOnus", "WK.Radar.Folha.Biz.TransferenciaSemOnusBiz", "TipoGeracaoTransferencia=Importada" } }
		};

		private readonly TextBox arquivoTextBox = new TextBox { Location = new Point(8, 10), Width = 380 };
		private readonly ListBox ocorrenciasListBox = new ListBox { Location = new Point(8, 40), Size = new Size(464, 180) };

		public RadarImportacaoForm()
		{
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(480, 262);
			Button escolherButton = new Button { Text = "...", Location = new Point(392, 8), Width = 30 };
			Button importarButton = new Button { Text = "&Importar", Location = new Point(316, 228) };
			Button fecharButton = new Button { Text = "Fe&char", Location = new Point(397, 228), DialogResult = DialogResult.Cancel };
			escolherButton.Click += delegate
			{
				using (OpenFileDialog dialogo = new OpenFileDialog { Filter = "Texto (*.txt)|*.txt|Todos (*.*)|*.*" })
					if (dialogo.ShowDialog(this) == DialogResult.OK)
						arquivoTextBox.Text = dialogo.FileName;
			};
			importarButton.Click += delegate { Importa(arquivoTextBox.Text); };
			Controls.AddRange(new Control[] { arquivoTextBox, escolherButton, ocorrenciasListBox, importarButton, fecharButton });
			CancelButton = fecharButton;
		}

		public Modulo Modulo { get; set; }
		/// <summary>O nome da função de importação (o layout do arquivo).</summary>
		public string Funcao { get; set; }
		/// <summary>A classe (derivada de RadarImportacaoReflection) que monta e grava os registros.</summary>
		public Type ImportacaoType { get; set; }
		public Control Controle { get; set; }
		/// <summary>Importa no servidor; o stand-in grava sempre pelo Biz, no próprio processo.</summary>
		public bool ExecutarImportacaoRemota { get; set; }
		public bool ImportouRegistros { get; private set; }
		public AbreEmpresaResult Empresa { get { return RadarInstance.EmpresaAtual; } }
		public string[] Ocorrencias { get { return ocorrenciasListBox.Items.Cast<string>().ToArray(); } }

		/// <summary>Importa o arquivo: cada registro recusado vira uma linha das ocorrências.</summary>
		public void Importa(string arquivo)
		{
			ocorrenciasListBox.Items.Clear();
			string[] linhas = File.ReadAllLines(arquivo).Where(l => l.Trim().Length > 0).ToArray();
			string[] nomes = linhas[0].Split(';');
			string[] layout = Layouts[Funcao];
			RadarImportacaoReflection importacao = (RadarImportacaoReflection)Activator.CreateInstance(ImportacaoType,
				nomes.Select((n, i) => new CampoDisponivelReflection(n.Trim(), i)).ToArray(), layout[0], layout[1]);
			List<object> registros = importacao.MontaObjetos(linhas.Skip(1).Select(l => l.Split(';')).ToArray());
			for (int i = 0; i < registros.Count; i++)
			{
				try
				{
					foreach (string[] fixo in layout.Skip(2).Select(f => f.Split('=')))
					{
						PropertyInfo propriedade = registros[i].GetType().GetProperty(fixo[0]);
						propriedade.SetValue(registros[i], propriedade.PropertyType.IsEnum ? Enum.Parse(propriedade.PropertyType, fixo[1]) : fixo[1], null);
					}
					importacao.Importa(this, registros[i]);
					ImportouRegistros = true;
				}
				catch (Exception ex)
				{
					ocorrenciasListBox.Items.Add(string.Format("Registro {0}: {1}", i + 1, ex.Message));
				}
			}
			ocorrenciasListBox.Items.Add(string.Format("{0} registro(s) lido(s), {1} recusado(s).", registros.Count, ocorrenciasListBox.Items.Count));
		}
	}
}
