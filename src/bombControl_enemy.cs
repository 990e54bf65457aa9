using UnityEngine;

[System.Serializable]
public class bombControl_enemy : MonoBehaviour
{
    public bool damageOn = true;
    public bool me_damaged = false;
    public float Power_me = 25;
    public float damageDistance = 12;//与镜头之间的距离小于12时掉血


    // Use this for initialization
	public void Start ()
	{
        GameObject.Find("Main Camera").SendMessage("vibrate_cam");
        GameObject.Find("Main Camera").SendMessage("vibrate", 200);
        // This compares world z only, not true distance: any blast at z <= damageDistance (12 by
        // default) hurts at once, whatever me_damaged says, and then not again on bombMe.
        if(transform.position.z <= damageDistance)
        {
            ((mainHealthBarControl)GameObject.Find("healthBar_trans").GetComponent(typeof(mainHealthBarControl))).healthBarUpdate(-Power_me);
            damageOn = false;
        }
	}

    public SpriteFactory.Sprite sprite;

    public void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent)
    {
        //触发的事件有字符串
        if (frameEvent.eventString == "bombMe")
        {
            // A flagged blast hurts here once, unless Start has already dealt its damage.
            if (me_damaged && damageOn)
            {
                ((mainHealthBarControl)GameObject.Find("healthBar_trans").GetComponent(typeof(mainHealthBarControl))).healthBarUpdate(-Power_me);
                damageOn = false;
            }
        }
        else if (frameEvent.eventString == "del")
        {
            // The del frame ends the animation and removes the explosion.
            Destroy(this.gameObject);
        }
    }
	
}
