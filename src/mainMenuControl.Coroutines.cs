/*
 * Drives the main menu's weapon stat bars, reward pop-ups and point redemption as Unity
 * coroutines, each written as a generator class plus a nested enumerator whose MoveNext is a
 * switch on _state. A pass through MoveNext runs one step. Yield(n, wait) stores the next state
 * and hands a WaitForSeconds to Unity, which calls MoveNext again after that time. YieldDefault(1)
 * followed by return false ends the run, and state 1 returns false on any further call. Every
 * enumerator holds a reference to the owning mainMenuControl and reads and writes its fields, its
 * dataControlS store and its UI objects directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class mainMenuControl : MonoBehaviour
{
    /// <summary>
    /// Produces the coroutine that fills the "_now" stat bars after a 0.5 second pause. The same
    /// level-factor tables and weapon exceptions as WeaponStatsGenerator are applied, but every bar
    /// width is also multiplied by barStretch.
    /// </summary>
    internal sealed class WeaponStatsNowGenerator : GenericGenerator<WaitForSeconds>
    {
        internal mainMenuControl owner;

        /// <summary>
        /// Only keeps the owner; nothing is read until the enumerator's first MoveNext.
        /// </summary>
        public WeaponStatsNowGenerator(mainMenuControl owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Each call returns a fresh enumerator at state 0, so enumerating the generator again
        /// restarts the whole sequence instead of resuming an earlier one.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new WeaponStatsNowEnumerator(owner);
        }

        /// <summary>
        /// Carries the computed stats in fields rather than locals because they are worked out in
        /// the first MoveNext call and drawn only in the second, after the wait.
        /// </summary>
        internal sealed class WeaponStatsNowEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal mainMenuControl owner;

            /// <summary>
            /// Per-level multipliers chosen from the upgrade level in the default state; barStretch
            /// is always 1.07 and widens every "_now" bar.
            /// </summary>
            internal float barStretch, powerFactor, fireRateFactor, accuracyFactor, reloadFactor, clipFactor;

            /// <summary>
            /// Upgraded stat values kept across the wait. power, fireRate, accuracy, reload and
            /// clipAmmo feed the bars and the clip text in state 2.
            /// </summary>
            internal float power, fireRate, accuracy, reload, clipAmmo, plainPower;

            public WeaponStatsNowEnumerator(mainMenuControl owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// State 0 (default) computes the stats and waits 0.5 s, state 2 draws the bars and
            /// labels, and state 1 is finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // Reached once the enumerator has completed, so extra calls do nothing.
                    case 1:
                        return false;
                    // Runs after the 0.5 s wait. The stats come from the fields filled before the
                    // wait, but the labels and the text_3x choice below read owner.selectWeapon
                    // again at this point.
                    case 2:
                    {
                        Vector3 scale;
                        // Power maps 0..18.5 onto 0..1 and is clamped before the 1.07 factor barStretch,
                        // so the result can reach 1.07; the branch below caps the bar width at 1.
                        float powerWidth = Mathf.Clamp(owner.valueConvert(power, 0f, 18.5f), 0f, 1f) * barStretch;
                        // With barStretch at 1.07, a clamped value of 0.95 gives 1.0165, which
                        // takes the else branch and draws a full bar. A value of 0.9 gives 0.963,
                        // which is drawn as is.
                        if (!(powerWidth >= 1f))
                        {
                            scale = owner.bar_gunPower_now.localScale;
                            scale.x = powerWidth;
                            owner.bar_gunPower_now.localScale = scale;
                        }
                        else
                        {
                            scale = owner.bar_gunPower_now.localScale;
                            scale.x = 1;
                            owner.bar_gunPower_now.localScale = scale;
                        }
                        // Every text_3x object is hidden first, so at most one stays active:
                        // weapons 15 to 21 map to entries 0 to 6, and any other weapon leaves all
                        // of them hidden. When one of those weapons is selected, the array needs
                        // at least seven entries.
                        for (int i = 0; i < owner.text_3x.Length; i++)
                        {
                            owner.text_3x[i].SetActive(false);
                        }
                        if (owner.selectWeapon == 15)
                        {
                            owner.text_3x[0].SetActive(true);
                        }
                        else if (owner.selectWeapon == 16)
                        {
                            owner.text_3x[1].SetActive(true);
                        }
                        else if (owner.selectWeapon == 17)
                        {
                            owner.text_3x[2].SetActive(true);
                        }
                        else if (owner.selectWeapon == 18)
                        {
                            owner.text_3x[3].SetActive(true);
                        }
                        else if (owner.selectWeapon == 19)
                        {
                            owner.text_3x[4].SetActive(true);
                        }
                        else if (owner.selectWeapon == 20)
                        {
                            owner.text_3x[5].SetActive(true);
                        }
                        else if (owner.selectWeapon == 21)
                        {
                            owner.text_3x[6].SetActive(true);
                        }
                        // Weapons 6, 9, 12, 15 and 19 use a separate fire-rate scale: the range
                        // passed is 1 to 0, the result is multiplied by 0.3, and Mathf.Abs keeps
                        // the width from going negative. These five weapons also get the 0.7
                        // accuracy multiplier in the default state.
                        if (owner.selectWeapon == 6 || owner.selectWeapon == 9 || owner.selectWeapon == 12 || owner.selectWeapon == 15 || owner.selectWeapon == 19)
                        {
                            scale = owner.bar_fireRate_now.localScale;
                            scale.x = Mathf.Abs(owner.valueConvert(fireRate, 1f, 0f) * 0.3f) * barStretch;
                            owner.bar_fireRate_now.localScale = scale;
                        }
                        else
                        {
                            scale = owner.bar_fireRate_now.localScale;
                            // Unlike the power and reload bars, the fire-rate and accuracy widths
                            // are multiplied by barStretch with no cap at 1.
                            scale.x = owner.valueConvert(fireRate, 0.15f, 0.08f) * barStretch;
                            owner.bar_fireRate_now.localScale = scale;
                        }
                        scale = owner.bar_gunAcc_now.localScale;
                        scale.x = owner.valueConvert(accuracy, 3.3f, 0.5f) * barStretch;
                        owner.bar_gunAcc_now.localScale = scale;
                        // Reload is scaled by 0.97 as well as barStretch, so the combined factor is about
                        // 1.038; the same cap at 1 as for power applies.
                        float reloadWidth = owner.valueConvert(reload, 2.5f, 1f) * barStretch * 0.97f;
                        // As a worked case, reload 2.0 at level 2 first becomes 2.0 × 0.93 = 1.86
                        // in the default state. That value is converted against the 2.5 to 1 range
                        // and then scaled by the combined factor before this cap is checked.
                        if (!(reloadWidth >= 1f))
                        {
                            scale = owner.bar_reload_now.localScale;
                            scale.x = reloadWidth;
                            owner.bar_reload_now.localScale = scale;
                        }
                        else
                        {
                            scale = owner.bar_reload_now.localScale;
                            scale.x = 1;
                            owner.bar_reload_now.localScale = scale;
                        }
                        // The level is cast to int for gunLevelLogic_now, so any fractional part
                        // is dropped.
                        owner.gunLevelLogic_now((int)owner.dataControlS.upgrade_weapon[owner.selectWeapon]);
                        // "N0" rounds to a whole number with group separators for the current
                        // culture. A base clip of 25 at level 1 gives 25 × 1.15 = 28.75 and is
                        // shown as "29".
                        owner.text_clipAmmo.text = clipAmmo.ToString("N0");
                        // Total ammo and ammo price are shown straight from the data arrays, with
                        // no upgrade factor applied.
                        owner.text_wholeAmmo.text = owner.dataControlS.wholeAmmo[owner.selectWeapon].ToString("N0");
                        owner.text_ammoPrice.text = "$" + owner.dataControlS.ammoPrice[owner.selectWeapon].ToString("N0");
                        owner.upgradeLogic();
                        owner.sealLogic();
                        // Marks the enumerator finished with a default Current; the return false
                        // tells Unity the coroutine is over.
                        YieldDefault(1);
                        return false;
                    }
                    default:
                    {
                        // The upgrade level is read once, before the wait. The five ladders below
                        // each start at 0 and match levels below 1 (multiplier 1) or exactly 1 to
                        // 5, so any other level value leaves that multiplier at 0.
                        var level = owner.dataControlS.upgrade_weapon[owner.selectWeapon];
                        // Fixed at 1.07 for every run; state 2 multiplies each "_now" width by it.
                        barStretch = 1.07f;
                        powerFactor = 0f;
                        // Power grows with level, for example from 1.07 at level 1 up to 1.35 at
                        // level 5.
                        if (!(level >= 1))
                        {
                            powerFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            powerFactor = 1.07f;
                        }
                        else if (level == 2)
                        {
                            powerFactor = 1.13f;
                        }
                        else if (level == 3)
                        {
                            powerFactor = 1.17f;
                        }
                        else if (level == 4)
                        {
                            powerFactor = 1.23f;
                        }
                        else if (level == 5)
                        {
                            powerFactor = 1.35f;
                        }
                        // The fire-rate multiplier shrinks the stored fire-rate value by 1% per
                        // level, down to 0.95 at level 5.
                        fireRateFactor = 0f;
                        if (!(level >= 1))
                        {
                            fireRateFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            fireRateFactor = 0.99f;
                        }
                        else if (level == 2)
                        {
                            fireRateFactor = 0.98f;
                        }
                        else if (level == 3)
                        {
                            fireRateFactor = 0.97f;
                        }
                        else if (level == 4)
                        {
                            fireRateFactor = 0.96f;
                        }
                        else if (level == 5)
                        {
                            fireRateFactor = 0.95f;
                        }
                        // Accuracy and reload multipliers also shrink the base value, reaching 0.8
                        // at level 5.
                        accuracyFactor = 0f;
                        if (!(level >= 1))
                        {
                            accuracyFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            accuracyFactor = 0.97f;
                        }
                        else if (level == 2)
                        {
                            accuracyFactor = 0.93f;
                        }
                        else if (level == 3)
                        {
                            accuracyFactor = 0.9f;
                        }
                        else if (level == 4)
                        {
                            accuracyFactor = 0.85f;
                        }
                        else if (level == 5)
                        {
                            accuracyFactor = 0.8f;
                        }
                        reloadFactor = 0f;
                        if (!(level >= 1))
                        {
                            reloadFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            reloadFactor = 0.98f;
                        }
                        else if (level == 2)
                        {
                            reloadFactor = 0.93f;
                        }
                        else if (level == 3)
                        {
                            reloadFactor = 0.9f;
                        }
                        else if (level == 4)
                        {
                            reloadFactor = 0.85f;
                        }
                        else if (level == 5)
                        {
                            reloadFactor = 0.8f;
                        }
                        // Clip size grows with level: a base clip of 30 at level 5 becomes 30 ×
                        // 1.7 = 51.
                        clipFactor = 0f;
                        if (!(level >= 1))
                        {
                            clipFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            clipFactor = 1.15f;
                        }
                        else if (level == 2)
                        {
                            clipFactor = 1.25f;
                        }
                        else if (level == 3)
                        {
                            clipFactor = 1.35f;
                        }
                        else if (level == 4)
                        {
                            clipFactor = 1.45f;
                        }
                        else if (level == 5)
                        {
                            clipFactor = 1.7f;
                        }
                        power = 0f;
                        // Weapons 6, 12 and 19 take their power from the next entry of gunPower,
                        // reduced by 5%. If gunPower[7] were 10, weapon 6 at level 0 would get 10
                        // × 1 × 0.95 = 9.5. This needs gunPower to have an entry after each of
                        // these indices.
                        if (owner.selectWeapon == 6 || owner.selectWeapon == 12 || owner.selectWeapon == 19)
                        {
                            power = owner.dataControlS.gunPower[owner.selectWeapon + 1] * powerFactor * 0.95f;
                        }
                        else
                        {
                            power = owner.dataControlS.gunPower[owner.selectWeapon] * powerFactor;
                        }
                        fireRate = owner.dataControlS.gunFireRate[owner.selectWeapon] * fireRateFactor;
                        accuracy = 0f;
                        // For the five listed weapons, accuracy is cut further by 0.7. A base of 2
                        // at level 3 gives 2 × 0.9 × 0.7 = 1.26.
                        if (owner.selectWeapon == 6 || owner.selectWeapon == 9 || owner.selectWeapon == 12 || owner.selectWeapon == 15 || owner.selectWeapon == 19)
                        {
                            accuracy = owner.dataControlS.gunAcc[owner.selectWeapon] * accuracyFactor * 0.7f;
                        }
                        else
                        {
                            accuracy = owner.dataControlS.gunAcc[owner.selectWeapon] * accuracyFactor;
                        }
                        reload = owner.dataControlS.gunReload[owner.selectWeapon] * reloadFactor;
                        clipAmmo = owner.dataControlS.clipAmmo[owner.selectWeapon] * clipFactor;
                        // plainPower is the unmodified power for the selected weapon at this level and
                        // does not use the next-weapon lookup above.
                        plainPower = owner.dataControlS.gunPower[owner.selectWeapon] * powerFactor;
                        // Stores state 2 and hands Unity a 0.5 s wait; the bars change only when
                        // MoveNext is called again.
                        return Yield(2, new WaitForSeconds(0.5f));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Produces the coroutine that first empties the "_now" bars, waits for a caller-given delay,
    /// then computes the stats and fills the plain bars without barStretch. It uses the same level
    /// multipliers and weapon exceptions as WeaponStatsNowGenerator.
    /// </summary>
    [Serializable]
    internal sealed class WeaponStatsGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Delay in seconds before the stats are computed, copied into every enumerator this
        /// generator creates.
        /// </summary>
        internal float delay;

        internal mainMenuControl owner;

        public WeaponStatsGenerator(float delay, mainMenuControl owner)
        {
            this.delay = delay;
            this.owner = owner;
        }

        /// <summary>
        /// Each enumerator gets its own copy of delay and the same owner, so several runs do not
        /// share progress.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new WeaponStatsEnumerator(delay, owner);
        }

        [Serializable]
        internal sealed class WeaponStatsEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal float delay;

            internal mainMenuControl owner;

            public WeaponStatsEnumerator(float delay, mainMenuControl owner)
            {
                this.delay = delay;
                this.owner = owner;
            }

            /// <summary>
            /// State 0 (default) zeroes the "_now" bars and waits for delay, state 2 computes and
            /// draws everything, and state 1 is finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    {
                        // Unlike the "_now" version, the level and selected weapon are read after
                        // the delay, so the bars reflect the selection as it is when the coroutine
                        // resumes. Because the values are locals, nothing carries over between
                        // runs.
                        var level = owner.dataControlS.upgrade_weapon[owner.selectWeapon];
                        float powerFactor = 0f;
                        if (!(level >= 1))
                        {
                            powerFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            powerFactor = 1.07f;
                        }
                        else if (level == 2)
                        {
                            powerFactor = 1.13f;
                        }
                        else if (level == 3)
                        {
                            powerFactor = 1.17f;
                        }
                        else if (level == 4)
                        {
                            powerFactor = 1.23f;
                        }
                        else if (level == 5)
                        {
                            powerFactor = 1.35f;
                        }
                        float fireRateFactor = 0f;
                        if (!(level >= 1))
                        {
                            fireRateFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            fireRateFactor = 0.99f;
                        }
                        else if (level == 2)
                        {
                            fireRateFactor = 0.98f;
                        }
                        else if (level == 3)
                        {
                            fireRateFactor = 0.97f;
                        }
                        else if (level == 4)
                        {
                            fireRateFactor = 0.96f;
                        }
                        else if (level == 5)
                        {
                            fireRateFactor = 0.95f;
                        }
                        float accuracyFactor = 0f;
                        if (!(level >= 1))
                        {
                            accuracyFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            accuracyFactor = 0.97f;
                        }
                        else if (level == 2)
                        {
                            accuracyFactor = 0.93f;
                        }
                        else if (level == 3)
                        {
                            accuracyFactor = 0.9f;
                        }
                        else if (level == 4)
                        {
                            accuracyFactor = 0.85f;
                        }
                        else if (level == 5)
                        {
                            accuracyFactor = 0.8f;
                        }
                        float reloadFactor = 0f;
                        if (!(level >= 1))
                        {
                            reloadFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            reloadFactor = 0.98f;
                        }
                        else if (level == 2)
                        {
                            reloadFactor = 0.93f;
                        }
                        else if (level == 3)
                        {
                            reloadFactor = 0.9f;
                        }
                        else if (level == 4)
                        {
                            reloadFactor = 0.85f;
                        }
                        else if (level == 5)
                        {
                            reloadFactor = 0.8f;
                        }
                        float clipFactor = 0f;
                        if (!(level >= 1))
                        {
                            clipFactor = 1f;
                        }
                        else if (level == 1)
                        {
                            clipFactor = 1.15f;
                        }
                        else if (level == 2)
                        {
                            clipFactor = 1.25f;
                        }
                        else if (level == 3)
                        {
                            clipFactor = 1.35f;
                        }
                        else if (level == 4)
                        {
                            clipFactor = 1.45f;
                        }
                        else if (level == 5)
                        {
                            clipFactor = 1.7f;
                        }
                        float power = 0f;
                        // Same next-entry lookup with a 0.95 multiplier for weapons 6, 12 and 19
                        // as in the "_now" coroutine.
                        if (owner.selectWeapon == 6 || owner.selectWeapon == 12 || owner.selectWeapon == 19)
                        {
                            power = owner.dataControlS.gunPower[owner.selectWeapon + 1] * powerFactor * 0.95f;
                        }
                        else
                        {
                            power = owner.dataControlS.gunPower[owner.selectWeapon] * powerFactor;
                        }
                        float fireRate = owner.dataControlS.gunFireRate[owner.selectWeapon] * fireRateFactor;
                        float accuracy = 0f;
                        if (owner.selectWeapon == 6 || owner.selectWeapon == 9 || owner.selectWeapon == 12 || owner.selectWeapon == 15 || owner.selectWeapon == 19)
                        {
                            accuracy = owner.dataControlS.gunAcc[owner.selectWeapon] * accuracyFactor * 0.7f;
                        }
                        else
                        {
                            accuracy = owner.dataControlS.gunAcc[owner.selectWeapon] * accuracyFactor;
                        }
                        float reload = owner.dataControlS.gunReload[owner.selectWeapon] * reloadFactor;
                        float clipAmmo = owner.dataControlS.clipAmmo[owner.selectWeapon] * clipFactor;

                        Vector3 scale = owner.bar_gunPower.localScale;
                        // Only the power width is clamped to 0..1 here; there is no barStretch, so
                        // no separate cap is needed.
                        scale.x = Mathf.Clamp(owner.valueConvert(power, 0f, 18.5f), 0f, 1f);
                        owner.bar_gunPower.localScale = scale;
                        for (int i = 0; i < owner.text_3x.Length; i++)
                        {
                            owner.text_3x[i].SetActive(false);
                        }
                        if (owner.selectWeapon == 15)
                        {
                            owner.text_3x[0].SetActive(true);
                        }
                        else if (owner.selectWeapon == 16)
                        {
                            owner.text_3x[1].SetActive(true);
                        }
                        else if (owner.selectWeapon == 17)
                        {
                            owner.text_3x[2].SetActive(true);
                        }
                        else if (owner.selectWeapon == 18)
                        {
                            owner.text_3x[3].SetActive(true);
                        }
                        else if (owner.selectWeapon == 19)
                        {
                            owner.text_3x[4].SetActive(true);
                        }
                        else if (owner.selectWeapon == 20)
                        {
                            owner.text_3x[5].SetActive(true);
                        }
                        else if (owner.selectWeapon == 21)
                        {
                            owner.text_3x[6].SetActive(true);
                        }
                        // The same five weapons as in the accuracy rule use the 1-to-0 range with
                        // a 0.3 multiplier and Abs; the rest use the 0.15-to-0.08 range.
                        scale = owner.bar_fireRate.localScale;
                        if (owner.selectWeapon == 6 || owner.selectWeapon == 9 || owner.selectWeapon == 12 || owner.selectWeapon == 15 || owner.selectWeapon == 19)
                        {
                            scale.x = Mathf.Abs(owner.valueConvert(fireRate, 1f, 0f) * 0.3f);
                        }
                        else
                        {
                            scale.x = owner.valueConvert(fireRate, 0.15f, 0.08f);
                        }
                        owner.bar_fireRate.localScale = scale;
                        scale = owner.bar_gunAcc.localScale;
                        scale.x = owner.valueConvert(accuracy, 3.3f, 0.5f);
                        owner.bar_gunAcc.localScale = scale;
                        scale = owner.bar_reload.localScale;
                        // The plain reload bar has neither the 0.97 multiplier nor the cap applied
                        // to its "_now" counterpart.
                        scale.x = owner.valueConvert(reload, 2.5f, 1f);
                        owner.bar_reload.localScale = scale;
                        // Calls gunLevelLogic, not gunLevelLogic_now, passing the level truncated
                        // to int.
                        owner.gunLevelLogic((int)owner.dataControlS.upgrade_weapon[owner.selectWeapon]);
                        owner.text_clipAmmo.text = clipAmmo.ToString("N0");
                        owner.text_wholeAmmo.text = owner.dataControlS.wholeAmmo[owner.selectWeapon].ToString("N0");
                        owner.text_ammoPrice.text = "$" + owner.dataControlS.ammoPrice[owner.selectWeapon].ToString("N0");
                        owner.upgradeLogic();
                        owner.sealLogic();
                        YieldDefault(1);
                        return false;
                    }
                    default:
                    {
                        // Sets the x scale of all four "_now" bars to 0 before the wait, so they
                        // stay empty until something else fills them.
                        Vector3 scale = owner.bar_gunPower_now.localScale;
                        scale.x = 0;
                        owner.bar_gunPower_now.localScale = scale;
                        scale = owner.bar_fireRate_now.localScale;
                        scale.x = 0;
                        owner.bar_fireRate_now.localScale = scale;
                        scale = owner.bar_gunAcc_now.localScale;
                        scale.x = 0;
                        owner.bar_gunAcc_now.localScale = scale;
                        scale = owner.bar_reload_now.localScale;
                        scale.x = 0;
                        owner.bar_reload_now.localScale = scale;
                        // Waits for the constructor's delay; a delay of 0 still yields once before
                        // the stats are drawn.
                        return Yield(2, new WaitForSeconds(delay));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Produces the coroutine that pays out a coin award once, if a PlayerPrefs flag is set, and
    /// then sends the spendPoints_ message to the TapjoyPlugin object three more times at 1.5 s
    /// intervals.
    /// </summary>
    [Serializable]
    internal sealed class TapjoyGetCoinsGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Gold to grant; a value of 0 or below ends the coroutine without any effect.
        /// </summary>
        internal int coins;

        internal mainMenuControl owner;

        public TapjoyGetCoinsGenerator(int coins, mainMenuControl owner)
        {
            this.coins = coins;
            this.owner = owner;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new TapjoyGetCoinsEnumerator(coins, owner);
        }

        [Serializable]
        internal sealed class TapjoyGetCoinsEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int coins;

            internal mainMenuControl owner;

            public TapjoyGetCoinsEnumerator(int coins, mainMenuControl owner)
            {
                this.coins = coins;
                this.owner = owner;
            }

            /// <summary>
            /// A full run sends spendPoints_ four times, about 0, 1.5, 3.0 and 4.5 seconds after it
            /// starts. The award itself happens only in the first step.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // GameObject.Find looks up an active object by name at each step. An
                        // object named TapjoyPlugin must still be active whenever this step runs,
                        // or the call has nothing to send to.
                        GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
                        return Yield(3, new WaitForSeconds(1.5f));
                    // Second of the three repeated sends; each is followed by a fresh 1.5 s wait.
                    case 3:
                        GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
                        return Yield(4, new WaitForSeconds(1.5f));
                    // Last send; the coroutine then finishes instead of yielding again.
                    case 4:
                        GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
                        YieldDefault(1);
                        return false;
                    default:
                        // Both conditions are needed: positive coins and a stored flag above 0.
                        // With coins = 50 and the flag at 1, the player gets 50 gold and the flag
                        // drops to 0. A flag that is missing or 0 skips everything.
                        if (coins > 0 && PlayerPrefs.GetInt("ijjh7u7yugt866f6ftt") > 0)
                        {
                            GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
                            // Clearing the flag in the same step as the award means a later run
                            // finds it at 0 and grants nothing until the flag is set again.
                            PlayerPrefs.SetInt("ijjh7u7yugt866f6ftt", 0);
                            // The gold is saved before the display refreshes, so moneyUpdate shows
                            // the new balance.
                            owner.dataControlS.save_gold(coins);
                            owner.moneyUpdate();
                            owner.audio_cash.Play();
                            owner.popUp_tapjoy.SetActive(true);
                            // Only the award path reaches the repeated sends; the path below ends
                            // at once.
                            return Yield(2, new WaitForSeconds(1.5f));
                        }
                        // Taken when coins is not positive or the flag is not set; nothing is
                        // sent, saved or shown.
                        YieldDefault(1);
                        return false;
                }
            }
        }
    }

    /// <summary>
    /// Produces a coroutine that waits 4 seconds, then shows the earned amounts in a pop-up and
    /// saves them.
    /// </summary>
    [Serializable]
    internal sealed class PopUpMessageTimerGenerator : GenericGenerator<WaitForSeconds>
    {
        internal int money;

        internal int gold;

        internal mainMenuControl owner;

        public PopUpMessageTimerGenerator(int money, int gold, mainMenuControl owner)
        {
            this.money = money;
            this.gold = gold;
            this.owner = owner;
        }

        /// <summary>
        /// Each enumerator gets its own copy of money and gold, so the amounts are fixed when
        /// enumeration starts.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new PopUpMessageTimerEnumerator(money, gold, owner);
        }

        [Serializable]
        internal sealed class PopUpMessageTimerEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int money;

            internal int gold;

            internal mainMenuControl owner;

            public PopUpMessageTimerEnumerator(int money, int gold, mainMenuControl owner)
            {
                this.money = money;
                this.gold = gold;
                this.owner = owner;
            }

            /// <summary>
            /// Nothing is saved during the 4 s wait. If Unity stops the coroutine before it
            /// resumes, the reward is never stored or shown.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // With money 100 and gold 5 the text reads "You have earned 100$ + 5Gold";
                        // the pieces are joined with no space before "Gold".
                        owner.popUpMessage("You have earned " + money + "$" + " + " + gold + "Gold");
                        // Money and gold are saved through separate calls, and moneyUpdate runs
                        // after both so the display includes both amounts.
                        owner.dataControlS.save_money(money);
                        owner.dataControlS.save_gold(gold);
                        owner.moneyUpdate();
                        owner.audio_cash.Play();
                        YieldDefault(1);
                        return false;
                    default:
                        // The first step does no work except start the 4 s wait.
                        return Yield(2, new WaitForSeconds(4f));
                }
            }
        }
    }

    /// <summary>
    /// Follows the same steps as PopUpMessageTimerGenerator: a 4 s wait, then the pop-up text,
    /// saving money and gold, refreshing the display and the cash sound.
    /// </summary>
    [Serializable]
    internal sealed class PopUpMessageTimerTapjoyGenerator : GenericGenerator<WaitForSeconds>
    {
        internal int money;

        internal int gold;

        internal mainMenuControl owner;

        public PopUpMessageTimerTapjoyGenerator(int money, int gold, mainMenuControl owner)
        {
            this.money = money;
            this.gold = gold;
            this.owner = owner;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new PopUpMessageTimerTapjoyEnumerator(money, gold, owner);
        }

        [Serializable]
        internal sealed class PopUpMessageTimerTapjoyEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal int money;

            internal int gold;

            internal mainMenuControl owner;

            public PopUpMessageTimerTapjoyEnumerator(int money, int gold, mainMenuControl owner)
            {
                this.money = money;
                this.gold = gold;
                this.owner = owner;
            }

            /// <summary>
            /// State 0 waits 4 s, state 2 shows and saves the reward, and state 1 is finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // The text is built the same way as in the other timer; money 20 and gold
                        // 0 gives "You have earned 20$ + 0Gold".
                        owner.popUpMessage("You have earned " + money + "$" + " + " + gold + "Gold");
                        owner.dataControlS.save_money(money);
                        owner.dataControlS.save_gold(gold);
                        owner.moneyUpdate();
                        owner.audio_cash.Play();
                        YieldDefault(1);
                        return false;
                    // The reward is applied only after this 4 s wait, the same way as in the other
                    // timer.
                    default:
                        return Yield(2, new WaitForSeconds(4f));
                }
            }
        }
    }
}
