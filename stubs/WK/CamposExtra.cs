// Stand-in for the framework's extra fields: fields the company defines for a process, kept per record in the company's XML file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WK.Radar.Objetos;

namespace WK.Radar.Objetos
{
	public enum ProcessoIEx
	{
		TransferenciaSemOnus
	}

	/// <summary>Um campo extra que a empresa define para um processo.</summary>
	[Serializable]
	public class CampoExtra
	{
		public ProcessoIEx Processo { get; set; }
		public string Nome { get; set; }
	}

	/// <summary>O valor de um campo extra num registro (IdOrigem) de um processo.</summary>
	[Serializable]
	public class DadoExtra
	{
		public ProcessoIEx Processo { get; set; }
		public uint IdOrigem { get; set; }
		public string Campo { get; set; }
		public string Valor { get; set; }
	}

	/// <summary>Os valores dos campos extras de um registro, à espera do seu Id para serem gravados.</summary>
	public class VinculoIEx
	{
		public VinculoIEx(ProcessoIEx processo, Dictionary<string, string> valores)
		{
			Processo = processo;
			Valores = valores;
		}

		public ProcessoIEx Processo { get; private set; }
		public Dictionary<string, string> Valores { get; private set; }
	}
}

namespace WK.Radar.Windows
{
	/// <summary>
	/// A aba "Campos Extras" de um formulário: um campo por campo extra do processo na empresa
	/// aberta. LeDadosExtra mostra os valores de um registro, RecuperaDadosExtra os recolhe,
	/// GravaDadosExtra os grava com o Id do registro e NotificaExclusaoOrigem os apaga.
	/// </summary>
	public class CamposMngrIEx : IDisposable
	{
		private readonly TabControl tabControl;
		private readonly ProcessoIEx processo;
		private readonly Dictionary<string, TextBox> campos = new Dictionary<string, TextBox>();
		private TabPage tabPage;

		public CamposMngrIEx(TabControl tabControl, ProcessoIEx processo)
		{
			this.tabControl = tabControl;
			this.processo = processo;
		}

		public void LeDadosExtra(uint idOrigem)
		{
			DadosEmpresa dados = DadosEmpresa.Carrega(RadarInstance.EmpresaAtual);
			MontaAba(dados.CamposExtras.Where(c => c.Processo == processo).Select(c => c.Nome).ToArray());
			foreach (KeyValuePair<string, TextBox> campo in campos)
			{
				DadoExtra dado = dados.DadosExtra.Find(d => d.Processo == processo && d.IdOrigem == idOrigem && d.Campo == campo.Key);
				campo.Value.Text = idOrigem == 0 || dado == null ? string.Empty : dado.Valor;
			}
		}

		public VinculoIEx RecuperaDadosExtra()
		{
			return new VinculoIEx(processo, campos.ToDictionary(c => c.Key, c => c.Value.Text));
		}

		public void GravaDadosExtra(VinculoIEx vinculo, uint idOrigem)
		{
			DadosEmpresa dados = DadosEmpresa.Carrega(RadarInstance.EmpresaAtual);
			dados.DadosExtra.RemoveAll(d => d.Processo == vinculo.Processo && d.IdOrigem == idOrigem);
			dados.DadosExtra.AddRange(vinculo.Valores.Where(v => v.Value.Length > 0)
				.Select(v => new DadoExtra { Processo = vinculo.Processo, IdOrigem = idOrigem, Campo = v.Key, Valor = v.Value }));
			DadosEmpresa.Grava(RadarInstance.EmpresaAtual, dados);
		}

		public void NotificaExclusaoOrigem(uint idOrigem)
		{
			DadosEmpresa dados = DadosEmpresa.Carrega(RadarInstance.EmpresaAtual);
			dados.DadosExtra.RemoveAll(d => d.Processo == processo && d.IdOrigem == idOrigem);
			DadosEmpresa.Grava(RadarInstance.EmpresaAtual, dados);
		}

		/// <summary>Refaz a aba com os campos da empresa; sem campos, não há aba.</summary>
		private void MontaAba(string[] nomes)
		{
			if (nomes.SequenceEqual(campos.Keys))
				return;
			campos.Clear();
			if (tabPage != null)
			{
				tabControl.TabPages.Remove(tabPage);
				tabPage.Dispose();
				tabPage = null;
			}
			if (nomes.Length == 0)
				return;
			tabPage = new TabPage("Campos Extras");
			for (int i = 0; i < nomes.Length; i++)
			{
				tabPage.Controls.Add(new Label { Text = nomes[i] + ":", Location = new Point(8, 12 + i * 26), AutoSize = true });
				TextBox campo = new TextBox { Name = nomes[i], Location = new Point(160, 8 + i * 26), Width = 240 };
				tabPage.Controls.Add(campo);
				campos.Add(nomes[i], campo);
			}
			tabControl.TabPages.Add(tabPage);
		}

		public void Dispose()
		{
			if (tabPage != null)
				tabPage.Dispose();
		}
	}
}
