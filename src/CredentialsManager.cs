/*
 * Supplies a username and password. It uses externally set ones first, then ones read from the
 * save file, and otherwise generates random new ones. The file holds the username on the first
 * line and the password on the second, written by SaveCredentials and read back by
 * GetSavedCredentials. GetMeSomeCredentials never writes, so newly generated credentials are kept
 * only if a caller saves them.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// class to store a username and password
/// </summary>
public class Credentials
{
    public string Username;
    public string Password;

    public Credentials(string user, string pw)
    {
        Username = user;
        Password = pw;
    }
}

public static class CredentialsManager
{
    public static Credentials ExternalCreds;

    public static Credentials GetMeSomeCredentials()
    {
        if (ExternalCreds != null)
        {
            return ExternalCreds;
        }
        else
        {
            if (AreThereSavedCredentials())
            {
                return GetSavedCredentials();
            }
            else
            {
                return CreateCredentials();
            }

        }
    }

    public static bool AreThereSavedCredentials()
    {
        return File.Exists(GetSaveFilePath());
    }

    public static Credentials GetSavedCredentials()
    {
        Credentials creds;
        using (StreamReader sr = new StreamReader(GetSaveFilePath(), false))
        {
            // Reads the username first, then the password. ReadLine returns null at end of file,
            // so a short file gives null fields.
            creds = new Credentials(sr.ReadLine(), sr.ReadLine());
        }
        return creds;
    }

    static Credentials GetSavedCredentialsFromPlayerPrefs()
    {
        return new Credentials(PlayerPrefs.GetString(Constants.PlayerPrefsKey_GSUsername), PlayerPrefs.GetString(Constants.PlayerPrefsKey_GSPassword));
    }

    /// <summary>
    /// Each call makes a new random pair, and nothing is saved here.
    /// </summary>
    public static Credentials CreateCredentials()
    {
        string username = RandomStringGenerator.GenerateRandomString(Constants.AutoUserNameLength);
        string password = RandomStringGenerator.GenerateRandomString(16);
        return new Credentials(username, password);
    }

    public static void SaveCredentials(Credentials creds)
    {
        // Passing false overwrites the file instead of appending to it.
        using (StreamWriter writer = new StreamWriter(GetSaveFilePath(), false))
        {
            writer.WriteLine(creds.Username);
            writer.WriteLine(creds.Password);
        }
    }

    public static string GetSaveFilePath()
    {
        // A phone's application data folder is read-only, so there the file goes with the saves.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return Application.persistentDataPath + "/creds";
        }
        return Application.dataPath + "/creds";
    }
}
