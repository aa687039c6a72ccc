/*
 * Every time_wait seconds, rolls a random int gold from 1 to 49 and derives a set of fields from
 * it by linear formulas. Example: gold=10 gives player_money 10550 and gun 13670. It also copies
 * Stuff.price and Stuff.gold, and writes gun and dollars into mg_bin_array slots 11 and 3.
 */
using UnityEngine;

[System.Serializable]
public class bank_gold : MonoBehaviour {
	
	public int player_money=500;
	
	public int gold;
	
	public int earnings=1000;
	public int money=200;
	
	public int cash=5000;
	public int gems=1;
	public int dollars=10;
	public int cost=30000;
	public int price=5000;
	
	public int xp=2350;
	public int health=97;
	public int gun=43985;
	public int weapon_item_ID=807423;
	
	
	
	
	public float time_wait=1;
	public float time_wait_count;
	
	public int price_cost;
	public int cost2;
	public int cost3;
	
	public int gold_check;
	
	public void Start () {
		time_wait_count=time_wait;
		
		EarnMoney();
	}
	
	
	public void Update () {
		if(time_wait_count>0){
			
			
			// Clamping at 0 lets the countdown land exactly on 0, so the next frame takes the earn
			// branch and resets the timer.
			time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
			
		}
		else{
			EarnMoney();
			time_wait_count=time_wait;
		}
	}
	
	public void EarnMoney () {
		
		gold = Random.Range(1,50);
		
		player_money = gold*1000+550;
		earnings = gold*50+125;
		money = gold*157;
		cash = gold*45+515;
		gems = gold+2;
		dollars = gold*20+1000;
		cost = gold*2000+25000;
		price = gold*250;
		xp = gold*25;
		health = gold*33;
		gun = gold*1367;
		weapon_item_ID = gold*35651;
		
		
		
		price_cost=Stuff.price+1;
		// The cast truncates: a Stuff.price of 999 gives 99.
		cost2=(int)(Stuff.price*.1f);
		cost3=Stuff.price;
		
		gold_check=Stuff.gold;
		
		Stuff.mg_bin_array[11]=gun;
		Stuff.mg_bin_array[3]=dollars;
		
	}
}
