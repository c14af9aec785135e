// Stand-in for the framework's record editor: the life cycle (include, edit, show, recover, save) the forms rely on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WK.Remoting;
using WK.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>O tipo dos registros de um editor.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RegistroTypeAttribute : Attribute
	{
		public RegistroTypeAttribute(Type tipo) { Tipo = tipo; }
		public Type Tipo { get; private set; }
	}

	/// <summary>Um registro em edição: o objeto da lista (Inicial) e a cópia que o formulário altera (Editado).</summary>
	public class Registro
	{
		public Registro(object inicial, object editado)
		{
			Inicial = inicial;
			Editado = editado;
		}

		public object Inicial { get; private set; }
		public object Editado { get; private set; }
	}

	public class RegistroCollection : List<Registro>
	{
		public object[] GetEditados() { return this.Select(r => r.Editado).ToArray(); }
		public object[] GetIniciais() { return this.Select(r => r.Inicial).ToArray(); }
	}

	public class RegistroEventArgs : EventArgs
	{
		public RegistroEventArgs(RegistroCollection registros, object tag)
		{
			Registros = registros;
			Tag = tag;
		}

		public RegistroCollection Registros { get; private set; }
		public object Tag { get; private set; }
	}

	public delegate void RegistroEventHandler(object sender, RegistroEventArgs e);

	public class RegistroExceptionEventArgs : RegistroEventArgs
	{
		public RegistroExceptionEventArgs(RegistroCollection registros, object tag, Exception exception) : base(registros, tag)
		{
			Exception = exception;
		}

		public Exception Exception { get; private set; }
	}

	public delegate void RegistroExceptionEventHandler(object sender, RegistroExceptionEventArgs e);
}

namespace WK.Radar.Windows
{
	public class RadarRegistroEditor : Component
	{
		private RegistroCollection registros = new RegistroCollection();

		public event RegistroEventHandler MostraRegistros;
		public event RegistroEventHandler RecuperaRegistros;
		public event RegistroEventHandler GravaRegistros;
		public event RegistroEventHandler RegistrosGravados;
		public event RegistroExceptionEventHandler ErroNaGravacao;
		public event RegistroEventHandler RegistrosExcluidos;

		/// <summary>O formulário em cuja thread correm os eventos que o tocam; sem ele, o da grade.</summary>
		public RadarDataForm RadarDataForm { get; set; }
		public WKGrid Grid { get; set; }
		public RadarStatusBar StatusBar { get; set; }
		/// <summary>Com ela, Grava grava numa thread à parte e volta logo.</summary>
		public bool GravacaoAssincrona { get; set; }
		public bool EmInclusao { get; private set; }
		public RegistroCollection Registros { get { return registros; } }
		/// <summary>Os registros em edição (na inclusão, o novo).</summary>
		public RegistroCollection Selecionados { get { return registros; } }

		public virtual object DataSource { get { return null; } }

		/// <summary>Começa a inclusão de um novo objeto do tipo de [RegistroType].</summary>
		public void OnInclusao()
		{
			Type tipo = ((RegistroTypeAttribute)Attribute.GetCustomAttribute(GetType(), typeof(RegistroTypeAttribute))).Tipo;
			object novo = Activator.CreateInstance(tipo);
			EmInclusao = true;
			Edita(new[] { novo });
		}

		public void EditaRegistros(object[] objetos)
		{
			EditaRegistros(objetos, false);
		}

		/// <summary>Edita os objetos; com selecionarNaGrade, seleciona também as suas linhas na grade.</summary>
		public void EditaRegistros(object[] objetos, bool selecionarNaGrade)
		{
			EmInclusao = false;
			Edita(objetos);
			if (selecionarNaGrade && Grid != null)
				Grid.SetSelectedRows(Enumerable.Range(1, Grid.RowCount).Where(i => objetos.Contains(Grid.GridControl.GetDataSourceFromRow(i))).ToArray());
		}

		/// <summary>Pede a confirmação da exclusão dos registros selecionados.</summary>
		public virtual bool Exclui()
		{
			return System.Windows.Forms.MessageBox.Show("Confirma a exclusão do registro selecionado?", "Exclusão", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
		}

		/// <summary>Avisa RegistrosExcluidos com os registros de uma exclusão.</summary>
		public void ExcluiRegistros(RegistroCollection excluidos)
		{
			NaThreadDoForm(delegate { Dispara(RegistrosExcluidos, new RegistroEventArgs(excluidos, null)); });
		}

		private void Edita(object[] objetos)
		{
			registros = new RegistroCollection();
			registros.AddRange(objetos.Select(o => new Registro(o, XmlCopia.Copia(o))));
			NaThreadDoForm(delegate { Dispara(MostraRegistros, new RegistroEventArgs(registros, null)); });
		}

		/// <summary>Pede ao formulário que passe os valores dos campos para os objetos editados.</summary>
		public void Recupera()
		{
			NaThreadDoForm(delegate { Dispara(RecuperaRegistros, new RegistroEventArgs(registros, null)); });
		}

		/// <summary>
		/// Grava os registros em edição: GravaRegistros, depois RegistrosGravados, com os mesmos
		/// registros e tag. Um erro vai a ErroNaGravacao, ou segue ao chamador se ninguém o assina.
		/// </summary>
		public void Grava(object tag)
		{
			if (GravacaoAssincrona)
				System.Threading.ThreadPool.QueueUserWorkItem(delegate { GravaRegistrosEmEdicao(tag); });
			else
				GravaRegistrosEmEdicao(tag);
		}

		private void GravaRegistrosEmEdicao(object tag)
		{
			RegistroEventArgs e = new RegistroEventArgs(registros, tag);
			try
			{
				Dispara(GravaRegistros, e);
			}
			catch (Exception ex)
			{
				FechaProgresso(tag);
				if (ErroNaGravacao == null)
					throw;
				NaThreadDoForm(delegate { ErroNaGravacao(this, new RegistroExceptionEventArgs(registros, tag, ex)); });
				return;
			}
			FechaProgresso(tag);
			NaThreadDoForm(delegate
			{
				Dispara(RegistrosGravados, e);
				if (Grid != null)
					Grid.Reload();
			});
		}

		/// <summary>
		/// O diálogo de progresso da tag (a sua propriedade RemoteEventHandler) que não recebeu o último
		/// evento, porque nada na gravação informou progresso, recebe-o ao fim dela.
		/// </summary>
		private void FechaProgresso(object tag)
		{
			System.Reflection.PropertyInfo propriedade = tag == null ? null : tag.GetType().GetProperty("RemoteEventHandler");
			RemoteEventHandler handler = propriedade == null ? null : propriedade.GetValue(tag, null) as RemoteEventHandler;
			ProgressBarForm progresso = handler == null ? null : handler.Target as ProgressBarForm;
			if (progresso != null && !progresso.Terminou)
				handler(this, new RemoteEventArgs("Gravação concluída", 0, 0, true));
		}

		private void Dispara(RegistroEventHandler handler, RegistroEventArgs e)
		{
			if (handler != null)
				handler(this, e);
		}

		private void NaThreadDoForm(Action acao)
		{
			System.Windows.Forms.Control alvo = (System.Windows.Forms.Control)RadarDataForm ?? Grid;
			if (alvo != null && alvo.InvokeRequired)
				alvo.Invoke(acao);
			else
				acao();
		}
	}
}
