/*
 * Checks a stored license against a key. The constructor picks a hash method from the registry.
 * IsValid reads the hash recorded in license.bin under the ProgramData path and compares it with
 * an uppercase hex SHA-1 of LicenseKey, so LicenseKey must be set before IsValid is called.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Util;

namespace VelmeNix
{
    public class License
    {
        public string LicenseKey { get; set; }

        public EncryptionMethod EncryptionType { get; set; }
        
        
        /// <summary>
        /// An empty registry value falls back to MD5; any other value must match an enum member
        /// name or Enum.Parse throws.
        /// </summary>
        public License()
        {
            string method = RegistryHelper.GetValue("EncryptionMethod", RegKey.License);
            if(method != string.Empty)
                EncryptionType = (EncryptionMethod)Enum.Parse(typeof(EncryptionMethod), method);
            else
                EncryptionType = EncryptionMethod.MD5;
        }

        public bool IsValid()
        {
            var programDataPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
            var filePath = programDataPath + @"\license.bin";

            var hashFromFile = GetLicenseHashFromFile(filePath);
            var hashFromAppkey = Hash(LicenseKey);

            if(hashFromFile != hashFromAppkey)
                return  false;

            return true;
        }

        
        private string GetLicenseHashFromFile(string path)
        {
            // The current time string is the default, so a missing file or one without a LICENCE:
            // line returns a value unrelated to the key.
            var licenseHash = DateTime.Now.ToLongTimeString();

            if(File.Exists(path) == false)
                return licenseHash;
                
            var reader = new StreamReader(path);
            string line;
                
            // When several lines start with LICENCE:, the last one wins.
            while ((line = reader.ReadLine()) != null)
                if(line.StartsWith("LICENCE:"))
                    licenseHash = line.Replace("LICENCE:", "").Trim();
                
            reader.Close();

            return licenseHash;
        }
        

        private static string Hash(String input)
        {
			// Null or empty input is returned unchanged, so IsValid then compares the file value
			// against null or an empty string.
			if (String.IsNullOrEmpty(input))
				return input;

			using (var sha = new SHA1Managed())
			{
				byte[] bytes = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
				// Each of the 20 SHA-1 bytes becomes two uppercase hex digits, giving 40
				// characters; e.g. byte 0x0A appends "0A".
				var builder = new StringBuilder(bytes.Length * 2);
				foreach (byte b in bytes)
					builder.Append(b.ToString("X2"));
				return builder.ToString();
			}
		}

        
        public enum EncryptionMethod
        {
            MD5,
            SHA1
        }
    }

}
