/*
 * Stand-in for the FirmaXadesNet library (not served by the package registry here): only the
 * members the invoicing program calls. Sign writes a real enveloped XAdES-EPES signature with
 * System.Security.Cryptography.Xml: RSA-SHA256 over the document and over the signed properties,
 * which hold the signing time, the signing certificate and the signature policy with its hash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using FirmaXadesNet.Crypto;
using FirmaXadesNet.Signature;
using FirmaXadesNet.Signature.Parameters;
using FirmaXadesNet.Utils;

namespace FirmaXadesNet
{
    public class XadesService
    {
        /// <summary>
        /// Every signature is built enveloped and appended inside the document element, whatever
        /// SignaturePackaging holds. The library itself offers other packagings through that
        /// parameter.
        /// </summary>
        public SignatureDocument Sign(Stream input, SignatureParameters parameters)
        {
            XmlDocument documento = new XmlDocument { PreserveWhitespace = true };
            documento.Load(input);
            X509Certificate2 certificado = parameters.Signer.Certificate;
            string id = Guid.NewGuid().ToString();

            FirmaConObjetos firma = new FirmaConObjetos(documento) { SigningKey = certificado.GetRSAPrivateKey() };
            firma.Signature.Id = "Signature-" + id;
            firma.SignedInfo.SignatureMethod = XmlDsig.RsaSha256;
            firma.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;

            Reference referenciaDocumento = new Reference("") { Id = "Reference-" + id, DigestMethod = XmlDsig.Sha256 };
            referenciaDocumento.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            firma.AddReference(referenciaDocumento);

            KeyInfo keyInfo = new KeyInfo { Id = "KeyInfoId-" + id };
            keyInfo.AddClause(new KeyInfoX509Data(certificado));
            keyInfo.AddClause(new RSAKeyValue(certificado.GetRSAPublicKey()));
            firma.KeyInfo = keyInfo;

            DataObject propiedades = new DataObject { Data = XmlDsig.Propiedades(id, certificado, parameters.SignaturePolicyInfo).ChildNodes };
            firma.AddObject(propiedades);
            Reference referenciaPropiedades = new Reference("#SignedProperties-" + id)
            {
                Type = XmlDsig.TipoSignedProperties,
                DigestMethod = XmlDsig.Sha256
            };
            referenciaPropiedades.AddTransform(new XmlDsigExcC14NTransform());
            firma.AddReference(referenciaPropiedades);

            firma.ComputeSignature();
            documento.DocumentElement.AppendChild(documento.ImportNode(firma.GetXml(), true));
            return new SignatureDocument(documento);
        }
    }

    /// <summary>
    /// Finds the signed properties inside the signature's own objects while the signature is
    /// computed, before it is part of the document.
    /// </summary>
    internal class FirmaConObjetos : SignedXml
    {
        public FirmaConObjetos(XmlDocument documento) : base(documento) { }

        public override XmlElement GetIdElement(XmlDocument documento, string id)
        {
            XmlElement elemento = base.GetIdElement(documento, id);
            if (elemento != null) return elemento;
            foreach (DataObject objeto in Signature.ObjectList)
            {
                if (objeto.GetXml().SelectSingleNode("//*[@Id='" + id + "']") is XmlElement encontrado) return encontrado;
            }
            return null;
        }
    }
}

namespace FirmaXadesNet.Crypto
{
    public class Signer
    {
        public X509Certificate2 Certificate { get; }

        public Signer(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }
    }
}

namespace FirmaXadesNet.Signature
{
    public class SignatureDocument
    {
        public XmlDocument Document { get; }

        public SignatureDocument(XmlDocument document)
        {
            Document = document;
        }

        public void Save(string fileName)
        {
            Document.Save(fileName);
        }
    }
}

namespace FirmaXadesNet.Signature.Parameters
{
    public enum SignaturePackaging
    {
        ENVELOPED
    }

    public class SignaturePolicyInfo
    {
        public string PolicyIdentifier { get; set; }
        public string PolicyHash { get; set; }
    }

    public class SignatureParameters
    {
        public SignaturePolicyInfo SignaturePolicyInfo { get; set; }
        public SignaturePackaging SignaturePackaging { get; set; }
        public Signer Signer { get; set; }
    }
}

namespace FirmaXadesNet.Utils
{
    /// <summary>
    /// Algorithm names and the XAdES QualifyingProperties element.
    /// </summary>
    internal static class XmlDsig
    {
        public const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        public const string Sha256 = "http://www.w3.org/2001/04/xmlenc#sha256";
        public const string Sha1 = "http://www.w3.org/2000/09/xmldsig#sha1";
        public const string Xades = "http://uri.etsi.org/01903/v1.3.2#";
        public const string TipoSignedProperties = "http://uri.etsi.org/01903#SignedProperties";

        public static XmlElement Propiedades(string id, X509Certificate2 certificado, SignaturePolicyInfo politica)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement raiz = doc.CreateElement("ds", "Object", SignedXml.XmlDsigNamespaceUrl);
            XmlElement calificantes = Agregar(raiz, "QualifyingProperties", Xades);
            calificantes.SetAttribute("Target", "#Signature-" + id);
            XmlElement firmadas = Agregar(calificantes, "SignedProperties", Xades);
            firmadas.SetAttribute("Id", "SignedProperties-" + id);
            XmlElement propiedadesFirma = Agregar(firmadas, "SignedSignatureProperties", Xades);
            Agregar(propiedadesFirma, "SigningTime", Xades).InnerText = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");

            XmlElement cert = Agregar(Agregar(propiedadesFirma, "SigningCertificate", Xades), "Cert", Xades);
            XmlElement digestoCert = Agregar(cert, "CertDigest", Xades);
            Agregar(digestoCert, "DigestMethod", SignedXml.XmlDsigNamespaceUrl).SetAttribute("Algorithm", Sha256);
            using (SHA256 sha = SHA256.Create())
            {
                Agregar(digestoCert, "DigestValue", SignedXml.XmlDsigNamespaceUrl).InnerText = Convert.ToBase64String(sha.ComputeHash(certificado.RawData));
            }
            XmlElement emisorSerie = Agregar(cert, "IssuerSerial", Xades);
            Agregar(emisorSerie, "X509IssuerName", SignedXml.XmlDsigNamespaceUrl).InnerText = certificado.Issuer;
            Agregar(emisorSerie, "X509SerialNumber", SignedXml.XmlDsigNamespaceUrl).InnerText = SerieDecimal(certificado.GetSerialNumber());

            XmlElement politicaId = Agregar(Agregar(propiedadesFirma, "SignaturePolicyIdentifier", Xades), "SignaturePolicyId", Xades);
            Agregar(Agregar(politicaId, "SigPolicyId", Xades), "Identifier", Xades).InnerText = politica.PolicyIdentifier;
            XmlElement hashPolitica = Agregar(politicaId, "SigPolicyHash", Xades);
            Agregar(hashPolitica, "DigestMethod", SignedXml.XmlDsigNamespaceUrl).SetAttribute("Algorithm", Sha1);
            Agregar(hashPolitica, "DigestValue", SignedXml.XmlDsigNamespaceUrl).InnerText = politica.PolicyHash;
            return raiz;
        }

        private static XmlElement Agregar(XmlElement padre, string nombre, string espacio)
        {
            XmlElement hijo = padre.OwnerDocument.CreateElement(espacio == Xades ? "xades" : "ds", nombre, espacio);
            padre.AppendChild(hijo);
            return hijo;
        }

        /// <summary>
        /// The certificate serial (little-endian bytes) as a decimal number.
        /// </summary>
        private static string SerieDecimal(byte[] serieInvertida)
        {
            byte[] positivo = new byte[serieInvertida.Length + 1];
            Array.Copy(serieInvertida, positivo, serieInvertida.Length);
            return new System.Numerics.BigInteger(positivo).ToString();
        }
    }
}
