using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BizDraw.Core;
using BizDraw.Objects;
using System.Data;
using System.Runtime.Remoting;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;


namespace BizDraw.IO
{
	/// <summary>
	/// DocumentManager は BizDraw アプリケーションのドキュメントに関する
	///	入出力を行います。
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public static class DocumentManager
	{
		#region Load document
		///
		/// <summary>ドキュメントのロード
		/// このメソッドは指定したファイルから Document を生成します。
		///　指定した名称のファイルが存在していない場合、または
		///　シリアライズの過程で問題が生じた場合、null が戻ります。
		/// </summary>
		/// <param name="fileName">読み込むファイルの完全名称
		/// </param>
		/// <returns>ロードした Document
		/// </returns>
		public static BizDraw.Core.Document Load(string fileName, int nNum)
		{
			FileStream fs = null;
			try
			{
				// ファイルが存在するかどうかを確認
				if ( !File.Exists( fileName ) )
					throw new FileNotFoundException(String.Format("Le fichier {0} n'existe pas ou a supprim", fileName));
			
				BinaryFormatter bf = new BinaryFormatter();
				bf.Binder = new ProjectTypesBinder();
				BizDraw.Core.Document doc = null;

				MemoryStream ms2 = new MemoryStream();
				fs = File.OpenRead( fileName );

				if (Globel.Project_Custom == 0 && nNum == 0)	// 添加解密操作
				{
					byte[] data = new byte[fs.Length];
					fs.Position = 0;
					fs.Read(data, 0, (int)fs.Length);
					// KEY_PLACEHOLDER: 128 key values
					ushort[] uKey = new ushort[128];

					byte[] key = new byte[256];
					int xR = 0;
					for (; xR < uKey.Length; xR++)
					{
						key[(xR * 2)] = (byte)(uKey[xR] >> 8);
						key[(xR * 2) + 1] = (byte)( uKey[xR] & 0xff );
					}
					xR = 0;
					for ( ; xR < data.Length; xR++)
					{
						data[xR] = (byte)((int)data[xR] ^ ((xR >> 16) + ((xR >> 8) & 0xff) + ( xR & 0xff )));
						data[xR] = (byte)((int)data[xR] ^ (int)key[xR % 256]);
					}
					ms2.Position = 0;
					ms2.Write(data, 0, data.Length);
					ms2.Position = 0;
					doc = bf.Deserialize(ms2) as BizDraw.Core.Document;
				}
				else
				{
					doc = bf.Deserialize(fs) as BizDraw.Core.Document;
				}
				
				ms2.Close();

				doc.SetDirtyFlag(false);

				// 読み込んだオブジェクトそれぞれに Attachment を配置
				foreach ( DrawObject part in doc.Items )
							doc.Items.PrepareObject( part );		

				doc.initEvent();

				if (doc.BackItems == null)
				{
					doc.BackItems = new BizDraw.Core.Composite("0");
				}
				else
				{
					doc.BackItems.Clear();
				}

				doc.BackItems.Add(doc.Clone());

				fs.Close();
				fs = null;
				bf = null;
				return doc;
			}
			catch(ArgumentNullException)
			{
				if ( fs != null)
					fs.Close();
				return null;
			}
			catch(SerializationException)
			{
				if ( fs != null)
				{
					fs.Close();
				}
				if (nNum == 0)
				{
					return Load(fileName, 1);
				}
				return null;
			}
			catch(System.Security.SecurityException)
			{
				if ( fs != null)
					fs.Close();
				return null;
			}
			catch(Exception)
			{
				if ( fs != null)
					fs.Close();
				return null;
			}
		}

		#endregion

		#region Save document
		///
		/// <summary>ドキュメントのセーブ
		/// このメソッドは Document を指定したファイルにセーブします。
		///　シリアライズの過程で問題が生じた場合は例外を throw します。
		/// </summary>
		/// <param name="doc">入力 Document
		/// </param>
		/// <param name="fileName">セーブするファイルの完全名称
		/// </param>
		/// <returns>なし
		/// </returns>
		public static void Save( BizDraw.Core.Document doc, string fileName )
		{
			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = File.Open( fileName, FileMode.Create );			
			bf.Serialize(fs, doc);

			byte[] data = new byte[fs.Length];
			fs.Position = 0;
			fs.Read(data, 0, (int)fs.Length);

			if (Globel.Project_Custom == 0)
			{
				byte[] data2= new byte[fs.Length];
				fs.Position = 0;
				fs.Read(data2, 0, (int)fs.Length);
				// KEY_PLACEHOLDER: 128 key values
				ushort[] uKey = new ushort[128];
				byte[] key = new byte[256];
				int xR = 0;
				for (; xR < uKey.Length; xR++)
				{
					key[(xR * 2)] = (byte)(uKey[xR] >> 8);
					key[(xR * 2) + 1] = (byte)( uKey[xR] & 0xff );
				}
				xR = 0;
				for ( ; xR < data2.Length; xR++)
				{
					data2[xR] = (byte)((int)data2[xR] ^ (int)key[xR % 256]);
					data2[xR] = (byte)((int)data2[xR] ^ ((xR >> 16) + ((xR >> 8) & 0xff) + ( xR & 0xff )));
				}
				fs.Position = 0;
				fs.Write(data2, 0, data2.Length);
				fs.Flush();
			}

			doc.SetDirtyFlag(false);

			fs.Close();
			fs = null;
			bf = null;
		}

		#endregion

		/// <summary>
		/// Binds the type names in a document file only to this program's own types and to the
		/// framework types its pages hold, so that reading a file creates no other class. The
		/// delegate holders carry the page list's event handlers, which the files hold as well.
		/// </summary>
		private sealed class ProjectTypesBinder : SerializationBinder
		{
			static readonly Type[] frameworkTypes = { typeof(System.Drawing.Color), typeof(System.Drawing.Point), typeof(System.Drawing.PointF),
				typeof(System.Drawing.Size), typeof(System.Drawing.SizeF), typeof(System.Drawing.Rectangle), typeof(System.Drawing.RectangleF),
				typeof(System.Drawing.Bitmap), typeof(System.Collections.Generic.List<>), typeof(System.Collections.ArrayList),
				Type.GetType("System.DelegateSerializationHolder"), Type.GetType("System.DelegateSerializationHolder+DelegateEntry"),
				Type.GetType("System.Reflection.MemberInfoSerializationHolder") };

			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
				if (type == null || !Allowed(type))
					throw new SerializationException(String.Format("{0} is no type of a document file", typeName));
				return type;
			}

			static bool Allowed(Type type)
			{
				if (type.IsArray)
					return Allowed(type.GetElementType());
				if (type.IsGenericType)
					return Array.IndexOf(frameworkTypes, type.GetGenericTypeDefinition()) >= 0 && Array.TrueForAll(type.GetGenericArguments(), Allowed);
				return type.Assembly == typeof(DocumentManager).Assembly || type.IsPrimitive || type.IsEnum || type == typeof(string)
					|| type == typeof(decimal) || type == typeof(DateTime) || Array.IndexOf(frameworkTypes, type) >= 0;
			}
		}

        #region internal types, for example used by Version1ToVersion2DeserializationBinder
        [Serializable]
		private class Version1Type
		{
			public int x;
		}

		[Serializable]
		private class Version2Type : ISerializable
		{
			public int x;
			public string name;

			[SecurityPermission(SecurityAction.Demand,SerializationFormatter=true)]
			void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
			{
				info.AddValue("x", x);
				info.AddValue("name", name);
			}
        
			[SecurityPermission(SecurityAction.Demand,SerializationFormatter=true)]
			private Version2Type(SerializationInfo info, StreamingContext context)
			{
				x = info.GetInt32("x");
				try
				{
					name = info.GetString("name");
				}
				catch(SerializationException)
				{
					name = "Reasonable default value";
				}
			}
		}

		/// <summary>
		/// This SerializationBinder is useful when changing the definition of a type
		/// used in remoting, or serialized to a file, such that new versions of the software
		/// can still deserialize instances of the obsolete types.
		/// </summary>
		private sealed class Version1ToVersion2DeserializationBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// In this case we are always using the current assembly
				Type typeToDeserialize = null;

				String currentAssembly = Assembly.GetExecutingAssembly().FullName;

				// In this sample we only handle version 1 to version 2
				String oldAssembly =    currentAssembly;
				String oldType = "Version1Type";

				if (assemblyName == oldAssembly && typeName == oldType)
				{
					typeName = "Version2Type";
				}

				typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

				return typeToDeserialize;
			}
		}
		#endregion

	}
}
