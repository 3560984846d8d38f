/*
 * Billing handler: Start claims the static instance, checks that a Unibill inventory asset exists,
 * subscribes to Unibiller's events, initialises it and caches the purchasable items. Menu code
 * calls PurchaseCoins through the static field; the event handlers log outcomes, and a matching
 * purchase sets the ad removal pref.
 */
using UnityEngine;

[AddComponentMenu("Unibill/UnibillDemo")]
public class PurchaseHandler : MonoBehaviour {
	
	public static PurchaseHandler purchaseHandler;
	
	private PurchasableItem[] items;
	
	private float coins = 0f;
	
	void Awake() {
	}
	
	// Use this for initialization
	void Start () {
		if(purchaseHandler != null && purchaseHandler != this) {
			Destroy(this.gameObject);
		}
		purchaseHandler = this;
			
		// Without the inventory asset the object is deactivated before any event is hooked up, so
		// items stays unset.
		if(Resources.Load ("unibillInventory") == null) {
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
		} else {
			// Hook up Unibill's event system.
			Unibiller.onBillerReady += onBillerReady;
			Unibiller.onTransactionsRestored += onTransactionsRestored;
			Unibiller.onPurchaseCancelled += onCancelled;
			Unibiller.onPurchaseFailed += onFailed;
			Unibiller.onPurchaseComplete += onPurchased;
			// Once everything is configured, initialise unibill.
			Unibiller.Initialise();
				
			// For convenience, grab out all the PurchasableItem's.
			items = Unibiller.AllPurchasableItems;
		}
	}	
	void OnDestroy() {
		// Handlers are removed so the static events stop calling into a destroyed instance.
		Unibiller.onBillerReady -= onBillerReady;
		Unibiller.onTransactionsRestored -= onTransactionsRestored;
		Unibiller.onPurchaseCancelled -= onCancelled;
		Unibiller.onPurchaseFailed -= onFailed;
		Unibiller.onPurchaseComplete -= onPurchased;
	}
	void onBillerReady(UnibillState state) {
		Debug.Log("onBillerReady:" + state);
	}
	void onTransactionsRestored (bool success) {
		Debug.Log("Transactions restored.");
	}
	void onPurchased(PurchasableItem item) {
		Debug.Log("Purchase OK: " + item.Id);
		Debug.Log(string.Format("{0} has now been purchased {1} times.",
			item.name, Unibiller.GetPurchaseCount(item)));
		
		// Matching item ids set the adremoved pref to 1, which stops Quizzer's video ads.
		if (item.Id.Contains ("com.garteria.dota2"))
		{
			PlayerPrefs.SetInt ("adremoved", 1);
		}
	}
	void onCancelled(PurchasableItem item) {
		Debug.Log("Purchase cancelled: " + item.Id);
		
	}
	void onFailed(PurchasableItem item) {
		Debug.Log("Purchase failed: " + item.Id);
	}	
	
	public void PurchaseCoins (int tier)
	{
		// Buys the first cached item whatever tier is passed, so items must already hold at least
		// one entry.
		Unibiller.initiatePurchase (items[0]);
	}
}
