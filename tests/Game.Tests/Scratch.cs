using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class Scratch
{
	readonly ITestOutputHelper o;
	public Scratch(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Probe()
	{
		Run.Endless(null, ("Energy", 10), ("FirstRoulleteDone", 1));
		o.WriteLine("E " + Play.FM.Energy + " " + PlayerPrefs.GetInt("Energy"));
		Run.Go();
		Engine.Run(3f);
		o.WriteLine("E " + Play.FM.Energy + " T " + Play.FM.TimerEndeless + " stop " + Play.FM.StopTimerEndeless);
		Play.Do("release");
		Engine.Run(2f);
		o.WriteLine("E " + Play.FM.Energy + " " + PlayerPrefs.GetInt("Energy") + " GO " + Play.FM.GameOver);
		o.WriteLine(Play.Do("hold ReStart"));
		o.WriteLine(Play.Do("release"));
		o.WriteLine("sign " + Play.FM.ShowEnergySign + " yesno " + ControladorJuego.Instance.Yes_No + " text " + Menu.Text("TextoAviso"));
		o.WriteLine(Play.Log.ToString());
	}
}
