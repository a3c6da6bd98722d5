/*
 * Shifts the object's BoxCollider center outward by an amount set by the difficulty mode, and,
 * when no mode flag is set, eases that shift back over time. Start reads the mode flags from
 * FacebookManager.Instance and applies the offset once. If any of the four mode flags is set,
 * Start then removes this component, so Update only runs in the no-mode case. In that case Start
 * records the starting and shifted coordinate on the chosen axis. Update then moves the coordinate
 * back in 0.2 steps as the endless timer passes thresholds that keep doubling.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EsierToHarder : MonoBehaviour {

    /// <summary>
    /// When true the shift is along +y and DirRight is ignored; when false, DirRight picks +x
    /// (true) or -x (false).
    /// </summary>
    public bool DirVer;
    public bool DirRight;
    /// <summary>
    /// CenterIni is the chosen coordinate of the collider center before the shift and CenterAct the
    /// current one; both are set only in the no-mode case.
    /// </summary>
    float CenterIni;
    float CenterAct;
    /// <summary>
    /// Endless-timer threshold for the next step back; it doubles after each check, so steps come
    /// after 10, 20, 40, 80 and so on.
    /// </summary>
    float TimeToChng = 10;
    /// <summary>
    /// True only when none of the Easy, Normal, Hard or Ninja flags is set at Start.
    /// </summary>
    bool Aventura;
	// Use this for initialization
	void Start () {
        // Cleared here so a DestroyNow still set from before does not remove this object on its
        // first Update.
        FacebookManager.Instance.DestroyNow = false;

        if (!FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode)
        {
            Aventura = true;  
        }

        if (Aventura)
        {
            if (DirVer)
            {
                // Example: a center y of 1.0 gives CenterIni 1.0 and CenterAct 3.6.
                CenterIni = gameObject.GetComponent<BoxCollider>().center.y;
                gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x, gameObject.GetComponent<BoxCollider>().center.y + 2.6f);
                CenterAct = gameObject.GetComponent<BoxCollider>().center.y;
            }
            if (!DirVer)
            {
                if (DirRight)
                {
                    CenterIni = gameObject.GetComponent<BoxCollider>().center.x;
                    gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x + 2.6f, gameObject.GetComponent<BoxCollider>().center.y);
                    CenterAct = gameObject.GetComponent<BoxCollider>().center.x;
                }
                if (!DirRight)
                {
                    CenterIni = gameObject.GetComponent<BoxCollider>().center.x;
                    gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x - 2.6f, gameObject.GetComponent<BoxCollider>().center.y);
                    CenterAct = gameObject.GetComponent<BoxCollider>().center.x;
                }
            }
        }

        // Easy uses the same 2.6 offset but records nothing, since the component is removed below
        // and never eases back.
        if (FacebookManager.Instance.EasyMode)
        {
            if (DirVer)
            {
                gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x, gameObject.GetComponent<BoxCollider>().center.y + 2.6f);
            }
            if (!DirVer)
            {
                if (DirRight)
                {
                    gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x + 2.6f, gameObject.GetComponent<BoxCollider>().center.y);
                }
                if (!DirRight)
                {
                    gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x - 2.6f, gameObject.GetComponent<BoxCollider>().center.y);
                }
            }
        }
        // Normal and Hard shift by 1; Ninja mode applies no offset at all.
        if (FacebookManager.Instance.NormalMode || FacebookManager.Instance.HardMode)
        {
            if (DirVer)
            {
                gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x, gameObject.GetComponent<BoxCollider>().center.y + 1f);
            }
            if (!DirVer)
            {
                if (DirRight)
                {
                    gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x + 1f, gameObject.GetComponent<BoxCollider>().center.y);
                }
                if (!DirRight)
                {
                    gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x - 1f, gameObject.GetComponent<BoxCollider>().center.y);
                }
            }
        }
        // Removing the component here means Update, and its DestroyNow check, only run in the
        // no-mode case.
        if (FacebookManager.Instance.EasyMode || FacebookManager.Instance.NormalMode || FacebookManager.Instance.HardMode || FacebookManager.Instance.NinjaMode)
        {
            Destroy(gameObject.GetComponent<EsierToHarder>());
        }
	}
	void Update ()
    {
        if (Aventura && FacebookManager.Instance.TimerEndeless > TimeToChng)
        {
            // Each branch moves 0.2 toward CenterIni while the coordinate is still past it: up and
            // right shifts count down, left shifts count up. Undoing 2.6 takes about 13 steps.
            if (DirVer && CenterAct > CenterIni)
            {
                gameObject.GetComponent<BoxCollider>().center = new Vector2(gameObject.GetComponent<BoxCollider>().center.x, CenterAct - 0.2f);
                CenterAct = gameObject.GetComponent<BoxCollider>().center.y;
            }
            if (!DirVer && DirRight && CenterAct > CenterIni)
            {
                gameObject.GetComponent<BoxCollider>().center = new Vector2(CenterAct - 0.2f, gameObject.GetComponent<BoxCollider>().center.y);
                CenterAct = gameObject.GetComponent<BoxCollider>().center.x;
            }
            if (!DirVer && !DirRight && CenterAct < CenterIni)
            {
                gameObject.GetComponent<BoxCollider>().center = new Vector2(CenterAct + 0.2f, gameObject.GetComponent<BoxCollider>().center.y);
                CenterAct = gameObject.GetComponent<BoxCollider>().center.x;
            }
            // Doubles even when no step was taken. Step k needs a timer above 10 × 2^(k-1), so the
            // 13th step waits for more than 40960.
            TimeToChng += TimeToChng;
        }
        // The shared DestroyNow flag removes the whole object, not only this component.
        if (FacebookManager.Instance.DestroyNow)
        {
            Destroy(gameObject);
        }
    }
}
