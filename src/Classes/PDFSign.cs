using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace PRINONEX.Classes
{
    /// <summary>
    /// Signs a certificate PDF (Form 16, 16A, 27D) with a digital signature certificate, from a PFX/P12 file or the
    /// Windows certificate store, through iTextSharp: a visible signature box on the chosen page.
    /// </summary>
    public class PDFSign
    {
        private readonly string strSerialNumber;
        private byte[] bytPDFDocument;
        private byte[] bytPFXFile;
        private string strPFXPassword = "";

        public X509Certificate2 DigitalSignatureCertificate;
        public string SignedBy = "";
        public string SignatureText = "";
        public string SigningReason = "";
        public int SignaturePage = 1;
        /// <summary>The signature box: x and y of its lower left corner, its width and height (PDF points).</summary>
        public System.Drawing.Rectangle SignaturePosition;

        /// <summary>strSerialNumber: the serial number of the store certificate that LoadCertificate looks for first.</summary>
        public PDFSign(string strSerialNumber)
        {
            this.strSerialNumber = strSerialNumber;
        }

        /// <summary>The certificate of the key in a PFX/P12 file's bytes (read by BouncyCastle, which reads every PFX kind).</summary>
        public X509Certificate2 LoadCertificate(byte[] bytPFX, string strPassword)
        {
            bytPFXFile = bytPFX;
            strPFXPassword = strPassword;
            Pkcs12Store pkcs12 = LoadPFX(out string strAlias);
            return strAlias == null ? null : new X509Certificate2(pkcs12.GetCertificate(strAlias).Certificate.GetEncoded());
        }

        private Pkcs12Store LoadPFX(out string strAlias)
        {
            Pkcs12Store pkcs12 = new Pkcs12StoreBuilder().Build();
            pkcs12.Load(new MemoryStream(bytPFXFile), strPFXPassword.ToCharArray());
            strAlias = pkcs12.Aliases.Cast<string>().FirstOrDefault(a => pkcs12.IsKeyEntry(a));
            return pkcs12;
        }

        /// <summary>
        /// A certificate with a private key from the user's store: with blnBySerialNumber the one with that serial
        /// number (the constructor's when none is given), else the one the user picks from a list (strTitle,
        /// strMessage, intSelectionFlag an X509SelectionFlag). Null when there is none.
        /// </summary>
        public X509Certificate2 LoadCertificate(bool blnBySerialNumber, string strSerial, string strTitle, string strMessage, int intSelectionFlag)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                X509Certificate2Collection certificates = new X509Certificate2Collection(
                    store.Certificates.Cast<X509Certificate2>().Where(c => c.HasPrivateKey).ToArray());
                if (blnBySerialNumber)
                {
                    string strFind = strSerial == "" ? strSerialNumber : strSerial;
                    return certificates.Cast<X509Certificate2>().FirstOrDefault(c => string.Equals(c.SerialNumber, strFind, StringComparison.OrdinalIgnoreCase));
                }
                if (certificates.Count == 0) return null;
                X509Certificate2Collection selected = X509Certificate2UI.SelectFromCollection(certificates, strTitle, strMessage, (X509SelectionFlag)intSelectionFlag);
                return selected.Count == 0 ? null : selected[0];
            }
            finally
            {
                store.Close();
            }
        }

        public void LoadPDFDocument(string strPath)
        {
            bytPDFDocument = File.ReadAllBytes(strPath);
        }

        /// <summary>The loaded PDF signed with DigitalSignatureCertificate, the signature box showing SignatureText.</summary>
        public byte[] ApplyDigitalSignature()
        {
            if (bytPDFDocument == null) throw new InvalidOperationException("No PDF document loaded.");
            if (DigitalSignatureCertificate == null) throw new InvalidOperationException("No digital signature certificate loaded.");

            ICipherParameters key;
            Org.BouncyCastle.X509.X509Certificate[] chain;
            if (bytPFXFile != null)
            {
                Pkcs12Store pkcs12 = LoadPFX(out string strAlias);
                key = pkcs12.GetKey(strAlias).Key;
                chain = pkcs12.GetCertificateChain(strAlias).Select(e => e.Certificate).ToArray();
            }
            else
            {
                key = DotNetUtilities.GetKeyPair(DigitalSignatureCertificate.PrivateKey).Private;
                chain = new[] { DotNetUtilities.FromX509Certificate(DigitalSignatureCertificate) };
            }

            PdfReader reader = new PdfReader(bytPDFDocument);
            MemoryStream output = new MemoryStream();
            PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0');
            PdfSignatureAppearance appearance = stamper.SignatureAppearance;
            appearance.SetCrypto(key, chain, null, PdfSignatureAppearance.WincerSigned);
            appearance.Reason = SigningReason;
            appearance.SignDate = DateTime.Now;
            appearance.Layer2Text = SignatureText;
            int intPage = Math.Max(1, Math.Min(SignaturePage, reader.NumberOfPages));
            appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(SignaturePosition.X, SignaturePosition.Y,
                SignaturePosition.X + SignaturePosition.Width, SignaturePosition.Y + SignaturePosition.Height), intPage, null);
            stamper.Close();
            return output.ToArray();
        }
    }
}
