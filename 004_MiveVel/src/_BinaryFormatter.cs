/*
 * Saves and loads objects with BinaryFormatter, mapping each relative file name to a
 * platform-specific path through SystemUtils.FilePathForPlatform before opening it; resource
 * loading instead reads bytes from a TextAsset.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using UnityEngine;
using MiveVel;

public class _BinaryFormatter
{
	private static byte[] myData;

	public _BinaryFormatter ()
	{
	
	}

	public bool IsExistFile(string FilePath)
	{
		return File.Exists (MiveVel.SystemUtils.FilePathForPlatform (FilePath));
	}

	public void DeleteFile(string FilePath)
	{
		FilePath = MiveVel.SystemUtils.FilePathForPlatform (FilePath);
		if(IsExistFile(FilePath))
			File.Delete (FilePath);
	}

	/// <summary>
	/// 객체를 Binary Serialize.
	/// </summary>
	public void BinarySerialize<T>(T t ,string FilePath)
	{
		FilePath = MiveVel.SystemUtils.FilePathForPlatform (FilePath);

		BinaryFormatter b = new BinaryFormatter();
		// FileMode.Create overwrites any existing file at the mapped path.
		FileStream fs = new FileStream( FilePath, FileMode.Create );
		b.Serialize(fs, t);
		fs.Close();
	}

	public T BinaryDeserialize<T>(string FilePath)
	{
		FilePath = MiveVel.SystemUtils.FilePathForPlatform (FilePath);

		BinaryFormatter b = new BinaryFormatter();
		// FileMode.Open throws if the file is absent, so callers can check IsExistFile first.
		FileStream fs = new FileStream( FilePath, FileMode.Open );

		T values = (T)b.Deserialize(fs);
		fs.Close();

		return values;
	}

	public T BinaryDeserializeFromResources<T>(string FilePath)
	{
		// 확인된 바로는, unitypackage파일에서는, 바이너리 포맷을 쓰는 resource파일들에 '.UUID' 따위를 붙이지 않도록 해주고 있다.
		if(FilePath.Contains(".")){
			// Drops everything from the first dot, e.g. "box.bytes" becomes "box", because
			// Resources.Load takes names without extensions.
			FilePath = FilePath.Remove(FilePath.IndexOf('.'));
		}

		Debug.Log ("BinaryDeserializeFromFileStream.FilePath edit result : " + FilePath);


		FilePath = "DataBox";

		TextAsset asset = Resources.Load(FilePath) as TextAsset;

		// The TextAsset's raw bytes feed the formatter through an in-memory stream.
		Stream MyStream = new MemoryStream(asset.bytes);

		BinaryFormatter bFormatter = new BinaryFormatter();
		T values = (T)bFormatter.Deserialize(MyStream);
		MyStream.Close();

		return values;
	}
}
