/*
 * Checks the win condition of the current level on every frame, reading counters held in the
 * static GameController, and sets GameController.LEVELCOMPLETE once they match. Most levels need
 * exact target and jar counts and also set a time bonus. Levels 4, 8 and 12 complete on the timer
 * alone.
 */
using UnityEngine;

public class StatusCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
			
		
	}
	
	// Update is called once per frame
	void Update () {
		
			
		// Each level's test uses ==, so it holds only while a counter equals its value exactly.
		// While it holds, the block runs again on every frame.
		if(GameController.currentLevel==1)
		{
			
			if(GameController.num_targets==2&&GameController.num_jars==1)
			{
				
				// Bonus is 20 points per unit of timer left against time_to_complete. For example,
				// time_to_complete 60 and timer 45 give (60 − 45) × 20 = 300. It is recomputed on
				// every frame the condition holds.
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		
		if(GameController.currentLevel==3)
		{
			
			if(GameController.num_targets==4&&GameController.num_jars==1)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		if(GameController.currentLevel==2)
		{
			
			if(GameController.num_targets==2&&GameController.num_jars==3)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		if(GameController.currentLevel==4)
		{
			// Completes once timer reaches 50. No bonus is assigned, so bonusscore keeps whatever
			// value it already had.
			if(GameController.timer>=50)
			{
				
				GameController.LEVELCOMPLETE=true;
				
				
			}
			
		}
		
		if(GameController.currentLevel==5)
		{
			
			if(GameController.num_targets==2&&GameController.num_jars==5)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
        if(GameController.currentLevel==6)
		{
			
			if(GameController.num_targets==2&&GameController.num_jars==6)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		
		if(GameController.currentLevel==7)
		{
			
			if(GameController.num_targets==2&&GameController.num_jars==5)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		if(GameController.currentLevel==8)
		{
			if(GameController.timer>=50)
			{
				
				GameController.LEVELCOMPLETE=true;
				
				
			}
		}
		
		
		if(GameController.currentLevel==9)
		{
			
			// From level 9 onward, only the jar count decides completion; targets are not checked.
			if(GameController.num_jars==8)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		
		
		if(GameController.currentLevel==10)
		{
			
			if(GameController.num_jars==8)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		if(GameController.currentLevel==11)
		{
			
			if(GameController.num_jars==4)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		
		if(GameController.currentLevel==12)
		{
			if(GameController.timer>=50)
			{
				
				GameController.LEVELCOMPLETE=true;
				
				
			}
		}
		
		
		if(GameController.currentLevel==13)
		{
			
			if(GameController.num_jars==8)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		
		if(GameController.currentLevel==14)
		{
			
			if(GameController.num_jars==10)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
		
		if(GameController.currentLevel==15)
		{
			
			if(GameController.num_jars==12)
			{
				
				GameController.bonusscore=(GameController.time_to_complete-GameController.timer)*20;
				
				GameController.LEVELCOMPLETE=true;
				
			}
		}
	}
}
