// Reads one command a line from standard input and turns it into the engine's event on the scene.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

const string Usage = "commands: wait SECONDS | click 1-3 | action down|up|click | mouse X Y | swim | land | cooker put|take | cleaner put|take | gui | show";

var scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    var arg = words.Length > 1 ? words[1] : "";
    float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
    try
    {
        switch (words[0] + (words[0] == "action" || words[0] == "cooker" || words[0] == "cleaner" ? " " + arg : ""))
        {
            case "wait": scene.Wait(Number(1)); break;
            case "click": scene.Slots[int.Parse(arg) - 1].OnElementClick(); break;
            case "action down": scene.WeaponController.ActionDown(); break;
            case "action up": scene.WeaponController.ActionUp(); break;
            case "action click": scene.WeaponController.Action(); break;
            case "mouse": Input.mousePosition = new Vector3(Number(1), Number(2)); break;
            case "swim": scene.Swimming = true; break;
            case "land": scene.Land(); break;
            case "cooker put": Console.WriteLine(scene.Cooker.SetFood()); break;
            case "cooker take": Console.WriteLine(scene.Cooker.GetFood()); break;
            case "cleaner put": Console.WriteLine(scene.Cleaner.SetWater()); break;
            case "cleaner take": Console.WriteLine(scene.Cleaner.GetWater()); break;
            case "gui": Host.Gui(); break;
            case "show": Show(scene); break;
            default: Console.WriteLine(Usage); break;
        }
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
    {
        Console.WriteLine(Usage);
    }
}

static void Show(Scene scene)
{
    string Name(int id) => ContaineerManager.GetInstance().GetImage(id)?.Name ?? "item " + id;
    string On(GameObject go) => go.activeSelf ? "on" : "off";

    Console.WriteLine("bag: " + string.Join(", ", scene.Bag.BagItems.Select(i => Name(i.ItemID) + " x" + i.Count)));
    for (int i = 0; i < scene.Slots.Length; i++)
    {
        var slot = scene.Slots[i];
        Console.WriteLine($"slot {i + 1}: " + (slot.IsEmpty ? "empty" : $"{Name(slot.Item.ItemID)} \"{scene.SlotCounts[i].text}\"")
            + (scene.SlotActives[i].gameObject.activeSelf ? " selected" : ""));
    }
    Console.WriteLine("hand: " + (scene.HeldWeapon?.GameObject.name ?? "empty"));
    Console.WriteLine("hud: " + string.Join(" ", scene.Bars.Select(b => $"{b.gameObject.name} {b.fillAmount * 100:0}%")));
    Console.WriteLine($"shark: {scene.Shark.transform.position} attack {scene.SharkAnimator.GetBool("attack")} die {scene.SharkAnimator.GetBool("die")}");
    Console.WriteLine($"float: {scene.Float.transform.position} on {scene.Float.transform.parent?.gameObject.name ?? "nothing"} velocity {scene.Float.GetComponent<Rigidbody>().velocity}");
    Console.WriteLine($"resources in play: {scene.ResourcesInPlay.Length}");
    Console.WriteLine($"cooker: indicator {On(scene.CookerIndicator)}, fish {On(scene.Fish)}");
    Console.WriteLine($"cleaner: indicator {On(scene.CleanerIndicator)}, water {On(scene.CleanWater)}");
    Console.WriteLine($"axes: {CrossPlatformInputManager.GetAxis("Mouse X"):0.##} {CrossPlatformInputManager.GetAxis("Mouse Y"):0.##}");
}
