using System;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays on a fresh engine with its own copy of the game's data files and an empty PlayerPrefs store.
public abstract class GameTest : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "superchef-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		string assets = Path.Combine(dir, "Assets");
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets"), "*", SearchOption.AllDirectories))
		{
			string copy = Path.Combine(assets, Path.GetRelativePath(Path.Combine(AppContext.BaseDirectory, "Assets"), file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", assets);
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(dir, "Persistent"));
		Environment.SetEnvironmentVariable("UNITY_INTERNET", null);
		EngineHost.Reset();
		ResetStatics(typeof(GameManage).Assembly);
		Scenes.Register();
	}

	// The game's static fields as a new process has them: defaults, then the static initializers.
	internal static void ResetStatics(Assembly game)
	{
		foreach (Type t in game.GetTypes())
		{
			if (t.IsGenericTypeDefinition) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
		}
	}

	// Runs one statement on this test's copy of the database; returns the first value it reads.
	protected static object Sql(string sql)
	{
		using (SqliteConnection db = new SqliteConnection("URI=file:" + Application.dataPath + "/KitchenCookingGame4.db"))
		{
			db.Open();
			SqliteCommand cmd = db.CreateCommand();
			cmd.CommandText = sql;
			return cmd.ExecuteScalar();
		}
	}

	public void Dispose()
	{
		Directory.Delete(dir, true);
	}
}
