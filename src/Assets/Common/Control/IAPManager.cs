/*
 * Wraps Unity IAP for four non-consumable packs and records which ones are owned as bits of one
 * integer saved in PlayerPrefs under "Serial_ID". The constructor loads those bits and starts
 * store initialization. The store then calls back into this instance through OnInitialized,
 * ProcessPurchase or OnPurchaseFailed. Static methods reach the last constructed instance through
 * mInstance. IsPackBought works from the saved bits even before the store is ready, while Buy,
 * GetMatadata and RestorePurchases need IsInitialized to be true.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPManager : IStoreListener {
	private IStoreController mController;
	private IExtensionProvider mExtensions;
	
    private bool mIsInitialized;
    /// <summary>
    /// Bit i set means the product at mIAPItems[i] is owned; for example 3 (binary 11) means
    /// BlueBlood and GoldBlades are owned.
    /// </summary>
    private int mSerial;
	
	/// <summary>
	/// Enum values double as indexes into mIAPItems and as bit positions in mSerial, so their order
	/// must match the product list.
	/// </summary>
	public enum PackNames {BlueBlood, GoldBlades, Intro, Outro};
	/// <summary>
	/// Display names exist only for the first two packs.
	/// </summary>
	public static readonly string[] mIAPOfflineNames = {"Blue Blood", "Gold Blades"};
	
	public static readonly string[] mIAPItems = {"com.examplestudio.dexterslice.blue", "com.examplestudio.dexterslice.gold", "com.examplestudio.dexterslice.intro", "com.examplestudio.dexterslice.outro"};
	public static PackNames[] playablePacks = new PackNames[0];
	
	public static string mIAPUnAvailable = "Purchase is not available. Please try it later.";
    public static string mIAPPackOwned = "Owned";
	
	private static IAPManager mInstance = null;
    public delegate void OnBuyDone(bool aOk, string aDetails);
    /// <summary>
    /// Only one callback is held: each accepted Buy replaces it, and it stays set after the
    /// purchase ends.
    /// </summary>
    private OnBuyDone mOnBuyDone;
	
    public IAPManager()
    {
        mInstance = this;
        // The owned bits are read before store initialization, so IsPackBought answers from saved
        // data right away.
        mSerial = PlayerPrefs.GetInt("Serial_ID", 0);
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string item in mIAPItems)
            builder.AddProduct(item, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
		mController = controller;
		mExtensions = extensions;
		// IsInitialized stays false until this runs.
		mIsInitialized = true;
		
		foreach(var item in controller.products.all)
		{
			Debug.Log(item.availableToPurchase);
			Debug.Log(item.definition.id);
			Debug.Log(item.metadata.localizedTitle);
			Debug.Log(item.metadata.localizedDescription);
			Debug.Log(item.metadata.localizedPriceString);
		}
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
		Debug.LogError("OnInitializeFailed: " + error);
    }
    /// <summary>
    /// Marks the product owned and returns Complete, which tells Unity IAP the transaction needs no
    /// further processing; restored purchases also arrive here.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
		PurchaseDone(e.purchasedProduct.definition.id);
		return PurchaseProcessingResult.Complete;
	}
    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
		
		Debug.LogError("OnPurchaseFailed: " + i + "     " + p);
        if (mOnBuyDone != null)
        {
            mOnBuyDone(false, p.ToString());
        }
    }
	
    void PurchaseDone(string aProduct)
	{
		// An id not found in mIAPItems leaves theIndex at 0, so bit 0 is set.
		int theIndex = 0;
		for(int i=0;i<mIAPItems.Length; i++) {
			if(mIAPItems[i] == aProduct) {
				theIndex = i;
				break;
			}
		}
		// For example, buying GoldBlades (index 1) when mSerial is 1 turns it into 3.
		mSerial |= (1 << theIndex);
		PlayerPrefs.SetInt("Serial_ID", mSerial);
		PlayerPrefs.Save();
		Debug.Log("!!!     PurchaseDone: " + aProduct + "S: " + mSerial);
		
        if (mOnBuyDone != null)
        {
            mOnBuyDone(true, "Ok");
        }
	}
	public static bool IsPackBought(PackNames aPackName)
	{
		// Returns false when no instance exists, even if bits were saved earlier.
		if(mInstance != null && (mInstance.mSerial & (1 << (int)aPackName)) != 0)
			return true;
		else
			return false;
	}
	public static bool IsInitialized()
	{
		if(mInstance != null && mInstance.mIsInitialized && mInstance.mController != null && mInstance.mExtensions != null)
			return true;
		else
			return false;
	}
    public static void Buy(PackNames aPackName, OnBuyDone aOnBuyDone)
    {
		if(IsInitialized())
		{
			Product product = mInstance.mController.products.WithID(mIAPItems[(int)aPackName]);
			if(product != null && product.availableToPurchase)
			{
				mInstance.mOnBuyDone = aOnBuyDone;
				// The outcome arrives later through ProcessPurchase or OnPurchaseFailed, which
				// call the stored callback.
				mInstance.mController.InitiatePurchase(product);
			}
			else
			{
				aOnBuyDone(false, "Not Found or Not Available");
			}
		}
		else
		{
			aOnBuyDone(false, "Not Initialized...");
		}
	}
	
	public static ProductMetadata GetMatadata(PackNames aPackName)
	{
		if(IsInitialized())
		{
			string theIAPItem = mIAPItems[(int)aPackName];
			foreach(var item in mInstance.mController.products.all)
			{
				if(item.definition.id == theIAPItem)
				{
					// A listed but unavailable product yields null, the same as no match or no
					// initialization.
					if(item.availableToPurchase)
						return item.metadata;
					break;
				}
			}
		}
		return null;
	}
	public static int GetSkinNdx(PackNames aPackName)
	{
		// Only the first two packs map to skins; Intro and Outro give -1.
		switch(aPackName) {
		case PackNames.BlueBlood:
			return 0;
		case PackNames.GoldBlades:
			return 1;
		default:
			return -1;
		}
	}
	public static string GetPackName(PackNames aPackName)
	{
		return "Obsolate do not use this call!!!!";
	}
	
	public static void Set(bool aOnOff)
	{
		if(mInstance != null)
		{
			// True clears every owned bit; false sets the low 16 bits so every pack reads as
			// bought. Either value is saved immediately.
			if(aOnOff)
				mInstance.mSerial = 0;
			else
				mInstance.mSerial = 0xffff;
			PlayerPrefs.SetInt("Serial_ID", mInstance.mSerial);
			PlayerPrefs.Save();
			
			Debug.Log("Set: " + mInstance.mSerial);
		}
	}
	
	public static void RestorePurchases()
    {
        if (!IsInitialized())
        {
            return;
        }

        // Fetch the Apple store-specific subsystem.
        if (Application.platform == RuntimePlatform.IPhonePlayer || 
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            var apple = mInstance.mExtensions.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result +
                    ". If no further messages, no purchases available to restore.");
            });
        }
	}
}
