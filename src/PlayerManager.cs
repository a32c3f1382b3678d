/// <summary>
/// Owns the Player, sets Instance when constructed and loads coins and level from prefs, defaulting
/// to 0 and 1. SpendCoins deducts only when the balance covers it; both coin methods change memory
/// only.
/// </summary>
public class PlayerManager {
    public static PlayerManager Instance;
    public Player player = new Player();

    public PlayerManager() {
        Instance = this;
        Init();
    }

    public void AddCoins(int num) {
        player.coins += num;
    }

    public bool SpendCoins(int num) {
        if (num <= player.coins) {
            player.coins -= num;
            return true;
        } else {
            return false;
        }
    }
    
    public void Init() {
        player.coins = PreviewLabs.PlayerPrefs.GetInt(Player.INT_COINS, 0);
        player.level = PreviewLabs.PlayerPrefs.GetInt(Player.INT_LEVEL, 1);
    }
}
