namespace WKEnviaDIOPS.diopsCadastral {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="diopsCadastral_Binding", Namespace="http://www.ans.gov.br/diops/ws")]
    public class diopsCadastral : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback diopsCadastral_OperationOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public diopsCadastral() {
            this.Url = global::WKEnviaDIOPS.Properties.Settings.Default.WKEnviaDIOPS_diopsCadastral_diopsCadastral;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event diopsCadastral_OperationCompletedEventHandler diopsCadastral_OperationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("reciboCadastral", Namespace="http://www.ans.gov.br/diops/ws")]
        public ct_reciboRecebimento diopsCadastral_Operation([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")] ct_diopsCadastral diopsCadastral) {
            object[] results = this.Invoke("diopsCadastral_Operation", new object[] {
                        diopsCadastral});
            return ((ct_reciboRecebimento)(results[0]));
        }
        
        /// <remarks/>
        public void diopsCadastral_OperationAsync(ct_diopsCadastral diopsCadastral) {
            this.diopsCadastral_OperationAsync(diopsCadastral, null);
        }
        
        /// <remarks/>
        public void diopsCadastral_OperationAsync(ct_diopsCadastral diopsCadastral, object userState) {
            if ((this.diopsCadastral_OperationOperationCompleted == null)) {
                this.diopsCadastral_OperationOperationCompleted = new System.Threading.SendOrPostCallback(this.OndiopsCadastral_OperationOperationCompleted);
            }
            this.InvokeAsync("diopsCadastral_Operation", new object[] {
                        diopsCadastral}, this.diopsCadastral_OperationOperationCompleted, userState);
        }
        
        private void OndiopsCadastral_OperationOperationCompleted(object arg) {
            if ((this.diopsCadastral_OperationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.diopsCadastral_OperationCompleted(this, new diopsCadastral_OperationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_diopsCadastral {
        
        private ct_identificadorMensagem identificadorField;
        
        private object itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        private ct_epilogo epilogoField;
        
        /// <remarks/>
        public ct_identificadorMensagem identificador {
            get {
                return this.identificadorField;
            }
            set {
                this.identificadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("administradora", typeof(ct_diopsCadastralAdmin))]
        [System.Xml.Serialization.XmlElementAttribute("autogMultiPatrocinada", typeof(ct_diopsCadastralAutoMultSing))]
        [System.Xml.Serialization.XmlElementAttribute("autogNaoPatrocinada", typeof(ct_diopsCadastralNaoPatr))]
        [System.Xml.Serialization.XmlElementAttribute("autogPatrocinadaSing", typeof(ct_diopsCadastralAutoMultSing))]
        [System.Xml.Serialization.XmlElementAttribute("coopMedica", typeof(ct_diopsCadastralCoop))]
        [System.Xml.Serialization.XmlElementAttribute("coopOdontologica", typeof(ct_diopsCadastralCoop))]
        [System.Xml.Serialization.XmlElementAttribute("filantropia", typeof(ct_diopsCadastralOdontMedGru))]
        [System.Xml.Serialization.XmlElementAttribute("medicinaGrupo", typeof(ct_diopsCadastralOdontMedGru))]
        [System.Xml.Serialization.XmlElementAttribute("odontologiaGrupo", typeof(ct_diopsCadastralOdontMedGru))]
        [System.Xml.Serialization.XmlElementAttribute("seguradora", typeof(ct_diopsCadastralSegur))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public ct_epilogo epilogo {
            get {
                return this.epilogoField;
            }
            set {
                this.epilogoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_identificadorMensagem {
        
        private string registroANSField;
        
        private string razaoSocialField;
        
        private string cNPJField;
        
        private System.DateTime periodoField;
        
        private st_transacao transacaoField;
        
        private string hashPwdField;
        
        private string apTransField;
        
        /// <remarks/>
        public string registroANS {
            get {
                return this.registroANSField;
            }
            set {
                this.registroANSField = value;
            }
        }
        
        /// <remarks/>
        public string razaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        
        /// <remarks/>
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime periodo {
            get {
                return this.periodoField;
            }
            set {
                this.periodoField = value;
            }
        }
        
        /// <remarks/>
        public st_transacao transacao {
            get {
                return this.transacaoField;
            }
            set {
                this.transacaoField = value;
            }
        }
        
        /// <remarks/>
        public string hashPwd {
            get {
                return this.hashPwdField;
            }
            set {
                this.hashPwdField = value;
            }
        }
        
        /// <remarks/>
        public string apTrans {
            get {
                return this.apTransField;
            }
            set {
                this.apTransField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_reciboRecebimento {
        
        private ct_reciboRecebimentoIdentificacaoTransacao identificacaoTransacaoField;
        
        private string[] erroField;
        
        private ct_epilogo epilogoField;
        
        /// <remarks/>
        public ct_reciboRecebimentoIdentificacaoTransacao identificacaoTransacao {
            get {
                return this.identificacaoTransacaoField;
            }
            set {
                this.identificacaoTransacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erro")]
        public string[] erro {
            get {
                return this.erroField;
            }
            set {
                this.erroField = value;
            }
        }
        
        /// <remarks/>
        public ct_epilogo epilogo {
            get {
                return this.epilogoField;
            }
            set {
                this.epilogoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_reciboRecebimentoIdentificacaoTransacao {
        
        private st_transacao tipoTransacaoRecebidaField;
        
        private string sequencialTransacaoField;
        
        private System.DateTime dataRegistroTransacaoField;
        
        private string horaRegistroTransacaoField;
        
        /// <remarks/>
        public st_transacao tipoTransacaoRecebida {
            get {
                return this.tipoTransacaoRecebidaField;
            }
            set {
                this.tipoTransacaoRecebidaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sequencialTransacao {
            get {
                return this.sequencialTransacaoField;
            }
            set {
                this.sequencialTransacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataRegistroTransacao {
            get {
                return this.dataRegistroTransacaoField;
            }
            set {
                this.dataRegistroTransacaoField = value;
            }
        }
        
        /// <remarks/>
        public string horaRegistroTransacao {
            get {
                return this.horaRegistroTransacaoField;
            }
            set {
                this.horaRegistroTransacaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_epilogo {
        
        private string hashField;
        
        /// <remarks/>
        public string hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_enquadramentoAutoMultSing {
        
        private st_segmentacaoAutoMultSing segmentacaoField;
        
        private ct_municipiosAtuacao[] ufField;
        
        /// <remarks/>
        public st_segmentacaoAutoMultSing segmentacao {
            get {
                return this.segmentacaoField;
            }
            set {
                this.segmentacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UF")]
        public ct_municipiosAtuacao[] UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_municipiosAtuacao {
        
        private st_UF siglaUFField;
        
        private object itemField;
        
        /// <remarks/>
        public st_UF siglaUF {
            get {
                return this.siglaUFField;
            }
            set {
                this.siglaUFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("listaMunicipios", typeof(ct_listaMunicipios))]
        [System.Xml.Serialization.XmlElementAttribute("todosMunicipios", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_listaMunicipios {
        
        private string[] municipioIBGEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("municipioIBGE")]
        public string[] municipioIBGE {
            get {
                return this.municipioIBGEField;
            }
            set {
                this.municipioIBGEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_diopsCadastralAutoMultSing {
        
        private ct_cadastro cadastroField;
        
        private ct_enquadramentoAutoMultSing enquadramentoField;
        
        private ct_administrador[] administradoresField;
        
        private ct_representante representanteField;
        
        private ct_represRN117 represRN117Field;
        
        private ct_empresaContrColig[] controlColigadasField;
        
        private ct_empresaDependente[] dependenciasField;
        
        /// <remarks/>
        public ct_cadastro cadastro {
            get {
                return this.cadastroField;
            }
            set {
                this.cadastroField = value;
            }
        }
        
        /// <remarks/>
        public ct_enquadramentoAutoMultSing enquadramento {
            get {
                return this.enquadramentoField;
            }
            set {
                this.enquadramentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("administrador", IsNullable=false)]
        public ct_administrador[] administradores {
            get {
                return this.administradoresField;
            }
            set {
                this.administradoresField = value;
            }
        }
        
        /// <remarks/>
        public ct_representante representante {
            get {
                return this.representanteField;
            }
            set {
                this.representanteField = value;
            }
        }
        
        /// <remarks/>
        public ct_represRN117 represRN117 {
            get {
                return this.represRN117Field;
            }
            set {
                this.represRN117Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("empresa", IsNullable=false)]
        public ct_empresaContrColig[] controlColigadas {
            get {
                return this.controlColigadasField;
            }
            set {
                this.controlColigadasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("empresaDependente", IsNullable=false)]
        public ct_empresaDependente[] dependencias {
            get {
                return this.dependenciasField;
            }
            set {
                this.dependenciasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_cadastro {
        
        private string nomeFantasiaField;
        
        private ct_enderecoDiops enderecoMatrizField;
        
        private ct_telefone[] telefoneField;
        
        private ct_telefone[] faxField;
        
        private string eMailField;
        
        private ct_enderecoDiops enderecoCorrespField;
        
        /// <remarks/>
        public string nomeFantasia {
            get {
                return this.nomeFantasiaField;
            }
            set {
                this.nomeFantasiaField = value;
            }
        }
        
        /// <remarks/>
        public ct_enderecoDiops enderecoMatriz {
            get {
                return this.enderecoMatrizField;
            }
            set {
                this.enderecoMatrizField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telefone")]
        public ct_telefone[] telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fax")]
        public ct_telefone[] fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public string eMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
            }
        }
        
        /// <remarks/>
        public ct_enderecoDiops enderecoCorresp {
            get {
                return this.enderecoCorrespField;
            }
            set {
                this.enderecoCorrespField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_enderecoDiops {
        
        private string logradouroField;
        
        private string numLogradouroField;
        
        private string complementoField;
        
        private string bairroField;
        
        private string municipioIBGEField;
        
        private st_UF siglaUFField;
        
        private string cepField;
        
        /// <remarks/>
        public string logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
            }
        }
        
        /// <remarks/>
        public string numLogradouro {
            get {
                return this.numLogradouroField;
            }
            set {
                this.numLogradouroField = value;
            }
        }
        
        /// <remarks/>
        public string complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        
        /// <remarks/>
        public string bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        /// <remarks/>
        public string municipioIBGE {
            get {
                return this.municipioIBGEField;
            }
            set {
                this.municipioIBGEField = value;
            }
        }
        
        /// <remarks/>
        public st_UF siglaUF {
            get {
                return this.siglaUFField;
            }
            set {
                this.siglaUFField = value;
            }
        }
        
        /// <remarks/>
        public string cep {
            get {
                return this.cepField;
            }
            set {
                this.cepField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_telefone {
        
        private string codigoDDIField;
        
        private string codigoDDDField;
        
        private string numeroTelField;
        
        private string ramalField;
        
        /// <remarks/>
        public string codigoDDI {
            get {
                return this.codigoDDIField;
            }
            set {
                this.codigoDDIField = value;
            }
        }
        
        /// <remarks/>
        public string codigoDDD {
            get {
                return this.codigoDDDField;
            }
            set {
                this.codigoDDDField = value;
            }
        }
        
        /// <remarks/>
        public string numeroTel {
            get {
                return this.numeroTelField;
            }
            set {
                this.numeroTelField = value;
            }
        }
        
        /// <remarks/>
        public string ramal {
            get {
                return this.ramalField;
            }
            set {
                this.ramalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_administrador {
        
        private string cPFField;
        
        private string nomeField;
        
        private string nomeMaeField;
        
        private st_cargoFuncao cargoFuncaoField;
        
        private System.DateTime dataIniMandatoField;
        
        private System.DateTime dataFimMandatoField;
        
        private bool dataFimMandatoFieldSpecified;
        
        /// <remarks/>
        public string CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        /// <remarks/>
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public string nomeMae {
            get {
                return this.nomeMaeField;
            }
            set {
                this.nomeMaeField = value;
            }
        }
        
        /// <remarks/>
        public st_cargoFuncao cargoFuncao {
            get {
                return this.cargoFuncaoField;
            }
            set {
                this.cargoFuncaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataIniMandato {
            get {
                return this.dataIniMandatoField;
            }
            set {
                this.dataIniMandatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataFimMandato {
            get {
                return this.dataFimMandatoField;
            }
            set {
                this.dataFimMandatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataFimMandatoSpecified {
            get {
                return this.dataFimMandatoFieldSpecified;
            }
            set {
                this.dataFimMandatoFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_representante {
        
        private string cPFField;
        
        private string nomeField;
        
        private ct_enderecoDiops enderecoRepresentanteField;
        
        private ct_telefone[] telefoneField;
        
        private string[] eMailField;
        
        /// <remarks/>
        public string CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        /// <remarks/>
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        public ct_enderecoDiops enderecoRepresentante {
            get {
                return this.enderecoRepresentanteField;
            }
            set {
                this.enderecoRepresentanteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telefone")]
        public ct_telefone[] telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("eMail")]
        public string[] eMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void diopsCadastral_OperationCompletedEventHandler(object sender, diopsCadastral_OperationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class diopsCadastral_OperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal diopsCadastral_OperationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ct_reciboRecebimento Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ct_reciboRecebimento)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        administradora,
        
        /// <remarks/>
        autogMultiPatrocinada,
        
        /// <remarks/>
        autogNaoPatrocinada,
        
        /// <remarks/>
        autogPatrocinadaSing,
        
        /// <remarks/>
        coopMedica,
        
        /// <remarks/>
        coopOdontologica,
        
        /// <remarks/>
        filantropia,
        
        /// <remarks/>
        medicinaGrupo,
        
        /// <remarks/>
        odontologiaGrupo,
        
        /// <remarks/>
        seguradora,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public enum st_transacao {
        
        /// <remarks/>
        ENVIO_DIOPS_CADASTRAL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public enum st_UF {
        
        /// <remarks/>
        AC,
        
        /// <remarks/>
        AL,
        
        /// <remarks/>
        AP,
        
        /// <remarks/>
        AM,
        
        /// <remarks/>
        BA,
        
        /// <remarks/>
        CE,
        
        /// <remarks/>
        DF,
        
        /// <remarks/>
        ES,
        
        /// <remarks/>
        GO,
        
        /// <remarks/>
        MA,
        
        /// <remarks/>
        MT,
        
        /// <remarks/>
        MS,
        
        /// <remarks/>
        MG,
        
        /// <remarks/>
        PA,
        
        /// <remarks/>
        PB,
        
        /// <remarks/>
        PR,
        
        /// <remarks/>
        PE,
        
        /// <remarks/>
        PI,
        
        /// <remarks/>
        RJ,
        
        /// <remarks/>
        RN,
        
        /// <remarks/>
        RS,
        
        /// <remarks/>
        RO,
        
        /// <remarks/>
        RR,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        SE,
        
        /// <remarks/>
        TO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public enum st_segmentacaoAutoMultSing {
        
        /// <remarks/>
        SPP,
        
        /// <remarks/>
        SPS,
        
        /// <remarks/>
        SSP,
        
        /// <remarks/>
        SSS,
        
        /// <remarks/>
        ST,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public enum st_cargoFuncao {
        
        /// <remarks/>
        Presidente,
        
        /// <remarks/>
        Diretor,
        
        /// <remarks/>
        Conselheiro,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_diopsCadastralAdmin {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_diopsCadastralNaoPatr {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_diopsCadastralCoop {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_diopsCadastralOdontMedGru {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_diopsCadastralSegur {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_represRN117 {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_empresaContrColig {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ans.gov.br/padroes/diops/schemas")]
    public class ct_empresaDependente {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
