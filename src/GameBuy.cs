/*
 * Subscribes to BuyNoAds purchase events and checks at start whether "noadsview" is already owned.
 * Either path persists "NoADSBuyed" as 1, and every physics step shows buttonAds while that flag
 * is 0.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class GameBuy : MonoBehaviour
{
    #region Переменные и функции

    public GameObject buttonAds;
    #endregion

    void Start()
    {
        BuyNoAds.OnPurchaseNonConsumable += BuyNoAds_OnPurchaseNonConsumable;
        if (BuyNoAds.CheckBuyState("noadsview"))
        {
            PlayerPrefs.SetInt("NoADSBuyed", 1);
        }
    }

    private void BuyNoAds_OnPurchaseNonConsumable(PurchaseEventArgs args)
    {
        PlayerPrefs.SetInt("NoADSBuyed", 1);
        Debug.Log("Your purchase: " + args.purchasedProduct.definition.id);
    }

    private void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("NoADSBuyed") == 0)
        {
            buttonAds.SetActive(true);
        }
    }
}
