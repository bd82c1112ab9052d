/*
 * Saves a list of strings to a DES-encrypted file and reads them back. One provider, given its key
 * and IV in the constructor, serves both directions. BinaryWriter stores each string with a length
 * prefix, and reading goes on until the decrypted stream ends.
 */
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

namespace DesktopWallpaper
{
    public class StringBin
    {
        private DESCryptoServiceProvider des;
        private byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8 };
        private byte[] iv = { 0, 2, 8, 0, 1, 7, 9, 1 };
        public StringBin()
        {
            des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.Key = key;
            des.IV = iv;
        }

        public void StringToBinFile(string filename, ArrayList strings)
        {
            FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            CryptoStream cs = new CryptoStream(fs, des.CreateEncryptor(), CryptoStreamMode.Write);
            BinaryWriter bw = new BinaryWriter(cs);
            try
            {
                foreach (string s in strings)
                    bw.Write(s);
                // Closing the writer also closes the crypto stream, which writes the final padded
                // block before the file is closed.
                bw.Close();
            }
            finally
            {
                fs.Close();
            }
        }

        public void StringFromBinFile(string filename, ArrayList strings)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            CryptoStream cs = new CryptoStream(fs, des.CreateDecryptor(), CryptoStreamMode.Read);
            BinaryReader br = new BinaryReader(cs);
            // The list is cleared before any decryption, so its old contents are lost even if
            // reading then fails.
            strings.Clear();
            try
            {
                // The loop ends only when ReadString reaches the end of the decrypted data and
                // throws EndOfStreamException.
                while (true)
                {
                    string s = br.ReadString();
                    strings.Add(s);
                }
            }
            catch (EndOfStreamException)
            {
                br.Close();
            }
            finally
            {
                fs.Close();
            }
        }

    }
}
