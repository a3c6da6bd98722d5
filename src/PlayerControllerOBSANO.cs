/*
 * Shows the player's chosen trail or cosmetic and moves the object with the finger. Start reads
 * the selection flags on FacebookManager.Instance and activates the first selected object in a
 * fixed order. It also turns on TraceGrph for the wings, the skull and flower traces, or when
 * nothing is selected. Each frame, only while Inicio is true and GameOver is false, a touch turns
 * the selected particle emissions on, activates the selected objects and drags the transform to
 * the touch point. With no touch, emissions are switched off and the selected objects deactivated,
 * so the effects show only while a finger is down.
 */
using UnityEngine;

public class PlayerControllerOBSANO : MonoBehaviour
{
	public GameObject TraceBlue;
	public GameObject TraceRed;
	public GameObject TracePurple;
	public GameObject TraceGreen;
	public GameObject TraceOrange;
	public GameObject DoubleTraceBlue;
	public GameObject DoubleTraceRed;
	public GameObject DoubleTracePurple;
	public GameObject DoubleTraceGreen;
	public GameObject DoubleTraceOrange;
	/// <summary>
	/// Particle objects making up the double trace, shared by every double colour; Update treats
	/// element 0 as the on/off state of the whole set, so the array must be non-empty when a double
	/// flag is set.
	/// </summary>
	public GameObject[] RenderersDouble;
	public GameObject WingsBlue;
	public GameObject WingsRed;
	public GameObject WingsPurple;
	public GameObject WingsGreen;
	public GameObject WingsOrange;
	public GameObject SpaceShipBlue;
	public GameObject SpaceShipRed;
	public GameObject SpaceShipPurple;
	public GameObject SpaceShipGreen;
	public GameObject SpaceShipOrange;
	public GameObject Trace_Sun;
	public GameObject Trace_DarkSkull;
	public GameObject Trace_WhiteSkull;
	public GameObject Trace_PinkFlower;
	/// <summary>
	/// Extra object activated alongside some selections in Start; Update never toggles it, so once
	/// on it stays on.
	/// </summary>
	public GameObject TraceGrph;




	/// <summary>
	/// The else-if chain honours only the first true flag in this order: with TraceRed and
	/// WingsBlue both set, only TraceRed is activated and TraceGrph is not turned on here.
	/// </summary>
	void Start() {

		if (FacebookManager.Instance.TraceBlue == true) {
			TraceBlue.SetActive (true);

		} else if (FacebookManager.Instance.TraceRed == true) {
			TraceRed.SetActive (true);
		} else if (FacebookManager.Instance.TracePurple == true) {
			TracePurple.SetActive (true);
		} else if (FacebookManager.Instance.TraceGreen == true) {
			TraceGreen.SetActive (true);
		} else if (FacebookManager.Instance.TraceOrange == true) {
			TraceOrange.SetActive (true);
		} else if (FacebookManager.Instance.DoubleTraceBlue == true) {
			DoubleTraceBlue.SetActive (true);
		} else if (FacebookManager.Instance.DoubleTraceRed == true) {
			DoubleTraceRed.SetActive (true);
		} else if (FacebookManager.Instance.DoubleTracePurple == true) {
			DoubleTracePurple.SetActive (true);
		} else if (FacebookManager.Instance.DoubleTraceGreen == true) {
			DoubleTraceGreen.SetActive (true);
		} else if (FacebookManager.Instance.DoubleTraceOrange == true) {
			DoubleTraceOrange.SetActive (true);
		} else if (FacebookManager.Instance.WingsBlue == true) {
			// Wing selections add TraceGrph, as do the two skull traces and the pink flower below;
			// plain, double, spaceship and sun selections do not.
			WingsBlue.SetActive (true);
			TraceGrph.SetActive (true);
		} else if (FacebookManager.Instance.WingsGreen == true) {
			WingsGreen.SetActive (true);
			TraceGrph.SetActive (true);
		} else if (FacebookManager.Instance.WingsRed == true) {
			WingsRed.SetActive (true);
			TraceGrph.SetActive (true);
		} else if (FacebookManager.Instance.WingsPurple == true) {
			WingsPurple.SetActive (true);
			TraceGrph.SetActive (true);
		} else if (FacebookManager.Instance.WingsOrange == true) {
			WingsOrange.SetActive (true);
			TraceGrph.SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipBlue == true) {
			SpaceShipBlue.SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipRed == true) {
			SpaceShipRed.SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipPurple == true) {
			SpaceShipPurple.SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipGreen == true) {
			SpaceShipGreen.SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipOrange == true) {
			SpaceShipOrange.SetActive (true);
		} else if (FacebookManager.Instance.Trace_Sun == true) {
			Trace_Sun.SetActive (true);
		} else if (FacebookManager.Instance.Trace_DarkSkull == true) {
			Trace_DarkSkull.SetActive (true);
			TraceGrph.SetActive (true);
		} else if (FacebookManager.Instance.Trace_WhiteSkull == true) {
			Trace_WhiteSkull.SetActive (true);
			TraceGrph.SetActive (true);
		} else if (FacebookManager.Instance.Trace_PinkFlower == true) {
			Trace_PinkFlower.SetActive (true);
			TraceGrph.SetActive (true);
		} else {
			// No selection falls back to TraceGrph alone.
			TraceGrph.SetActive (true);
		}
	}

	/// <summary>
	/// Unlike Start, every flag is checked on its own here, so each selected item is handled even
	/// if several flags are true. Nothing runs before Inicio becomes true or after GameOver, so the
	/// objects keep whatever state they had at that moment.
	/// </summary>
	void Update () {



		if (Input.touchCount > 0 && FacebookManager.Instance.GameOver == false && FacebookManager.Instance.Inicio == true) {


			// Emission is switched on only when it is currently off; the trace object itself is
			// not activated here, only its emission.
			if (FacebookManager.Instance.TraceBlue == true) {
				if (TraceBlue.gameObject.GetComponent<ParticleSystem> ().emission.enabled == false) {
					ParticleSystem ps = TraceBlue.gameObject.GetComponent<ParticleSystem> ();
					// emission is a struct view onto the particle system; setting enabled on this
					// local copy still changes the live system, because Unity's module accessors
					// write through.
					var em = ps.emission;
					em.enabled = true;
				}
			} 
			if (FacebookManager.Instance.TraceRed == true) {
				if (TraceRed.gameObject.GetComponent<ParticleSystem> ().emission.enabled == false) {
					ParticleSystem ps = TraceRed.gameObject.GetComponent<ParticleSystem> ();
					var em = ps.emission;
					em.enabled = true;
				}
			}
			if (FacebookManager.Instance.TracePurple == true) {
				if (TracePurple.gameObject.GetComponent<ParticleSystem> ().emission.enabled == false) {
					ParticleSystem ps = TracePurple.gameObject.GetComponent<ParticleSystem> ();
					var em = ps.emission;
					em.enabled = true;
				}
			} 
			if (FacebookManager.Instance.TraceGreen == true) {
				if (TraceGreen.gameObject.GetComponent<ParticleSystem> ().emission.enabled == false) {
					ParticleSystem ps = TraceGreen.gameObject.GetComponent<ParticleSystem> ();
					var em = ps.emission;
					em.enabled = true;
				}
			} 
			if (FacebookManager.Instance.TraceOrange == true) {
				if (TraceOrange.gameObject.GetComponent<ParticleSystem> ().emission.enabled == false) {
					ParticleSystem ps = TraceOrange.gameObject.GetComponent<ParticleSystem> ();
					var em = ps.emission;
					em.enabled = true;
				}
			}

			// All five double colours share RenderersDouble rather than having their own fields,
			// so one check covers them.
			if (FacebookManager.Instance.DoubleTraceBlue == true || FacebookManager.Instance.DoubleTraceRed == true || FacebookManager.Instance.DoubleTracePurple == true || FacebookManager.Instance.DoubleTraceGreen == true || FacebookManager.Instance.DoubleTraceOrange == true) {
				// Only element 0 is inspected; if it is already emitting, the loop is skipped on
				// the assumption that the rest match it.
				if (RenderersDouble [0].gameObject.GetComponent<ParticleSystem> ().emission.enabled == false) {
					int i = 0;
					for (i = 0; i < RenderersDouble.Length; i++) {
						ParticleSystem ps = RenderersDouble [i].gameObject.GetComponent<ParticleSystem> ();
						var em = ps.emission;
						em.enabled = true;
					}
				}
			}

			// Wings, spaceships and the patterned traces are shown or hidden by activating the
			// whole object rather than by toggling emission.
			if (FacebookManager.Instance.WingsBlue == true) {
				if (WingsBlue.activeSelf == false) {
					WingsBlue.SetActive (true);
				}
			}
			if (FacebookManager.Instance.WingsRed == true) {
				if (WingsRed.activeSelf == false) {
					WingsRed.SetActive (true);
				}
			}
			if (FacebookManager.Instance.WingsGreen == true) {
				if (WingsGreen.activeSelf == false) {
					WingsGreen.SetActive (true);
				}
			}
			if (FacebookManager.Instance.WingsPurple == true) {
				if (WingsPurple.activeSelf == false) {
					WingsPurple.SetActive (true);
				}
			}
			if (FacebookManager.Instance.WingsOrange == true) {
				if (WingsOrange.activeSelf == false) {
					WingsOrange.SetActive (true);
				}
			}
			if (FacebookManager.Instance.SpaceShipBlue == true) {
				if (SpaceShipBlue.activeSelf == false) {
					SpaceShipBlue.SetActive (true);
				}
			}
			if (FacebookManager.Instance.SpaceShipRed == true) {
				if (SpaceShipRed.activeSelf == false) {
					SpaceShipRed.SetActive (true);
				}
			}
			if (FacebookManager.Instance.SpaceShipGreen == true) {
				if (SpaceShipGreen.activeSelf == false) {
					SpaceShipGreen.SetActive (true);
				}
			}
			if (FacebookManager.Instance.SpaceShipPurple == true) {
				if (SpaceShipPurple.activeSelf == false) {
					SpaceShipPurple.SetActive (true);
				}
			}
			if (FacebookManager.Instance.SpaceShipOrange == true) {
				if (SpaceShipOrange.activeSelf == false) {
					SpaceShipOrange.SetActive (true);
				}
			}

			if (FacebookManager.Instance.Trace_Sun == true) {
				if (Trace_Sun.activeSelf == false) {
					Trace_Sun.SetActive (true);
				}
			}
			if (FacebookManager.Instance.Trace_DarkSkull == true) {
				if (Trace_DarkSkull.activeSelf == false) {
					Trace_DarkSkull.SetActive (true);
				}
			}
			if (FacebookManager.Instance.Trace_WhiteSkull == true) {
				if (Trace_WhiteSkull.activeSelf == false) {
					Trace_WhiteSkull.SetActive (true);
				}
			}
			if (FacebookManager.Instance.Trace_PinkFlower == true) {
				if (Trace_PinkFlower.activeSelf == false) {
					Trace_PinkFlower.SetActive (true);
				}
			}

			// A plane facing the camera passes through the object's current position; casting the
			// touch ray onto it keeps the object's depth along the view direction while it follows
			// the finger. Only the first touch is used.
			Plane plane = new Plane (Camera.main.transform.forward * -1, transform.position);
			Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
			float position;
			// Raycast fails when the ray is parallel to the plane or points away from it; the
			// position is then left unchanged for this frame.
			if (plane.Raycast (ray, out position)) {
				transform.position = ray.GetPoint (position);
			}
		}

		// Runs every frame while no finger is down, not just on the frame the touch ends.
		if (Input.touchCount <= 0 && FacebookManager.Instance.GameOver == false && FacebookManager.Instance.Inicio == true) {
			// The five plain traces are switched off whatever is selected, so each of these fields
			// must be assigned and carry a ParticleSystem even if it is unused.
			if (TraceBlue.gameObject.GetComponent<ParticleSystem> ().emission.enabled == true) {
				ParticleSystem ps = TraceBlue.gameObject.GetComponent<ParticleSystem> ();
				var em = ps.emission;
				em.enabled = false;
			}
			if (TraceRed.gameObject.GetComponent<ParticleSystem> ().emission.enabled == true) {
				ParticleSystem ps = TraceRed.gameObject.GetComponent<ParticleSystem> ();
				var em = ps.emission;
				em.enabled = false;
			}
			if (TracePurple.gameObject.GetComponent<ParticleSystem> ().emission.enabled == true) {
				ParticleSystem ps = TracePurple.gameObject.GetComponent<ParticleSystem> ();
				var em = ps.emission;
				em.enabled = false;
			}
			if (TraceGreen.gameObject.GetComponent<ParticleSystem> ().emission.enabled == true) {
				ParticleSystem ps = TraceGreen.gameObject.GetComponent<ParticleSystem> ();
				var em = ps.emission;
				em.enabled = false;
			}
			if (TraceOrange.gameObject.GetComponent<ParticleSystem> ().emission.enabled == true) {
				ParticleSystem ps = TraceOrange.gameObject.GetComponent<ParticleSystem> ();
				var em = ps.emission;
				em.enabled = false;
			}
			// Every double renderer is switched off each frame without checking flags or current
			// state, unlike the touch branch, which checks element 0 first.
			int i = 0;
			for (i = 0; i < RenderersDouble.Length; i++) {
				ParticleSystem ps = RenderersDouble [i].gameObject.GetComponent<ParticleSystem> ();
				var em = ps.emission;
				em.enabled = false;
			}


			// Only the selected object is deactivated; the next touch reactivates it through the
			// first branch.
			if (FacebookManager.Instance.WingsBlue == true) {
				if (WingsBlue.activeSelf == true) {
					WingsBlue.SetActive (false);
				}
			}
			if (FacebookManager.Instance.WingsRed == true) {
				if (WingsRed.activeSelf == true) {
					WingsRed.SetActive (false);
				}
			}
			if (FacebookManager.Instance.WingsGreen == true) {
				if (WingsGreen.activeSelf == true) {
					WingsGreen.SetActive (false);
				}
			}
			if (FacebookManager.Instance.WingsPurple == true) {
				if (WingsPurple.activeSelf == true) {
					WingsPurple.SetActive (false);
				}
			}
			if (FacebookManager.Instance.WingsOrange == true) {
				if (WingsOrange.activeSelf == true) {
					WingsOrange.SetActive (false);
				}
			}
			if (FacebookManager.Instance.SpaceShipBlue == true) {
				if (SpaceShipBlue.activeSelf == true) {
					SpaceShipBlue.SetActive (false);
				}
			}
			if (FacebookManager.Instance.SpaceShipRed == true) {
				if (SpaceShipRed.activeSelf == true) {
					SpaceShipRed.SetActive (false);
				}
			}
			if (FacebookManager.Instance.SpaceShipGreen == true) {
				if (SpaceShipGreen.activeSelf == true) {
					SpaceShipGreen.SetActive (false);
				}
			}
			if (FacebookManager.Instance.SpaceShipPurple == true) {
				if (SpaceShipPurple.activeSelf == true) {
					SpaceShipPurple.SetActive (false);
				}
			}
			if (FacebookManager.Instance.SpaceShipOrange == true) {
				if (SpaceShipOrange.activeSelf == true) {
					SpaceShipOrange.SetActive (false);
				}
			}
			if (FacebookManager.Instance.Trace_Sun == true) {
				if (Trace_Sun.activeSelf == true) {
					Trace_Sun.SetActive (false);
				}
			}
			if (FacebookManager.Instance.Trace_DarkSkull == true) {
				if (Trace_DarkSkull.activeSelf == true) {
					Trace_DarkSkull.SetActive (false);
				}
			}
			if (FacebookManager.Instance.Trace_WhiteSkull == true) {
				if (Trace_WhiteSkull.activeSelf == true) {
					Trace_WhiteSkull.SetActive (false);
				}
			}
			if (FacebookManager.Instance.Trace_PinkFlower == true) {
				if (Trace_PinkFlower.activeSelf == true) {
					Trace_PinkFlower.SetActive (false);
				}
			}
		}
	}
}
