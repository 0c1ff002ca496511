// Tests of the stand-ins for the maker's data-table store (OwlDataAssetManager, reading a db bundle in
// the plain bundle format) and of the SimpleJosa particle choice.
using System.IO;
using OwlDataAssetComponent;
using UnityEngine;
using Xunit;

namespace Tests
{
	[Collection("Engine")]
	public class OwlDataAssetManagerTests
	{
		[Fact]
		public void UpdateDB_ReadsTablesAndQueriesFindRows()
		{
			string dir = Path.Combine(Path.GetTempPath(), "owldb_" + Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, "db.unity3d");
			File.WriteAllText(path,
				"#asset TextAsset db\n" +
				"db_name\n" +
				"flower\n" +
				"#asset TextAsset flower\n" +
				"id\tname\tcolor\n" +
				"1\trose\tred\n" +
				"2\tlily\twhite\n" +
				"3\ttulip\tred\n");

			AssetBundle bundle = AssetBundle.LoadFromFile(path);
			OwlDataAssetManager db = OwlDataAssetManager.Instance;
			db.UpdateDB(bundle, "db");
			foreach (string name in db.GetStringDataAll("db", "db_name"))
				db.UpdateDB(bundle, name);

			var all = db.FindData("flower");
			Assert.Equal(3, all.Count);
			Assert.Equal("lily", all[1]["name"]);

			var red = db.FindData("flower", "color", "red");
			Assert.Equal(2, red.Count);
			Assert.Equal("rose", red[0]["name"]);
			Assert.Equal("tulip", red[1]["name"]);
			Assert.Null(db.FindData("flower", "color", "blue"));

			Assert.Equal(2, db.FindDataCount("flower", "color", "red"));
			Assert.Equal("tulip", db.GetDataRow("flower", "3")["name"]);

			bundle.Unload(true);
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ReplaceJosa_ChoosesParticleByFinalConsonant()
		{
			Assert.Equal("꽃은 예쁘다", SimpleJosa.Korean.ReplaceJosa("꽃은(는) 예쁘다"));
			Assert.Equal("나무는 크다", SimpleJosa.Korean.ReplaceJosa("나무은(는) 크다"));
			Assert.Equal("별이 부족합니다", SimpleJosa.Korean.ReplaceJosa("별이(가) 부족합니다"));
			Assert.Equal("티켓이 부족합니다", SimpleJosa.Korean.ReplaceJosa("티켓이(가) 부족합니다"));
			Assert.Equal("하트가 부족합니다", SimpleJosa.Korean.ReplaceJosa("하트이(가) 부족합니다"));
			Assert.Equal("집으로 간다", SimpleJosa.Korean.ReplaceJosa("집(으)로 간다"));
			Assert.Equal("길로 간다", SimpleJosa.Korean.ReplaceJosa("길(으)로 간다"));
		}
	}
}
