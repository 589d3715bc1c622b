/*
 * Writes JSON or raw bytes to a file: both public methods pass Save a write action, and Save makes
 * the folder, runs the write inside one try, logs any exception and reports true or false to the
 * optional callback.
 */
using System;
using System.IO;
using UnityEngine;

public static class SaveFiles
{
    /// <summary>
    /// Writes the object as JSON to the folder, making it where needed; cb hears whether it worked.
    /// </summary>
    public static void SaveFileJson(string directory, string fileName, object data, SaveFileResults cb)
    {
        Save(directory, fileName, path => File.WriteAllText(path, JsonUtility.ToJson(data)), cb);
    }

    public static void SaveFile(string directory, string fileName, byte[] data, SaveFileResults cb)
    {
        Save(directory, fileName, path => File.WriteAllBytes(path, data), cb);
    }

    static void Save(string directory, string fileName, Action<string> write, SaveFileResults cb)
    {
        bool ok = true;
        try
        {
            // CreateDirectory does nothing when the folder already exists, so it can run on every
            // save.
            Directory.CreateDirectory(directory);
            write(Path.Combine(directory, fileName));
        }
        catch (Exception e)
        {
            Debug.LogError("Could not save " + fileName + ": " + e.Message);
            ok = false;
        }
        // The callback runs after the catch, so it hears false rather than the exception, and a
        // null cb is skipped.
        if (cb != null)
        {
            cb(ok);
        }
    }
}
