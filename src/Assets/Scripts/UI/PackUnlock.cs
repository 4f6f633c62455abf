/*
 * Locks a pack button until enough levels are completed. On each enable it reads the stored unlock
 * flag and the progress from PlayerPrefs. Reaching limit plays the Unlock animation and stores the
 * flag, so later enables skip the check. UnlockButton then either explains the requirement in the
 * info window or opens the pack through closeMenu.
 */
using UnityEngine;
using UnityEngine.UI;



public class PackUnlock : MonoBehaviour {

        public string infoWriteOutTitle = "Pack Locked!";
        public string packIdToComplete;
        public string packToCompleteName;
        public Image lockImage;
        public Text displayText;
        public int limit;
        public MaskHide closeMenu;
        public string packToUnlock;

        /// <summary>
        /// Number of completed levels; set to int.MaxValue once unlocked, so UnlockButton's
        /// completed &lt; limit test fails.
        /// </summary>
        int completed;

        void OnEnable()
        {
                // The flag key includes both the pack id and limit, so each threshold on the same
                // pack is stored separately.
                bool isUnlocked = PlayerPrefs.GetInt("PackUnlocked" + packIdToComplete + limit, 0) == 1 ? true : false;

                // An IAmRich value of 0 counts as unlocked.
                if (PlayerPrefs.GetInt("IAmRich", 1) == 0)
                        isUnlocked = true;
                else if(!isUnlocked)
                {
                        if (displayText != null)
                                displayText.gameObject.SetActive(true);
                        if (lockImage != null)
                                lockImage.gameObject.SetActive(true);
                }
                if (isUnlocked)
                {
                        completed = int.MaxValue;

                        if (displayText != null)
                                displayText.gameObject.SetActive(false);
                        if (lockImage != null)
                                lockImage.gameObject.SetActive(false);
                }
                else
                {
                        if (packIdToComplete == "All")
                        {
                                // For "All" the progress of P1, P2 and P3 is summed, so 40 + 35 +
                                // 20 gives 95.
                                completed = PlayerPrefs.GetInt("PackProgressP1") + PlayerPrefs.GetInt("PackProgressP2") + PlayerPrefs.GetInt("PackProgressP3");
                        }
                        else
                                completed = PlayerPrefs.GetInt("PackProgress" + packIdToComplete);

                        if (completed >= limit)
                        {
                                displayText.gameObject.SetActive(false);
                                lockImage.GetComponent<Animator>().SetTrigger("Unlock");

                                PlayerPrefs.SetInt("PackUnlocked" + packIdToComplete + limit, 1);
                        }
                        else
                        {
                                // Shows progress such as "7/10".
                                displayText.text = completed + "/" + limit;
                                // Without closeMenu, the button's ButtonClick listener is cleared
                                // and a click opens the locked message instead.
                                if (closeMenu == null)
                                {

                                        gameObject.GetComponent<ButtonClick>().Listener = null;

                                        gameObject.GetComponent<Button>().onClick.AddListener(delegate { UnlockButton(string.Empty); });

                                }
                        }
                }
        }


        public void UnlockButton(string packID)
        {
                // When locked, the message shows completed and limit for the required pack, or the
                // total out of 120 for "All". When unlocked with closeMenu set, it selects
                // packToUnlock and shows closeMenu.
                if (completed < limit)
                {

                        InfoWindow.SP.InfoWriteOutTitle(infoWriteOutTitle);

                        if (packIdToComplete != "All")
                                InfoWindow.SP.InfoWriteOutDesciption("Complete " + limit + " levels from " + packToCompleteName +
                                    " to unlock this pack.\nYou have completed " + completed + " levels from " + packToCompleteName + ".");
                        else
                                InfoWindow.SP.InfoWriteOutDesciption("Complete all levels from every pack.\nYou have completed " + completed + " levels from 120.");
                }
                else if (closeMenu != null)
                {
                        MainUI.SP.ChoosePack(packToUnlock);

                        closeMenu.Show();
                }
        }

        /// <summary>
        /// Destroys the lock text and image objects and then this component, leaving the button
        /// itself in place.
        /// </summary>
        public void Remove()
        {
                Destroy(displayText.gameObject);
                Destroy(lockImage.gameObject);
                Destroy(this);
        }
}
