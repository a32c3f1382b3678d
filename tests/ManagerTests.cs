/*
 * Tests cover the managers and the save data behind them: GameContext setup, per-car saved state
 * and table lookups, coin spending, level locking, the reward hook in two scenes, and the traffic
 * pool. Persistence is checked with NextRun, which copies only the save file into a new data
 * folder, so a value survives only if it was written there before the copy. Scene tests load Race
 * or Garage and advance time with Engine, so spawning results depend on the seconds run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ManagerTests : GameTest {
    [Fact]
    public void FirstContextCreatesTheManagersOnceAndALaterOneDestroysItself() {
        // Both values start away from what GameContext is expected to leave, so the asserts show
        // it sets the screen to never sleep and restores full time speed.
        Screen.sleepTimeout = 0;
        Time.timeScale = 0;
        Load("Race");
        var context = GameContext.gameContext;
        var player = PlayerManager.Instance;
        Assert.NotNull(CarManager.Instance);
        Assert.NotNull(SetManager.Instance);
        Assert.NotNull(GameMgr.Instance);
        Assert.NotNull(ResManager.Instance);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(1, Time.timeScale);

        // A second GameContext destroys its own object and leaves the first one and its managers
        // in place.
        var later = new GameObject("GameContext").AddComponent<GameContext>();
        Assert.False(later.gameObject);
        Assert.Same(context, GameContext.gameContext);
        Assert.Same(player, PlayerManager.Instance);
    }

    [Fact]
    public void CarLoadsItsSavedStateAndReadsTheTablesAtItsLevels() {
        // On an empty save, car 1 starts locked and takes its color and price from index 1 of the
        // tables.
        var car = new Car(1);
        Assert.True(car.Locked);
        Assert.Equal(GameData.carColors[1], car.color);
        Assert.Equal(GameData.price[1], car.price);
        car.SpeedLevel = 1;
        car.BrakeLevel = 2;
        car.FuelLevel = 1;
        car.AccLevel = 2;
        car.Locked = false;

        // After the new run, each stat is the table entry for car 1 at its saved level, for
        // example MaxSpeed is carSpeed[1][1] because SpeedLevel was 1.
        NextRun();
        car = new Car(1);
        Assert.False(car.Locked);
        Assert.Equal(GameData.carSpeed[1][1], car.MaxSpeed);
        Assert.Equal(GameData.carBrake[1][2], car.Brake);
        Assert.Equal(GameData.carFuel[1][1], car.Fuel);
        Assert.Equal(GameData.carAcc[1][2], car.Acc);
    }

    [Fact]
    public void CoinsAreSpentOnlyWhenThePlayerHasThemAndKeptWithTheLevelBetweenRuns() {
        var players = new PlayerManager();
        Assert.Equal(1, players.player.level);
        players.AddCoins(300);
        // 301 exceeds the 300 held, so the spend is refused and the balance is untouched; spending
        // 100 then leaves 200, which the next run reads back together with level 4.
        Assert.False(players.SpendCoins(301));
        Assert.Equal(300, players.player.coins);
        Assert.True(players.SpendCoins(100));
        players.player.level = 4;

        NextRun();
        players = new PlayerManager();
        Assert.Equal(200, players.player.coins);
        Assert.Equal(4, players.player.level);
    }

    [Fact]
    public void LevelsAboveTheReachedOneAreLockedAndCannotBePicked() {
        var player = new PlayerManager().player;
        player.level = 3;
        // Keys join the prefix with a level's Index; the page lists Index 1 first, so Index 2 is
        // page[1].
        PreviewLabs.PlayerPrefs.SetInt(Player.INT_STARS + 2, 2);
        PreviewLabs.PlayerPrefs.SetInt(Player.INT_BESTTIME + 2, 75);
        var levels = new LevelManager();

        // With level 3 reached, the page holds ten levels with only Index 1 to 3 unlocked, and
        // both neighbouring pages are expected to be null.
        var page = levels.PageLevels();
        Assert.Equal(10, page.Count);
        Assert.Equal(new[] { 1, 2, 3 }, page.Where(l => !l.Lock).Select(l => l.Index));
        Assert.Equal(2, page[1].Star);
        Assert.Equal(75, page[1].BestTime);
        Assert.Equal(0, page[4].Star);
        Assert.Null(levels.PrePageLevels());
        Assert.Null(levels.NextPageLevels());

        Assert.True(levels.SetLevel(0));
        Assert.Equal(3, player.curLevel);
        Assert.True(levels.SetLevel(2));
        // A position past the reached level or below zero is refused, and so is 11 even after
        // level 20 is reached; refused calls leave curLevel where the accepted SetLevel(2) put it.
        Assert.False(levels.SetLevel(4));
        Assert.False(levels.SetLevel(-1));
        player.level = 20;
        Assert.False(levels.SetLevel(11));
        Assert.Equal(2, player.curLevel);
    }

    [Fact]
    public void RewardAddsCoinsInTheGarageAndElsewhereTakesTheRaceUpAgain() {
        // In the Garage the reward only adds coins and updates the tip and coin labels.
        Load("Garage");
        new GameInterfaceImp().AddCoins(500);
        Assert.Equal(500, PlayerManager.Instance.player.coins);
        Assert.Equal("Got 500 Coins.", Text("txtTip"));
        Assert.Equal("500", Text("txtCoin"));

        Load("Race");
        // In Race, with the fail panel open and time stopped, the same reward is also expected to
        // close the panel, show the game view, set PLAY and restore time speed.
        FailViewPresenter.Instance.ShowPanel();
        Time.timeScale = 0;
        new GameInterfaceImp().AddCoins(500);
        Assert.Equal(500, PlayerManager.Instance.player.coins);
        Assert.False(Shown("FailViewPanel"));
        Assert.True(Shown("GameViewPanel"));
        Assert.Equal(GameState.PLAY, GameMgr.Instance.GameState);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TrafficComesFromThePoolAtTheSpawnerAndGoesBackAtTheEnd() {
        Load("Race");
        // After three seconds, traffic is active and the first car sits at the spawner's position.
        Engine.Run(3);
        var spawner = GameObject.Find("SpawnCar");
        var car = PoolManager.Instance.carAIactive[0];
        Assert.Equal(spawner.transform.position, car.transform.position);

        // A car inside the spawner's trigger is expected to block new spawns, so the active count
        // stays the same over four more seconds.
        spawner.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        int count = PoolManager.Instance.carAIactive.Count;
        Engine.Run(4);
        Assert.Equal(count, PoolManager.Instance.carAIactive.Count);

        // The hide trigger deactivates the car and returns it to the pool, so the next request for
        // that name gets the same object back.
        GameObject.Find("TriggerHideCar").SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        Assert.False(car.activeSelf);
        Assert.DoesNotContain(car, PoolManager.Instance.carAIactive);
        Assert.Same(car, PoolManager.Instance.GetObject(car.name, true));
    }

    [Fact]
    public void NoTrafficSpawnsWithSixtyCarsOut() {
        Load("Race");
        // Sixty active cars is the count at which the spawner is expected to add no more over four
        // seconds.
        for (int i = 0; i < 60; i++) {
            PoolManager.Instance.GetObject("CarAI0", true);
        }
        Engine.Run(4);
        Assert.Equal(60, PoolManager.Instance.carAIactive.Count);
    }
}
