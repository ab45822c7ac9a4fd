/*
 * Runs the game's scripts through Scene and checks their effects on PlayerPrefs, texts, meshes,
 * materials and shown objects. The constructor clears PlayerPrefs before each test. Load builds
 * and records each scene, so that Dispose can send OnDisable to all of them and reset
 * Unibiller.answersPaid. Tests that load a second scene check what a fresh scene shows from the
 * saved state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: PlayerPrefs, the instances and the purchase event are static.
public class JobTests : IDisposable
{
    readonly List<Scene> scenes = new List<Scene>();

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
    }

    public void Dispose()
    {
        // Unloading a scene disables its objects, so an old store stops listening for purchases.
        scenes.ForEach(scene => scene.Send("OnDisable"));
        Unibiller.answersPaid = false;
    }

    /// <summary>
    /// Use this rather than new Scene, so the scene is disabled when the test ends.
    /// </summary>
    Scene Load()
    {
        Scene scene = new Scene();
        scenes.Add(scene);
        return scene;
    }

    [Fact]
    public void CarCustomizationPutsTheStoredPaintAndRimsOnTheCar()
    {
        PlayerPrefs.SetInt("currentVehicle", 1);
        PlayerPrefs.SetInt("vehiclePaint1", 2);
        Scene scene = Load();
        scene.Send("SetPlayerVehicleCustomization");

        Assert.Equal("Green", Scene.PaintOf(scene.playerCar.body));
        Assert.All(scene.playerCar.rims, rim => Assert.Equal("StockRim StockRimPaint", Scene.MeshOf(rim) + " " + Scene.PaintOf(rim)));

        // Until these keys are set, the test expects the stock rims. Sending the message again
        // reapplies the customization from the new keys.
        PlayerPrefs.SetInt("vehicleRims1", 1);
        PlayerPrefs.SetInt("vehicleRimPaint1", 1);
        scene.Send("SetPlayerVehicleCustomization");

        Assert.All(scene.playerCar.rims, rim => Assert.Equal("ClassicRim Matte", Scene.MeshOf(rim) + " " + Scene.PaintOf(rim)));
    }

    [Fact]
    public void FacebookLikeRewardsOnceAndHidesItsControlsFromThenOn()
    {
        Scene scene = Load();
        scene.Send("ClickFB");

        Assert.Equal(200, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.True(PlayerPrefs.HasKey("ClickedFaceBook"));
        Assert.False(scene.like.FBButton.activeSelf || scene.like.FBBackground.activeSelf);
        // A scene built after the click has only the saved ClickedFaceBook key to go on.
        Scene later = Load();
        Assert.False(later.like.FBButton.activeSelf || later.like.FBBackground.activeSelf);
        Assert.True(later.like.InstaButton.activeSelf);
    }

    [Fact]
    public void FeedShareOpensTheEscapedDialogRewardsAndHidesTheInstaControls()
    {
        Scene scene = Load();
        // Debug.Log and OpenURL write to Console, so the opened address is captured here. The
        // finally block restores the console even if Send throws.
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            scene.Send("ClickShare");
        }
        finally
        {
            Console.SetOut(console);
        }

        // EscapeURL uses WebUtility.UrlEncode, so ':' '/' '?' '=' become %3A %2F %3F %3D, a space
        // becomes '+' and an apostrophe becomes %27.
        Assert.Contains("&link=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.example.cargame&", log.ToString());
        Assert.Contains("&caption=I%27m+Playing!&description=&", log.ToString());
        Assert.Equal(300, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.False(scene.like.InstaButton.activeSelf || scene.like.InstaBackground.activeSelf);
    }

    [Fact]
    public void WhatsAppShareRewardsTheFirstShareOnly()
    {
        Scene scene = Load();
        scene.Send("ShareWhatsApp");
        scene.Send("ShareWhatsApp");

        // The second share adds nothing: the total is 300, not 600.
        Assert.Equal(300, PlayerPrefs.GetInt("PlayerMoney"));
        Assert.False(scene.like.WhatsAppRewardText.activeSelf);
    }

    [Fact]
    public void StorePurchaseGoesUnpaidUnlessTheStoreAnswersPaid()
    {
        Scene scene = Load();
        // While answersPaid is false, initiatePurchase only logs, so no purchase event fires and
        // no key is written.
        scene.Send("BuyGoldBars_3");
        Assert.False(PlayerPrefs.HasKey("PlayerGold") || PlayerPrefs.HasKey("DisableAds"));
        Assert.True(scene.noAdsButton.activeSelf);

        Unibiller.answersPaid = true;
        scene.Send("BuyGoldBars_3");
        scene.Send("BuyGoldBars_1");

        Assert.Equal(1200, PlayerPrefs.GetInt("PlayerGold"));
        Assert.Equal(1, PlayerPrefs.GetInt("DisableAds"));
        // Both texts are zero-padded to seven digits: 1200 shows as "0001200".
        Assert.Equal("0001200", scene.goldText.text);
        Assert.Equal("0000000", scene.moneyText.text);
        Assert.True(scene.noAdsOwned.activeSelf);
        Assert.False(scene.noAdsButton.activeSelf);
        Scene later = Load();
        Assert.True(later.noAdsOwned.activeSelf);
        Assert.False(later.noAdsButton.activeSelf);
    }

    [Fact]
    public void FreeGoldVideosAddFiveGoldEachAndReloadThePlayer()
    {
        Scene scene = Load();
        // Advertisement.Show reports each video as finished, so both callbacks run: 2 × 5 = 10
        // gold.
        scene.Send("FreeGold");
        scene.Send("FreeGoldGameplay");

        Assert.Equal(10, PlayerPrefs.GetInt("PlayerGold"));
        Assert.Equal("0000010", scene.goldText.text);
        Assert.Equal(10, PlayerManager.instance.PlayerGold);
    }
}
