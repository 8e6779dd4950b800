#region using

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

using System;
using System.Text;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms.Impl;
using GooglePlayGames.BasicApi.Video;

#endregion
/// <summary>
/// Bridges local progress held in ObscuredPrefs and a single Play Games saved game, in both
/// directions.
/// </summary>
public class CloudSave : MonoBehaviour
{
    public int rp;
    public Text textstatus;
    public int car1;
    public int car2;
    public int car3;
    public int car4;
    public int car5;
    public int car6;
    public int car7;
    public int car8;
    public int car9;
    public int car10;
    public int car11;
    public int car12;
    public int car13;
    
    private bool isSaving;
    
    private string GetSaveString()
    {
        // Format is valuta then car1..car13, joined by '|', 14 fields in all, e.g.
        // "250000|1|0|1|...". LoadSaveString reads them back by position, so order and count must
        // match there.
        var saveString = string.Empty;
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("valuta");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car1");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car2");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car3");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car4");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car5");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car6");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car7");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car8");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car9");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car10");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car11");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car12");
        saveString += "|";
        saveString += CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car13");

        return saveString;
    }

    private void LoadSaveString(string save)
    {
        // Every index 0..13 must exist; a shorter string throws IndexOutOfRangeException and a
        // non-numeric field throws FormatException, after earlier keys may already be written.
        var parts = save.Split('|');
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("valuta", int.Parse(parts[0]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car1", int.Parse(parts[1]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car2", int.Parse(parts[2]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car3", int.Parse(parts[3]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car4", int.Parse(parts[4]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car5", int.Parse(parts[5]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car6", int.Parse(parts[6]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car7", int.Parse(parts[7]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car8", int.Parse(parts[8]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car9", int.Parse(parts[9]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car10", int.Parse(parts[10]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car11", int.Parse(parts[11]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car12", int.Parse(parts[12]));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("car13", int.Parse(parts[13]));
    }


    public void GetCar1()
    {
        car1 = 1;
    }

    public void GetCar0()
    {
        car1 = 0;
    }

    /// <summary>
    /// Does nothing unless signed in, and then no status text is shown. The flag set here is read
    /// later by SavedGameOpen to choose write or read.
    /// </summary>
    public void OpenSave(bool saving)
    {
        if (Social.localUser.authenticated)
        {
            // Stored in a field because the open callback has no other way to know the request
            // kind; a second call before the first completes changes what the first one does.
            isSaving = saving;
            ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                "MyCloudFile",
                GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpen);
        }

    }

    /// <summary>
    /// Non-success open results are ignored silently, leaving textstatus unchanged.
    /// </summary>
    private void SavedGameOpen(SavedGameRequestStatus reqStatus, ISavedGameMetadata metadata)
    {
        if (reqStatus == SavedGameRequestStatus.Success)
        {
            if (isSaving)
            {
                
                // ASCII suffices because the payload holds only digits, '-' and '|'; GetSaveString
                // and SaveRead must use the same encoding.
                var savedData = Encoding.ASCII.GetBytes(GetSaveString());

                var updatedMetadata =
                    new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder()
                        .WithUpdatedDescription("Сохранино в : " + DateTime.Now.ToString())
                        .Build();
                ((PlayGamesPlatform) Social.Active).SavedGame.CommitUpdate(metadata, updatedMetadata, savedData,
                    SaveUpdate);
            }
            else
            {
                ((PlayGamesPlatform) Social.Active).SavedGame.ReadBinaryData(metadata, SaveRead);
            }
        }
    }

    private void SaveUpdate(SavedGameRequestStatus reqStatus, ISavedGameMetadata metadata)
    {
        if (reqStatus == SavedGameRequestStatus.Success)
        {
            textstatus.text = "Данные успешно сохранены!";
        }
        else
        {
            textstatus.text = reqStatus.ToString() + "Не удалось сохранить";
        }
    }

    /// <summary>
    /// On success this overwrites local money and car ownership with the cloud values.
    /// </summary>
    private void SaveRead(SavedGameRequestStatus reqStatus, byte[] data)
    {
        if (reqStatus == SavedGameRequestStatus.Success)
        {
            string saveString = Encoding.ASCII.GetString(data);
            // A save never committed is empty, and a cut one lacks fields: neither is loaded.
            if (saveString.Split('|').Length < 14)
            {
                textstatus.text = "Сбой чтения данных! Сохранение пусто или повреждено";
                return;
            }
            LoadSaveString(saveString);
            textstatus.text = "Данные прочитаны успешно! ";
        }
        else
        {
            textstatus.text = "Сбой чтения данных! " + reqStatus.ToString();
        }
    }


}
