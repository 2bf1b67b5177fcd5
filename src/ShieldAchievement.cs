using System;
using UnityEngine;

/// <summary>
/// Observer that grants one-time base-time bonuses as the shields picked up reach 1, 10 and 50.
/// </summary>
[Serializable]
public class ShieldAchievement : Observer
{
	private Achievements achievements;
	private popUpCreator achievementWave;

	public ShieldAchievement (Observable myObservable):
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
		achievements.reach(typeof(shieldAchievement), variable, achievements.getShield(), new int[] { 1, 10, 50 }, new int[] { 1, 2, 3 }, new int[] { 21, 23, 24 }, 5, achievementWave);
	}
}
