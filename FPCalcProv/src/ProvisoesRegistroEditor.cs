/*
 * Backs the editor for provision-calculation records. The loaders fill one shared list, which the
 * grid reads through DataSource. Saving runs OnGravaRegistros for each edited record: it
 * calculates the provisions, writes them and the cost-centre provisions, updates the record's
 * employees and situation, and writes the calculation. OnRegistrosGravados then puts the saved
 * record into the list in place of the entry with the same IdCalculo. Each Biz object is created
 * on first use for the current company and reused after that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WK.Radar.Windows;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Remoting;
using WK.Radar.Biz;
using WK.Radar;
using WK.Windows.Forms;

namespace FPCalcProv
{
	[RegistroType(typeof(CalculoProvisao))]
	internal sealed class ProvisoesRegistroEditor : RadarRegistroEditor
	{
		#region Biz's
		private ProvisaoBiz bizProvisao;
		internal ProvisaoBiz BizProvisao
		{
			get { return bizProvisao == null ? bizProvisao = new ProvisaoBiz(RadarInstance.EmpresaAtual) : bizProvisao; }
		}
	    private CalculoBiz bizCalculo;
	    internal CalculoBiz BizCalculo
	    {
	        get { return bizCalculo == null ? bizCalculo = new CalculoBiz(RadarInstance.EmpresaAtual) : bizCalculo; }
	    }

	    private FuncionarioBiz bizFuncionario;
	    internal FuncionarioBiz BizFuncionario
	    {
	        get { return bizFuncionario == null ? bizFuncionario = new FuncionarioBiz(RadarInstance.EmpresaAtual) : bizFuncionario; }
	    }

        private TransferenciaSemOnusBiz bizTransferenciaSemOnus;
        internal TransferenciaSemOnusBiz BizTransferenciaSemOnus
        {
            get { return bizTransferenciaSemOnus == null ? bizTransferenciaSemOnus = new TransferenciaSemOnusBiz(RadarInstance.EmpresaAtual) : bizTransferenciaSemOnus; }
        }
		#endregion

		/// <summary>
		/// Shared grid contents, which the loaders, the save handler and DataSource all use.
		/// Loaders and DataSource reach it through a synchronized wrapper around this same
		/// instance.
		/// </summary>
		private ArrayList list = new ArrayList();
		
		public ProvisoesRegistroEditor()
		{
			GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
			RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		
		#region Carregamento da grid
		/// <summary>
		/// Shows at most one row: the calculation that ExisteCalculo returns for the competence. If
		/// it returns null, the grid is left empty.
		/// </summary>
		public void LoadGrid(Competencia competencia)
		{
			ArrayList list = ArrayList.Synchronized(this.list);
			list.Clear();
	        
			CalculoProvisao calculoProvisao = BizProvisao.ExisteCalculo(competencia);
			if (calculoProvisao != null)
				list.Add(calculoProvisao);
		}

		public void LoadGrid(int ano)
		{
			ArrayList list = ArrayList.Synchronized(this.list);
			list.Clear();

			// With no year given, the filter spans the whole blocked-movement visualization
			// period.
			PeriodoMovimentacaoBloqueio periodo = this.BizProvisao.LePeriodoMovimentacaoBloqueio();
			
			CalculoProvisaoFiltro filtro = new CalculoProvisaoFiltro();
			filtro.MesAnoInicial = periodo.InicioVisualizacao;
			filtro.MesAnoFinal = periodo.TerminoVisualizacao;

            // A year narrows the filter to that year, clamped to the visible period at either end.
            // Example: ano 2020, visible period 03/2020–08/2021 gives 03/2020–12/2020.
            if (ano > 0)
            {
                filtro.MesAnoInicial = new MesAno(1, (ushort)ano);
                filtro.MesAnoFinal = new MesAno(12, (ushort)ano);

                // Necessário caso iremos visualizar o registro a partir do relatório do histórico do cálculo
                if (periodo.InicioVisualizacao.Ano == ano)
                {
                    if(periodo.InicioVisualizacao > filtro.MesAnoInicial)
                    {
                        filtro.MesAnoInicial = periodo.InicioVisualizacao;
                    }                    
                }
                if (periodo.TerminoVisualizacao.Ano == ano)
                {
                    if (periodo.TerminoVisualizacao < filtro.MesAnoFinal)
                    {
                        filtro.MesAnoFinal = periodo.TerminoVisualizacao;
                    }                    
                }
            }

			CalculoProvisao[] calculoProvisions = this.BizProvisao.BuscaCalculos(filtro);
			// Sorting relies on CalculoProvisao's own comparison. Records that do not implement
			// IComparable make Array.Sort throw.
			Array.Sort(calculoProvisions);
			list.AddRange(calculoProvisions);
		}
		
		public void ClearGrid()
		{
			list.Clear();
		}		
		#endregion
		
	    public override object DataSource
		{
			get { return ArrayList.Synchronized(list); }
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			// Only the first saved record is read. The first list entry with the same IdCalculo is
			// replaced; if none matches, the list is unchanged.
			CalculoProvisao provisao = (CalculoProvisao)e.Registros[0].Editado;
			IList list = ArrayList.Synchronized(this.list);
			for (int i = 0; i < list.Count; i++)
			{
				CalculoProvisao calculoProvisao = (list[i] as CalculoProvisao);
				if (calculoProvisao.IdCalculo == provisao.IdCalculo)
				{
					list[i] = provisao;
					break;
				}
			}
		}
		
		#region OnGravaRegistros Methods
		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			object[] registrosEditados = e.Registros.GetEditados();
			object[] registrosIniciais = e.Registros.GetIniciais();
			// Edited and initial records are paired by index, so both arrays must have the same
			// order and length.
			for (int i = 0; i < registrosEditados.Length; i++)
			{
				CalculoProvisao calculoEditado = registrosEditados[i] as CalculoProvisao;
				CalculoProvisao calculoInicial = registrosIniciais[i] as CalculoProvisao;
				// The save must be started with a CalculoProvisaoTag as Tag; any other object
				// makes this cast throw.
				CalculoProvisaoTag tag = (CalculoProvisaoTag)e.Tag;

				// A new listener is made for each record, and the caller's handler is attached to
				// it. The listener's local handler goes into the parameters, so events raised
				// during the calculation reach the caller.
				RemoteEventListener remoteEventListener = new RemoteEventListener();
				remoteEventListener.RemoteEvent += tag.RemoteEventHandler;

				ParametrosCalculoProvisao parametrosCalculo = new ParametrosCalculoProvisao(calculoEditado, remoteEventListener.GetLocalRemoteEventHandler());
				parametrosCalculo.ManterValoresAlterados = tag.ManterValores;
				ProvisaoCollection provisions;
				ProvisaoCollection provisionsCostCenter;
				
				BizProvisao.FazCalculo(RadarInstance.EmpresaAtual, parametrosCalculo, out provisions, out provisionsCostCenter);

				// Encontra os ids que não estão sendo calculados 
				// (Caso seja cálculo de um único CC que possue funcionários com provisões em outro CC)
				List<uint> idFuncionariosInexistentes = new List<uint>();
				// An employee counts as missing when the calculation record lists them but the
				// result has no provisions for them. Example: record lists 1, 2, 3 and the result
				// has 1, 3, so 2 is missing.
				List<uint> idFuncionariosPeloCalculo = new List<uint>(provisions.GetFuncionarios());
				
				foreach(uint idFuncionario in calculoEditado.GetFuncionarios() )
				{
					if (!idFuncionariosPeloCalculo.Contains(idFuncionario))
					{
						idFuncionariosInexistentes.Add(idFuncionario);
					}				
				}
				
				// Apaga, se existir, as provisoes dos funcionarios que nao tem mais valor apos a simulacao 

				BizProvisao.Grava(ref provisions, idFuncionariosInexistentes.ToArray());
				BizProvisao.GravaCentroCusto(ref provisionsCostCenter, idFuncionariosInexistentes.ToArray());
				
				// Passes the initial record's employees to the edited record after writing, so the
				// saved calculation includes them.
				calculoEditado.AdicionaFuncionario(calculoInicial.GetFuncionarios());
				calculoEditado.TemValoresAlterados = parametrosCalculo.ManterValoresAlterados;
				
				// The calculation is read by IdCalculo so VerificaSituacao can check the record
				// against it before the calculation is written.
				Calculo calculo = BizCalculo.Le(calculoEditado.IdCalculo);
				calculoEditado.VerificaSituacao(calculo);
				BizProvisao.GravaCalculo(ref calculoEditado);
			}
		} 
		#endregion
	}
}
