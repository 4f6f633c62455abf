/*
 * Builds a row for each IAPManager.mIAPItems entry whenever the object is enabled, and destroys
 * the rows when it is disabled. Each row carries two click ids routed to OnButtonclick: 100 plus
 * the index for the row itself, and the plain index for its buy button. A buy-button click on an
 * unbought item starts a purchase, and the static mBuyingInProgress holds the index until
 * OnBuyDone refreshes that row. On a bought item the same click toggles the linked skin or starts
 * the pack.
 */
using UnityEngine;
using System;
using System.Reflection;
using UnityEngine.UI;
using UnityEngine.Purchasing;


public class Shop : MonoBehaviour
{
        /// <summary>
        /// Prefix for row names; each row is named with its index so OnButtonclick and OnBuyDone
        /// can find it again.
        /// </summary>
        private static readonly string mItemName = "IAP_Item_";

        public GameObject parentOfShopItems;
        public GameObject items;

        public MaskHide gameSelectCanvas;

        /// <summary>
        /// Index of the item being bought, or -1 when no purchase is running. It is static, so
        /// every Shop, including subclasses, shares it.
        /// </summary>
        public static int mBuyingInProgress;

        private void OnEnable()
        {
                Init();
        }

        private void OnDisable()
        {
                Close();
        }

        public virtual void Init()
        {
                MainUI.SP.SwitchMusic(MusicTypes.MainScreenMusic);

                // Clearing this on each enable lets a new purchase start after the shop is
                // reopened, even if an earlier callback never arrived.
                mBuyingInProgress = -1;
                for (int i = 0; i < IAPManager.mIAPItems.Length; i++)
                {                      
                        AddPackItem(i, gameObject);
                }
        }

        public virtual void Close()
        {
                MyTools.DestroyChildren(parentOfShopItems);
        }

        /// <summary>
        /// Row click ids are offset by 100 so OnButtonclick can tell them apart from buy-button
        /// ids; index 3 gives 103.
        /// </summary>
        public void AddPackItem(int aNdx, GameObject aListener)
        {
                ButtonClick c;

                GameObject go = MyTools.AddChildPrefabFromLink(parentOfShopItems, items, -1, true);
                go.name = mItemName + aNdx;

                c = go.GetComponent<ButtonClick>();
                c.ID = 100 + aNdx;
                c.Listener = aListener;

                SetupItem(aNdx, go, aListener);
        }

        private void SetupItem(int aNdx, GameObject aItem, GameObject aListener)
        {
                ButtonClick c;
                GameObject text = MyTools.FindObjectReq(aItem, "Text");
                GameObject price = MyTools.FindObjectReq(aItem, "Price");
                GameObject desc = MyTools.FindObjectReq(aItem, "Description");
                GameObject button = MyTools.FindObjectReq(aItem, "BuyButton");

                // When the store is initialized, the title, description and price come from
                // localized metadata.
                if (IAPManager.IsInitialized())
                {
                        ProductMetadata meta = IAPManager.GetMatadata((IAPManager.PackNames)aNdx);

                        text.GetComponent<Text>().text = meta.localizedTitle;
                        desc.GetComponent<Text>().text = meta.localizedDescription;

                        // For items whose id does not contain "pack", the row's Button is disabled
                        // and only the buy button responds.
                        if (!IAPManager.mIAPItems[aNdx].Contains("pack"))
                                aItem.GetComponent<Button>().enabled = false;

                        price.SetActive(true);

                        if (IAPManager.IsPackBought((IAPManager.PackNames)aNdx))
                        {
                                SetBoughtButton(aNdx, button, aListener, price, aItem);
                        }
                        else
                        {
                                price.GetComponent<Text>().text = meta.localizedPriceString;

                                button.GetComponent<Button>().interactable = true;
                                c = button.GetComponent<ButtonClick>();
                                c.ID = aNdx;
                                c.Listener = aListener;
                        }
                }
                else
                {
                        // Offline, bought items still show as owned. Unbought ones show the
                        // unavailable text, with the price hidden and the buy button disabled.
                        text.GetComponent<Text>().text = IAPManager.mIAPOfflineNames[aNdx];

                        if (!IAPManager.mIAPItems[aNdx].Contains("pack"))
                                aItem.GetComponent<Button>().enabled = false;

                        if (IAPManager.IsPackBought((IAPManager.PackNames)aNdx))
                        {
                                desc.GetComponent<Text>().text = string.Empty;

                                SetBoughtButton(aNdx, button, aListener, price, aItem);
                        }
                        else
                        {
                                desc.GetComponent<Text>().text = IAPManager.mIAPUnAvailable;

                                price.SetActive(false);

                                button.GetComponent<Button>().interactable = false;
                        }
                }
        }

        /// <summary>
        /// Marks a row as owned: the owned text replaces the price and the row Animator is enabled.
        /// The buy button reads "Play" when the pack has no skin, otherwise "Enable" or "Disable"
        /// from the current skin state.
        /// </summary>
        void SetBoughtButton(int aNdx, GameObject aBuy, GameObject aListener, GameObject aPrice, GameObject aItem)
        {
                aPrice.GetComponent<Text>().text = IAPManager.mIAPPackOwned;

                aItem.GetComponent<Animator>().enabled = true;

                ButtonClick c;
                int skin_ndx = IAPManager.GetSkinNdx((IAPManager.PackNames)aNdx);

                GameObject btext = MyTools.FindObjectReq(aBuy, "BuyText");

                if (skin_ndx < 0)
                {
                        btext.GetComponent<Text>().text = "Play";
                }
                else
                {                       
                        if (Game.mGame.mGameSave.IsSkinEnabled(skin_ndx))
                        {
                            btext.GetComponent<Text>().text = "Disable";
                        }
                        else
                        {
                            btext.GetComponent<Text>().text = "Enable";
                        }
                }

                c = aBuy.GetComponent<ButtonClick>();
                c.ID = aNdx;
                c.Listener = aListener;
        }

        /// <summary>
        /// Row clicks (ids from 100 up) act only for index 0 or a bought pack. A buy-button click
        /// on a bought item flips its skin, saves and rebuilds the row to update the label, or
        /// starts the pack when it has no skin. An unbought item starts a purchase only when none
        /// is already running.
        /// </summary>
        public void OnButtonclick(int aButtonId)
        {
                Debug.Log("OnButtonclick: " + aButtonId);

                if (aButtonId >= 100)
                {
                        aButtonId = aButtonId - 100;
                        if (aButtonId == 0 || IAPManager.IsPackBought((IAPManager.PackNames)aButtonId))
                        {
                                StartPack(aButtonId);
                        }
                }
                else if (IAPManager.IsPackBought((IAPManager.PackNames)aButtonId))
                {
                        int skin_ndx = IAPManager.GetSkinNdx((IAPManager.PackNames)aButtonId);

                        if (skin_ndx >= 0)
                        {
                                if (Game.mGame.mGameSave.IsSkinEnabled(skin_ndx))
                                {
                                        Game.mGame.mGameSave.SetSkin(skin_ndx, false);

                                        // Skin 0 also passes its new state to
                                        // MainUI.SP.shopSyringeMerge.
                                        if (skin_ndx == 0)
                                                MainUI.SP.shopSyringeMerge(false);

                                }
                                else
                                {
                                        Game.mGame.mGameSave.SetSkin(skin_ndx, true);

                                        if (skin_ndx == 0)
                                                MainUI.SP.shopSyringeMerge(true);
                                }

                                Game.mGame.mGameSave.Save();

                                GameObject item = MyTools.FindObjectReq(this.gameObject, mItemName + aButtonId);
                                if (item != null)
                                {
                                        SetupItem(aButtonId, item, this.gameObject);
                                }
                        }
                        else
                        {
                                StartPack(aButtonId);
                        }
                }
                else if (mBuyingInProgress < 0)
                {
                        // Set before Buy, so that a second click is refused and OnBuyDone knows
                        // which row to refresh.
                        mBuyingInProgress = aButtonId;

                        IAPManager.Buy((IAPManager.PackNames)aButtonId, new IAPManager.OnBuyDone(OnBuyDone));
                }
        }

        private void StartPack(int aButtonId)
        {
                Debug.LogError("NO WAY to Start Pack: " + aButtonId);
        }

        /// <summary>
        /// Success rebuilds the bought item's row so it shows as owned; failure shows the details
        /// in the info window. The purchase lock is released in both cases.
        /// </summary>
        public void OnBuyDone(bool aOk, string aDetails)
        {
                if (aOk)
                {
                        GameObject item = MyTools.FindObjectReq(this.gameObject, mItemName + mBuyingInProgress);
                        if (item != null)
                        {
                                SetupItem(mBuyingInProgress, item, this.gameObject);
                        }
                        else
                        {
                                Debug.LogError("Missing Item! " + mBuyingInProgress);
                        }
                }
                else
                {
                        InfoWindow.SP.InfoWriteOutTitle("Communacation Error!");
                        InfoWindow.SP.InfoWriteOutDesciption(aDetails);
                }

                mBuyingInProgress = -1;
        }
}
