// Stand-in for the framework's shell: the open company, the application start and the main form base.
using System;
using System.Linq;
using System.Windows.Forms;

namespace WK.Radar
{
	public enum Modulo
	{
		Folha,
		frpProv
	}

	public class EmpresaEventArgs : EventArgs
	{
	}

	public delegate void EmpresaEventHandler(object sender, EmpresaEventArgs e);

	public static class RadarInstance
	{
		public static Modulo Modulo { get; set; }
		public static AbreEmpresaResult EmpresaAtual { get; set; }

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
				InicializouEmpresa(null, new EmpresaEventArgs());
		}

		public static void FechaEmpresa()
		{
			EmpresaAtual = null;
			if (FinalizouEmpresa != null)
				FinalizouEmpresa(null, new EmpresaEventArgs());
		}
	}
}

namespace WK.Radar.Windows
{
	/// <summary>Formulário com um editor de registros.</summary>
	public class RadarDataForm : Form
	{
		public RadarRegistroEditor Editor { get; set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing && Editor != null)
				Editor.Dispose();
			base.Dispose(disposing);
		}
	}

	public class RadarMainForm : RadarDataForm
	{
		public virtual bool PossuiPermissao() { return true; }
	}

	public class RadarWinApp
	{
		public string Titulo { get; set; }
		public string Nome { get; set; }

		/// <summary>
		/// Abre a empresa de WK_EMPRESA (sem ela, a primeira), cria o formulário, avisa que a empresa
		/// foi aberta e, com a permissão do formulário, o executa.
		/// </summary>
		public void Run(Type formType)
		{
			Application.EnableVisualStyles();
			try
			{
				RadarInstance.AbreEmpresa(Environment.GetEnvironmentVariable("WK_EMPRESA"));
				RadarMainForm form = (RadarMainForm)Activator.CreateInstance(formType);
				form.Text = (Titulo ?? Nome) + " - " + RadarInstance.EmpresaAtual.Nome;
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
}
