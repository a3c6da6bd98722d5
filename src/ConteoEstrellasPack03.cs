/*
 * Shows, for each of ten slots, zero to three of three scene objects by turning their renderers on
 * or off. Start, and later RevisarInfoStars3, read ten integer counters from PlayerPrefs under the
 * keys Star03_01 to Star03_10, first creating any missing key with 0. ActivarStars03 and
 * DesactivarStars03 only flip the StarsActive flag, and the visible change happens in the next
 * Update. Every frame, Update either maps each counter onto its A, B and C objects or hides all
 * thirty when the flag is off. The counters are cached, so a PlayerPrefs value written after
 * loading only appears once RevisarInfoStars3 runs again.
 */
using UnityEngine;

public class ConteoEstrellasPack03 : MonoBehaviour
{
    /// <summary>
    /// Thirty objects set in the Unity inspector, three per slot. The middle part of each name is
    /// the slot number, and A, B and C give the order in which the objects are shown as a counter
    /// rises. Each field must be assigned and its object must carry a Renderer, because Update
    /// calls GetComponent&lt;Renderer&gt;() on every one of them each frame, in both of its
    /// branches.
    /// </summary>
    public GameObject Star03_01_A;
    public GameObject Star03_01_B;
    public GameObject Star03_01_C;
    public GameObject Star03_02_A;
    public GameObject Star03_02_B;
    public GameObject Star03_02_C;
    public GameObject Star03_03_A;
    public GameObject Star03_03_B;
    public GameObject Star03_03_C;
    public GameObject Star03_04_A;
    public GameObject Star03_04_B;
    public GameObject Star03_04_C;
    public GameObject Star03_05_A;
    public GameObject Star03_05_B;
    public GameObject Star03_05_C;
    public GameObject Star03_06_A;
    public GameObject Star03_06_B;
    public GameObject Star03_06_C;
    public GameObject Star03_07_A;
    public GameObject Star03_07_B;
    public GameObject Star03_07_C;
    public GameObject Star03_08_A;
    public GameObject Star03_08_B;
    public GameObject Star03_08_C;
    public GameObject Star03_09_A;
    public GameObject Star03_09_B;
    public GameObject Star03_09_C;
    public GameObject Star03_10_A;
    public GameObject Star03_10_B;
    public GameObject Star03_10_C;

    /// <summary>
    /// Cached copies of the ten PlayerPrefs values, one per slot. Only Start and RevisarInfoStars3
    /// assign them, and Update reads them every frame. Update has a branch only for the values 0,
    /// 1, 2 and 3.
    /// </summary>
    private int Star03_01;
    private int Star03_02;
    private int Star03_03;
    private int Star03_04;
    private int Star03_05;
    private int Star03_06;
    private int Star03_07;
    private int Star03_08;
    private int Star03_09;
    private int Star03_10;
    /// <summary>
    /// Chooses which half of Update runs. It starts as false, the C# default for a bool field, so
    /// all thirty renderers are hidden every frame until ActivarStars03 is called.
    /// </summary>
    private bool StarsActive;

    // Start is called before the first frame update
    void Start()
    {

        // Each of the ten slots goes through the same two steps: if the key is absent it is
        // created with 0, then the value is read into the matching field. After this pass every
        // key exists, so later reads find a stored value. For a key that was missing, the field
        // ends up 0.
        if (!PlayerPrefs.HasKey("Star03_01"))
        {
            PlayerPrefs.SetInt("Star03_01", 0);
        }
        // Example: a stored value of 2 puts 2 in Star03_01, so while enabled Update shows
        // Star03_01_A and Star03_01_B and hides Star03_01_C.
        Star03_01 = PlayerPrefs.GetInt("Star03_01");

        if (!PlayerPrefs.HasKey("Star03_02"))
        {
            PlayerPrefs.SetInt("Star03_02", 0);
        }
        Star03_02 = PlayerPrefs.GetInt("Star03_02");

        if (!PlayerPrefs.HasKey("Star03_03"))
        {
            PlayerPrefs.SetInt("Star03_03", 0);
        }
        Star03_03 = PlayerPrefs.GetInt("Star03_03");

        if (!PlayerPrefs.HasKey("Star03_04"))
        {
            PlayerPrefs.SetInt("Star03_04", 0);
        }
        Star03_04 = PlayerPrefs.GetInt("Star03_04");

        if (!PlayerPrefs.HasKey("Star03_05"))
        {
            PlayerPrefs.SetInt("Star03_05", 0);
        }
        Star03_05 = PlayerPrefs.GetInt("Star03_05");

        if (!PlayerPrefs.HasKey("Star03_06"))
        {
            PlayerPrefs.SetInt("Star03_06", 0);
        }
        Star03_06 = PlayerPrefs.GetInt("Star03_06");

        if (!PlayerPrefs.HasKey("Star03_07"))
        {
            PlayerPrefs.SetInt("Star03_07", 0);
        }
        Star03_07 = PlayerPrefs.GetInt("Star03_07");

        if (!PlayerPrefs.HasKey("Star03_08"))
        {
            PlayerPrefs.SetInt("Star03_08", 0);
        }
        Star03_08 = PlayerPrefs.GetInt("Star03_08");

        if (!PlayerPrefs.HasKey("Star03_09"))
        {
            PlayerPrefs.SetInt("Star03_09", 0);
        }
        Star03_09 = PlayerPrefs.GetInt("Star03_09");

        if (!PlayerPrefs.HasKey("Star03_10"))
        {
            PlayerPrefs.SetInt("Star03_10", 0);
        }
        // This is the last slot. Afterwards all ten fields hold what PlayerPrefs had when the
        // object started, and they stay fixed until RevisarInfoStars3 is called.
        Star03_10 = PlayerPrefs.GetInt("Star03_10");

    }

    /// <summary>
    /// Public reload that repeats the steps of Start exactly, for the same ten keys in the same
    /// order. Calling it refreshes the cached counters from PlayerPrefs. The renderers follow on
    /// the next Update, and only while StarsActive is true.
    /// </summary>
    public void RevisarInfoStars3()
    {
        // As in Start, a missing key is created with 0 before the read, so no slot is left without
        // a stored value after this method returns.
        if (!PlayerPrefs.HasKey("Star03_01"))
        {
            PlayerPrefs.SetInt("Star03_01", 0);
        }
        Star03_01 = PlayerPrefs.GetInt("Star03_01");

        if (!PlayerPrefs.HasKey("Star03_02"))
        {
            PlayerPrefs.SetInt("Star03_02", 0);
        }
        Star03_02 = PlayerPrefs.GetInt("Star03_02");

        if (!PlayerPrefs.HasKey("Star03_03"))
        {
            PlayerPrefs.SetInt("Star03_03", 0);
        }
        Star03_03 = PlayerPrefs.GetInt("Star03_03");

        if (!PlayerPrefs.HasKey("Star03_04"))
        {
            PlayerPrefs.SetInt("Star03_04", 0);
        }
        Star03_04 = PlayerPrefs.GetInt("Star03_04");

        if (!PlayerPrefs.HasKey("Star03_05"))
        {
            PlayerPrefs.SetInt("Star03_05", 0);
        }
        Star03_05 = PlayerPrefs.GetInt("Star03_05");

        if (!PlayerPrefs.HasKey("Star03_06"))
        {
            PlayerPrefs.SetInt("Star03_06", 0);
        }
        Star03_06 = PlayerPrefs.GetInt("Star03_06");

        if (!PlayerPrefs.HasKey("Star03_07"))
        {
            PlayerPrefs.SetInt("Star03_07", 0);
        }
        Star03_07 = PlayerPrefs.GetInt("Star03_07");

        if (!PlayerPrefs.HasKey("Star03_08"))
        {
            PlayerPrefs.SetInt("Star03_08", 0);
        }
        Star03_08 = PlayerPrefs.GetInt("Star03_08");

        if (!PlayerPrefs.HasKey("Star03_09"))
        {
            PlayerPrefs.SetInt("Star03_09", 0);
        }
        Star03_09 = PlayerPrefs.GetInt("Star03_09");

        if (!PlayerPrefs.HasKey("Star03_10"))
        {
            PlayerPrefs.SetInt("Star03_10", 0);
        }
        // After this last read the ten fields match PlayerPrefs again. The method touches neither
        // StarsActive nor any renderer.
        Star03_10 = PlayerPrefs.GetInt("Star03_10");
    }

    /// <summary>
    /// Only sets the flag. No renderer changes until the next Update, which then shows each slot
    /// according to its cached counter.
    /// </summary>
    public void ActivarStars03()
    {
        StarsActive = true;
    }

    /// <summary>
    /// Only clears the flag. The next Update hides all thirty renderers and keeps hiding them every
    /// frame until ActivarStars03 runs again.
    /// </summary>
    public void DesactivarStars03()
    {
        StarsActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Enabled mode handles the ten slots one after another with the same four checks each. The
        // checks are separate if statements rather than else-if, but they test distinct values, so
        // at most one matches per slot. The states are written every frame, not just when a
        // counter changes, so any other change to these renderers is overwritten on the next
        // frame.
        if (StarsActive)
        {
            // A count of 0 hides all three objects of slot 1.
            if (Star03_01 == 0)
            {
                Star03_01_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_01_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            // The counts light the objects in the order A, then B, then C. Count n shows the first
            // n of them and hides the rest, so for count 1 only A is shown.
            if (Star03_01 == 1)
            {
                Star03_01_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_01_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            // A count of 2 shows A and B and hides C.
            if (Star03_01 == 2)
            {
                Star03_01_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_01_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            // A count of 3 shows all three. A counter above 3 or below 0 matches none of the four
            // checks, so that slot's renderers keep whatever state they last had. For example,
            // they stay hidden if the disabled branch ran in an earlier frame.
            if (Star03_01 == 3)
            {
                Star03_01_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_01_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_01_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 2 repeats the same mapping with Star03_02 and its own A, B and C objects. Each
            // later slot does the same with its own counter and objects.
            if (Star03_02 == 0)
            {
                Star03_02_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_02_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_02 == 1)
            {
                Star03_02_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_02_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_02 == 2)
            {
                Star03_02_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_02_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_02 == 3)
            {
                Star03_02_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_02_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_02_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 3 uses the same mapping. For example, a counter of 1 shows only Star03_03_A.
            if (Star03_03 == 0)
            {
                Star03_03_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_03_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_03 == 1)
            {
                Star03_03_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_03_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_03 == 2)
            {
                Star03_03_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_03_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_03 == 3)
            {
                Star03_03_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_03_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_03_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 4: with a counter of 2, Star03_04_A and Star03_04_B are shown and Star03_04_C
            // is hidden.
            if (Star03_04 == 0)
            {
                Star03_04_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_04_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_04 == 1)
            {
                Star03_04_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_04_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_04 == 2)
            {
                Star03_04_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_04_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_04 == 3)
            {
                Star03_04_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_04_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_04_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 5 runs the same four checks on Star03_05, so a stored 0 leaves all three of its
            // objects hidden.
            if (Star03_05 == 0)
            {
                Star03_05_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_05_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_05 == 1)
            {
                Star03_05_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_05_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_05 == 2)
            {
                Star03_05_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_05_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_05 == 3)
            {
                Star03_05_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_05_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_05_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 6 follows the same pattern. A count of 3 here shows all of Star03_06_A, B and
            // C.
            if (Star03_06 == 0)
            {
                Star03_06_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_06_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_06 == 1)
            {
                Star03_06_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_06_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_06 == 2)
            {
                Star03_06_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_06_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_06 == 3)
            {
                Star03_06_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_06_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_06_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 7 works the same way. Its objects change only through Star03_07, never through
            // another slot's counter.
            if (Star03_07 == 0)
            {
                Star03_07_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_07_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_07 == 1)
            {
                Star03_07_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_07_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_07 == 2)
            {
                Star03_07_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_07_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_07 == 3)
            {
                Star03_07_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_07_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_07_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 8 runs the same four checks on Star03_08.
            if (Star03_08 == 0)
            {
                Star03_08_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_08_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_08 == 1)
            {
                Star03_08_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_08_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_08 == 2)
            {
                Star03_08_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_08_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_08 == 3)
            {
                Star03_08_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_08_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_08_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 9 runs the same four checks on Star03_09.
            if (Star03_09 == 0)
            {
                Star03_09_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_09_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_09 == 1)
            {
                Star03_09_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_09_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_09 == 2)
            {
                Star03_09_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_09_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_09 == 3)
            {
                Star03_09_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_09_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_09_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }


            // Slot 10 is the last in the enabled branch. The ten blocks share no code, so a change
            // to the mapping must be made the same way in each of them.
            if (Star03_10 == 0)
            {
                Star03_10_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_10_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_10 == 1)
            {
                Star03_10_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_10_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
                Star03_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            if (Star03_10 == 2)
            {
                Star03_10_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_10_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            }

            // A count of 3 for slot 10 shows all three of its objects, which ends the enabled
            // branch.
            if (Star03_10 == 3)
            {
                Star03_10_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_10_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
                Star03_10_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
            }
        }

        // Disabled mode is tested after the enabled block. Nothing between the two tests changes
        // StarsActive, so exactly one of the two blocks runs in a frame. This block ignores the
        // counters and hides every one of the thirty renderers.
        if (!StarsActive)
        {
            // The hiding repeats every frame while the flag stays false, so no slot appears while
            // disabled, even one whose counter is 3.
            Star03_01_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_01_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;

            Star03_02_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_02_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;

            Star03_03_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_03_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            // Slots 4 to 10 follow the same pattern, three renderers per slot, written without
            // blank lines between slots.
            Star03_04_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_04_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_05_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_05_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_06_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_06_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_07_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_07_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_08_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_08_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_09_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_09_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_10_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
            Star03_10_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
            // This is the last of the thirty. Like every line here, it requires that its field is
            // assigned and that the object has a Renderer.
            Star03_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
        }
    }
}
