// Stand-in for the Unity scene "endScene" (shown after a battle): nothing in it is scripted; a splash passes on
// to "mainMenu".
using UnityEngine;

public static class EndScene
{
	public static void Build()
	{
		Host.Add<Splash>(Host.Obj("splash"));
	}
}
