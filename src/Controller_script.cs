/*
 * Keeps the player's run results, lifetime totals, per-30 rates, settings and achievement progress
 * in one component that survives scene loads, and mirrors them to PlayerPrefs. Start builds the
 * Achievements object and its per-kind helpers before loadResults, because loading writes into
 * them. When a scene with an existing Controller starts, Starter runs: finishGame shows the run
 * and best scores and updates the bests, StatisticLogs recomputes rates, SaveResults rewrites all
 * prefs, and the achievement count is refreshed. clearStats zeroes nearly everything and saves at
 * once; other scripts read totals through the getters.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Controller_script : UnityEngine.MonoBehaviour
{
	public bool zmiana;

	public int aktualna_scena;

	[System.NonSerialized]
	public static bool IsChange;

	/// <summary>
	/// 1 pairs with the Button_Fingers object and 2 with Button_Acel; any other value lights
	/// neither button.
	/// </summary>
	public int controlType;

	private NumbersCTRL coinsCounter;

	private NumbersCTRL metersCounter;

	private NumbersCTRL bestCoinsCounter;

	private NumbersCTRL bestMetersCounter;

	/// <summary>
	/// Seconds fed to healtFromTime; it starts at 30, changes only through increseBaseTime and is
	/// never saved.
	/// </summary>
	private int baseTimeInSec;

	public Achievements achievements;

	private CoinsAchievement coinsAchievement;

	private MetersAchievement metersAchievement;

	private ChocolateAchievement chocolateAchievement;

	private ShieldAchievement shieldAchievement;

	private StartGameAchievement startGameAchievement;

	private bool endGame;

	public float Sound_Level;

	public float Music_Level;

	/// <summary>
	/// Current run's score; finishGame copies it into the last and best fields.
	/// </summary>
	public int actualResultMeters;

	public int actualResultCoins;

	/// <summary>
	/// Position of the run that set bestResultMeters, not of the best coin run.
	/// </summary>
	public float bestPositionZ;

	public int bestResultMeters;

	public int bestResultCoins;

	public int lastResultMeters;

	public int lastResultCoins;

	/// <summary>
	/// Lifetime totals, returned by the getters below and turned into rates by StatisticLogs.
	/// </summary>
	public int globalMeters;

	public int globalCoins;

	public int goldCoins;

	public int silverCoins;

	public int bronzeCoins;

	public int gameStarterCounter;

	public float actualPositionZ;

	public int chocolateCounter;

	private float chocolateTime;

	/// <summary>
	/// The divisor StatisticLogs uses for every rate; saved under the key globalTime.
	/// </summary>
	public int globalSpendedTime;

	public int shieldCounter;

	private float shieldTime;

	/// <summary>
	/// Rates per 30 units of globalSpendedTime, derived by StatisticLogs and saved as floats.
	/// </summary>
	public float StatisticglobalMeters;

	public float StatisticglobalCoins;

	public float StatisticgoldCoins;

	public float StatisticsilverCoins;

	public float StatisticbronzeCoins;

	public float StatisticshieldCounter;

	public float StatisticchocolateCounter;

	/// <summary>
	/// Achievement counts from before and after the latest Starter; replaceAchievementQty copies
	/// the second into the first.
	/// </summary>
	public int lastAchievementQty;

	public int actualAchievementQty;

	public Controller_script()
	{
		// Default control scheme; loadResults replaces it with the saved value, if one has been
		// saved.
		controlType = 1;
		// With 30 here, healtFromTime returns 0.31 until increseBaseTime changes it.
		baseTimeInSec = 30;
		// Neither level is written to or read from PlayerPrefs in this class.
		Sound_Level = 1;
		Music_Level = 1;
	}

	public virtual void Start()
	{
		// achievements must exist before loadResults, which writes saved progress into it through
		// the set methods.
		achievements = new Achievements(this);
		this.coinsAchievement = new CoinsAchievement(achievements);
		this.metersAchievement = new MetersAchievement(achievements);
		this.startGameAchievement = new StartGameAchievement(achievements);
		this.chocolateAchievement = new ChocolateAchievement(achievements);
		this.shieldAchievement = new ShieldAchievement(achievements);
		loadResults();
		// Both achievement calls come after loadResults, so they work on the restored progress.
		achievements.countAchievementTime();
		lastAchievementQty = achievements.countAchievementsDone();
		// Starting the two counts equal means they show no difference until Starter recounts.
		actualAchievementQty = lastAchievementQty;
	}

	public virtual void Awake()
	{
		// Keeps the controller across LoadLevel, which is how Controller_Create finds it in later
		// scenes instead of instantiating another one.
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void Update()
	{
		
	}

	public virtual void Starter()
	{
		// The order matters: finishGame sets the bests before SaveResults writes them, and
		// StatisticLogs refreshes the rates so the saved rates match the current totals.
		finishGame();
		StatisticLogs();
		SaveResults();
		achievements.allAchievementsDone();
		// Counted after allAchievementsDone has run, so the count includes any changes that call
		// makes.
		actualAchievementQty = achievements.countAchievementsDone();
	}

	/// <summary>
	/// Returns each enum member's name in Enum.GetValues order, which sorts by underlying value;
	/// position n is the index passed to the matching Achievements getter or setter, and the name
	/// is the PlayerPrefs key. For an enum A = 0, B = 1 the keys are A and B, and B stores index 1.
	/// </summary>
	private static string[] KeysOf(System.Type enumType)
	{
		System.Array values = System.Enum.GetValues(enumType);
		string[] keys = new string[values.Length];
		for (int n = 0; n < values.Length; n++) keys[n] = values.GetValue(n).ToString();
		return keys;
	}

	public virtual void SaveResults()
	{
		UnityEngine.Debug.Log("Writing Data!");
		// Clears every PlayerPrefs key first, so any key not rewritten below is gone after the
		// save.
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.PlayerPrefs.SetFloat("StatisticglobalMeters", StatisticglobalMeters);
		UnityEngine.PlayerPrefs.SetFloat("StatisticglobalCoins", StatisticglobalCoins);
		UnityEngine.PlayerPrefs.SetFloat("StatisticgoldCoins", StatisticgoldCoins);
		UnityEngine.PlayerPrefs.SetFloat("StatisticsilverCoins", StatisticsilverCoins);
		UnityEngine.PlayerPrefs.SetFloat("StatisticbronzeCoins", StatisticbronzeCoins);
		UnityEngine.PlayerPrefs.SetFloat("StatisticshieldCounter", StatisticshieldCounter);
		UnityEngine.PlayerPrefs.SetFloat("StatisticchocolateCounter", StatisticchocolateCounter);
		UnityEngine.PlayerPrefs.SetInt("controlType", controlType);
		UnityEngine.PlayerPrefs.SetInt("globalTime", globalSpendedTime);
		UnityEngine.PlayerPrefs.SetInt("globalMeters", globalMeters);
		UnityEngine.PlayerPrefs.SetInt("globalCoins", globalCoins);
		UnityEngine.PlayerPrefs.SetInt("bestResultMeters", bestResultMeters);
		UnityEngine.PlayerPrefs.SetInt("bestResultCoins", bestResultCoins);
		UnityEngine.PlayerPrefs.SetFloat("bestPositionZ", bestPositionZ);
		UnityEngine.PlayerPrefs.SetInt("goldCoins", goldCoins);
		UnityEngine.PlayerPrefs.SetInt("silverCoins", silverCoins);
		UnityEngine.PlayerPrefs.SetInt("bronzeCoins", bronzeCoins);
		UnityEngine.PlayerPrefs.SetInt("gameStarterCounter", gameStarterCounter);
		// Each achievement family is saved as one int per enum member, keyed by that member's
		// name.
		string[] coinKeys = KeysOf(typeof(coinsAchievement));
		for (int n = 0; n < coinKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(coinKeys[n], achievements.getCollectedCoinsAchievement(n));
		string[] goldKeys = KeysOf(typeof(goldCoinsAchievement));
		for (int n = 0; n < goldKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(goldKeys[n], achievements.getCollectedGoldenCoinsAchievement(n));
		string[] silverKeys = KeysOf(typeof(silverCoinsAchievement));
		for (int n = 0; n < silverKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(silverKeys[n], achievements.getCollectedSilverCoinsAchievement(n));
		string[] bronzeKeys = KeysOf(typeof(bronzeCoinsAchievement));
		for (int n = 0; n < bronzeKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(bronzeKeys[n], achievements.getCollectedBronzeCoinsAchievement(n));
		string[] meterKeys = KeysOf(typeof(metersAchievement));
		for (int n = 0; n < meterKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(meterKeys[n], achievements.getMetersAchievement(n));
		string[] chocolateKeys = KeysOf(typeof(chocolateAchievement));
		for (int n = 0; n < chocolateKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(chocolateKeys[n], achievements.getCollectedChocolateAchievement(n));
		string[] shieldKeys = KeysOf(typeof(shieldAchievement));
		for (int n = 0; n < shieldKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(shieldKeys[n], achievements.getCollectedShieldAchievement(n));
		string[] startKeys = KeysOf(typeof(startGameAchievement));
		for (int n = 0; n < startKeys.Length; n++) UnityEngine.PlayerPrefs.SetInt(startKeys[n], achievements.getGameStartAchievement(n));
		// Relights the button for the stored control scheme after saving.
		if (controlType == 1) ((Button_Fingers_Pressed) UnityEngine.GameObject.Find("Button_Fingers").GetComponent(typeof( Button_Fingers_Pressed ))).setMe(); else if (controlType == 2) ((Button_Acel_Pressed) UnityEngine.GameObject.Find("Button_Acel").GetComponent(typeof( Button_Acel_Pressed ))).setMe();
	}

	public virtual void loadResults()
	{
		// A missing key reads as 0, so on a first run every total and achievement entry starts at
		// zero.
		globalSpendedTime = UnityEngine.PlayerPrefs.GetInt("globalTime");
		StatisticglobalMeters = UnityEngine.PlayerPrefs.GetFloat("StatisticglobalMeters");
		StatisticglobalCoins = UnityEngine.PlayerPrefs.GetFloat("StatisticglobalCoins");
		StatisticgoldCoins = UnityEngine.PlayerPrefs.GetFloat("StatisticgoldCoins");
		StatisticsilverCoins = UnityEngine.PlayerPrefs.GetFloat("StatisticsilverCoins");
		StatisticbronzeCoins = UnityEngine.PlayerPrefs.GetFloat("StatisticbronzeCoins");
		StatisticshieldCounter = UnityEngine.PlayerPrefs.GetFloat("StatisticshieldCounter");
		StatisticchocolateCounter = UnityEngine.PlayerPrefs.GetFloat("StatisticchocolateCounter");
		// Passes the current value as the default, keeping the constructor's 1 when nothing was
		// saved.
		controlType = UnityEngine.PlayerPrefs.GetInt("controlType", controlType);
		// Lights the chosen button where the scene has it; the game scene opened alone has neither.
		if (controlType == 1 && UnityEngine.GameObject.Find("Button_Fingers") != null) ((Button_Fingers_Pressed) UnityEngine.GameObject.Find("Button_Fingers").GetComponent(typeof( Button_Fingers_Pressed ))).setMe(); else if (controlType == 2 && UnityEngine.GameObject.Find("Button_Acel") != null) ((Button_Acel_Pressed) UnityEngine.GameObject.Find("Button_Acel").GetComponent(typeof( Button_Acel_Pressed ))).setMe();
		globalMeters = UnityEngine.PlayerPrefs.GetInt("globalMeters");
		globalCoins = UnityEngine.PlayerPrefs.GetInt("globalCoins");
		bestResultMeters = UnityEngine.PlayerPrefs.GetInt("bestResultMeters");
		bestResultCoins = UnityEngine.PlayerPrefs.GetInt("bestResultCoins");
		bestPositionZ = UnityEngine.PlayerPrefs.GetFloat("bestPositionZ");
		goldCoins = UnityEngine.PlayerPrefs.GetInt("goldCoins");
		silverCoins = UnityEngine.PlayerPrefs.GetInt("silverCoins");
		bronzeCoins = UnityEngine.PlayerPrefs.GetInt("bronzeCoins");
		gameStarterCounter = UnityEngine.PlayerPrefs.GetInt("gameStarterCounter");
		// The keys come from the same enums SaveResults uses, so index n here matches index n at
		// save time.
		string[] coinKeys = KeysOf(typeof(coinsAchievement));
		for (int n = 0; n < coinKeys.Length; n++) achievements.setCollectedCoinsAchievement(n, UnityEngine.PlayerPrefs.GetInt(coinKeys[n]));
		string[] goldKeys = KeysOf(typeof(goldCoinsAchievement));
		for (int n = 0; n < goldKeys.Length; n++) achievements.setCollectedGoldenCoinsAchievement(n, UnityEngine.PlayerPrefs.GetInt(goldKeys[n]));
		string[] silverKeys = KeysOf(typeof(silverCoinsAchievement));
		for (int n = 0; n < silverKeys.Length; n++) achievements.setCollectedSilverCoinsAchievement(n, UnityEngine.PlayerPrefs.GetInt(silverKeys[n]));
		string[] bronzeKeys = KeysOf(typeof(bronzeCoinsAchievement));
		for (int n = 0; n < bronzeKeys.Length; n++) achievements.setCollectedBronzeCoinsAchievement(n, UnityEngine.PlayerPrefs.GetInt(bronzeKeys[n]));
		string[] meterKeys = KeysOf(typeof(metersAchievement));
		for (int n = 0; n < meterKeys.Length; n++) achievements.setMetersAchievement(n, UnityEngine.PlayerPrefs.GetInt(meterKeys[n]));
		string[] chocolateKeys = KeysOf(typeof(chocolateAchievement));
		for (int n = 0; n < chocolateKeys.Length; n++) achievements.setCollectedChocolateAchievement(n, UnityEngine.PlayerPrefs.GetInt(chocolateKeys[n]));
		string[] shieldKeys = KeysOf(typeof(shieldAchievement));
		for (int n = 0; n < shieldKeys.Length; n++) achievements.setCollectedShieldAchievement(n, UnityEngine.PlayerPrefs.GetInt(shieldKeys[n]));
		string[] startKeys = KeysOf(typeof(startGameAchievement));
		for (int n = 0; n < startKeys.Length; n++) achievements.setGameStartAchievement(n, UnityEngine.PlayerPrefs.GetInt(startKeys[n]));
	}

	public virtual void finishGame()
	{
		// Looks up the four counter displays on every call, so the current scene must contain all
		// four named objects.
		metersCounter = (NumbersCTRL) UnityEngine.GameObject.Find("Meters_counter").GetComponent(typeof( NumbersCTRL ));
		coinsCounter = (NumbersCTRL) UnityEngine.GameObject.Find("Coins_counter").GetComponent(typeof( NumbersCTRL ));
		bestMetersCounter = (NumbersCTRL) UnityEngine.GameObject.Find("Meters_counter_best").GetComponent(typeof( NumbersCTRL ));
		bestCoinsCounter = (NumbersCTRL) UnityEngine.GameObject.Find("Coins_counter_best").GetComponent(typeof( NumbersCTRL ));
		metersCounter.updatePoints(actualResultMeters);
		coinsCounter.updatePoints(actualResultCoins);
		lastResultMeters = actualResultMeters;
		lastResultCoins = actualResultCoins;
		// Strict comparison, so a tie keeps the old best and its position. With a best of 120 and
		// a run of 150, the best becomes 150 and bestPositionZ takes the run's position; a run of
		// 120 changes neither.
		if (bestResultMeters < actualResultMeters) {
			bestResultMeters = actualResultMeters;
			bestPositionZ = actualPositionZ;
		}
		// The coin best is tracked separately from the meters best and has no position.
		if (bestResultCoins < actualResultCoins) bestResultCoins = actualResultCoins;
		bestMetersCounter.updatePoints(bestResultMeters);
		bestCoinsCounter.updatePoints(bestResultCoins);
	}

	/// <summary>
	/// Returns the lifetime total, not the current run's coins.
	/// </summary>
	public virtual int getCoins()
	{
		return globalCoins;
	}

	public virtual int getGoldCoins()
	{
		return goldCoins;
	}

	public virtual int getSilverCoins()
	{
		return silverCoins;
	}

	public virtual int getBronzeCoins()
	{
		return bronzeCoins;
	}

	public virtual int getMeters()
	{
		return globalMeters;
	}

	public virtual int getGameStarted()
	{
		return gameStarterCounter;
	}

	/// <summary>
	/// chocolateCounter and shieldCounter have no PlayerPrefs key of their own; only their derived
	/// rates are saved.
	/// </summary>
	public virtual int getChocolate()
	{
		return chocolateCounter;
	}

	public virtual int getShield()
	{
		return shieldCounter;
	}

	public virtual void increseBaseTime(int howMany)
	{
		// No bounds: a negative howMany lowers the base time.
		baseTimeInSec = baseTimeInSec + howMany;
	}

	public virtual float healtFromTime()
	{
		// Float division by 100f: a base of 30 gives 0.31, and a base of 45 gives 0.46.
		return (baseTimeInSec + 1) / 100f;
	}

	public virtual void StatisticLogs()
	{
		// Taken as a float so each int total divides as a float, not as an integer.
		float seconds = globalSpendedTime;
		// Rate per 30 time units: 600 meters over 120 gives 600 / 120 * 30 = 150. When
		// globalSpendedTime is 0, a nonzero total gives infinity and a zero total gives NaN, and
		// those values are then saved.
		StatisticglobalMeters = globalMeters / seconds * 30f;
		StatisticglobalCoins = globalCoins / seconds * 30f;
		StatisticgoldCoins = goldCoins / seconds * 30f;
		StatisticsilverCoins = silverCoins / seconds * 30f;
		StatisticbronzeCoins = bronzeCoins / seconds * 30f;
		StatisticshieldCounter = shieldCounter / seconds * 30f;
		StatisticchocolateCounter = chocolateCounter / seconds * 30f;
	}

	/// <summary>
	/// Leaves controlType, baseTimeInSec and the sound and music levels as they are.
	/// </summary>
	public virtual void clearStats()
	{
		actualResultMeters = 0;
		actualResultCoins = 0;
		bestPositionZ = 0;
		bestResultMeters = 0;
		bestResultCoins = 0;
		lastResultMeters = 0;
		lastResultCoins = 0;
		globalMeters = 0;
		globalCoins = 0;
		goldCoins = 0;
		silverCoins = 0;
		bronzeCoins = 0;
		gameStarterCounter = 0;
		actualPositionZ = 0;
		chocolateCounter = 0;
		chocolateTime = 0;
		globalSpendedTime = 0;
		shieldCounter = 0;
		shieldTime = 0;
		StatisticglobalMeters = 0;
		StatisticglobalCoins = 0;
		StatisticgoldCoins = 0;
		StatisticsilverCoins = 0;
		StatisticbronzeCoins = 0;
		StatisticshieldCounter = 0;
		StatisticchocolateCounter = 0;
		achievements.clear();
		// Saving here makes the reset permanent: SaveResults wipes PlayerPrefs and writes the
		// zeros, plus each achievement entry as it stands after clear.
		SaveResults();
		// Both counts are zeroed after the save and are not stored in PlayerPrefs.
		lastAchievementQty = 0;
		actualAchievementQty = 0;
	}

	public virtual void replaceAchievementQty()
	{
		// Makes the two counts equal until the next Starter recomputes actualAchievementQty.
		lastAchievementQty = actualAchievementQty;
	}
}
