/*
 * Checks world objects over simulated time: resources drifting and going back to their pool, and
 * the shark roaming, biting a swimmer and roaming again.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
    [Fact]
    public void ResourcesDriftFromTheTopEdgeAndGoBackToThePool()
    {
        var scene = new Scene();
        var resource = scene.ResourcesInPlay[0];
        var start = resource.transform.position;
        Assert.InRange(start.z, 49.9f, 50f);
        // A resource starts at the top edge, z near 50, with x between -15 and 14.
        Assert.InRange(start.x, -15f, 14f);

        scene.Wait(1);
        // One second moves it 5 toward negative z and keeps its x.
        Assert.Equal(start.z - 5, resource.transform.position.z, 2);
        Assert.Equal(start.x, resource.transform.position.x);

        int frames = 0;
        for (; resource.transform.parent != scene.Pool.transform && frames < 1200; frames++)
        {
            scene.Frame();
        }
        // The second already waited is 60 frames; with these, the resource spends about 15 s in
        // play before returning.
        Assert.InRange((frames + 60) * Scene.FrameTime, 14.5f, 15.1f);
        Assert.False(resource.gameObject.activeSelf);
        // More in play than the pool's first ten: it grew.
        Assert.True(scene.ResourcesInPlay.Length > 10);
    }

    [Fact]
    public void SharkRoamsBitesASwimmerAndRoamsAgainWhenHeLands()
    {
        var scene = new Scene();
        var start = scene.Shark.transform.position;
        scene.Wait(1);
        // Roaming covers about 5 units in one second.
        Assert.InRange(Vector3.Distance(start, scene.Shark.transform.position), 4f, 5.01f);
        scene.Wait(20);
        Assert.InRange(scene.Shark.transform.position.x, -20f, 20f);
        Assert.InRange(scene.Shark.transform.position.z, -20f, 20f);

        scene.Swimming = true;
        // The loop stops at the first attack or after 1200 frames.
        for (int i = 0; i < 1200 && !scene.SharkAnimator.GetBool("attack"); i++)
        {
            scene.Frame();
        }
        Assert.True(scene.SharkAnimator.GetBool("attack"));
        // One bite takes 0.15 off the HP bar.
        Assert.Equal(0.85f, scene.Bars[0].fillAmount, 3);
        var bitten = scene.Shark.transform.position;
        Assert.InRange(Vector3.Distance(bitten, scene.Player.transform.position), 0f, 2.6f);

        scene.Land();
        scene.Wait(1);
        // Once the player is on land, the shark is moving again one second later.
        Assert.NotEqual(bitten, scene.Shark.transform.position);

        // A swimmer above the shark's depth is bitten too.
        scene.Player.transform.position = new Vector3(0, 1, 0);
        scene.Swimming = true;
        scene.Wait(20);
        Assert.True(scene.Bars[0].fillAmount < 0.85f);
    }
}
