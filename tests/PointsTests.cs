/*
 * Checks how the points bars follow damage and healing: overflow past zero comes off HP, healing
 * stops at the maximum, and a dead unit stays at zero.
 */
using UnityEngine.UI;
using Xunit;
using static UnitPointsModule.PointType;

public class PointsTests
{
    [Fact]
    public void DamageSpillsIntoHpUntilDeathAndHealingStopsAtTheMaximum()
    {
        var scene = new Scene();
        var bars = scene.Bars;
        scene.Unit.Damage(WP, 50);
        Assert.Equal(0.5f, bars[1].fillAmount);

        var points = new UnitPointsModule();
        // Registering the listener redraws the panel at once, so bar 1 is full again.
        points.AddPointListener(bars[0].transform.parent.GetComponent<PointsPanel>());
        Assert.Equal(1f, bars[1].fillAmount);

        points.Damage(WP, 110);
        points.Damage(FP, 110);
        points.Damage(AP, 110);
        // Each 110 hit empties its pool, and the three overflows together take 0.3 off bar 0.
        Assert.Equal(new[] { 0.7f, 0f, 0f, 0f }, Fills(bars));

        points.Heal(HP, 50);
        Assert.Equal(1f, bars[0].fillAmount);

        points.Damage(HP, 100);
        Assert.False(points.IsAlive);
        points.Heal(HP, 50);
        points.Damage(FP, 10);
        Assert.Equal(0f, points.GetCurrent(HP));
        Assert.Equal(0f, points.GetCurrent(FP));
    }

    /// <summary>
    /// Rounds to four places so float fills compare exactly.
    /// </summary>
    static float[] Fills(Image[] bars) => System.Array.ConvertAll(bars, b => (float)System.Math.Round(b.fillAmount, 4));
}
