/*
 * Drives a blast: the camera is told to shake, then vibrate 0.2 seconds later, while sprite frame
 * events deal damage to the health bar and finally destroy the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombControl : MonoBehaviour
{
    public bool damageOn = true;
    public bool me_damaged = false;
    public float Power_me = 25;

    // Use this for initialization
    public IEnumerator Start()
    {
        GameObject.Find("Main Camera").SendMessage("vibrate_cam");
        yield return new WaitForSeconds (0.2f);
        GameObject.Find("Main Camera").SendMessage("vibrate", 200);
    }

    public SpriteFactory.Sprite sprite;

    public void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent)
    {
        //触发的事件有字符串
        if (frameEvent.eventString == "bombMe")
        {
            // Only flagged blasts hurt, and clearing damageOn means repeated bombMe frames
            // subtract Power_me just once.
            if (me_damaged && damageOn)
            {
                ((mainHealthBarControl)GameObject.Find("healthBar_trans").GetComponent(typeof(mainHealthBarControl))).healthBarUpdate(-Power_me);
                damageOn = false;
            }
        }
        else if (frameEvent.eventString == "del")
        {
            // The "del" frame event ends the blast by removing its whole object.
            Destroy(this.gameObject);
        }
    }
}
