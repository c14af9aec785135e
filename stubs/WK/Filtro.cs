// Stand-in for the framework's list filter: fields built from the object's properties, a filter form, and custom predicates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro.Campos;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Objetos;
using WK.Windows.Forms;

namespace WK.Windows.Filtro.Enums
{
	public enum TamanhoTelaFiltro { Minima }
}

namespace WK.Windows.Filtro.Objetos
{
	public class OnFiltrarEventArgs<T> : EventArgs
	{
		public OnFiltrarEventArgs(IEnumerable<T> listaFiltrada, IEnumerable<CampoFiltro<T>> camposFiltrados)
		{
			ListaFiltrada = listaFiltrada;
			CamposFiltrados = camposFiltrados;
		}

		public IEnumerable<T> ListaFiltrada { get; private set; }
		/// <summary>Os campos preenchidos que filtraram a lista.</summary>
		public IEnumerable<CampoFiltro<T>> CamposFiltrados { get; private set; }
	}

	public class OnFiltrarCustomEventArgs<T> : EventArgs
	{
		public OnFiltrarCustomEventArgs(CampoFiltro<T> campoFiltro, IEnumerable<T> listaFiltrada)
		{
			CampoFiltro = campoFiltro;
			ListaFiltrada = listaFiltrada;
		}

		public CampoFiltro<T> CampoFiltro { get; private set; }
		/// <summary>A lista já filtrada pelos campos anteriores.</summary>
		public IEnumerable<T> ListaFiltrada { get; private set; }
	}

	public delegate IEnumerable<T> FiltroCustomEventHandler<T>(object sender, OnFiltrarCustomEventArgs<T> args);
}

namespace WK.Windows.Filtro.Campos
{
	/// <summary>
	/// Um campo do filtro: a propriedade, a descrição e o controle onde se informa o valor. Sem
	/// FiltroCustom, fica o item cuja propriedade é igual ao valor (ou a um dos valores).
	/// </summary>
	public class CampoFiltro<T>
	{
		private readonly Func<T, IComparable> propriedade;
		private FiltroCustomEventHandler<T> filtroCustom;
		private Func<object, IComparable> chave = v => (IComparable)v;
		private string nomeControle;

		public CampoFiltro(Func<T, IComparable> propriedade)
		{
			this.propriedade = propriedade;
		}

		public string Descricao { get; private set; }
		public Control Control { get; private set; }

		/// <summary>Os valores informados no controle; vazio, nenhum.</summary>
		public object[] Valores
		{
			get
			{
				if (Control is ISelecaoMultipla)
					return ((ISelecaoMultipla)Control).Valores;
				if (Control is DataTextBox)
					return ((DataTextBox)Control).Data == DateTime.MinValue ? new object[0] : new object[] { ((DataTextBox)Control).Data };
				if (Control is ComboBox)
					return ((ComboBox)Control).SelectedItem is Enum ? new[] { ((ComboBox)Control).SelectedItem } : new object[0];
				string texto = Control.Text.Trim();
				return texto.Trim('0', '-', '.', '/', ' ').Length == 0 ? new object[0] : new object[] { texto };
			}
		}

		public CampoFiltro<T> ComDescricao(string descricao)
		{
			Descricao = descricao;
			return this;
		}

		public CampoFiltro<T> ComControl(string nome)
		{
			nomeControle = nome;
			if (Control != null)
				Control.Name = nome;
			return this;
		}

		public CampoFiltro<T> FiltroCustom(FiltroCustomEventHandler<T> filtro)
		{
			filtroCustom = filtro;
			return this;
		}

		public CampoFiltro<T> MaskedTextBox(string mascara, bool validaZero)
		{
			return Usa(new MascaraTextBox { Mascara = mascara, ValidaZero = validaZero });
		}

		/// <summary>Combo dos valores do enum, menos os de nomes ocultos; o primeiro item, vazio, não filtra.</summary>
		public CampoFiltro<T> BaseEnumComboBox<E>(bool ordenado, string[] ocultos, bool comItemVazio) where E : struct
		{
			ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
			combo.Format += (s, e) => e.Value = e.ListItem is Enum ? EnumHelper.GetDescricao((Enum)e.ListItem) : string.Empty;
			IEnumerable<Enum> valores = Enum.GetValues(typeof(E)).Cast<Enum>().Where(v => ocultos == null || !ocultos.Contains(v.ToString()));
			if (ordenado)
				valores = valores.OrderBy(EnumHelper.GetDescricao);
			if (comItemVazio)
				combo.Items.Add(string.Empty);
			combo.Items.AddRange(valores.Cast<object>().ToArray());
			combo.SelectedIndex = 0;
			return Usa(combo);
		}

		public CampoFiltro<T> DataTextBox(TipoDataTextBox tipo)
		{
			return Usa(new DataTextBox());
		}

		/// <summary>Campo de vários registros (TBox); cada um vale pela sua chave.</summary>
		public CampoFiltro<T> F4TextBoxSelecaoMultipla<TItem, TBox>(Func<TItem, IComparable> chave, object filtro) where TBox : Control, ISelecaoMultipla, new()
		{
			this.chave = v => chave((TItem)v);
			return Usa(new TBox());
		}

		public CampoFiltro<T> TerceiroSelecaoMultipla<TItem, TBox>(Func<TItem, IComparable> chave, TerceiroFiltro filtro) where TBox : TerceiroTextBoxSelecaoMultipla, new()
		{
			this.chave = v => chave((TItem)v);
			return Usa(new TBox { Filtro = filtro });
		}

		public void Limpa()
		{
			if (Control is ComboBox)
				((ComboBox)Control).SelectedIndex = 0;
			else
				Control.Text = string.Empty;
		}

		public IEnumerable<T> Filtra(IEnumerable<T> lista)
		{
			if (filtroCustom != null)
				return filtroCustom(this, new OnFiltrarCustomEventArgs<T>(this, lista));
			IComparable[] valores = Valores.Select(chave).ToArray();
			return lista.Where(item => valores.Any(v => v.CompareTo(Convert.ChangeType(propriedade(item), v.GetType())) == 0));
		}

		private CampoFiltro<T> Usa(Control control)
		{
			Control = control;
			Control.Name = nomeControle;
			return this;
		}
	}
}

namespace WK.Windows.Filtro
{
	/// <summary>
	/// O filtro de uma lista: AdicionaCampo acrescenta um campo, MontarForm o formulário onde eles
	/// são informados, FiltrarCampos aplica os campos preenchidos aos dados (SetDataSource) e avisa
	/// OnFiltrar com o resultado.
	/// </summary>
	public class FiltroHelper<T>
	{
		private readonly List<CampoFiltro<T>> campos = new List<CampoFiltro<T>>();
		private List<T> dados = new List<T>();

		public FiltroHelper(string nome, AbreEmpresaResult empresa)
		{
			Nome = nome;
			EmpresaAtual = empresa;
		}

		public string Nome { get; private set; }
		public AbreEmpresaResult EmpresaAtual { get; private set; }

		public event EventHandler<OnFiltrarEventArgs<T>> OnFiltrar;

		public CampoFiltro<T> AdicionaCampo(Expression<Func<T, IComparable>> propriedade)
		{
			CampoFiltro<T> campo = new CampoFiltro<T>(propriedade.Compile());
			campos.Add(campo);
			return campo;
		}

		public void SetDataSource(IEnumerable<T> dados) { this.dados = dados.ToList(); }

		public void FiltrarCampos()
		{
			List<CampoFiltro<T>> filtrados = campos.Where(c => c.Valores.Length > 0).ToList();
			IEnumerable<T> lista = dados;
			foreach (CampoFiltro<T> campo in filtrados)
				lista = campo.Filtra(lista).ToList();
			if (OnFiltrar != null)
				OnFiltrar(this, new OnFiltrarEventArgs<T>(lista.ToList(), filtrados));
		}

		/// <summary>Troca nos dados o registro de mesma chave; sem ele, o acrescenta.</summary>
		public void AtualizaRegistros<TChave>(Func<T, TChave> chave, T registro)
		{
			int i = dados.FindIndex(d => Equals(chave(d), chave(registro)));
			if (i < 0)
				dados.Add(registro);
			else
				dados[i] = registro;
		}

		public void ExcluiRegistro<TChave>(Func<T, TChave> chave, T registro)
		{
			dados.RemoveAll(d => Equals(chave(d), chave(registro)));
		}

		/// <summary>O formulário do filtro: um campo por linha; Filtrar aplica, Limpar esvazia os campos.</summary>
		public Form MontarForm(string titulo, string diretorioAjuda, string contextoAjuda, TamanhoTelaFiltro tamanho)
		{
			Form form = new Form { Text = titulo, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false };
			form.HelpButton = true;
			form.HelpRequested += delegate { Help.ShowHelp(form, diretorioAjuda, contextoAjuda); };
			TableLayoutPanel tabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
			foreach (CampoFiltro<T> campo in campos)
			{
				campo.Control.Width = 200;
				tabela.Controls.Add(new Label { Text = campo.Descricao, AutoSize = true, Anchor = AnchorStyles.Left });
				tabela.Controls.Add(campo.Control);
			}
			Button filtrar = new Button { Text = "&Filtrar", DialogResult = DialogResult.OK };
			Button limpar = new Button { Text = "&Limpar" };
			Button fechar = new Button { Text = "Fe&char", DialogResult = DialogResult.Cancel };
			filtrar.Click += delegate { FiltrarCampos(); };
			limpar.Click += delegate { campos.ForEach(c => c.Limpa()); };
			FlowLayoutPanel botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
			botoes.Controls.AddRange(new Control[] { fechar, limpar, filtrar });
			form.Controls.Add(tabela);
			form.Controls.Add(botoes);
			form.AcceptButton = filtrar;
			form.CancelButton = fechar;
			form.ClientSize = new Size(340, campos.Count * 28 + 60);
			return form;
		}
	}
}
