/// <summary>
/// Coins and the reached level are saved as they change; stars and best times are read per level.
/// </summary>
public class Player {
    public const string INT_COINS = "INT_COINS";
    public const string INT_LEVEL = "INT_LEVEL";
    public const string INT_STARS = "INT_STARS";
    public const string INT_BESTTIME = "INT_BESTTIME";
    private int coinCount;
    private int reachedLevel;
    public int curLevel;

    public int coins {
        get {
            return coinCount;
        }
        set {
            coinCount = value;
            PreviewLabs.PlayerPrefs.SetInt(INT_COINS, value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public int level {
        get {
            return reachedLevel;
        }
        set {
            reachedLevel = value;
            PreviewLabs.PlayerPrefs.SetInt(INT_LEVEL, value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public int GetStars(int level) {
        return PreviewLabs.PlayerPrefs.GetInt(INT_STARS + level, 0);
    }

    public float GetBestTime(int level) {
        return PreviewLabs.PlayerPrefs.GetInt(INT_BESTTIME + level, 0);
    }
}
