// Stand-in for the first Unity scene: dataManager with startSceneObject, and the objects that live for the whole
// run (dontDestroyOBJ and the plug-in objects, kept by the game's dontDestroy); a splash passes on to "mainMenu".
using UnityEngine;

public static class StartScene
{
	public static void Build()
	{
		Scenes.DataManager();
		Host.Obj("startSceneObject");
		var keep = Host.Obj("dontDestroyOBJ");
		Host.Add<dontDestroyControl>(keep);
		Host.Add<dontDestroy>(keep);
		var ads = Host.Obj("adControl");
		Host.Add<AdsStandIn>(ads);
		Host.Add<dontDestroy>(ads);
		var chart = Host.Obj("Chartboost");
		Host.Add<AdsStandIn>(chart);
		Host.Add<dontDestroy>(chart);
		var tapjoy = Host.Obj("TapjoyPlugin");
		Host.Add<OfferWallStandIn>(tapjoy);
		Host.Add<dontDestroy>(tapjoy);
		Host.Add<Splash>(Host.Obj("splash"));
	}
}
