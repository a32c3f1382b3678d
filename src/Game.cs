/// <summary>
/// Plain container for one run's coins, map, time, lives, rewards and scores.
/// </summary>
public class Game {
    public int coins;
    public Map currentMap;
    public float currentTime;
    public int life;
    public int rewardCoins;
    public int scores;
}
