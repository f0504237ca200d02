using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

/// <summary>
/// The game's SQLite files in the persistent folder, which Lua opens by path. PreLoadMod hands over the
/// config database (ConfData.bytes) as it loads; it is written out as ConfData.db, the file
/// GetConfDBPath names.
/// </summary>
public class SQLiteLoad
{
    static string confName = "ConfData.db";

    /// <summary>Writes a loaded database (a TextAsset's bytes) to the persistent folder as name.db.</summary>
    public static void OnLoadFile(string name, Object db)
    {
        TextAsset asset = db as TextAsset;
        if (asset == null)
        {
            Debug.LogError("SQLiteLoad: " + name + " did not load as a data file");
            return;
        }
        OnLoadFile(name, asset.bytes);
    }

    public static void OnLoadFile(string name, byte[] db)
    {
        if (db == null)
            return;
        confName = Path.GetFileNameWithoutExtension(name) + ".db";
        File.WriteAllBytes(GetConfDBPath(), db);
    }

    public static string GetConfDBPath()
    {
        return GetDBPath(GetDBname());
    }

    public static string GetDBPath(string name)
    {
        return Path.Combine(Application.persistentDataPath, name);
    }

    /// <summary>The config database's file name.</summary>
    public static string GetDBname()
    {
        return confName;
    }

    /// <summary>True when the named database exists and holds at least one table (it has been set up).</summary>
    public static bool CheckDBUsed(string name)
    {
        string path = GetDBPath(name);
        if (!File.Exists(path))
            return false;
        var builder = new SqliteConnectionStringBuilder { DataSource = path, Mode = SqliteOpenMode.ReadOnly, Pooling = false };
        try
        {
            using (var connection = new SqliteConnection(builder.ToString()))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = $type";
                    command.Parameters.AddWithValue("$type", "table");
                    return (long)command.ExecuteScalar() > 0;
                }
            }
        }
        catch (SqliteException e)
        {
            Debug.LogWarning("SQLiteLoad: " + path + " is not a usable database: " + e.Message);
            return false;
        }
    }
}
