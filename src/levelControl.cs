/*
 * Sets up the level background at scene start, choosing between a mission layout and a regular map
 * from static state on dontDestroyControl. Start reads missionOn and then either mission_map or
 * currentMap. It loads the matching texture from Resources onto the bgPan_ renderer. It then
 * activates one object from bgPan_mission or bgPan by index. Awake runs before this and caches a
 * dontDestroyControl component found on the object named dontDestroyOBJ.
 */
using System;
using UnityEngine;

[Serializable]
public class levelControl : MonoBehaviour
{
	/// <summary>
	/// Single background object whose material texture Start replaces with the chosen map image.
	/// </summary>
	public GameObject bgPan_;

	/// <summary>
	/// Per-map objects; Start activates element currentMap minus one, so map 1 uses element 0.
	/// </summary>
	public GameObject[] bgPan = new GameObject[1];

	/// <summary>
	/// Per-mission objects indexed directly by mission_map, so mission map 0 uses element 0.
	/// </summary>
	public GameObject[] bgPan_mission = new GameObject[1];

	private dontDestroyControl dontDestroyControlS;

	public virtual void Awake()
	{
		// Runs before Start, finding the dontDestroyOBJ object by name each time this component
		// wakes.
		dontDestroyControlS = (dontDestroyControl)GameObject.Find("dontDestroyOBJ").GetComponent(typeof(dontDestroyControl));
	}

	public virtual void Start()
	{
		// Mission mode takes priority; currentMap is only consulted when missionOn is false.
		if (dontDestroyControl.missionOn)
		{
			// mission_map values 0, 1 and 2 load map_mission1 to map_mission3; any other value
			// leaves the material's existing texture in place.
			if (dontDestroyControl.mission_map == 0)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map_mission1", typeof(Texture2D));
			}
			else if (dontDestroyControl.mission_map == 1)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map_mission2", typeof(Texture2D));
			}
			else if (dontDestroyControl.mission_map == 2)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map_mission3", typeof(Texture2D));
			}
			// Activated whichever texture branch matched, using mission_map itself as the array
			// index.
			bgPan_mission[dontDestroyControl.mission_map].SetActive(true);
		}
		else
		{
			// currentMap values 1 through 19 each load maps/mapN with the same number; any other
			// value keeps the current texture.
			if (dontDestroyControl.currentMap == 1)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map1", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 2)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map2", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 3)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map3", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 4)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map4", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 5)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map5", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 6)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map6", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 7)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map7", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 8)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map8", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 9)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map9", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 10)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map10", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 11)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map11", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 12)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map12", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 13)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map13", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 14)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map14", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 15)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map15", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 16)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map16", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 17)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map17", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 18)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map18", typeof(Texture2D));
			}
			else if (dontDestroyControl.currentMap == 19)
			{
				bgPan_.renderer.material.mainTexture = (Texture2D)Resources.Load("maps/map19", typeof(Texture2D));
			}
			// The index is currentMap minus one, clamped to 0..20: map 7 gives element 6, and map
			// 0 gives -1, which clamps to 0.
			bgPan[Mathf.Clamp(dontDestroyControl.currentMap - 1, 0, 20)].SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
