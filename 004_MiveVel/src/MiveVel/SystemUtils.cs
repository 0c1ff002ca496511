using UnityEngine;
using System.IO;
using System;
using System.Linq;

namespace MiveVel
{
	public static class SystemUtils {

		//파일 저장 시 Platform 체크해주는 함수
		public static string FilePathForPlatform(string filename)
		{
			Debug.Log("SystemUtils.FilePathForPlatform intro.  file name : " + filename);
	
			if( Application.platform == RuntimePlatform.IPhonePlayer )
			{
				// Cuts the last five characters, so '/x/App.app/Data' becomes '/x/App.app' before
				// the bundle folder is dropped.
				string path =  Application.dataPath.Substring( 0, Application.dataPath.Length - 5 );
				// Strip "Data" from path 
				path = path.Substring( 0, path.LastIndexOf('/') );
				// For iOS this inserts a literal 'Documents' between prefix and filename
				string ios_result = Path.Combine (Path.Combine (path, "Documents"), filename);

				Debug.Log("SystemUtils.FilePathForPlatform : " + ios_result);

				return ios_result;
			}
			else if( Application.platform == RuntimePlatform.Android )
			{
				// For Android this inserts a literal 'files' before the filename
				string savedPath = Application.persistentDataPath;

				// Drops the last path segment, e.g. '/a/b/files' becomes '/a/b', then 'files' is
				// appended again.
				savedPath = savedPath.Substring( 0, savedPath.LastIndexOf('/') );

				string android_result = Path.Combine (Path.Combine (savedPath,"files"), filename);

				Debug.Log("SystemUtils.FilePathForPlatform : " + android_result);

				return android_result;
			}

			// Every other platform, the editor included, gets null.
			return null;
		}
	}
}
