/*
 * Keeps the list of employee provision records that the grid shows and saves the edits made to
 * them. LoadGrid fills the shared list in one of two ways: from the calculation for a competência,
 * keeping only employees whose branch is active in the current company, or with all provisions of
 * one employee, sorted. When records are saved, each edited one is written through the provision
 * business object. After saving, the first edited record replaces its equal entry in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace FPProv
{
	[RegistroType(typeof(ProvisaoFuncionario))]
	sealed class ProvisoesRegistroEditor : RadarRegistroEditor
	{
		private ProvisaoBiz bizProvisao;
        internal ProvisaoBiz BizProvisao
        {
            get 
            {
                // Created on first access and bound to the company that is current at that moment.
                if (bizProvisao == null) { bizProvisao = new ProvisaoBiz(RadarInstance.EmpresaAtual); }
                return bizProvisao;
            }
        }

        private CalculoBiz bizCalculo;
        internal CalculoBiz BizCalculo
        {
            get 
            {
                if (bizCalculo == null) { bizCalculo = new CalculoBiz(RadarInstance.EmpresaAtual); }
                return bizCalculo;
            }
        }

        private FuncionarioBiz bizFuncionario;
        internal FuncionarioBiz BizFuncionario
        {
            get 
            {
                if (bizFuncionario == null) { bizFuncionario = new FuncionarioBiz(RadarInstance.EmpresaAtual); }
                return bizFuncionario;
            }
        }

		private ArrayList list = new ArrayList();

		public ProvisoesRegistroEditor()
		{
			GravaRegistros += new RegistroEventHandler(this.OnGravaRegistros);
			RegistrosGravados += new RegistroEventHandler(this.OnRegistrosGravados);
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			object editado = e.Registros[0].Editado;
			// The record is replaced in place, so its row keeps its position in the grid.
			IList iList = ArrayList.Synchronized(list);
			for (int i = 0; i < iList.Count; i++)
			{
				ProvisaoFuncionario provFun = iList[i] as ProvisaoFuncionario; 
				// Only the first equal entry is replaced, because the loop breaks at the first
				// match.
				if (provFun.Equals((ProvisaoFuncionario)editado))
				{
					iList[i] = editado;
					break;
				}
			}
		}

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			foreach (object o in e.Registros.GetEditados())
			{
				ProvisaoFuncionario provFun = o as ProvisaoFuncionario;

				// Grava takes the record by ref; the list entry is refreshed later in
				// OnRegistrosGravados.
				BizProvisao.Grava(ref provFun);
			}
		}

		/// <summary>
		/// Limpa os recursos que estejam sendo usados.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		public void LoadGrid(Competencia competencia)
		{
			ArrayList iList = ArrayList.Synchronized(list);
			iList.Clear();

			CalculoProvisao calc = BizProvisao.ExisteCalculo(competencia);

			// A null result means no calculation exists for the competência, so the list stays
			// empty.
			if (calc != null)
			{
				ProvisaoFuncionario[] provFuns = BizProvisao.Busca(calc);

				List<ProvisaoFuncionario> listTemp = new List<ProvisaoFuncionario>();

				foreach (ProvisaoFuncionario provFun in provFuns)
				{
					FuncionarioSimplificado simples = BizFuncionario.LeSimplificado(provFun.IdFuncionario);

					// Provisions whose employee has no simplified record are dropped.
					if (simples != null)
					{
						// Provisions of employees whose branch is not in FiliaisAtivas are also
						// left out.
						if (Array.IndexOf<ushort>(RadarInstance.EmpresaAtual.FiliaisAtivas, simples.IdFilial) != -1)
						{
							listTemp.Add(provFun);
						}
					}
				}
				iList.AddRange(listTemp);
			}
		}

		public void LoadGrid(uint idFuncionario)
		{
			ArrayList iList = ArrayList.Synchronized(list);
			iList.Clear();

			ProvisaoFuncionario[] provFuns = BizProvisao.Busca(idFuncionario);

			// The records are ordered by their own comparison before they are shown.
			Array.Sort(provFuns);

			if (provFuns.Length > 0)
			{
				iList.AddRange(provFuns);
			}
		}

		public void ClearGrid()
		{
			list.Clear();
		}

		public override object DataSource
		{
			// The wrapper is over the same list, so the grid sees every reload and clear.
			get { return ArrayList.Synchronized(list); }
		}

	}
}
