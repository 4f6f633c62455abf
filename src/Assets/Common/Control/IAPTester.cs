/*
 * Test screen for the purchase flow. It fills a dropdown with the product ids and buys the
 * selected one through IAPManager.Buy, appending each result to a log text. A timer shows whether
 * the store has finished initializing.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPTester : MonoBehaviour
{
    public GameObject Dropdown;
    public GameObject IAPState;
    public GameObject BuyButton;
    public GameObject Log;

    private int mActualIAPItem;
    private float mTime;
	
	private void Start()
	{
        Debug.Log("IAPTester Started...");
        Dropdown theDropdown = Dropdown.GetComponent<Dropdown>();
        theDropdown.options.Clear();
        // Options follow mIAPItems order, so a dropdown index casts directly to PackNames in
        // OnClick_Buy.
        for (int i = 0; i < IAPManager.mIAPItems.Length; i++)
        {
            var li = new Dropdown.OptionData();
            li.text = IAPManager.mIAPItems[i];
            theDropdown.options.Add(li);
        }
        theDropdown.RefreshShownValue();
        mActualIAPItem = 0;
        // The first status check comes after one second, then every two seconds.
        mTime = 1f;
	}        

	private void Update()
	{
        mTime -= Time.deltaTime;
        if (mTime < 0)
        {
            mTime += 2f;
            Text theStatus = IAPState.GetComponent<Text>();
            if(IAPManager.IsInitialized())
            {
                theStatus.text = "Initialized";
            }
            else
            {
                theStatus.text = "Error";
            }
        }
	}        

    private void LogIt(string aLog)
    {
        Text theLog = Log.GetComponent<Text>();
        // Appends, so the log grows with every result.
        theLog.text = theLog.text + "\n" + aLog;
    }

	/// UI Callbacks
	public void OnValueChanged_IAPItem(int aValue)
    {
        mActualIAPItem = aValue;
    }

    public void OnClick_Buy()
    {
        IAPManager.Buy((IAPManager.PackNames)mActualIAPItem, OnBuyDone);
    }

    public void OnBuyDone(bool aOk, string aDetails)
    {
        LogIt("Buy Done: " + aOk + ">>>" + aDetails);
    }        
}
