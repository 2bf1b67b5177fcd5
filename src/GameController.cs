/*
 * Tracks one run's meters and coins. Start finds the object named Controller, creating it from the
 * Controller_Prefab resource if it is absent, and caches its components, the player's health and
 * driver, and four number displays. addCoins and addMeters update the run and global totals and
 * the displays, and grant health, pop-ups and speed at fixed milestones. EndLevel clears the
 * pop-ups, records results and loads scene 1. Start must run first, because the other methods use
 * what it caches.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameController : MonoBehaviour
{
	GameObject player;
	
	/// <summary>
	/// Starts at 1 from the constructor, but Start replaces it with the Controller's healtFromTime
	/// value before passing it to health.init.
	/// </summary>
	float maxHealth;
	HealthPlayer health;
	GameObject flashlight;
	int waitframe;
	Controller_script mainController;
	CharacterDriver driver;
	int acturalResultMeters;
	int actualResultCoins;
	int lastBestResultMeters;
	int lastBestResultCoins;
	NumbersCTRLonGUI  guiActualMeters;
	NumbersCTRLonGUI  guiActualMetersAchi;
	NumbersCTRLonGUI  guiActualCoins;
	NumbersCTRLonGUI  guiActualCoinsAchi;	
	public GameController()
	{
		maxHealth = 1;	
		waitframe = 10;
		nextCoinsBonus = 50;
	}

	int counterMeter;
	
	popUpCreator achievementWave;
	popUpBonusCreator bonusWave;

	int nextCoinsBonus;

public virtual  void  Start ()
	{		
		Application.targetFrameRate = 60;
		
		// Reuses an existing object named Controller; otherwise the prefab instance is renamed
		// Controller so that this Find and the later ones locate it.
		if(GameObject.Find("Controller") != null){
			mainController =  GameObject.Find("Controller").GetComponent(typeof(Controller_script)) as Controller_script;
		}else{
		GameObject prefab = Instantiate (Resources.Load ("Controller_Prefab")) as GameObject;
        prefab.name = "Controller";
		
		mainController =  GameObject.Find("Controller").GetComponent(typeof(Controller_script)) as Controller_script;
		}
		// A new run counts from nothing, so a run without coins or meters shows none.
		mainController.actualResultMeters = mainController.actualResultCoins = 0;
		bonusWave = GameObject.Find("Controller").GetComponent(typeof(popUpBonusCreator)) as popUpBonusCreator;
		achievementWave = GameObject.Find("Controller").GetComponent(typeof(popUpCreator)) as popUpCreator;
		
		player = GameObject.Find("Player");
		health = GameObject.Find("Player").GetComponent(typeof(HealthPlayer)) as HealthPlayer;
		
			// Must run before health.init so that the Controller's value, not the default 1,
			// becomes the maximum health.
			initHealth();
		health.init(maxHealth);

		driver = GameObject.Find("Player").GetComponent(typeof(CharacterDriver)) as CharacterDriver;
		
		lastBestResultMeters = mainController.bestResultMeters;
		lastBestResultCoins = mainController.bestResultCoins;
		
		guiActualMeters = GameObject.Find("Meters").GetComponent(typeof(NumbersCTRLonGUI)) as NumbersCTRLonGUI;
		guiActualMetersAchi = GameObject.Find("MetersAchi").GetComponent(typeof(NumbersCTRLonGUI)) as NumbersCTRLonGUI;
		guiActualCoins = GameObject.Find("Coins").GetComponent(typeof(NumbersCTRLonGUI)) as NumbersCTRLonGUI;
		guiActualCoinsAchi = GameObject.Find("CoinsAchi").GetComponent(typeof(NumbersCTRLonGUI)) as NumbersCTRLonGUI;
		
		// With no stored best distance the record line is moved to z = -15; otherwise it goes to
		// the saved best z position.
		if (lastBestResultMeters > 0){
				Vector3 objectPositionStart = GameObject.Find("RecordLinePref").transform.position;
				objectPositionStart.z = mainController.bestPositionZ;
				GameObject.Find("RecordLinePref").transform.position = objectPositionStart;	
		}else{
				Vector3 objectPositionStart = GameObject.Find("RecordLinePref").transform.position;
				objectPositionStart.z = -15;
				GameObject.Find("RecordLinePref").transform.position = objectPositionStart;		
		}
		
			guiActualCoinsAchi.updatePoints(lastBestResultCoins);
			guiActualMetersAchi.updatePoints(lastBestResultMeters);	
	}
	
	public virtual  void  StartGame ()
	{
	}
	
	public virtual  IEnumerator EndLevel (){
		achievementWave.clearList();
		bonusWave.clearList();
		cashResults();
			int i = 0;
			for (i = 0; i < waitframe; ++ i) 
       		{		
       			yield return typeof(WaitForEndOfFrame);       			
       		}
       	
       		Application.LoadLevel(1);
	}	
	
		/// <summary>
		/// Adds to the run and global coin totals, then counts one gold, silver or bronze coin for
		/// amounts of 5, 3 or 1; any other amount only logs.
		/// </summary>
		public virtual  void  addCoins ( int  howMany  )
	{	

		actualResultCoins += howMany;
		mainController.globalCoins += howMany;
		mainController.actualResultCoins = actualResultCoins;
		
		// The threshold rises by only 50 per call. Example: at 48, adding 60 gives 108 and a
		// threshold of 100, which the next add passes again.
		if(actualResultCoins >= nextCoinsBonus)
		{
			nextCoinsBonus += 50;
			bonusWave.BeginConversation(2);
			health.addHealth(3);
			cashResults();
		}
		
		
		switch (howMany)
		{
		       case 5:
		       		mainController.goldCoins += 1;
			       break;
		       case 3:
		       		mainController.silverCoins += 1;
			       break;
		       case 1:
		       		mainController.bronzeCoins += 1;
			       break;	
			       
			   default:
		       	Debug.Log("Added Coins");	
		       break;
		}		
		
		
		guiActualCoins.updatePoints(actualResultCoins);
		
		// lastBestResultCoins is the snapshot taken in Start, so this shows the larger of the
		// pre-run best and the current run; a tie shows the current run.
		if(actualResultCoins < lastBestResultCoins) 
			 guiActualCoinsAchi.updatePoints(lastBestResultCoins);
		else guiActualCoinsAchi.updatePoints(actualResultCoins);	
			 
		}
		
	public virtual  void  addMeters (){
		acturalResultMeters++;
		mainController.actualResultMeters = acturalResultMeters;
		mainController.globalMeters += 1;
		
		
		// Every 50th meter (50, 100, 150...) calls BeginConversation(1) and adds 3 health; every
		// second milestone (100, 200...) also resets counterMeter and raises the driver's speed.
		if(acturalResultMeters % 50 == 0)
		{
			bonusWave.BeginConversation(1);
			counterMeter++;
			health.addHealth(3);
			
			if (counterMeter == 2) 
			{
				counterMeter = 0;
				driver.increseSpeed();
			}
		}
		// Unlike addCoins, results are recorded and achievements notified on every meter, not only
		// at milestones.
		cashResults();
		guiActualMeters.updatePoints(acturalResultMeters);
		if(acturalResultMeters < lastBestResultMeters) 
			 guiActualMetersAchi.updatePoints(lastBestResultMeters);
		else guiActualMetersAchi.updatePoints(acturalResultMeters);	
	}
	
	public virtual  void  cashResults ()
	{
		mainController.actualPositionZ = player.transform.position.z;
		mainController.achievements.notifyObservers(0);
	}
	
		public virtual  void  initHealth ()
	{
		maxHealth = mainController.healtFromTime();
	}

	public virtual  void Main (){}
}
