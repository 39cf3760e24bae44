/*
 * Registers four consumable products with the store when the object starts, keeps the controller
 * the store returns once it is ready, and passes each purchase the store processes to listeners of
 * a static event. Purchase requests made before a successful initialization are dropped, and a
 * failed initialization or failed purchase changes nothing.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Shop: registers the chalk and pen products with the store and raises OnPurchaseConsumable for
/// each purchase the store confirms.
/// </summary>
public class ScoreP : MonoBehaviour, IStoreListener {

    public static event System.Action<PurchaseEventArgs> OnPurchaseConsumable;

    private IStoreController m_StoreController;

    void Start () {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct("buy_30_chalk", ProductType.Consumable);
        builder.AddProduct("buy_60_chalk", ProductType.Consumable);
        builder.AddProduct("buy_30_pen", ProductType.Consumable);
        builder.AddProduct("buy_60_pen", ProductType.Consumable);
        UnityPurchasing.Initialize(this, builder);
    }

    // Shop button callback.
    public void BuyProductID(string productId)
    {
        // Stays null until OnInitialized runs, so a button pressed before then, or after a failed
        // initialization, does nothing.
        if (m_StoreController != null)
        {
            m_StoreController.InitiatePurchase(productId);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (OnPurchaseConsumable != null)
        {
            OnPurchaseConsumable(args);
        }
        // Reporting Complete tells the store the purchase is finished, even when no handler was
        // subscribed to receive it.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }
}
