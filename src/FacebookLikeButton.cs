/*
 * Grants one-time in-game money rewards for social actions: opening a fan page, posting a Facebook
 * feed dialog, or sending a WhatsApp message. Each action adds to the "PlayerMoney" preference,
 * sets a flag key and hides its button or reward text. Awake reads those flag keys on the next
 * load, so a claimed reward stays hidden across sessions.
 */
using UnityEngine;

public class FacebookLikeButton : MonoBehaviour {
    
    private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";

    private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";

   
    public GameObject FBButton;
    public GameObject InstaButton;

    public GameObject FBBackground;
    public GameObject InstaBackground;

    public GameObject WhatsAppRewardText;

    [SerializeField]
    private string linkParameter;

    [SerializeField]
    private string nameParameter = "Vendetta Miami Crime Sim 3";

    [SerializeField]
    private string captionParameter = "I'm Playing!";

    [SerializeField]
    private string descriptionParameter = string.Empty;

    [SerializeField]
    private string pictureParameter = "http://www.games-studio.example/wp-content/uploads/2016/03/icon.png";

    [SerializeField]
    private string redirectParameter = "http://www.facebook.com/";

    void Awake()
    {
        // Built at runtime, so the shared link follows the app's bundle identifier rather than any
        // serialized value.
        linkParameter = "https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier;

        // HasKey tests only whether the key is present, so any stored flag value hides the
        // objects.
        if (PlayerPrefs.HasKey("ClickedFaceBook"))
        {
            FBButton.SetActive(false);
            FBBackground.SetActive(false);
        }

        if (PlayerPrefs.HasKey("ClickedInstagram"))
        {
            InstaButton.SetActive(false);
            InstaBackground.SetActive(false);
        }

        if (PlayerPrefs.HasKey("ClickedWhatsApp"))
        {
            WhatsAppRewardText.SetActive(false);
        }
    }

    public void ClickFB()
    {
        Application.OpenURL("https://www.facebook.com/Example-Studio-Page");

        // Read, add, write: a player with 1000 money ends with 1200, and with no key the default 0
        // gives 200.
        int currentMoney = PlayerPrefs.GetInt("PlayerMoney", 0);
        PlayerPrefs.SetInt("PlayerMoney", currentMoney + 200);

        PlayerPrefsHelper.SetBool("ClickedFaceBook", true);

        FBButton.SetActive(false);
        FBBackground.SetActive(false);
    }

    public void ClickShare()
    {
        ShareToFacebook();

        int currentMoney = PlayerPrefs.GetInt("PlayerMoney", 0);
        PlayerPrefs.SetInt("PlayerMoney", currentMoney + 300);

        // This path records under the Instagram key and hides the Insta objects, which are what
        // Awake checks for this button.
        PlayerPrefsHelper.SetBool("ClickedInstagram", true);

        InstaButton.SetActive(false);
        InstaBackground.SetActive(false);
    }

    private void ShareToFacebook()
    {
        // Each parameter is URL-escaped so that spaces and symbols in captions survive in the
        // query string.
        Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(linkParameter) + "&name=" + WWW.EscapeURL(nameParameter) + "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter) + "&picture=" + WWW.EscapeURL(pictureParameter) + "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
    }

    public void ShareWhatsApp()
    {
        Application.OpenURL("whatsapp://send?text=" + "Hey, check out this awesome game! " + "Terrorist Crime Squad Justice " + "https://play.google.com/store/apps/details?id=com.example.elitesquadterroristpursuit");

        // The guard stops repeat payouts here, because only the reward text is hidden and this
        // method can still be called again.
        if (PlayerPrefsHelper.GetBool("ClickedWhatsApp", false) == false)
        {
            PlayerPrefsHelper.SetBool("ClickedWhatsApp", true);

            int currentMoney = PlayerPrefs.GetInt("PlayerMoney", 0);
            PlayerPrefs.SetInt("PlayerMoney", currentMoney + 300);

            WhatsAppRewardText.SetActive(false);
        }
    }
}
