/*
 * Drives the screen-side UI through the test scene: swipe input turned into axes, the frame-time
 * readout, the debug overlay, the item panel and item cloning. Printed collects what a drawing
 * call writes to the console, so drawn text can be searched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void SwipePanelTurnsMovesInsideItIntoAxes()
    {
        var scene = new Scene();
        // Sets the pointer, runs one frame and reads the X axis, so each call sees the move since
        // the previous call.
        float Move(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y);
            scene.Frame();
            return CrossPlatformInputManager.GetAxis("Mouse X");
        }

        Assert.Equal(0, Move(1500, 500));
        Assert.Equal(0.5f, Move(1525, 525));
        Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Mouse Y"));
        // A 25-pixel step read 0.5 on both axes, while a 1-pixel step reads 0.
        Assert.Equal(0, Move(1526, 525));
        // A 126-pixel jump left reads -1.
        Assert.Equal(-1, Move(1400, 525));
        // A move outside the panel reads 0, and the next move inside starts over from 0.
        Assert.Equal(0, Move(100, 525));
        Assert.Equal(0, Move(1500, 500));
        Assert.Equal(0.5f, Move(1525, 500));
        Assert.Equal(0, Move(1525, 500));
    }

    [Fact]
    public void FpsReadoutDrawsTheFrameTime()
    {
        var scene = new Scene();
        scene.Wait(2);
        // After two seconds of frames the readout shows a 1/60 s frame time.
        Assert.Contains("16.7 ms (60 fps)", Printed(Host.Gui));
    }

    [Fact]
    public void DebugOverlayIsCreatedOnceAndDrawsItsLabelOverAShadow()
    {
        var scene = new Scene();
        // Setting the flag a second time must not create a second overlay.
        FQMenu.debugRaycast = true;
        var menu = FQMenu.mInstance;
        FQMenu.debugRaycast = true;
        Assert.NotNull(menu);
        Assert.Same(menu, FQMenu.mInstance);

        scene.Frame();
        var printed = Printed(Host.Gui);
        // The shadow is the same label offset by 2 on each axis and must be printed first, so the
        // label lands on top of it.
        var shadow = printed.IndexOf("(x:17.00, y:1047.00, width:150.00, height:35.00) Sample");
        var label = printed.IndexOf("(x:15.00, y:1045.00, width:150.00, height:35.00) Sample");
        Assert.InRange(shadow, 0, label - 1);
    }

    [Fact]
    public void ItemPanelShowsTheItemAndOneSlotPerRequirement()
    {
        var scene = new Scene();
        Image[] images = { Make<Image>(), Make<Image>() };
        Text[] counts = { Make<Text>(), Make<Text>() };
        var requires = Make<RequiresPanel>();
        // Private fields are set by name through Host.Set.
        Host.Set(requires, "_images", images);
        Host.Set(requires, "_counts", counts);
        var panel = Make<ItemPanel>();
        // Starts hidden so the check below shows that ShowItem activates the panel.
        panel.gameObject.SetActive(false);
        var image = Make<Image>();
        var texts = new[] { Make<Text>(), Make<Text>() };
        Host.Set(panel, "_itemImage", image);
        Host.Set(panel, "_itemName", texts[0]);
        Host.Set(panel, "_description", texts[1]);
        Host.Set(panel, "_requiresPanel", requires);

        panel.ShowItem(new Item { ID = Scene.RodID, Name = "Rod", Discription = "Catches salmon", Requires = new List<Require> { new Require { ItemID = (int)ItemType.Salmon, ItemNeed = 3 } } });
        Assert.True(panel.gameObject.activeSelf);
        Assert.Same(ContaineerManager.GetInstance().GetImage(Scene.RodID).Image, image.sprite);
        Assert.Equal("Rod Catches salmon", texts[0].text + " " + texts[1].text);
        Assert.Same(ContaineerManager.GetInstance().GetImage((int)ItemType.Salmon).Image, images[0].sprite);
        Assert.Equal("3", counts[0].text);
        // One requirement fills slot 0 and hides the unused slot 1.
        Assert.False(images[1].gameObject.activeSelf || counts[1].gameObject.activeSelf);
    }

    [Fact]
    public void ItemCloneHasItsOwnRequiresList()
    {
        var item = new Item { Requires = new List<Require> { new Require() } };
        item.Clone().Requires.Clear();
        // Clearing the clone's list leaves the original's single entry, so the clone has a list of
        // its own.
        Assert.Single(item.Requires);
    }

    static T Make<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    static string Printed(Action action)
    {
        var output = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            // Console.Out is restored in finally even if the action throws.
            action();
        }
        finally
        {
            Console.SetOut(output);
        }
        return printed.ToString();
    }
}
