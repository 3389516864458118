/*
 * Holds the data classes for notices, questions, users, score tables and module rows, plus helpers
 * that save objects to files with BinaryFormatter and load them back. CryptoHelper serializes an
 * object into memory, encrypts the bytes with a symmetric cipher and writes them to a file, and on
 * load it decrypts and deserializes them. BinarySerializer sends every save and load through
 * CryptoHelper using the shared Statics.Key, so a file can only be read with the key it was
 * written with. BinarySerializer_Update and the BinaryLoad_allSchool methods read and write the
 * same serialized format with no encryption, and their loaders return null on any failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

/// <summary>
/// Sits outside the Model namespace and has no Serializable attribute, so passing it to any of the
/// BinaryFormatter helpers below throws a SerializationException.
/// </summary>
public class Notice
{
    private int id_f;
    private string title_f;
    private string context_f;
    private int userId_f;
    private string PublishTime_f;
    private string ByUserName_f;
    public int Id {get => id_f;set => id_f = value;}
    public string Title {get => title_f;set => title_f = value;}
    public string Context {get => context_f;set => context_f = value;}
    public int UserId {get => userId_f;set => userId_f = value;}
    public string PublishTime {get => PublishTime_f;set => PublishTime_f = value;}
    public string ByUserName {get => ByUserName_f;set => ByUserName_f = value;}
}

namespace Model
{
	/// <summary>
	/// BinaryFormatter needs this attribute; without it, saving a Question through any helper below
	/// throws.
	/// </summary>
	[Serializable()]
    public class Question
    {
        private int qusetionId_f;private string name_f;private string context_f;private string answer_f;
        private int questionType_f;
        /// <summary>
        /// Every element stored here must also be serializable, or saving the whole Question fails.
        /// </summary>
        private ArrayList options_f;
        public int QusetionId {get =>qusetionId_f;set => qusetionId_f = value; }
        public string Name {get => name_f;set => name_f = value;}
        public string Context {get => context_f;set => context_f = value;}
        public string Answer {get => answer_f;set => answer_f = value;}
        public int QuestionType {get => questionType_f;set => questionType_f = value;}
        public ArrayList Options {get => options_f;set => options_f = value;}
    }
	


    /// <summary>
    /// Each instance keeps one encryptor and one decryptor built from a single key, so Encrypt and
    /// Decrypt on the same instance, or on any instance with the same key, can read each other's
    /// files.
    /// </summary>
    public class CryptoHelper
    {
        private const int BufferSize = 1024;
        private ICryptoTransform encryptor;
        private ICryptoTransform decryptor;

        public CryptoHelper(string algorithmName, string key)
        {
            SymmetricAlgorithm symmetric = SymmetricAlgorithm.Create(algorithmName);
            // The key is the UTF-8 bytes of the string, so its byte length, not its character
            // count, must be a size the algorithm accepts; otherwise this setter throws.
            symmetric.Key = System.Text.Encoding.UTF8.GetBytes(key);
            // The IV is fixed, so the same key and object always produce the same file. Its eight
            // bytes match the 64-bit block of the default TripleDES.
            symmetric.IV = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            encryptor = symmetric.CreateEncryptor();
            decryptor = symmetric.CreateDecryptor();
        }

        /// <summary>
        /// The one-argument form always uses TripleDES, and the static helpers depend on this.
        /// </summary>
        public CryptoHelper(string key) : this("TripleDES", key)
        {

        }
        public void Encrypt(object obj, string filePath)
        {
            using (MemoryStream source = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The whole object graph is serialized into memory first, so it is encrypted as
                // one byte stream.
                formatter.Serialize(source, obj);

                // Rewinds to the start; without it the read loop would find nothing to read.
                source.Position = 0;
                using (MemoryStream dest = new MemoryStream())
                {
                    CryptoStream cryptoStream = new CryptoStream(dest, this.encryptor, CryptoStreamMode.Write);
                    int len = 0;
                    byte[] bytes = new byte[BufferSize];
                    // Copies in 1024-byte chunks. The last pass reads 0 bytes and writes nothing,
                    // which ends the loop.
                    do
                    {
                        len = source.Read(bytes, 0, BufferSize);
                        cryptoStream.Write(bytes, 0, len);
                    }
                    while (len > 0);
                    // Pads and encrypts the final partial block; without this the file would be
                    // cut short and could not be decrypted.
                    cryptoStream.FlushFinalBlock();
                    bytes = dest.ToArray();
                    System.IO.File.WriteAllBytes(filePath, bytes);
                }
            }
        }


        /// <summary>
        /// Reverses Encrypt: reads the whole file, decrypts it through a read-mode CryptoStream
        /// into memory, then deserializes it, so it needs a helper built with the same algorithm
        /// and key.
        /// </summary>
        public object Decrypt(string filePath)
        {
            using (Stream source = new MemoryStream(System.IO.File.ReadAllBytes(filePath)))
            {
                using (MemoryStream dest = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(source, this.decryptor, CryptoStreamMode.Read))
                    {
                        int len = 0;
                        byte[] bytes = new byte[BufferSize];
                        do
                        {
                            len = cryptoStream.Read(bytes, 0, BufferSize);
                            dest.Write(bytes, 0, len);
                        }
                        while (len > 0);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // Rewinds the decrypted buffer so the deserializer starts at the first
                        // byte.
                        dest.Position = 0;
                        return deserializer.Deserialize(dest);
                    }
                }
            }
        }
        /// <summary>
        /// The static helpers build a new TripleDES helper for each call and do not keep it.
        /// </summary>
        public static void Encrypt(object obj, string key, String filePath)
        {
            CryptoHelper cryptoHelper = new CryptoHelper(key);
            cryptoHelper.Encrypt(obj, filePath);
        }
        public static object Decrypt(string key, String filePath)
        {
            CryptoHelper cryptoHelper = new CryptoHelper(key);
            return cryptoHelper.Decrypt(filePath);
        }

    }
	public  class  Statics
	{
		/// <summary>
		/// The key passed by BinarySerializer for every encrypted save and load. Changing it makes
		/// files written under the old value unreadable.
		/// </summary>
		public static string Key = "KEY_PLACEHOLDER_";
        public static string Token = "TOKEN_PLACEHOLDER";
	}
	/// <summary>
	/// Encrypted save and load keyed by Statics.Key, plus unencrypted loaders for plain serialized
	/// files.
	/// </summary>
	public static class BinarySerializer
	{
		public static void BinarySave(object info, string outputPath)
		{
			try
			{
				CryptoHelper.Encrypt(info, Statics.Key, outputPath);
			}
			catch (Exception e)
			{
				// When an encrypted save fails on a system newer than version 5, shows a message
				// box asking the user to run the program as administrator through the shortcut's
				// compatibility settings.
				if (!IsXp())
				{
					MessageBox.Show("由于系统权限限制，请用管理员身份运行单机版本,否则部分功能可能受到限制。\n关闭职业技能实训平台-右键单机版图标－选择“属性”－选择“兼容性”选项卡-勾选“以管理员身份运行此程序”", "温馨提醒");
				}
				// Always rethrows as a plain Exception whose message is the full text of the
				// original, so callers cannot catch by the original exception type.
				throw new Exception(e.ToString());
			}
		}
		/// <summary>
		/// Returns true for any major version of 5 or lower, and also if reading the version
		/// throws.
		/// </summary>
		public static bool IsXp()
		{
			try
			{
				// For example, Windows 7 reports version 6.1, so this returns false.
				if (Environment.OSVersion.Version.Major > 5) return false;
				return true;
			}
			catch (Exception)
			{
				return true;
			}
		}
		/// <summary>
		/// Lets exceptions pass, unlike BinaryLoad_allSchool, so a missing file or a wrong key
		/// reaches the caller.
		/// </summary>
		public static object BinaryLoad(string filePath)
		{
			return CryptoHelper.Decrypt(Statics.Key, filePath);
		}
		/// <summary>
		/// Reads a plain, unencrypted serialized file, such as one written by
		/// BinarySerializer_Update.BinarySave, and returns null instead of throwing on any failure.
		/// </summary>
		public static object BinaryLoad_allSchool(string filePath)
		{
			object res = null;
            try
            {
                // FileShare.ReadWrite lets the file be opened even while another handle has it
                // open for writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    res = formatter.Deserialize(fs);
                }
            }
            catch
            {

            }
            return res;
        }
		/// <summary>
		/// A null result casts to null for reference types, but unboxing it to a value type T
		/// throws.
		/// </summary>
		public static T BinaryLoad<T>(string filePath) where T : new()
		{
			return (T)BinaryLoad(filePath);
		}
		public static T BinaryLoad_allSchool<T>(string filePath) where T : new()
		{
			return (T)BinaryLoad_allSchool(filePath);
		}
	}
	/// <summary>
	/// Stores objects as plain BinaryFormatter files with no encryption, so these files cannot be
	/// read by BinarySerializer.BinaryLoad and its files cannot be read here.
	/// </summary>
	public static class BinarySerializer_Update
	{
		/// <summary>
		/// FileMode.Create overwrites any existing file. Unlike BinarySerializer.BinarySave,
		/// exceptions pass through unchanged.
		/// </summary>
		public static void BinarySave(object info, string outputPath)
		{
			using (FileStream fs = new FileStream(outputPath, FileMode.Create,FileAccess.Write,FileShare.ReadWrite))
			{
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formatter.Serialize(fs, info);
			}
		}
		/// <summary>
		/// Returns null if the file is missing, locked or not a valid serialized object.
		/// </summary>
		public static object BinaryLoad(string filePath)
		{
			object res=null;
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open,FileAccess.Read,FileShare.ReadWrite))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    res = formatter.Deserialize(fs);
                }
            }
            catch 
            {
                
            }
            return res;
        }
		public static T BinaryLoad<T>(string filePath) where T : new()
		{
			return (T)BinaryLoad(filePath);
		}
	}
	
	
	/// <summary>
	/// Not marked Serializable, so it cannot be saved with the helpers above.
	/// </summary>
	public	class 	User
	{
		private int id,schoolId;
        private string name, password, userName, studentID, personalId, subjectTypeId, site,
            timeOfEducation, schoolName, certificate, price, address, mobile, email, others;
		private string subjectId,subjectName,direction,isSend;
		public int ID {get => id;set=> id=value;}

		public string Name {get => name;set=> name=value;}

		public string Password {get => password;set=> password=value;}

		public string UserName {get => userName;set=> userName=value;}

		public string StudentID {get => studentID;set=> studentID=value;}
		
		public string PersonalID {get => personalId;set=> personalId=value;}

		public string SubjectTypeID {get => subjectTypeId;set=> subjectTypeId=value;}

		public int SchoolID {get => schoolId;set=> schoolId=value;}

		public string Site {get => site;set=> site=value;}

		public string TimeOfEducation {get => timeOfEducation;set=> timeOfEducation=value;}

		public string SchoolName {get => schoolName;set=> schoolName=value;}

		public string Certificate {get=> certificate;set=> certificate=value;}

		public string Price {get => price;set=> price=value;}

		public string Address {get => address;set=> address=value;}

		public string Mobile {get => mobile;set=> mobile=value;}

		public string Email {get => email;set=> email=value;}

		public string Others {get => others;set=> others=value;}
		public string SubjectID {get => subjectId;set =>subjectId=value;}

		public string SubjectName {get => subjectName;set =>subjectName=value;}

		public string Direction {get => direction;set =>direction=value;}
		public string IsSend {get => isSend;set =>isSend=value;}
	} 
	/// <summary>
	/// Serializable, so it can go through the helpers above, and every list and dictionary it holds
	/// is saved with it.
	/// </summary>
	[Serializable()]
	public class UserNew
	{
		private List<string> userInfoNew ;
		private Dictionary<string, string> xcxScore;
		private Dictionary<string, string> xcxScoreString;
		private Dictionary<string, string> xcxScoreStringWeb;
		private Dictionary<string, string> sxScore;
		private Dictionary<string, string> sxScoreWeb;
    	public List<string> UserInfoNew { get => userInfoNew; set => userInfoNew = value; }
    	public Dictionary<string, string> XcxScore { get => xcxScore; set => xcxScore= value; }
    	public Dictionary<string, string> XcxScoreString { get => xcxScoreString; set => xcxScoreString= value; }
    	public Dictionary<string, string> XcxScoreStringWeb { get => xcxScoreStringWeb; set => xcxScoreStringWeb= value; }
    	public Dictionary<string, string> SxScore { get => sxScore; set => sxScore= value; }
    	public Dictionary<string, string> SxScoreWeb { get => sxScoreWeb; set => sxScoreWeb=value; }
	}
	//模块评估信息展示类
	public class ModuleList
	{
		private int moduleId;
		private string moduleName;
		private string localScore;
		private string netScore;
		private string answerString;
		private string questionCount;
		public int ModuleId { get => moduleId; set => moduleId = value; }
		public string ModuleName { get => moduleName; set => moduleName = value; }
		public string LocalScore { get => localScore; set => localScore = value; }
		public string NetScore { get => netScore; set=> netScore=value; }
		public string AnswerString { get => answerString; set => answerString = value; }
		public string QuestionCount { get => questionCount; set => questionCount= value; }
	}
	/// <summary>
	/// Wraps a single Question. It is not itself Serializable, so save the Question rather than the
	/// Exam.
	/// </summary>
	public	class 	Exam
	{
		private Question questionInfo;
		public Question QuestionInfo {get => questionInfo;set=> questionInfo=value;}
    	}
}
