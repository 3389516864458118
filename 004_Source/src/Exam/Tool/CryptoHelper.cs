/*
 * Turns an object into bytes with BinaryFormatter, encrypts them with a symmetric cipher into a
 * file, and reads such a file back into an object. The constructor builds one encryptor and one
 * decryptor from a key and fixed IV, and both instance methods reuse them; the static helpers
 * build a TripleDES instance on each call.
 */
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;


namespace Exam.Tool
{
	public class CryptoHelper
	{
		// 分块大小，每块读入的byte个数
		private const int BufferSize = 1024;

		private ICryptoTransform encryptor;
		private ICryptoTransform decryptor;
		/// <summary>
		/// The key string's UTF-8 bytes become the cipher key, so their count must be a length the
		/// algorithm accepts, such as 16 or 24 for TripleDES, or setting Key throws.
		/// </summary>
		public CryptoHelper( string algorithmName, string key )
		{
			// 创建加解密对象
			SymmetricAlgorithm algorithm = SymmetricAlgorithm.Create( algorithmName );

			// 设置密钥和偏移量
			algorithm.Key = Encoding.UTF8.GetBytes( key );
			// Decrypt needs this same IV; its 8 bytes match the 64-bit block of TripleDES.
			algorithm.IV = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

			// 生成加解密对象
			this.encryptor = algorithm.CreateEncryptor();
			this.decryptor = algorithm.CreateDecryptor();
		}

		public CryptoHelper( string key )
			: this( "TripleDES", key )
		{
		}

		/// <summary>
		/// 加密
		/// </summary>
		/// <param name="obj">被加密的对象</param>
		/// <param name="filePath">输出文件路径</param>
		public void Encrypt( object obj, string filePath )
		{
			//分配内存空间
			using ( MemoryStream inputStream = new MemoryStream() )
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize( inputStream, obj );
				// Rewind so the copy loop reads the serialized bytes from the start.
				inputStream.Position = 0;

				using ( MemoryStream outputStream = new MemoryStream() )
				{
					CryptoStream cs = new CryptoStream( outputStream, encryptor, CryptoStreamMode.Write );

					int charNum = 0;
					byte[] tempBuffer = new byte[BufferSize];
					do
					{
						charNum = inputStream.Read( tempBuffer, 0, BufferSize );
						cs.Write( tempBuffer, 0, charNum );
					} while ( charNum > 0 );
					// Pads and writes the last block; without it, ToArray would miss the tail.
					cs.FlushFinalBlock();
					tempBuffer = outputStream.ToArray();
					File.WriteAllBytes( filePath, tempBuffer );
				}
			}
		}

		/// <summary>
		/// 解密
		/// </summary>
		/// <param name="filePath">需要解密的文件路径</param>
		/// <returns>解密结果</returns>
		public object Decrypt( string filePath )
		{
			using ( Stream inputStream = new MemoryStream( File.ReadAllBytes( filePath ) ) )
			{
				using ( MemoryStream outputStream = new MemoryStream() )
				{
					using ( CryptoStream cs = new CryptoStream( inputStream, decryptor, CryptoStreamMode.Read ) )
					{
						int charNum = 0;
						byte[] tempBuffer = new byte[BufferSize];

						do
						{
							charNum = cs.Read( tempBuffer, 0, BufferSize );
							outputStream.Write( tempBuffer, 0, charNum );
						} while ( charNum > 0 );

						BinaryFormatter bf = new BinaryFormatter();
						// Rewind so deserialization starts at the first decrypted byte.
						outputStream.Position = 0;
						return bf.Deserialize( outputStream );
					}
				}
			}
		}

		public static void Encrypt( object obj, string key, string filePath )
		{
			CryptoHelper ch = new CryptoHelper( key );
			ch.Encrypt( obj, filePath );
		}

		public static object Decrypt( string key, string filePath )
		{
			CryptoHelper ch = new CryptoHelper( key );
			return ch.Decrypt( filePath );
		}
	}
}
