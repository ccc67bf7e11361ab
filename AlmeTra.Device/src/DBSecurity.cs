using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace AlmeTra.Device
{
    public class DBSecurity
    {
        private const string sKey = "1,2,3,4,5,6,7,8";
        private const string sIV = "8,7,6,5,4,3,2,1";

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="pToEncrypt">待加密字符串</param>
        /// <returns>加密结果</returns>
        public static string Encrypt(string pToEncrypt)
        {
            try
            {
                DESCryptoServiceProvider objDESCrypto = new DESCryptoServiceProvider();
                byte[] byKey = System.Text.Encoding.Default.GetBytes(pToEncrypt);

                byte[] byTempKey = new byte[8];
                string[] aTempKey = new string[8];

                aTempKey = sKey.Split(new Char[] { ',' });
                for (int i = 0; i <= 7; i++)
                {
                    byTempKey[i] = Convert.ToByte(aTempKey[i].ToString());
                }
                objDESCrypto.Key = byTempKey;


                byte[] byTempIV = new byte[8];
                string[] aTempIV = new string[8];

                aTempIV = sIV.Split(new Char[] { ',' });
                for (int i = 0; i <= 7; i++)
                {
                    byTempIV[i] = Convert.ToByte(aTempIV[i].ToString());
                }
                objDESCrypto.IV = byTempIV;


                System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream();
                CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objDESCrypto.CreateEncryptor(), CryptoStreamMode.Write);
                objCryptoStream.Write(byKey, 0, byKey.Length);
                objCryptoStream.FlushFinalBlock();


                StringBuilder s = new StringBuilder();
                foreach (byte b in objMemoryStream.ToArray())
                    s.AppendFormat("{0:X2}", b);


                s.ToString();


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
                byte[] byKey = new byte[pToDecrypt.Length / 2];
                for (int x = 0; x < pToDecrypt.Length / 2; x++)
                {
                    int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                    byKey[x] = (byte)i;
                }


                byte[] byTempKey = new byte[8];
                string[] aTempKey = new string[8];


                aTempKey = sKey.Split(new Char[] { ',' });
                for (int i = 0; i <= 7; i++)
                    byTempKey[i] = Convert.ToByte(aTempKey[i].ToString());
                objDESCrypto.Key = byTempKey;


                byte[] byTempIV = new byte[8];
                string[] aTempIV = new string[8];
                aTempIV = sIV.Split(new Char[] { ',' });
                for (int i = 0; i <= 7; i++)
                    byTempIV[i] = Convert.ToByte(aTempIV[i].ToString());
                objDESCrypto.IV = byTempIV;

                MemoryStream objMemoryStream = new MemoryStream();
                CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objDESCrypto.CreateDecryptor(), CryptoStreamMode.Write);
                objCryptoStream.Write(byKey, 0, byKey.Length);
                objCryptoStream.FlushFinalBlock();

                StringBuilder s = new StringBuilder();
                return (System.Text.Encoding.Default.GetString(objMemoryStream.ToArray()));
            }
            catch (Exception ex)
            {
                string m = ex.Message.ToString();
                return "";
            }
        }
    }
}
