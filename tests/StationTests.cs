/*
 * Runs both stations through one load, process and unload cycle with shared checks.
 */
using System;
using UnityEngine;
using Xunit;

public class StationTests
{
    [Fact]
    public void CookerCooksFishInItsTime()
    {
        var scene = new Scene();
        Cycle(scene, scene.Cooker.SetFood, scene.Cooker.GetFood, scene.CookerIndicator, scene.Fish);
    }

    [Fact]
    public void WaterCleanerCleansWaterInItsTime()
    {
        var scene = new Scene();
        Cycle(scene, scene.Cleaner.SetWater, scene.Cleaner.GetWater, scene.CleanerIndicator, scene.CleanWater);
    }

    /// <summary>
    /// A station accepts one load, refuses a second and refuses unloading until done; after 20.1 s
    /// its indicator is off, one unload succeeds and hides the content, and a second unload fails.
    /// </summary>
    static void Cycle(Scene scene, Func<bool> put, Func<bool> take, GameObject indicator, GameObject content)
    {
        Assert.True(put());
        Assert.True(indicator.activeSelf && content.activeSelf);
        Assert.False(put());
        Assert.False(take());

        scene.Wait(20.1f);
        Assert.False(indicator.activeSelf);
        Assert.True(take());
        Assert.False(content.activeSelf);
        Assert.False(take());
    }
}
