/*
 * Validates each imported transfer-without-charge record and then hands it to the base reflection
 * importer to be saved. For every transferred employee, it loads the employee by the source Id and
 * checks that the employee was in the source branch on the transfer date. Branch transfers also
 * check the destination employee against the destination branch. Client/provider transfers
 * validate the destination third party and rewrite the destination Id. Any failed check throws
 * ImportacaoException before the base save runs.
 */
using System;
using WK.Importacao;
using WK.Importacao.Manager;
using WK.Radar.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Importacao;
using WK.Radar.Objetos;

namespace FPTransf
{
    public class ImportacaoTransferencia : RadarImportacaoReflection
    {
        /// <summary>
        /// Backing fields for the lazy properties below; each stays null until its first read or
        /// until a setter assigns it.
        /// </summary>
        private FilialBiz filialBiz;
        private FuncionarioBiz funcBiz;
        private WK.Radar.Folha.Biz.TerceiroBiz terceiroBiz;

        /// <summary>
        /// Built on first read for RadarInstance.EmpresaAtual; assigning null makes the next read
        /// build a new one. FilialBiz and TerceiroBiz below follow the same pattern.
        /// </summary>
        public FuncionarioBiz FuncBiz
        {
            get
            {
                if(funcBiz == null)
                {
                    funcBiz = new FuncionarioBiz(WK.Radar.RadarInstance.EmpresaAtual);
                }
                return funcBiz;
            }
            set
            {
                funcBiz = value;
            }
        }

        public FilialBiz FilialBiz
        {
            get
            {
                if(filialBiz == null)
                {
                    filialBiz = new FilialBiz(WK.Radar.RadarInstance.EmpresaAtual);
                }
                return filialBiz;
            }
            set
            {
                filialBiz = value;
            }
        }

        public WK.Radar.Folha.Biz.TerceiroBiz TerceiroBiz
        {
            get
            {
                if(terceiroBiz == null)
                {
                    terceiroBiz = new WK.Radar.Folha.Biz.TerceiroBiz(WK.Radar.RadarInstance.EmpresaAtual);
                }
                return terceiroBiz;
            }

            set
            {
                terceiroBiz = value;
            }
        }

        public ImportacaoTransferencia(CampoDisponivelReflection[] camposDisponiveis, string tipoObjeto, string tipoBiz)
            : base(camposDisponiveis, tipoObjeto, tipoBiz)
        {
        }

        /// <summary>
        /// obj must be a TransferenciaSemOnus, or the cast throws InvalidCastException.
        /// </summary>
        protected override void GravaRegistro(WK.Importacao.ISupportImportacao importacao, object obj)
        {
            TransferenciaSemOnus transferencia = (TransferenciaSemOnus)obj;

            // terceiro is declared outside the loop so the third-party lookup runs only for the
            // first employee.
            Funcionario funcionario = null;
            WK.Radar.Folha.Objetos.TerceiroBase terceiro = null;
            foreach(FuncionarioTransferido funcTransferido in transferencia.FuncionariosTransferidos)
            {
                funcionario = FuncBiz.Le(funcTransferido.IdFuncionarioOrigem);

                TestaFilialNaData(funcionario, transferencia.DataTransferencia, transferencia.IdOrigem);
                if(transferencia.TipoTransferencia == TipoTransferencia.Filial)
                {
                    // funcionario is overwritten with the record loaded by the destination Id, so
                    // the second check covers the destination branch.
                    funcionario = FuncBiz.Le(funcTransferido.IdFuncionarioDestino);
                    TestaFilialNaData(funcionario, transferencia.DataTransferencia, transferencia.IdDestino);
                }
                else if(transferencia.TipoTransferencia == TipoTransferencia.ClientePrestador && terceiro == null)
                {
                    // Third-party transfers check only the source branch for each employee. The
                    // destination must exist and be of type OutrasEmpresas; it is looked up once,
                    // with the first employee.
                    terceiro = TerceiroBiz.Existe(transferencia.IdDestino);
                    if(terceiro == null)
                    {
                        throw new ImportacaoException(String.Format("Terceiro com código '{0}' não foi encontrado.", transferencia.IdDestino));
                    }
                    else if(terceiro.GetTipoTerceiro() != TipoTerceiro.OutrasEmpresas)
                    {
                        throw new ImportacaoException(String.Format("Terceiro '{0}' deve ser do tipo Outras Empresas", terceiro.Nome));
                    }
                    else
                    {
                        // Replaces the imported destination code with the third party's own Id
                        // before saving, so the record is stored with that Id.
                        transferencia.IdDestino = terceiro.Id;
                    }
                }
            }
            
            // Reached only when every employee passed its checks, so a record with any failure is
            // not passed on to be saved.
            base.GravaRegistro(importacao, obj);
        }

        /// <summary>
        /// Throws when the branch that GetFilial returns for the date differs from idFilial. The
        /// branch is read only to put its Codigo in the message. For example, an employee in branch
        /// 3 on the date, checked against idFilial 5, throws with branch 5's code.
        /// </summary>
        private void TestaFilialNaData(Funcionario funcionario, DateTime data, ushort idFilial)
        {
            if(funcionario.GetFilial(data) != idFilial)
            {
                Filial filial = FilialBiz.Le(idFilial);
                throw new ImportacaoException(String.Format("O {0} {1} não pertencia à filial {2} na data {3}",
                    Funcionario.DescricaoTela, funcionario.Nome, filial.Codigo, WK.StringHelper.FormatDateTimeToString(data)));
            }
        }
    }
}
