/*
 * Static helpers that load a named assembly from an encrypted file in the application directory.
 * CurrentDomain_AssemblyResolve is shaped as an AppDomain.AssemblyResolve handler. For names
 * starting with "ClassDivLib" it calls asmLoad, which reads an IV and a salt and derives a key
 * through CreateRijndael. It then decrypts a length-and-marker header, the assembly bytes and a
 * SHA-256 hash, checks them, and loads the bytes. Failures are shown in a message box and the
 * handler returns null.
 */
namespace TORBENOR.FB.ClientBizLogic
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Windows.Forms;


    /// <summary>
    /// 安全类
    /// </summary>
    public static class TORBENORSafety
    {
        ///<summary>
        ///处理CLR程序集解析事件   
        ///</summary> 
        ///<returns>程序集实例</returns>     
        public static Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            Assembly asm = null;

            try
            {
                AppDomain domain = (AppDomain)sender;
                // The simple name is the display name up to the first comma. Because StartsWith is
                // used, any name with this prefix maps to the same file.
                String name = args.Name.Split(',')[0];
                if (name.StartsWith("ClassDivLib"))
                {
                    asm = asmLoad("ClassDivLib", "ASSEMBLY_KEY_PLACEHOLDER");
                }
            }
            catch (Exception ex)
            {
                //方便开发和失败调试
                MessageBox.Show("加载程序集" + args.Name + "时出错，错误信息：" + ex.Message);
            }

            // Returning null for other names lets the runtime report the assembly as unresolved.
            return asm;
        }
        #region 密码
        public static SymmetricAlgorithm CreateRijndael(string password, byte[] salt)
        {
            // The 32-byte key comes from the password and salt with SHA256 and 1000 iterations.
            // KeySize is set first so the 32-byte key is accepted. The caller supplies the IV.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, salt, "SHA256", 1000);
            SymmetricAlgorithm sma = Rijndael.Create();
            sma.KeySize = 256;
            sma.Key = pdb.GetBytes(32);
            sma.Padding = PaddingMode.PKCS7;
            return sma;
        }

        #region 实现
        private static Assembly asmLoad(string asmName, string key)
        {
            Assembly asm = null;
            FileStream fsSource = null;

            // A missing file returns null without an exception.
            string fileName = System.AppDomain.CurrentDomain.BaseDirectory + asmName + ".obnotix";
            if (!File.Exists(fileName))
                return null;

            fsSource = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            int filelength = (int)fsSource.Length;
            byte[] fileData = new byte[filelength];
            int rByte = 0;

            // The file starts with a plain 16-byte IV and a 16-byte salt. These reads advance the
            // stream, so decryption begins at byte 32.
            byte[] iv = new byte[16];
            fsSource.Read(iv, 0, 16);
            byte[] salt = new byte[16];
            fsSource.Read(salt, 0, 16);


            SymmetricAlgorithm sma = CreateRijndael(key, salt);
            sma.IV = iv;


            Int64 thefilelength = -1;
            HashAlgorithm sha256 = SHA256.Create();


            CryptoStream cs = new CryptoStream(fsSource, sma.CreateDecryptor(), CryptoStreamMode.Read);
            // cs2 only feeds written bytes through SHA-256 and discards them into Stream.Null.
            CryptoStream cs2 = new CryptoStream(Stream.Null, sha256, CryptoStreamMode.Write);
            BinaryReader br = new BinaryReader(cs);
            // The decrypted header is an Int64 payload length followed by a UInt64 marker. A wrong
            // marker throws, and the resolve handler catches the exception.
            thefilelength = br.ReadInt64();
            UInt64 thefilevalue = br.ReadUInt64();


            if (0xFC010203040506CF != thefilevalue)
                throw new ApplicationException("文件被破坏，请重新安装！");




            try
            {
                // Only the rByte bytes actually read are hashed.
                rByte = cs.Read(fileData, 0, (int)thefilelength);
                cs2.Write(fileData, 0, rByte);
                cs2.Flush();
                // Closing cs2 finalises the hash, so sha256.Hash is only valid after this point.
                cs2.Close();

                byte[] hash = sha256.Hash;
                byte[] storedHashValue = new byte[sha256.HashSize / 8];


                // The stored hash directly follows the payload in the decrypted stream. A short
                // read or a mismatch means the file is damaged.
                int rByte0 = cs.Read(storedHashValue, 0, storedHashValue.Length);
                if (storedHashValue.Length != rByte0)
                    throw new ApplicationException("文件被破坏，请重新安装！");

                if (!CheckByteArrays(storedHashValue, hash))
                    throw new ApplicationException("文件被破坏，请重新安装！");

                cs.Flush();
                cs.Close();


                if (rByte != thefilelength)
                    throw new ApplicationException("文件大小不匹配");

                // The assembly is loaded from the byte array, not from a file path.
                asm = System.AppDomain.CurrentDomain.Load(fileData);

                return asm;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 字节数组比较
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="b2"></param>
        /// <returns></returns>
        private static bool CheckByteArrays(byte[] b1, byte[] b2)
        {
            // Arrays are equal only if their lengths match and every byte matches. The loop stops
            // at the first difference, and two empty arrays compare equal.
            if (b1.Length == b2.Length)
            {
                for (int i = 0; i < b1.Length; i++)
                {
                    if (b1[i] != b2[i])
                        return false;
                }
                return true;
            }
            else
                return false;
        }
        #endregion



        #endregion


    }
}
