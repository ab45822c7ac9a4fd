using UnityEngine;

/// <summary>
/// Holds the player's data.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    public static PlayerManager instance;

    public int PlayerMoney;

    public int PlayerGold;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Reloads the player's data from PlayerPrefs.
    /// </summary>
    public void LoadData()
    {
        PlayerMoney = PlayerPrefs.GetInt("PlayerMoney", 0);
        PlayerGold = PlayerPrefs.GetInt("PlayerGold", 0);
    }
}
