using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
	/// <summary>
	/// FPTransf sobre uma cópia de stubs/dados: a empresa 1 tem as transferências 1 (centro de custo,
	/// 15/12/2025, no período bloqueado), 2 (filial 1 → 3, empregado 8 → 9), 3 (terceiro), 4 (CPF) e 5
	/// (excluída); a 2 é a outra empresa; a 3 não tem a permissão do programa.
	/// </summary>
	public class TransferenciaTests : IDisposable
	{
		private readonly FPTransf.MainForm form;

		public TransferenciaTests()
		{
			string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(pasta);
			foreach (string arquivo in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados")))
				File.Copy(arquivo, Path.Combine(pasta, Path.GetFileName(arquivo)));
			Environment.SetEnvironmentVariable("WK_DADOS", pasta);
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("pt-BR");
			new RadarWinApp { Nome = "Transferência de Empregado" };
			RadarInstance.AbreEmpresa(null);
			form = new FPTransf.MainForm();
			RadarInstance.InicializaEmpresa();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
			// O formulário assina o evento estático e não o solta; outro teste não deve recebê-lo.
			typeof(RadarInstance).GetField("InicializouEmpresa", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		private T Campo<T>(string nome)
		{
			return (T)typeof(FPTransf.MainForm).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private void Chama(string metodo, params object[] argumentos)
		{
			typeof(FPTransf.MainForm).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, argumentos);
		}

		private TransferenciaSemOnus[] Lista { get { return ((IEnumerable)form.Editor.DataSource).Cast<TransferenciaSemOnus>().ToArray(); } }

		private static DadosEmpresa Dados(string empresa = "1") { return DadosEmpresa.Carrega(new AbreEmpresaResult(empresa)); }

		/// <summary>O texto de cada célula da linha (a partir de 1) da grade, como ela o desenha.</summary>
		private static string[] Linha(WKGrid grid, int linha)
		{
			return grid.GridControl.Rows[linha - 1].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray();
		}

		/// <summary>
		/// Executa a ação respondendo aos diálogos que ela abre: a resposta dá o resultado de cada um
		/// (null o deixa aberto). Devolve o texto das mensagens mostradas.
		/// </summary>
		private static List<string> Responde(Action acao, Func<Form, DialogResult?> resposta = null)
		{
			List<string> mensagens = new List<string>();
			Timer timer = new Timer { Interval = 50 };
			DateTime limite = DateTime.Now.AddSeconds(30);
			timer.Tick += delegate
			{
				foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					if (DateTime.Now > limite)
					{
						mensagens.Add("tempo esgotado: " + aberto.GetType().Name + " " + aberto.Text);
						aberto.DialogResult = DialogResult.Cancel;
						continue;
					}
					FieldInfo texto = aberto.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					DialogResult? resultado = resposta == null ? null : resposta(aberto);
					if (texto != null)
					{
						mensagens.Add((string)texto.GetValue(aberto));
						aberto.DialogResult = resultado ?? DialogResult.OK;
					}
					else if (resultado != null)
						aberto.DialogResult = resultado.Value;
				}
			};
			timer.Start();
			try
			{
				acao();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return mensagens;
		}

		private void SelecionaTransferencia(int id)
		{
			WKGrid grid = Campo<WKGrid>("transferenciasGrid");
			int linha = Enumerable.Range(1, grid.RowCount).Single(i => ((TransferenciaSemOnus)grid.GridControl.GetDataSourceFromRow(i)).Id == id);
			grid.SetSelectedRows(new[] { linha });
		}

		// Aberta a empresa, a lista traz as transferências do período, a excluída em vermelho escuro; a árvore vai de 2025 a 2026.
		// Outra empresa aberta recarrega a lista; a empresa sem a permissão não abre o programa.
		[Fact]
		public void IniciaComTransferenciasDoPeriodoERecarregaNaOutraEmpresa()
		{
			Assert.True(form.PossuiPermissao());
			Assert.Equal(new[] { 1, 5, 2, 3, 4 }, Lista.Select(t => t.Id));
			WKGrid grid = Campo<WKGrid>("transferenciasGrid");
			Assert.Equal(new[] { "2026-000002", "Matriz", "Filial Sul", "10/02/2026", "Filial", "Normal", "Não" }, Linha(grid, 3));
			System.Drawing.Color cor = System.Drawing.Color.Empty;
			grid.LoadCellStyle += (s, e) => cor = e.Style.TextColor;
			Linha(grid, 2);
			Assert.Equal(System.Drawing.Color.DarkRed, cor);
			TreeView arvore = Campo<TreeView>("treeView");
			Assert.Equal(new[] { "2025", "2026" }, arvore.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

			RadarInstance.AbreEmpresa("2");
			RadarInstance.InicializaEmpresa();
			Assert.Empty(Lista);
			Assert.Equal(new[] { "2026" }, arvore.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

			RadarInstance.AbreEmpresa("3");
			Assert.False(form.PossuiPermissao());
		}

		// A árvore estreita a lista ao ano (cortado pelo período), ao mês e ao dia; o filtro (F9) combina um campo
		// comum e um predicado próprio (empregado), e a barra de status mostra o filtro ativo.
		[Fact]
		public void ArvoreEFiltroEstreitamALista()
		{
			TreeView arvore = Campo<TreeView>("treeView");
			TreeNode ano2026 = arvore.Nodes[0].Nodes[1];
			arvore.SelectedNode = ano2026;
			Assert.Equal(new[] { 5, 2, 3, 4 }, Lista.Select(t => t.Id));
			TreeNode fevereiro = ano2026.Nodes.Cast<TreeNode>().Single(n => n.Text == "02/2026");
			arvore.SelectedNode = fevereiro;
			Assert.Equal(new[] { 2 }, Lista.Select(t => t.Id));
			arvore.SelectedNode = ano2026.Nodes[0];
			arvore.SelectedNode = fevereiro.Nodes.Cast<TreeNode>().Single(n => n.Text == "10/02/2026");
			Assert.Equal(new[] { 2 }, Lista.Select(t => t.Id));
			arvore.SelectedNode = arvore.Nodes[0];
			Assert.Equal(5, Lista.Length);

			Responde(() => Campo<MenuItem>("exibirFiltroMenuItem").PerformClick(), filtro =>
			{
				((ComboBox)filtro.Controls.Find("trans_tipo", true).Single()).SelectedItem = TipoTransferencia.Filial;
				filtro.Controls.Find("trans_func", true).Single().Text = "8";
				((Button)filtro.AcceptButton).PerformClick();
				return null;
			});
			Assert.Equal(new[] { 2 }, Lista.Select(t => t.Id));
			Assert.Equal("Filtro ativo", Campo<StatusBar>("radarStatusBar").Panels[1].Text);
			Assert.Equal(1, Campo<WKGrid>("transferenciasGrid").RowCount);
		}

		// Logo ao iniciar, sem clique na árvore, o filtro por tipo acha as transferências de filial.
		[Fact]
		public void FiltraLogoAoIniciar()
		{
			Responde(() => Campo<MenuItem>("exibirFiltroMenuItem").PerformClick(), filtro =>
			{
				((ComboBox)filtro.Controls.Find("trans_tipo", true).Single()).SelectedItem = TipoTransferencia.Filial;
				((Button)filtro.AcceptButton).PerformClick();
				return null;
			});
			Assert.Equal(new[] { 5, 2 }, Lista.Select(t => t.Id));
			Assert.Equal(2, Campo<WKGrid>("transferenciasGrid").RowCount);
		}

		// A transferência escolhida mostra os seus campos, os empregados com o destino e a aba de campos extras.
		[Fact]
		public void MostraTransferenciaComEmpregados()
		{
			SelecionaTransferencia(2);
			Assert.False(form.Editor.EmInclusao);
			Assert.Equal("2026-000002", Campo<Control>("codigoTextBox").Text);
			Assert.Equal("Filial", Campo<ComboBox>("tipoTransferenciaComboBox").Text);
			Assert.Equal("Matriz", Campo<Label>("filialOrigemLabel").Text);
			Assert.Equal("Filial Sul", Campo<Label>("filialDestinoLabel").Text);
			Assert.Equal("10/02/2026", Campo<Control>("dataTransferenciaDataTextBox").Text);
			Assert.False(Campo<Control>("tipoTransferenciaComboBox").Enabled);
			Assert.Equal(new[] { "8", "Hugo Prado", "201", "Gerente", "Operações", "Comercial", "Turno 12x36", "", "", "Não" }, Linha(Campo<WKGrid>("alocacaoGrid"), 1));
			TabPage extras = Campo<TabControl>("tabControl").TabPages.Cast<TabPage>().Single(p => p.Text == "Campos Extras");
			Assert.Equal("", extras.Controls["Protocolo"].Text);
		}

		// Incluir limpa os campos; cada tipo mostra os seus (centro de custo, terceiro, mudança de CPF); Limpar volta à inclusão.
		[Fact]
		public void IncluirLimpaECadaTipoMostraSeusCampos()
		{
			SelecionaTransferencia(2);
			Campo<MenuItem>("editarIncluirMenuItem").PerformClick();
			Assert.True(form.Editor.EmInclusao);
			Assert.Equal("", Campo<Control>("codigoTextBox").Text);
			Assert.Equal(0, Campo<WKGrid>("alocacaoGrid").RowCount);
			ComboBox tipo = Campo<ComboBox>("tipoTransferenciaComboBox");
			Assert.True(tipo.Enabled);

			tipo.SelectedItem = "Centro de Custo";
			Assert.True(Campo<Control>("idCentroCustoOrigemTextBox").Visible);
			Assert.False(Campo<Control>("idFilialOrigemTextBox").Visible);
			Assert.Equal("C.Custo Origem:", Campo<Control>("idFilialOrigemLabel").Text);
			tipo.SelectedItem = "Outra Empresa";
			Assert.True(Campo<Control>("terceiroTextBox").Visible);
			Assert.False(Campo<Control>("idFilialDestinoTextBox").Visible);
			tipo.SelectedItem = "Mudança de CPF";
			Assert.True(Campo<Control>("mudancaCPFPanel").Visible);
			Assert.False(Campo<Control>("funcionarioTextBox").Visible);
			Assert.Equal("Mudança de CPF", Campo<ComboBox>("tipoTransferenciaeSocialComboBox").Text);
			tipo.SelectedItem = "Empresa";
			Assert.True(Campo<Control>("empresasComboBox").Enabled);

			Campo<Control>("dataTransferenciaDataTextBox").Text = "01/03/2026";
			Campo<MenuItem>("editarLimparMenuItem").PerformClick();
			Assert.Equal("", Campo<Control>("dataTransferenciaDataTextBox").Text);
			Assert.Equal("(Nenhum)", tipo.Text);
		}

		/// <summary>Começa a inclusão de uma transferência do tipo, com a data e a origem dadas (filial ou centro de custo).</summary>
		private void Inclui(string tipo, string data, ushort origem)
		{
			Campo<MenuItem>("editarIncluirMenuItem").PerformClick();
			Campo<ComboBox>("tipoTransferenciaComboBox").SelectedItem = tipo;
			Campo<Control>("dataTransferenciaDataTextBox").Text = data;
			Digita(tipo == "Centro de Custo" ? "idCentroCustoOrigemTextBox" : "idFilialOrigemTextBox", origem.ToString());
		}

		/// <summary>O usuário digita o código (ou os códigos) no campo e confirma com Enter.</summary>
		private void Digita(string campo, string texto)
		{
			Control controle = Campo<Control>(campo);
			controle.Text = texto;
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controle, new object[] { new KeyEventArgs(Keys.Enter) });
		}

		/// <summary>Adiciona os empregados à grade de empregados, com os campos de destino já informados.</summary>
		private void Adiciona(params uint[] funcionarios)
		{
			Digita("funcionarioTextBox", string.Join(";", funcionarios));
			Campo<Button>("adicionarButton").PerformClick();
		}

		/// <summary>OK do formulário; devolve as mensagens mostradas (validação, ocorrências respondidas com OK).</summary>
		private List<string> Ok()
		{
			return Responde(() => Campo<Button>("okButton").PerformClick(), f => f is WK.Radar.Forms.OcorrenciaForm ? DialogResult.OK : null);
		}

		// Inclusão de filial: o empregado 4 é demitido na data e admitido na filial 3 com o novo cargo; a inclusão fica no log.
		[Fact]
		public void IncluiTransferenciaDeFilial()
		{
			Inclui("Filial", "15/03/2026", 1);
			Digita("idFilialDestinoTextBox", "3");
			Campo<CargoTextBox>("cargoTextBox").IdCargo = 3;
			Adiciona(4);
			Assert.Empty(Ok());

			TransferenciaSemOnus gravada = Dados().Transferencias.Last();
			Assert.Equal("2026-000006", gravada.Codigo);
			Funcionario origem = Dados().Funcionarios.Single(f => f.Id == 4);
			Assert.Equal(new DateTime(2026, 3, 15), origem.DataDemissao);
			Funcionario destino = Dados().Funcionarios.Single(f => f.Id == gravada.FuncionariosTransferidos[0].IdFuncionarioDestino);
			Assert.Equal(3, destino.IdFilial);
			Assert.Equal(3, destino.IdCargo);
			Assert.Equal(WK.TipoTransferenciaeSocial.Outros, destino.Historicos[0].InformacaoAdicional.TipoTransferencia);
			Assert.True(Dados().Log.Any(l => l.Contains("Inclusão") && l.Contains("Código: 2026-000006, Filial origem: '1 - Matriz', Filial destino: '3 - Filial Sul'. Data: 15/03/2026. Empregados: 4,  Cargo: 3;")), string.Join("\n", Dados().Log));
			Assert.Contains(Lista, t => t.Id == gravada.Id);
		}

		// Centro de custo (depois com a data mudada), terceiro e mudança de CPF mudam o histórico do empregado na data.
		[Fact]
		public void IncluiCentroDeCustoTerceiroEMudancaDeCPF()
		{
			Inclui("Centro de Custo", "16/03/2026", 10);
			Digita("idCentroCustoDestinoTextBox", "20");
			Adiciona(1);
			Assert.Empty(Ok());
			Funcionario ana = Dados().Funcionarios.Single(f => f.Id == 1);
			Assert.Equal(20, ana.IdCentroCusto);
			Assert.Equal(10, ana.GetHistorico(new DateTime(2026, 3, 15)).IdCentroCusto);

			SelecionaTransferencia(Dados().Transferencias.Last().Id);
			Campo<Control>("dataTransferenciaDataTextBox").Text = "20/03/2026";
			Assert.Empty(Ok());
			Assert.Equal(10, Dados().Funcionarios.Single(f => f.Id == 1).GetHistorico(new DateTime(2026, 3, 19)).IdCentroCusto);
			Assert.Equal(new DateTime(2026, 3, 20), Dados().Transferencias.Last().DataTransferencia);

			Inclui("Outra Empresa", "17/03/2026", 1);
			Digita("terceiroTextBox", "501");
			Adiciona(5);
			Assert.Empty(Ok());
			Assert.Equal(1, Dados().Funcionarios.Single(f => f.Id == 5).IdTerceiro);

			// Cargo e departamento escolhidos para a filial não passam para a mudança de CPF; sem empregado, o Adicionar é recusado.
			Inclui("Filial", "18/03/2026", 1);
			Campo<CargoTextBox>("cargoTextBox").IdCargo = 3;
			Campo<DepartamentoTextBox>("departamentoTextBox").IdDepartamento = 2;
			Campo<ComboBox>("tipoTransferenciaComboBox").SelectedItem = "Mudança de CPF";
			Assert.Equal(new[] { "Campo 'Empregado' deve ser informado." }, Responde(() => Campo<Button>("adicionarButton").PerformClick()));
			Digita("funcionarioCPFTextBox", "12");
			Campo<Control>("novoCPFTextBox").Text = "987.654.321-00";
			Campo<Button>("adicionarButton").PerformClick();
			Assert.Empty(Ok());
			Assert.Equal(98765432100UL, Dados().Funcionarios.Single(f => f.Id == 12).CPF);
			FuncionarioTransferido cpf = Dados().Transferencias.Last().FuncionariosTransferidos.Single();
			Assert.Equal(new ushort[] { 0, 0 }, new[] { cpf.IdCargoDestino, cpf.IdDeptoDestino });
			Assert.Equal(3, Dados().Log.Count);
		}

		// Campo obrigatório vazio e empregado fora da origem na data: a mensagem do validador, depois a ocorrência do servidor.
		[Fact]
		public void RecusaDataVaziaEEmpregadoForaDaOrigem()
		{
			Inclui("Filial", "", 3);
			Digita("idFilialDestinoTextBox", "1");
			Adiciona(9);
			Assert.Equal(new[] { "Campo \"Transferência\" deve ser informado." }, Ok());

			Campo<Control>("dataTransferenciaDataTextBox").Text = "01/02/2026";
			List<string> ocorrencias = new List<string>();
			Responde(() => Campo<Button>("okButton").PerformClick(), f =>
			{
				if (!(f is WK.Radar.Forms.OcorrenciaForm))
					return null;
				WKGrid grid = f.Controls.OfType<WKGrid>().Single();
				ocorrencias.AddRange(Enumerable.Range(1, grid.RowCount).Select(i => Linha(grid, i)[2]));
				return DialogResult.OK;
			});
			Assert.Equal(new[] { "O empregado Hugo Prado não pertencia à origem da transferência em 01/02/2026." }, ocorrencias);
			Assert.Equal(5, Dados().Transferencias.Count);
			Assert.Equal(3, Dados().Funcionarios.Single(f => f.Id == 9).IdFilial);
		}

		// Mudar só o tipo do eSocial de uma transferência gravada chega ao primeiro histórico do empregado de destino;
		// no período bloqueado, a alteração é recusada.
		[Fact]
		public void AlteraTipoESocialDaTransferenciaGravada()
		{
			SelecionaTransferencia(1);
			SelecionaTransferencia(2);
			Campo<ComboBox>("tipoTransferenciaeSocialComboBox").SelectedItem = "Mudança de CPF";
			Assert.Empty(Ok());
			Assert.Equal(WK.TipoTransferenciaeSocial.MudancaCPF, Dados().Transferencias.Single(t => t.Id == 2).TipoTransferenciaeSocial);
			Assert.Equal(WK.TipoTransferenciaeSocial.MudancaCPF, Dados().Funcionarios.Single(f => f.Id == 9).Historicos[0].InformacaoAdicional.TipoTransferencia);
			Assert.Single(Dados().Transferencias.Single(t => t.Id == 2).FuncionariosTransferidos);

			SelecionaTransferencia(1);
			Assert.Equal(new[] { "Não é permitido alterar transferências com data de transferência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais (12/2025)." }, Ok());
		}

		// Tirar um de dois empregados desfaz só a transferência dele e registra "(Parcial)"; excluir no período
		// bloqueado é recusado; fora dele a transferência sai da lista, o empregado volta a ser como era e os campos extras dela somem.
		[Fact]
		public void RemoveEmpregadoEExcluiTransferencia()
		{
			Inclui("Filial", "15/03/2026", 1);
			Digita("idFilialDestinoTextBox", "3");
			Adiciona(4, 5);
			Assert.Empty(Ok());
			int id = Dados().Transferencias.Last().Id;
			uint destino4 = Dados().Transferencias.Last().FuncionariosTransferidos[0].IdFuncionarioDestino;

			SelecionaTransferencia(id);
			Campo<WKGrid>("alocacaoGrid").SetSelectedRows(new[] { 1 });
			Campo<Button>("removerButton").PerformClick();
			Assert.Empty(Ok());
			Assert.Equal(new uint[] { 5 }, Lista.Single(t => t.Id == id).FuncionariosTransferidos.Select(f => f.IdFuncionarioOrigem));
			Assert.Equal(DateTime.MinValue, Dados().Funcionarios.Single(f => f.Id == 4).DataDemissao);
			Assert.DoesNotContain(Dados().Funcionarios, f => f.Id == destino4);
			Assert.Contains(Dados().Log, l => l.Contains("Exclusão") && l.Contains("(Parcial), Tipo: Filial, Empregados: 4."));

			SelecionaTransferencia(1);
			Assert.Equal(new[] { "Não é permitido excluir transferências com data de transferência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais (12/2025)." },
				Responde(() => Campo<MenuItem>("editarExcluirMenuItem").PerformClick()));
			DadosEmpresa dados = Dados();
			dados.DadosExtra.Add(new DadoExtra { Processo = ProcessoIEx.TransferenciaSemOnus, IdOrigem = 3, Campo = "Protocolo", Valor = "P-3" });
			DadosEmpresa.Grava(RadarInstance.EmpresaAtual, dados);
			SelecionaTransferencia(3);
			Assert.Equal(new[] { "Tem certeza que deseja excluir esta transferência de empregado?" },
				Responde(() => Campo<MenuItem>("editarExcluirMenuItem").PerformClick(), f => DialogResult.Yes));
			Assert.DoesNotContain(Lista, t => t.Id == 3);
			Assert.True(Dados().Transferencias.Single(t => t.Id == 3).Excluido);
			Assert.Equal(0, Dados().Funcionarios.Single(f => f.Id == 10).IdTerceiro);
			Assert.Empty(Dados().DadosExtra);
		}

		/// <summary>Começa a inclusão de uma transferência para a empresa 2, filial 1, com o empregado dado.</summary>
		private void IncluiParaEmpresa2(uint funcionario)
		{
			Inclui("Empresa", "15/03/2026", 1);
			Campo<ComboBox>("empresasComboBox").SelectedItem = "2";
			Chama("empresasComboBox_Leave", null, EventArgs.Empty);
			Digita("idFilialDestinoTextBox", "1");
			Adiciona(funcionario);
		}

		/// <summary>Gera na grade o evento da grade Syncfusion (duplo clique, F4 ou o botão da célula) da linha (a partir de 1).</summary>
		private static void Aciona(WKGrid grid, int linha, string como)
		{
			WKGridControl controle = grid.GridControl;
			controle.Rows[linha - 1].Selected = true;
			if (como == "F4")
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controle, new object[] { new KeyEventArgs(Keys.F4) });
			else
				typeof(DataGridView).GetMethod(como, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridViewCellEventArgs) }, null)
					.Invoke(controle, new object[] { new DataGridViewCellEventArgs(controle.Columns.Count - 1, linha - 1) });
		}

		// A transferência para outra empresa abre o De/Para com uma aba por cadastro que o empregado usa; o OK recusa a
		// primeira linha sem destino e a seleciona; mapeadas (F4, botão, duplo clique), a empresa 2 recebe o empregado com os
		// ids mapeados; a troca do tipo do eSocial chega a ele lá.
		[Fact]
		public void TransfereParaOutraEmpresaComDePara()
		{
			IncluiParaEmpresa2(4);
			List<string> abas = new List<string>();
			int[] selecionada = null;
			List<string> mensagens = Responde(() => Campo<Button>("okButton").PerformClick(), f =>
			{
				if (f is F4Form)
				{
					f.Controls.OfType<WKGrid>().Single().SetSelectedRows(new[] { 1 });
					return DialogResult.OK;
				}
				if (!(f is FPTransf.DeParaForm) || abas.Count > 0)
					return null;
				TabControl tabs = f.Controls.OfType<TabControl>().Single();
				abas.AddRange(tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
				// Fora do Tick, para que o timer responda aos diálogos que o OK e o F4 abrem.
				f.BeginInvoke((Action)delegate
				{
					Button ok = (Button)f.Controls.Find("okButton", true).Single();
					ok.PerformClick();
					selecionada = ((WKGrid)tabs.SelectedTab.Controls[0]).GridControl.GetSelectedRows();
					string[] modos = { "F4", "OnCellContentClick", "OnCellDoubleClick" };
					int n = 0;
					foreach (TabPage aba in tabs.TabPages)
					{
						tabs.SelectedTab = aba;
						WKGrid grid = (WKGrid)aba.Controls[0];
						for (int linha = 1; linha <= grid.RowCount; linha++)
							Aciona(grid, linha, modos[n++ % 3]);
					}
					ok.PerformClick();
				});
				return null;
			});
			Assert.Equal(new[] { 1 }, selecionada);
			Assert.Equal(new[] { "Cargos", "Departamentos", "Escalas", "Sindicatos", "Rubricas", "Grupo Rubricas", "Municípios", "Formas de Pagamento", "Portadores", "Históricos", "Conselho Profissional", "Faixas Salariais", "Linhas de Transporte" }, abas);
			Assert.Equal(new[] { "O cargo destino deve ser informado." }, mensagens);

			Funcionario destino = Dados("2").Funcionarios.Last();
			Assert.Equal("Diego Alves", destino.Nome);
			Assert.Equal(new ushort[] { 1, 5, 5, 5, 5 }, new[] { destino.IdFilial, destino.IdCargo, destino.IdDepartamento, destino.IdEscala, destino.IdSindicato });
			HistoricoFuncionario h = destino.Historicos.Single();
			Assert.Equal(new ushort[] { 7, 7, 2, 3, 2 }, new[] { h.Endereco.IdCidade, h.IdLocalNascimento, h.DadosBancarios.IdFormaPagamento, h.DadosBancarios.CodigoBanco, h.DocumentosColaborador.IdConselho });
			Assert.Equal(new ushort[] { 4, 3 }, new[] { h.InformacaoAdicional.Salarios[0].IdHistorico, h.InformacaoAdicional.Salarios[0].IdFaixa });
			Assert.Equal(new DateTime(2026, 3, 15), Dados().Funcionarios.Single(f => f.Id == 4).DataDemissao);

			SelecionaTransferencia(Dados().Transferencias.Last().Id);
			Campo<ComboBox>("tipoTransferenciaeSocialComboBox").SelectedItem = "Mudança de CPF";
			Assert.Empty(Ok());
			Assert.Equal(WK.TipoTransferenciaeSocial.MudancaCPF, Dados("2").Funcionarios.Last().Historicos[0].InformacaoAdicional.TipoTransferencia);
		}

		// O De/Para deixa de fora o que a empresa de destino compartilha com a de origem; o cancelamento não grava;
		// um tipo de afastamento que a empresa de destino não tem é recusado pelo seu validador.
		[Fact]
		public void DeParaSemCompartilhadosERecusaSituacaoAusente()
		{
			// Sem base compartilhada, as marcas de compartilhamento não tiram nada do De/Para.
			foreach (string baseCompartilhada in new[] { "", "1" })
			{
				DadosEmpresa dados2 = Dados("2");
				dados2.CompartilhamentoFilial = new RegCompartilhamento { BaseCompartilhada = baseCompartilhada, CompartilhaCargos = true, CompartilhaMunicipios = true, CompartilhaTabelaEventos = true };
				DadosEmpresa.Grava(new AbreEmpresaResult("2"), dados2);
				IncluiParaEmpresa2(4);
				List<string> abas = new List<string>();
				Responde(() => Campo<Button>("okButton").PerformClick(), f =>
				{
					if (!(f is FPTransf.DeParaForm))
						return null;
					abas.AddRange(f.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text));
					return DialogResult.Cancel;
				});
				if (baseCompartilhada == "")
					Assert.Equal(13, abas.Count);
				else
					Assert.Equal(new[] { "Departamentos", "Escalas", "Sindicatos", "Grupo Rubricas", "Formas de Pagamento", "Portadores", "Históricos", "Conselho Profissional", "Faixas Salariais", "Linhas de Transporte" }, abas);
			}
			Assert.Equal(5, Dados().Transferencias.Count);

			IncluiParaEmpresa2(5);
			string mensagem = Ok().Single();
			Assert.StartsWith("A base de destino \"2\" deve contemplar todas as situações da base de origem \"1\".", mensagem);
			Assert.EndsWith(Environment.NewLine + "Licença Maternidade", mensagem);
		}

		/// <summary>O programa fica ocioso: os comandos revêem o seu estado.</summary>
		private static void Ocioso()
		{
			typeof(Application).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("RaiseIdle", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { EventArgs.Empty });
		}

		/// <summary>Exporta, pelo menu, a lista do mês da árvore para um arquivo.</summary>
		private string Exporta(string mes)
		{
			TreeView arvore = Campo<TreeView>("treeView");
			arvore.SelectedNode = arvore.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Single(n => n.Text == mes);
			string arquivo = Path.Combine(Environment.GetEnvironmentVariable("WK_DADOS"), mes.Replace('/', '-') + ".txt");
			bool exportou = false;
			Responde(() => Campo<MenuItem>("exportacaoMenuItem").PerformClick(), f =>
			{
				if (!(f is FPTransf.ExportacaoTransferenciaForm) || exportou)
					return null;
				exportou = true;
				f.Controls.OfType<TextBox>().Single().Text = arquivo;
				f.BeginInvoke((Action)delegate { f.Controls.OfType<Button>().Single(b => b.Text == "&Exportar").PerformClick(); });
				return null;
			});
			return arquivo;
		}

		/// <summary>Importa o arquivo pelo menu, na empresa aberta; devolve as ocorrências do diálogo.</summary>
		private string[] Importa(string arquivo)
		{
			string[] ocorrencias = null;
			Responde(() => Campo<MenuItem>("importacaoMenuItem").PerformClick(), f =>
			{
				if (!(f is RadarImportacaoForm) || ocorrencias != null)
					return null;
				f.Controls.OfType<TextBox>().Single().Text = arquivo;
				f.Controls.OfType<Button>().Single(b => b.Text == "&Importar").PerformClick();
				ocorrencias = ((RadarImportacaoForm)f).Ocorrencias;
				return DialogResult.Cancel;
			});
			return ocorrencias;
		}

		// A transferência exportada da lista é recriada na empresa 2 pela importação, marcada como importada;
		// a de um empregado que lá não estava na filial de origem na data é recusada com a sua mensagem.
		[Fact]
		public void ExportaEImportaNaOutraEmpresa()
		{
			string marco = Exporta("03/2026");
			Assert.Equal(2, File.ReadAllLines(marco).Length);
			string fevereiro = Exporta("02/2026");

			RadarInstance.AbreEmpresa("2");
			RadarInstance.InicializaEmpresa();
			Assert.Equal(new[] { "1 registro(s) lido(s), 0 recusado(s)." }, Importa(marco));
			TransferenciaSemOnus importada = Lista.Single();
			Assert.Equal(TipoGeracaoTransferencia.Importada, importada.TipoGeracaoTransferencia);
			Assert.Equal(new DateTime(2026, 3, 5), importada.DataTransferencia);
			Assert.Equal(1, Dados("2").Funcionarios.Single(f => f.Id == 10).IdTerceiro);

			Assert.Equal(new[] { "Registro 1: O empregado Hugo Prado não pertencia à filial 1 na data 10/02/2026", "1 registro(s) lido(s), 1 recusado(s)." }, Importa(fevereiro));
			Assert.Single(Lista);
		}

		// A importação recusa o terceiro que não existe ou não é do tipo Outras Empresas, sem gravar.
		[Fact]
		public void ImportacaoRecusaTerceiroAusenteOuDeOutroTipo()
		{
			string marco = Exporta("03/2026");
			string[] linhas = File.ReadAllLines(marco);
			File.WriteAllLines(marco, new[] { linhas[0], linhas[1].Replace(";501;", ";502;"), linhas[1].Replace(";501;", ";999;").Replace("05/03/2026", "06/03/2026") });
			Assert.Equal(new[] { "Registro 1: Terceiro 'Cooperativa Beta' deve ser do tipo Outras Empresas", "Registro 2: Terceiro com código '999' não foi encontrado.", "2 registro(s) lido(s), 2 recusado(s)." }, Importa(marco));
			Assert.Equal(5, Dados().Transferencias.Count);
		}

		private const string Cabecalho = "TipoTransferencia;DataTransferencia;IdOrigem;IdDestino;TipoTransferenciaeSocial;IdFuncionarioOrigem;IdFuncionarioDestino";

		/// <summary>Escreve um arquivo de importação com o cabeçalho e as linhas dadas e o importa.</summary>
		private string[] ImportaLinhas(params string[] linhas)
		{
			string arquivo = Path.Combine(Environment.GetEnvironmentVariable("WK_DADOS"), "importa.txt");
			File.WriteAllLines(arquivo, new[] { Cabecalho }.Concat(linhas));
			return Importa(arquivo);
		}

		// Uma transferência para o terceiro 501 com dois empregados é importada; os dois ganham o terceiro e o seu nome.
		[Fact]
		public void ImportaTerceiroComDoisEmpregados()
		{
			Assert.Equal(new[] { "1 registro(s) lido(s), 0 recusado(s)." },
				ImportaLinhas("ClientePrestador;16/03/2026;1;501;Outros;4;4", "ClientePrestador;16/03/2026;1;501;Outros;5;5"));
			TransferenciaSemOnus importada = Dados().Transferencias.Last();
			Assert.Equal(1, importada.IdDestino);
			Assert.Equal(new[] { "Diego Alves", "Elisa Rocha" }, importada.FuncionariosTransferidos.Select(f => f.NomeFuncionario));
			Assert.All(Dados().Funcionarios.Where(f => f.Id == 4 || f.Id == 5), f => Assert.Equal(1, f.IdTerceiro));
		}

		// A de filial importada vincula o registro de destino que nomeia (o 6, da filial 3), sem admitir outro; a sua
		// exclusão devolve a origem e deixa o registro vinculado.
		[Fact]
		public void ImportaFilialVinculandoRegistroDeDestino()
		{
			int empregados = Dados().Funcionarios.Count;
			Assert.Equal(new[] { "1 registro(s) lido(s), 0 recusado(s)." }, ImportaLinhas("Filial;16/03/2026;1;3;Outros;4;6"));
			TransferenciaSemOnus importada = Dados().Transferencias.Last();
			Assert.Equal(6u, importada.FuncionariosTransferidos.Single().IdFuncionarioDestino);
			Assert.Equal(empregados, Dados().Funcionarios.Count);
			Assert.Equal(new DateTime(2026, 3, 16), Dados().Funcionarios.Single(f => f.Id == 4).DataDemissao);
			Assert.Equal(WK.TipoTransferenciaeSocial.Outros, Dados().Funcionarios.Single(f => f.Id == 6).GetHistorico(new DateTime(2026, 3, 16)).InformacaoAdicional.TipoTransferencia);

			SelecionaTransferencia(importada.Id);
			Responde(() => Campo<MenuItem>("editarExcluirMenuItem").PerformClick(), f => DialogResult.Yes);
			Assert.Equal(DateTime.MinValue, Dados().Funcionarios.Single(f => f.Id == 4).DataDemissao);
			Assert.Contains(Dados().Funcionarios, f => f.Id == 6);
		}

		// A geração de pendências do eSocial de uma transferência de filial registra o desligamento e a admissão;
		// numa de centro de custo o comando fica desabilitado.
		[Fact]
		public void GeraPendenciasESocial()
		{
			RadarToolBar barra = Campo<RadarToolBar>("radarToolBar");
			SelecionaTransferencia(1);
			Ocioso();
			Assert.False(barra.GerarPendenciaeSocialButton.Enabled);
			SelecionaTransferencia(2);
			Ocioso();
			Assert.True(barra.GerarPendenciaeSocialButton.Enabled);
			Assert.Equal(new[] { "Deseja efetuar a geração de pendências eSocial para a transferência selecionada?" }, Responde(() =>
				typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(barra, new object[] { new ToolBarButtonClickEventArgs(barra.GerarPendenciaeSocialButton) }),
				f => DialogResult.Yes));
			Assert.Equal(new[] { "8 S-2299", "9 S-2200" }, Dados().PendenciaseSocial.Select(p => p.IdFuncionario + " " + p.Evento));
		}

		// O campo extra digitado fica gravado com a transferência; o parâmetro "x|3" abre a transferência 3.
		[Fact]
		public void CampoExtraGravadoEAberturaPorParametro()
		{
			SelecionaTransferencia(2);
			TabPage extras = Campo<TabControl>("tabControl").TabPages.Cast<TabPage>().Single(p => p.Text == "Campos Extras");
			extras.Controls["Protocolo"].Text = "PROT-2026-17";
			Assert.Empty(Ok());
			SelecionaTransferencia(3);
			Assert.Equal("", extras.Controls["Protocolo"].Text);
			SelecionaTransferencia(2);
			Assert.Equal("PROT-2026-17", extras.Controls["Protocolo"].Text);

			using (FPTransf.MainForm outro = new FPTransf.MainForm { ParametroSelecionarRegistro = "x|3" })
			{
				RadarInstance.InicializaEmpresa();
				outro.Show();
				Application.DoEvents();
				Assert.Equal(3, ((TransferenciaSemOnus)outro.Editor.Registros[0].Editado).Id);
				Assert.Equal("2026-000003", outro.Controls.Find("codigoTextBox", true).Single().Text);
			}
		}
	}
}
