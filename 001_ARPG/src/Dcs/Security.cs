/*
 * Encrypts and decrypts strings in three modes: unchanged text, XOR against the bytes of a key
 * text asset loaded from Resources, and RSA with PKCS#1 v1.5 padding. The same resource serves as
 * the XOR key and, once its PEM text is parsed, as the RSA public key used by encrypt. RSA
 * decryption instead needs an RSAKey from createKey, whose pem property serialises the key's
 * modulus and exponent to PEM text. Every encoded output is Base64 with '/' replaced by '_', and
 * decrypt undoes that replacement before decoding.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;


namespace Dcs
{
	/// <summary>
	/// Dcsのセキュリティ関連の処理を行うクラス
	/// </summary>
	public class Security
	{
		/// <summary>暗号化モード</summary>
		public enum Mode
		{
			NONE,
			X_OR,
			RSA
		}

		/// <summary>RSA暗号鍵</summary>
		public class RSAKey
		{
			/// <summary>
			/// The key pair is generated when the object is built, at the provider's default size;
			/// decrypt uses it through org and pem exports it.
			/// </summary>
			private RSACryptoServiceProvider _inner =
				new RSACryptoServiceProvider();

			/// <summary>PEM形式の鍵文字列</summary>
			public string pem
			{
				get
				{
					// A fixed prefix placed in front of the BIT STRING; publicKey checks incoming
					// keys against the same 15 bytes.
					byte[] rsaKeyOid = new byte[]{ 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86,
					                               0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00};
					// The private parts are exported too, but only Modulus and Exponent are read
					// below.
					RSAParameters param = _inner.ExportParameters(true);
					
					// The DER structure is built back to front, since every Insert(0, …) prepends.
					// For example, exponent 01 00 01 becomes 02 03 01 00 01 after its length and
					// INTEGER tag are added.
					var ms = new List<byte>(param.Exponent);
					ms.Insert( 0, (byte)param.Exponent.Length );
					ms.Insert( 0, (byte)0x02 );
					
					ms.InsertRange( 0, param.Modulus );
					// The leading 0x00 keeps the modulus a positive INTEGER when its top bit is
					// set.
					ms.Insert( 0, 0x00 );
										
					// For a 128-byte modulus, 129 fits one byte and gives 02 81 81. For a 256-byte
					// modulus, 257 gives 02 82 01 01.
					int modNumByte = param.Modulus.Length + 1;
					if( modNumByte > 0xff )
					{
						byte l1 = (byte)(modNumByte & 0x0ff);
						byte l2 = (byte)(modNumByte >> 8);
						ms.Insert( 0, l1 );
						ms.Insert( 0, l2 );
						ms.Insert( 0, 0x82 );
					}
					else
					{
						ms.Insert( 0, (byte)(modNumByte & 0x0ff) );
						ms.Insert( 0, 0x81 );
					}
					ms.Insert( 0, 0x02 );
					
					// This wraps the two INTEGERs in a SEQUENCE.
					CalculateAndAppendLength( ref ms );
					ms.Insert( 0, 0x30 );
					
					// The 0x00 is the BIT STRING's unused-bits count and is counted inside its
					// length.
					ms.Insert( 0, 0x00 );
					CalculateAndAppendLength( ref ms );
					ms.Insert( 0, 0x03 );
					
					
					ms.InsertRange( 0, rsaKeyOid );
					// The outer SEQUENCE takes the prefix plus the BIT STRING.
					CalculateAndAppendLength( ref ms );
					ms.Insert( 0, 0x30 );
					
					
					string result = "-----BEGIN PUBLIC KEY-----";
					
					var b64 = Convert.ToBase64String( ms.ToArray() );
					for( int i=0; i<b64.Length; i++ )
					{
						// A newline goes before every 64th character, including index 0, so the
						// header ends with a line break.
						if( i%64==0) result += "\n";
						result += b64[i];
					}
					
					result += "\n-----END PUBLIC KEY-----\n";
					
					// The whole PEM text is Base64-encoded again, using the same '/'-to-'_'
					// alphabet as the other outputs.
					return Convert.ToBase64String( Encoding.ASCII.GetBytes(result) ).Replace("/", "_");
				}
			}

			/// <summary>自身が保持している鍵の実体</summary>
			public RSACryptoServiceProvider org
			{
				get { return _inner; }
			}
		}



		/// <summary>暗号化タイプ指定して暗号化する</summary>
		public static string encrypt( Mode mode, string data)
		{
			if( mode == Mode.NONE )
			{
				return data;
			}
			else if( mode == Mode.X_OR )
			{
				// Byte i is XORed with key byte i mod key length, so with a 300-byte key, data
				// byte 300 reuses key byte 0. An empty key file makes the modulo throw.
				var byte_array = Encoding.UTF8.GetBytes(data);
				var key_array = getKeyFile();
				int array_len = byte_array.Length;
				int key_len = key_array.Length;
				var res = new byte[array_len];
				
				for( int i=0; i<array_len; i++ )
				{
					// XOR of two bytes always falls in 0–255, so ToByte cannot overflow.
					res[i] = Convert.ToByte(byte_array[i] ^ key_array[i % key_len]);
				}
				return Convert.ToBase64String(res).Replace("/", "_");
				
			}
			else if( mode == Mode.RSA )
			{
				var RSA = publicKey();
				const int add_len = 117;
				var collected = new List<byte>();
				
				var src = Encoding.UTF8.GetBytes(data);
				// The input is split into chunks of at most add_len bytes, so 250 bytes are
				// encrypted as 117, 117 and 16. The ciphertext blocks are concatenated, and
				// decrypt splits them again by KeySize/8.
				for( int ofs=0; ofs<src.Length; ofs+=add_len )
				{
					int remain = src.Length-ofs;
					var temp   = new byte[ remain > add_len ? add_len : remain ];
					Array.Copy( src, ofs, temp, 0, temp.Length );
					
					byte[] bytes = RSA.Encrypt( temp, false );
					
					for( int i=0, l=bytes.Length; i < l; i++ )
					{
						collected.Add( bytes[i] );
					}
				}
				
				return Convert.ToBase64String(collected.ToArray()).Replace("/", "_");
			}
			
			// This is reached only for a Mode value outside the three names.
			return null;
		}

		/// <summary>暗号化モードを指定して復号する</summary>
		public static string decrypt( Mode mode, byte[] data, RSAKey RSA = null )
		{
			// The bytes are read as UTF-8 text, because every encoded form is ASCII Base64, or
			// plain text for NONE.
			return decrypt( mode, Encoding.UTF8.GetString( data ), RSA );
		}

		/// <summary>暗号化モードを指定して復号する</summary>
		public static string decrypt( Mode mode, string data, RSAKey RSA = null )
		{
			if( mode == Mode.NONE )
			{
				return data;
			}
			else if( mode == Mode.X_OR )
			{
				// XOR is its own inverse, so this is the encrypt loop applied to the
				// Base64-decoded bytes.
				var byte_array = Convert.FromBase64String(data.Replace("_", "/"));;
				var key_array = getKeyFile();
				int array_len = byte_array.Length; int key_len = key_array.Length;
				var res = new byte[array_len];
				for( int i=0; i<array_len; i++ )
				{
					res[i] = Convert.ToByte(byte_array[i] ^ key_array[i % key_len]);
				}
				return Encoding.UTF8.GetString(res);
			}
			else if( mode == Mode.RSA )
			{
				// RSA decryption needs the caller's key; without it the error is logged and null
				// is returned.
				if( RSA == null )
				{
					Dorbetor.Log.e( "Dcs.Security.decrypt mode RSA. argument[2] is invalid value." );
					return null;
				}
				
				var client = RSA.org;
				// The block size in bytes is the key size divided by 8, so a 1024-bit key splits
				// 384 bytes into three 128-byte blocks.
				int decrypt_len = client.KeySize / 8;
				var bytes = Convert.FromBase64String( data.Replace("_", "/") );
				var res   = new List<byte>();
				
				for( int ofs=0; ofs<bytes.Length; ofs+=decrypt_len )
				{
					int len  = bytes.Length - ofs;
						len  = decrypt_len > len ? len : decrypt_len;
					var temp = new byte[len];
					Array.Copy( bytes, ofs, temp, 0, len );
	
					res.AddRange(client.Decrypt( temp, false ));
				}
				return Encoding.UTF8.GetString(res.ToArray());
			}
			return null;
		}

		/// <summary>暗号鍵を作る</summary>
		public static RSAKey createKey()
		{
			return new RSAKey();
		}
		

		#region Private::

		/// <summary>アプリに付属するPEMファイルから暗号鍵を作る</summary>
		static RSACryptoServiceProvider publicKey()
		{
			// The key file is read as ASCII text; stripping the header, footer and line breaks
			// leaves Base64 DER.
			var strKey = Encoding.ASCII.GetString(getKeyFile());
			var Base64Der = Convert.FromBase64String( strKey
			    .Replace("-----BEGIN PUBLIC KEY-----", string.Empty)
			    .Replace("-----END PUBLIC KEY-----", string.Empty)
			    .Replace("\n", string.Empty)
			    .Replace("\r", string.Empty)
			    );
			
			byte[] seqOid = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
			byte[] seq = new byte[15];

			var x509Key = Base64Der;
			var ms = new MemoryStream(x509Key);
			var reader = new BinaryReader(ms);
			byte bt = 0;
			ushort twobytes = 0;
			// ReadUInt16 is little-endian, so tag 0x30 followed by 0x81 reads as 0x8130. Any
			// unexpected layout returns null.
			try {
				// x509鍵が:::  30 81 9F         -> SEQUENCE + 1byte
				// x509鍵が:::  30 82 01 22      -> SEQUENCE + 2bytes
				twobytes = reader.ReadUInt16();
				if (twobytes == 0x8130) {
					reader.ReadByte();  // 1 byte進める
				}
				else if (twobytes == 0x8230) {
					reader.ReadInt16(); // 2 byte進める
				}
				else {
					return null;
				}
				
				// seq.Oid ::= SEQUENCE {
				//             Oid OBJECT IDENTIFIER,
				//             Null Null
				//            }
				seq = reader.ReadBytes(15); //read the Sequence OID
				if (!CompareBytearrays(seq, seqOid)) //make sure Sequence for OID is correct
					return null;
				
				twobytes = reader.ReadUInt16();
				if (twobytes == 0x8103) //data read as little endian order (actual data order for Bit String is 03)
					reader.ReadByte(); //advance 1 byte
				else if (twobytes == 0x8203)
					reader.ReadInt16(); //advance 2 bytes
				else
					return null;
				
				bt = reader.ReadByte();
				// The BIT STRING's unused-bits byte must be zero.
				if (bt != 0x00) //expect null byte next
					return null;
				
				twobytes = reader.ReadUInt16();
				if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
					reader.ReadByte(); //advance 1 byte
				else if (twobytes == 0x8230)
					reader.ReadInt16(); //advance 2 bytes
				else
					return null;
				
				twobytes = reader.ReadUInt16();
				byte lowbyte = 0x00;
				byte highbyte = 0x00;
				// This reads the modulus length: 02 81 81 gives lowbyte 0x81, which is 129; 02 82
				// 01 01 gives highbyte 1 and lowbyte 1, which is 257.
				if (twobytes == 0x8102) //data read as little endian order (actual data order for Integer is 02 81)
					lowbyte = reader.ReadByte(); //read next bytes which is bytes in modulus
				else if (twobytes == 0x8202)
				{
					highbyte = reader.ReadByte(); //advance 2 bytes
					lowbyte = reader.ReadByte();
				}
				else
					return null;
				byte[] modint = { lowbyte, highbyte, 0x00, 0x00 }; //reverse byte order since asn.1 key uses big endian order
				int modsize = BitConverter.ToInt32(modint, 0);
				
				byte firstbyte = reader.ReadByte();
				// This peeks at the first modulus byte and steps back so it can still be read.
				reader.BaseStream.Seek(-1, SeekOrigin.Current);
				
				// A leading sign byte is dropped, turning 129 bytes into a 128-byte modulus.
				if (firstbyte == 0x00)
				{	//if first byte (highest order) of modulus is zero, don't include it
					reader.ReadByte();	//skip this null byte
					modsize -= 1;	//reduce modulus buffer size by 1
				}
				
				byte[] modulus = reader.ReadBytes(modsize); //read the modulus bytes
				
				if (reader.ReadByte() != 0x02) //expect an Integer for the exponent data
					return null;
				// The exponent length is read as a single short-form byte.
				int expbytes = (int)reader.ReadByte(); // should only need one byte for actual exponent data (for all useful values)
				byte[] exponent = reader.ReadBytes(expbytes);
				
				// ------- create RSACryptoServiceProvider instance and initialize with public key -----
				var client = new RSACryptoServiceProvider();
				RSAParameters publicParams = new RSAParameters();
				publicParams.Modulus   = modulus;
				publicParams.Exponent  = exponent;
				// Only public parameters are imported, so the returned provider can encrypt but
				// not decrypt.
				client.ImportParameters(publicParams);
				return client;
				
			} 
			catch (Exception) {
				// Reading past the end, or any other exception, also yields null.
				return null;
			} 
			finally {
				// The reader is closed on every path, including the early null returns.
				reader.Close();
			}
		}
		
		private static bool CompareBytearrays(byte[] a, byte[] b)
		{
			// This compares length first, then element by element.
			if (a.Length != b.Length) return false;
			var i = 0;
			foreach (var c in a) {
				if (c != b[i]) return false;
				i++;
			}
			return true;
		}

		/// <summary>Resourcesから公開鍵（PEM）を取得する</summary>
		private static byte[] getKeyFile()
		{
			// Resources.Load gives null for a missing asset, and reading bytes then throws.
			return (Resources.Load("Dcs/public") as TextAsset).bytes;
		}
		
		/// <summary>
		/// This prepends a DER length for the list's current count, always in long form: 0x81 n up
		/// to 255, otherwise 0x82 hi lo. For example, 270 gives 82 01 0E. Counts above 65535 make
		/// ToByte throw.
		/// </summary>
		private static void CalculateAndAppendLength( ref List<byte> arrBinaryData )
		{
			int lenPubKeyBag = arrBinaryData.Count;
			if( lenPubKeyBag <= 255 )
			{
				arrBinaryData.Insert( 0, Convert.ToByte( lenPubKeyBag) );
				arrBinaryData.Insert( 0, 0x81 );
			}
			else 
			{
				arrBinaryData.Insert( 0, Convert.ToByte(lenPubKeyBag%256) );
				arrBinaryData.Insert( 0, Convert.ToByte(lenPubKeyBag/256) );
				arrBinaryData.Insert( 0, 0x82 );
			}
		}
		
		#endregion
	}
}
