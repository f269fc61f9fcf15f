// Stand-in for the Activatar licensing library and its licence server: only the members that
// GFXMark calls. The licence server's stand-in refuses every key. A licence file counts only when
// its RSA signature verifies against the public key handed to ProductLicenseManager.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Activatar
{
    public enum LicenseStatus
    {
        Valid,
        Trial,
        Expired,
        InvalidMachine,
        Error,
        Invalid
    }

    public class ProductLicense
    {
        public LicenseStatus Status { get; internal set; }
        public string StatusReason { get; internal set; }
        internal string Machine = "";
        internal byte[] Signature = new byte[0];

        // The signed part of a licence file: its first three lines.
        internal string Body
        {
            get { return Status + "\n" + Machine + "\n" + StatusReason; }
        }

        internal static ProductLicense Invalid(string reason)
        {
            return new ProductLicense { Status = LicenseStatus.Invalid, StatusReason = reason };
        }
    }

    public class ProductLicenseManager
    {
        private readonly string _publicKeyXml;

        public ProductLicenseManager(string publicKeyXml)
        {
            _publicKeyXml = publicKeyXml;
        }

        public ProductLicense ActivateProduct2(string key, string firstName, string lastName, string email)
        {
            return ProductLicense.Invalid("The licence server refused the product key.");
        }

        public void SaveLicense(string path, ProductLicense license)
        {
            File.WriteAllText(path, license.Body + "\n" + Convert.ToBase64String(license.Signature));
        }

        public ProductLicense LoadLicense(string path)
        {
            if (!File.Exists(path))
                return ProductLicense.Invalid("There is no licence file.");

            ProductLicense license = new ProductLicense();
            try
            {
                string[] lines = File.ReadAllLines(path);
                license.Status = (LicenseStatus)Enum.Parse(typeof(LicenseStatus), lines[0]);
                license.Machine = lines[1];
                license.StatusReason = lines[2];
                license.Signature = Convert.FromBase64String(lines[3]);
            }
            catch (Exception)
            {
                return ProductLicense.Invalid("The licence file cannot be read.");
            }

            if (!IsSigned(license))
                return ProductLicense.Invalid("The licence is not signed by this product's key.");
            if (license.Machine != Environment.MachineName)
                license.Status = LicenseStatus.InvalidMachine;
            return license;
        }

        private bool IsSigned(ProductLicense license)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(_publicKeyXml);
                try
                {
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(license.Body), "SHA256", license.Signature);
                }
                catch (CryptographicException)
                {
                    return false;
                }
            }
        }
    }
}
