using System;
using System.IO;
using System.Text;
using System.util;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace PRINONEX.Classes
{
    /// <summary>
    /// A signing certificate read from a .pfx/.p12 file: its private key and certificate chain. A wrong password or a
    /// file without a key throws.
    /// </summary>
    public class Cert
    {
        public ICipherParameters PrivateKey { get; private set; }
        public X509Certificate[] Chain { get; private set; }

        public Cert(string CertificatePath, string Password)
        {
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            using (FileStream stream = File.OpenRead(CertificatePath))
                store.Load(stream, (Password ?? "").ToCharArray());

            foreach (string strAlias in store.Aliases)
            {
                if (!store.IsKeyEntry(strAlias)) continue;
                PrivateKey = store.GetKey(strAlias).Key;
                X509CertificateEntry[] chain = store.GetCertificateChain(strAlias);
                Chain = new X509Certificate[chain.Length];
                for (int intI = 0; intI < chain.Length; intI++) Chain[intI] = chain[intI].Certificate;
                return;
            }
            throw new InvalidOperationException("The certificate file holds no private key.");
        }
    }

    /// <summary>Document information (Title, Author ...) written into the signed PDF.</summary>
    public class MetaData
    {
        public INullValueDictionary<string, string> Info { get; set; }
    }

    /// <summary>Signs a PDF file into another with a Cert, on the first page.</summary>
    public class PDFSigner
    {
        private readonly string strInputPath;
        private readonly string strOutputPath;
        private readonly Cert cert;
        private readonly MetaData metaData;

        public PDFSigner(string InputPath, string OutputPath, Cert Certificate, MetaData Meta)
        {
            strInputPath = InputPath;
            strOutputPath = OutputPath;
            cert = Certificate;
            metaData = Meta;
        }

        /// <summary>
        /// Signs with the reason, contact and location given. A visible signature is drawn in the rectangle
        /// (x, y)-(x1, y1) of page 1; with CustomText its text names the signer, the date, and only those of reason,
        /// contact and location whose Visible flag is set, otherwise it is the library's own text.
        /// </summary>
        public void Sign(string Reason, string Contact, string Location, bool SignatureVisible, int x, int y, int x1, int y1,
                         bool ReasonVisible, bool ContactVisible, bool LocationVisible, bool CustomText)
        {
            PdfReader reader = new PdfReader(strInputPath);
            using (FileStream output = new FileStream(strOutputPath, FileMode.Create, FileAccess.Write))
            {
                PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0');
                if (metaData != null && metaData.Info != null) stamper.MoreInfo = metaData.Info;

                PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                appearance.SetCrypto(cert.PrivateKey, cert.Chain, null, PdfSignatureAppearance.WincerSigned);
                appearance.Reason = Reason;
                appearance.Contact = Contact;
                appearance.Location = Location;
                if (SignatureVisible)
                {
                    appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(x, y, x1, y1), 1, null);
                    if (CustomText)
                    {
                        StringBuilder text = new StringBuilder();
                        text.Append("Digitally signed by ").Append(PdfPkcs7.GetSubjectFields(cert.Chain[0]).GetField("CN"));
                        text.Append("\nDate: ").Append(appearance.SignDate.ToString("dd/MM/yyyy HH:mm:ss"));
                        if (ReasonVisible) text.Append("\nReason: ").Append(Reason);
                        if (ContactVisible) text.Append("\nContact: ").Append(Contact);
                        if (LocationVisible) text.Append("\nLocation: ").Append(Location);
                        appearance.Layer2Text = text.ToString();
                    }
                }
                stamper.Close();
            }
            reader.Close();
        }
    }
}
