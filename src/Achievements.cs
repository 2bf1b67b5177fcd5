/*
 * Keeps one int array for each achievement enum and hands out base time for milestones. Observers
 * register through setObserver, and notifyObservers calls each of them with a code in the order
 * they were added. Each observer then calls reach with its enum, the current count read from the
 * Controller_script through these getters, and its thresholds, seconds and popup texts. Granted
 * seconds go to the controller through addBaseTime, and countAchievementTime replays them with
 * code 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The achievement slots, one array for each achievement enum (1 marks a granted milestone), and the
/// Observable that tells the achievement observers: code 0 to grant the milestones reached, code 1 to
/// re-add the base time of those granted.
/// </summary>
[Serializable]
public class Achievements : Observable
{
	private Controller_script mainController;

	/// <summary>
	/// Observers are kept in the order added; nothing stops one being added twice, which would make
	/// it run twice for each notice.
	/// </summary>
	private List<Observer> observers = new List<Observer>();

	/// <summary>
	/// Keyed by enum Type, each array has one slot per member: 7 for startGameAchievement and 3 for
	/// each of the others.
	/// </summary>
	private Dictionary<Type, int[]> slots = new Dictionary<Type, int[]>();

	public Achievements(Controller_script mainController)
	{
		this.mainController = mainController;
		// Only these eight enums get slots; reach or a getter called with any other type fails the
		// dictionary lookup.
		foreach (Type kind in new Type[] { typeof(coinsAchievement), typeof(goldCoinsAchievement), typeof(silverCoinsAchievement), typeof(bronzeCoinsAchievement), typeof(metersAchievement), typeof(chocolateAchievement), typeof(shieldAchievement), typeof(startGameAchievement) })
			slots[kind] = new int[Enum.GetValues(kind).Length];
	}

	public virtual void setObserver(Observer myObserver)
	{
		observers.Add(myObserver);
	}

	public virtual void notifyObservers(int variable)
	{
		foreach (Observer myObserver in observers) myObserver.observerUpdate(this, variable);
	}

	/// <summary>
	/// Code 0 grants each milestone of the enum that have reached and that is not granted yet: a log
	/// line, its slot set, its seconds added and its popup queued. Code 1 re-adds the seconds of each
	/// milestone granted.
	/// </summary>
	public virtual void reach(Type kind, int variable, int have, int[] result, int[] seconds, int[] text, int icon, popUpCreator achievementWave)
	{
		// result, seconds and text are read at the same index as the slot, so each must have at
		// least as many entries as the enum.
		int[] slot = slots[kind];
		for (int i = 0; i < slot.Length; i++) {
			// With code 1, coins slots [1, 1, 0] and seconds {1, 2, 3}, this adds 1 and then 2, so
			// 3 seconds in all.
			if (variable == 1 && slot[i] == 1) addBaseTime(seconds[i]);
			// With code 0, have 120, result {10, 100, 1000} and slots [0, 0, 0], slots 0 and 1 are
			// granted with +1 and +2 seconds and two popups. A later call skips them because they
			// are no longer 0.
			if (variable == 0 && slot[i] == 0 && have >= result[i]) {
				// Enum.GetName by index works because these enums keep the default numbering from
				// 0.
				UnityEngine.Debug.Log("[ACHIEVEMENT] : " + Enum.GetName(kind, i) + "! +" + seconds[i] + " second");
				slot[i] = 1;
				addBaseTime(seconds[i]);
				achievementWave.BeginConversation(text[i], icon);
			}
		}
	}

	public virtual void countAchievementTime()
	{
		notifyObservers(1);
	}

	public virtual int countAchievementsDone()
	{
		int done = 0;
		// Counts every nonzero slot of all eight arrays, so the result is at most 28.
		foreach (int[] slot in slots.Values) foreach (int value in slot) if (value != 0) done++;
		return done;
	}

	public virtual bool allAchievementsDone()
	{
		// Returns false at the first zero slot.
		foreach (int[] slot in slots.Values) foreach (int value in slot) if (value == 0) return false;
		return true;
	}

	public virtual void clear()
	{
		// Zeroes every slot; the observers stay, and seconds already added are not taken back.
		foreach (int[] slot in slots.Values) Array.Clear(slot, 0, slot.Length);
	}

	public virtual void addBaseTime(int howMany)
	{
		mainController.increseBaseTime(howMany);
	}

	public virtual int getCoins() { return mainController.getCoins(); }

	public virtual int getGoldCoins() { return mainController.getGoldCoins(); }

	public virtual int getSilverCoins() { return mainController.getSilverCoins(); }

	public virtual int getBronzeCoins() { return mainController.getBronzeCoins(); }

	public virtual int getMeters() { return mainController.getMeters(); }

	public virtual int getChocolate() { return mainController.getChocolate(); }

	public virtual int getShield() { return mainController.getShield(); }

	public virtual int getGameStarted() { return mainController.getGameStarted(); }

	/// <summary>
	/// These getters and setters reach one enum's array by index. A setter stores any value; a
	/// value other than 0 or 1 counts as done in the counts above, yet reach neither grants it nor
	/// re-adds its seconds.
	/// </summary>
	public virtual int getCollectedCoinsAchievement(int i) { return slots[typeof(coinsAchievement)][i]; }

	public virtual void setCollectedCoinsAchievement(int i, int value) { slots[typeof(coinsAchievement)][i] = value; }

	public virtual int getCollectedGoldenCoinsAchievement(int i) { return slots[typeof(goldCoinsAchievement)][i]; }

	public virtual void setCollectedGoldenCoinsAchievement(int i, int value) { slots[typeof(goldCoinsAchievement)][i] = value; }

	public virtual int getCollectedSilverCoinsAchievement(int i) { return slots[typeof(silverCoinsAchievement)][i]; }

	public virtual void setCollectedSilverCoinsAchievement(int i, int value) { slots[typeof(silverCoinsAchievement)][i] = value; }

	public virtual int getCollectedBronzeCoinsAchievement(int i) { return slots[typeof(bronzeCoinsAchievement)][i]; }

	public virtual void setCollectedBronzeCoinsAchievement(int i, int value) { slots[typeof(bronzeCoinsAchievement)][i] = value; }

	public virtual int getMetersAchievement(int i) { return slots[typeof(metersAchievement)][i]; }

	public virtual void setMetersAchievement(int i, int value) { slots[typeof(metersAchievement)][i] = value; }

	public virtual int getCollectedChocolateAchievement(int i) { return slots[typeof(chocolateAchievement)][i]; }

	public virtual void setCollectedChocolateAchievement(int i, int value) { slots[typeof(chocolateAchievement)][i] = value; }

	public virtual int getCollectedShieldAchievement(int i) { return slots[typeof(shieldAchievement)][i]; }

	public virtual void setCollectedShieldAchievement(int i, int value) { slots[typeof(shieldAchievement)][i] = value; }

	public virtual int getGameStartAchievement(int i) { return slots[typeof(startGameAchievement)][i]; }

	public virtual void setGameStartAchievement(int i, int value) { slots[typeof(startGameAchievement)][i] = value; }
}
