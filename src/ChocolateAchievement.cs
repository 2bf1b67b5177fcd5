using System;
using UnityEngine;

/// <summary>
/// Observer that grants one-time base-time bonuses as the chocolates eaten reach 1, 10 and 50.
/// </summary>
[Serializable]
public class ChocolateAchievement : Observer
{
	private Achievements achievements;
	private popUpCreator achievementWave;

	public ChocolateAchievement (Observable myObservable):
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
		achievements.reach(typeof(chocolateAchievement), variable, achievements.getChocolate(), new int[] { 1, 10, 50 }, new int[] { 1, 2, 3 }, new int[] { 18, 19, 20 }, 4, achievementWave);
	}
}
