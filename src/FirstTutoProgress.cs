/*
 * Turns a touch on this object into tutorial progress. Each frame while the game has started and
 * is not over, it casts a ray from the main camera through the first touch. When the nearest hit
 * is this object and the touch has just begun, each set flag fires its FirstTuto or
 * ControladorJuego call. The collider is then disabled, so the object responds only once.
 */
using UnityEngine;

public class FirstTutoProgress : MonoBehaviour
{
    public bool Done2;
    public bool Done3;
    public bool Done4;
    public bool Done5;
    public bool Done6;
    public bool StopVel;
    public bool SeguirVel;
    public bool TerminarTuto;
    Ray ray;
    RaycastHit hit;
    void Update()
    {
        // Needs Inicio true and GameOver false; only touch 0 is checked.
        if (Input.touchCount > 0 && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
        {
            ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            // Raycast reports the nearest collider, so another collider in front of this one
            // blocks the touch.
            if (Physics.Raycast(ray, out hit))
            {
                if( hit.transform.gameObject == gameObject)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        Debug.Log("touched");
                        // The flags are independent; if several are set, their calls all run, in
                        // this order, on the same touch.
                        if (Done2)
                        {
                            FirstTuto.Instance.SecondDone();
                        }
                        if (Done3)
                        {
                            FirstTuto.Instance.ThirdDone();
                        }
                        if (Done4)
                        {
                            FirstTuto.Instance.FourthDone();
                            ControladorJuego.Instance.ActivarBotonShield();
                        }
                        if (Done5)
                        {
                            FirstTuto.Instance.FifthDone();
                            ControladorJuego.Instance.ActivarBotonSlow();
                        }
                        if (Done6)
                        {
                            FirstTuto.Instance.SixthDone();
                        }

                        if (TerminarTuto)
                        {
                            FirstTuto.Instance.TutoTerminado();
                        }

                        if (StopVel)
                        {
                            Debug.Log("stopvel");
                            // Speed is stopped only when neither the shield nor the slow effect is
                            // active.
                            if (!ControladorJuego.Instance.EscudoActivo && !ControladorJuego.Instance.Ralentizar)
                            {
                                ControladorJuego.Instance.StopVel();
                            }
                        }
                        if (SeguirVel)
                        {
                            Debug.Log("SeguirVel");
                            ControladorJuego.Instance.SeguirVel();
                        }
                        // With the collider off, later rays cannot hit this object, so its steps
                        // cannot run twice.
                        hit.collider.enabled = false;
                    }
                }
            }
        }
    }
}
