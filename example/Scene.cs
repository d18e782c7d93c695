// The engine's part: builds the game's scene in code, its serialized fields set as an editor scene
// would set them, runs its frames and hands out what the commands and the tests read.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public const float FrameTime = 1 / 60f;
    public const int HammerID = 1, RodID = 2;

    public readonly GameObject Player, Hand, Weapons, Hammer, Rod, Float, Shark, Water, Pool, Spawn;
    public readonly GameObject CookerIndicator, Fish, CleanerIndicator, CleanWater;
    public readonly Bag Bag;
    public readonly InstrumentElement[] Slots = new InstrumentElement[3];
    public readonly Text[] SlotCounts = new Text[3];
    public readonly Image[] SlotActives = new Image[3];
    public readonly Image[] Bars = new Image[4];
    public readonly FoodCocker Cooker;
    public readonly WaterCleaner Cleaner;
    public bool Swimming;

    public Scene(int seed = 1)
    {
        Host.Unload();
        UnityEngine.Random.InitState(seed);

        Player = Make("Player", null, Vector3.zero);
        Player.tag = "Player";
        var camera = Make("Camera", Player.transform, new Vector3(0, 1.6f, 0));
        Hand = Make("Hand", camera.transform, new Vector3(0.3f, -0.3f, 0.5f));
        var canvas = Make("Canvas", null, Vector3.zero);
        var multiple = Add<Image>(Make("Multiple", canvas.transform, Vector3.zero));
        var weaponController = Add<WeaponController>(Hand, "_multiple", multiple);
        var unit = Add<Unit>(Player, "_weaponController", weaponController);
        Bag = Add<Bag>(Player, "_items", new List<BagItem> { new BagItem { ItemID = HammerID, Count = 1 }, new BagItem { ItemID = RodID, Count = 1 } });
        Add<CapsuleCollider>(Player);

        Weapons = Make("Weapons", null, new Vector3(0, -10, 0));
        Hammer = Make("Hammer", Weapons.transform, new Vector3(0.2f, -0.1f, 0.4f), new Vector3(0, 90, 0));
        Add<Hammer>(Hammer);
        Rod = Make("FishRoad", Weapons.transform, new Vector3(0.3f, 0, 0.5f), new Vector3(-30, 0, 0));
        Float = Make("Float", Rod.transform, new Vector3(0, 0, 2));
        Add<Rigidbody>(Float, "isKinematic", true);
        Add<Collider>(Float, "isTrigger", true);
        Add<FishRoad>(Rod, "_float", Float);
        var weapons = Add<WeaponContaineer>(Weapons, "_weapons", new List<WeaponContain>
        {
            new WeaponContain { Id = HammerID, Weapon = Hammer }, new WeaponContain { Id = RodID, Weapon = Rod }
        });

        var images = Make("Images", null, Vector3.zero);
        var imageContaineer = Add<ImageContaineer>(images, "_itemsImages", new List<ItemsImage>
        {
            ItemImage((int)ItemType.Salmon, "Salmon"), ItemImage(HammerID, "Hammer"), ItemImage(RodID, "FishRoad")
        });
        Add<ContaineerManager>(images, "_imageContaineer", imageContaineer, "_weaponContaineer", weapons);

        var hotbar = Make("Hotbar", canvas.transform, Vector3.zero);
        Add<InstrumentPanel>(hotbar, "_bag", Bag, "_unit", unit);
        for (int i = 0; i < 3; i++)
        {
            var slot = Make("Slot" + (i + 1), hotbar.transform, new Vector3(i * 100, 0, 0));
            var image = Add<Image>(Make("Image", slot.transform, Vector3.zero));
            SlotCounts[i] = Add<Text>(Make("Count", slot.transform, Vector3.zero));
            SlotActives[i] = Add<Image>(Make("Active", slot.transform, Vector3.zero));
            SlotActives[i].gameObject.SetActive(false);
            Slots[i] = Add<InstrumentElement>(slot, "_image", image, "_count", SlotCounts[i], "_active", SlotActives[i]);
        }
        var points = Make("Points", canvas.transform, Vector3.zero);
        for (int i = 0; i < 4; i++)
        {
            Bars[i] = Add<Image>(Make(((UnitPointsModule.PointType)i).ToString(), points.transform, Vector3.zero));
        }
        Add<PointsPanel>(points, "_unit", unit, "_bars", Bars);
        Add<SwipePanel>(Make("Swipe", canvas.transform, Vector3.zero), "_pivot", new Rect(0.5f, 0, 1, 1));

        var prefab = Make("Resource", null, Vector3.zero);
        Add<Resource>(prefab);
        prefab.SetActive(false);
        Pool = Make("Pool", null, new Vector3(0, -20, 0));
        Add<ResourcesPool>(Pool, "_prefabList", new List<GameObject> { prefab }, "_count", 10);
        Spawn = Make("Spawn", null, Vector3.zero);
        Add<Spawn>(Spawn, "_speed", 5f);

        Shark = Make("Shark", null, new Vector3(10, 0, 10));
        Add<CapsuleCollider>(Shark, "height", 4f);
        Add<SharkAnimationController>(Shark);
        Add<SharkMovement>(Shark);
        Water = Make("Water", null, Vector3.zero);
        Add<Collider>(Water, "isTrigger", true);
        Add<WaterColliderControl>(Water);

        var cooker = Make("Cooker", null, new Vector3(2, 0, 2));
        CookerIndicator = Hidden("Indicator", cooker);
        Fish = Hidden("Fish", cooker);
        Cooker = Add<FoodCocker>(cooker, "_indicator", CookerIndicator, "_fish", Fish);
        var cleaner = Make("Cleaner", null, new Vector3(-2, 0, 2));
        CleanerIndicator = Hidden("Indicator", cleaner);
        CleanWater = Hidden("Water", cleaner);
        Cleaner = Add<WaterCleaner>(cleaner, "_indicator", CleanerIndicator, "_water", CleanWater);
        Add<FPS>(Make("FPS", canvas.transform, Vector3.zero));

        Frame();
    }

    public WeaponController WeaponController => Hand.GetComponent<WeaponController>();
    public Unit Unit => Player.GetComponent<Unit>();
    public Animator SharkAnimator => Shark.GetComponent<Animator>();
    public IWeapon HeldWeapon => Hand.GetComponentsInChildren<IWeapon>().FirstOrDefault();
    public Resource[] ResourcesInPlay => Spawn.GetComponentsInChildren<Resource>();

    /// <summary>One frame: the water's trigger first, as physics runs before Update.</summary>
    public void Frame()
    {
        if (Swimming)
        {
            Water.SendMessage("OnTriggerStay", Player.GetComponent<CapsuleCollider>());
        }
        Host.Frame(FrameTime);
    }

    public void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
        {
            Frame();
        }
    }

    public void Land()
    {
        Swimming = false;
        Water.SendMessage("OnTriggerExit", Player.GetComponent<CapsuleCollider>());
    }

    static GameObject Make(string name, Transform parent, Vector3 localPosition, Vector3 localAngles = default)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = localPosition;
        go.transform.localEulerAngles = localAngles;
        return go;
    }

    static GameObject Hidden(string name, GameObject parent)
    {
        var go = Make(name, parent.transform, Vector3.zero);
        go.SetActive(false);
        return go;
    }

    static T Add<T>(GameObject go, params object[] fields) where T : Component
    {
        var component = go.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            Host.Set(component, (string)fields[i], fields[i + 1]);
        }
        return component;
    }

    static ItemsImage ItemImage(int id, string name)
    {
        var image = new ItemsImage { Name = name };
        Host.Set(image, "_id", id);
        Host.Set(image, "_image", new Sprite { name = name });
        return image;
    }
}
