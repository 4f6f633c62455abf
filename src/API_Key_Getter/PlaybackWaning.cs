/*
 * Shows a Text for four seconds, then fades its alpha toward zero over about two seconds and
 * destroys its GameObject.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlaybackWaning : MonoBehaviour {

	void Start ()
        {
                StartCoroutine(FadeOut());
	}

        IEnumerator FadeOut()
        {
                yield return new WaitForSeconds(4.0f);

                Color clr = gameObject.GetComponent<Text>().color;

                while(true)
                {
                        yield return new WaitForSeconds(0.0f);

                        // Alpha falls by half a unit per second, so from 1 it drops below zero
                        // after about two seconds.
                        clr.a -= Time.deltaTime / 2.0f;
                        gameObject.GetComponent<Text>().color = clr;

                        if(clr.a < 0.0f)
                                break;
                }

                Destroy(gameObject);
        }

        
	
	
}
