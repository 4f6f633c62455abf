/*
 * Downloads a promo message and shows it in an Animator-driven popup at most three times per
 * message ID; otherwise the popup destroys itself. Start runs GetPromoData. On success,
 * GetPromoData fills the Title and Body texts, increments a PlayerPrefs counter and starts
 * DelayedStart. DelayedStart animates the popup in and then lets OnPressed animate it out and
 * destroy it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PromoMsg : MonoBehaviour 
{
	Animator mAnimator;
	enum Phase { Waiting, Show, End };

	Phase mPhase;

    string mTitle;
    string mBody;

    int mID;

    void Start () 
	{
		mPhase = Phase.Waiting;
		mAnimator = GetComponent<Animator>();

        StartCoroutine(GetPromoData());
    }
    
    IEnumerator DelayedStart()
    {
		yield return new WaitForSeconds(0.5f);
		mAnimator.SetInteger("Phase", 1);
		yield return new WaitForSeconds(1.2f);
		mPhase = Phase.Show;
    }

	/// <summary>
	/// Presses are ignored until DelayedStart reaches Show, and also after the first accepted
	/// press.
	/// </summary>
	public void OnPressed()
	{
		if( mPhase == Phase.Show )
		{
			mAnimator.SetInteger("Phase", 2);
			mPhase = Phase.End;
			Destroy(gameObject, 1.5f);
		}
	}

    IEnumerator GetPromoData()
    {
        WWW lWWW = new WWW((System.Environment.GetEnvironmentVariable("BLADES_SERVER") ?? "http://203.0.113.10/") + "freenews-en.txt");
        yield return lWWW;

        if ( lWWW.error == null && lWWW.text != null && lWWW.text != string.Empty )
        {
            // The reply must split into exactly three '#'-separated parts: ID, title and body. For
            // example, "4#Hi#Text" gives ID 4. Any other shape leaves mTitle null, so the popup is
            // destroyed, and an ID that does not parse stays 0.
            string[] lString = lWWW.text.Split(new char[] { "#"[0] });
            if (lString.Length == 3)
            {
                int.TryParse(lString[0], out mID);
                mTitle = lString[1];
                mBody = lString[2];
            }
        }
        else
        {
            Debug.LogError("Error  >>>" + lWWW.text + "<<<" );
        }

        if( mTitle == null)
        {
            Destroy(gameObject, 0.5F);
            yield break;
        }
        // The count is kept under the key "Promo_<id>". Stored values 0, 1 and 2 show the popup
        // and increment the count; 3 or more destroy it.
        int count = PlayerPrefs.GetInt("Promo_" + mID, 0);
        if (count < 3 )
        {
            PlayerPrefs.SetInt("Promo_" + mID, ++count);
            GameObject titleObj = MyTools.FindObjectReq(gameObject, "Title");
            Text text = titleObj.GetComponent<Text>();
            text.text = mTitle;
            titleObj = MyTools.FindObjectReq(gameObject, "Body");
            text = titleObj.GetComponent<Text>();
            text.text = mBody;
            StartCoroutine( DelayedStart() );
        }
        else
        {
            Destroy(gameObject, 0.5f);
        }
    }
}
