/*
 * Turns a string into uppercase hexadecimal DES ciphertext and back, with the key and IV built
 * from the two constant strings. Encrypt encodes the text with Encoding.Default, encrypts it and
 * writes each output byte as two hex digits. Decrypt undoes these steps in reverse order. Both
 * methods build a new provider, key and IV on each call and share no state, and both return an
 * empty string when any step throws.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace AlmeTra.Device
{
    public class DBSecurity
    {
        /// <summary>
        /// Each constant must split on commas into at least eight decimal parts from 0 to 255.
        /// Convert.ToByte on each part builds the 8-byte key or IV.
        /// </summary>
        private const string sKey = "1,2,3,4,5,6,7,8";
        private const string sIV = "8,7,6,5,4,3,2,1";

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="pToEncrypt">待加密字符串</param>
        /// <returns>加密结果</returns>
        public static string Encrypt(string pToEncrypt)
        {
            // A null input makes GetBytes throw, and the catch turns that into an empty string. An
            // empty input still encrypts to one padded block of 16 hex characters.
            try
            {
                DESCryptoServiceProvider objDESCrypto = new DESCryptoServiceProvider();
                // Encoding.Default follows the machine's ANSI code page, so Decrypt gets the same
                // text back only under the same code page.
                byte[] byData = System.Text.Encoding.Default.GetBytes(pToEncrypt);

                byte[] byTempKey = new byte[8];
                string[] aTempKey = sKey.Split(new Char[] { ',' });
                // Exactly eight parts are read because DES takes an 8-byte key; assigning any
                // other length to Key throws.
                for (int i = 0; i <= 7; i++)
                {
                    byTempKey[i] = Convert.ToByte(aTempKey[i]);
                }
                objDESCrypto.Key = byTempKey;


                byte[] byTempIV = new byte[8];
                string[] aTempIV = sIV.Split(new Char[] { ',' });
                for (int i = 0; i <= 7; i++)
                {
                    byTempIV[i] = Convert.ToByte(aTempIV[i]);
                }
                objDESCrypto.IV = byTempIV;


                System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream();
                // The provider's default mode is CBC with PKCS7 padding. Output is the input
                // length rounded up to the next multiple of 8, plus a full block when it is
                // already aligned: 5 bytes give 8, and 8 bytes give 16.
                CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objDESCrypto.CreateEncryptor(), CryptoStreamMode.Write);
                objCryptoStream.Write(byData, 0, byData.Length);
                // FlushFinalBlock writes the padded last block; without it the memory stream would
                // lack the final 8 bytes.
                objCryptoStream.FlushFinalBlock();


                // {0:X2} gives two uppercase hex digits per byte, so 16 cipher bytes become a
                // 32-character string.
                StringBuilder s = new StringBuilder();
                foreach (byte b in objMemoryStream.ToArray())
                    s.AppendFormat("{0:X2}", b);


                return s.ToString();
            }
            catch { return ""; }


        }
        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="pToDecrypt">待解密字符串</param>
        /// <returns>解密结果</returns>
        public static string Decrypt(string pToDecrypt)
        {
            try
            {
                DESCryptoServiceProvider objDESCrypto = new DESCryptoServiceProvider();
                // Every two hex characters form one byte. With an odd length, the integer division
                // drops the last character.
                byte[] byData = new byte[pToDecrypt.Length / 2];
                for (int x = 0; x < pToDecrypt.Length / 2; x++)
                {
                    // Base-16 parsing accepts upper- or lowercase digits; a non-hex pair throws,
                    // and Decrypt returns an empty string.
                    byData[x] = (byte)Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16);
                }


                byte[] byTempKey = new byte[8];
                string[] aTempKey = sKey.Split(new Char[] { ',' });
                for (int i = 0; i <= 7; i++)
                    byTempKey[i] = Convert.ToByte(aTempKey[i]);
                objDESCrypto.Key = byTempKey;


                byte[] byTempIV = new byte[8];
                string[] aTempIV = sIV.Split(new Char[] { ',' });
                for (int i = 0; i <= 7; i++)
                    byTempIV[i] = Convert.ToByte(aTempIV[i]);
                objDESCrypto.IV = byTempIV;

                MemoryStream objMemoryStream = new MemoryStream();
                CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objDESCrypto.CreateDecryptor(), CryptoStreamMode.Write);
                objCryptoStream.Write(byData, 0, byData.Length);
                // FlushFinalBlock checks and strips the padding. Invalid padding, or data that is
                // not a multiple of 8 bytes, throws here and leads to an empty result.
                objCryptoStream.FlushFinalBlock();

                // Uses the same Encoding.Default as Encrypt to turn the plaintext bytes back into
                // text.
                return (System.Text.Encoding.Default.GetString(objMemoryStream.ToArray()));
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
