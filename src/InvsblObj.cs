/*
 * Makes an object blink between visible and faded, and turns its colliders off while it is faded.
 * Start may remove the component because of some FacebookManager flags or by chance. Otherwise it
 * picks a random delay and starts UpdateLess, which holds all the timing. After the delay a cycle
 * repeats: an eight-tick fade out with seven colour steps, seven idle ticks, an eight-tick fade
 * back in, and seven more idle ticks. ChangeOn flips direction and resets the timers between
 * phases.
 */
using System.Collections;
using UnityEngine;

public class InvsblObj : MonoBehaviour {

    /// <summary>
    /// Countdown against Time.deltaTime that gates each colour step; set back to 0.01 after a step.
    /// </summary>
    float TimeChanging = 0.01f;
    /// <summary>
    /// True while the cycle is in, or waiting for, a fade out; false for a fade in.
    /// </summary>
    bool On = true;
    /// <summary>
    /// Stays false until TimeToStart runs out; nothing fades before then.
    /// </summary>
    bool StartInvsbl = false;
    /// <summary>
    /// Counts down 0.1 per tick from 0.75 and times both the pause and the fade phase.
    /// </summary>
    float timerToChange = 0.75f;
    /// <summary>
    /// False during the pause between fades, true while a fade runs.
    /// </summary>
    bool Change = true;
    /// <summary>
    /// True until the colliders have been switched for the current fade, so they change once per
    /// phase.
    /// </summary>
    bool ChangeColl = true;
    /// <summary>
    /// Mandatory objects skip the 40% chance of removal in Start.
    /// </summary>
    public bool Mandatory;
    /// <summary>
    /// Objects whose SpriteRenderer colours fade; null entries and objects with no SpriteRenderer
    /// are skipped.
    /// </summary>
    public GameObject[] Render;
    /// <summary>
    /// Objects whose BoxCollider and SphereCollider are switched; null entries are skipped.
    /// </summary>
    public GameObject[] Coll;
    /// <summary>
    /// Delay in seconds before blinking starts, counted down 0.1 per tick.
    /// </summary>
    float TimeToStart;
    void Start()
    {
        // Any of these three flags removes the component. Destroy takes effect at the end of the
        // frame, so the lines below still run, but the coroutine they start stops with the
        // component.
        if (FacebookManager.Instance.ActiveBasic1 || FacebookManager.Instance.ActiveBasic2 || FacebookManager.Instance.ActiveJump)
        {
            Destroy(gameObject.GetComponent<InvsblObj>());
        }
        if (!Mandatory)
        {
            // Range(0, 100) gives 0 to 99, so values 0 to 39 remove the component: a 40% chance.
            int ale = UnityEngine.Random.Range(0, 100);
            if (ale < 40)
            {
                Destroy(gameObject.GetComponent<InvsblObj>());
            }
        }
        // Integer Range(0, 3) gives 0, 1 or 2, plus 0.0 to 0.9 in tenths, so the delay is 0.0 to
        // 2.9 s. For example, 1 and 4 give 1.4 s, about 14 ticks.
        float ale2 = UnityEngine.Random.Range(0, 3) + (UnityEngine.Random.Range(0, 10)*0.1f);
        TimeToStart = ale2;
        StartCoroutine(UpdateLess());
    }
	
	/// <summary>
	/// Ticks every 0.1 s instead of every frame, so the timers count 0.1 a tick, TimeChanging (0.01)
	/// runs out on every tick and the fade moves one step per tick.
	/// </summary>
	IEnumerator UpdateLess()
    {
        while (true)
        {
            if (!StartInvsbl)
            {
                // The decrement comes before the test, so a delay of 0 starts blinking on the
                // first tick.
                TimeToStart -= 0.1f;
                if (TimeToStart <= 0)
                {
                    StartInvsbl = true;
                }
            }
            if (StartInvsbl)
            {
                // Pause: the timer falls from 0.75 to zero or below in eight ticks, then the next
                // fade is armed. Because the Change block follows, that eighth tick also runs the
                // first fade step.
                if (!Change)
                {
                    timerToChange -= 0.1f;
                    if (timerToChange <= 0)
                    {
                        Change = true;
                        timerToChange = 0.75f;
                    }
                }
                if (Change)
                {
                    // Counted down on each fade tick: 0.65, 0.55 … 0.05, then about -0.05 on the
                    // eighth tick, which ends the phase.
                    timerToChange -= 0.1f;
                    if (ChangeColl)
                    {
                        // Fade out: on its first tick, every listed BoxCollider and SphereCollider
                        // is disabled at once, before any colour step.
                        if (On)
                        {
                            for (int coli = 0; coli < Coll.Length; coli++)
                            {
                                if (Coll[coli] != null)
                                {
                                    if (On)
                                    {
                                        if (Coll[coli].gameObject.GetComponent<BoxCollider>() != null)
                                        {
                                            Coll[coli].gameObject.GetComponent<BoxCollider>().enabled = false;
                                        }
                                        if (Coll[coli].gameObject.GetComponent<SphereCollider>() != null)
                                        {
                                            Coll[coli].gameObject.GetComponent<SphereCollider>().enabled = false;
                                        }
                                    }
                                    if (!On)
                                    {
                                        if (Coll[coli].gameObject.GetComponent<BoxCollider>() != null)
                                        {
                                            Coll[coli].gameObject.GetComponent<BoxCollider>().enabled = true;
                                        }
                                        if (Coll[coli].gameObject.GetComponent<SphereCollider>() != null)
                                        {
                                            Coll[coli].gameObject.GetComponent<SphereCollider>().enabled = true;
                                        }
                                    }
                                }
                            }
                            ChangeColl = false;
                        }
                        // Fade in: colliders wait until the timer is at or below 0.5, which is the
                        // third tick (0.65, 0.55, 0.45). They are enabled while alpha is still
                        // about 0.7.
                        if (timerToChange <= 0.5f)
                        {
                            if (ChangeColl)
                            {
                                if (!On)
                                {
                                    for (int coli = 0; coli < Coll.Length; coli++)
                                    {
                                        if (Coll[coli] != null)
                                        {
                                            if (On)
                                            {
                                                if (Coll[coli].gameObject.GetComponent<BoxCollider>() != null)
                                                {
                                                    Coll[coli].gameObject.GetComponent<BoxCollider>().enabled = false;
                                                }
                                                if (Coll[coli].gameObject.GetComponent<SphereCollider>() != null)
                                                {
                                                    Coll[coli].gameObject.GetComponent<SphereCollider>().enabled = false;
                                                }
                                            }
                                            if (!On)
                                            {
                                                if (Coll[coli].gameObject.GetComponent<BoxCollider>() != null)
                                                {
                                                    Coll[coli].gameObject.GetComponent<BoxCollider>().enabled = true;
                                                }
                                                if (Coll[coli].gameObject.GetComponent<SphereCollider>() != null)
                                                {
                                                    Coll[coli].gameObject.GetComponent<SphereCollider>().enabled = true;
                                                }
                                            }
                                        }
                                    }
                                    ChangeColl = false;
                                }
                            }
                        }
                    }
                    
                    if (On)
                    {
                        // The colour step is skipped on the tick that drives the timer to zero or
                        // below, which is why each fade gets seven steps.
                        if (timerToChange > 0f)
                        {
                            // Time.deltaTime here is the length of the frame the coroutine resumed
                            // in; any frame longer than 0.01 s lets a step through.
                            TimeChanging -= Time.deltaTime;
                            if (TimeChanging <= 0)
                            {
                                for (int ren = 0; ren < Render.Length; ren++)
                                {
                                    if (Render[ren] != null)
                                    {
                                        if (Render[ren].gameObject.GetComponent<SpriteRenderer>() != null)
                                        {

                                            // Alpha falls 0.1 per step and is clamped at 0.5,
                                            // which is reached after five steps from 1.
                                            if (Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a > 0.5f)
                                            {
                                                Render[ren].gameObject.GetComponent<SpriteRenderer>().color = new Color(Render[ren].gameObject.GetComponent<SpriteRenderer>().color.r, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.g, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
                                            }
                                            if (Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a <= 0.5f)
                                            {
                                                Render[ren].gameObject.GetComponent<SpriteRenderer>().color = new Color(Render[ren].gameObject.GetComponent<SpriteRenderer>().color.r, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.g, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b, 0.5f);
                                            }

                                            // Red, green and blue each fall 0.2 while blue is
                                            // above 0.08. Once blue is at or below 0.08, all three
                                            // are set to 0.08, a dark grey. From white, the fifth
                                            // step brings blue to about 0, and it is clamped on
                                            // that same tick.
                                            if (Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b > 0.08f)
                                            {
                                                Render[ren].gameObject.GetComponent<SpriteRenderer>().color = new Color(Render[ren].gameObject.GetComponent<SpriteRenderer>().color.r - 0.2f, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.g - 0.2f, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b - 0.2f, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a);
                                            }
                                            if (Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b <= 0.08f)
                                            {
                                                Render[ren].gameObject.GetComponent<SpriteRenderer>().color = new Color(0.08f, 0.08f, 0.08f, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a);
                                            }
                                        }
                                    }

                                }
                                TimeChanging = 0.01f;
                            }
                            
                        }
                    }
                    if (!On)
                    {
                        if (timerToChange > 0f)
                        {
                            TimeChanging -= Time.deltaTime;
                            if (TimeChanging <= 0)
                            {
                                for (int ren = 0; ren < Render.Length; ren++)
                                {
                                    if (Render[ren] != null)
                                    {
                                        if (Render[ren].gameObject.GetComponent<SpriteRenderer>() != null)
                                        {

                                            // Alpha climbs 0.1 per step while below 1, so from 0.5
                                            // it takes five steps.
                                            if (Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a < 1f)
                                            {
                                                Render[ren].gameObject.GetComponent<SpriteRenderer>().color = new Color(Render[ren].gameObject.GetComponent<SpriteRenderer>().color.r, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.g, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a + 0.1f);
                                            }

                                            // Red, green and blue rise 0.2 while blue is below 1;
                                            // from 0.08 this takes five steps and ends near 1.08.
                                            if (Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b < 1f)
                                            {
                                                Render[ren].gameObject.GetComponent<SpriteRenderer>().color = new Color(Render[ren].gameObject.GetComponent<SpriteRenderer>().color.r + 0.2f, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.g + 0.2f, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.b + 0.2f, Render[ren].gameObject.GetComponent<SpriteRenderer>().color.a);
                                            }
                                        }
                                    }

                                }
                                TimeChanging = 0.01f;
                            }

                        }
                    }
                    
                    // The tick that ends a fade flips direction through ChangeOn and starts the
                    // pause.
                    if (timerToChange <= 0)
                    {
                        ChangeOn();
                    }
                }
            }
            
            // WaitForSeconds uses scaled time, so a time scale of 0 freezes the cycle.
            yield return new WaitForSeconds(0.1f);
        }
    }
	// Update is called once per frame
	void Update () {
        
    }

    /// <summary>
    /// Flips On, starts the pause (Change false), re-arms the collider switch and resets the timer
    /// to 0.75. The early return keeps the second test from flipping On straight back.
    /// </summary>
    void ChangeOn()
    {
        if (On)
        {
            On = false;
            Change = false;
            ChangeColl = true;
            timerToChange = 0.75f;
            return;
        }
        if (!On)
        {
            On = true;
            Change = false;
            ChangeColl = true;
            timerToChange = 0.75f;
            return;
        }
    }
}
