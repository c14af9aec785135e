// Stand-in for the framework's shell: the open company, the application start and the main form base.
using System;
using System.Linq;
using System.Windows.Forms;

namespace WK.Radar
{
	public enum Modulo
	{
		[System.ComponentModel.Description("Radar Folha")] Folha,
		frpProv,
		[System.ComponentModel.Description("Radar Pessoal")] Pessoal,
		[System.ComponentModel.Description("Radar Classe")] Classe
	}

	public class EmpresaEventArgs : EventArgs
	{
		public EmpresaEventArgs(AbreEmpresaResult empresa) { Empresa = empresa; }

		public AbreEmpresaResult Empresa { get; private set; }
	}

	/// <summary>Uma permissão de um módulo.</summary>
	public class PermissaoAcesso
	{
		public PermissaoAcesso(Modulo modulo, WK.Radar.Folha.TipoPermissaoFolha permissao)
		{
			Modulo = modulo;
			Permissao = permissao;
		}

		public Modulo Modulo { get; private set; }
		public WK.Radar.Folha.TipoPermissaoFolha Permissao { get; private set; }
	}

	public static class RadarPermissao
	{
		/// <summary>Concedida quando os dados da empresa listam a permissão.</summary>
		public static bool PossuiPermissao(AbreEmpresaResult empresa, PermissaoAcesso permissao)
		{
			return DadosEmpresa.Carrega(empresa).Permissoes.Contains(permissao.Permissao.ToString());
		}
	}

	public static class RadarInstalacao
	{
		/// <summary>A pasta "ajuda" ao lado do executável.</summary>
		public static string DiretorioAjuda { get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ajuda"); } }
	}

	public delegate void EmpresaEventHandler(object sender, EmpresaEventArgs e);

	public static class RadarInstance
	{
		public static Modulo Modulo { get; set; }
		public static AbreEmpresaResult EmpresaAtual { get; set; }
		public static bool TemEmpresaAberta { get { return EmpresaAtual != null; } }

		/// <summary>A empresa de código dado, aberta à parte da atual.</summary>
		public static AbreEmpresaResult GetEmpresa(string empresa) { return new AbreEmpresaResult(empresa); }

		public static event EmpresaEventHandler InicializouEmpresa;
		public static event EmpresaEventHandler FinalizouEmpresa;

		/// <summary>Abre a empresa de código ou nome dado; sem ele, a primeira dos dados.</summary>
		public static void AbreEmpresa(string empresa)
		{
			string[] codigos = DadosEmpresa.Empresas();
			string codigo = string.IsNullOrEmpty(empresa) ? codigos.First()
				: codigos.FirstOrDefault(c => c == empresa || new AbreEmpresaResult(c).Nome == empresa);
			if (codigo == null)
				throw new WKException("Empresa não encontrada: " + empresa);
			EmpresaAtual = new AbreEmpresaResult(codigo);
		}

		/// <summary>Avisa que a empresa atual foi aberta.</summary>
		public static void InicializaEmpresa()
		{
			if (InicializouEmpresa != null)
				InicializouEmpresa(null, new EmpresaEventArgs(EmpresaAtual));
		}

		public static void FechaEmpresa()
		{
			AbreEmpresaResult empresa = EmpresaAtual;
			EmpresaAtual = null;
			if (FinalizouEmpresa != null)
				FinalizouEmpresa(null, new EmpresaEventArgs(empresa));
		}
	}
}

namespace WK.Radar.Folha
{
	public enum TipoPermissaoFolha
	{
		MudancaLotacaoCargo
	}
}

namespace WK.Windows
{
	/// <summary>O programa em execução.</summary>
	public class WinApp
	{
		public static WinApp Current { get; protected set; }

		public string Titulo { get; set; }
		public string Nome { get; set; }

		/// <summary>Recarrega o que o programa mostra.</summary>
		public virtual void Atualiza() { }
	}
}

namespace WK.Radar.Windows
{
	using WK.Windows;
	using WK.Windows.Forms;

	/// <summary>Formulário com um editor de registros.</summary>
	public class RadarDataForm : DataForm
	{
		public RadarRegistroEditor Editor { get; set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing && Editor != null)
				Editor.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>O formulário principal: os campos de edição (DataControlsParent) só se usam com uma empresa aberta.</summary>
	public class RadarMainForm : RadarDataForm
	{
		public RadarMainForm()
		{
			RadarInstance.InicializouEmpresa += new EmpresaEventHandler(OnEmpresa);
			RadarInstance.FinalizouEmpresa += new EmpresaEventHandler(OnEmpresa);
		}

		private void OnEmpresa(object sender, EmpresaEventArgs e)
		{
			if (DataControlsParent != null)
				DataControlsParent.Enabled = RadarInstance.TemEmpresaAberta;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				RadarInstance.InicializouEmpresa -= new EmpresaEventHandler(OnEmpresa);
				RadarInstance.FinalizouEmpresa -= new EmpresaEventHandler(OnEmpresa);
			}
			base.Dispose(disposing);
		}

		public virtual bool PossuiPermissao() { return true; }

		/// <summary>O parâmetro da linha de comando que escolhe o registro a abrir.</summary>
		public string ParametroSelecionarRegistro { get; set; }

		/// <summary>
		/// Exclui os registros selecionados; o formulário que exclui os sobrescreve, e este só pede a
		/// confirmação do editor.
		/// </summary>
		public virtual void Exclui()
		{
			Editor.Exclui();
		}

		/// <summary>O formulário de filtro da lista; sem ele, null.</summary>
		public virtual Form GetFiltroForm() { return null; }
	}

	public class RadarWinApp : WinApp
	{
		public RadarWinApp() { WinApp.Current = this; }

		public static new RadarWinApp Current { get { return (RadarWinApp)WinApp.Current; } }

		/// <summary>Avisa de novo que a empresa foi aberta: os formulários recarregam o que mostram.</summary>
		public override void Atualiza() { RadarInstance.InicializaEmpresa(); }

		/// <summary>A chamada do programa de manutenção do módulo, na empresa dada.</summary>
		public static ChamadaAplicativoRadar GetChamadaAplicativoRadar(AbreEmpresaResult empresa, Modulo modulo, string aplicativo, string parametros = "")
		{
			return new ChamadaAplicativoRadar(empresa, modulo, aplicativo, parametros);
		}

		/// <summary>
		/// Abre a empresa de WK_EMPRESA (sem ela, a primeira), cria o formulário, avisa que a empresa
		/// foi aberta e, com a permissão do formulário, o executa. O primeiro argumento da linha de
		/// comando escolhe o registro a abrir. O título do formulário nomeia a empresa aberta.
		/// </summary>
		public void Run(Type formType)
		{
			Application.EnableVisualStyles();
			try
			{
				RadarInstance.AbreEmpresa(Environment.GetEnvironmentVariable("WK_EMPRESA"));
				RadarMainForm form = (RadarMainForm)Activator.CreateInstance(formType);
				EmpresaEventHandler titulo = delegate { form.Text = (Titulo ?? Nome) + (RadarInstance.TemEmpresaAberta ? " - " + RadarInstance.EmpresaAtual.Nome : string.Empty); };
				RadarInstance.InicializouEmpresa += titulo;
				RadarInstance.FinalizouEmpresa += titulo;
				form.ParametroSelecionarRegistro = Environment.GetCommandLineArgs().Skip(1).FirstOrDefault();
				RadarInstance.InicializaEmpresa();
				if (!form.PossuiPermissao())
				{
					MessageBox.Show("Usuário sem permissão de acesso a " + Nome + ".", Nome, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
				Application.Run(form);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Nome, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}

	/// <summary>Chama um programa de manutenção do Radar (ao lado deste) na empresa dada.</summary>
	public class ChamadaAplicativoRadar
	{
		public ChamadaAplicativoRadar(AbreEmpresaResult empresa, Modulo modulo, string aplicativo, string parametros)
		{
			Empresa = empresa;
			Modulo = modulo;
			Aplicativo = aplicativo;
			Parametros = parametros;
		}

		public AbreEmpresaResult Empresa { get; private set; }
		public Modulo Modulo { get; private set; }
		public string Aplicativo { get; private set; }
		public string Parametros { get; private set; }

		/// <summary>Executa o programa com WK_EMPRESA na empresa; fora da instalação, avisa.</summary>
		public void Executa()
		{
			string caminho = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Aplicativo);
			if (!System.IO.File.Exists(caminho))
			{
				MessageBox.Show("O programa " + Aplicativo + " (" + EnumHelper.GetDescricao(Modulo) + ") não está instalado.", Aplicativo, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(caminho, Parametros) { UseShellExecute = false };
			info.EnvironmentVariables["WK_EMPRESA"] = Empresa.Empresa;
			System.Diagnostics.Process.Start(info);
		}
	}
}
