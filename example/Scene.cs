/*
 * Builds a small scene from four root objects (managers, store, social and car), adds the game's
 * components to them and fills their fields with named meshes, materials, texts and objects to
 * show or hide. It then sends Awake and then OnEnable, so every Awake, which sets static instances
 * such as AnalyticsHandler.instance, runs before any OnEnable. Send reaches only the components of
 * the four root objects. MeshOf and PaintOf read names back so callers can check what was put on a
 * part.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene from the game's scripts, fills their inspector fields,
/// then sends Awake and OnEnable to every object.
/// </summary>
public class Scene
{
    public GameObject managers = new GameObject("Managers");
    public GameObject store = new GameObject("Store");
    public GameObject social = new GameObject("Social");
    public GameObject car = new GameObject("Car");
    public Text moneyText, goldText;
    public GameObject noAdsButton = new GameObject("NoAdsButton");
    public GameObject noAdsOwned = new GameObject("NoAdsOwned");
    public FacebookLikeButton like;
    public CustomizedPlayerCar playerCar;

    public Scene()
    {
        SoundManager sound = managers.AddComponent<SoundManager>();
        // The audio source sits on the same managers object as the sound manager.
        sound.audioSource = managers.AddComponent<AudioSource>();
        sound.boughtSound = new AudioClip { name = "Bought" };
        managers.AddComponent<AnalyticsHandler>();
        managers.AddComponent<VideoAdHandler>();
        managers.AddComponent<PlayerManager>();
        CarCustomization customization = managers.AddComponent<CarCustomization>();
        // Indexed by vehicle, then by paint: currentVehicle 1 with vehiclePaint1 2 picks
        // vehicleMaterials[1].materialArray[2], "Green".
        customization.vehicleMaterials = new[] { Paints("Red", "Blue", "Black"), Paints("White", "Yellow", "Green") };
        // The rim models give only a mesh name; with vehicleRims1 1 and vehicleRimPaint1 1 the
        // tests expect mesh "ClassicRim" and paint rimMaterials[1][1], "Matte".
        customization.rims = new[] { Part("SportRim", "SportRim"), Part("ClassicRim", "ClassicRim") };
        customization.rimMaterials = new[] { Paints("Silver", "Gold"), Paints("Chrome", "Matte") };

        ShopManager shop = store.AddComponent<ShopManager>();
        moneyText = new GameObject("MoneyText").AddComponent<Text>();
        goldText = new GameObject("GoldText").AddComponent<Text>();
        shop.moneyText = new[] { moneyText };
        shop.goldText = new[] { goldText };
        shop.noAdsPrePurchase = new[] { noAdsButton };
        shop.noAdsPostPurchase = noAdsOwned;
        // The owned marker starts hidden and the buy button starts shown, because activeSelf
        // defaults to true.
        noAdsOwned.SetActive(false);

        like = social.AddComponent<FacebookLikeButton>();
        like.FBButton = new GameObject("FBButton");
        like.FBBackground = new GameObject("FBBackground");
        like.InstaButton = new GameObject("InstaButton");
        like.InstaBackground = new GameObject("InstaBackground");
        like.WhatsAppRewardText = new GameObject("WhatsAppRewardText");

        playerCar = car.AddComponent<CustomizedPlayerCar>();
        playerCar.body = Part("Body", "Body", "Factory");
        // Range(1, 4) yields 1 to 4, so this builds four separate wheels, Wheel1 to Wheel4, each
        // with its own mesh and material.
        playerCar.rims = Enumerable.Range(1, 4).Select(i => Part("Wheel" + i, "StockRim", "StockRimPaint")).ToArray();

        // Set before Awake and OnEnable, so any script reading it while starting sees it; the
        // share test expects it inside the escaped store link.
        Application.bundleIdentifier = "com.example.cargame";
        Send("Awake");
        Send("OnEnable");
    }

    /// <summary>
    /// Sends a message, such as a button's click, to every object of the scene.
    /// </summary>
    public void Send(string message)
    {
        // The fixed order means managers' components handle each message before the store, social
        // panel and car.
        foreach (GameObject gameObject in new[] { managers, store, social, car })
        {
            // Components without a parameterless method of that name are skipped, so one message
            // can go to every object.
            gameObject.SendMessage(message);
        }
    }

    /// <summary>
    /// The objects that the store and the social panel show or hide.
    /// </summary>
    public GameObject[] Toggled()
    {
        // Builds a new array on each call and reads like's fields at that moment.
        return new[] { noAdsButton, noAdsOwned, like.FBButton, like.FBBackground, like.InstaButton, like.InstaBackground, like.WhatsAppRewardText };
    }

    public static string MeshOf(GameObject part)
    {
        // GetComponent returns the first MeshFilter or null; every object made by Part has one.
        return part.GetComponent<MeshFilter>().mesh.name;
    }

    public static string PaintOf(GameObject part)
    {
        return part.GetComponent<Renderer>().material.name;
    }

    static MaterialArray Paints(params string[] names)
    {
        return new MaterialArray { materialArray = names.Select(name => new Material { name = name }).ToArray() };
    }

    /// <summary>
    /// When material is omitted, the renderer still gets a Material, and its name is null.
    /// </summary>
    static GameObject Part(string name, string mesh, string material = null)
    {
        GameObject part = new GameObject(name);
        part.AddComponent<MeshFilter>().mesh = new Mesh { name = mesh };
        part.AddComponent<MeshRenderer>().material = new Material { name = material };
        return part;
    }
}
