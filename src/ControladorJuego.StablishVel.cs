using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

//SE ENCARGA DE CONTROLAR LA GENERACIÓN DE CADA PARTE DEL NIVEL, ASÍ COMO DE LA HUD
public partial class ControladorJuego : MonoBehaviour
{

    public void StablishVel()
    {
        //asignamos las velocidades de cadad direccion mediante la velocida vertical y lateral recuperada en SetInit()

        if (FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.HardMode == false && FacebookManager.Instance.NinjaMode == false)
        {

            // Default speeds apply only when Easy, Hard and Ninja are all off; the mode blocks
            // below run afterwards and overwrite these values if a flag is set.
            VelUp = FacebookManager.Instance.Velocidad;//1

            VelDer = FacebookManager.Instance.VelocidadLateral;
            VelIzq = (FacebookManager.Instance.VelocidadLateral) * -1;

            VelDown = (FacebookManager.Instance.Velocidad) * -1;
        }

        if(FacebookManager.Instance.EasyMode == true){

            // Easy is one unit slower upward; down is mirrored from VelUp, so both vertical
            // directions slow together. Example: Velocidad 4 gives VelUp 3 and VelDown -3.
            VelUp = FacebookManager.Instance.Velocidad - 1;//1

            VelDer = FacebookManager.Instance.VelocidadLateral;

            VelIzq = (VelDer) * -1;

            VelDown = (VelUp) * -1;
        }

        if(FacebookManager.Instance.HardMode == true){

            // The mode checks are independent ifs, so if several flags are on, the last matching
            // block (Ninja) decides the speeds.
            VelUp = FacebookManager.Instance.Velocidad+1.5f;//1

            VelDer = FacebookManager.Instance.VelocidadLateral + 0.7f;

            VelIzq = (VelDer) * -1;

            VelDown = (VelUp) * -1;
        }

        if(FacebookManager.Instance.NinjaMode == true){

            // Ninja adds 2.5 vertically and 1.2 laterally. Example: Velocidad 4 and
            // VelocidadLateral 2 give 6.5/-6.5 and 3.2/-3.2.
            VelUp = FacebookManager.Instance.Velocidad+2.5f;//1

            VelDer = FacebookManager.Instance.VelocidadLateral + 1.2f;

            VelIzq = (VelDer) * -1;

            VelDown = (VelUp) * -1;
        }



        //escondemos las flechitas, una cosa es que el nuevo player vaya en una direccion y otra es que hayan pantallas donde salieron estas flechitas
        DownDetect.SetActive(false);//arriba
        // All four arrows are hidden first so only the one shown below stays visible; the arrow
        // shown sits opposite to the travel direction.
        UpDetect.SetActive(false);//abajo
        LeftDetect.SetActive(false);//izq
        RightDetect.SetActive(false);//derecha



        //le asignamos la direccion correspondiente segun el numero que recuperamos de la animacion del cohete
        if (FacebookManager.Instance.DireccionInicial == 1)
        {
            GoingUp = true;
            // Vertical starts zero the lateral speed so the player moves along one axis only.
            VelNivelLat = 0;//0

            // Must run after the speed blocks above, since it copies the already-adjusted VelUp.
            VelNivel = VelUp;
            DownDetect.SetActive(true);//mostramos la flecha de donde partira el player

            // If DireccionInicial is not 1 to 4, no direction flag or speed is set here and
            // VelNivel/VelNivelLat keep their earlier values.
            FacebookManager.Instance.goingUp = true;//activamos el bool que nos hace rotar al player a este lado cuando iniciamos el juego
        }//arriba

        if (FacebookManager.Instance.DireccionInicial == 2)
        {
            GoingDown = true;
            VelNivelLat = 0;

            VelNivel = VelDown;
            UpDetect.SetActive(true);//mostramos la flecha de donde partira el player

            FacebookManager.Instance.goingDown = true;
        }//abajo

        if (FacebookManager.Instance.DireccionInicial == 3)
        {
            GoingLeft = true;
            // Lateral starts zero the vertical speed, mirroring the vertical cases.
            VelNivel = 0;

            VelNivelLat = VelIzq;
            RightDetect.SetActive(true);//mostramos la flecha de donde partira el player

            FacebookManager.Instance.goingLeft = true;
        }//izq

        if (FacebookManager.Instance.DireccionInicial == 4)
        {
            GoingRight = true;
            VelNivel = 0;

            VelNivelLat = VelDer;
            LeftDetect.SetActive(true);//mostramos la flecha de donde partira el player

            FacebookManager.Instance.goingRight = true;
        }//der
        //*********************************************

        FacebookManager.Instance.ChangeDir = true;//activamos el booleano que me rota al player segun la direccion en la que se este moviendo



        //escondemos los tutoriales
        Tuto0101EN.SetActive(false);
        Tuto0101ES.SetActive(false);

        Tuto0102EN.SetActive(false);
        Tuto0102ES.SetActive(false);

        Tuto0103EN.SetActive(false);
        Tuto0103ES.SetActive(false);

        Tuto0106EN.SetActive(false);
        Tuto0106ES.SetActive(false);

        Tuto0108EN.SetActive(false);
        Tuto0108ES.SetActive(false);

        Tuto0109EN.SetActive(false);
        Tuto0109ES.SetActive(false);

        Tuto0110EN.SetActive(false);
        Tuto0110ES.SetActive(false);

        Tuto0201EN.SetActive(false);
        Tuto0201ES.SetActive(false);


        // The tick is hidden at the start of every round; CheckButtonPressed shows it again when
        // the box is toggled on.
        CheckTuto.transform.gameObject.GetComponent<Renderer>().enabled = false;//este es el cuadradito donde, dependiendo de si hay algo o no, aparece un visto bueno o no, ese pa' que el player pueda elegir desactivar los tutoriales

        //si uno de estos bools esta activado quiere decir que la partida arranca el tutorial
        if (FacebookManager.Instance.Tutorial0102 || FacebookManager.Instance.Tutorial0103 || FacebookManager.Instance.Tutorial0106 || FacebookManager.Instance.Tutorial0108 || FacebookManager.Instance.Tutorial0109 || FacebookManager.Instance.Tutorial0110)
        {
            FacebookManager.Instance.Tutorial = true;

            // Runs after all panels are hidden, so SetTuto starts from a clean state.
            SetTuto();
        }


        // Both checks together make the fog follow the flag in every round.
        if(FacebookManager.Instance.BlackFog==true){
			BlackFog.SetActive(true);
		}

		if(FacebookManager.Instance.BlackFog==false){
			BlackFog.SetActive(false);
		}



        if (EstNivelEndless_01)//si estamos en la escena especificada
        {

            //activamos la musica de juego normal o especial
            if (FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false && FacebookManager.Instance.HardMode == false && FacebookManager.Instance.NinjaMode == false){
                MusicaNormalActive = true;
                MusicaSpaceActive = false;
            }

            if(FacebookManager.Instance.EasyMode == true || FacebookManager.Instance.NormalMode == true){
                MusicaNormalActive = true;
                Camara.GetComponent<AudioSource>().loop = true;
                MusicaSpaceActive = false;
        }
            // Checked after Easy/Normal, so if both groups are set the space music wins.
            if (FacebookManager.Instance.HardMode == true || FacebookManager.Instance.NinjaMode == true){
                MusicaNormalActive = false;
                MusicaSpaceActive = true;
            }

            if (FacebookManager.Instance.NinjaMode == false)
            {
                // Outside Ninja the fog sprite is made fully transparent (alpha 0), even when the
                // fog object is active.
                BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0f);
            }

            ScoreVictory.text = string.Empty;
			StartPoint.SetActive(false);
			VictorySetUp.SetActive(false);
            FondoColores.SetActive(true);


            // With every mode flag off the HUD shows a score record; any mode flag switches it to
            // a best-time record.
            if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false && FacebookManager.Instance.HardMode == false && FacebookManager.Instance.NinjaMode == false)
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so a first run shows a record of
                // 0.
                TiempoAnteriorTotal = PlayerPrefs.GetInt("End01");//mejor tiempo obtenido
                PuntajeAnteriorTotal = PlayerPrefs.GetInt("HighScore");//puntaje mas alto hecho en el nivel
                minutesRC.text = PuntajeAnteriorTotal.ToString();//record

                if (FacebookManager.Instance.Idioma == 1) ScoreLabel.text = "SCORE";
                if (FacebookManager.Instance.Idioma == 2) ScoreLabel.text = "PUNTAJE";//leyenda score, se coloca segun el idioma

                textPuntaje.text = "0";//esto se resetea cuando arranca la partida, se pierde como referencia el maximo anterior

                if (FacebookManager.Instance.Idioma == 1) TimeLabel.text = "TIME";
                if (FacebookManager.Instance.Idioma == 2) TimeLabel.text = "TIEMPO";//leyenda timepo, se coloca segun el idioma
            }

			else//minutos
			{
				if (FacebookManager.Instance.Idioma == 1) ScoreLabel.text = "TIME";
				if (FacebookManager.Instance.Idioma == 2) ScoreLabel.text = "TIEMPO";
				
				TimeLabel.text = string.Empty;
				textPuntaje.text = string.Empty;

                // The multiplier bar is only hidden in timed modes.
                MultiplierManager.Instance.HideBar();




				if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.EasyMode == true)
				{
					// Keys are chosen by SpaceMode (End01/End02) and difficulty; if SpaceMode
					// alone is set, no key matches and TiempoAnteriorTotal keeps its earlier
					// value.
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End01easy");

				}
				if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.NormalMode == true)
				{
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End01normal");        
				}
				if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.HardMode == true)
				{
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End01hard");

				}
				if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.NinjaMode == true)
				{
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End01ninja");
				}




				if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.EasyMode == true)
				{
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End02easy");
				}
				if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.NormalMode == true)
				{
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End02normal");
				}
				if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.HardMode == true)
				{
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End02hard");
				}
				if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.NinjaMode == true)
				{
					TiempoAnteriorTotal = PlayerPrefs.GetInt("End02ninja");
				}





				// Stored time is in whole seconds. Example: 754 gives 12 minutes and 34 seconds,
				// shown as "12 : 34".
				TiempoAnteriormin = TiempoAnteriorTotal / 60; //setea los minutos
				TiempoAnteriorsec = TiempoAnteriorTotal % 60; //setea los segundos

                // The four cases zero-pad each part to two digits. Example: 65 seconds shows as
                // "01 : 05".
                if (TiempoAnteriormin < 10 && TiempoAnteriorsec < 10)//los dos numeros de 1 digito
                {
                    minutesRC.text = "0" + TiempoAnteriormin.ToString() + " : 0" + TiempoAnteriorsec.ToString();
                }

                //mayores a dos digitos
                if (TiempoAnteriormin >= 10 && TiempoAnteriorsec < 10)
                {
                    minutesRC.text = TiempoAnteriormin.ToString() + " : 0" + TiempoAnteriorsec.ToString();
                }
                if (TiempoAnteriormin >= 10 && TiempoAnteriorsec >= 10)
                {
                    minutesRC.text = TiempoAnteriormin.ToString() + " : " + TiempoAnteriorsec.ToString();
                }

                //menor a dos digitos
                if (TiempoAnteriormin < 10 && TiempoAnteriorsec >= 10)
                {
                    minutesRC.text = "0" + TiempoAnteriormin.ToString() + " : " + TiempoAnteriorsec.ToString();
                }



				// Set last so the timer counter always starts at zero.
				textPuntaje.text = "00 : 00";
			}//contador de puntaje

			// Set for every endless round, whether the record is a score or a time.
			RecordLabel.text = "RECORD";//texto del record, en modo endless siempre es "record", luego se cambian los valores segun el modo de juego
		}

		if (EstNivelEndless_01==false)
		{
            MusicaNormalActive = true;
            MusicaSpaceActive = false;
        }



        // Runs last so the language labels are applied after all the text set above.
        SetLable();//dice que texto va en la HUD segun el idioma.

    }

    //se activa cuando el player toca el cuadradito del tutorial
    void CheckButtonPressed()
    {
        // Each press flips TutoChecked and keeps the tick in step with it.
        if (FacebookManager.Instance.TutoChecked == false)
        {
            FacebookManager.Instance.TutoChecked = true;
            CheckTuto.transform.gameObject.GetComponent<Renderer>().enabled = true;
        }

        else if (FacebookManager.Instance.TutoChecked == true)
        {
            FacebookManager.Instance.TutoChecked = false;
            CheckTuto.transform.gameObject.GetComponent<Renderer>().enabled = false;
        }
    }

    public void SonarClickRuleta(){
		// The returned ID is kept in SoundIDClickRuleta for later use of this sound.
		SoundIDClickRuleta = AndroidNativeAudio.play(FacebookManager.Instance.FileIDClickRuleta,1,-1,1,0,1);
		
		Debug.Log("sonar ruleta");
	}
    
    //crea el efecto de golpe cuando el player choca con algo
    void GuardarPosicionDedo()
    {
        // Reads the first touch; with no active touch Input.GetTouch throws, so this must run only
        // while the screen is touched. The z of 5 sets how far from the camera the world point
        // lands.
        PosicionDedoTemp = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 5.0f);
        PosicionDedo = Camera.main.ScreenToWorldPoint(PosicionDedoTemp); // conversion de pixeles a unidades.

        // The hit effect is placed at the finger before its animation plays, so it appears where
        // the touch was.
        Choque.transform.gameObject.transform.position = new Vector3(PosicionDedo.x, PosicionDedo.y, PosicionDedo.z);
        Choque.transform.gameObject.GetComponent<UnityEngine.Animation>().Play("Choque");
    }
}
