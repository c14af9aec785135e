// Stand-in for the framework's field controls (masked and date boxes, lookup boxes with F4, multi-selection boxes, enum and company combos), built on WinForms' own controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace WK.Windows.Forms
{
	public class WKSplitter : Splitter { }
	public class WKPanel : Panel { }
	public class WKButton : Button { }
	public class WKTextBox : TextBox { }

	/// <summary>Rótulo que mostra o seu texto também como dica, para quando ele não cabe.</summary>
	public class WKToolTipLabel : Label
	{
		private readonly ToolTip toolTip;

		public WKToolTipLabel(IContainer container)
		{
			toolTip = new ToolTip(container);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			toolTip.SetToolTip(this, Text);
		}
	}

	public enum TipoDataTextBox
	{
		DataSimplesComBotoesMesAnosituacao
	}

	/// <summary>Campo de data (dd/MM/aaaa); vazio ou inválido, Data é MinValue.</summary>
	public class DataTextBox : TextBox
	{
		public DataTextBox()
		{
			MaxLength = 10;
		}

		public DateTime Data
		{
			get
			{
				DateTime data;
				return DateTime.TryParseExact(Text.Trim(), "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out data) ? data : DateTime.MinValue;
			}
			set { Text = value == DateTime.MinValue ? string.Empty : value.ToString("dd/MM/yyyy"); }
		}
	}
}

namespace WK.Radar.Windows
{
	public enum TipoDigito { Nenhum, CPF }
	public enum TipoMascaraPadrao { Nenhuma, CPF }

	/// <summary>
	/// Campo com máscara (# é um dígito): ao sair, os dígitos são postos na máscara. Com TipoDigito
	/// CPF, um CPF de dígitos verificadores errados é recusado com MensagemErro.
	/// </summary>
	public class MascaraTextBox : TextBox
	{
		private string mascara;

		public string Mascara { get { return mascara; } set { mascara = value; } }
		public string MensagemErro { get; set; }
		/// <summary>Mostra a máscara também com o campo vazio.</summary>
		public bool MostrarMascaraSempre { get; set; }
		public TipoDigito TipoDigito { get; set; }
		/// <summary>Aceita o valor zero como válido.</summary>
		public bool ValidaZero { get; set; }

		public TipoMascaraPadrao MascaraPadrao
		{
			get { return mascara == "###.###.###-##" ? TipoMascaraPadrao.CPF : TipoMascaraPadrao.Nenhuma; }
			set { if (value == TipoMascaraPadrao.CPF) mascara = "###.###.###-##"; }
		}

		public string TextoNaoFormatado
		{
			get { return new string(Text.Where(char.IsDigit).ToArray()); }
			set { Text = string.IsNullOrEmpty(mascara) || string.IsNullOrEmpty(value) ? value : Formata(value); }
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			string digitos = TextoNaoFormatado;
			if (TipoDigito == TipoDigito.CPF && digitos.Trim('0').Length > 0 && !CPFValido(digitos.PadLeft(11, '0')))
			{
				MessageBox.Show(MensagemErro ?? "CPF inválido.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
				return;
			}
			if (!string.IsNullOrEmpty(mascara) && (digitos.Length > 0 || MostrarMascaraSempre))
				Text = Formata(digitos);
		}

		private string Formata(string digitos)
		{
			int n = mascara.Count(c => c == '#');
			digitos = digitos.Length > n ? digitos.Substring(digitos.Length - n) : digitos.PadLeft(n, '0');
			int i = 0;
			return new string(mascara.Select(c => c == '#' ? digitos[i++] : c).ToArray());
		}

		private static bool CPFValido(string cpf)
		{
			if (cpf.Length != 11)
				return false;
			for (int tamanho = 9; tamanho <= 10; tamanho++)
			{
				int soma = 0;
				for (int i = 0; i < tamanho; i++)
					soma += (cpf[i] - '0') * (tamanho + 1 - i);
				int digito = soma * 10 % 11 % 10;
				if (digito != cpf[tamanho] - '0')
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Campo do código de um registro de cadastro: o código digitado (ou escolhido com F4) acha o
	/// registro entre os da empresa (Empresa, sem ela a atual) e mostra a sua descrição em
	/// DescricaoLabel; RegistroChanged avisa quando o usuário muda o registro (o Id posto pelo
	/// programa não avisa).
	/// </summary>
	public abstract class CadastroTextBox<T> : TextBox where T : class
	{
		private readonly string nomeCadastro;
		private readonly string campoCodigo;
		private readonly string campoDescricao;
		private AbreEmpresaResult empresa;
		private T selecionado;

		protected CadastroTextBox(string nomeCadastro, string campoCodigo, string campoDescricao)
		{
			this.nomeCadastro = nomeCadastro;
			this.campoCodigo = campoCodigo;
			this.campoDescricao = campoDescricao;
		}

		public event EventHandler RegistroChanged;

		public Label DescricaoLabel { get; set; }
		/// <summary>O nome do cadastro é masculino ("não encontrado") ou feminino ("não encontrada").</summary>
		public bool GeneroMasculino { get; set; } = true;
		/// <summary>Só aceita dígitos.</summary>
		public bool Numerico { get; set; }

		public AbreEmpresaResult Empresa
		{
			get { return empresa ?? RadarInstance.EmpresaAtual; }
			set { empresa = value; }
		}

		protected T Selecionado { get { return selecionado; } }

		/// <summary>Os registros entre os quais o código é procurado.</summary>
		protected abstract T[] Registros();

		protected string Codigo(T registro) { return WKGrid.Valor(registro, campoCodigo); }
		protected string Descricao(T registro) { return WKGrid.Valor(registro, campoDescricao); }

		/// <summary>Mostra o registro (null limpa o campo), sem avisar.</summary>
		protected void Seleciona(T registro)
		{
			Text = registro == null ? string.Empty : Codigo(registro);
			Confirma(false);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (Numerico && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
				e.Handled = true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter)
				Confirma(true);
			else if (e.KeyCode == Keys.F4 && Empresa != null)
			{
				object[] resultado = F4Form.Consulta(this, nomeCadastro, Registros(), campoCodigo, campoDescricao, false);
				if (resultado.Length > 0)
				{
					Text = Codigo((T)resultado[0]);
					Confirma(true);
				}
			}
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			Confirma(true);
		}

		private void Confirma(bool avisa)
		{
			string codigo = Text.Trim();
			T registro = codigo.Length == 0 || Empresa == null ? null : Registros().FirstOrDefault(r => Codigo(r) == codigo);
			if (DescricaoLabel != null)
				DescricaoLabel.Text = registro != null ? Descricao(registro)
					: codigo.Length == 0 ? string.Empty : nomeCadastro + (GeneroMasculino ? " não encontrado" : " não encontrada");
			if (registro == selecionado)
				return;
			selecionado = registro;
			if (avisa && RegistroChanged != null)
				RegistroChanged(this, EventArgs.Empty);
		}
	}

	public class FilialTextBox : CadastroTextBox<Filial>
	{
		public FilialTextBox() : base("Filial", "Codigo", "Identificacao") { GeneroMasculino = false; }

		/// <summary>Só a matriz (código 1).</summary>
		public bool SomenteMatriz { get; set; }
		public FilialBiz FilialBiz { get { return new FilialBiz(Empresa); } }
		public Filial FilialSelecionada { get { return Selecionado; } }
		public ushort IdFilial { get { return Selecionado == null ? (ushort)0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : FilialBiz.Le(value)); } }

		protected override Filial[] Registros() { return FilialBiz.Busca().Where(f => !SomenteMatriz || f.Codigo == 1).ToArray(); }
	}

	public class CentroCustoTextBox : CadastroTextBox<CentroCusto>
	{
		public CentroCustoTextBox() : base("Centro de Custo", "Codigo", "Nome") { }

		public CentroCustoBiz CentroCustoBiz { get { return new CentroCustoBiz(Empresa); } }
		public CentroCusto CentroSelecionado { get { return Selecionado; } }
		public ushort IdCentro { get { return Selecionado == null ? (ushort)0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : CentroCustoBiz.Le(value)); } }

		protected override CentroCusto[] Registros() { return CentroCustoBiz.Busca(); }
	}

	public class CargoTextBox : CadastroTextBox<Cargo>
	{
		public CargoTextBox() : base("Cargo", "CodigoUtilizado", "Descricao") { }

		public CargoBiz CargoBiz { get { return new CargoBiz(Empresa); } }
		public Cargo CargoSelecionado { get { return Selecionado; } }
		public ushort IdCargo { get { return Selecionado == null ? (ushort)0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : CargoBiz.Le(value)); } }

		protected override Cargo[] Registros() { return CargoBiz.Busca(); }
	}

	public class DepartamentoTextBox : CadastroTextBox<Departamento>
	{
		public DepartamentoTextBox() : base("Departamento", "CodigoUtilizado", "Descricao") { }

		public DepartamentoBiz DepartamentoBiz { get { return new DepartamentoBiz(Empresa); } }
		public Departamento DepartamentoSelecionado { get { return Selecionado; } }
		public ushort IdDepartamento { get { return Selecionado == null ? (ushort)0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : DepartamentoBiz.Le(value)); } }

		protected override Departamento[] Registros() { return DepartamentoBiz.Busca(); }
	}

	public class EscalaTextBox : CadastroTextBox<Escala>
	{
		public EscalaTextBox() : base("Escala", "CodEscala", "Descricao") { GeneroMasculino = false; }

		public EscalaBiz EscalaBiz { get { return new EscalaBiz(Empresa); } }
		public Escala EscalaSelecionada { get { return Selecionado; } }
		public ushort IdEscala { get { return Selecionado == null ? (ushort)0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : EscalaBiz.Le(value)); } }

		protected override Escala[] Registros() { return EscalaBiz.Busca(); }
	}

	public class SindicatoTextBox : CadastroTextBox<SindicatoBase>
	{
		public SindicatoTextBox() : base("Sindicato", "Codigo", "Nome") { }

		public SindicatoBiz SindicatoBiz { get { return new SindicatoBiz(Empresa); } }
		public SindicatoBase SindicatoSelecionado { get { return Selecionado; } }
		public ushort IdSindicato { get { return Selecionado == null ? (ushort)0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : SindicatoBiz.Le(value)); } }

		protected override SindicatoBase[] Registros() { return SindicatoBiz.Busca(); }
	}

	public class TerceiroTextBox : CadastroTextBox<TerceiroBase>
	{
		public TerceiroTextBox() : base("Terceiro", "Codigo", "Nome") { }

		/// <summary>Restringe os terceiros aceitos (por exemplo, a um tipo).</summary>
		public TerceiroFiltro Filtro { get; set; } = new TerceiroFiltro();
		public ushort IdTerceiro { get { return Selecionado == null ? (ushort)0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : new TerceiroBiz(Empresa).Le(value)); } }

		protected override TerceiroBase[] Registros() { return new TerceiroBiz(Empresa).Busca().Where(t => Filtro == null || Filtro.Aceita(t)).ToArray(); }
	}

	/// <summary>Código do empregado; ao confirmá-lo mostra o nome em DescricaoLabel e avisa RegistroChanged.</summary>
	public class FuncionarioTextBox : CadastroTextBox<FuncionarioSimplificado>
	{
		public FuncionarioTextBox() : base("Empregado", "Codigo", "Nome") { }

		/// <summary>Com ele, só os empregados da filial escolhida nele.</summary>
		public FilialTextBox FilialTextBox { get; set; }
		public FuncionarioSimplificado FuncionarioSimplificadoSelecionado { get { return Selecionado; } }
		public Funcionario FuncionarioSelecionado { get { return Selecionado == null ? null : new FuncionarioBiz(Empresa).Le(Selecionado.Id); } }
		public uint IdFuncionario { get { return Selecionado == null ? 0 : Selecionado.Id; } set { Seleciona(value == 0 ? null : new FuncionarioBiz(Empresa).LeSimplificado(value)); } }

		protected override FuncionarioSimplificado[] Registros()
		{
			return new FuncionarioBiz(Empresa).Busca(FilialTextBox == null ? (ushort)0 : FilialTextBox.IdFilial, true);
		}
	}

	/// <summary>O que a escolha de vários registros entrega ao filtro.</summary>
	public interface ISelecaoMultipla
	{
		object[] Valores { get; }
	}

	/// <summary>
	/// Campo de vários códigos separados por ";", digitados ou escolhidos com F4; ItensSelecionados
	/// são os registros achados. RegistroChanged avisa quando o usuário muda a escolha.
	/// </summary>
	public abstract class SelecaoMultiplaTextBox<T> : TextBox, ISelecaoMultipla where T : class
	{
		private readonly string nomeCadastro;
		private readonly string campoCodigo;
		private readonly string campoDescricao;
		private string textoAnterior = string.Empty;

		protected SelecaoMultiplaTextBox(string nomeCadastro, string campoCodigo, string campoDescricao)
		{
			this.nomeCadastro = nomeCadastro;
			this.campoCodigo = campoCodigo;
			this.campoDescricao = campoDescricao;
		}

		public event EventHandler RegistroChanged;

		public Label DescricaoLabel { get; set; }
		public bool GeneroMasculino { get; set; } = true;
		/// <summary>Oferece a escolha pela relação (F4).</summary>
		public bool TemBotaoF4 { get; set; } = true;

		protected abstract T[] Registros();

		private string Codigo(T registro) { return WKGrid.Valor(registro, campoCodigo); }

		public T[] ItensSelecionados
		{
			get
			{
				if (RadarInstance.EmpresaAtual == null)
					return new T[0];
				string[] codigos = Text.Split(';').Select(c => c.Trim()).Where(c => c.Length > 0).ToArray();
				T[] registros = Registros();
				return codigos.Select(c => registros.FirstOrDefault(r => Codigo(r) == c)).Where(r => r != null).ToArray();
			}
		}

		public object[] Valores { get { return ItensSelecionados.Cast<object>().ToArray(); } }

		public List<TId> GetIdsSelecionados<TId>()
		{
			return ItensSelecionados.Select(r => (TId)Convert.ChangeType(typeof(T).GetProperty("Id").GetValue(r, null), typeof(TId))).ToList();
		}

		public void SetIdsSelecionados<TId>(TId[] ids)
		{
			T[] registros = Registros();
			Text = string.Join(";", ids.Select(id => registros.FirstOrDefault(r => typeof(T).GetProperty("Id").GetValue(r, null).Equals(Convert.ChangeType(id, typeof(T).GetProperty("Id").PropertyType)))).Where(r => r != null).Select(Codigo));
			Confirma(false);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter)
				Confirma(true);
			else if (e.KeyCode == Keys.F4 && TemBotaoF4 && RadarInstance.EmpresaAtual != null)
			{
				object[] resultado = F4Form.Consulta(this, nomeCadastro, Registros(), campoCodigo, campoDescricao, true);
				if (resultado.Length > 0)
				{
					Text = string.Join(";", resultado.Cast<T>().Select(Codigo));
					Confirma(true);
				}
			}
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			Confirma(true);
		}

		private void Confirma(bool avisa)
		{
			T[] itens = ItensSelecionados;
			if (DescricaoLabel != null)
				DescricaoLabel.Text = itens.Length == 1 ? WKGrid.Valor(itens[0], campoDescricao)
					: itens.Length == 0 ? string.Empty : itens.Length + " selecionados";
			if (Text == textoAnterior)
				return;
			textoAnterior = Text;
			if (avisa && RegistroChanged != null)
				RegistroChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>Os empregados que a escolha aceita: os dos centros de custo dados (nenhum: todos).</summary>
	public class FuncionarioFiltro
	{
		private readonly List<ushort> centrosCusto = new List<ushort>();

		public void AdicionaCentroCusto(ushort idCentroCusto) { centrosCusto.Add(idCentroCusto); }

		public bool Aceita(Funcionario funcionario) { return centrosCusto.Count == 0 || centrosCusto.Contains(funcionario.IdCentroCusto); }
	}

	public class FuncionarioTextBoxSelecaoMultipla : SelecaoMultiplaTextBox<FuncionarioSimplificado>
	{
		public FuncionarioTextBoxSelecaoMultipla() : base("Empregados", "Codigo", "Nome") { }

		public FilialTextBox FilialTextBox { get; set; }
		public FuncionarioFiltro Filtro { get; set; }
		public bool ExibirDemitidos { get; set; } = true;
		/// <summary>O código 0 escolhe todos os empregados.</summary>
		public bool ZeroComoTodos { get; set; }

		protected override FuncionarioSimplificado[] Registros()
		{
			FuncionarioBiz biz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
			FuncionarioSimplificado[] funcionarios = biz.Busca(FilialTextBox == null ? (ushort)0 : FilialTextBox.IdFilial, ExibirDemitidos);
			if (Filtro != null)
				funcionarios = funcionarios.Where(f => Filtro.Aceita(biz.Le(f.Id, false))).ToArray();
			if (ZeroComoTodos && Text.Trim() == "0")
				Text = string.Join(";", funcionarios.Select(f => f.Codigo));
			return funcionarios;
		}
	}

	public class FilialTextBoxSelecaoMultipla : SelecaoMultiplaTextBox<Filial>
	{
		public FilialTextBoxSelecaoMultipla() : base("Filiais", "Codigo", "Identificacao") { }

		protected override Filial[] Registros() { return new FilialBiz(RadarInstance.EmpresaAtual).Busca(); }
	}

	public class CentroCustoTextBoxSelecaoMultipla : SelecaoMultiplaTextBox<CentroCusto>
	{
		public CentroCustoTextBoxSelecaoMultipla() : base("Centros de Custo", "Codigo", "Nome") { }

		protected override CentroCusto[] Registros() { return new CentroCustoBiz(RadarInstance.EmpresaAtual).Busca(); }
	}

	public class TerceiroTextBoxSelecaoMultipla : SelecaoMultiplaTextBox<TerceiroBase>
	{
		public TerceiroTextBoxSelecaoMultipla() : base("Terceiros", "Codigo", "Nome") { }

		public TerceiroFiltro Filtro { get; set; }

		protected override TerceiroBase[] Registros() { return new TerceiroBiz(RadarInstance.EmpresaAtual).Busca().Where(t => Filtro == null || Filtro.Aceita(t)).ToArray(); }
	}

	/// <summary>Combo do Radar; NENHUM é o item de nenhuma escolha.</summary>
	public class RadarComboBox : ComboBox
	{
		public const string NENHUM = "(Nenhum)";
	}

	/// <summary>Combo das descrições de um enum, menos as de Filtro.</summary>
	public class EnumComboBox<E> : RadarComboBox where E : struct
	{
		private string[] filtro = new string[0];

		public EnumComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			Preenche();
		}

		/// <summary>As descrições que o combo não oferece.</summary>
		public string[] Filtro
		{
			get { return filtro; }
			set
			{
				filtro = value ?? new string[0];
				Preenche();
			}
		}

		protected E Selecionado
		{
			get { return Enum.GetValues(typeof(E)).Cast<E>().FirstOrDefault(v => EnumHelper.GetDescricao((Enum)(object)v) == (string)SelectedItem); }
			set { SelectedItem = EnumHelper.GetDescricao((Enum)(object)value); }
		}

		private void Preenche()
		{
			Items.Clear();
			Items.AddRange(Enum.GetValues(typeof(E)).Cast<Enum>().Select(EnumHelper.GetDescricao).Where(d => !filtro.Contains(d)).Cast<object>().ToArray());
			if (Items.Count > 0)
				SelectedIndex = 0;
		}
	}

	public class TipoTransferenciaeSocialComboBox : EnumComboBox<TipoTransferenciaeSocial>
	{
		public TipoTransferenciaeSocial TipoTransferenciaSelecionada { get { return Selecionado; } set { Selecionado = value; } }
	}

	/// <summary>As empresas dos dados, menos a aberta, depois de NENHUM.</summary>
	public class EmpresaComboBox : RadarComboBox
	{
		public EmpresaComboBox()
		{
			Items.Add(NENHUM);
			SelectedIndex = 0;
		}

		/// <summary>Só as empresas de escritório (bureau); o stand-in não as distingue.</summary>
		public bool ConsiderarApenasBiro { get; set; }

		public void Populate()
		{
			Items.Clear();
			Items.Add(NENHUM);
			Items.AddRange(DadosEmpresa.Empresas().Where(c => RadarInstance.EmpresaAtual == null || c != RadarInstance.EmpresaAtual.Empresa).Cast<object>().ToArray());
			SelectedIndex = 0;
		}

		/// <summary>O código da empresa escolhida, ou NENHUM.</summary>
		public string NomeEmpresaSelecionada
		{
			get { return (string)SelectedItem ?? NENHUM; }
			set { SelectedItem = Items.Contains(value ?? NENHUM) ? value ?? NENHUM : NENHUM; }
		}

		public AbreEmpresaResult EmpresaSelecionada
		{
			get { return NomeEmpresaSelecionada == NENHUM ? null : RadarInstance.GetEmpresa(NomeEmpresaSelecionada); }
		}
	}
}

namespace WK.Radar.Folha.Windows
{
	using WK.Radar.Windows;

	public class TipoTransferenciaComboBox : EnumComboBox<TipoTransferencia>
	{
		public TipoTransferencia TipoTransferenciaSelecionada { get { return Selecionado; } set { Selecionado = value; } }
	}
}
