/*
 * Shows an on-screen text with the averaged frame rate, the last stage name (with its pack when
 * known) and the game version, outside release builds only. Awake destroys the object in a release
 * version; otherwise it registers the instance in the static mInstance, which OnDestroy clears.
 * Update counts frames and rewrites the text every half second. The static Hide lets other code
 * show or hide the text at once or after a delay through the DoHide coroutine. Both Update and
 * Hide are gated by mActive.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

//Info: Shows FPS in Debug Mode
[RequireComponent(typeof(Text))]
public class FPSCounter : MonoBehaviour
{
    /// <summary>
    /// Null when the object was destroyed for release, so Hide then returns without effect.
    /// </summary>
    public static FPSCounter mInstance;

    /// <summary>
    /// When false, Start disables the text, and both Update and Hide do nothing.
    /// </summary>
    public static bool mActive = true;

    private const float fpsMeasurePeriod = 0.5f;
    private int m_FpsAccumulator = 0;
    private float m_FpsNextPeriod = 0;
    private int m_CurrentFps;
    const string display = "{0} {1} FPS";
    private Text m_Text;

    void Awake()
    {
        if(MainUI.mIsReleaseVersion)
        {
            Destroy(gameObject);
            return;
        }
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void Start()
    {
        // Real time is unaffected by Time.timeScale, so the rate stays correct while the game is
        // paused or slowed.
        m_FpsNextPeriod = Time.realtimeSinceStartup + fpsMeasurePeriod;
        m_Text = GetComponent<Text>();

        if (!mActive)
        {
            m_Text.enabled = false;
        }
    }

    void Update()
    {
        if (!mActive)
        {
            return;
        }

        // measure average framerate
        m_FpsAccumulator++;
        if (Time.realtimeSinceStartup > m_FpsNextPeriod)
        {
            // The frame count over 0.5 seconds is doubled: 31 frames give 62 FPS, and the cast
            // truncates any fraction.
            m_CurrentFps = (int)(m_FpsAccumulator / fpsMeasurePeriod);
            m_FpsAccumulator = 0;
            // The deadline advances from the previous one rather than from now, so the windows
            // stay evenly spaced.
            m_FpsNextPeriod += fpsMeasurePeriod;

            string stageName = MainUI.mLastStageName;
            if (stageName != null)
            {
                string packName = string.Empty;
                string difficultyRating = string.Empty;
                int difficulty = 0;
                // The pack name is appended in braces only when the lookup succeeds. The rating
                // and difficulty are ignored.
                if (StageBank.GetStageInfo(stageName, ref packName, ref difficultyRating, ref difficulty))
                {
                    stageName = stageName + "{" + packName + "}";
                }
            }

            m_Text.text = string.Format(display, stageName, m_CurrentFps) + " V " + MainUI.mGameVersion;
        }
    }
		
		/// <summary>
		/// Hides the FPS Counter, only in Debug Mode
		/// </summary>
		/// <param name="aHide">If set to <c>true</c> a hide.</param>
		/// <param name="aSec">A sec.</param>
		public static void Hide(bool aHide, float aSec)
		{
        if (!mActive || mInstance == null)
        {
            return;
        }
			
		    if (aHide)
		    {
		        if (aSec <= 0)
		        {
		            mInstance.m_Text.enabled = false;
		        }
		        else
		        {
		            mInstance.m_Text.enabled = true;
		            // When hiding with a delay, the text is shown now and hidden after aSec. When
		            // showing with a delay, it keeps its current state until then.
		            mInstance.StartCoroutine(mInstance.DoHide(true, aSec));
		        }
		    }
		    else
		    {
		        if (aSec <= 0)
		        {
		            mInstance.m_Text.enabled = true;
		        }
		        else
		        {
		            mInstance.StartCoroutine(mInstance.DoHide(false, aSec));
		        }
		    }
		}
		
		IEnumerator DoHide(bool aHide, float aSec)
		{
		    yield return new WaitForSeconds(aSec);
		    if (aHide)
		    {
		        mInstance.m_Text.enabled = false;
		    }
		    else
		    {
		        mInstance.m_Text.enabled = true;
		    }
		}
}
