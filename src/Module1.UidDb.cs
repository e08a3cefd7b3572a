using System;
using System.IO;
using Belvidor;
using Mono.Data.Sqlite;

/*
 * The production UID database: an SQLite file in the program's folder, one row a card UID
 * recorded for a production order (OF):
 *   uids (of_number INTEGER, type INTEGER, uid TEXT)   type 1 user, 3 master, 4 management
 */
internal partial class Module1
{
    internal const string UidDbFile = "ProductionUids.db";

    /// <summary>
    /// The tag table: the tags of the last search, or those to store, tagCount of them.
    /// </summary>
    internal static unsafe TagsProp* tags;

    internal static int tagCount;

    /// <summary>
    /// The program's folder goes into dir, the tag table is allocated, and the UID database there is
    /// opened once, which makes the file when absent.
    /// </summary>
    internal static unsafe void UidDbInit(SQLite_OP* self, sbyte* dir)
    {
        CopyText(dir, 260, AppDomain.CurrentDomain.BaseDirectory);
        if (tags == null)
        {
            AllocTagTable();
        }
        UidDatabase(dir).Dispose();
    }

    /// <summary>
    /// Makes the UID table of the database in dir when it is absent.
    /// </summary>
    internal static unsafe void UidDbCreateTable(SQLite_OP* self, sbyte* dir)
    {
        using (SqliteConnection db = UidDatabase(dir))
        using (SqliteCommand command = new SqliteCommand("CREATE TABLE IF NOT EXISTS uids (of_number INTEGER NOT NULL, type INTEGER NOT NULL, uid TEXT NOT NULL)", db))
        {
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Search by OF in the database in the folder dir: the tags stored for of, at most 500, go into
    /// tags in the order they were stored, their count into tagCount. uidBytes is not read. Returns
    /// 1 when some were found.
    /// </summary>
    internal static unsafe int UidDbFindTags(SQLite_OP* self, sbyte* dir, int of, sbyte* uidBytes)
    {
        tagCount = 0;
        using (SqliteConnection db = UidDatabase(dir))
        using (SqliteCommand command = UidCommand(db, "SELECT type, uid FROM uids WHERE of_number = @of ORDER BY rowid", of, null))
        using (SqliteDataReader rows = command.ExecuteReader())
        {
            while (tagCount < 500 && rows.Read())
            {
                tags[tagCount].Type = (sbyte)rows.GetInt32(0);
                CopyText(tags[tagCount].Uid, 32, rows.GetString(1));
                tagCount++;
            }
        }
        return tagCount > 0 ? 1 : 0;
    }

    /// <summary>
    /// The tag table (tags, tagCount tags) becomes what the database in dir holds for of, in place of
    /// what it held.
    /// </summary>
    internal static unsafe void StoreTags(SQLite_OP* self, sbyte* dir, int of)
    {
        using (SqliteConnection db = UidDatabase(dir))
        using (SqliteTransaction transaction = db.BeginTransaction())
        {
            using (SqliteCommand command = UidCommand(db, "DELETE FROM uids WHERE of_number = @of", of, null))
            {
                command.ExecuteNonQuery();
            }
            for (int i = 0; i < tagCount; i++)
            {
                using (SqliteCommand command = UidCommand(db, "INSERT INTO uids (of_number, type, uid) VALUES (@of, @type, @uid)", of, tags + i))
                {
                    command.ExecuteNonQuery();
                }
            }
            transaction.Commit();
        }
    }

    /// <summary>
    /// Removes tag from what the database in dir holds for of.
    /// </summary>
    internal static unsafe void DeleteTag(SQLite_OP* self, sbyte* dir, int of, TagsProp* tag)
    {
        using (SqliteConnection db = UidDatabase(dir))
        using (SqliteCommand command = UidCommand(db, "DELETE FROM uids WHERE of_number = @of AND type = @type AND uid = @uid", of, tag))
        {
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// operator new[] of AllocTagTable's tag table: a block of size bytes from the program's heap.
    /// </summary>
    internal static unsafe void* Allocate(uint size)
    {
        return @new(size);
    }

    /// <summary>
    /// A UID as the program shows it: its text, up to the ending 0.
    /// </summary>
    internal static unsafe string UidString(UTILITIY* self, sbyte* uid)
    {
        return new string(uid);
    }

    /// <summary>
    /// Copies text into dest, at most size - 1 characters, and ends it with 0.
    /// </summary>
    internal static unsafe void CopyText(sbyte* dest, int size, string text)
    {
        int i;
        for (i = 0; i < text.Length && i < size - 1; i++)
        {
            dest[i] = (sbyte)text[i];
        }
        dest[i] = 0;
    }

    /// <summary>
    /// The UID database in the folder dir, open.
    /// </summary>
    static unsafe SqliteConnection UidDatabase(sbyte* dir)
    {
        SqliteConnection db = new SqliteConnection("Data Source=" + Path.Combine(new string(dir), UidDbFile));
        db.Open();
        return db;
    }

    /// <summary>
    /// A statement on db with of as @of and, with a tag, its type and UID as @type and @uid.
    /// </summary>
    static unsafe SqliteCommand UidCommand(SqliteConnection db, string sql, int of, TagsProp* tag)
    {
        SqliteCommand command = new SqliteCommand(sql, db);
        command.Parameters.AddWithValue("@of", of);
        if (tag != null)
        {
            command.Parameters.AddWithValue("@type", (int)tag->Type);
            command.Parameters.AddWithValue("@uid", new string(tag->Uid));
        }
        return command;
    }
}
