/*
 * An observer that subscribes itself to the given observable when it is constructed and reads that
 * observable as Achievements. For notification 0, it checks the game-start count against seven
 * thresholds (1, 10, 20 to 60); each reached threshold whose flag is still 0 is flagged, adds base
 * time and shows a pop-up. For notification 1, it adds the base time of every reached threshold
 * again, without flags or pop-ups. Any other value only refreshes the stored count.
 */
using UnityEngine;
using System;

[Serializable]
public class StartGameAchievement : Observer
{

	/// <summary>
	/// The subject this instance registered with; achievements is the same object cast to
	/// Achievements, or null when it is another type.
	/// </summary>
	private Observable myObservable;
	private startGameAchievement gameStarted;
	private popUpCreator achievementWave;
	
	
	private Achievements achievements;
	private int myGameStarted;
	private int i;
	private int result;

	/// <summary>
	/// Subscribes during construction. The object named Controller must already exist, or the
	/// pop-up lookup dereferences a null result from Find.
	/// </summary>
	public StartGameAchievement (Observable myObservable):
		base ()
	{
		this.myObservable = myObservable;	
		this.myObservable.setObserver(this);
		
		achievements = myObservable as Achievements;
		
		achievementWave = GameObject.Find("Controller").GetComponent(typeof(popUpCreator)) as popUpCreator;
		
	}
	public virtual  void  observerUpdate ( Observable myObservable ,  int  variable  )
	{		
		// Only the assignment is guarded; the block below still uses achievements even when it is
		// null.
		if ( achievements != null)
			myGameStarted = achievements.getGameStarted();
		{
			// The loop body runs only once, because both branches and the fall-through end in
			// break.
			while (true) {
				if (variable == 0) {
					// Achievement 0 = 1
						  i = 0;
						  result = 1;
						  // A step fires when the count is at or above its threshold and its flag
						  // is 0; setting the flag to 1 stops it from firing again. Example: a
						  // count of 25 with no flags fires steps 0, 1 and 2 in one call, adding
						  // 1+2+2 = 5.
						  if (myGameStarted >= result && achievements.getGameStartAchievement(i) == 0) {
						  	UnityEngine.Debug.Log((("[ACHIEVEMENT] : booted" + result) + " time! +1 second") );	
						  	achievements.setGameStartAchievement(i,1);
						  	achievements.addBaseTime(1);
						  	achievementWave.BeginConversation(1,1);
						  }
						  // Achievement 1 = 10
						  i = 1;
						  result = 10;
						  if (myGameStarted >= result && achievements.getGameStartAchievement(i) == 0) {
						  	UnityEngine.Debug.Log((("[ACHIEVEMENT] : booted" + result) + " time! +1 second") );	
						  	achievements.setGameStartAchievement(i,1);
						  	// The base-time rewards for thresholds 1, 10, 20, 30, 40, 50 and 60
						  	// are 1, 2, 2, 3, 3, 3 and 3.
						  	achievements.addBaseTime(2);
						  	achievementWave.BeginConversation(10,1);
						  }					  
						  // Achievement 2 = 20
						  i = 2;
						  result = 20;
						  if (myGameStarted >= result && achievements.getGameStartAchievement(i) == 0) {
						  	UnityEngine.Debug.Log((("[ACHIEVEMENT] : booted" + result) + " time! +2 second") );	
						  	achievements.setGameStartAchievement(i,1);
						  	achievements.addBaseTime(2);
						  	achievementWave.BeginConversation(22,1);
						  }						  
						  // Achievement 3 = 30
						  i = 3;
						  result = 30;
						  if (myGameStarted >= result && achievements.getGameStartAchievement(i) == 0) {
						  	UnityEngine.Debug.Log((("[ACHIEVEMENT] : booted" + result) + " time! +2 second") );	
						  	achievements.setGameStartAchievement(i,1);
						  	achievements.addBaseTime(3);
						  	achievementWave.BeginConversation(25,1);
						  }						  
						  // Achievement 4 = 40
						  i = 4;
						  result = 40;
						  if (myGameStarted >= result && achievements.getGameStartAchievement(i) == 0) {
						  	UnityEngine.Debug.Log((("[ACHIEVEMENT] : booted" + result) + " time! 3+ second") );	
						  	achievements.setGameStartAchievement(i,1);
						  	achievements.addBaseTime(3);
						  	achievementWave.BeginConversation(40,1);
						  }						  
						  // Achievement 5 = 50
						  i = 5;
						  result = 50;
						  if (myGameStarted >= result && achievements.getGameStartAchievement(i) == 0) {
						  	UnityEngine.Debug.Log((("[ACHIEVEMENT] : booted" + result) + " time! +3 second") );	
						  	achievements.setGameStartAchievement(i,1);
						  	achievements.addBaseTime(3);
						  	achievementWave.BeginConversation(41,1);
						  }					  
						  // Achievement 6 = 60
						  i = 6;
						  result = 60;
						  if (myGameStarted >= result && achievements.getGameStartAchievement(i) == 0) {
						  	UnityEngine.Debug.Log((("[ACHIEVEMENT] : booted" + result) + " time! +3 second") );	
						  	achievements.setGameStartAchievement(i,1);
						  	achievements.addBaseTime(3);
						  	achievementWave.BeginConversation(49,1);
						  }
						break;
					}
				else if (variable == 1) {
						// Load: the time of each achievement reached
							  i = 0;
							  result = 1;
							  if (myGameStarted >= result) 
							  		achievements.addBaseTime(1);
							  
							  i = 1;
							  result = 10;
							  if (myGameStarted >= result) 
							  		achievements.addBaseTime(2);
							  
							  i = 2;
							  result = 20;
							  if (myGameStarted >= result) 
							  		achievements.addBaseTime(2);
							  
							  i = 3;
							  result = 30;
							  if (myGameStarted >= result) 
							  		achievements.addBaseTime(3);
							  
							  i = 4;
							  result = 40;
							  if (myGameStarted >= result) 
							  		achievements.addBaseTime(3);
							  
							  i = 5;
							  result = 50;
							  if (myGameStarted >= result) 
							  		achievements.addBaseTime(3);
							  
							  i = 6;
							  result = 60;
							  if (myGameStarted >= result) 
							  		achievements.addBaseTime(3);
						break;
						
					
					}
				break;
			}
		}
	}
}
