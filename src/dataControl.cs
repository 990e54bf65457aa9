/*
 * Keeps the player's saved game state in PlayerPrefs and mirrors it in public fields that other
 * scripts read. Most numbers are written through enc, which formats a number as text and swaps
 * each character through encryptStr. They are read back through dec and decryptStr. Some flags and
 * counters are stored as plain ints or floats, and boss entries as raw strings. Awake calls
 * startData, which writes a default for every key when its sentinel key is missing and then loads
 * the fields from storage. The save_ methods change a field and write its new value together,
 * while etcUpgradeReset and gunBuyReset write storage only and leave the fields as they were until
 * startData runs again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dataControl : MonoBehaviour
{
	public bool betaOn;//beta

	public bool mainBannerOn = true;//admob banner switch
	public bool topBannerOn	= true;//admob banner switch
	public bool smartBannerOn = true;//admob banner switch
	public bool tapjoyOn = true;//tapjoy

	/// <summary>
	/// Checked only in Start's branch for scenes without an object named startSceneObject. While it
	/// is true, every such Start wipes all PlayerPrefs through reset and reseeds them a second
	/// later.
	/// </summary>
	public bool resetOn;//reset all data

	/// <summary>
	/// Seeded to 0 on first run, loaded by startData and grown by save_days.
	/// </summary>
	public int days;//install days
	
	/// <summary>
	/// Its key doubles as startData's first-run sentinel. If that one key is missing, startData
	/// rewrites every default and overwrites all stored progress.
	/// </summary>
	public float score;
	public int rankCheck;//is connected with openfeint.
	/// <summary>
	/// adVertiseSave_ adds a float to it and truncates the sum, and adVertiseSave_reset overwrites
	/// it.
	/// </summary>
	public int adVertiseCount;//cout viewing advertise
	public int rank;//distance
	public int startCheck;//is first time start
	public int playTime;//playing time
	public int rateCheck;//count for rate
	/// <summary>
	/// Being static, one value is shared by every instance and lasts only for the current run.
	/// Nothing in this class writes it to PlayerPrefs.
	/// </summary>
	[System.NonSerialized]
	public static int rateLaterCheck;//count for rate later

	/// <summary>
	/// startData and save_packBuyCheck use indexes 0 to 7, so the array this component holds must
	/// have at least eight elements. At run time the length Unity serialized for the component is
	/// what counts, not this initializer.
	/// </summary>
	public int[] packBuyCheck = new int[1];//count for packBuy
	
	/// <summary>
	/// Written by save_equip. gunBuyReset writes 0 to this field's key without touching the field
	/// itself.
	/// </summary>
	public int equip;//equip weapon
	
	public int level;//user level
	/// <summary>
	/// save_xp adds to it and reset_xp sets it to 0. Both store it through enc's float format, so
	/// fractions survive the round trip.
	/// </summary>
	public float xp;//user xp
	public int[] level_xp = new int[10];//necessary xps for level up
	
	public float mapLevel;//map level
	
	public int grenade;//grenade
	public int healthKit;//health kit
	/// <summary>
	/// Start's limit check counts a value over 9000000 as out of range. First-run seeding gives
	/// 3000.
	/// </summary>
	public int money;//money
	/// <summary>
	/// Start's limit check counts a value over 30000 as out of range. gold1000 sets it to exactly
	/// 1000.
	/// </summary>
	public int gold;//gold
	
//weapon stats base
	public float[] gunPower = new float[10];//attack value of each weapon
	public float[] gunFireRate = new float[10];//fire speed of each weapon
	public float[] gunAcc = new float[10];//accuracy of each weapon
	public float[] gunReload = new float[10];//reload time of each weapon
	public int[] clipAmmo = new int[10];//ammos of one magazine
	/// <summary>
	/// startData reads indexes 0 to 21, and save_ammo and save_ammo2 write them, so the held array
	/// needs at least 22 elements. Only index 0 starts with ammo (300); every other slot starts at
	/// 0.
	/// </summary>
	public int[] wholeAmmo = new int[10];//ammos of bullets for each weapon
	public int[] gunPrice = new int[10];//weapon price
	public float gunUnlockPriceMult = 1.5f;//shop weapon price multiplier

	/// <summary>
	/// Static per-run counters raised by earnCount and earnCount_money. They are never saved, so
	/// each launch starts them at 0.
	/// </summary>
	[System.NonSerialized]
	public static int earnGoldCount;//count for earning free gold
	[System.NonSerialized]
	public static int earnMoneyCount;//count for earning free money
	
	/// <summary>
	/// Uses indexes 0 to 18, so at least 19 elements are needed. First-run seeding stores 0 for
	/// stages 0 and 1 and -1 for every later stage.
	/// </summary>
	public int[] mapClear = new int[10];//stage clear check
	/// <summary>
	/// Unlike the numeric fields, each entry is stored and read as a raw string without enc.
	/// First-run entries are a row of ten # characters. Indexes 0 to 18 are used, so at least 19
	/// elements are needed.
	/// </summary>
	public string[] bossSelect = new string[1];//boss can be enable if someone clear the stage

//upgrade value of player
	public float upgrade_infiniteBullet;//infinite bullet
	public float upgrade_noReload;//no reload
	public float upgrade_armor;//player armor
	public float upgrade_power;// att value
	public float upgrade_fireRate;//player fireRate
	public float upgrade_doubleXP;//get xp double
	public float upgrade_doubleCash;//get cah double
	public float upgrade_magazine;//magazine add
	
//upgrade prices of player ability
	public int price_armor;
	public int price_power;
	public int price_fireRate;
	public int price_doubleXP;
	public int price_doubleCash;
	public int price_magazine;
	
//ammo price
	public int[] ammoPrice = new int[1];//ammo price
	
//weapon upgrade value
	public float[] upgrade_weapon = new float[10];//upgrade weapon power

	
	/// <summary>
	/// Seeded to 0.46 on first run; save_touchSense overwrites it with the value it is given.
	/// </summary>
	public float touchSense;
	
	/// <summary>
	/// Seeded to 1 on first run; save_postFX overwrites it.
	/// </summary>
	public int postFX;//post effect on
	
	public int inAppCheck;//in app check

	/// <summary>
	/// Seeded to 0; save_gamblingCheck overwrites it rather than adding to it.
	/// </summary>
	public int gamblingCheck;	//daily bonus in lobby
	
	/// <summary>
	/// Copy of the plain-int counter as Start read it from storage. The button_cheat branch zeroes
	/// storage without changing this field.
	/// </summary>
	public int cheatCheck;//check cheat
	
	/// <summary>
	/// save_popUpCheck adds to it, and Main re-reads it from storage.
	/// </summary>
	public int popUpCheck;//popUp

	/// <summary>
	/// Unity runs every Awake in a scene before any Start, so when Start in any script reads these
	/// fields, startData has already seeded missing keys and loaded every value.
	/// </summary>
	void Awake() {
		startData();
	}
	/// <summary>
	/// Branches on whether an object named startSceneObject exists in the scene. With it, a second
	/// group of keys is zeroed when the first key of that group is missing. Without it, an optional
	/// reset runs and the value-limit counter is updated and checked.
	/// </summary>
	void Start() {
	
		if(GameObject.Find ("startSceneObject")) {//set value first time
			// On a fresh install, startData (called from Awake) has already written this key. This
			// block therefore runs only when startData's sentinel exists but this key does not.
			if(!PlayerPrefs.HasKey("g41u8rr70i")) {
				
				PlayerPrefs.SetString("g41u8rr70i",enc(0));
				PlayerPrefs.SetString("g41u8rr70idid",enc(0));
				PlayerPrefs.SetString("g41u8rr70i4t4",enc(0));
				PlayerPrefs.SetString("g41u8rr70i7j",enc(0));
				PlayerPrefs.SetString("g41u8rr70i34f",enc(0));
				PlayerPrefs.SetString("g41u8rr70ivr3",enc(0));
				PlayerPrefs.SetString("g41u8rr70ias3",enc(0));
				PlayerPrefs.SetString("g41u8rr70ijk8r",enc(0));
				PlayerPrefs.SetString("g41u8rr70i2fh",enc(0));
				PlayerPrefs.SetString("g41u8rr70i9rje",enc(0));
				PlayerPrefs.SetString("g41u8rr70imdi3",enc(0));
				PlayerPrefs.SetString("g41u8rr70idieq",enc(0));
				PlayerPrefs.SetString("g41u8rr70ijd83",enc(0));
				PlayerPrefs.SetString("g41u8rr70i93jd83",enc(0));
				PlayerPrefs.SetString("g41u8rr70icjue33",enc(0));
				PlayerPrefs.SetString("g41u8rr70i9kjdy2s",enc(0));
				PlayerPrefs.SetString("g41u8rr70i8jede722",enc(0));
				PlayerPrefs.SetString("g41u8rr70i1e4566",enc(0));
				PlayerPrefs.SetString("g41u8rr70i8553fr4",enc(0));
				PlayerPrefs.SetString("g41u8rr70i43rt343",enc(0));

				// These entries are written with SetInt and SetFloat as plain numbers, not enc
				// strings. A reader must use GetInt or GetFloat on them, not dec.
				PlayerPrefs.SetInt("eu8",0);
				PlayerPrefs.SetInt("eu8sdf",0);
				PlayerPrefs.SetInt("eu84rf",0);
				PlayerPrefs.SetInt("eu8yhg",0);
				PlayerPrefs.SetInt("eu8gfe",0);
				PlayerPrefs.SetInt("eu83tg",0);
				PlayerPrefs.SetInt("eu88jg",0);
				PlayerPrefs.SetInt("eu8xsde",0);
				PlayerPrefs.SetInt("eu8qef",0);
				PlayerPrefs.SetInt("eu8hytr",0);
				
				// GetFloat returns 0 for a missing key anyway, so zeroing these floats mainly
				// makes the keys exist.
				PlayerPrefs.SetFloat("j343dff",0);
				PlayerPrefs.SetFloat("j34huy6",0);
				PlayerPrefs.SetFloat("j34d23f",0);
				PlayerPrefs.SetFloat("j34ju67",0);
				PlayerPrefs.SetFloat("j34nju",0);
				PlayerPrefs.SetFloat("j3423d",0);
				PlayerPrefs.SetFloat("j34jut",0);
				PlayerPrefs.SetFloat("j343ff",0);
				PlayerPrefs.SetFloat("j347hg",0);
				PlayerPrefs.SetFloat("j3412frf",0);
				
				print ("set var");
			}
		} else {
			// StartCoroutine runs reset up to its first yield at once, so DeleteAll has already
			// happened when the next line runs, while the reload waits a second. The counter read
			// below then gets GetInt's default of 0, and the money and gold tests use the values
			// loaded in Awake.
			if(resetOn) StartCoroutine(reset());
			
			// GetInt returns 0 when this key is absent.
			cheatCheck = PlayerPrefs.GetInt("8ejjrue**^%hh__9i4if9__");
						
			// In a scene holding an object named button_cheat, the stored counter is cleared and
			// neither the limit test nor the quit check runs.
			if(GameObject.Find ("button_cheat")) {
				// Only storage is cleared; the cheatCheck field keeps the count read just above.
				PlayerPrefs.SetInt("8ejjrue**^%hh__9i4if9__",0);
			} else {
				// Random.Range with int arguments excludes the upper bound, so results run from 0
				// to 99 and only 71 to 99 pass. That gives 29 chances in 100 that this Start tests
				// the balances.
				if(Random.Range(0,100) > 70) {
					// Either balance over its limit raises the count by one. For example, money
					// 9000001 with gold 0 passes, and money 9000000 with gold 30000 does not.
					if(money > 9000000 || gold > 30000) {
						// The field and storage are updated together here, so both hold the raised
						// count.
						cheatCheck = cheatCheck + 1;
						PlayerPrefs.SetInt("8ejjrue**^%hh__9i4if9__",cheatCheck);
					}
				}
				
				// Reads storage rather than the field, so raises from earlier runs count too. The
				// fourth raise stores 4 and the application quits. Application.Quit does nothing
				// when running in the editor.
				if(PlayerPrefs.GetInt("8ejjrue**^%hh__9i4if9__") > 3) {
					Application.Quit();
				}
			}
		}
	}
	
	/// <summary>
	/// Clears every PlayerPrefs key, waits one second of scaled game time, then calls startData.
	/// startData finds the sentinel gone, writes all defaults again and reloads the fields. Until
	/// the wait ends the fields still hold the old values, and if Time.timeScale is 0 the wait
	/// never ends.
	/// </summary>
	public IEnumerator reset(){//reset data
		// DeleteAll removes every key the game has written, including the plain SetInt and
		// SetFloat entries, not only the enc strings.
		PlayerPrefs.DeleteAll ();
		yield return new WaitForSeconds(1);
		// With the sentinel gone, startData reseeds every default before reloading the fields.
		startData();
		print ("reset");
	}
	
	/// <summary>
	/// Runs in two phases in a fixed order: seeding, only when the score key used as sentinel is
	/// absent, and loading, which always runs. Loading must come after seeding because GetString
	/// returns an empty string for a missing key. dec turns an empty string into a null result, and
	/// float.Parse throws on null.
	/// </summary>
	public void startData() {
		// The sentinel is written first inside this block. If seeding stopped partway, the next
		// call would skip seeding and load only whatever keys already exist.
		if(!PlayerPrefs.HasKey("sldsom_dko_k")) {
			//game data setting
			
			PlayerPrefs.SetString("sldsom_dko_k",enc(0));
			
			PlayerPrefs.SetString("cioejk",enc(0));//is connected with openfeint.
			PlayerPrefs.SetString("sotklk",enc(0));//cout viewing advertise
			PlayerPrefs.SetString("sokktklk",enc(0));//rank
			PlayerPrefs.SetString("ikyyy",enc(0));//is first time start
			PlayerPrefs.SetString("ikykkjkyy",enc(0));//playing time
			PlayerPrefs.SetString("ikjyyuukjh",enc(0));//count for rate
			
			//game data setting
			PlayerPrefs.SetString("xidkooikl",enc(0));//equip weapon
			// Level and map level both start at 0.
			PlayerPrefs.SetString("xidkooikluuu",enc(0));//user level
			PlayerPrefs.SetString("diiekdjlsll",enc(0));//map level
			PlayerPrefs.SetString("mhtcvhi6",enc(0));//user xp

			
			//start attribute
			PlayerPrefs.SetString("gyghhhjkhkj",enc(4));//grenade
			// enc takes a float, so these int literals convert implicitly. Tracing enc(3000): it
			// formats "3000", maps 3 to & and each 0 to 8, and stores "&888"; dec maps that back
			// and parses 3000.
			PlayerPrefs.SetString("zswzszx",enc(3));//health kit
			PlayerPrefs.SetString("kljljkln",enc(3000));//money
			PlayerPrefs.SetString("bnvhft",enc(3));//gold

			// All upgrades start at 0; etcUpgradeReset later writes these same zeros.
			PlayerPrefs.SetString("bbionionoin",enc(0));//upgrade_infiniteBullet
			PlayerPrefs.SetString("crxressfvhv",enc(0));//upgrade_noReload
			PlayerPrefs.SetString("mnvdrtyu_ie39",enc(0));//upgrade_armor
			PlayerPrefs.SetString("mnvdrtyu",enc(0));//upgrade_power
			PlayerPrefs.SetString("pyhtrwqs",enc(0));//upgrade_fireRate
			PlayerPrefs.SetString("mnbvcfry",enc(0));//upgrade_doubleXP
			PlayerPrefs.SetString("rercghjiu",enc(0));//upgrade_doubleCash
			PlayerPrefs.SetString("rercg8hhgt",enc(0));//upgrade_magazine

			
			//start weapon prices
			PlayerPrefs.SetString("mnvsxchtj_494jf",enc(6));//price_armor
			// These starting prices differ from the ones etcUpgradeReset writes: armor 6 against
			// 4, power 12 against 8, fire rate 8 against 6, double XP 6 against 12, magazine 6
			// against 8. Double cash is 19 in both.
			PlayerPrefs.SetString("mnvsxchtj",enc(12));//price_power
			PlayerPrefs.SetString("pyhtykejecue",enc(8));//price_fireRate
			PlayerPrefs.SetString("mnb,kkjdj",enc(6));//price_doubleXP
			PlayerPrefs.SetString("rercg389jdjd",enc(19));//price_doubleCash
			PlayerPrefs.SetString("rercg38987jh",enc(6));//price_magazine
				
			//weapon upgrades
			PlayerPrefs.SetString("mnvsxchtjdcc",enc(-1));//weapon_upgrade
			// Every weapon slot, slot 0 included, starts at -1 here, while gunBuyReset writes 0
			// for slot 0. enc(-1) maps "-1" to "4k", and dec turns that back into -1.
			PlayerPrefs.SetString("mnvsxchtj43rhr",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjkgfrs",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjwsdfgds",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjmjuktr",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjvvdw3",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjj6rr",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjwaq3",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjko86t",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjvgy57f",enc(-1));
			PlayerPrefs.SetString("mnv984_djdu_3",enc(-1));
			PlayerPrefs.SetString("mnv9dkdn677jjd",enc(-1));
			PlayerPrefs.SetString("mn9jjuh2h4jfjo",enc(-1));
			PlayerPrefs.SetString("mnvsxchtnh88jh",enc(-1));
			PlayerPrefs.SetString("mnvsxchtbju7867",enc(-1));
			PlayerPrefs.SetString("mnvsxchtjj865rfs4",enc(-1));
			PlayerPrefs.SetString("mnvrkdfk9445jh",enc(-1));
			PlayerPrefs.SetString("mnvdjd94ir8fjsd867",enc(-1));
			PlayerPrefs.SetString("mnv9944jjfud3hdhdhs4",enc(-1));
			PlayerPrefs.SetString("mnvsxchtgt5fs4",enc(-1));
			PlayerPrefs.SetString("mnvrkd948_94jh",enc(-1));
			PlayerPrefs.SetString("mnvdjd5059f_fkr94867",enc(-1));
			PlayerPrefs.SetString("mnv994kf8k__dk494",enc(-1));
			PlayerPrefs.SetString("mnvsxchtgt8j88hhjh",enc(-1));
			PlayerPrefs.SetString("mnvrk_9*&hjh",enc(-1));
			PlayerPrefs.SetString("mnvdjd_(jhh4867",enc(-1));
			PlayerPrefs.SetString("mnv999ujhhk494",enc(-1));
			PlayerPrefs.SetString("mnvsxc9jh__s4",enc(-1));
			PlayerPrefs.SetString("mnvr6yhi_94jh",enc(-1));
			PlayerPrefs.SetString("mnvsxc____909idks4",enc(-1));


			
			//start ammo amount
			PlayerPrefs.SetString("pyhtrwk94",enc(300));
			// Only the first ammo slot starts with 300 rounds; every other slot starts at 0.
			PlayerPrefs.SetString("pyhtktr44",enc(0));
			PlayerPrefs.SetString("pyhtfgd23ef",enc(0));
			PlayerPrefs.SetString("pyht9hg5ed",enc(0));
			PlayerPrefs.SetString("pyhtaefg",enc(0));
			PlayerPrefs.SetString("pyhtkiogee",enc(0));
			PlayerPrefs.SetString("pyhtreg565",enc(0));
			PlayerPrefs.SetString("pyhtmuter4",enc(0));
			PlayerPrefs.SetString("pyhtaw4gyh",enc(0));
			PlayerPrefs.SetString("pyhtjojy66",enc(0));
			PlayerPrefs.SetString("j8344uter4",enc(0));
			PlayerPrefs.SetString("py4594jfgyh",enc(0));
			PlayerPrefs.SetString("p484jjk_66",enc(0));
			PlayerPrefs.SetString("pyhtk9yytfe",enc(0));
			PlayerPrefs.SetString("pyhtgdee4g",enc(0));
			PlayerPrefs.SetString("pyhjkjhf4d",enc(0));
			PlayerPrefs.SetString("p4847djjdee4g",enc(0));
			PlayerPrefs.SetString("p484j9kkskhjkjhf4d",enc(0));
			PlayerPrefs.SetString("p4849__98jkjhf4d",enc(0));
			PlayerPrefs.SetString("pyhjkjhf4d___jk8&*_",enc(0));
			PlayerPrefs.SetString("p4847d__98ud^&_",enc(0));
			PlayerPrefs.SetString("p484j9k99098__989*_",enc(0));
			PlayerPrefs.SetString("p4849__98j98*(9_99)",enc(0));
			PlayerPrefs.SetString("pyhjk__0999_&^_",enc(0));
			PlayerPrefs.SetString("p4847dj--_98999",enc(0));
			PlayerPrefs.SetString("p484j9k7877348__9jk___",enc(0));
			PlayerPrefs.SetString("p4840398__9dfsdk__439",enc(0));
			PlayerPrefs.SetString("py934kk__9d_dds__",enc(0));
			
			
			//map clear setting
			PlayerPrefs.SetString("diklrwk94",enc(0));
			// Stages 0 and 1 start at 0, every later stage at -1.
			PlayerPrefs.SetString("diklktr44",enc(0));
			PlayerPrefs.SetString("diklfgd23ef",enc(-1));
			PlayerPrefs.SetString("dikl9hg5ed",enc(-1));
			PlayerPrefs.SetString("diklaefg",enc(-1));
			PlayerPrefs.SetString("diklkiogee",enc(-1));
			PlayerPrefs.SetString("diklreg565",enc(-1));
			PlayerPrefs.SetString("diklmuter4",enc(-1));
			PlayerPrefs.SetString("diklaw4gyh",enc(-1));
			PlayerPrefs.SetString("dikljojy66",enc(-1));
			PlayerPrefs.SetString("dikljojy66g",enc(-1));
			PlayerPrefs.SetString("dikljojyjg9",enc(-1));
			PlayerPrefs.SetString("dikljo789uhu",enc(-1));
			PlayerPrefs.SetString("diklj8uyt6",enc(-1));
			PlayerPrefs.SetString("dikljjfrde4r",enc(-1));
			PlayerPrefs.SetString("dikljo98776y",enc(-1));
			PlayerPrefs.SetString("dikljogfe3ttyh",enc(-1));
			PlayerPrefs.SetString("dikljkj987y",enc(-1));
			PlayerPrefs.SetString("diklmnklkgf",enc(-1));
			PlayerPrefs.SetString("dikljk_999k_89y_",enc(-1));
			PlayerPrefs.SetString("dikl83_kkfi_90kgf___re83",enc(-1));
			PlayerPrefs.SetString("dik94kki_9f___9k_993k",enc(-1));
			PlayerPrefs.SetString("dikled44rfft",enc(-1));
			PlayerPrefs.SetString("dikljogfe3ttyh__",enc(-1));
			PlayerPrefs.SetString("dikljkj987y_",enc(-1));
			PlayerPrefs.SetString("diklmnklkgf___re83",enc(-1));
			PlayerPrefs.SetString("dikled44rfft__993k",enc(-1));
			
			   
			//boss stage select
			PlayerPrefs.SetString("diklrwk94_btr","##########");
			// Boss entries are written as plain text with no enc, and startData reads them back
			// with GetString alone, so the stored string comes back unchanged.
			PlayerPrefs.SetString("diklktr44_btr","##########");
			PlayerPrefs.SetString("diklfgd23ef_btr","##########");
			PlayerPrefs.SetString("dikl9hg5ed_btr","##########");
			PlayerPrefs.SetString("diklaefg_btr","##########");
			PlayerPrefs.SetString("diklkiogee_btr","##########");
			PlayerPrefs.SetString("diklreg565_btr","##########");
			PlayerPrefs.SetString("diklmuter4_btr","##########");
			PlayerPrefs.SetString("diklaw4gyh_btr","##########");
			PlayerPrefs.SetString("dikljojy66_btr","##########");
			PlayerPrefs.SetString("dikljojy66g_btr","##########");
			PlayerPrefs.SetString("dikljojyjg9_btr","##########");
			PlayerPrefs.SetString("dikljo789uhu_btr","##########");
			PlayerPrefs.SetString("diklj8uyt6_btr","##########");
			PlayerPrefs.SetString("dikljjfrde4r_btr","##########");
			PlayerPrefs.SetString("dikljo98776y_btr","##########");
			PlayerPrefs.SetString("dikljogfe3ttyh_btr","##########");
			PlayerPrefs.SetString("dikljkj987y_btr","##########");
			PlayerPrefs.SetString("diklmnklkgf_btr","##########");
			PlayerPrefs.SetString("dikljkj_994_9outr_39","##########");
			PlayerPrefs.SetString("diklm_9i4*_i9jd","##########");
			PlayerPrefs.SetString("dikl9i4___99kdi_8","##########");
			PlayerPrefs.SetString("dikled44rfft_btr","##########");
			PlayerPrefs.SetString("dikljogfe3ttyh_btr__","##########");
			PlayerPrefs.SetString("dikljkj987y_btr_39","##########");
			PlayerPrefs.SetString("diklmnklkgf_btr_8jd","##########");
			PlayerPrefs.SetString("dikled44rfft_btr_8","##########");
			
			PlayerPrefs.SetString("ocldoo430j",enc(0));//install days
			
			// With the invariant culture, 0.46f formats as "0.46", so the decimal point is always
			// '.' and has a mapping in encryptStr.
			PlayerPrefs.SetString("dkiel039djj_28",enc(0.46f));//touch sensitivity
			
			//pack buy check
			PlayerPrefs.SetString("ocl_e97mjdjnh",enc(0));
			// Every pack entry starts at 0; this class loads and writes indexes 0 to 7.
			PlayerPrefs.SetString("ocl9jdh8qnjxn",enc(0));
			PlayerPrefs.SetString("oclkrik84849mj",enc(0));
			PlayerPrefs.SetString("ocl_e97mjdjnh98__",enc(0));
			PlayerPrefs.SetString("ocl9jdh8q_8jxn",enc(0));
			PlayerPrefs.SetString("8j_9k849mj",enc(0));
			PlayerPrefs.SetString("ocl_e909kke_&jnh",enc(0));
			PlayerPrefs.SetString("*&%J((h8qnjxn",enc(0));
			PlayerPrefs.SetString("oc*jkkd__84849mj",enc(0));
			PlayerPrefs.SetString("p4849f_984jkf_9d_di_",enc(0));
			
			//post FX check
			PlayerPrefs.SetString("iekpclqc93_kdjm3",enc(1));
			
			//game data setting
			PlayerPrefs.SetInt("diie_cjr_iejj5_fk",0);//is connected with openfeint.
			// Plain SetInt entries like these bypass enc, and startData does not load them into
			// any field.
			PlayerPrefs.SetInt("iiekejfju_e93kfm1",0);//is rated
			PlayerPrefs.SetInt("ijjh7u7yugt866f6ftt",0);//rate yes, no, later
			
			// Encoded like the counters above, so it loads through dec into gamblingCheck.
			PlayerPrefs.SetString("ir4fje484ufjf_dfkfjj",enc(0));//gambling Check
			
			PlayerPrefs.SetInt("dkd93ii_did_di9834",0);//popUp plag
			
			PlayerPrefs.SetInt("sdk87hh93_dk_39",0);//bool donation
			
			PlayerPrefs.SetInt("sdkk993_dk_=3jd9",0);//donation reward number
			// Empty strings are stored raw, not through enc. Passing one to dec would throw,
			// because its loop never runs and leaves the result null.
			PlayerPrefs.SetString("sdkk993_dk_=3jd9_sdSS",string.Empty);//donation reset number
			PlayerPrefs.SetString("sdkk993_dk_=3jd9_sd",string.Empty);//donation

			PlayerPrefs.SetInt("sdkk993_d94if__39__",0);//donation reward number
			
			// Two separate plain-int keys; Start reads and writes only the second one.
			PlayerPrefs.SetInt("8ejjrue**^%hh__",0);//cheat check
			
			PlayerPrefs.SetInt("8ejjrue**^%hh__9i4if9__",0);//cheat check
			
			PlayerPrefs.SetInt("8ej8rj9__98j9i4if9__",0);//cheat ad
			
			// Loaded into popUpCheck at the end of startData and again by Main.
			PlayerPrefs.SetString("hy56rf__kr943ki9i7khkuku9if",enc(0));//popUp Check
			
			
			//first tutorial check
			PlayerPrefs.SetInt("asdf___fd93udu__dk8_3",0);
			PlayerPrefs.SetInt("fjjr__94ir89_9ir13348jr",0);
			
			PlayerPrefs.SetInt("fjjr__94i9jj_9_99ir133",0);
			PlayerPrefs.SetInt("fjjr__jjjf843j_____3",0);
			PlayerPrefs.SetInt("fjjr__94ir80i49__dd__f33",0);
			PlayerPrefs.SetInt("fjjr__9aqxik_kkk133",0);
			// The only entry in this group that starts at 1 instead of 0.
			PlayerPrefs.SetInt("niiekjjfio_oii893",1);
			
			// etcUpgradeReset sets this int key and the float key below back to 0.
			PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",0);

			
			PlayerPrefs.SetFloat("kdjde_ieiidjfu499if",0);
			
			PlayerPrefs.SetInt("fjjr_oikk9_934i___r133",0);

			
			PlayerPrefs.SetFloat("kdjde_ie888jj99if",0);
			
			PlayerPrefs.SetFloat("kdjdehh790iio9if",0);
			
			PlayerPrefs.SetFloat("kdjdeiuoh77yy99if",0);
			
			PlayerPrefs.SetFloat("kdjdek787khkuku9if",0);
			
			

			// These are the same keys and zeros that Start writes in the startSceneObject scene.
			// Seeding them here means a fresh install already has them when Start runs.
			PlayerPrefs.SetString("g41u8rr70i",enc(0));
			PlayerPrefs.SetString("g41u8rr70idid",enc(0));
			PlayerPrefs.SetString("g41u8rr70i4t4",enc(0));
			PlayerPrefs.SetString("g41u8rr70i7j",enc(0));
			PlayerPrefs.SetString("g41u8rr70i34f",enc(0));
			PlayerPrefs.SetString("g41u8rr70ivr3",enc(0));
			PlayerPrefs.SetString("g41u8rr70ias3",enc(0));
			PlayerPrefs.SetString("g41u8rr70ijk8r",enc(0));
			PlayerPrefs.SetString("g41u8rr70i2fh",enc(0));
			PlayerPrefs.SetString("g41u8rr70i9rje",enc(0));
			PlayerPrefs.SetString("g41u8rr70imdi3",enc(0));
			PlayerPrefs.SetString("g41u8rr70idieq",enc(0));
			PlayerPrefs.SetString("g41u8rr70ijd83",enc(0));
			PlayerPrefs.SetString("g41u8rr70i93jd83",enc(0));
			PlayerPrefs.SetString("g41u8rr70icjue33",enc(0));
			PlayerPrefs.SetString("g41u8rr70i9kjdy2s",enc(0));
			PlayerPrefs.SetString("g41u8rr70i8jede722",enc(0));
			PlayerPrefs.SetString("g41u8rr70i1e4566",enc(0));
			PlayerPrefs.SetString("g41u8rr70i8553fr4",enc(0));
			PlayerPrefs.SetString("g41u8rr70i43rt343",enc(0));

			// Plain int and float entries, seeded here with the same zeros Start uses.
			PlayerPrefs.SetInt("eu8",0);
			PlayerPrefs.SetInt("eu8sdf",0);
			PlayerPrefs.SetInt("eu84rf",0);
			PlayerPrefs.SetInt("eu8yhg",0);
			PlayerPrefs.SetInt("eu8gfe",0);
			PlayerPrefs.SetInt("eu83tg",0);
			PlayerPrefs.SetInt("eu88jg",0);
			PlayerPrefs.SetInt("eu8xsde",0);
			PlayerPrefs.SetInt("eu8qef",0);
			PlayerPrefs.SetInt("eu8hytr",0);
			
			PlayerPrefs.SetFloat("j343dff",0);
			PlayerPrefs.SetFloat("j34huy6",0);
			PlayerPrefs.SetFloat("j34d23f",0);
			PlayerPrefs.SetFloat("j34ju67",0);
			PlayerPrefs.SetFloat("j34nju",0);
			PlayerPrefs.SetFloat("j3423d",0);
			PlayerPrefs.SetFloat("j34jut",0);
			PlayerPrefs.SetFloat("j343ff",0);
			PlayerPrefs.SetFloat("j347hg",0);
			PlayerPrefs.SetFloat("j3412frf",0);
		}
		
		//set checked data
		score = dec(PlayerPrefs.GetString("sldsom_dko_k"));
		// Integer fields are filled by casting dec's float, which truncates toward zero.
		rankCheck = (int)dec(PlayerPrefs.GetString("cioejk"));//is connected with openfeint.
		adVertiseCount = (int)dec(PlayerPrefs.GetString("sotklk"));//cout viewing advertise
		rank = (int)dec(PlayerPrefs.GetString("sokktklk"));//rank
		startCheck = (int)dec(PlayerPrefs.GetString("ikyyy"));//is first time start
		playTime = (int)dec(PlayerPrefs.GetString("ikykkjkyy"));//playing time
		// Each field loads from its own key, and that key must stay identical to the one its
		// setter writes, or a saved change would not be reloaded.
		rateCheck = (int)dec(PlayerPrefs.GetString("ikjyyuukjh"));//count for rate
		
		equip = (int)dec(PlayerPrefs.GetString("xidkooikl"));//equip weapon
		level = (int)dec(PlayerPrefs.GetString("xidkooikluuu"));//user level
		
		mapLevel = dec(PlayerPrefs.GetString("diiekdjlsll"));//map level
		xp = dec(PlayerPrefs.GetString("mhtcvhi6"));//user xp
		
		grenade = (int)dec(PlayerPrefs.GetString("gyghhhjkhkj"));//grenade
		healthKit = (int)dec(PlayerPrefs.GetString("zswzszx"));//health kit
		money = (int)dec(PlayerPrefs.GetString("kljljkln"));//money
		gold = (int)dec(PlayerPrefs.GetString("bnvhft"));//gold
		
		// Upgrade values stay floats, so fractional amounts passed to save_armor and the other
		// upgrade setters keep their fraction.
		upgrade_infiniteBullet = dec(PlayerPrefs.GetString("bbionionoin"));//upgrade_infiniteBullet
		upgrade_noReload = dec(PlayerPrefs.GetString("crxressfvhv"));//upgrade_noReload
		upgrade_armor = dec(PlayerPrefs.GetString("mnvdrtyu_ie39"));//upgrade_armor
		upgrade_power = dec(PlayerPrefs.GetString("mnvdrtyu"));//upgrade_power
		upgrade_fireRate = dec(PlayerPrefs.GetString("pyhtrwqs"));//upgrade_fireRate
		upgrade_doubleXP = dec(PlayerPrefs.GetString("mnbvcfry"));//upgrade_doubleXP
		upgrade_doubleCash = dec(PlayerPrefs.GetString("rercghjiu"));//upgrade_doubleCash
		upgrade_magazine = dec(PlayerPrefs.GetString("rercg8hhgt"));//upgrade_magazine
		
		// The casts lose nothing here, because every setter stores these prices as ints.
		price_armor = (int)dec(PlayerPrefs.GetString("mnvsxchtj_494jf"));//price_armor
		price_power = (int)dec(PlayerPrefs.GetString("mnvsxchtj"));//price_power
		price_fireRate = (int)dec(PlayerPrefs.GetString("pyhtykejecue"));//price_fireRate
		price_doubleXP = (int)dec(PlayerPrefs.GetString("mnb,kkjdj"));//price_doubleXP
		price_doubleCash = (int)dec(PlayerPrefs.GetString("rercg389jdjd"));//price_doubleCash
		price_magazine = (int)dec(PlayerPrefs.GetString("rercg38987jh"));//price_magazine
		
		//weapon upgrade
		upgrade_weapon[0] = dec(PlayerPrefs.GetString("mnvsxchtjdcc"));//weapon_upgrade
		// Loads slots 0 to 21, so upgrade_weapon must hold at least 22 elements. An index past the
		// end throws IndexOutOfRangeException and stops startData before the remaining fields
		// load.
		upgrade_weapon[1] = dec(PlayerPrefs.GetString("mnvsxchtj43rhr"));
		upgrade_weapon[2] = dec(PlayerPrefs.GetString("mnvsxchtjkgfrs"));
		upgrade_weapon[3] = dec(PlayerPrefs.GetString("mnvsxchtjwsdfgds"));
		upgrade_weapon[4] = dec(PlayerPrefs.GetString("mnvsxchtjmjuktr"));
		upgrade_weapon[5] = dec(PlayerPrefs.GetString("mnvsxchtjvvdw3"));
		upgrade_weapon[6] = dec(PlayerPrefs.GetString("mnvsxchtjj6rr"));
		upgrade_weapon[7] = dec(PlayerPrefs.GetString("mnvsxchtjwaq3"));
		upgrade_weapon[8] = dec(PlayerPrefs.GetString("mnvsxchtjko86t"));
		upgrade_weapon[9] = dec(PlayerPrefs.GetString("mnvsxchtjvgy57f"));
		upgrade_weapon[10] = dec(PlayerPrefs.GetString("mnv984_djdu_3"));
		upgrade_weapon[11] = dec(PlayerPrefs.GetString("mnv9dkdn677jjd"));
		upgrade_weapon[12] = dec(PlayerPrefs.GetString("mn9jjuh2h4jfjo"));
		upgrade_weapon[13] = dec(PlayerPrefs.GetString("mnvsxchtnh88jh"));
		upgrade_weapon[14] = dec(PlayerPrefs.GetString("mnvsxchtbju7867"));
		upgrade_weapon[15] = dec(PlayerPrefs.GetString("mnvsxchtjj865rfs4"));
		upgrade_weapon[16] = dec(PlayerPrefs.GetString("mnvrkdfk9445jh"));
		upgrade_weapon[17] = dec(PlayerPrefs.GetString("mnvdjd94ir8fjsd867"));
		upgrade_weapon[18] = dec(PlayerPrefs.GetString("mnv9944jjfud3hdhdhs4"));
		upgrade_weapon[19] = dec(PlayerPrefs.GetString("mnvsxchtgt5fs4"));
		upgrade_weapon[20] = dec(PlayerPrefs.GetString("mnvrkd948_94jh"));
		upgrade_weapon[21] = dec(PlayerPrefs.GetString("mnvdjd5059f_fkr94867"));

		
		//count ammos
		wholeAmmo[0] = (int)dec(PlayerPrefs.GetString("pyhtrwk94"));
		// Each index is paired with a fixed key that save_ammo and save_ammo2 also use. Changing a
		// key in one place without the others separates reads from writes.
		wholeAmmo[1] = (int)dec(PlayerPrefs.GetString("pyhtktr44"));
		wholeAmmo[2] = (int)dec(PlayerPrefs.GetString("pyhtfgd23ef"));
		wholeAmmo[3] = (int)dec(PlayerPrefs.GetString("pyht9hg5ed"));
		wholeAmmo[4] = (int)dec(PlayerPrefs.GetString("pyhtaefg"));
		wholeAmmo[5] = (int)dec(PlayerPrefs.GetString("pyhtkiogee"));
		wholeAmmo[6] = (int)dec(PlayerPrefs.GetString("pyhtreg565"));
		wholeAmmo[7] = (int)dec(PlayerPrefs.GetString("pyhtmuter4"));
		wholeAmmo[8] = (int)dec(PlayerPrefs.GetString("pyhtaw4gyh"));
		wholeAmmo[9] = (int)dec(PlayerPrefs.GetString("pyhtjojy66"));
		wholeAmmo[10] = (int)dec(PlayerPrefs.GetString("j8344uter4"));
		wholeAmmo[11] = (int)dec(PlayerPrefs.GetString("py4594jfgyh"));
		wholeAmmo[12] = (int)dec(PlayerPrefs.GetString("p484jjk_66"));
		wholeAmmo[13] = (int)dec(PlayerPrefs.GetString("pyhtk9yytfe"));
		wholeAmmo[14] = (int)dec(PlayerPrefs.GetString("pyhtgdee4g"));
		wholeAmmo[15] = (int)dec(PlayerPrefs.GetString("pyhjkjhf4d"));
		wholeAmmo[16] = (int)dec(PlayerPrefs.GetString("p4847djjdee4g"));
		wholeAmmo[17] = (int)dec(PlayerPrefs.GetString("p484j9kkskhjkjhf4d"));
		wholeAmmo[18] = (int)dec(PlayerPrefs.GetString("p4849__98jkjhf4d"));
		wholeAmmo[19] = (int)dec(PlayerPrefs.GetString("pyhjkjhf4d___jk8&*_"));
		wholeAmmo[20] = (int)dec(PlayerPrefs.GetString("p4847d__98ud^&_"));
		wholeAmmo[21] = (int)dec(PlayerPrefs.GetString("p484j9k99098__989*_"));
		
		
		//map clear check
		mapClear[0] = (int)dec(PlayerPrefs.GetString("diklrwk94"));
		// These index-to-key pairs must match the ones in save_mapClear.
		mapClear[1] = (int)dec(PlayerPrefs.GetString("diklktr44"));
		mapClear[2] = (int)dec(PlayerPrefs.GetString("diklfgd23ef"));
		mapClear[3] = (int)dec(PlayerPrefs.GetString("dikl9hg5ed"));
		mapClear[4] = (int)dec(PlayerPrefs.GetString("diklaefg"));
		mapClear[5] = (int)dec(PlayerPrefs.GetString("diklkiogee"));
		mapClear[6] = (int)dec(PlayerPrefs.GetString("diklreg565"));
		mapClear[7] = (int)dec(PlayerPrefs.GetString("diklmuter4"));
		mapClear[8] = (int)dec(PlayerPrefs.GetString("diklaw4gyh"));
		mapClear[9] = (int)dec(PlayerPrefs.GetString("dikljojy66"));
		mapClear[10] = (int)dec(PlayerPrefs.GetString("dikljojy66g"));
		mapClear[11] = (int)dec(PlayerPrefs.GetString("dikljojyjg9"));
		mapClear[12] = (int)dec(PlayerPrefs.GetString("dikljo789uhu"));
		mapClear[13] = (int)dec(PlayerPrefs.GetString("diklj8uyt6"));
		mapClear[14] = (int)dec(PlayerPrefs.GetString("dikljjfrde4r"));
		mapClear[15] = (int)dec(PlayerPrefs.GetString("dikljo98776y"));
		mapClear[16] = (int)dec(PlayerPrefs.GetString("dikljogfe3ttyh"));
		mapClear[17] = (int)dec(PlayerPrefs.GetString("dikljkj987y"));
		mapClear[18] = (int)dec(PlayerPrefs.GetString("diklmnklkgf"));
		
		//boss stage select
		bossSelect[0] = PlayerPrefs.GetString("diklrwk94_btr");
		// Entries come back exactly as stored, without dec.
		bossSelect[1] = PlayerPrefs.GetString("diklktr44_btr");
		bossSelect[2] = PlayerPrefs.GetString("diklfgd23ef_btr");
		bossSelect[3] = PlayerPrefs.GetString("dikl9hg5ed_btr");
		bossSelect[4] = PlayerPrefs.GetString("diklaefg_btr");
		bossSelect[5] = PlayerPrefs.GetString("diklkiogee_btr");
		bossSelect[6] = PlayerPrefs.GetString("diklreg565_btr");
		bossSelect[7] = PlayerPrefs.GetString("diklmuter4_btr");
		bossSelect[8] = PlayerPrefs.GetString("diklaw4gyh_btr");
		bossSelect[9] = PlayerPrefs.GetString("dikljojy66_btr");
		bossSelect[10] = PlayerPrefs.GetString("dikljojy66g_btr");
		bossSelect[11] = PlayerPrefs.GetString("dikljojyjg9_btr");
		bossSelect[12] = PlayerPrefs.GetString("dikljo789uhu_btr");
		bossSelect[13] = PlayerPrefs.GetString("diklj8uyt6_btr");
		bossSelect[14] = PlayerPrefs.GetString("dikljjfrde4r_btr");
		bossSelect[15] = PlayerPrefs.GetString("dikljo98776y_btr");
		bossSelect[16] = PlayerPrefs.GetString("dikljogfe3ttyh_btr");
		bossSelect[17] = PlayerPrefs.GetString("dikljkj987y_btr");
		bossSelect[18] = PlayerPrefs.GetString("diklmnklkgf_btr");

		
		
		days = (int)dec(PlayerPrefs.GetString("ocldoo430j"));
		
		// Kept as a float with its fraction, unlike most values loaded here.
		touchSense = dec(PlayerPrefs.GetString("dkiel039djj_28"));
		
		
		//pack buy check
		packBuyCheck[0] = (int)dec(PlayerPrefs.GetString("ocl_e97mjdjnh"));
		// Reads indexes 0 to 7, matching the cases in save_packBuyCheck.
		packBuyCheck[1] = (int)dec(PlayerPrefs.GetString("ocl9jdh8qnjxn"));
		packBuyCheck[2] = (int)dec(PlayerPrefs.GetString("oclkrik84849mj"));
		packBuyCheck[3] = (int)dec(PlayerPrefs.GetString("ocl_e97mjdjnh98__"));
		packBuyCheck[4] = (int)dec(PlayerPrefs.GetString("ocl9jdh8q_8jxn"));
		packBuyCheck[5] = (int)dec(PlayerPrefs.GetString("8j_9k849mj"));
		packBuyCheck[6] = (int)dec(PlayerPrefs.GetString("ocl_e909kke_&jnh"));
		packBuyCheck[7] = (int)dec(PlayerPrefs.GetString("*&%J((h8qnjxn"));
		
		postFX = (int)dec(PlayerPrefs.GetString("iekpclqc93_kdjm3"));
		
		gamblingCheck = (int)dec(PlayerPrefs.GetString("ir4fje484ufjf_dfkfjj"));
		
		// Main repeats this single read.
		popUpCheck = (int)dec(PlayerPrefs.GetString("hy56rf__kr943ki9i7khkuku9if"));
	}

	/// <summary>
	/// Adds value2 to the pack counter at index value1 (0 to 7) and stores it; any other index
	/// changes nothing. For example, value1 2 and value2 1 raise packBuyCheck[2] from 0 to 1.
	/// </summary>
	public void save_packBuyCheck(int value1, int value2) {
		// The branch only chooses the key; the addition is identical in every case.
		if(value1 == 0) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("ocl_e97mjdjnh",enc(packBuyCheck[value1]));
		} else if(value1 == 1) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("ocl9jdh8qnjxn",enc(packBuyCheck[value1]));
		} else if(value1 == 2) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("oclkrik84849mj",enc(packBuyCheck[value1]));
		} else if(value1 == 3) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("ocl_e97mjdjnh98__",enc(packBuyCheck[value1]));
		} else if(value1 == 4) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("ocl9jdh8q_8jxn",enc(packBuyCheck[value1]));
		} else if(value1 == 5) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("8j_9k849mj",enc(packBuyCheck[value1]));
		} else if(value1 == 6) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("ocl_e909kke_&jnh",enc(packBuyCheck[value1]));
		} else if(value1 == 7) {
			packBuyCheck[value1] += value2;
			PlayerPrefs.SetString("*&%J((h8qnjxn",enc(packBuyCheck[value1]));
		}
	}

	/// <summary>
	/// Adds amount, so the count only goes back down through a negative amount or a full reset.
	/// </summary>
	public void save_popUpCheck(int amount) {
		popUpCheck = popUpCheck + amount;
		PlayerPrefs.SetString("hy56rf__kr943ki9i7khkuku9if",enc(popUpCheck));
	}
	
	/// <summary>
	/// Overwrites the stored value with check instead of adding to it.
	/// </summary>
	public void save_gamblingCheck(int check) {
		gamblingCheck = check;
		PlayerPrefs.SetString("ir4fje484ufjf_dfkfjj",enc(gamblingCheck));
	}
	
	/// <summary>
	/// This adds amount to the day count.
	/// </summary>
	public void save_days(int amount) {
		// The stored result builds on the loaded field: starting from the seeded 0, two calls with
		// 1 store 2.
		days = days + amount;
		PlayerPrefs.SetString("ocldoo430j",enc(days));
	}
	
	/// <summary>
	/// Stores setting as given, with no range check.
	/// </summary>
	public void save_postFX(int setting) {
		postFX = setting;
		PlayerPrefs.SetString("iekpclqc93_kdjm3",enc(postFX));
	}
	
	/// <summary>
	/// Overwrites the equipped index with no range check.
	/// </summary>
	public void save_equip(int weapon) {//save equip weapon
		equip = weapon;
		PlayerPrefs.SetString("xidkooikl",enc(equip));
	}
	
	/// <summary>
	/// This adds amount to the level, so pass 1 to level up once.
	/// </summary>
	public void save_level(int amount) {//save user level
		level = level + amount;
		PlayerPrefs.SetString("xidkooikluuu",enc(level));
	}
	
	/// <summary>
	/// Adds to the current xp: from 0, calls with 10.5 and then 4.5 leave 15.
	/// </summary>
	public void save_xp(float amount) {//save user xp
		xp = xp + amount;
		PlayerPrefs.SetString("mhtcvhi6",enc(xp));
	}
	
	public void reset_xp() {//reset user xp
		xp = 0;
		PlayerPrefs.SetString("mhtcvhi6",enc(xp));
	}
	
	/// <summary>
	/// Overwrites rather than adds, unlike save_xp.
	/// </summary>
	public void save_mapLevel(float newMapLevel) {//save map level
		mapLevel = newMapLevel;
		PlayerPrefs.SetString("diiekdjlsll",enc(mapLevel));
	}
	
	/// <summary>
	/// The count is added to, so a negative amount spends items. Nothing here stops the count going
	/// below zero.
	/// </summary>
	public void save_grenade(int amount) {
		grenade = grenade + amount;
		PlayerPrefs.SetString("gyghhhjkhkj",enc(grenade));
	}
	
	/// <summary>
	/// Same add-and-store rule as save_grenade: an amount of -1 uses one kit.
	/// </summary>
	public void save_healthKit(int amount) {
		healthKit = healthKit + amount;
		PlayerPrefs.SetString("zswzszx",enc(healthKit));
	}
	
	/// <summary>
	/// The amount is added, so a negative amount spends money. The result is what Start compares
	/// against 9000000.
	/// </summary>
	public void save_money(int amount) {
		money = money + amount;
		PlayerPrefs.SetString("kljljkln",enc(money));
	}
	
	/// <summary>
	/// The amount is added, so a negative amount spends gold. The result is what Start compares
	/// against 30000.
	/// </summary>
	public void save_gold(int amount) {
		gold = gold + amount;
		PlayerPrefs.SetString("bnvhft",enc(gold));
	}
	
	/// <summary>
	/// This adds amount to the ammo of weapon (0 to 21). Other indexes are ignored.
	/// </summary>
	public void save_ammo(int weapon, int amount) {
		// The key chosen for each index must match the one startData reads for that index, or the
		// saved value would not be reloaded.
		if(weapon == 0) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtrwk94",enc(wholeAmmo[weapon]));
		} else if(weapon == 1) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtktr44",enc(wholeAmmo[weapon]));
		} else if(weapon == 2) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtfgd23ef",enc(wholeAmmo[weapon]));
		} else if(weapon == 3) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyht9hg5ed",enc(wholeAmmo[weapon]));
		} else if(weapon == 4) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtaefg",enc(wholeAmmo[weapon]));
		} else if(weapon == 5) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtkiogee",enc(wholeAmmo[weapon]));
		} else if(weapon == 6) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtreg565",enc(wholeAmmo[weapon]));
		} else if(weapon == 7) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtmuter4",enc(wholeAmmo[weapon]));
		} else if(weapon == 8) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtaw4gyh",enc(wholeAmmo[weapon]));
		} else if(weapon == 9) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtjojy66",enc(wholeAmmo[weapon]));
		} else if(weapon == 10) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("j8344uter4",enc(wholeAmmo[weapon]));
		} else if(weapon == 11) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("py4594jfgyh",enc(wholeAmmo[weapon]));
		} else if(weapon == 12) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("p484jjk_66",enc(wholeAmmo[weapon]));
		} else if(weapon == 13) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtk9yytfe",enc(wholeAmmo[weapon]));
		} else if(weapon == 14) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhtgdee4g",enc(wholeAmmo[weapon]));
		} else if(weapon == 15) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhjkjhf4d",enc(wholeAmmo[weapon]));
		} else if(weapon == 16) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("p4847djjdee4g",enc(wholeAmmo[weapon]));
		} else if(weapon == 17) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("p484j9kkskhjkjhf4d",enc(wholeAmmo[weapon]));
		} else if(weapon == 18) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("p4849__98jkjhf4d",enc(wholeAmmo[weapon]));
		} else if(weapon == 19) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("pyhjkjhf4d___jk8&*_",enc(wholeAmmo[weapon]));
		} else if(weapon == 20) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("p4847d__98ud^&_",enc(wholeAmmo[weapon]));
		} else if(weapon == 21) {
			wholeAmmo[weapon] = wholeAmmo[weapon] + amount;
			PlayerPrefs.SetString("p484j9k99098__989*_",enc(wholeAmmo[weapon]));
		}
	}
	
	/// <summary>
	/// This sets the ammo of weapon to exactly ammo, unlike save_ammo, which adds.
	/// </summary>
	public void save_ammo2(int weapon, int ammo) {
		// Uses the same index-to-key pairs as save_ammo; only the assignment differs.
		if(weapon == 0) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtrwk94",enc(wholeAmmo[weapon]));
		} else if(weapon == 1) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtktr44",enc(wholeAmmo[weapon]));
		} else if(weapon == 2) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtfgd23ef",enc(wholeAmmo[weapon]));
		} else if(weapon == 3) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyht9hg5ed",enc(wholeAmmo[weapon]));
		} else if(weapon == 4) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtaefg",enc(wholeAmmo[weapon]));
		} else if(weapon == 5) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtkiogee",enc(wholeAmmo[weapon]));
		} else if(weapon == 6) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtreg565",enc(wholeAmmo[weapon]));
		} else if(weapon == 7) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtmuter4",enc(wholeAmmo[weapon]));
		} else if(weapon == 8) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtaw4gyh",enc(wholeAmmo[weapon]));
		} else if(weapon == 9) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtjojy66",enc(wholeAmmo[weapon]));
		} else if(weapon == 10) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("j8344uter4",enc(wholeAmmo[weapon]));
		} else if(weapon == 11) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("py4594jfgyh",enc(wholeAmmo[weapon]));
		} else if(weapon == 12) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("p484jjk_66",enc(wholeAmmo[weapon]));
		} else if(weapon == 13) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtk9yytfe",enc(wholeAmmo[weapon]));
		} else if(weapon == 14) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhtgdee4g",enc(wholeAmmo[weapon]));
		} else if(weapon == 15) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhjkjhf4d",enc(wholeAmmo[weapon]));
		} else if(weapon == 16) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("p4847djjdee4g",enc(wholeAmmo[weapon]));
		} else if(weapon == 17) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("p484j9kkskhjkjhf4d",enc(wholeAmmo[weapon]));
		} else if(weapon == 18) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("p4849__98jkjhf4d",enc(wholeAmmo[weapon]));
		} else if(weapon == 19) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("pyhjkjhf4d___jk8&*_",enc(wholeAmmo[weapon]));
		} else if(weapon == 20) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("p4847d__98ud^&_",enc(wholeAmmo[weapon]));
		} else if(weapon == 21) {
			wholeAmmo[weapon] = ammo;
			PlayerPrefs.SetString("p484j9k99098__989*_",enc(wholeAmmo[weapon]));
		}
	}
	
	/// <summary>
	/// This stores boss as given, with no enc, matching how startData reads it.
	/// </summary>
	public void save_bossSelect(int stage, string boss) {//for save boss stage
		// A stage from 0 to 18 selects the key; any other value matches no branch and stores
		// nothing.
		if(stage == 0) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklrwk94_btr",bossSelect[stage]);
		} else if(stage == 1) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklktr44_btr",bossSelect[stage]);
		} else if(stage == 2) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklfgd23ef_btr",bossSelect[stage]);
		} else if(stage == 3) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikl9hg5ed_btr",bossSelect[stage]);
		} else if(stage == 4) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklaefg_btr",bossSelect[stage]);
		} else if(stage == 5) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklkiogee_btr",bossSelect[stage]);
		} else if(stage == 6) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklreg565_btr",bossSelect[stage]);
		} else if(stage == 7) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklmuter4_btr",bossSelect[stage]);
		} else if(stage == 8) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklaw4gyh_btr",bossSelect[stage]);
		} else if(stage == 9) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljojy66_btr",bossSelect[stage]);
		} else if(stage == 10) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljojy66g_btr",bossSelect[stage]);
		} else if(stage == 11) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljojyjg9_btr",bossSelect[stage]);
		} else if(stage == 12) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljo789uhu_btr",bossSelect[stage]);
		} else if(stage == 13) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklj8uyt6_btr",bossSelect[stage]);
		} else if(stage == 14) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljjfrde4r_btr",bossSelect[stage]);
		} else if(stage == 15) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljo98776y_btr",bossSelect[stage]);
		} else if(stage == 16) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljogfe3ttyh_btr",bossSelect[stage]);
		} else if(stage == 17) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("dikljkj987y_btr",bossSelect[stage]);
		} else if(stage == 18) {
			bossSelect[stage] = boss;
			PlayerPrefs.SetString("diklmnklkgf_btr",bossSelect[stage]);
		}
	}
	
	/// <summary>
	/// This adds amount to the clear value of stage (0 to 18). Adding 1 to a stage at -1
	/// gives 0.
	/// </summary>
	public void save_mapClear(int stage, int amount) {//save map clear
		// Keys match startData's mapClear reads. For example, stage 5 starts at -1, and two calls
		// with 1 leave it at 1.
		if(stage == 0) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklrwk94",enc(mapClear[stage]));
		} else if(stage == 1) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklktr44",enc(mapClear[stage]));
		} else if(stage == 2) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklfgd23ef",enc(mapClear[stage]));
		} else if(stage == 3) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikl9hg5ed",enc(mapClear[stage]));
		} else if(stage == 4) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklaefg",enc(mapClear[stage]));
		} else if(stage == 5) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklkiogee",enc(mapClear[stage]));
		} else if(stage == 6) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklreg565",enc(mapClear[stage]));
		} else if(stage == 7) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklmuter4",enc(mapClear[stage]));
		} else if(stage == 8) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklaw4gyh",enc(mapClear[stage]));
		} else if(stage == 9) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljojy66",enc(mapClear[stage]));
		} else if(stage == 10) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljojy66g",enc(mapClear[stage]));
		} else if(stage == 11) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljojyjg9",enc(mapClear[stage]));
		} else if(stage == 12) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljo789uhu",enc(mapClear[stage]));
		} else if(stage == 13) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklj8uyt6",enc(mapClear[stage]));
		} else if(stage == 14) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljjfrde4r",enc(mapClear[stage]));
		} else if(stage == 15) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljo98776y",enc(mapClear[stage]));
		} else if(stage == 16) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljogfe3ttyh",enc(mapClear[stage]));
		} else if(stage == 17) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("dikljkj987y",enc(mapClear[stage]));
		} else if(stage == 18) {
			mapClear[stage] = mapClear[stage] + amount;
			PlayerPrefs.SetString("diklmnklkgf",enc(mapClear[stage]));
		}
	}

	/// <summary>
	/// This adds amount to the weapon upgrade level. Adding 1 to a slot at -1 gives 0.
	/// </summary>
	public void save_upgrade_weapon(int weapon, int amount) {//save upgrade_weapon item
		// upgrade_weapon holds floats, so the int amount is added as a float and stored through
		// enc's float format.
		if(weapon == 0) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjdcc",enc(upgrade_weapon[weapon]));
		} else if(weapon == 1) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtj43rhr",enc(upgrade_weapon[weapon]));
		} else if(weapon == 2) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjkgfrs",enc(upgrade_weapon[weapon]));
		} else if(weapon == 3) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjwsdfgds",enc(upgrade_weapon[weapon]));
		} else if(weapon == 4) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjmjuktr",enc(upgrade_weapon[weapon]));
		} else if(weapon == 5) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjvvdw3",enc(upgrade_weapon[weapon]));
		} else if(weapon == 6) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjj6rr",enc(upgrade_weapon[weapon]));
		} else if(weapon == 7) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjwaq3",enc(upgrade_weapon[weapon]));
		} else if(weapon == 8) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjko86t",enc(upgrade_weapon[weapon]));
		} else if(weapon == 9) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjvgy57f",enc(upgrade_weapon[weapon]));
		} else if(weapon == 10) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnv984_djdu_3",enc(upgrade_weapon[weapon]));
		} else if(weapon == 11) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnv9dkdn677jjd",enc(upgrade_weapon[weapon]));
		} else if(weapon == 12) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mn9jjuh2h4jfjo",enc(upgrade_weapon[weapon]));
		} else if(weapon == 13) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtnh88jh",enc(upgrade_weapon[weapon]));
		} else if(weapon == 14) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtbju7867",enc(upgrade_weapon[weapon]));
		} else if(weapon == 15) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtjj865rfs4",enc(upgrade_weapon[weapon]));
		} else if(weapon == 16) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvrkdfk9445jh",enc(upgrade_weapon[weapon]));
		} else if(weapon == 17) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvdjd94ir8fjsd867",enc(upgrade_weapon[weapon]));
		} else if(weapon == 18) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnv9944jjfud3hdhdhs4",enc(upgrade_weapon[weapon]));
		} else if(weapon == 19) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvsxchtgt5fs4",enc(upgrade_weapon[weapon]));
		} else if(weapon == 20) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvrkd948_94jh",enc(upgrade_weapon[weapon]));
		} else if(weapon == 21) {
			upgrade_weapon[weapon] = upgrade_weapon[weapon]+amount;
			PlayerPrefs.SetString("mnvdjd5059f_fkr94867",enc(upgrade_weapon[weapon]));
		}
	}
	
	/// <summary>
	/// Writes storage only. The upgrade and price fields keep their current values until startData
	/// runs again, so code that reads the fields right after this sees the old numbers.
	/// </summary>
	public void etcUpgradeReset() {//reset etc upgrade
		PlayerPrefs.SetString("bbionionoin",enc(0));//upgrade_infiniteBullet
		PlayerPrefs.SetString("crxressfvhv",enc(0));//upgrade_noReload
		PlayerPrefs.SetString("mnvdrtyu_ie39",enc(0));//upgrade_armor
		PlayerPrefs.SetString("mnvdrtyu",enc(0));//upgrade_power
		PlayerPrefs.SetString("pyhtrwqs",enc(0));//upgrade_fireRate
		PlayerPrefs.SetString("mnbvcfry",enc(0));//upgrade_doubleXP
		PlayerPrefs.SetString("rercghjiu",enc(0));//upgrade_doubleCash
		PlayerPrefs.SetString("rercg8hhgt",enc(0));//upgrade_magazine
		
		
		PlayerPrefs.SetString("mnvsxchtj_494jf",enc(4));//price_armor
		PlayerPrefs.SetString("mnvsxchtj",enc(8));//price_power
		PlayerPrefs.SetString("pyhtykejecue",enc(6));//price_fireRate
		PlayerPrefs.SetString("mnb,kkjdj",enc(12));//price_doubleXP
		PlayerPrefs.SetString("rercg389jdjd",enc(19));//price_doubleCash
		// Once startData reloads them, these prices are the base for the setters' multipliers:
		// power at 8 rises to 20 on the first save_power.
		PlayerPrefs.SetString("rercg38987jh",enc(8));//price_magazine
		
		//for tutorial open
		PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",0);

		// The tutorial int key and this float key are plain PlayerPrefs numbers, set directly
		// rather than through enc.
		PlayerPrefs.SetFloat("kdjde_ieiidjfu499if",0);
		
	}
	
	public void save_touchSense(float sense) {//save sense_num
		// Stored through enc as a float, so a value like 0.75 keeps its fraction.
		touchSense = sense;
		PlayerPrefs.SetString("dkiel039djj_28",enc(touchSense));
	}
	
	/// <summary>
	/// Overwrites the value, unlike save_armor and the other priced upgrades, which add to it and
	/// raise a price.
	/// </summary>
	public void save_infiniteBullet(float upgrade) {//save upgrade_infiniteBullet
		upgrade_infiniteBullet = upgrade;
		PlayerPrefs.SetString("bbionionoin",enc(upgrade_infiniteBullet));
	}

	public void save_noReload(float upgrade) {//save upgrade__noReload
		upgrade_noReload = upgrade;
		PlayerPrefs.SetString("crxressfvhv",enc(upgrade_noReload));
	}
	
	/// <summary>
	/// Adds amount to armor and triples its price, then stores both. From the seeded price of 6 the
	/// price goes 18, then 54, then 162.
	/// </summary>
	public void save_armor(float amount) {//save upgrade_armor
		upgrade_armor = upgrade_armor + amount;
		price_armor = price_armor*3;
		PlayerPrefs.SetString("mnvdrtyu_ie39",enc(upgrade_armor));
		PlayerPrefs.SetString("mnvsxchtj_494jf",enc(price_armor));
	}
	
	public void save_power(float amount) {//save upgrade_power
		upgrade_power = upgrade_power + amount;
		// Multiplying by 2.5 and casting truncates: from 12 the price goes 30, 75, then 187 (187.5
		// cut down).
		price_power = (int)(price_power*2.5f);
		PlayerPrefs.SetString("mnvdrtyu",enc(upgrade_power));
		PlayerPrefs.SetString("mnvsxchtj",enc(price_power));
	}
	
	public void save_fireRate(float amount) {//save upgrade_fireRate
		upgrade_fireRate = upgrade_fireRate + amount;
		// Same 2.5 factor with truncation: from the seeded 8 the price goes 20, 50, then 125.
		price_fireRate = (int)(price_fireRate*2.5f);
		PlayerPrefs.SetString("pyhtrwqs",enc(upgrade_fireRate));
		PlayerPrefs.SetString("pyhtykejecue",enc(price_fireRate));
	}
	
	public void save_doubleXP(float amount) {//save upgrade_doubleXP
		upgrade_doubleXP = upgrade_doubleXP + amount;
		// Doubles the price: the seeded 6 becomes 12, then 24, then 48.
		price_doubleXP = price_doubleXP*2;
		PlayerPrefs.SetString("mnbvcfry",enc(upgrade_doubleXP));
		PlayerPrefs.SetString("mnb,kkjdj",enc(price_doubleXP));
	}
	
	public void save_doubleCash(float amount) {//save upgrade_doubleCash
		upgrade_doubleCash = upgrade_doubleCash + amount;
		// Triples the price: 19 becomes 57, then 171.
		price_doubleCash = price_doubleCash*3;
		PlayerPrefs.SetString("rercghjiu",enc(upgrade_doubleCash));
		PlayerPrefs.SetString("rercg389jdjd",enc(price_doubleCash));
	}
	
	public void save_magazine(float amount) {//save upgrade_magazine
		upgrade_magazine = upgrade_magazine + amount;
		// Doubles the price: the seeded 6 becomes 12, then 24.
		price_magazine = price_magazine*2;
		PlayerPrefs.SetString("rercg8hhgt",enc(upgrade_magazine));
		PlayerPrefs.SetString("rercg38987jh",enc(price_magazine));
	}

	/// <summary>
	/// Adds amount to the rate counter and stores the sum.
	/// </summary>
	public void rateSave(int amount) {
		rateCheck = rateCheck + amount;
		PlayerPrefs.SetString("ikjyyuukjh",enc(rateCheck));
	}
	
	public void playTimeSave_(int amount) {
		playTime = playTime + amount;
		PlayerPrefs.SetString("ikykkjkyy",enc(playTime));
	}
	
	/// <summary>
	/// Overwrites with check instead of adding.
	/// </summary>
	public void startCheckSave_(int check) {
		startCheck = check;
		PlayerPrefs.SetString("ikyyy",enc(startCheck));
	}
	
	public void rankSave_(int newRank) {
		rank = newRank;
		PlayerPrefs.SetString("sokktklk",enc(rank));
	}
	
	public void adVertiseSave_(float amount) {
		// amount is a float added to the int count, and the cast truncates: count 2 plus 0.7
		// stores 2, while count 2 plus 1.5 stores 3.
		adVertiseCount = (int)(amount + adVertiseCount);
		PlayerPrefs.SetString("sotklk",enc(adVertiseCount));
	}

	/// <summary>
	/// Overwrites with count, truncated toward zero by the cast.
	/// </summary>
	public void adVertiseSave_reset(float count) {
		adVertiseCount = (int)count;
		PlayerPrefs.SetString("sotklk",enc(adVertiseCount));
	}

	/// <summary>
	/// Always stores 1. Only a full reset, which reseeds 0, brings it back.
	/// </summary>
	public void rankConnectSave_() {
		rankCheck = 1;
		PlayerPrefs.SetString("cioejk",enc(rankCheck));
	}
	
	/// <summary>
	/// This key is startData's sentinel, so writing it also keeps the sentinel present.
	/// </summary>
	public void scoreSave_(float newScore) {
		score = newScore;
		PlayerPrefs.SetString("sldsom_dko_k",enc(score));
	}

	/// <summary>
	/// This converts the number with the invariant culture's ToString, so the decimal point and minus
	/// sign stay "." and "-" on any device, and substitutes each character through encryptStr.
	/// Characters without a mapping add null, which drops them, so a format using "E" loses
	/// characters and will not read back correctly.
	/// </summary>
	public string enc(float val) {
		// The invariant culture keeps '.' and '-' as the decimal point and minus sign whatever the
		// device culture.
		string temp = val.ToString(System.Globalization.CultureInfo.InvariantCulture);
		string result = null;
		// Each pass maps one character: for enc(-0.5f) the text "-0.5" becomes "48ie".
		for(int i=0; i < temp.Length; i++) {
			result += encryptStr(temp.Substring(i,1));
		}

		return result;
	}
	
	/// <summary>
	/// Inverse of enc. Each stored character goes through decryptStr and the rebuilt text is
	/// parsed, so "4k" becomes "-1" and returns -1. A character outside the table maps to null and
	/// is dropped before parsing. An empty input leaves the result null, and float.Parse then
	/// throws ArgumentNullException.
	/// </summary>
	public float dec(string val) {
		string temp = val;
		string result = null;
		float results;
		results = 0;
		for(int i=0; i < temp.Length; i++) {
			result += decryptStr(temp.Substring(i,1));
		}
		// The invariant culture matches enc's formatting, so '.' is read as the decimal point even
		// where the device culture uses a comma.
		results = float.Parse(result, System.Globalization.CultureInfo.InvariantCulture);
		return results;
	}
	
	/// <summary>
	/// Integer counterpart of enc with the same per-character mapping, so enc2(12) and enc(12)
	/// produce the same string.
	/// </summary>
	public string enc2(int val) {
		string temp = val.ToString(System.Globalization.CultureInfo.InvariantCulture);
		string result = null;
		for(int i=0; i < temp.Length; i++) {
			result += encryptStr(temp.Substring(i,1));
		}

		return result;
	}
	
	/// <summary>
	/// Integer counterpart of dec. int.Parse rejects a decimal point, so text produced by enc from
	/// a fractional float such as 0.46 makes this throw FormatException.
	/// </summary>
	public int dec2(string val) {
		string temp = val;
		string result = null;
		int results;
		results = 0;
		for(int i=0; i < temp.Length; i++) {
			result += decryptStr(temp.Substring(i,1));
		}
		results = int.Parse(result, System.Globalization.CultureInfo.InvariantCulture);
		return results;
	}

	/// <summary>
	/// Maps one character of a number's text to its stored form. The twelve cases cover the ten
	/// digits, '.' and '-', and every output is distinct, so decryptStr can invert it one character
	/// at a time.
	/// </summary>
	public string encryptStr(string str) {
		// Some outputs are themselves digits, so a stored string must be decoded exactly once.
		// Decoding plain text gives a different number: "10" would decode to "42".
		switch(str) {
		case "0":
			return "8";
		case "1":
			return "k";
		case "2":
			return "0";
		case "3":
			return "&";
		case "4":
			return "1";
		case "5":
			return "e";
		case "6":
			return ")";
		case "7":
			return "b";
		case "8":
			return "@";
		case "9":
			return "g";
		case ".":
			return "i";
		case "-":
			return "4";
		default:
			return null;
		}
	}
	
	/// <summary>
	/// Exact inverse of encryptStr. A change to either table must be mirrored in the other, or
	/// stored values will decode to different numbers.
	/// </summary>
	public string decryptStr(string str) {
		switch(str) {
		case "8":
			return "0";
		case "k":
			return "1";
		case "0":
			return "2";
		case "&":
			return "3";
		case "1":
			return "4";
		case "e":
			return "5";
		case ")":
			return "6";
		case "b":
			return "7";
		case "@":
			return "8";
		case "g":
			return "9";
		case "i":
			return ".";
		case "4":
			return "-";
		// Unknown characters return null, which the caller's concatenation drops.
		default:
			return null;
		}
	}

	/// <summary>
	/// Looks up the object named Main Camera, gets its shootControl component and starts that
	/// component's clearLogic coroutine with 1 and rewardMult. The coroutine runs on this
	/// component, so it stops if this object is disabled or destroyed. GameObject.Find returns null
	/// when no active object has that name, and GetComponent then throws NullReferenceException.
	/// </summary>
	public void clearLogic(int rewardMult) {
		StartCoroutine(GameObject.Find("Main Camera").GetComponent<shootControl>().clearLogic(1, rewardMult));
	}

	/// <summary>
	/// Writes storage only. The equipped weapon and slot 0's upgrade become 0 and slots 1 to 21
	/// become -1, while the equip and upgrade_weapon fields keep their values until startData
	/// reloads them.
	/// </summary>
	public void gunBuyReset() {
		PlayerPrefs.SetString("xidkooikl",enc(0));//equip weapon
		PlayerPrefs.SetString("mnvsxchtjdcc",enc(0));//weapon_upgrade
		PlayerPrefs.SetString("mnvsxchtj43rhr",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjkgfrs",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjwsdfgds",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjmjuktr",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjvvdw3",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjj6rr",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjwaq3",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjko86t",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjvgy57f",enc(-1));
		PlayerPrefs.SetString("mnv984_djdu_3",enc(-1));
		PlayerPrefs.SetString("mnv9dkdn677jjd",enc(-1));
		PlayerPrefs.SetString("mn9jjuh2h4jfjo",enc(-1));
		PlayerPrefs.SetString("mnvsxchtnh88jh",enc(-1));
		PlayerPrefs.SetString("mnvsxchtbju7867",enc(-1));
		PlayerPrefs.SetString("mnvsxchtjj865rfs4",enc(-1));
		PlayerPrefs.SetString("mnvrkdfk9445jh",enc(-1));
		PlayerPrefs.SetString("mnvdjd94ir8fjsd867",enc(-1));
		PlayerPrefs.SetString("mnv9944jjfud3hdhdhs4",enc(-1));
		PlayerPrefs.SetString("mnvsxchtgt5fs4",enc(-1));
		PlayerPrefs.SetString("mnvrkd948_94jh",enc(-1));
		PlayerPrefs.SetString("mnvdjd5059f_fkr94867",enc(-1));
	}
	
	/// <summary>
	/// Sets gold to exactly 1000, replacing any balance, rather than adding like save_gold.
	/// </summary>
	public void gold1000() {
		gold = 1000;
		PlayerPrefs.SetString("bnvhft",enc(gold));
	}
	
	/// <summary>
	/// Adds one to the shared gold-earning counter, so every instance sees the same total.
	/// </summary>
	public void earnCount() {
		earnGoldCount = earnGoldCount + 1;
		print ("earnCount + "+earnGoldCount);
	}
	
	/// <summary>
	/// Money-earning counterpart of earnCount; its log line uses the same text, so the two messages
	/// look alike in the log.
	/// </summary>
	public void earnCount_money() {
		earnMoneyCount = earnMoneyCount + 1;
		print ("earnCount + "+earnMoneyCount);
	}

	/// <summary>
	/// Main is not one of the methods Unity calls on its own, so this runs only when other code
	/// calls it. It reloads popUpCheck from storage and discards any change made to the field
	/// without saving.
	/// </summary>
	public void Main()
	{
		popUpCheck = (int)dec(PlayerPrefs.GetString("hy56rf__kr943ki9i7khkuku9if"));
	}
}
