/*
 * Checks the hotbar and held tools: slots mirror the bag's tools, clicking equips or empties the
 * hand, the rod casts and catches, and the hammer moves to the hand and back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's world is one per process, as in the game: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ToolTests
{
    [Fact]
    public void HotbarShowsTheBagsToolsAndEquipsTheClickedOne()
    {
        var scene = new Scene();
        // Slots fill from the bag's tools in order and leave the rest empty.
        Assert.Equal(Scene.HammerID, scene.Slots[0].Item.ItemID);
        Assert.Equal(Scene.RodID, scene.Slots[1].Item.ItemID);
        Assert.True(scene.Slots[2].IsEmpty);

        scene.Slots[1].OnElementClick();
        Assert.Same(scene.Rod, scene.HeldWeapon.GameObject);
        Assert.True(scene.SlotActives[1].gameObject.activeSelf);

        // An empty slot empties the hand and hides the previous slot's marker.
        scene.Slots[2].OnElementClick();
        Assert.Null(scene.HeldWeapon);
        Assert.False(scene.SlotActives[1].gameObject.activeSelf);
        scene.WeaponController.ActionDown();
        // With nothing held, ActionDown casts nothing and the float stays on the rod.
        Assert.Same(scene.Rod.transform, scene.Float.transform.parent);

        // Clearing the hand puts the rod back in the pool, where the hotbar finds it again.
        scene.Slots[1].OnElementClick();
        scene.WeaponController.ClearWeapon();
        scene.WeaponController.ActionDown();
        Assert.Same(scene.Rod.transform, scene.Float.transform.parent);
        // Unity's bool check is true only while the rod object has not been destroyed.
        Assert.True(scene.Rod);
        scene.Slots[1].OnElementClick();
        Assert.Same(scene.Rod, scene.HeldWeapon.GameObject);
    }

    [Fact]
    public void RodThrowsTheFloatAndCatchesSalmon()
    {
        var scene = new Scene();
        scene.Slots[1].OnElementClick();
        scene.WeaponController.ActionDown();
        Assert.Null(scene.Float.transform.parent);
        // A cast unparents the float and throws it forward along z at 15.
        Assert.Equal(new Vector3(0, 0, 15), scene.Float.GetComponent<Rigidbody>().velocity);

        scene.Wait(5.1f);
        // After 5.1 s the cast has ended with one salmon added to the bag.
        Assert.Equal(1, scene.Bag.BagItems.Single(i => i.ItemID == (int)ItemType.Salmon).Count);
        // Turned to the right, the player casts to the right.
        scene.Player.transform.eulerAngles = new Vector3(0, 90, 0);
        scene.WeaponController.ActionDown();
        var velocity = scene.Float.GetComponent<Rigidbody>().velocity;
        // Compared to three places, as the turned direction carries float rounding.
        Assert.Equal(15, velocity.x, 3);
        Assert.Equal(0, velocity.z, 3);
        scene.Wait(5.1f);
        Assert.Equal(2, scene.Bag.BagItems.Single(i => i.ItemID == (int)ItemType.Salmon).Count);
        Assert.Same(scene.Rod.transform, scene.Float.transform.parent);
        // After the catch the float is back under the rod at local (0, 0, 2).
        Assert.Equal(new Vector3(0, 0, 2), scene.Float.transform.localPosition);
    }

    [Fact]
    public void HammerIsHeldAtItsPoseAndPutBackWhenSwitched()
    {
        var scene = new Scene();
        scene.Slots[0].OnElementClick();
        Assert.Same(scene.Hand.transform, scene.Hammer.transform.parent);
        Assert.True(scene.Hammer.activeSelf);
        Assert.Equal(new Vector3(0.2f, -0.1f, 0.4f), scene.Hammer.transform.localPosition);
        Assert.Equal(new Vector3(0, 90, 0), scene.Hammer.transform.localEulerAngles);

        scene.Slots[1].OnElementClick();
        // Switching tools puts the hammer back under the weapons holder and hides it.
        Assert.Same(scene.Weapons.transform, scene.Hammer.transform.parent);
        Assert.False(scene.Hammer.activeSelf);
    }
}
