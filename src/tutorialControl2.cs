using System.Collections;
using UnityEngine;

/// <summary>
/// Runs the first-play tutorial as one timed coroutine: it shows prompts in order, spawns practice
/// enemies and items, then hands over starter supplies and turns normal enemy spawning back on.
/// </summary>
public class tutorialControl2 : MonoBehaviour {

	public GameObject[] tutos = new GameObject[1];
	public int tutoNumber;
	private shootControl shootControlS;
	public GameObject[] enemy = new GameObject[1];

	public GameObject[] items = new GameObject[1];

	private dataControl dataControlS;

	public void Awake(){
		dataControlS=GameObject.Find("dataManager").GetComponent<dataControl>();

		shootControlS=GameObject.Find("Main Camera").GetComponent<shootControl>();
		// Normal spawning stays off for the whole tutorial so that only the scripted enemies
		// appear; it is switched back on at the end of Start.
		GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>().enemyOn=false;
	}

	/// <summary>
	/// Each prompt stays up for the wait that follows it, so the steps take about 70 seconds in
	/// total.
	/// </summary>
	public IEnumerator Start () {
		for(int i=0;i<tutos.Length;i++){
			tutos[i].SetActive(false);
		}
		tuto_next(0);//튜토리얼을 보여줌.

		yield return new WaitForSeconds(1);

		// The clock is raised to 5000 so that the timer cannot run out while the tutorial plays;
		// it is set back to 30 once the tutorial ends.
		shootControlS.gameSec =5000;

		yield return new WaitForSeconds(7);

		
		tuto_next(1);//총을 쏴봐...

		yield return new WaitForSeconds(6);

		// Input is cleared at every step change so that a held trigger does not carry over into
		// the next prompt.
		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(2);//장전하시오

		yield return new WaitForSeconds(6);

		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(3);//적이 다가왔다. 이동하시오.
		Instantiate(enemy[0],new Vector3(-0.5f,0,8),enemy[0].transform.rotation);
		Instantiate(enemy[1],new Vector3(0.5f,0,8),enemy[0].transform.rotation);

		yield return new WaitForSeconds(6);
		shootControlS.triggerOn=false;//입력비활성화
		// Earlier tutorial enemies are removed before the next wave is spawned so that the waves
		// do not pile up.
		shootControlS.delEnemy();
		tuto_next(4);//적을 사살해보시오.
		Instantiate(enemy[0],new Vector3(-0.5f,0,0),enemy[0].transform.rotation);
		Instantiate(enemy[1],new Vector3(0.5f,0,0),enemy[0].transform.rotation);
		Instantiate(enemy[0],new Vector3(-0.1f,0,0),enemy[0].transform.rotation);
		Instantiate(enemy[1],new Vector3(0.1f,0,0),enemy[0].transform.rotation);
		GameObject.Find("item_manager").GetComponent<itemControl>().genItem2();
		GameObject.Find("item_manager").GetComponent<itemControl>().genItem2();
		GameObject.Find("item_manager").GetComponent<itemControl>().genItem2();
		
		yield return new WaitForSeconds(7);
		
		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(5);//체력을 잃었다. 대쉬해서 피하는 방법도 있다.
		// The health loss is forced here so that the prompt about lost health has something to
		// point at.
		GameObject.Find("healthBar_trans").GetComponent<mainHealthBarControl>().healthBarUpdate(-50f);
		shootControlS.delEnemy();
		
		yield return new WaitForSeconds(6);
		

		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(6);//수류탄으로 반격해보자.
		
		yield return new WaitForSeconds(6);
		
		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(7);//k_bullet_empty

		yield return new WaitForSeconds(7);//여유롭게 쏴주세요.
		
		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(8);

		yield return new WaitForSeconds(3);
		shootControlS.triggerOn=false;//입력비활성화
		shootControlS.pauseMenu(false);
		// Time scale is reset after pauseMenu(false) so that the following waits and the game run
		// at normal speed.
		Time.timeScale=1;
		tuto_next(9);//상점을 이용할 수 있습니다.

		yield return new WaitForSeconds(6);
		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(10);//라운드 증가가 있습니다.
		//점수 증가 배율이 1, 1.5, 2로 증가합니다.
		//얻은 점수에 따라서 체력이 감소하는 효과도 있습니다.

		yield return new WaitForSeconds(6);
		shootControlS.resumeGame();
		shootControlS.triggerOn=false;//입력비활성화
		tuto_next(11);

		yield return new WaitForSeconds(4);

		// The starter supplies are saved first, and itemUpdate is called afterwards so that it can
		// display them.
		dataControlS.save_grenade(1);
		dataControlS.save_healthKit(1);
		shootControlS.itemUpdate();
		GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>().enemyOn=true;
		shootControlS.gameSec=30;
		gameObject.SetActive(false);
		yield return null;
	}
	public void Update () {
	}
	public void tuto_next(int step){
		tutoNumber=step;

		// This hides the previous prompt. With step = 0 the index clamps to 0, so prompt 0 is
		// hidden and then shown again.
		tutos[Mathf.Clamp((step-1),0,100)].SetActive(false);
		tutos[step].SetActive(true);
	}
}
