/*
 * Two seconds after it starts, this object spawns one card prefab at cardPivot and then destroys
 * itself. The card comes from two random draws: a rating picks a rarity tier and a second number
 * picks one of four cards within that tier.
 */
using UnityEngine;
using System.Collections;

public class giftSelctLogic : MonoBehaviour {

    public GameObject[] cards = new GameObject[1];

    public Transform cardPivot;

    public IEnumerator Start () {
        yield return new WaitForSeconds(2);
        randomCard_free();
        Destroy(this.gameObject);
    }

    public void randomCard_free () {
        // Random.Range with int arguments excludes the upper bound, so rating and cardRate both
        // run from 0 to 99.
        int rating = Random.Range(0, 100);
        int card;
        int cardRate = Random.Range(0, 100);

        // Rating tiers are 0–2 (3%), 3–9 (7%), 10–24 (15%), 25–49 (25%) and 50–99 (50%). Within
        // each tier, cardRate is split into four quarters of 25.
        if(rating > -1 && rating < 3){
            if(cardRate > -1 && cardRate < 25){
                card = 4;
            }
            else if(cardRate > 24 && cardRate < 50){
                card = 9;
            }
            else if(cardRate > 49 && cardRate < 75){
                card = 13;
            }
            else{
                card = 17;
            }
        }
        else if(rating > 2 && rating < 10){
            if(cardRate > -1 && cardRate < 25){
                card = 3;
            }
            else if(cardRate > 24 && cardRate < 50){
                card = 8;
            }
            else if(cardRate > 49 && cardRate < 75){
                card = 12;
            }
            else{
                card = 16;
            }
        }
        else if(rating > 9 && rating < 25){
            if(cardRate > -1 && cardRate < 25){
                card = 2;
            }
            else if(cardRate > 24 && cardRate < 50){
                card = 7;
            }
            else if(cardRate > 49 && cardRate < 75){
                card = 11;
            }
            else{
                card = 15;
            }
        }
        else if(rating > 24 && rating < 50){
            if(cardRate > -1 && cardRate < 25){
                card = 1;
            }
            else if(cardRate > 24 && cardRate < 50){
                card = 6;
            }
            else if(cardRate > 49 && cardRate < 75){
                card = 10;
            }
            else{
                card = 14;
            }
        }
        else{
            if(cardRate > -1 && cardRate < 25){
                card = 0;
            }
            else if(cardRate > 24 && cardRate < 50){
                card = 5;
            }
            else if(cardRate > 49 && cardRate < 75){
                card = 10;
            }
            else{
                card = 14;
            }
        }

        // cards needs at least 18 entries, since index 17 can be picked. For example, rating 5 and
        // cardRate 60 land in the 3–9 tier's third quarter and give card 12.
        Instantiate(cards[card], cardPivot.transform.position, cardPivot.transform.rotation);
    }

}
