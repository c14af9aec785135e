// Stand-in for the framework's form validators, data binder and items editor (the employees grid's add / change / remove).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WK.Windows.Forms.Data;

namespace WK.Windows.Forms.Validators
{
	public class CustomValidationEventArgs : EventArgs
	{
		public bool IsValid { get; set; } = true;
		public string ErrorMessage { get; set; }
	}

	public delegate void CustomValidationEventHandler(object sender, CustomValidationEventArgs e);

	/// <summary>Uma regra de um campo (ControlToValidate); recusada, mostra ErrorMessage.</summary>
	public abstract class BaseValidator : Component
	{
		public Control ControlToValidate { get; set; }
		/// <summary>A mensagem é própria do formulário, não a padrão do validador.</summary>
		public bool CustomMessage { get; set; }
		public bool Enabled { get; set; } = true;
		public string ErrorMessage { get; set; }

		/// <summary>Confere a regra; recusada, devolve a mensagem a mostrar.</summary>
		public abstract bool Valida(out string mensagem);
	}

	/// <summary>Recusa o campo vazio (uma data, a data zerada).</summary>
	public class RequiredFieldValidator : BaseValidator
	{
		public override bool Valida(out string mensagem)
		{
			mensagem = ErrorMessage;
			DataTextBox data = ControlToValidate as DataTextBox;
			return data != null ? data.Data != DateTime.MinValue : ControlToValidate.Text.Trim().Length > 0;
		}
	}

	/// <summary>Recusa o campo cujo texto é ValorComparacao.</summary>
	public class CompareValidator : BaseValidator
	{
		public string ValorComparacao { get; set; }

		public override bool Valida(out string mensagem)
		{
			mensagem = ErrorMessage;
			return ControlToValidate.Text != ValorComparacao;
		}
	}

	/// <summary>A regra é o evento CustomValidation, que pode trocar a mensagem.</summary>
	public class CustomValidator : BaseValidator
	{
		public event CustomValidationEventHandler CustomValidation;

		public override bool Valida(out string mensagem)
		{
			CustomValidationEventArgs e = new CustomValidationEventArgs { ErrorMessage = ErrorMessage };
			if (CustomValidation != null)
				CustomValidation(this, e);
			mensagem = e.ErrorMessage;
			return e.IsValid;
		}
	}

	/// <summary>Os validadores de um formulário, conferidos em ordem até o primeiro recusado.</summary>
	public class FormValidator : Component
	{
		private readonly List<BaseValidator> validators = new List<BaseValidator>();

		public List<BaseValidator> Validators { get { return validators; } }

		/// <summary>Confere os validadores habilitados; no primeiro recusado mostra a mensagem, põe o foco no campo e devolve false.</summary>
		public bool IsValid
		{
			get
			{
				foreach (BaseValidator validator in validators.Where(v => v.Enabled))
				{
					string mensagem;
					if (validator.Valida(out mensagem))
						continue;
					Control controle = validator.ControlToValidate;
					MessageBox.Show(controle == null ? null : controle.FindForm(), mensagem ?? string.Empty, "Validação", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					if (controle != null && controle.CanFocus)
						controle.Focus();
					return false;
				}
				return true;
			}
		}
	}
}

namespace WK.Windows.Forms.Data
{
	[Flags]
	public enum DataBindActions
	{
		None = 0,
		/// <summary>O campo é limpo quando não há registro a mostrar.</summary>
		Clear = 1,
		/// <summary>O campo só mostra o valor.</summary>
		ReadOnly = 2
	}

	public enum DataBindFormat
	{
		None
	}
}

namespace WK.Windows.Forms
{
	/// <summary>
	/// Liga campos do formulário a propriedades de um objeto: Mostra põe os valores nos campos,
	/// Recupera os passa de volta. O valor de cada campo é o seu Id (campos de código), a data, o
	/// item do enum (combos) ou o texto.
	/// </summary>
	public class FormDataBinder : Component
	{
		private readonly Dictionary<Control, string> propriedades = new Dictionary<Control, string>();
		private readonly Dictionary<Control, DataBindActions> acoes = new Dictionary<Control, DataBindActions>();
		private readonly Dictionary<Control, DataBindFormat> formatos = new Dictionary<Control, DataBindFormat>();

		public void SetBindProperty(Control controle, string propriedade) { propriedades[controle] = propriedade; }
		public void SetBindActions(Control controle, DataBindActions acao) { acoes[controle] = acao; }
		public void SetBindFormat(Control controle, DataBindFormat formato) { formatos[controle] = formato; }

		/// <summary>Mostra o primeiro registro editado.</summary>
		public void Mostra(RegistroCollection registros)
		{
			Mostra(registros.Count == 0 ? null : registros[0].Editado);
		}

		public void Mostra(object objeto)
		{
			foreach (KeyValuePair<Control, string> ligado in propriedades.Where(p => !string.IsNullOrEmpty(p.Value)))
			{
				DataBindActions acao;
				acoes.TryGetValue(ligado.Key, out acao);
				if (objeto == null)
				{
					if ((acao & DataBindActions.Clear) != 0)
						ligado.Key.Text = string.Empty;
					continue;
				}
				SetValor(ligado.Key, objeto.GetType().GetProperty(ligado.Value).GetValue(objeto, null));
				if ((acao & DataBindActions.ReadOnly) != 0 && ligado.Key is TextBoxBase)
					((TextBoxBase)ligado.Key).ReadOnly = true;
			}
		}

		public void Recupera(object objeto)
		{
			foreach (KeyValuePair<Control, string> ligado in propriedades.Where(p => !string.IsNullOrEmpty(p.Value)))
			{
				System.Reflection.PropertyInfo propriedade = objeto.GetType().GetProperty(ligado.Value);
				if (propriedade.CanWrite)
					propriedade.SetValue(objeto, GetValor(ligado.Key, propriedade.PropertyType), null);
			}
		}

		private void SetValor(Control controle, object valor)
		{
			System.Reflection.PropertyInfo id = IdDe(controle);
			if (id != null)
				id.SetValue(controle, Convert.ChangeType(valor, id.PropertyType), null);
			else if (controle is DataTextBox)
				((DataTextBox)controle).Data = (DateTime)valor;
			else if (controle is ComboBox && valor is Enum)
				((ComboBox)controle).SelectedItem = EnumHelper.GetDescricao((Enum)valor);
			else
				controle.Text = valor is IConvertible && !(valor is string) && Convert.ToDecimal(valor) == 0 ? string.Empty : Convert.ToString(valor);
		}

		private object GetValor(Control controle, Type tipo)
		{
			System.Reflection.PropertyInfo id = IdDe(controle);
			if (id != null)
				return Convert.ChangeType(id.GetValue(controle, null), tipo);
			if (controle is DataTextBox)
				return ((DataTextBox)controle).Data;
			if (controle is ComboBox && tipo.IsEnum)
				return Enum.GetValues(tipo).Cast<Enum>().FirstOrDefault(v => EnumHelper.GetDescricao(v) == (string)((ComboBox)controle).SelectedItem);
			string texto = new string(controle.Text.Where(c => c != '.').ToArray()).Trim();
			return tipo == typeof(string) ? controle.Text : texto.Length == 0 ? Activator.CreateInstance(tipo) : Convert.ChangeType(texto, tipo);
		}

		/// <summary>O Id de um campo de código (IdFilial, IdCentro...).</summary>
		private static System.Reflection.PropertyInfo IdDe(Control controle)
		{
			return controle.GetType().GetProperties().FirstOrDefault(p => p.Name.StartsWith("Id") && p.CanWrite && p.DeclaringType == controle.GetType());
		}
	}

	public enum TipoAcaoItensEditor
	{
		Editar,
		Recuperar,
		Inserir,
		Alterar,
		Excluir
	}

	public class ItensEditorEventArgs : EventArgs
	{
		public ItensEditorEventArgs(TipoAcaoItensEditor acao, object objetoEmEdicao, int itemIndex, object controleOrigem)
		{
			Acao = acao;
			ObjetoEmEdicao = objetoEmEdicao;
			ItemIndex = itemIndex;
			ControleOrigem = controleOrigem;
		}

		public TipoAcaoItensEditor Acao { get; private set; }
		public object ObjetoEmEdicao { get; private set; }
		/// <summary>A posição do item na grade (a partir de 0); na inserção, -1.</summary>
		public int ItemIndex { get; private set; }
		/// <summary>O botão ou a grade que começou a ação.</summary>
		public object ControleOrigem { get; private set; }
	}

	public delegate void ItensEditorEventHandler(object sender, ItensEditorEventArgs e);

	/// <summary>
	/// Os itens de um registro numa grade: OnInclusao começa um item novo (Editar); escolher uma linha
	/// a edita; Adicionar recupera o item (Recuperar) e o insere (Inserir); Alterar recupera e altera
	/// o da linha; Remover o exclui. Quem assina Acao mantém a lista.
	/// </summary>
	public class ItensEditor
	{
		private readonly Type tipo;
		private WKGrid grid;
		private Button adicionarButton;
		private Button alterarButton;
		private Button removerButton;
		private object emEdicao;
		private int indice = -1;
		private bool podeAdicionar = true;
		private bool podeAlterar = true;

		public ItensEditor(Type tipo) { this.tipo = tipo; }

		public event ItensEditorEventHandler Acao;

		public Button AdicionarButton { get { return adicionarButton; } set { adicionarButton = value; adicionarButton.Click += delegate { Grava(TipoAcaoItensEditor.Inserir, adicionarButton); }; } }
		public Button AlterarButton { get { return alterarButton; } set { alterarButton = value; alterarButton.Click += delegate { Grava(TipoAcaoItensEditor.Alterar, alterarButton); }; } }
		public Button RemoverButton { get { return removerButton; } set { removerButton = value; removerButton.Click += delegate { Dispara(TipoAcaoItensEditor.Excluir, removerButton); }; } }

		public WKGrid Grid
		{
			get { return grid; }
			set
			{
				grid = value;
				grid.GridControl.SelectionChanged += delegate
				{
					int[] linhas = grid.GridControl.GetSelectedRows();
					if (linhas.Length == 1)
						Edita(linhas[0] - 1, grid);
				};
			}
		}

		public bool PodeAdicionar { get { return podeAdicionar; } set { podeAdicionar = value; AtualizaBotoes(); } }
		public bool PodeAlterar { get { return podeAlterar; } set { podeAlterar = value; AtualizaBotoes(); } }

		/// <summary>Começa um item novo.</summary>
		public void OnInclusao()
		{
			emEdicao = Activator.CreateInstance(tipo);
			indice = -1;
			AtualizaBotoes();
			Dispara(TipoAcaoItensEditor.Editar, null);
		}

		private void Edita(int linha, object origem)
		{
			object item = grid.GridControl.GetDataSourceFromRow(linha + 1);
			if (item == null)
				return;
			emEdicao = item is ICloneable ? ((ICloneable)item).Clone() : item;
			indice = linha;
			AtualizaBotoes();
			Dispara(TipoAcaoItensEditor.Editar, origem);
		}

		private void Grava(TipoAcaoItensEditor acao, object origem)
		{
			Dispara(TipoAcaoItensEditor.Recuperar, origem);
			Dispara(acao, origem);
		}

		private void Dispara(TipoAcaoItensEditor acao, object origem)
		{
			if (Acao != null && emEdicao != null)
				Acao(this, new ItensEditorEventArgs(acao, emEdicao, indice, origem));
		}

		private void AtualizaBotoes()
		{
			if (adicionarButton != null)
				adicionarButton.Enabled = podeAdicionar && indice < 0;
			if (alterarButton != null)
				alterarButton.Enabled = podeAlterar && indice >= 0;
			if (removerButton != null)
				removerButton.Enabled = indice >= 0;
		}
	}
}
