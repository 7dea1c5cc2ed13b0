/*
 * Decides whether a license key belongs to an owner by computing an MD5 digest from a fixed
 * prefix, a part taken from the key and the normalised owner name, then comparing it with the rest
 * of the key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Vallerel.Misc.VBS
{
    class LicenseVerificator
    {
        private string owner;

        public LicenseVerificator(string owner)
        {
            this.owner = owner;
        }

        public bool CheckHash(string hash)
        {
            string key = "00000000-0000-0000-0000-000000000000";

            // remove mask
            hash = hash.Replace("-", "");

            // Without dashes the key must be exactly 40 characters: characters 16 to 23 are the
            // embedded part, and the other 32 must equal the uppercase hex digest.
            if (hash.Length == 40)
            {
                // extract secret
                string rndstr = hash.Substring(16, 8);
                hash = hash.Substring(0, 16) + hash.Substring(24, 16);

                // calculate hash
                var text = new StringBuilder();
                text.Append(key);
                text.Append("000000000");
                text.Append(rndstr);
                // The owner is trimmed and uppercased, so " abc " and "ABC" give the same digest.
                text.Append(owner.Trim().ToUpper());

                UTF8Encoding x = new UTF8Encoding();
                byte[] textBytes = x.GetBytes(text.ToString());

                MD5 md5 = new MD5CryptoServiceProvider();
                string calculatedhash = BitConverter.ToString(md5.ComputeHash(textBytes)).Replace("-", "").ToUpper();

                // Case-sensitive comparison against an uppercase digest, so lowercase hex letters
                // in the key fail.
                return hash.Equals(calculatedhash);
            }
            return false;
        }
    }
}
