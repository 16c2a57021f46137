// Stand-in for the ZcreditSigner PDF-signing library (not served): signs a PDF with the key and
// certificate of a .pfx file, through PDFsharp's digital signatures and a BouncyCastle CMS signature.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Signatures;

namespace ZcreditSigner
{
    public class Cert
    {
        public Cert(string pfxPath, string password)
        {
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            using (FileStream fs = File.OpenRead(pfxPath))
                store.Load(fs, password.ToCharArray());
            string alias = store.Aliases.First(store.IsKeyEntry);
            Key = store.GetKey(alias).Key;
            Chain = store.GetCertificateChain(alias).Select(c => c.Certificate).ToList();
        }

        internal AsymmetricKeyParameter Key { get; }
        internal List<X509Certificate> Chain { get; }
    }

    public class MetaData
    {
        public string Author { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
        public string Creator { get; set; }
        public string Producer { get; set; }
    }

    public class PDFSigner
    {
        private readonly string m_Input, m_Output;
        private readonly Cert m_Cert;
        private readonly MetaData m_Meta;

        public PDFSigner(string input, string output, Cert cert, MetaData meta)
        {
            m_Input = input;
            m_Output = output;
            m_Cert = cert;
            m_Meta = meta;
        }

        /// <summary>Writes the output file: the input with its metadata and an invisible signature.</summary>
        public void Sign(string reason, string contact, string location, bool visible)
        {
            PdfDocument doc = PdfReader.Open(m_Input, PdfDocumentOpenMode.Modify);
            doc.Info.Author = m_Meta.Author;
            doc.Info.Title = m_Meta.Title;
            doc.Info.Subject = m_Meta.Subject;
            doc.Info.Keywords = m_Meta.Keywords;
            doc.Info.Creator = m_Meta.Creator;
            DigitalSignatureOptions options = new DigitalSignatureOptions { Reason = reason, ContactInfo = contact, Location = location };
            DigitalSignatureHandler.ForDocument(doc, new CmsSigner(m_Cert), options);
            doc.Save(m_Output);
        }

        private class CmsSigner : IDigitalSigner
        {
            private readonly Cert m_Cert;

            public CmsSigner(Cert cert)
            {
                m_Cert = cert;
            }

            public string CertificateName
            {
                get { return m_Cert.Chain[0].SubjectDN.ToString(); }
            }

            public Task<int> GetSignatureSizeAsync()
            {
                return Task.FromResult(8192);
            }

            /// <summary>A detached CMS signature over the signed byte ranges, read in one call as PDFsharp's stream wants.</summary>
            public Task<byte[]> GetSignatureAsync(Stream stream)
            {
                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
                CmsSignedDataGenerator gen = new CmsSignedDataGenerator();
                gen.AddSigner(m_Cert.Key, m_Cert.Chain[0], CmsSignedGenerator.DigestSha256);
                gen.AddCertificates(CollectionUtilities.CreateStore(m_Cert.Chain));
                return Task.FromResult(gen.Generate(new CmsProcessableByteArray(data), false).GetEncoded());
            }
        }
    }
}
