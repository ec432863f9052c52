/*
 * Checks the game data model: key lookup shared by games and modes, mode lookup, statistics wiring
 * and saving, scoped search, deep copying, and the cached asset loader. Most tests start from
 * NewGame, which fills a game's lists from plain objects and the shipped statistics asset before
 * calling Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using CyveTix.Game.Asset;
using CyveTix.Game.Data;
using KeyValuePair = CyveTix.Game.Data.KeyValuePair;

public class DataTests
{
    [Theory]
    [InlineData(typeof(GameData))]
    [InlineData(typeof(GameMode))]
    public void KeysTakeTheFirstMatch(Type type)
    {
        // dynamic binds members at run time, so one test body covers both types, and each must
        // offer Keys, HasKey, the indexer, ToInt and ToBoolean.
        dynamic data = Activator.CreateInstance(type);
        data.Keys.Add(new KeyValuePair { Key = "Level", Value = "3" });
        // The duplicate Level key is deliberate: every lookup below must return the first value,
        // 3.
        data.Keys.Add(new KeyValuePair { Key = "Level", Value = "4" });
        data.Keys.Add(new KeyValuePair { Key = "Sound", Value = "on" });

        Assert.True(data.HasKey("Level"));
        Assert.Equal("3", data["Level"]);
        Assert.Equal(3, data.ToInt("Level"));
        Assert.False(data.HasKey("Missing"));
        // Missing keys read as an empty string, 0 and false; only a present value that is not a
        // boolean, such as on, throws.
        Assert.Equal("", data["Missing"]);
        Assert.Equal(0, data.ToInt("Missing"));
        Assert.False(data.ToBoolean("Missing"));
        Assert.Throws<FormatException>(() => data.ToBoolean("Sound"));
    }

    [Fact]
    public void ModesAreFoundByIndexNameAndId()
    {
        GameData game = NewGame("Game_Modes");

        Assert.Null(game.GetModeWithIndex(2));
        Assert.Same(game.Modes[1], game.GetModeWithIndex(1));
        // Name lookup is case-sensitive by default, so hard misses Hard until OrdinalIgnoreCase is
        // passed.
        Assert.Null(game.GetModeWithName("hard"));
        Assert.Same(game.Modes[1], game.GetModeWithName("hard", StringComparison.OrdinalIgnoreCase));
        Assert.Same(game.Modes[0], game.GetModeWithId("Mode_Easy"));
        Assert.Equal(new[] { "Mode_Easy", "Mode_Hard" }, game.ModeIds);
        Assert.Equal(new[] { game.Modes[1] }, game.FindModes(mode => mode.Name == "Hard"));
    }

    [Fact]
    public void StatisticsAreSavedAndLoadedBack()
    {
        GameData game = NewGame("Game_Stats");
        StatisticsValue grouped = game.GetStatisticsValueData("PlayedAllModes");
        // The grouped statistic holds each mode's Played entry as children, in mode order, and
        // each child points back to it as Parent.
        Assert.Equal(new[] { game.Modes[0].Statistics[0], game.Modes[1].Statistics[0] }, grouped.Childs);
        Assert.Same(grouped, game.Modes[1].Statistics[0].Parent);
        Assert.Same(game, grouped.Owner);
        Assert.Same(game.Modes[0], game.Modes[0].Statistics[0].Owner);

        game.GetStatisticsValueData("Played").Values[0] = 7;
        game.Modes[1].Statistics[0].Values[2] = 5;
        game.SaveStatistics();
        // A new game with the same id only shows 7 and 5 if LoadStatistics reads what
        // SaveStatistics wrote.
        GameData loaded = NewGame("Game_Stats");
        loaded.LoadStatistics();

        Assert.Equal(7, loaded.GetStatisticsValueData("Played").Values[0]);
        Assert.Equal(5, loaded.Modes[1].Statistics[0].Values[2]);
        string json = game.ToJsonString();
        // The quotes pin the exact Played key, so this check can't pass on the longer ids, which
        // must stay out of the JSON.
        Assert.Contains("\"Played\"", json);
        Assert.DoesNotContain("PlayedAllModes", json);
        Assert.DoesNotContain("PlayedAverage", json);

        Assert.True(loaded.HasStatistics());
        loaded.DeleteStatistics();
        Assert.False(loaded.HasStatistics());
        loaded.LoadStatistics();
        Assert.Equal(7, loaded.GetStatisticsValueData("Played").Values[0]);
    }

    [Fact]
    public void FindClimbsToTheSystemAndDuplicateCopies()
    {
        GameData game = NewGame("Game_Find");
        game.System.Statistics.Add(new StatisticsValue { Id = "Coins" });
        GameMode mode = game.Modes[0];

        // Find searches the mode, then the game, then the system, so Played resolves to the mode's
        // own entry before the game's.
        Assert.Same(mode.Statistics[0], mode.Find("Played"));
        Assert.Same(game.GetStatisticsValueData("PlayedAverage"), mode.Find("PlayedAverage"));
        Assert.Same(game.System.Statistics[0], mode.Find("Coins"));
        Assert.Null(mode.Find("Missing"));

        game.Keys.Add(new KeyValuePair { Key = "Level", Value = "3" });
        game.Statistics[0].Values[1] = 2;
        // Duplicate deep-copies keys, modes, statistics and their Values arrays, and lookups on
        // the copy return the copy's own modes.
        GameData copy = GameData.Duplicate(game);
        Assert.Equal("Game_Find", copy.Id);
        Assert.Same(copy.Modes[1], copy.GetModeWithId("Mode_Hard"));
        Assert.NotSame(game.Keys[0], copy.Keys[0]);
        Assert.Equal("3", copy["Level"]);
        Assert.NotSame(game.Modes[1], copy.Modes[1]);
        Assert.Equal("Hard", copy.Modes[1].Name);
        Assert.NotSame(game.Modes[1].Statistics[0], copy.Modes[1].Statistics[0]);
        Assert.NotSame(game.Statistics[0].Values, copy.Statistics[0].Values);
        Assert.Equal(game.Statistics[0].Values, copy.Statistics[0].Values);
    }

    [Fact]
    public void AssetsAreLoadedAndCached()
    {
        Assert.Equal(new List<string> { "Difficulty", "Sound", "Music" }, GameKeys.Keys.data);

        GameKeys keys = AssetManager.Get<GameKeys>("GameKeys");
        // Get caches by name until Remove drops the entry; unknown names give null and are not
        // cached.
        Assert.Same(keys, AssetManager.Get<GameKeys>("GameKeys"));
        Assert.True(AssetManager.HasKey("GameKeys"));
        AssetManager.Remove("GameKeys");
        Assert.NotSame(keys, AssetManager.Get<GameKeys>("GameKeys"));
        Assert.Null(AssetManager.Get<GameKeys>("Missing"));
        Assert.False(AssetManager.HasKey("Missing"));
        AssetManager.RemoveAll();
        Assert.False(AssetManager.HasKey("GameKeys"));
    }

    /// <summary>
    /// A game with modes Easy and Hard and the statistics that the shipped asset defines.
    /// </summary>
    static GameData NewGame(string id)
    {
        // Game statistics come one per GameStatistics entry with only the Id set; each mode gets a
        // single Played statistic.
        GameData game = new GameData { Id = id, System = new GameSystem() };
        foreach (StatisticsData stat in Resources.Load<GameStatistics>("GameStatistics").data)
            game.Statistics.Add(new StatisticsValue { Id = stat.Id });
        foreach (string name in new[] { "Easy", "Hard" })
        {
            GameMode mode = new GameMode { Id = "Mode_" + name, Name = name };
            mode.Statistics.Add(new StatisticsValue { Id = "Played" });
            game.Modes.Add(mode);
        }
        // Init runs last, once every mode and statistic is in place.
        game.Init();
        return game;
    }
}
