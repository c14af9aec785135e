// Stand-in for the health agency's DIOPS web service (SOAP over HTTP on localhost).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace DiopsServico
{
    public class ServicoDiops
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Ws = "http://www.ans.gov.br/diops/ws";
        private const string Schemas = "http://www.ans.gov.br/padroes/diops/schemas";

        private readonly HttpListener ouvinte = new HttpListener();

        private int sequencial;

        /// <param name="url">Prefix to listen on, ending with '/', e.g. http://localhost:8089/diops/</param>
        public ServicoDiops(string url)
        {
            ouvinte.Prefixes.Add(url);
            ouvinte.Start();
        }

        public static void Main(string[] args)
        {
            ServicoDiops servico = new ServicoDiops(args[0]);
            Console.WriteLine("Serviço DIOPS em " + args[0]);
            servico.Atende();
        }

        /// <summary>Answers the requests one after the other until Para is called.</summary>
        public void Atende()
        {
            while (true)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = ouvinte.GetContext();
                }
                catch (Exception) when (!ouvinte.IsListening)
                {
                    return;
                }

                using (HttpListenerResponse resposta = contexto.Response)
                {
                    XmlDocument pedido = new XmlDocument();
                    try
                    {
                        pedido.Load(contexto.Request.InputStream);
                    }
                    catch (XmlException)
                    {
                        resposta.StatusCode = 400;
                        continue;
                    }
                    resposta.ContentType = "text/xml; charset=utf-8";
                    EscreveRecibo(Confere(pedido.GetElementsByTagName("diopsCadastral", Schemas)[0]), resposta.OutputStream);
                }
            }
        }

        public void Para()
        {
            ouvinte.Close();
        }

        /// <summary>One message per identification field that fails its check, and one for a missing or empty operator section.</summary>
        private static List<string> Confere(XmlNode documento)
        {
            List<string> erros = new List<string>();
            XmlNode identificador = documento == null ? null : documento["identificador", Schemas];
            if (!Regex.IsMatch(Campo(identificador, "registroANS"), @"^\d{6}$"))
                erros.Add("registroANS ausente ou inválido: deve ter 6 dígitos.");
            if (Campo(identificador, "razaoSocial").Trim().Length == 0)
                erros.Add("razaoSocial ausente.");
            if (!Regex.IsMatch(Campo(identificador, "CNPJ"), @"^\d{14}$"))
                erros.Add("CNPJ ausente ou inválido: deve ter 14 dígitos.");
            if (!DateTime.TryParseExact(Campo(identificador, "periodo"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                erros.Add("periodo ausente ou inválido.");
            if (Campo(identificador, "transacao") != "ENVIO_DIOPS_CADASTRAL")
                erros.Add("transacao deve ser ENVIO_DIOPS_CADASTRAL.");
            if (documento == null || documento.SelectSingleNode("*[local-name() != 'identificador' and local-name() != 'epilogo']/*") == null)
                erros.Add("Seção da operadora ausente ou vazia.");
            return erros;
        }

        private static string Campo(XmlNode identificador, string nome)
        {
            XmlElement campo = identificador == null ? null : identificador[nome, Schemas];
            return campo == null ? "" : campo.InnerText;
        }

        /// <summary>The reciboCadastral: the next sequence number, date and time when accepted, else the errors.</summary>
        private void EscreveRecibo(List<string> erros, Stream saida)
        {
            XmlWriterSettings formato = new XmlWriterSettings();
            formato.Encoding = new UTF8Encoding(false);
            using (XmlWriter xml = XmlWriter.Create(saida, formato))
            {
                xml.WriteStartElement("soap", "Envelope", Soap);
                xml.WriteStartElement("soap", "Body", Soap);
                xml.WriteStartElement("reciboCadastral", Ws);
                if (erros.Count == 0)
                {
                    DateTime agora = DateTime.Now;
                    xml.WriteStartElement("identificacaoTransacao", Schemas);
                    xml.WriteElementString("tipoTransacaoRecebida", Schemas, "ENVIO_DIOPS_CADASTRAL");
                    xml.WriteElementString("sequencialTransacao", Schemas, (++sequencial).ToString(CultureInfo.InvariantCulture));
                    xml.WriteElementString("dataRegistroTransacao", Schemas, agora.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    xml.WriteElementString("horaRegistroTransacao", Schemas, agora.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
                    xml.WriteEndElement();
                }
                foreach (string erro in erros)
                {
                    xml.WriteElementString("erro", Schemas, erro);
                }
                xml.WriteEndDocument();
            }
        }
    }
}
