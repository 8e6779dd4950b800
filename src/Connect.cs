using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi.Video;
using CodeStage.AntiCheat.ObscuredTypes;


public class Connect : MonoBehaviour
{
    /// <summary>
    /// ObscuredInt keeps the value obscured in memory; comparisons below use its implicit int
    /// conversion.
    /// </summary>
    ObscuredInt valuta;
    public int Globallider;
    /// <summary>
    /// Initialization must come before Activate and Authenticate, and EnableSavedGames is required
    /// for CloudSave's SavedGame calls to work.
    /// </summary>
    void Start()
    {
        PlayGamesClientConfiguration config = new
            PlayGamesClientConfiguration.Builder()
                .EnableSavedGames()
                .Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        // The achievement checks run once sign-in has answered, whether or not it succeeded.
        Social.localUser.Authenticate((bool success) =>
        {
            valutadost();
            Fullcars();
        });
    }


    public void savecloud()
    {
        // Each handler reports 100 percent, unlocking the achievement in one step; the outcome is
        // not checked.
        Social.ReportProgress("ACHIEVEMENT_ID_SAVE_CLOUD", 100.0f, (bool success) => { });
    }

    public void damagecar()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_DAMAGE_CAR", 100.0f, (bool success) => { });
    }

    public void chatsend()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_CHAT_SEND", 100.0f, (bool success) => { });
    }

    public void gotoonline()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_GO_ONLINE", 100.0f, (bool success) => { });
    }

    public void gotogarage()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_GO_GARAGE", 100.0f, (bool success) => { });
    }

    public void errornoutboock()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_ERROR_NOTEBOOK", 100.0f, (bool success) => { });
    }

    public void taxi()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_TAXI", 100.0f, (bool success) => { });
    }

    public void bus()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_BUS", 100.0f, (bool success) => { });
    }

    public void samosval()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_DUMP_TRUCK", 100.0f, (bool success) => { });
    }

    /// <summary>
    /// Thresholds are checked separately, so 1,000,000 or more reports all three money achievements
    /// each time this runs.
    /// </summary>
    public void valutadost()
    {
        valuta = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("valuta");

        if (valuta >= 100000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_MONEY_100K", 100.0f, (bool success) => { });
        }

        if (valuta >= 500000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_MONEY_500K", 100.0f, (bool success) => { });
        }

        if (valuta >= 1000000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_MONEY_1M", 100.0f, (bool success) => { });
        }
    }

    /// <summary>
    /// Only when all thirteen car keys equal exactly 1; any other value, including a missing key
    /// read as 0, counts as not owned.
    /// </summary>
    public void Fullcars()
    {
        int car1 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car1");
        int car2 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car2");
        int car3 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car3");
        int car4 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car4");
        int car5 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car5");
        int car6 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car6");
        int car7 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car7");
        int car8 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car8");
        int car9 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car9");
        int car10 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car10");
        int car11 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car11");
        int car12 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car12");
        int car13 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car13");
        if (car1 == 1 && car2 == 1 && car3 == 1 && car4 == 1 && car5 == 1 && car6 == 1 && car7 == 1 && car8 == 1 &&
            car9 == 1 && car10 == 1 && car11 == 1 && car12 == 1 && car13 == 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_ALL_CARS", 100.0f, (bool success) => { });
        }
    }

    public void EntryGP()
    {
        Social.localUser.Authenticate((bool success) => { });
    }

    public void ExitGP()
    {
        PlayGamesPlatform.Instance.SignOut();
    }

    public void Achieven()
    {
        Social.ShowAchievementsUI();
    }

    public void Liders()
    {
        // The score submission is not awaited, so the leaderboard can open before the new value
        // shows up.
        Social.ReportScore(Globallider, "LEADERBOARD_ID", (bool success) =>
        {
        });
        PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID");
    }
}
