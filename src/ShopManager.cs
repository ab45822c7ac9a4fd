using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controls activities that are related to In-App Purchases, and displays the rewarded video ads for the Gameplay or Store.
/// </summary>
public class ShopManager : MonoBehaviour
{
    /// <summary>
    /// An array that contains the UI Text elements that will be displaying the In-game Money value.
    /// </summary>
    public Text[] moneyText;

    /// <summary>
    /// An array that contains the UI Text elements that will be displaying the Player Gold value.
    /// </summary>
    public Text[] goldText;

    /// <summary>
    /// An array of Game Objects that are displayed if the player does not own the No Ads product.
    /// </summary>
    public GameObject[] noAdsPrePurchase;

    /// <summary>
    /// A game object that is displayed when the player purchased the No Ads product.
    /// </summary>
    public GameObject noAdsPostPurchase;

    /// <summary>
    /// Initialises Unibiller and checks if the player owns the No Ads product and displays the appropriate info.
    /// </summary>
    void Awake()
    {
       
        // initialise Unibill
        Unibiller.Initialise();

        // Check if the player has the No Ads product and display the appropriate info
        if (PlayerPrefs.GetInt("DisableAds") == 1)
        {
            // Awake runs on every load, so the saved flag restores the post-purchase layout before
            // the player sees the shop.
            NoMoreAdsPurchased();
        }
    }

    /// <summary>
    /// Initiate the purchase process for the 100 Player Gold product.
    /// </summary>
    public void BuyGoldBars_1()
    {
        // Pack numbers run one ahead of the method suffix because eltp_pack_1 is the No Ads
        // product.
        Unibiller.initiatePurchase("eltp_pack_2");
    }


    /// <summary>
    /// Initiate the purchase process for the 350 Player Gold product.
    /// </summary>
    public void BuyGoldBars_2()
    {
        Unibiller.initiatePurchase("eltp_pack_3");
    }

    /// <summary>
    /// Initiate the purchase process for the 1100 Player Gold product.
    /// </summary>
    public void BuyGoldBars_3()
    {
        Unibiller.initiatePurchase("eltp_pack_4");
    }

    /// <summary>
    /// Initiate the purchase process for the 2600 Player Gold product.
    /// </summary>
    public void BuyGoldBars_4()
    {
        Unibiller.initiatePurchase("eltp_pack_5");
    }

    /// <summary>
    /// Initiate the purchase process for the 7000 Player Gold product.
    /// </summary>
    public void BuyGoldBars_5()
    {
        Unibiller.initiatePurchase("eltp_pack_6");
    }

    /// <summary>
    /// Initiate the purchase process for the 15000 Player Gold product.
    /// </summary>
    public void BuyGoldBars_6()
    {
        Unibiller.initiatePurchase("eltp_pack_7");
    }

    /// <summary>
    /// Initiate the purchase process for the No Ads product.
    /// </summary>
    public void BuyNoAds()
    {
        Unibiller.initiatePurchase("eltp_pack_1");
    }

    /// <summary>
    /// Callback that handles the processing of a successful product purchase. Plays a sound effect and toggles the No Ads PlayerPref value from 0 to 1, updates the money text UI,
    /// and sends an analytics event.
    /// </summary>
    /// <param name="e">The Product that was purchased.</param>
    void onPurchased(PurchaseEvent e)
    {
        // Play the sound for bought
        SoundManager.instance.PlayBoughtSound();
        
        // Set the Player Preference for the No Ads to 1
        PlayerPrefs.SetInt("DisableAds", 1);
        
        // Display the appropriate info on the Shop for not displaying ads
        NoMoreAdsPurchased();
        
        // Log the key data for debugging
        Debug.Log("Ads Disabled");
        
        // Gold is read once before the checks, so each branch adds to the stored total; for
        // example, 40 plus pack_3 saves 390.
        int temp_PlayerGold;

        // Check the Player Gold value
        temp_PlayerGold = PlayerPrefs.GetInt("PlayerGold", 0);

        // Product ids must match those passed to initiatePurchase: pack_2 adds 100, pack_3 350,
        // pack_4 1100, pack_5 2600, pack_6 7000, pack_7 15000. Ids are compared exactly, and an id
        // that matches none adds no gold.
        if (e.PurchasedItem.Id == "eltp_pack_2")
        {
            Debug.Log("100 Gold");
            PlayerPrefs.SetInt("PlayerGold", (temp_PlayerGold + 100));
        }


        if (e.PurchasedItem.Id == "eltp_pack_3")
        {
            Debug.Log("350 Gold");
            PlayerPrefs.SetInt("PlayerGold", (temp_PlayerGold + 350));
        }

        if (e.PurchasedItem.Id == "eltp_pack_4")
        {
            Debug.Log("1100 Gold");
            PlayerPrefs.SetInt("PlayerGold", (temp_PlayerGold + 1100));
        }

        if (e.PurchasedItem.Id == "eltp_pack_5")
        {
            Debug.Log("2600 Gold");
            PlayerPrefs.SetInt("PlayerGold", (temp_PlayerGold + 2600));
        }

        if (e.PurchasedItem.Id == "eltp_pack_6")
        {
            Debug.Log("7000 Gold");
            PlayerPrefs.SetInt("PlayerGold", (temp_PlayerGold + 7000));
        }

        if (e.PurchasedItem.Id == "eltp_pack_7")
        {
            Debug.Log("15000 Gold");
            PlayerPrefs.SetInt("PlayerGold", (temp_PlayerGold + 15000));
        }


        // Send an analytics event for this purchase
        AnalyticsHandler.instance.LogEvent("IAP Sale", e.PurchasedItem.name);

        // Update the Player's Gold, and Money UI values
        UpdateMoneyText();
    }

    /// <summary>
    /// Check the PlayerPrefs values for Money, and Gold, and updates all UIs that display the Player's currency values.
    /// </summary>
    private void UpdateMoneyText()
    {
        foreach (Text text in goldText)
        {
            // "D7" pads to at least seven digits, so 390 shows as "0000390"; values above
            // 9,999,999 show more digits.
            text.text = PlayerPrefs.GetInt("PlayerGold", defaultValue: 0).ToString("D7");
        }

        foreach (Text text in moneyText)
        {
            text.text = PlayerPrefs.GetInt("PlayerMoney", defaultValue: 0).ToString("D7");
        }

        // Reload the player's data if a player manager exists
        if (PlayerManager.instance != null)
        {
            // This runs after the PlayerPrefs writes so the reload picks up the new totals. The
            // null check lets the shop work in scenes without a PlayerManager.
            PlayerManager.instance.LoadData();
        }

    }
    /// <summary>
    /// Removes the Game Objects that display the No Ads purchase info, and enables the Game Object that displays a different info.
    /// </summary>
    private void NoMoreAdsPurchased()
    {
        foreach (GameObject gameObject in noAdsPrePurchase)
        {
            // Every entry in noAdsPrePurchase, and noAdsPostPurchase below, must be assigned, or
            // this throws.
            gameObject.SetActive(value: false);
        }

        noAdsPostPurchase.SetActive(value: true);
    }

    /// <summary>
    /// Displays a video that awards the player 5 gold in the Store.
    /// </summary>
    public void FreeGold()
    {
        // No gold is granted here; it is added only when VideoAdHandler invokes CallbackFreeGold.
        VideoAdHandler.instance.ShowAdvertisement(CallbackFreeGold);
    }

    /// <summary>
    /// Displays a video that awards the player 5 gold in the gameplay scene.
    /// </summary>
    public void FreeGoldGameplay()
    {
        VideoAdHandler.instance.ShowAdvertisement(CallbackFreeGoldGameplay);
    }

    /// <summary>
    /// Callback that is made by the video ad when the video has finished playing. Plays a sound effect, adds 5 gold to the player's gold value, sends an analytics event, and
    /// updates the gold and money UI values.
    /// </summary>
    private void CallbackFreeGold()
    {
        // Plays a sound effect
        SoundManager.instance.PlayBoughtSound();

        // Adds 5 to the stored gold, so 95 becomes 100. int addition wraps past int.MaxValue by
        // default in C#.
        PlayerPrefs.SetInt("PlayerGold", PlayerPrefs.GetInt("PlayerGold", 0) + 5);

        // Update the player's gold and money UI values
        UpdateMoneyText();

        // Calls the analytics handler to log an event
        AnalyticsHandler.instance.LogEvent("Reward Video", "Free Gold Menus");

        // Log key data for debugging
        Debug.Log("Free 5 Gold");
    }

    /// <summary>
    /// Callback that is made by the video ad when the video has finished playing. Plays a sound effect, adds 5 gold to the player's gold value, sends an analytics event, and
    /// updates the gold and money UI values.
    /// </summary>
    private void CallbackFreeGoldGameplay()
    {
        // Plays a sound effect
        SoundManager.instance.PlayBoughtSound();

        PlayerPrefs.SetInt("PlayerGold", PlayerPrefs.GetInt("PlayerGold", 0) + 5);

        // Update the player's gold and money UI values
        UpdateMoneyText();

        // Calls the analytics handler to log an event
        AnalyticsHandler.instance.LogEvent("Reward Video", "Free Gold Gameplay");

        // Log key data for debugging
        Debug.Log("Free 5 Gold");
    }

    /// <summary>
    /// Starts listening to events made when a purchase is completed.
    /// </summary>
    private void OnEnable()
    {
        // The event is reached through the type, so it outlives this object; each subscription
        // here needs the matching removal in OnDisable.
        Unibiller.onPurchaseCompleteEvent += onPurchased;
    }

    /// <summary>
    /// Stops listening to events made when a purchase is completed.
    /// </summary>
    private void OnDisable()
    {
        // Without this removal, a destroyed manager would still be called on purchases, and
        // re-enabling would subscribe again, so each purchase would run onPurchased twice.
        Unibiller.onPurchaseCompleteEvent -= onPurchased;
    }
}
