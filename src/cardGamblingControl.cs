/*
 * Runs a four-card pick game in Unity. The player picks one face-down card, the other three are
 * revealed one after another, and the picked card is revealed last with its reward flag set. The
 * gamblingCheck value in dataControl chooses the tables. A value of 0 uses randomCard and
 * randomCard_phising with phisingChance_paid. Any other value uses the free tables with
 * phisingChance and is reset to 0 through save_gamblingCheck. The card1 to card4 coroutines
 * disable the four back-card colliders, and only cardStart and replay enable them again.
 */
using System;
using UnityEngine;
using System.Collections;
using SpriteFactory;

[System.Serializable]
public class cardGamblingControl : MonoBehaviour
{
	/// <summary>
	/// Set only by modeSelect and not read anywhere else in this class.
	/// </summary>
	public int cardMode;
	/// <summary>
	/// The four face-down cards, indexed 0..3 throughout. Each needs a Collider, because the code
	/// toggles GetComponent(Collider).enabled without a null check. The length-1 initialisers here
	/// and below are replaced by whatever the Inspector serialises.
	/// </summary>
	public GameObject[] backCard = new GameObject[1];
	/// <summary>
	/// Prefabs picked by index from the roll tables. Each reveal instantiates a new clone, and the
	/// prefab itself is never modified.
	/// </summary>
	public GameObject[] cards = new GameObject[1];
	/// <summary>
	/// Spawn position for each slot 0..3. Only the position is used, and every clone spawns with
	/// identity rotation.
	/// </summary>
	public Transform[] cardPivot = new Transform[1];
	/// <summary>
	/// One highlight marker per slot, shown one at a time by cardSel.
	/// </summary>
	public GameObject[] cardSelection = new GameObject[1];
	public GameObject[] buttons = new GameObject[1];
	public TextMesh text_title;
	/// <summary>
	/// Two price displays. Index 1 is shown in mode 0 and index 0 in any other mode.
	/// </summary>
	public GameObject[] priceOBJ = new GameObject[1];
	public TextMesh text_gold;
	public GameObject button_close;
	/// <summary>
	/// Compared with &lt;= against a whole number from Range(0,100), which is 0..99. At 5, rolls 0
	/// through 5 divert to the rare table, 6 in 100. At 0 a roll of 0 still diverts, and at 99 or
	/// more every roll diverts.
	/// </summary>
	public float phisingChance = 5;
	/// <summary>
	/// Same rule as phisingChance, but used only when gamblingCheck is 0.
	/// </summary>
	public float phisingChance_paid = 5;
	private dataControl dataControlS;
	private mainMenuControl mainMenuControlS;
	
	public void Awake()
	{
		// Both references are looked up by object name once and cached. GameObject.Find returns
		// null if no active object has that name, and GetComponent on that null then throws.
		dataControlS = ((dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl)));
		mainMenuControlS = ((mainMenuControl)GameObject.Find("mainGUI").GetComponent(typeof(mainMenuControl)));
	}
	
	public void Update()
	{
	}
	
	public virtual void modeSelect()
	{
		cardMode = dataControlS.gamblingCheck;
	}
	
	public virtual void goldUpdate()
	{
		// "N0" gives group separators and no decimals, so 1234567 shows as "1,234,567" under an
		// English culture. The separator follows the current culture.
		text_gold.text = dataControlS.gold.ToString("N0");
	}
	
	/// <summary>
	/// slot must be 0..3. cardSelection needs at least four entries, since all four are indexed.
	/// </summary>
	public virtual void cardSel( int slot )
	{
		// Hiding all four before showing one leaves exactly one marker visible, whichever slot was
		// shown before.
		cardSelection[0].SetActive(false);
		cardSelection[1].SetActive(false);
		cardSelection[2].SetActive(false);
		cardSelection[3].SetActive(false);
		cardSelection[slot].SetActive(true);
	}
	
	public virtual void replay()
	{
		// Forces mode 0 in memory only, with no save call. The title and price objects set below
		// match cardStart's mode-0 branch.
		dataControlS.gamblingCheck = 0;
		text_title.text = "(100X)";
		priceOBJ[0].SetActive(false);
		priceOBJ[1].SetActive(true);
		// Each back card is deactivated and then reactivated in the same call. In Unity this runs
		// OnDisable and then OnEnable on its components.
		backCard[0].SetActive(false);
		backCard[1].SetActive(false);
		backCard[2].SetActive(false);
		backCard[3].SetActive(false);
		backCard[0].SetActive(true);
		backCard[1].SetActive(true);
		backCard[2].SetActive(true);
		backCard[3].SetActive(true);
		((Collider)backCard[0].GetComponent(typeof(Collider))).enabled = true;
		((Collider)backCard[1].GetComponent(typeof(Collider))).enabled = true;
		((Collider)backCard[2].GetComponent(typeof(Collider))).enabled = true;
		((Collider)backCard[3].GetComponent(typeof(Collider))).enabled = true;
		// Stays hidden until a reveal coroutine finishes and shows it again.
		buttons[0].SetActive(false);
		// Removes the clones from the previous round before the backs are clicked again. Unlike
		// cardStart, replay does this clearing.
		destroyCard();
		cardSelection[0].SetActive(false);
		cardSelection[1].SetActive(false);
		cardSelection[2].SetActive(false);
		cardSelection[3].SetActive(false);
	}
	
	public virtual void destroyCard()
	{
		GameObject[] _cards = null;
		// Only active objects carrying the "card" tag are returned. An empty result makes the loop
		// run zero times. Destroy takes effect at the end of the frame, so the objects can still
		// be found during this frame.
		_cards = GameObject.FindGameObjectsWithTag("card");
		for (int i = 0; i < _cards.Length; i++)
		{
			UnityEngine.Object.Destroy(_cards[i]);
		}
	}
	
	public virtual void randomCard( int slot, bool rewardOn )
	{
		print("card p");
		// Range with integer bounds excludes the maximum, so roll is 0..529. Each branch accepts
		// one run of consecutive values. A roll of 100 lands in 85..114 and gives index 5, and
		// only a roll of 301 gives index 26. Index 22 gets 68 rolls, index 5 gets 80, and the
		// final else gives index 21 for the 228 rolls from 302 to 529.
		int roll = UnityEngine.Random.Range(0,530);
		int _randCard = default(int);
		if (roll > - 1 && roll < 20)
		{
			_randCard = 22;
		}
		else if (roll > 19 && roll < 40)
		{
			_randCard = 5;
		}
		else if (roll > 39 && roll < 60)
		{
			_randCard = 22;
		}
		else if (roll > 59 && roll < 77)
		{
			_randCard = 1;
		}
		else if (roll > 76 && roll < 82)
		{
			_randCard = 2;
		}
		else if (roll > 81 && roll < 83)
		{
			_randCard = 23;
		}
		else if (roll > 82 && roll < 84)
		{
			_randCard = 3;
		}
		else if (roll > 83 && roll < 85)
		{
			_randCard = 4;
		}
		else if (roll > 84 && roll < 115)
		{
			_randCard = 5;
		}
		else if (roll > 114 && roll < 120)
		{
			_randCard = 6;
		}
		else if (roll > 119 && roll < 124)
		{
			_randCard = 7;
		}
		else if (roll > 123 && roll < 128)
		{
			_randCard = 8;
		}
		else if (roll > 127 && roll < 129)
		{
			_randCard = 9;
		}
		else if (roll > 128 && roll < 130)
		{
			_randCard = 10;
		}
		else if (roll > 129 && roll < 150)
		{
			_randCard = 11;
		}
		else if (roll > 149 && roll < 170)
		{
			_randCard = 12;
		}
		else if (roll > 169 && roll < 175)
		{
			_randCard = 13;
		}
		else if (roll > 174 && roll < 176)
		{
			_randCard = 14;
		}
		else if (roll > 175 && roll < 177)
		{
			_randCard = 15;
		}
		else if (roll > 176 && roll < 196)
		{
			_randCard = 16;
		}
		else if (roll > 195 && roll < 215)
		{
			_randCard = 17;
		}
		else if (roll > 214 && roll < 220)
		{
			_randCard = 18;
		}
		else if (roll > 219 && roll < 221)
		{
			_randCard = 19;
		}
		else if (roll > 220 && roll < 222)
		{
			_randCard = 20;
		}
		else if (roll > 221 && roll < 250)
		{
			_randCard = 22;
		}
		else if (roll > 249 && roll < 280)
		{
			_randCard = 5;
		}
		else if (roll > 279 && roll < 285)
		{
			_randCard = 1;
		}
		else if (roll > 284 && roll < 295)
		{
			_randCard = 6;
		}
		else if (roll > 294 && roll < 297)
		{
			_randCard = 2;
		}
		else if (roll > 296 && roll < 299)
		{
			_randCard = 7;
		}
		else if (roll > 298 && roll < 300)
		{
			_randCard = 24;
		}
		else if (roll > 299 && roll < 301)
		{
			_randCard = 25;
		}
		else if (roll > 300 && roll < 302)
		{
			_randCard = 26;
		}
		else
		{
			_randCard = 21;
		}
		// Prints the label followed by the drawn number.
		print("randVar pay : " + roll);
		// _randCard indexes cards directly, so cards must hold at least 27 entries (index 26 is
		// the highest used) or this throws. cardPivot must hold an entry for slot, which the
		// callers pass as 0..3.
		GameObject card = (GameObject)UnityEngine.Object.Instantiate(cards[_randCard], cardPivot[slot].transform.position, Quaternion.identity);
		((cardLogic)card.GetComponent(typeof(cardLogic))).rewardOn = rewardOn;
		// Refreshes the gold label after every spawned card.
		goldUpdate();
	}
	
	public virtual void randomCard_phising( int slot, bool rewardOn )
	{
		// Rolls 0..12, so each of the 13 outcomes has a 1 in 13 chance. A roll of 12 reaches the
		// else branch and gives index 8. The highest index used is 26.
		int roll = UnityEngine.Random.Range(0,13);
		int _randCard = default(int);
		if (roll == 0)
		{
			_randCard = 23;
		}
		else if (roll == 1)
		{
			_randCard = 3;
		}
		else if (roll == 2)
		{
			_randCard = 4;
		}
		else if (roll == 3)
		{
			_randCard = 26;
		}
		else if (roll == 4)
		{
			_randCard = 9;
		}
		else if (roll == 5)
		{
			_randCard = 10;
		}
		else if (roll == 6)
		{
			_randCard = 14;
		}
		else if (roll == 7)
		{
			_randCard = 15;
		}
		else if (roll == 8)
		{
			_randCard = 19;
		}
		else if (roll == 9)
		{
			_randCard = 20;
		}
		else if (roll == 10)
		{
			_randCard = 24;
		}
		else if (roll == 11)
		{
			_randCard = 25;
		}
		else
		{
			_randCard = 8;
		}
		GameObject card = (GameObject)UnityEngine.Object.Instantiate(cards[_randCard], cardPivot[slot].transform.position, Quaternion.identity);
		((cardLogic)card.GetComponent(typeof(cardLogic))).rewardOn = rewardOn;
		goldUpdate();
	}
	
	public virtual void randomCard_free_phising( int slot, bool rewardOn )
	{
		// Same 13-outcome table as randomCard_phising. This copy is called only from the free-mode
		// branches of card1 to card4.
		int roll = UnityEngine.Random.Range(0,13);
		int _randCard = default(int);
		if (roll == 0)
		{
			_randCard = 23;
		}
		else if (roll == 1)
		{
			_randCard = 3;
		}
		else if (roll == 2)
		{
			_randCard = 4;
		}
		else if (roll == 3)
		{
			_randCard = 26;
		}
		else if (roll == 4)
		{
			_randCard = 9;
		}
		else if (roll == 5)
		{
			_randCard = 10;
		}
		else if (roll == 6)
		{
			_randCard = 14;
		}
		else if (roll == 7)
		{
			_randCard = 15;
		}
		else if (roll == 8)
		{
			_randCard = 19;
		}
		else if (roll == 9)
		{
			_randCard = 20;
		}
		else if (roll == 10)
		{
			_randCard = 24;
		}
		else if (roll == 11)
		{
			_randCard = 25;
		}
		else
		{
			_randCard = 8;
		}
		GameObject card = (GameObject)UnityEngine.Object.Instantiate(cards[_randCard], cardPivot[slot].transform.position, Quaternion.identity);
		((cardLogic)card.GetComponent(typeof(cardLogic))).rewardOn = rewardOn;
		goldUpdate();
	}
	
	public virtual void randomCard_free( int slot, bool rewardOn )
	{
		print("card f");
		// Roll is 0..399. Index 0 comes from 0..39 and from 220..249, 70 rolls in all. A roll of
		// 260 gives index 11, and rolls 290..399 reach the else branch and give index 21. The
		// highest index this table reaches is 23.
		int roll = UnityEngine.Random.Range(0,400);
		int _randCard = default(int);
		if (roll > - 1 && roll < 40)
		{
			_randCard = 0;
		}
		else if (roll > 39 && roll < 60)
		{
			_randCard = 22;
		}
		else if (roll > 59 && roll < 77)
		{
			_randCard = 1;
		}
		else if (roll > 76 && roll < 82)
		{
			_randCard = 2;
		}
		else if (roll > 81 && roll < 83)
		{
			_randCard = 23;
		}
		else if (roll > 84 && roll < 115)
		{
			_randCard = 5;
		}
		else if (roll > 114 && roll < 120)
		{
			_randCard = 6;
		}
		else if (roll > 119 && roll < 124)
		{
			_randCard = 7;
		}
		else if (roll > 123 && roll < 128)
		{
			_randCard = 8;
		}
		else if (roll > 129 && roll < 150)
		{
			_randCard = 11;
		}
		else if (roll > 149 && roll < 170)
		{
			_randCard = 12;
		}
		else if (roll > 169 && roll < 175)
		{
			_randCard = 13;
		}
		else if (roll > 176 && roll < 196)
		{
			_randCard = 16;
		}
		else if (roll > 195 && roll < 215)
		{
			_randCard = 17;
		}
		else if (roll > 214 && roll < 220)
		{
			_randCard = 18;
		}
		else if (roll > 219 && roll < 250)
		{
			_randCard = 0;
		}
		else if (roll > 249 && roll < 270)
		{
			_randCard = 11;
		}
		else if (roll > 269 && roll < 290)
		{
			_randCard = 16;
		}
		else
		{
			_randCard = 21;
		}
		GameObject card = (GameObject)UnityEngine.Object.Instantiate(cards[_randCard], cardPivot[slot].transform.position, Quaternion.identity);
		((cardLogic)card.GetComponent(typeof(cardLogic))).rewardOn = rewardOn;
		goldUpdate();
	}
	
	public virtual void cardStart()
	{
		// Unlike replay, this does not destroy existing card clones. It does reset the title and
		// price objects from the stored mode, and it shows the close button.
		backCard[0].SetActive(true);
		backCard[1].SetActive(true);
		backCard[2].SetActive(true);
		backCard[3].SetActive(true);
		((Collider)backCard[0].GetComponent(typeof(Collider))).enabled = true;
		((Collider)backCard[1].GetComponent(typeof(Collider))).enabled = true;
		((Collider)backCard[2].GetComponent(typeof(Collider))).enabled = true;
		((Collider)backCard[3].GetComponent(typeof(Collider))).enabled = true;
		// A mode of 0 shows "(100X)" with priceOBJ[1]. Any other value shows "(1X)" with
		// priceOBJ[0].
		if (dataControlS.gamblingCheck == 0)
		{
			text_title.text = "(100X)";
			priceOBJ[0].SetActive(false);
			priceOBJ[1].SetActive(true);
		}
		else
		{
			text_title.text = "(1X)";
			priceOBJ[0].SetActive(true);
			priceOBJ[1].SetActive(false);
		}
		buttons[0].SetActive(false);
		cardSelection[0].SetActive(false);
		cardSelection[1].SetActive(false);
		cardSelection[2].SetActive(false);
		cardSelection[3].SetActive(false);
		button_close.SetActive(true);
		goldUpdate();
	}
	
	public virtual void cardStart_pay()
	{
		// Only reactivates the backs and hides buttons[0]. Colliders, title, selection markers and
		// the close button are left as they are.
		backCard[0].SetActive(true);
		backCard[1].SetActive(true);
		backCard[2].SetActive(true);
		backCard[3].SetActive(true);
		buttons[0].SetActive(false);
	}
	
	/// <summary>
	/// Reveal sequence for a pick of slot 0, and must be started with StartCoroutine. Calling it
	/// directly only creates the iterator and runs nothing. Hiding the close button and disabling
	/// all four back colliders blocks a second pick while the cards appear. The other slots are
	/// revealed in ascending order 0.7 s apart. The picked slot comes last with rewardOn true, and
	/// buttons[0] and the close button return 1 s later, 3.8 s after the pick.
	/// </summary>
	public virtual IEnumerator card1()
	{
		button_close.SetActive(false);
		cardSel(0);
		((Collider)backCard[0].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[1].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[2].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[3].GetComponent(typeof(Collider))).enabled = false;
		// The mode is read once here, so a change made during the waits does not switch tables for
		// this round.
		if (dataControlS.gamblingCheck == 0)
		{
			yield return new WaitForSeconds(0.7f);
			// Each of the three other slots rolls for the rare table on its own.
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(1, false);
			}
			else
			{
				randomCard_phising(1, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(2, false);
			}
			else
			{
				randomCard_phising(2, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(3, false);
			}
			else
			{
				randomCard_phising(3, false);
			}
			yield return new WaitForSeconds(0.7f);
			// Only the picked slot's card receives rewardOn true. The other three are spawned with
			// false.
			randomCard(0, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		else
		{
			// The mode is reset before the first wait. The reset has therefore already happened if
			// the coroutine is stopped during the reveal.
			dataControlS.save_gamblingCheck(0);
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(1, false);
			}
			else
			{
				randomCard_free_phising(1, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(2, false);
			}
			else
			{
				randomCard_free_phising(2, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(3, false);
			}
			else
			{
				randomCard_free_phising(3, false);
			}
			yield return new WaitForSeconds(0.7f);
			randomCard_free(0, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		button_close.SetActive(true);
	}
	
	/// <summary>
	/// Same sequence as card1, for a pick of slot 1. Slots 0, 2 and 3 are revealed first, and slot
	/// 1 gets the reward card.
	/// </summary>
	public virtual IEnumerator card2()
	{
		button_close.SetActive(false);
		cardSel(1);
		((Collider)backCard[0].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[1].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[2].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[3].GetComponent(typeof(Collider))).enabled = false;
		if (dataControlS.gamblingCheck == 0)
		{
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(0, false);
			}
			else
			{
				randomCard_phising(0, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(2, false);
			}
			else
			{
				randomCard_phising(2, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(3, false);
			}
			else
			{
				randomCard_phising(3, false);
			}
			yield return new WaitForSeconds(0.7f);
			randomCard(1, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		else
		{
			dataControlS.save_gamblingCheck(0);
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(0, false);
			}
			else
			{
				randomCard_free_phising(0, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(2, false);
			}
			else
			{
				randomCard_free_phising(2, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(3, false);
			}
			else
			{
				randomCard_free_phising(3, false);
			}
			yield return new WaitForSeconds(0.7f);
			randomCard_free(1, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		button_close.SetActive(true);
	}
	
	/// <summary>
	/// Same sequence as card1, for a pick of slot 2. Slots 0, 1 and 3 are revealed first, and slot
	/// 2 gets the reward card.
	/// </summary>
	public virtual IEnumerator card3()
	{
		button_close.SetActive(false);
		cardSel(2);
		((Collider)backCard[0].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[1].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[2].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[3].GetComponent(typeof(Collider))).enabled = false;
		if (dataControlS.gamblingCheck == 0)
		{
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(0, false);
			}
			else
			{
				randomCard_phising(0, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(1, false);
			}
			else
			{
				randomCard_phising(1, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(3, false);
			}
			else
			{
				randomCard_phising(3, false);
			}
			yield return new WaitForSeconds(0.7f);
			randomCard(2, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		else
		{
			dataControlS.save_gamblingCheck(0);
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(0, false);
			}
			else
			{
				randomCard_free_phising(0, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(1, false);
			}
			else
			{
				randomCard_free_phising(1, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(3, false);
			}
			else
			{
				randomCard_free_phising(3, false);
			}
			yield return new WaitForSeconds(0.7f);
			randomCard_free(2, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		button_close.SetActive(true);
	}
	
	/// <summary>
	/// Same sequence as card1, for a pick of slot 3. Slots 0, 1 and 2 are revealed first, and slot
	/// 3 gets the reward card.
	/// </summary>
	public virtual IEnumerator card4()
	{
		button_close.SetActive(false);
		cardSel(3);
		((Collider)backCard[0].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[1].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[2].GetComponent(typeof(Collider))).enabled = false;
		((Collider)backCard[3].GetComponent(typeof(Collider))).enabled = false;
		if (dataControlS.gamblingCheck == 0)
		{
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(0, false);
			}
			else
			{
				randomCard_phising(0, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(1, false);
			}
			else
			{
				randomCard_phising(1, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance_paid))
			{
				randomCard(2, false);
			}
			else
			{
				randomCard_phising(2, false);
			}
			yield return new WaitForSeconds(0.7f);
			randomCard(3, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		else
		{
			dataControlS.save_gamblingCheck(0);
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(0, false);
			}
			else
			{
				randomCard_free_phising(0, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(1, false);
			}
			else
			{
				randomCard_free_phising(1, false);
			}
			yield return new WaitForSeconds(0.7f);
			if (!(UnityEngine.Random.Range(0,100) <= phisingChance))
			{
				randomCard_free(2, false);
			}
			else
			{
				randomCard_free_phising(2, false);
			}
			yield return new WaitForSeconds(0.7f);
			randomCard_free(3, true);
			yield return new WaitForSeconds(1);
			buttons[0].SetActive(true);
		}
		button_close.SetActive(true);
	}

	public void Main()
	{
	}
}
