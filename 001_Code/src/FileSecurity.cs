/*
 * Encrypts and decrypts a file in place with DES, using the same fixed 8-character ASCII string as
 * both key and IV. EnFile reads the whole file into memory, truncates it, and writes back the
 * ciphertext. DeFile reverses this and returns false instead of throwing on failure. Both methods
 * must use the same key string, or decryption fails.
 */
using System.Text;
using System.Security.Cryptography;
using System.IO;

public class FileSecurity
{
  /// <summary>
  /// 创建随机的密钥
  /// </summary>
  public static string CreatKey()
  {
    // Base64 of the 8-byte DES key is 12 characters, so the first 8 give an 8-byte ASCII string,
    // the length DES needs.
    DESCryptoServiceProvider desProvider = DES.Create()
              as DESCryptoServiceProvider;
    //密钥要能按ASCII原样读回,用Base64字符表示随机字节
    return System.Convert.ToBase64String(desProvider.Key).Substring(0, 8);
  }

  /// <summary>
  /// 给文件加密
  /// </summary>
  /// <param name="file">FileInfo对象</param>
  /// <returns>加密成功或失败</returns>
  public static bool EnFile(FileInfo file)
  {
    if (!file.Exists)
      throw new FileNotFoundException("找不到将要进行加密的文件！");

    string tCode = "CHANGEME";
    FileStream inFileStream = null;
    byte[] iByteArray = null;

    DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
    desProvider.Key = System.Text.Encoding.ASCII.GetBytes(tCode);
    desProvider.IV = System.Text.Encoding.ASCII.GetBytes(tCode);
    ICryptoTransform desEncrypt = desProvider.CreateEncryptor();


    // The whole file must be read before the next step opens it with FileMode.Create, which
    // truncates it.
    using (inFileStream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
    {
      iByteArray = new byte[inFileStream.Length];
      inFileStream.Read(iByteArray, 0, iByteArray.Length);
    }
    using (inFileStream = new FileStream(file.FullName, FileMode.Create, FileAccess.Write))
    {
      // Disposing the CryptoStream writes the final padded block, so the output grows to the next
      // multiple of 8 (10 bytes become 16, and 16 become 24).
      using (CryptoStream cs = new CryptoStream(inFileStream, desEncrypt, CryptoStreamMode.Write))
      {
        cs.Write(iByteArray, 0, iByteArray.Length);
      }
    }
    // Failures here are thrown to the caller, not reported as false.
    return true;
  }

  /// <summary>
  /// 给文件解密
  /// </summary>
  /// <param name="file">FileInfo对象</param>
  public static bool DeFile(FileInfo file)
  {
    if (!file.Exists)
      throw new FileNotFoundException("找不到将要进行解密的文件！");

    bool flag = false;
    string tCode = "CHANGEME";
    FileStream inFileStream = null;
    byte[] oByteArray = null;
    int total = 0;
    bool rewritten = false;//文件是否已被改写

    try
    {
      using (inFileStream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
      {
        DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
        desProvider.Key = System.Text.Encoding.ASCII.GetBytes(tCode);
        desProvider.IV = System.Text.Encoding.ASCII.GetBytes(tCode);
        ICryptoTransform desDecrypt = desProvider.CreateDecryptor();
        using (CryptoStream cs = new CryptoStream(inFileStream, desDecrypt, CryptoStreamMode.Read))
        {
          // The ciphertext length is an upper bound, because padding only adds bytes.
          oByteArray = new byte[inFileStream.Length];
          int read;
          // Read can return fewer bytes than requested, so loop; total ends at the real plaintext
          // length, such as 10 for a 16-byte file.
          while (total < oByteArray.Length && (read = cs.Read(oByteArray, total, oByteArray.Length - total)) > 0)
            total += read;
        }
      }
      using (inFileStream = new FileStream(file.FullName, FileMode.Create, FileAccess.Write))
      {
        // From here on the original content is gone, so a failure must restore the file's
        // encryption.
        rewritten = true;
        inFileStream.Write(oByteArray, 0, total);
      }
      flag = true;
    }
    catch
    {
      if (rewritten)
        EnFile(file);//已改写的文件重新加密,未改写的保持原样
      // Exceptions are swallowed, and the caller sees only false.
      flag = false;
    }
    return flag;
  }
}
