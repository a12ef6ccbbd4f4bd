/*
 * Registers one non-consumable product with the store when its object wakes, keeps the controller
 * the store returns in a static field, and raises a static event when that product is bought.
 * CheckBuyState stays false until a controller has arrived; a tap on the no-ads button starts a
 * purchase that the store answers through ProcessPurchase or OnPurchaseFailed.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Store listener for the non-consumable "noadsview" product. GameBuy listens to
/// OnPurchaseNonConsumable and asks CheckBuyState on start.
/// </summary>
public class BuyNoAds : MonoBehaviour, IStoreListener
{
    #region Переменные и функции
    public static event Action<PurchaseEventArgs> OnPurchaseNonConsumable;
    /// <summary>
    /// Static, so every instance and every later scene shares the one controller.
    /// </summary>
    private static IStoreController m_StoreController;
    private const string noadsview = "noadsview";
    #endregion

    private void Awake()
    {
        // Awake runs before every Start, so GameBuy's CheckBuyState already finds the store.
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(noadsview, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public static bool CheckBuyState(string id)
    {
        return m_StoreController != null && m_StoreController.products.WithID(id).hasReceipt;
    }

    // Кнопка "без рекламы"
    public void BuyProductNoAds()
    {
        m_StoreController.InitiatePurchase(noadsview);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Магазин не запущен: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Only the no-ads product raises the event, and only while something listens to it.
        if (args.purchasedProduct.definition.id == noadsview && OnPurchaseNonConsumable != null)
        {
            OnPurchaseNonConsumable(args);
        }
        // Every purchase that reaches this point is reported as delivered, including other product
        // ids.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("Покупка не удалась: " + product.definition.id + " " + failureReason);
    }
}
