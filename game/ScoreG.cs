/*
 * Listens for consumable purchases from ScoreP and adds 30 or 60 to the stored "Mel" or "Pen"
 * count according to the product id.
 */
using UnityEngine;
using UnityEngine.Purchasing;


public class ScoreG : MonoBehaviour {

	void Start () {
        ScoreP.OnPurchaseConsumable += ScoreP_OnPurchaseConsumable;
    }

    void OnDestroy () {
        // Unsubscribing from the static event keeps it from calling a destroyed object.
        ScoreP.OnPurchaseConsumable -= ScoreP_OnPurchaseConsumable;
    }

    void ScoreP_OnPurchaseConsumable(PurchaseEventArgs args)
    {
        // Unknown product ids change nothing, and each matching purchase adds to the stored total.
        if (args.purchasedProduct.definition.id == "buy_30_chalk")
        {
            PlayerPrefs.SetInt("Mel", PlayerPrefs.GetInt("Mel") + 30);
        }
        if (args.purchasedProduct.definition.id == "buy_60_chalk")
        {
            PlayerPrefs.SetInt("Mel", PlayerPrefs.GetInt("Mel") + 60);
        }

        if (args.purchasedProduct.definition.id == "buy_30_pen")
        {
            PlayerPrefs.SetInt("Pen", PlayerPrefs.GetInt("Pen") + 30);
        }
        if (args.purchasedProduct.definition.id == "buy_60_pen")
        {
            PlayerPrefs.SetInt("Pen", PlayerPrefs.GetInt("Pen") + 60);
        }
    }
}
