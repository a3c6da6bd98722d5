/*
 * Spawns trail effects at this object's position while the player drags a finger. A coroutine
 * wakes every 0.07 seconds and acts only if the first touch is moving, FacebookManager's GameOver
 * is false and its Inicio is true. When it acts, it rolls twice: one roll decides whether Wings
 * prefabs spawn, and the other decides whether every other trace and decorator prefab spawns. The
 * prefabs that appear are chosen by boolean flags of the same names on FacebookManager, and each
 * enabled flag spawns its prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TraceGenerator : MonoBehaviour {

    /// <summary>
    /// Each trace style has five color variants; a prefab spawns only when the FacebookManager flag
    /// of the same name is true, and nothing here keeps two flags from being on together.
    /// </summary>
    public GameObject DogStepBlue;
    public GameObject DogStepRed;
    public GameObject DogStepPurple;
    public GameObject DogStepGreen;
    public GameObject DogStepOrange;

    public GameObject BublesBlue;
    public GameObject BublesRed;
    public GameObject BublesPurple;
    public GameObject BublesGreen;
    public GameObject BublesOrange;

    public GameObject GhostsBlue;
    public GameObject GhostsRed;
    public GameObject GhostsPurple;
    public GameObject GhostsGreen;
    public GameObject GhostsOrange;

    public GameObject InfiniteBlue;
    public GameObject InfiniteRed;
    public GameObject InfinitePurple;
    public GameObject InfiniteGreen;
    public GameObject InfiniteOrange;

    public GameObject HippieBlue;
    public GameObject HippieRed;
    public GameObject HippiePurple;
    public GameObject HippieGreen;
    public GameObject HippieOrange;

    public GameObject WingsBlue;
    public GameObject WingsRed;
    public GameObject WingsPurple;
    public GameObject WingsGreen;
    public GameObject WingsOrange;

    public GameObject DolphinsBlue;
    public GameObject DolphinsRed;
    public GameObject DolphinsPurple;
    public GameObject DolphinsGreen;
    public GameObject DolphinsOrange;

    //Decorator
    public GameObject Trace_Mask;
    /// <summary>
    /// These use the same 30% roll as the non-Wings traces.
    /// </summary>
    public GameObject Trace_Drops;
    public GameObject Trace_DarkSkull;
    public GameObject Trace_WhiteSkull;
    public GameObject Trace_PinkFlower;

    // Use this for initialization
    void Start ()
    {

        // A coroutine with a fixed wait, rather than Update, caps spawning at about 14 ticks per
        // second whatever the frame rate.
        StartCoroutine(ShowPlayer());
	}

    /// <summary>
    /// Runs for the life of the component; deactivating the GameObject stops it, while GameOver
    /// only pauses spawning because the loop keeps polling.
    /// </summary>
    IEnumerator ShowPlayer()
    {

        // The starting value is overwritten before it is read on every path.
        int randomTrace = 1;

        while (true)
        {
            // Only the first touch is looked at, and only at the moment the coroutine wakes.
            if (Input.touchCount > 0)
            {
                // Requiring the Moved phase means a finger held still spawns nothing; GameOver and
                // Inicio are read fresh on each tick.
                if (Input.GetTouch(0).phase == TouchPhase.Moved && FacebookManager.Instance.GameOver == false && FacebookManager.Instance.Inicio == true)
                {

                    // The int overload of Random.Range excludes its max, so this yields 0 or 1 and
                    // Wings spawn on half the ticks.
                    randomTrace = Random.Range(0, 2);

                    if (randomTrace == 0)
                    {
                        // These ifs have no else, so if several Wings colors are enabled, every
                        // one of them spawns on the same tick.
                        if (FacebookManager.Instance.WingsBlue == true)
                        {
                            // Each instance uses this object's current position with identity
                            // rotation and no parent, so it does not follow the object afterwards.
                            Instantiate(WingsBlue, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.WingsRed == true)
                        {
                            Instantiate(WingsRed, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.WingsPurple == true)
                        {
                            Instantiate(WingsPurple, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.WingsGreen == true)
                        {
                            Instantiate(WingsGreen, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.WingsOrange == true)
                        {
                            Instantiate(WingsOrange, transform.position, Quaternion.identity);
                        }
                    }

                    // The variable is reused for a second, independent roll, so a tick can spawn
                    // Wings only (35%), the rest only (15%), both (15%) or nothing (35%).
                    randomTrace = Random.Range(0, 100);

                    // Range(0, 100) returns 0 to 99, so the values 0 to 29 pass: 30 of 100, a 30%
                    // chance per tick.
                    if (randomTrace < 30)
                    {
                        // Every style from DogStep through Dolphins is tested flag by flag in this
                        // one roll, so each enabled flag adds one more instance on top of the
                        // others.
                        if (FacebookManager.Instance.DogStepBlue == true)
                        {
                            Instantiate(DogStepBlue, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DogStepRed == true)
                        {
                            Instantiate(DogStepRed, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DogStepPurple == true)
                        {
                            Instantiate(DogStepPurple, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DogStepGreen == true)
                        {
                            Instantiate(DogStepGreen, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DogStepOrange == true)
                        {
                            Instantiate(DogStepOrange, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.BublesBlue == true)
                        {
                            Instantiate(BublesBlue, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.BublesRed == true)
                        {
                            Instantiate(BublesRed, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.BublesPurple == true)
                        {
                            Instantiate(BublesPurple, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.BublesGreen == true)
                        {
                            Instantiate(BublesGreen, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.BublesOrange == true)
                        {
                            Instantiate(BublesOrange, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.GhostsBlue == true)
                        {
                            Instantiate(GhostsBlue, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.GhostsRed == true)
                        {
                            Instantiate(GhostsRed, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.GhostsPurple == true)
                        {
                            Instantiate(GhostsPurple, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.GhostsGreen == true)
                        {
                            Instantiate(GhostsGreen, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.GhostsOrange == true)
                        {
                            Instantiate(GhostsOrange, transform.position, Quaternion.identity);
                        }

                        // When the roll passes, all 35 flags in this block are read through
                        // FacebookManager.Instance on every tick, whether or not any of them
                        // match.
                        if (FacebookManager.Instance.InfiniteBlue == true)
                        {
                            Instantiate(InfiniteBlue, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.InfiniteRed == true)
                        {
                            Instantiate(InfiniteRed, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.InfinitePurple == true)
                        {
                            Instantiate(InfinitePurple, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.InfiniteGreen == true)
                        {
                            Instantiate(InfiniteGreen, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.InfiniteOrange == true)
                        {
                            Instantiate(InfiniteOrange, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.HippieBlue == true)
                        {
                            Instantiate(HippieBlue, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.HippieRed == true)
                        {
                            Instantiate(HippieRed, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.HippiePurple == true)
                        {
                            Instantiate(HippiePurple, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.HippieGreen == true)
                        {
                            Instantiate(HippieGreen, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.HippieOrange == true)
                        {
                            Instantiate(HippieOrange, transform.position, Quaternion.identity);
                        }

                        // Dolphins use the 30% roll like the other styles; only Wings use the 50%
                        // roll above.
                        if (FacebookManager.Instance.DolphinsBlue == true)
                        {
                            Instantiate(DolphinsBlue, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DolphinsRed == true)
                        {
                            Instantiate(DolphinsRed, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DolphinsPurple == true)
                        {
                            Instantiate(DolphinsPurple, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DolphinsGreen == true)
                        {
                            Instantiate(DolphinsGreen, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.DolphinsOrange == true)
                        {
                            Instantiate(DolphinsOrange, transform.position, Quaternion.identity);
                        }

                        //Obtenemos el Decorador
                        if (FacebookManager.Instance.Trace_Mask == true)
                        {
                            // Decorators spawn in the same 30% roll and at the same point as the
                            // base traces, so an enabled decorator appears together with whatever
                            // trace is enabled.
                            Instantiate(Trace_Mask, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.Trace_Drops == true)
                        {
                            Instantiate(Trace_Drops, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.Trace_DarkSkull == true)
                        {
                            Instantiate(Trace_DarkSkull, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.Trace_WhiteSkull == true)
                        {
                            Instantiate(Trace_WhiteSkull, transform.position, Quaternion.identity);
                        }

                        if (FacebookManager.Instance.Trace_PinkFlower == true)
                        {
                            // Spawned objects are neither tracked nor destroyed by this loop.
                            Instantiate(Trace_PinkFlower, transform.position, Quaternion.identity);
                        }
                    }
                }
            }
            // The wait sits outside the touch check, so every pass of the endless loop yields for
            // 0.07 s, with or without input.
            yield return new WaitForSeconds(0.07f);
        }
    }
}
