using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace surveillanceC
{
	/// <summary>
	/// Serialize overwrites any existing file and blocks other opens while writing; DeSerialize
	/// throws if the file is missing and lets other readers share it.
	/// </summary>
	internal class FileManager
	{
		public FileManager()
		{
		}
		///<summary>
		///
		///A method to serialize an object and save it to a file.
		///Uses C# binary serialization
		///
		///</summary>
		///
		///<param name="obj" type="Object"> Object to be serailized </param>
		///<param name="Filename" type="string"> full path of the file to serialize the object to, must have extension string </param>
		internal static void Serialize(object obj,string Filename)
		{
			//set up a binary serializer
			IFormatter formatter = new BinaryFormatter();
			//create a file stream to write, closed even when serializing throws
			using (Stream f = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				//do the serialization
				formatter.Serialize(f, obj);
			}
		}

		///<summary>
		///
		///A method to deserialize a serialized object from a file
		///uses C# binary serialization
		///
		///</summary>
		///
		///<param name="Filename"> a full path name including extension </param>
		///
		///<returns> an object </returns>
		internal static object DeSerialize(string Filename)
		{
			//set up binary serializer
			IFormatter formatter = new BinaryFormatter();
			formatter.Binder = new OwnTypesBinder();
			object obj;
			//open the file for reading, closed even when deserializing throws
			using (Stream f = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				//deserialize the file
				obj = formatter.Deserialize(f);
			}
			// The caller casts the result, and the stored object's type must be one of this
			// program's own.
			return obj;
		}

		/// <summary>
		/// Lets a file name only types of this program, as the files it saves hold, so a file
		/// that another party wrote can't make any other type.
		/// </summary>
		private class OwnTypesBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Assembly own = typeof(FileManager).Assembly;
				Type type = new AssemblyName(assemblyName).Name == own.GetName().Name ? own.GetType(typeName) : null;
				if (type == null)
					throw new SerializationException(typeName + " is not a type of this program");
				return type;
			}
		}

	}
}
