using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Remoting;
using Xunit;
using CalcProvEditor = FPCalcProv.ProvisoesRegistroEditor;
using ProvEditor = FPProv.ProvisoesRegistroEditor;

// Os formulários do Mono e a empresa aberta (estática) não se dão com testes em paralelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
	/// <summary>
	/// FPCalcProv e FPProv sobre uma cópia dos dados de stubs/dados: 01/2026 é o cálculo 3, com os empregados
	/// 1 e 2 da filial ativa e 3 da inativa; 02/2026 (cálculo 4) ainda não tem provisões.
	/// </summary>
	public class ProvisoesTests
	{
		private static readonly Competencia Janeiro = new Competencia(new MesAno(1, 2026));

		public ProvisoesTests()
		{
			string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(pasta);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados", "1.xml"), Path.Combine(pasta, "1.xml"));
			Environment.SetEnvironmentVariable("WK_DADOS", pasta);
			RadarInstance.AbreEmpresa(null);
		}

		private static ProvisaoBiz Biz { get { return new ProvisaoBiz(RadarInstance.EmpresaAtual); } }

		private static object[] Lista(RadarRegistroEditor editor) { return ((IList)editor.DataSource).Cast<object>().ToArray(); }

		private static T Campo<T>(Form form, string nome)
		{
			return (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>Calcula como o OK do formulário: a tag leva o handler de progresso e a opção de manter.</summary>
		private static List<RemoteEventArgs> Calcula(CalcProvEditor editor, bool manterValores)
		{
			List<RemoteEventArgs> eventos = new List<RemoteEventArgs>();
			editor.Recupera();
			editor.Grava(new FPCalcProv.CalculoProvisaoTag((s, e) => eventos.Add(e), manterValores));
			return eventos;
		}

		private static ProvisaoFuncionario Provisao(uint idCalculo, uint idFuncionario)
		{
			return Biz.Busca(idFuncionario).SingleOrDefault(p => p.IdCalculo == idCalculo);
		}

		// Aberta a empresa, cada programa mostra a árvore do período de visualização e lista o que se escolhe nela.
		[Fact]
		public void ProgramasIniciamNaEmpresaComArvoreDePeriodos()
		{
			using (FPCalcProv.MainForm calculo = new FPCalcProv.MainForm())
			using (FPProv.MainForm provisoes = new FPProv.MainForm())
			{
				RadarInstance.InicializaEmpresa();
				TreeView arvore = Campo<TreeView>(calculo, "treeView");
				Assert.Equal(new[] { "2025", "2026" }, arvore.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				arvore.SelectedNode = arvore.Nodes[0].Nodes[1];
				Assert.Equal(3u, ((CalculoProvisao)Lista(calculo.Editor).Single()).IdCalculo);

				arvore = Campo<TreeView>(provisoes, "treeView");
				arvore.SelectedNode = arvore.Nodes[0].Nodes[1].Nodes[0];
				Assert.Equal(2, Lista(provisoes.Editor).Length);
			}
		}

		// O ano é cortado pelo período de visualização (11/2025 a 06/2026); zero é o período todo.
		[Fact]
		public void ListaCalculosDoAnoDentroDoPeriodoVisivel()
		{
			CalcProvEditor editor = new CalcProvEditor();
			editor.LoadGrid(2025);
			Assert.Equal(new uint[] { 2 }, Lista(editor).Cast<CalculoProvisao>().Select(c => c.IdCalculo));
			editor.LoadGrid(0);
			Assert.Equal(new uint[] { 2, 3 }, Lista(editor).Cast<CalculoProvisao>().Select(c => c.IdCalculo));
			editor.LoadGrid(Janeiro);
			Assert.Single(Lista(editor));
			editor.LoadGrid(new Competencia(new MesAno(2, 2026)));
			Assert.Empty(Lista(editor));
			editor.LoadGrid(0);
			editor.ClearGrid();
			Assert.Empty(Lista(editor));
		}

		// Incluído sobre o cálculo 4, grava as provisões da regra e os totais por centro de custo, com progresso até o fim.
		[Fact]
		public void IncluiCalculoDeProvisoes()
		{
			CalcProvEditor editor = new CalcProvEditor();
			editor.OnInclusao();
			CalculoProvisao novo = (CalculoProvisao)editor.Registros[0].Editado;
			novo.IdCalculo = 4;
			novo.Competencia = new Competencia(new MesAno(2, 2026));
			List<RemoteEventArgs> eventos = Calcula(editor, false);

			Assert.Equal(4, eventos.Count);
			Assert.True(eventos.Last().Terminou);
			Assert.Equal(333.33m, Provisao(4, 1).ValorFerias);
			Assert.Equal(375.00m, Provisao(4, 2).ValorDecimoTerceiro);
			CalculoProvisao gravado = Biz.ExisteCalculo(novo.Competencia);
			Assert.Equal(new uint[] { 1, 2, 3 }, gravado.GetFuncionarios());
			Assert.Equal(SituacaoCalculoProvisao.Atualizado, gravado.Situacao);
		}

		// O valor alterado em Provisões fica com "manter valores alterados" e volta à regra sem ela;
		// a linha da grid passa a ser o cálculo gravado.
		[Fact]
		public void RecalculoMantemOuRefazValorAlterado()
		{
			ProvisaoFuncionario alterada = Provisao(3, 2);
			alterada.ValorFerias = 612.50m;
			Biz.Grava(ref alterada);

			CalcProvEditor editor = new CalcProvEditor();
			editor.LoadGrid(Janeiro);
			editor.EditaRegistros(Lista(editor));
			Calcula(editor, true);
			Assert.Equal(612.50m, Provisao(3, 2).ValorFerias);
			Assert.Same(editor.Registros[0].Editado, Lista(editor).Single());
			Assert.True(((CalculoProvisao)Lista(editor).Single()).TemValoresAlterados);

			editor.EditaRegistros(Lista(editor));
			Calcula(editor, false);
			Assert.Equal(500.00m, Provisao(3, 2).ValorFerias);
			Assert.False(Provisao(3, 2).Alterado);
		}

		// O empregado que saiu do cálculo da folha perde as provisões no recálculo, e os totais ficam sem ele.
		[Fact]
		public void RecalculoApagaProvisoesDeQuemSaiuDoCalculo()
		{
			DadosEmpresa dados = DadosEmpresa.Carrega(RadarInstance.EmpresaAtual);
			dados.Calculos.Single(c => c.Id == 3).Funcionarios = new uint[] { 1, 2 };
			DadosEmpresa.Grava(RadarInstance.EmpresaAtual, dados);

			CalcProvEditor editor = new CalcProvEditor();
			editor.LoadGrid(Janeiro);
			editor.EditaRegistros(Lista(editor));
			Calcula(editor, false);

			Assert.Null(Provisao(3, 3));
			Assert.NotNull(Provisao(2, 3));
			Provisao centro10 = DadosEmpresa.Carrega(RadarInstance.EmpresaAtual).ProvisoesCentroCusto.Single(p => p.IdCalculo == 3 && p.IdCentroCusto == 10);
			Assert.Equal(333.33m, centro10.ValorFerias);
		}

		// Sem o cálculo da folha a gravação falha, o progresso recebe o último evento e o erro chega ao formulário.
		[Fact]
		public void CalculoSemFolhaFalhaEFechaOProgresso()
		{
			Assert.Throws<ArgumentNullException>(() => new FPCalcProv.CalculoProvisaoTag(null, false));

			CalcProvEditor editor = new CalcProvEditor();
			Exception erro = null;
			editor.ErroNaGravacao += (s, e) => erro = e.Exception;
			editor.OnInclusao();
			((CalculoProvisao)editor.Registros[0].Editado).IdCalculo = 99;
			List<RemoteEventArgs> eventos = Calcula(editor, false);

			Assert.IsType<WKException>(erro);
			Assert.True(eventos.Single().Terminou);
		}

		// Só os empregados das filiais ativas; competência sem cálculo, lista vazia.
		[Fact]
		public void ListaProvisoesDaCompetenciaSoDeFiliaisAtivas()
		{
			ProvEditor editor = new ProvEditor();
			editor.LoadGrid(Janeiro);
			Assert.Equal(new uint[] { 1, 2 }, Lista(editor).Cast<ProvisaoFuncionario>().Select(p => p.IdFuncionario));
			editor.LoadGrid(new Competencia(new MesAno(2, 2026)));
			Assert.Empty(Lista(editor));
		}

		// Todas as provisões do empregado, em ordem de competência.
		[Fact]
		public void ListaProvisoesDoEmpregadoEmOrdem()
		{
			ProvEditor editor = new ProvEditor();
			editor.LoadGrid(3u);
			Assert.Equal(new[] { "10/2025", "12/2025", "01/2026" }, Lista(editor).Cast<ProvisaoFuncionario>().Select(p => p.Competencia.ToString()));
		}

		// O valor alterado é gravado marcado como alterado, e a grid mostra a provisão gravada.
		[Fact]
		public void AlteraEGravaProvisao()
		{
			ProvEditor editor = new ProvEditor();
			editor.LoadGrid(Janeiro);
			editor.EditaRegistros(new[] { Lista(editor)[1] });
			((ProvisaoFuncionario)editor.Registros[0].Editado).ValorDecimoTerceiro = 400m;
			editor.Grava(null);

			Assert.Same(editor.Registros[0].Editado, Lista(editor)[1]);
			ProvisaoFuncionario gravada = Provisao(3, 2);
			Assert.Equal(400m, gravada.ValorDecimoTerceiro);
			Assert.True(gravada.Alterado);
		}
	}
}
