using UnityEngine;
using System.Collections;

/// <summary>
/// Enemy spawner on "pivot_enemyLine". Enemies are root objects on the line through this object.
/// enemyOn drives the normal spawns, the rush wave comes through rushEnemyLine, bosses come at
/// the start of a boss round, and a normal day ends once the rush wave is spawned and killed.
/// </summary>
public class spawn_enemy : MonoBehaviour
{
	public bool enemyOn = true;
	public bool rushOn;
	public bool playOn = true;
	public bool rushCheck;
	public int rushCount;
	public float spawnRate = 4;
	public float spawnRate_special = 20;
	public float lineWidth = 4;
	public int maxEnemy = 5;
	public int rushLine = 5;
	public int rushTotal = 15;
	public float rushRate = 4;
	public int bossTutoDays = 15;
	// enemyDays[i] is the first day enemys[i] comes (sorted by day); the same for the specials.
	public GameObject[] enemys = new GameObject[1];
	public int[] enemyDays = new int[1];
	public GameObject[] enemys_special = new GameObject[1];
	public int[] specialDays = new int[1];
	public GameObject[] bosses = new GameObject[1];
	public TextMesh text_alert;
	public GameObject popUp_tutorial_boss;
	public GameObject pupUp_tutorial_enemy;
	private float nextFireG;
	private float nextFireS;
	private float nextFireR;
	private dataControl dataControlS;
	private shootControl shootControlS;

	void Awake()
	{
		dataControlS = (dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
		shootControlS = (shootControl)GameObject.Find("Main Camera").GetComponent(typeof(shootControl));
	}

	void Start()
	{
		// Day 0 spawns every spawnRate seconds, day 100 and later twice as often. Later maps allow
		// more enemies at once.
		spawnRate = spawnRate*Mathf.Clamp(1-dataControlS.days*0.005f, 0.5f, 1);
		maxEnemy = maxEnemy+dontDestroyControl.currentMap/4;
		nextFireG = Time.time+1;
		nextFireS = Time.time+spawnRate_special;
		if(dontDestroyControl.bossOn) bossLine();
	}

	void Update()
	{
		if(!playOn) return;
		if(enemyOn && Time.time > nextFireG && GameObject.FindGameObjectsWithTag("enemy1").Length < maxEnemy)
		{
			nextFireG = Time.time+spawnRate;
			spawn(enemys, enemyDays, Random.Range(-lineWidth, lineWidth), false);
		}
		// Specials also come during the rush wave, at the rate shootControl shortens.
		if((enemyOn || (rushCheck && rushCount < rushTotal)) && Time.time > nextFireS)
		{
			nextFireS = Time.time+spawnRate_special;
			spawn(enemys_special, specialDays, Random.Range(-lineWidth, lineWidth), true);
		}
		if(rushCheck)
		{
			if(rushCount < rushTotal)
			{
				if(Time.time > nextFireR) rushEnemyLine();
			}
			else if(GameObject.FindGameObjectsWithTag("enemy1").Length == 0 && !shootControlS.gameOverCheck)
			{
				// The whole rush wave is down: the day is over.
				rushCheck = false;
				shootControlS.StartCoroutine(shootControlS.clearLogic(0, 1));
			}
		}
	}

	/// <summary>
	/// One line of rushLine enemies across the enemy line; Update adds a line every rushRate
	/// seconds until rushTotal have come.
	/// </summary>
	public void rushEnemyLine()
	{
		rushCheck = true;
		nextFireR = Time.time+rushRate;
		for(int i = 0; i < rushLine; i++)
		{
			spawn(enemys, enemyDays, -lineWidth+lineWidth*2*i/(rushLine-1), false);
			rushCount++;
		}
	}

	/// <summary>
	/// Spawns one enemy of a type already reached by the day. A special type on its first day
	/// shows the enemy tutorial once that day.
	/// </summary>
	public void spawn(GameObject[] types, int[] days, float x, bool special)
	{
		int count = 0;
		while(count < types.Length && days[count] <= dataControlS.days) count++;
		if(count == 0) return;
		int k = Random.Range(0, count);
		Instantiate(types[k], new Vector3(transform.position.x+x, 0, transform.position.z), types[k].transform.rotation);
		if(special && days[k] == dataControlS.days && dontDestroyControl.enemyTutoDay != dataControlS.days)
		{
			dontDestroyControl.enemyTutoDay = dataControlS.days;
			pupUp_tutorial_enemy.SetActive(true);
			Time.timeScale = 0;
		}
	}

	/// <summary>
	/// Each digit of the map's bossSelect (or of the mission's) is one boss index.
	/// </summary>
	public void bossLine()
	{
		string select = dontDestroyControl.missionOn ? dontDestroyControl.bossSelect_mission : dataControlS.bossSelect[dontDestroyControl.currentMap-1];
		if(select.Length > 8) return;
		for(int i = 0; i < select.Length; i++)
		{
			GameObject boss = bosses[int.Parse(select.Substring(i, 1))];
			Instantiate(boss, new Vector3(transform.position.x+(i*2-select.Length+1)*lineWidth*0.5f, 0, transform.position.z), boss.transform.rotation);
		}
		if(dataControlS.days < bossTutoDays)
		{
			popUp_tutorial_boss.SetActive(true);
			Time.timeScale = 0;
		}
	}
}
