using System;
using UnityEngine;

/// <summary>
/// Observer that grants one-time base-time bonuses as the coins collected in all reach 10, 100 and
/// 1000, and the gold, silver and bronze coins each reach 5, 50 and 200.
/// </summary>
[Serializable]
public class CoinsAchievement : Observer
{
	private Achievements achievements;
	private popUpCreator achievementWave;

	public CoinsAchievement (Observable myObservable):
		base ()
	{
		myObservable.setObserver(this);
		achievements = myObservable as Achievements;
		achievementWave = GameObject.Find("Controller").GetComponent(typeof(popUpCreator)) as popUpCreator;
	}

	/// <summary>
	/// Code 0 grants newly reached achievements; code 1 reapplies every bonus already earned.
	/// </summary>
	public virtual void observerUpdate (Observable myObservable, int variable)
	{
		int[] seconds = new int[] { 1, 2, 3 };
		achievements.reach(typeof(coinsAchievement), variable, achievements.getCoins(), new int[] { 10, 100, 1000 }, seconds, new int[] { 2, 3, 4 }, 2, achievementWave);
		achievements.reach(typeof(goldCoinsAchievement), variable, achievements.getGoldCoins(), new int[] { 5, 50, 200 }, seconds, new int[] { 5, 6, 7 }, 2, achievementWave);
		achievements.reach(typeof(silverCoinsAchievement), variable, achievements.getSilverCoins(), new int[] { 5, 50, 200 }, seconds, new int[] { 8, 9, 11 }, 2, achievementWave);
		achievements.reach(typeof(bronzeCoinsAchievement), variable, achievements.getBronzeCoins(), new int[] { 5, 50, 200 }, seconds, new int[] { 12, 13, 14 }, 2, achievementWave);
	}
}
