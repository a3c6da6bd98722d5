/*
 * Keeps a level-select screen of fourteen slots in step with saved progress. Each slot has a lock
 * object and a play object. While LockActive01 is set, Update re-reads fifteen PlayerPrefs
 * integers every frame and shows either the lock or the play object of each slot. ActivarLock01
 * starts that polling, and DesactivarLock01 and DesactivarLock02 clear their flag and hide all
 * twenty-eight objects through QuitarLocks. Whether or not the lock flag is set, Update also turns
 * click detection on every slot image on or off to follow FacebookManager.Instance.YesNoEnergy,
 * doing that work once per change of the value.
 */
using UnityEngine;

public class LocksNiveles : MonoBehaviour
{
    /// <summary>
    /// Lock objects for the fourteen slots, set in the Inspector. Every one is used by SetActive
    /// and GetComponent with no null check, so an unassigned field throws NullReferenceException
    /// the first time QuitarLocks or Update touches it. Each also needs a UI Image, since the
    /// energy block in Update sets its raycastTarget without checking that the component exists.
    /// </summary>
    public GameObject Lock0101;
    public GameObject Lock0102;
    public GameObject Lock0103;
    public GameObject Lock0104;
    public GameObject Lock0105;
    public GameObject Lock0106;
    public GameObject Lock0107;
    public GameObject Lock0108;
    public GameObject Lock0109;
    public GameObject Lock0110;
    public GameObject Lock0111;
    public GameObject Lock0112;
    public GameObject Lock0113;
    public GameObject Lock0114;

    /// <summary>
    /// Play objects paired by number with the Lock fields above. While polling, Play0105 always
    /// gets the opposite visibility of Lock0105, and so on for each number. The same Inspector and
    /// Image requirements apply.
    /// </summary>
    public GameObject Play0101;
    public GameObject Play0102;
    public GameObject Play0103;
    public GameObject Play0104;
    public GameObject Play0105;
    public GameObject Play0106;
    public GameObject Play0107;
    public GameObject Play0108;
    public GameObject Play0109;
    public GameObject Play0110;
    public GameObject Play0111;
    public GameObject Play0112;
    public GameObject Play0113;
    public GameObject Play0114;

    /// <summary>
    /// Cached copies of saved integers, one per PlayerPrefs key of the same name. Only the values 1
    /// and 0 change anything in Update, and any other stored value leaves that slot's objects as
    /// they were. A key that was never saved reads as 0 through the PlayerPrefs.GetInt default, so
    /// its slot shows play.
    /// </summary>
    private int Bloqueo01_03;
    private int Bloqueo01_04;
    private int Bloqueo01_05;
    private int Bloqueo01_06;
    private int Bloqueo01_07;
    private int Bloqueo01_08;
    private int Bloqueo01_09;
    private int Bloqueo01_10;
    private int Bloqueo01_11;
    private int Bloqueo01_12;
    private int Bloqueo02_03;
    private int Bloqueo02_04;
    private int Bloqueo02_05;
    private int Bloqueo02_11;
    private int Bloqueo02_12;

    /// <summary>
    /// While true, Update polls the saved keys and sets slot visibility every frame.
    /// </summary>
    private bool LockActive01;
    private bool LockActive02;
    /// <summary>
    /// Latches for the energy block in Update. DesActvButtonsEnergy is true after clicks were
    /// turned off and ActvButtonsEnergy after they were turned on, and each branch resets the
    /// other. This way the twenty-eight GetComponent calls run once per change of YesNoEnergy
    /// instead of every frame. Both start false, so the first frame always applies one of the two
    /// states.
    /// </summary>
    private bool ActvButtonsEnergy;
    private bool DesActvButtonsEnergy;


    /// <summary>
    /// Loads all fifteen keys into the cached fields and logs a line to the console. It changes no
    /// visibility on its own. The objects only follow these values once Update runs with
    /// LockActive01 set, and that path reads the keys again itself.
    /// </summary>
    public void RevisarInfoGame()
    {
        print("revisar");
        Bloqueo01_03 = PlayerPrefs.GetInt("Bloqueo01_03");
        Bloqueo01_04 = PlayerPrefs.GetInt("Bloqueo01_04");
        Bloqueo01_05 = PlayerPrefs.GetInt("Bloqueo01_05");
        Bloqueo01_06 = PlayerPrefs.GetInt("Bloqueo01_06");
        Bloqueo01_07 = PlayerPrefs.GetInt("Bloqueo01_07");
        Bloqueo01_08 = PlayerPrefs.GetInt("Bloqueo01_08");
        Bloqueo01_09 = PlayerPrefs.GetInt("Bloqueo01_09");
        Bloqueo01_10 = PlayerPrefs.GetInt("Bloqueo01_10");
        Bloqueo01_11 = PlayerPrefs.GetInt("Bloqueo01_11");
        Bloqueo01_12 = PlayerPrefs.GetInt("Bloqueo01_12");
        Bloqueo02_03 = PlayerPrefs.GetInt("Bloqueo02_03");
        Bloqueo02_04 = PlayerPrefs.GetInt("Bloqueo02_04");
        Bloqueo02_05 = PlayerPrefs.GetInt("Bloqueo02_05");
        Bloqueo02_11 = PlayerPrefs.GetInt("Bloqueo02_11");
        Bloqueo02_12 = PlayerPrefs.GetInt("Bloqueo02_12");
    }

    /// <summary>
    /// Starts the polling in Update from its next call on; nothing is shown or hidden here.
    /// </summary>
    public void ActivarLock01()
    {
        LockActive01 = true;
    }
    /// <summary>
    /// Clearing the flag matters for later frames. With LockActive01 still true, the next Update
    /// would make each slot's lock or play object visible again right after QuitarLocks hid them.
    /// </summary>
    public void DesactivarLock01()
    {
        LockActive01 = false;
        QuitarLocks();
    }
    public void ActivarLock02()
    {
        LockActive02 = true;
    }
    /// <summary>
    /// Clears LockActive02 and hides every slot object through QuitarLocks, as DesactivarLock01
    /// does.
    /// </summary>
    public void DesactivarLock02()
    {
        LockActive02 = false;
        QuitarLocks();
    }
    /// <summary>
    /// Hides all fourteen lock and fourteen play objects, so no slot is visible. It does not touch
    /// the saved keys or either flag, so a later Update with LockActive01 set brings the slots
    /// back.
    /// </summary>
    public void QuitarLocks()
    {
        Lock0101.SetActive(false);
        Lock0102.SetActive(false);
        Lock0103.SetActive(false);
        Lock0104.SetActive(false);
        Lock0105.SetActive(false);
        Lock0106.SetActive(false);
        Lock0107.SetActive(false);
        Lock0108.SetActive(false);
        Lock0109.SetActive(false);
        Lock0110.SetActive(false);
        Lock0111.SetActive(false);
        Lock0112.SetActive(false);
        Lock0113.SetActive(false);
        Lock0114.SetActive(false);
        Play0101.SetActive(false);
        Play0102.SetActive(false);
        Play0103.SetActive(false);
        Play0104.SetActive(false);
        Play0105.SetActive(false);
        Play0106.SetActive(false);
        Play0107.SetActive(false);
        Play0108.SetActive(false);
        Play0109.SetActive(false);
        Play0110.SetActive(false);
        Play0111.SetActive(false);
        Play0112.SetActive(false);
        Play0113.SetActive(false);
        Play0114.SetActive(false);
    }

    void Update()
    {
        // The keys are read again every frame, so a value saved elsewhere shows up here without a
        // call to RevisarInfoGame.
        if (LockActive01)
        {
            Bloqueo01_11 = PlayerPrefs.GetInt("Bloqueo01_11");
            Bloqueo01_12 = PlayerPrefs.GetInt("Bloqueo01_12");
            Bloqueo01_03 = PlayerPrefs.GetInt("Bloqueo01_03");
            Bloqueo01_04 = PlayerPrefs.GetInt("Bloqueo01_04");
            Bloqueo01_05 = PlayerPrefs.GetInt("Bloqueo01_05");
            Bloqueo01_06 = PlayerPrefs.GetInt("Bloqueo01_06");
            Bloqueo01_07 = PlayerPrefs.GetInt("Bloqueo01_07");
            Bloqueo01_08 = PlayerPrefs.GetInt("Bloqueo01_08");
            Bloqueo01_09 = PlayerPrefs.GetInt("Bloqueo01_09");
            Bloqueo01_10 = PlayerPrefs.GetInt("Bloqueo01_10");
            Bloqueo02_11 = PlayerPrefs.GetInt("Bloqueo02_11");
            Bloqueo02_12 = PlayerPrefs.GetInt("Bloqueo02_12");
            Bloqueo02_03 = PlayerPrefs.GetInt("Bloqueo02_03");
            Bloqueo02_04 = PlayerPrefs.GetInt("Bloqueo02_04");
            Bloqueo02_05 = PlayerPrefs.GetInt("Bloqueo02_05");

            // Slots map to keys out of order. Slot 01 follows Bloqueo01_11, 02 follows 01_12, 03
            // follows 01_04, 04 follows 01_06, 05 follows 01_07, 06 follows 01_03, 07 follows
            // 01_05, 08 follows 01_09 and 09 follows 01_10. Slots 10 to 14 follow 02_11, 02_12,
            // 02_03, 02_04 and 02_05. For example, a stored 1 under Bloqueo01_11 shows Lock0101
            // and hides Play0101, and a 0 does the reverse. A 2 matches neither test, so both
            // objects keep their last state.
            if (Bloqueo01_11 == 1)
            {
                Lock0101.SetActive(true);
                Play0101.SetActive(false);
            }
            if(Bloqueo01_11 == 0)
            {
                Lock0101.SetActive(false);
                Play0101.SetActive(true);
            }
            if (Bloqueo01_12 == 1)
            {
                Lock0102.SetActive(true);
                Play0102.SetActive(false);
            }
            if(Bloqueo01_12 == 0)
            {
                Lock0102.SetActive(false);
                Play0102.SetActive(true);
            }
            if (Bloqueo01_04 == 1)
            {
                Lock0103.SetActive(true);
                Play0103.SetActive(false);
            }
            if (Bloqueo01_04 == 0)
            {
                Lock0103.SetActive(false);
                Play0103.SetActive(true);
            }
            if (Bloqueo01_06 == 1)
            {
                Lock0104.SetActive(true);
                Play0104.SetActive(false);
            }
            if (Bloqueo01_06 == 0)
            {
                Lock0104.SetActive(false);
                Play0104.SetActive(true);
            }
            if (Bloqueo01_07 == 1)
            {
                Lock0105.SetActive(true);
                Play0105.SetActive(false);
            }
            if (Bloqueo01_07 == 0)
            {
                Lock0105.SetActive(false);
                Play0105.SetActive(true);
            }
            if (Bloqueo01_03 == 1)
            {
                Lock0106.SetActive(true);
                Play0106.SetActive(false);
            }
            if(Bloqueo01_03 == 0)
            {
                Lock0106.SetActive(false);
                Play0106.SetActive(true);
            }
            if (Bloqueo01_05 == 1)
            {
                Lock0107.SetActive(true);
                Play0107.SetActive(false);
            }
            if (Bloqueo01_05 == 0)
            {
                Lock0107.SetActive(false);
                Play0107.SetActive(true);
            }
            if (Bloqueo01_09 == 1)
            {
                Lock0108.SetActive(true);
                Play0108.SetActive(false);
            }
            if (Bloqueo01_09 == 0)
            {
                Lock0108.SetActive(false);
                Play0108.SetActive(true);
            }
            if (Bloqueo01_10 == 1)
            {
                Lock0109.SetActive(true);
                Play0109.SetActive(false);
            }
            if (Bloqueo01_10 == 0)
            {
                Lock0109.SetActive(false);
                Play0109.SetActive(true);
            }
            if (Bloqueo02_11 == 1)
            {
                Lock0110.SetActive(true);
                Play0110.SetActive(false);
            }
            if (Bloqueo02_11 == 0)
            {
                Lock0110.SetActive(false);
                Play0110.SetActive(true);
            }
            if (Bloqueo02_12 == 1)
            {
                Lock0111.SetActive(true);
                Play0111.SetActive(false);
            }
            if (Bloqueo02_12 == 0)
            {
                Lock0111.SetActive(false);
                Play0111.SetActive(true);
            }
            if (Bloqueo02_03 == 1)
            {
                Lock0112.SetActive(true);
                Play0112.SetActive(false);
            }
            if (Bloqueo02_03 == 0)
            {
                Lock0112.SetActive(false);
                Play0112.SetActive(true);
            }
            if (Bloqueo02_04 == 1)
            {
                Lock0113.SetActive(true);
                Play0113.SetActive(false);
            }
            if(Bloqueo02_04 == 0)
            {
                Lock0113.SetActive(false);
                Play0113.SetActive(true);
            }
            if (Bloqueo02_05 == 1)
            {
                Lock0114.SetActive(true);
                Play0114.SetActive(false);
            }
            if (Bloqueo02_05 == 0)
            {
                Lock0114.SetActive(false);
                Play0114.SetActive(true);
            }
        }
        // Setting raycastTarget to false stops the UI Image from receiving pointer raycasts, so no
        // lock or play object takes clicks while YesNoEnergy is true; visibility is untouched.
        // Trace: YesNoEnergy turns true, this branch runs once and sets DesActvButtonsEnergy, and
        // later frames skip both branches until the value turns false again.
        if (FacebookManager.Instance.YesNoEnergy == true && DesActvButtonsEnergy == false)
        {
            Lock0101.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0102.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0103.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0104.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0105.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0106.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0107.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0108.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0109.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0110.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0111.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0112.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0113.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Lock0114.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0101.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0102.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0103.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0104.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0105.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0106.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0107.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0108.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0109.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0110.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0111.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0112.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0113.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            Play0114.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
            // Latching here makes this branch skip on the next frame and makes the restore branch
            // below eligible again.
            DesActvButtonsEnergy = true;
            ActvButtonsEnergy = false;
        }
        // Restores clicks on all twenty-eight images once YesNoEnergy is false, then latches so
        // the work does not repeat every frame. It also runs on the very first frame when
        // YesNoEnergy starts out false.
        if(FacebookManager.Instance.YesNoEnergy == false && ActvButtonsEnergy == false)
        {

            Lock0101.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0102.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0103.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0104.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0105.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0106.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0107.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0108.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0109.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0110.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0111.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0112.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0113.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Lock0114.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0101.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0102.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0103.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0104.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0105.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0106.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0107.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0108.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0109.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0110.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0111.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0112.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0113.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            Play0114.gameObject.GetComponent<UnityEngine.UI.Image>().raycastTarget = true;
            ActvButtonsEnergy = true;
            DesActvButtonsEnergy = false;
        }
    }
}
