/*
 * Drives one enemy that walks along local z toward distanceLimitZ. Start scales its health, speed,
 * zigzag and drop odds from dataControl.days. Each frame Update moves, grows and lowers the
 * sprite, and at the limit it starts an attack, a bomber's explosion or a boss retreat. Damage
 * comes in through healthMinus or healthMinus_headShot, which update the health bar, flash the
 * tint and, on death, drop an item via genItem, credit kills and money through shootControl and
 * remove the object. Awake must run before Start because Start reads the components Awake caches.
 * deadCheck stops movement, attacks and repeated death handling.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The constructor sets defaults; Unity then overwrites any field with a value serialized on the
/// prefab or scene object, so the inspector values take precedence.
/// </summary>
[Serializable]
public class enemyControl : MonoBehaviour
{
    public bool test;
    public bool isBomberman;
    public GameObject bomb_bomberMan;
    public GameObject dead_bomberMan;
    /// <summary>
    /// Base health; Start multiplies it by a day-based factor before handing it to the health bar,
    /// so this is the day-0 value.
    /// </summary>
    public float health;
    public float forwardSpeed;
    public float power;
    public float downSpeedMult;
    /// <summary>
    /// Local z at which the enemy stops advancing and Update's attack branch fires; the retreat
    /// target is this value times backDistance.
    /// </summary>
    public float distanceLimitZ;
    public float scaleMulti;
    public float positionMulti;
    public float scaleTemp;
    public float chScale;
    public Transform mainCam;
    public Color colorStart;
    public Color colorEnd;
    /// <summary>
    /// Tint blend factor: 0 shows colorStart, 1 shows colorEnd; a hit sets it to 1 and Update
    /// decays it by colorValueMinus per second.
    /// </summary>
    public float colorValues;
    public float colorValueMinus;
    public GameObject spriteOBJ;
    /// <summary>
    /// Set once on death (or bomber removal); every later Update, damage call and attack check
    /// tests it first.
    /// </summary>
    public bool deadCheck;
    public bool attackCheck;
    public GameObject headOBJ;
    public GameObject healthOBJ;
    public bool walkOn;
    public bool backOn;
    public float backDistance;
    /// <summary>
    /// Last zigzag offset from PingPong, always between 0 and zigDist_, added to startPositionX.
    /// </summary>
    public float transXTemp;
    public float startPositionX;
    public float zigChance;
    public bool zigOn;
    public bool zigOnly;
    /// <summary>
    /// Min and max for the random zigzag speed picked in Start; zigDist below is the matching range
    /// for the sway width.
    /// </summary>
    public Vector2 zigSec;
    public Vector2 zigDist;
    public float zigSec_;
    public float zigDist_;
    /// <summary>
    /// Seconds spent walking, accumulated only while walkOn; it is the time input to the zigzag
    /// PingPong, not a z value.
    /// </summary>
    public float transZTemp;
    public GameObject item_shield;
    public GameObject item_money;
    public GameObject item_gold;
    public GameObject item_healthKit;
    public GameObject item_grenade;
    public GameObject item_powerUp;
    public GameObject item_gambling;
    public GameObject textMessase;
    public GameObject textMessase2;
    public bool isBoss;
    public float bossMoneyMulti;
    public int bossGoldReward;
    public float attackChance;
    /// <summary>
    /// Countdown in seconds: each hit on a boss resets it to 0.5 and Update subtracts deltaTime, so
    /// a positive value means the boss was hit within the last half second.
    /// </summary>
    public float bossDamage;
    public bool attackOn;
    public float damagePlus;
    public cryControl cryControlS;
    /// <summary>
    /// Upper bounds on genItem's 0 to 539 roll for money, gold and power-up drops; Start picks them
    /// per day band.
    /// </summary>
    public float moneyChance;
    public float goldChance;
    public float powerUpChance;
    public int headShotBonus;
    public float valueTemp1;
    public float valueTemp2;
    public float valueTemp3;
    private float itemSizeTemp;
    /// <summary>
    /// Time.time after which bomb_bomberManDead may spawn its effect again; starts at 0 so the
    /// first call passes.
    /// </summary>
    private float nextFireK;
    public int randVar;
    public GameObject clones;
    private eventControl eventControlS;
    private healthBarControl healthBarControlS;
    private shootControl shootControlS;
    private dataControl dataControlS;
    private soundManager soundManagerS;
    private spawn_enemy spawn_enemyS;
    public enemyControl()
    {
        this.health = 100;
        this.forwardSpeed = 1;
        this.power = 10f;
        this.downSpeedMult = 1;
        this.distanceLimitZ = 15;
        this.scaleMulti = 0.15f;
        this.positionMulti = -0.35f;
        this.chScale = 1f;
        this.colorStart = Color.red;
        this.colorEnd = Color.green;
        this.colorValueMinus = 1;
        this.walkOn = true;
        this.backDistance = 0.35f;
        this.zigChance = 50;
        this.zigSec = new Vector2(0.3f, 0.4f);
        this.zigDist = new Vector2(2f, 3);
        this.bossMoneyMulti = 5;
        this.bossGoldReward = 1;
        this.attackChance = 50;
        this.damagePlus = 1.15f;
        this.headShotBonus = 30;
    }

    /// <summary>
    /// Looks up collaborators by exact scene object names; if any named object or component is
    /// absent the cast yields null and Start's first use of it throws.
    /// </summary>
    public virtual void Awake()
    {
        this.eventControlS = (eventControl) this.spriteOBJ.GetComponent(typeof (eventControl));
        this.healthBarControlS = (healthBarControl) this.healthOBJ.GetComponent(typeof (healthBarControl));
        this.shootControlS = (shootControl) GameObject.Find("Main Camera").GetComponent(typeof (shootControl));
        this.dataControlS = (dataControl) GameObject.Find("dataManager").GetComponent(typeof (dataControl));
        this.soundManagerS = (soundManager) GameObject.Find("sound_group").GetComponent(typeof (soundManager));
        this.spawn_enemyS = (spawn_enemy) GameObject.Find("pivot_enemyLine").GetComponent(typeof (spawn_enemy));
    }

    public virtual void Start()
    {
        this.mainCam = Camera.main.transform;
        // Normalises days to a 0-based fraction of 100: day 25 gives 0.25, day 150 gives 1.5,
        // since valueConvert does not clamp.
        this.valueTemp1 = this.valueConvert(this.dataControlS.days, 0, 100);
        this.valueTemp3 = this.valueConvert2(this.valueTemp1, 1, 1.5f);
        // Walk animation runs at the shared enemy speed, while the attack animation speed is held
        // within 1 to 1.3 whatever that speed is.
        this.eventControlS.animSpeed_walk = this.shootControlS.animSpeed_enemy;
        this.eventControlS.animSpeed_attack = Mathf.Clamp(this.shootControlS.animSpeed_enemy, 1, 1.3f);
        // Zigzag odds rise 10 points per 10-day band from 20 at days 10 to 19 up to 90 at days 80
        // to 89; days 0 to 9 disable it, and any other value, including negatives or 90 and above,
        // falls to the final else and gets 100.
        if ((-1 < this.dataControlS.days) && (this.dataControlS.days < 10))
        {
            this.zigOn = false;
            this.zigChance = 0;
        }
        else if ((9 < this.dataControlS.days) && (this.dataControlS.days < 20))
        {
            this.zigChance = 20;
        }
        else if ((19 < this.dataControlS.days) && (this.dataControlS.days < 30))
        {
            this.zigChance = 30;
        }
        else if ((29 < this.dataControlS.days) && (this.dataControlS.days < 40))
        {
            this.zigChance = 40;
        }
        else if ((39 < this.dataControlS.days) && (this.dataControlS.days < 50))
        {
            this.zigChance = 50;
        }
        else if ((49 < this.dataControlS.days) && (this.dataControlS.days < 60))
        {
            this.zigChance = 60;
        }
        else if ((59 < this.dataControlS.days) && (this.dataControlS.days < 70))
        {
            this.zigChance = 70;
        }
        else if ((69 < this.dataControlS.days) && (this.dataControlS.days < 80))
        {
            this.zigChance = 80;
        }
        else if ((79 < this.dataControlS.days) && (this.dataControlS.days < 90))
        {
            this.zigChance = 90;
        }
        else
        {
            this.zigChance = 100;            
        }

        // zigOnly forces zigzag regardless of the day band; otherwise a roll decides it.
        if (this.zigOnly)
        {
            this.zigOn = true;
            this.zigSec_ = UnityEngine.Random.Range(this.zigSec.x, this.zigSec.y);
            this.zigDist_ = UnityEngine.Random.Range(this.zigDist.x, this.zigDist.y);
        }
        else
        {
            // Random.Range with int arguments returns 0 to 99, so with zigChance 20 only rolls 81
            // to 99 pass, 19 of 100 outcomes; with zigChance 0 none pass.
            if (UnityEngine.Random.Range(0, 100) > (100 - this.zigChance))
            {
                this.zigOn = true;
                this.zigSec_ = UnityEngine.Random.Range(this.zigSec.x, this.zigSec.y);
                this.zigDist_ = UnityEngine.Random.Range(this.zigDist.x, this.zigDist.y);
            }
            else
            {
                this.zigOn = false;
            }
        }
        // Health factor is days/100 * 9.5 + 1 clamped to 1..20: day 50 gives 5.75, so default
        // health 100 becomes 575, then the day 40 to 59 bands add 10 percent for 632.5.
        this.valueTemp2 = this.valueConvert2(this.valueTemp1, 1, 10.5f);
        this.valueTemp2 = Mathf.Clamp(this.valueTemp2, 1, 20);
        this.health = this.health * this.valueTemp2;
        if ((-1 < this.dataControlS.days) && (this.dataControlS.days < 30))
        {
        }
        else if ((29 < this.dataControlS.days) && (this.dataControlS.days < 40))
        {
            this.health = this.health * 1.05f;
        }
        else if ((39 < this.dataControlS.days) && (this.dataControlS.days < 50))
        {
            this.health = this.health * 1.1f;
        }
        else if ((49 < this.dataControlS.days) && (this.dataControlS.days < 60))
        {
            this.health = this.health * 1.1f;
        }
        else if ((59 < this.dataControlS.days) && (this.dataControlS.days < 70))
        {
            this.health = this.health * 1.15f;
        }
        else if ((69 < this.dataControlS.days) && (this.dataControlS.days < 80))
        {
            this.health = this.health * 1.1f;
        }
        else
        {
            this.health = this.health * 1.1f;
        }

        

        // The bar is given the final scaled health so later healthBarUpdate deltas are measured
        // against it.
        this.healthBarControlS.healthValue = this.health;
        // Speed factor is 1 + days/100 * 0.3, or 0.2 after day 60: day 50 gives 1.15, day 80 gives
        // 1.16.
        if (this.dataControlS.days > 60)
        {
            this.valueTemp2 = this.valueConvert2(this.valueTemp1, 1, 1.2f);
        }
        else
        {
            this.valueTemp2 = this.valueConvert2(this.valueTemp1, 1, 1.3f);
        }
        
        // Only non-bosses are capped at 1.6; a boss keeps the raw factor, which keeps growing with
        // days.
        if (!this.isBoss)
        {
            this.valueTemp2 = Mathf.Clamp(this.valueTemp2, 1, 1.6f);
        }
        this.forwardSpeed = this.forwardSpeed * this.valueTemp2;
        // Rush waves add 15 percent on top: speed 1 at day 50 becomes 1.15 then 1.3225.
        if (this.spawn_enemyS.rushOn)
        {
            this.forwardSpeed = this.forwardSpeed * 1.15f;
        }

            // When zigzagging, the factor 1 + days/100 clamped to 1..3 makes sway faster and
            // wider: at day 50 (1.5) a zigSec_ of 0.35 becomes 0.735 and a zigDist_ of 2.5 becomes
            // 1.875.
            if (this.zigOn || this.zigOnly)
        {
            this.valueTemp2 = this.valueConvert2(this.valueTemp1, 1, 2);
            this.valueTemp2 = Mathf.Clamp(this.valueTemp2, 1, 3);
            this.zigSec_ = this.zigSec_ * valueTemp2 * 1.4f;
            this.zigDist_ = this.zigDist_ * valueTemp2 * 0.5f;
        }
        // Headshot money grows linearly from 30 at day 0 to 40 at day 100, truncated by the int
        // cast: day 55 gives 35.
        this.headShotBonus = (int) this.valueConvert2(this.valueTemp1, 30, 40);
        // Each band sets exclusive upper bounds for genItem windows; for days 0 to 3 money covers
        // rolls 81 to 138, gold 131 to 198 and power-up 201 to 219.
        if ((-1 < this.dataControlS.days) && (this.dataControlS.days < 4))
        {
            this.moneyChance = 139;
            this.goldChance = 199;
            this.powerUpChance = 220;
        }
        else if ((3 < this.dataControlS.days) && (this.dataControlS.days < 7))
        {
            this.moneyChance = 130;
            this.goldChance = 180;
            this.powerUpChance = 220;
        }
        else if ((6 < this.dataControlS.days) && (this.dataControlS.days < 20))
        {
            this.moneyChance = 120;
            this.goldChance = 175;
            this.powerUpChance = 220;
        }
        else if ((19 < this.dataControlS.days) && (this.dataControlS.days < 40))
        {
            this.moneyChance = 120;
            this.goldChance = 160;
            this.powerUpChance = 215;
        }
        else if ((39 < this.dataControlS.days) && (this.dataControlS.days < 50))
        {
            this.moneyChance = 120;
            this.goldChance = 160;
            this.powerUpChance = 215;
        }
        else if ((49 < this.dataControlS.days) && (this.dataControlS.days < 70))
        {
            this.moneyChance = 110;
            this.goldChance = 145;
            this.powerUpChance = 210;
        }
        else if (69 < this.dataControlS.days)
        {
            this.moneyChance = 110;
            this.goldChance = 170;
            this.powerUpChance = 210;
        }
        // With a wide sway range configured, the spawn x is pulled into -3..3 so the positive-only
        // zigzag offset starts from inside that span.
        if (this.zigDist.y <= 3.5)
        {
        }
        else
        {
            Vector3 clampedPosition = this.transform.localPosition;
            clampedPosition.x = Mathf.Clamp(this.transform.localPosition.x, -3, 3);
            this.transform.localPosition = clampedPosition;
        }
        // Recorded after any clamp; zigzag positions are this plus an offset of 0 to zigDist_, so
        // the enemy sways to one side of its spawn x only.
        this.startPositionX = this.transform.localPosition.x;
    }

    /// <summary>
    /// Logs the local position to the console; nothing in this class calls it.
    /// </summary>
    public virtual void positions()
    {
        print("positionX : " + this.transform.localPosition.x);
        print("positionY : " + this.transform.localPosition.y);
        print("positionZ : " + this.transform.localPosition.z);
    }

    public virtual void Update()
    {
        if (!this.deadCheck)
        {
            if (this.walkOn)
            {
                // Advances even while backing off, so the zigzag phase continues through a
                // retreat.
                this.transZTemp += Time.deltaTime;
                if (this.backOn)
                {
                    // Retreat ends at distanceLimitZ * backDistance, 15 * 0.35 = 5.25 with
                    // defaults, where walking resumes forward.
                    if (this.transform.localPosition.z <= (this.distanceLimitZ * this.backDistance))
                    {
                        this.backOn = false;
                        this.eventControlS.anim_walk();
                    }
                    else
                    {
                        float newZ = this.transform.localPosition.z - (Time.deltaTime * this.forwardSpeed);
                        Vector3 position = this.transform.localPosition;
                        position.z = newZ;
                        this.transform.localPosition = position;
                        // Scale grows with the square of z: at z 10 with chScale 1 it is 0.9 + 2 =
                        // 2.9, at z 0 just 0.9.
                        this.scaleTemp = this.transform.localPosition.z * this.transform.localPosition.z * 0.02f;
                        float newScaleX = this.chScale*0.9f + this.scaleTemp;
                        Vector3 scaleX = this.transform.localScale;
                        scaleX.x = newScaleX;
                        this.transform.localScale = scaleX;
                        float newScaleY = this.chScale*0.9f + this.scaleTemp;
                        Vector3 scaleY = this.transform.localScale;
                        scaleY.y = newScaleY;
                        this.transform.localScale = scaleY;
                        if (this.zigOn)
                        {
                            // PingPong bounces between 0 and zigDist_ at a rate set by zigSec_.
                            this.transXTemp = Mathf.PingPong(this.transZTemp*this.zigSec_,this.zigDist_);
                            float newX = this.transXTemp + this.startPositionX;
                            Vector3 zigPosition = this.transform.localPosition;
                            zigPosition.x = newX;
                            this.transform.localPosition = zigPosition;
                        }
                    }
                }
                else if (this.transform.localPosition.z >= this.distanceLimitZ)
                {
                }
                else
                {
                    float newZ = this.transform.localPosition.z + (Time.deltaTime * this.forwardSpeed);
                    Vector3 position = this.transform.localPosition;
                    position.z = newZ;
                    this.transform.localPosition = position;
                    this.scaleTemp = this.transform.localPosition.z * this.transform.localPosition.z * 0.02f;
                    float newScaleX = this.chScale*0.9f + this.scaleTemp;
                    Vector3 scaleX = this.transform.localScale;
                    scaleX.x = newScaleX;
                    this.transform.localScale = scaleX;
                    float newScaleY = this.chScale*0.9f + this.scaleTemp;
                    Vector3 scaleY = this.transform.localScale;
                    scaleY.y = newScaleY;
                    this.transform.localScale = scaleY;
                    if (this.zigOn)
                    {
                        this.transXTemp = Mathf.PingPong(this.transZTemp*this.zigSec_,this.zigDist_);
                        float newX = this.transXTemp + this.startPositionX;
                        Vector3 zigPosition = this.transform.localPosition;
                        zigPosition.x = newX;
                        this.transform.localPosition = zigPosition;
                    }
                }
            }
            // Y is lowered by the square of z regardless of walkOn: z 10 gives -(100 * 0.35) * 0.2
            // = -7, then times downSpeedMult.
            this.positionMulti = -(this.transform.localPosition.z*this.transform.localPosition.z*0.35f)*0.2f;
            float newY = this.positionMulti*this.downSpeedMult;
            Vector3 positionY = this.transform.localPosition;
            positionY.y = newY;
            this.transform.localPosition = positionY;
            // Decays only while positive, so it may end slightly below 0; Color.Lerp clamps that
            // to colorStart.
            if (0 < this.colorValues)
            {
                this.colorValues = this.colorValues - Time.deltaTime*this.colorValueMinus;
            }
            this.spriteOBJ.renderer.material.color = Color.Lerp(this.colorStart, this.colorEnd, this.colorValues);
        }
        // Reaching the z limit alive is the trigger for attacking, exploding or, for a boss,
        // retreating.
        if (!this.deadCheck && (this.transform.localPosition.z >= this.distanceLimitZ))
        {
            // A boss recently hit (bossDamage above 0) and not using its special ability rolls
            // attackChance each frame at the limit; a failed roll sends it back toward the retreat
            // point and clears attackCheck so it may attack on its next arrival.
            if (this.isBoss)
            {
                if (!this.attackOn)
                {
                    if ((this.bossDamage > 0) && !this.eventControlS.specialAbilityOn)
                    {
                        if (UnityEngine.Random.Range(0, 100) > (100 - this.attackChance))
                        {
                            // attackCheck keeps the attack coroutine and cry from restarting every
                            // frame while the roll keeps passing.
                            if (!this.attackCheck)
                            {
                                this.attackCheck = true;
                                StartCoroutine(this.eventControlS.anim_attack());
                                this.cryControlS.attackSound();
                            }
                        }
                        else
                        {
                            this.backOn = true;
                            this.eventControlS.anim_back();
                            this.attackCheck = false;
                        }
                    }
                    else if (!this.attackCheck)
                    {
                        this.attackCheck = true;
                        StartCoroutine(this.eventControlS.anim_attack());
                        this.cryControlS.attackSound();
                    }
                }
            }
            else if (!this.attackCheck)
            {
                this.attackCheck = true;
                if (this.isBomberman)
                {
                    Instantiate(this.bomb_bomberMan,
                        new Vector3(this.transform.position.x, this.transform.position.y + 8, this.transform.position.z),
                        this.transform.rotation);
                    Destroy(this.gameObject);
                }
                else
                {
                    StartCoroutine(this.eventControlS.anim_attack());
                    this.cryControlS.attackSound();
                }
            }
        }
        // Counts the recent-hit window down toward zero between hits.
        if (this.isBoss && (this.bossDamage > 0))
        {
            this.bossDamage = this.bossDamage - Time.deltaTime;
        }
    }

    public virtual void genItem()
    {
        // Int overload gives 0 to 539; each window below is tested in order and the first match
        // wins, so rolls 131 to 138 become money when moneyChance is 139 even though they also
        // fall in gold's window.
        this.randVar = UnityEngine.Random.Range(0, 540);
        GameObject item = null;
        if ((this.randVar > 0) && (this.randVar < 4))
        {
            item =
                (GameObject) Instantiate(this.item_shield, this.transform.position, Quaternion.identity);
        }
        else if (this.randVar > 31 && this.randVar < 34)
        {
            // Health kits and grenades drop only while the saved stock is under 10 and 5;
            // otherwise that roll drops nothing.
            if (this.dataControlS.healthKit < 10)
            {
                item =
                    (GameObject) Instantiate(this.item_healthKit, this.transform.position, Quaternion.identity);
            }
            else
            {
            }
        }
        else if (this.randVar > 41 && this.randVar < 44)
        {
            if (this.dataControlS.grenade < 5)
            {
                item =
                    (GameObject) Instantiate(this.item_grenade, this.transform.position, Quaternion.identity);
            }
            else
            {
            }
        }
        else if (this.randVar > 59 && this.randVar < 63)
        {
            // Gambling items need shootControl's gamblingStart flag and a zero gamblingCheck in
            // saved data.
            if (this.shootControlS.gamblingStart && (this.dataControlS.gamblingCheck == 0))
            {
                item =
                    (GameObject) Instantiate(this.item_gambling, this.transform.position, Quaternion.identity);
            }
            else
            {
            }
        }
        else if ((this.randVar > 80) && (this.randVar < this.moneyChance))
        {
            item = (GameObject) Instantiate(this.item_money, this.transform.position, Quaternion.identity);
        }
        else if ((this.randVar > 130) && (this.randVar < this.goldChance))
        {
            item = (GameObject) Instantiate(this.item_gold, this.transform.position, Quaternion.identity);
        }
        else if ((this.randVar > 200) && (this.randVar < this.powerUpChance))
        {
            item =
                (GameObject) Instantiate(this.item_powerUp, this.transform.position, Quaternion.identity);
        }
        // A freshly instantiated object has no parent, so localPosition equals the world position
        // here; scale becomes the average of the prefab scale and z squared * 0.02: scale 1 at z
        // 10 gives (1 + 2) * 0.5 = 1.5.
        if (item)
        {
            this.itemSizeTemp = item.transform.localPosition.z
                                *
                                item.transform.localPosition.z
                                *
                                0.2f
                                *
                                0.1f;
            float newScaleX = (item.transform.localScale.x + itemSizeTemp)*0.5f;
            Vector3 scaleX = item.transform.localScale;
            scaleX.x = newScaleX;
            item.transform.localScale = scaleX;
            float newScaleY = (item.transform.localScale.y + itemSizeTemp)*0.5f;
            Vector3 scaleY = item.transform.localScale;
            scaleY.y = newScaleY;
            item.transform.localScale = scaleY;
        }
        else
        {
        }
    }

    /// <summary>
    /// Normal hit; damagePlus inflates the damage, so 20 damage removes 23 with the default 1.15.
    /// </summary>
    public virtual void healthMinus(float damage)
    {
        // Opens the half-second recent-hit window that lets a boss at the limit roll to retreat
        // instead of attacking.
        if (isBoss)
        {
            bossDamage = 0.5f;
        }
        this.health -= damage*damagePlus;
        this.healthBarControlS.healthBarUpdate(-damage*damagePlus);
        // The deadCheck test stops a second lethal hit from repeating drops, kill credit and
        // rewards.
        if (this.health <= 0 && !this.deadCheck)
        {
            if (!this.isBomberman)
            {
                // Disabling the body capsule and head box colliders keeps further shots from
                // hitting the corpse during the 0.8-second wait in destroyCH.
                this.deadCheck = true;
                this.eventControlS.sprite.Stop();
                this.eventControlS.anim_dead();
                ((CapsuleCollider) this.gameObject.GetComponent(typeof (CapsuleCollider))).enabled =
                    false;
                ((BoxCollider) this.headOBJ.GetComponent(typeof (BoxCollider))).enabled = false;
                this.healthOBJ.active = false;
                this.genItem();
                this.shootControlS.killPlus(1);
                this.soundManagerS.killEnemyPass();
                // Bosses show a gold message 5 units above and save bossGoldReward gold on top of
                // the normal kill credit.
                if (isBoss)
                {
                    this.textMessaseControl2("GOLD+" + bossGoldReward,
                        new Vector3(this.transform.position.x, this.transform.position.y + 5, this.transform.position.z));
                    this.dataControlS.save_gold(this.bossGoldReward);
                }
                this.cryControlS.deathSound();
                StartCoroutine(this.destroyCH());
            }
            else
            {
                // A killed bomber counts as a kill, spawns its death effect and is destroyed at
                // once with no item drop.
                this.shootControlS.killPlus(1);
                this.bomb_bomberManDead();
                // Past z 10 the bomber's death also calls mainHealthBarControl.healthBarUpdate
                // with -35.
                if ((this.transform.position.z > 10) && !this.deadCheck)
                {
                    ((mainHealthBarControl)
                            GameObject.Find("healthBar_trans").GetComponent(typeof (mainHealthBarControl)))
                        .healthBarUpdate(-35);
                }
                this.deadCheck = true;
                Destroy(this.gameObject);
            }
        }
        // Any hit restarts the colorEnd flash unless it is already near full strength.
        if (this.colorValues >= 0.9)
        {
        }
        else
        {
            this.colorValues = 1;
        }
    }

    /// <summary>
    /// Headshot uses a fixed 1.3 multiplier instead of damagePlus, so 20 damage removes 26, and a
    /// lethal headshot also pays headShotBonus into incom_money.
    /// </summary>
    public virtual void healthMinus_headShot(float damage)
    {
        if (isBoss)
        {
            bossDamage = 0.5f;
        }
        this.health -= damage * 1.3f;
        this.healthBarControlS.healthBarUpdate(-damage * 1.3f);
        if (this.health <= 0 && !this.deadCheck)
        {
            if (!this.isBomberman)
            {
                this.deadCheck = true;
                this.eventControlS.sprite.Stop();
                this.eventControlS.anim_dead();
                ((CapsuleCollider) this.gameObject.GetComponent(typeof (CapsuleCollider))).enabled =
                    false;
                ((BoxCollider) this.headOBJ.GetComponent(typeof (BoxCollider))).enabled = false;
                // After the earlier negative update, the bar also receives the positive raw damage
                // at death.
                this.healthBarControlS.healthBarUpdate(damage);
                this.healthOBJ.active = false;
                ((AudioSource) GameObject.Find("main_voice_headShot").GetComponent(
                    typeof (AudioSource)))
                    .Play();
                this.genItem();
                this.textMessaseControl("HEAD SHOT! \nMONEY +$" + headShotBonus,
                    new Vector3(this.transform.position.x, this.headOBJ.transform.position.y + 0,
                        this.transform.position.z));
                this.shootControlS.incom_money = this.shootControlS.incom_money + this.headShotBonus;
                // Only non-bomber headshot kills increment the headShots counter; the bomber
                // branch below pays money without it.
                this.shootControlS.headShots = this.shootControlS.headShots + 1;
                this.shootControlS.killPlus(1);
                this.soundManagerS.killEnemyPass();
                if (isBoss)
                {
                    this.textMessaseControl2("GOLD+" + bossGoldReward,
                        new Vector3(this.transform.position.x, this.transform.position.y + 5, this.transform.position.z));
                    this.dataControlS.save_gold(this.bossGoldReward);
                }
                this.cryControlS.deathSound();
                StartCoroutine(this.destroyCH());
            }
            else
            {
                this.textMessaseControl("HEAD SHOT! \nMONEY +$" + headShotBonus,
                    new Vector3(this.transform.position.x, this.headOBJ.transform.position.y + 0,
                        this.transform.position.z));
                this.shootControlS.incom_money = this.shootControlS.incom_money + this.headShotBonus;
                this.shootControlS.killPlus(1);
                this.bomb_bomberManDead();
                if ((this.transform.position.z > 10) && !this.deadCheck)
                {
                    ((mainHealthBarControl)
                            GameObject.Find("healthBar_trans").GetComponent(typeof (mainHealthBarControl)))
                        .healthBarUpdate(-35);
                }
                this.deadCheck = true;
                Destroy(this.gameObject);
            }
        }
        if (this.colorValues >= 0.9)
        {
        }
        else
        {
            this.colorValues = 1;
        }
    }

    /// <summary>
    /// Spawns the bomber's death effect at most once per instance: the first call moves nextFireK
    /// 10000 seconds ahead so any repeat call skips.
    /// </summary>
    public virtual void bomb_bomberManDead()
    {
        if (!(Time.time > this.nextFireK))
        {
        }
        else
        {
            this.nextFireK = Time.time + 10000;
            GameObject deadClone =
                (GameObject) Instantiate(this.dead_bomberMan,
                    new Vector3(this.transform.position.x, this.transform.position.y + 2,
                        this.transform.position.z + 0.5f),
                    this.transform.rotation);
            float positionZ = this.transform.position.z;
            // Effect scale follows distance: z 10 gives 3, while z 1 would give 0.3 and is raised
            // to the 0.5 floor, with 5 as the ceiling.
            float scaleFactor = Mathf.Clamp(positionZ*0.3f, 0.5f, 5);
            float newScaleX = deadClone.transform.localScale.x*scaleFactor;
            Vector3 scaleX = deadClone.transform.localScale;
            scaleX.x = newScaleX;
            deadClone.transform.localScale = scaleX;
            float newScaleY = deadClone.transform.localScale.y*scaleFactor;
            Vector3 scaleY = deadClone.transform.localScale;
            scaleY.y = newScaleY;
            deadClone.transform.localScale = scaleY;
        }
    }

    /// <summary>
    /// Runs from destroyCH before Destroy, so this boss is still counted; a count of exactly 1
    /// means it is the last object tagged enemy_boss.
    /// </summary>
    public virtual void bossGameOver()
    {
        if (GameObject.FindGameObjectsWithTag("enemy_boss").Length == 1)
        {
            // Level clear receives bossMoneyMulti truncated to an int, 5 by default, then the boss
            // selection is saved for the entry one below currentMaps.
            this.dataControlS.clearLogic((int) this.bossMoneyMulti);
            this.dataControlS.save_bossSelect(((dontDestroyControl) GameObject.Find("dontDestroyOBJ").GetComponent(
                typeof (dontDestroyControl))).currentMaps
                                              - 1, "##########");
        }
    }

    /// <summary>
    /// Keeps the dead enemy in the scene for 0.8 seconds, then runs the boss check and removes it.
    /// </summary>
    public virtual IEnumerator destroyCH()
    {
        yield return new WaitForSeconds(0.8f);
        if (isBoss)
            bossGameOver();
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Same z-squared scaling formula Update applies while moving, for use without moving.
    /// </summary>
    public virtual void scaleCal()
    {
        this.scaleTemp = this.transform.localPosition.z * this.transform.localPosition.z * 0.02f;
        float newScaleX = this.chScale*0.9f + this.scaleTemp;
        Vector3 scaleX = this.transform.localScale;
        scaleX.x = newScaleX;
        this.transform.localScale = scaleX;
        float newScaleY = this.chScale*0.9f + this.scaleTemp;
        Vector3 scaleY = this.transform.localScale;
        scaleY.y = newScaleY;
        this.transform.localScale = scaleY;
    }

    /// <summary>
    /// Spawns a floating text prefab facing like the enemy; textMessaseControl2 does the same with
    /// the second prefab, used for gold messages.
    /// </summary>
    public virtual void textMessaseControl(string texts, Vector3 positions)
    {
        GameObject messageClone =
            (GameObject) Instantiate(this.textMessase, positions, this.transform.rotation);
        ((TextMesh) messageClone.GetComponent(typeof (TextMesh))).text = texts;
    }

    public virtual void textMessaseControl2(string texts, Vector3 positions)
    {
        GameObject messageClone =
            (GameObject) Instantiate(this.textMessase2, positions, this.transform.rotation);
        ((TextMesh) messageClone.GetComponent(typeof (TextMesh))).text = texts;
    }

    /// <summary>
    /// Inverse of valueConvert2: maps a value to its unclamped fraction of the min..max span.
    /// </summary>
    public virtual float valueConvert(float currentValue, float minValue, float maxValue)
    {
        return (currentValue - minValue) / (maxValue - minValue);
    }

    /// <summary>
    /// Unclamped linear interpolation: fraction 0.25 between 1 and 10.5 gives 3.375; fractions
    /// above 1 run past maxValue, which is why Start clamps the results.
    /// </summary>
    public virtual float valueConvert2(float currentValue, float minValue, float maxValue)
    {
        return currentValue * (maxValue - minValue) + minValue;
    }

    public virtual void Main()
    {
    }
}
