using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : Game
{
    [Fact]
    public void Splash_saves_zero_then_loads_the_next_scene_after_two_seconds()
    {
        PlayerPrefs.SetInt("saveaktifatautidak", 10);
        Player.Play("splash");
        Player.Run(0.05f);
        Assert.Equal(0, PlayerPrefs.GetInt("saveaktifatautidak", -1));
        Player.Run(1.9f);
        Assert.NotNull(Find("Splash"));
        Player.Run(0.1f);
        Assert.Null(Find("Splash"));
        Assert.NotNull(Find("Gate"));
    }
}
