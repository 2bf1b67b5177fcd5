using System;
using UnityEngine;

/// <summary>
/// Observer that grants one-time base-time bonuses as the meters run in all reach 100, 1000 and 5000.
/// </summary>
[Serializable]
public class MetersAchievement : Observer
{
	private Achievements achievements;
	private popUpCreator achievementWave;

	public MetersAchievement (Observable myObservable):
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
		achievements.reach(typeof(metersAchievement), variable, achievements.getMeters(), new int[] { 100, 1000, 5000 }, new int[] { 1, 2, 3 }, new int[] { 15, 16, 17 }, 3, achievementWave);
	}
}
