/*
 * Runs a reward chest that unlocks one still-locked skin, tracking lock state as integer
 * PlayerPrefs keys grouped into four tiers. EvaluarSkins counts the locked keys in each tier and
 * picks the tier for the next opening ahead of time, or swaps in the disabled chest object when
 * nothing is left. It runs from Start and again at the end of every reward. GiveSkinReward is a
 * coroutine that draws one skin from the chosen tier, clears its key and plays the chest animation
 * and sounds. It also holds the shop menus of ControladorJuego or Main_Menu in a yes/no state
 * until the animation ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System.Collections;
using System.Collections.Generic;

public class SkinChest : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so the most recently awakened chest is the one Instance returns.
	/// </summary>
	private static SkinChest _instance;
    private int SoundIDAbrirCofre;
    private int SoundIDPremioCofre;

    /// <summary>
    /// Slot layout the reward code depends on: 0 is the single lowest-tier skin, 1-5 the second
    /// tier, 6-11 the third and 12-14 the top tier, so at least 15 entries are needed.
    /// </summary>
    public GameObject[] SkinsRewards;
    public GameObject SkinChestObj;
    public GameObject SkinChestObjDis;

    /// <summary>
    /// Each SkinNNNN field holds how many keys in that tier are still locked. The matching DarNNNN
    /// flag marks the tier chosen for the next opening; at most one flag is true after
    /// EvaluarSkins.
    /// </summary>
    private int Skin500;
    private bool Dar500;

    private int Skin1000;
    private bool Dar1000;

    private int Skin2000;
    private bool Dar2000;

    private int Skin3000;
    private bool Dar3000;


	public static SkinChest Instance
	{
		get
		{
			// Only logs when no chest has awakened; the null is still returned to the caller.
			if (_instance == null)
				Debug.Log("No hay ches skin");

			return _instance;
		}
	}

	void Awake () {
		_instance = this;
	}

    void Start() {
        // Every reward slot starts hidden so that only the one granted later is shown.
        for (int i = 0; i < SkinsRewards.Length; i++) {
            SkinsRewards[i].SetActive(false);
        }
        SkinChestObj.SetActive(true);
        SkinChestObjDis.SetActive(false);
        EvaluarSkins();
    }

    void EvaluarSkins() {
        // A locked key reads 1 and a granted one is set to 0, so each sum is the count of locked
        // skins in its tier; missing keys read 0.
        Skin500 = PlayerPrefs.GetInt("DoubleTraceLock");
        Skin1000 = PlayerPrefs.GetInt("DogStepLock") + PlayerPrefs.GetInt("BublesLock") + PlayerPrefs.GetInt("GhostsLock") + PlayerPrefs.GetInt("InfiniteLock") + PlayerPrefs.GetInt("HippieLock");
        Skin2000 = PlayerPrefs.GetInt("WingsLock") + PlayerPrefs.GetInt("DolphinsLock") + PlayerPrefs.GetInt("SpaceShipLock") + PlayerPrefs.GetInt("SunLock") + PlayerPrefs.GetInt("MaskLock") + PlayerPrefs.GetInt("DropsLock");
        Skin3000 = PlayerPrefs.GetInt("DarkSkullLock") + PlayerPrefs.GetInt("WhiteSkullLock") + PlayerPrefs.GetInt("PinkFlowerLock");

        // Clearing all flags first keeps a tier picked on an earlier evaluation from carrying
        // over.
        Dar500 = false;
        Dar1000 = false;
        Dar2000 = false;
        Dar3000 = false;

        // Tiers are tried cheapest first; a higher tier is reached directly only when every lower
        // tier is empty.
        if(Skin500 > 0) {
            Dar500 = true;
        } else if (Skin1000 > 0) {
            // Range(0,100) gives 0-99. A roll of 0 upgrades to the top tier (1%), and 0-4 upgrades
            // to the third tier (5%). If the top tier is empty, a 0 falls through to the 2000
            // check. For example, roll 3 with Skin2000 = 2 gives Dar2000; roll 40 gives Dar1000.
            int random = UnityEngine.Random.Range(0,100);
            if(random < 1 && Skin3000 > 0) {
                Dar3000 = true;
            }
            else if(random < 5 && Skin2000 > 0) {
                Dar2000 = true;
            }
            else {
                Dar1000 = true;
            }
        } else if (Skin2000 > 0) {
            int random = UnityEngine.Random.Range(0, 100);
            if (random < 1 && Skin3000 > 0) {
                Dar3000 = true;
            } else {
                Dar2000 = true;
            }
        } else if(Skin3000 > 0) {
            Dar3000 = true;
        } else {
            // Nothing left to win: the active chest is replaced by its disabled look, and all
            // flags stay false.
            SkinChestObj.SetActive(false);
            SkinChestObjDis.SetActive(true);
        }
    }
		

	/// <summary>
	/// Must be started with StartCoroutine, and it uses the tier picked by the last EvaluarSkins
	/// rather than re-reading the prefs.
	/// </summary>
	public IEnumerator GiveSkinReward() {
        bool RewGiven = false;

        // Flags the shop of whichever scene is active as showing a dialog while the reward plays;
        // the matching reset happens after the animation.
        if (FacebookManager.Instance.JuegoEnabled) {
            ControladorJuego.Instance.ShopYesNoMenu = true;
        }

        if (FacebookManager.Instance.MainMenuEnabled) {
            Main_Menu.Instance.ShopYesNoMenu = true;
        }

        if (Dar500) {
            SkinsRewards[0].SetActive(true);
            PlayerPrefs.SetInt("DoubleTraceLock", 0);
            RewGiven = true;
        }
        else if(Dar1000) {
            // Random.Range with ints excludes the upper bound, giving an index among the locked
            // skins of this tier.
            int random = Random.Range(0, Skin1000);
            // Each locked key either takes the index when it is 0 or decrements it, so the
            // index-th locked key in list order wins. Example: only Bubles and Hippie are locked
            // and the index is 1. Bubles lowers it to 0, Ghosts and Infinite are skipped, and
            // Hippie receives slot 5.
            if(PlayerPrefs.GetInt("DogStepLock") == 1 && !RewGiven) {
                if(random == 0) {
                    SkinsRewards[1].SetActive(true);
                    PlayerPrefs.SetInt("DogStepLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("BublesLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[2].SetActive(true);
                    PlayerPrefs.SetInt("BublesLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("GhostsLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[3].SetActive(true);
                    PlayerPrefs.SetInt("GhostsLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("InfiniteLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[4].SetActive(true);
                    PlayerPrefs.SetInt("InfiniteLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("HippieLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[5].SetActive(true);
                    PlayerPrefs.SetInt("HippieLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
        } else if(Dar2000) {
            // Same walk as the tier above, over the six keys of this tier and slots 6-11.
            int random = Random.Range(0, Skin2000);
            if (PlayerPrefs.GetInt("WingsLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[6].SetActive(true);
                    PlayerPrefs.SetInt("WingsLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("DolphinsLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[7].SetActive(true);
                    PlayerPrefs.SetInt("DolphinsLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("SpaceShipLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[8].SetActive(true);
                    PlayerPrefs.SetInt("SpaceShipLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("SunLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[9].SetActive(true);
                    PlayerPrefs.SetInt("SunLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("MaskLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[10].SetActive(true);
                    PlayerPrefs.SetInt("MaskLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("DropsLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[11].SetActive(true);
                    PlayerPrefs.SetInt("DropsLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
        } else if(Dar3000) {
            // Same walk over the three top-tier keys and slots 12-14.
            int random = Random.Range(0, Skin3000);
            if (PlayerPrefs.GetInt("DarkSkullLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[12].SetActive(true);
                    PlayerPrefs.SetInt("DarkSkullLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("WhiteSkullLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[13].SetActive(true);
                    PlayerPrefs.SetInt("WhiteSkullLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
            if (PlayerPrefs.GetInt("PinkFlowerLock") == 1 && !RewGiven) {
                if (random == 0) {
                    SkinsRewards[14].SetActive(true);
                    PlayerPrefs.SetInt("PinkFlowerLock", 0);
                    RewGiven = true;
                } else {
                    random--;
                }
            }
        }

        // The returned stream IDs are stored in fields but not read elsewhere in this class.
        SoundIDAbrirCofre = AndroidNativeAudio.play(FacebookManager.Instance.FileIDAbrirCofre, 1f, -1f, 1, 0, 1f);
		
		GetComponent<Animation>().Play("ShowSkinReward");
		// The prize sound is delayed 1.3 seconds into the animation, then the animation is polled
		// every 0.1 seconds until it stops.
		yield return new WaitForSeconds(1.3f);

        SoundIDPremioCofre = AndroidNativeAudio.play(FacebookManager.Instance.FileIDPremioCofre, 1f, -1f, 1, 0, 1f);

        while(GetComponent<Animation>().IsPlaying("ShowSkinReward")) {
			yield return new WaitForSeconds(0.1f);
		}

        // Hides the shown reward again before control goes back to the shop.
        for (int i = 0; i < SkinsRewards.Length; i++) {
            SkinsRewards[i].SetActive(false);
        }

        if (FacebookManager.Instance.JuegoEnabled) {
            ControladorJuego.Instance.ShopYesNoMenu = false;
            // Turning the skins panel off and on again re-runs its enable logic, so the newly
            // unlocked skin shows up.
            ControladorJuego.Instance.PanelSkins.SetActive(false);
            ControladorJuego.Instance.PanelSkins.SetActive(true);
            // Re-enables raycast hits on every shop button image.
            for (int i = 0; i < ControladorJuego.Instance.RaycastObjShop.Length; i++) {
                ControladorJuego.Instance.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = true;
            }
            TracesManager.Instance.CheckInfo();
        }

        if (FacebookManager.Instance.MainMenuEnabled) {
            Main_Menu.Instance.ShopYesNoMenu = false;
            Main_Menu.Instance.PanelSkins.SetActive(false);
            Main_Menu.Instance.PanelSkins.SetActive(true);
            for (int i = 0; i < Main_Menu.Instance.RaycastObjShop.Length; i++) {
                Main_Menu.Instance.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = true;
            }
            TracesManager.Instance.CheckInfo();
        }

        // Re-evaluates now that a key has been cleared, so the next opening picks from what
        // remains and the chest is disabled once none are left.
        EvaluarSkins();
    }
}
