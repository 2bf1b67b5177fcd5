using System;
using UnityEngine;

/// <summary>
/// The run's time: health is the time left in seconds over 100, as healtFromTime gives it, and
/// remainingTime the seconds left, which is how far the helicopter hangs behind. When health is 0
/// or below (time out, or an obstacle sets -1) the run ends, once. Each whole second of play reaches
/// the Controller's globalSpendedTime as it passes, however the run is left.
/// </summary>
[Serializable]
public class HealthPlayer : MonoBehaviour
{
	public float health;

	public float remainingTime;

	private float runTime;

	private bool ended;

	public virtual void init(float maxHealth)
	{
		health = maxHealth;
		remainingTime = health * 100;
	}

	public virtual void Update()
	{
		if (ended) return;
		int wholeSeconds = (int) runTime;
		runTime += Time.deltaTime;
		if ((int) runTime > wholeSeconds)
			((Controller_script) GameObject.Find("Controller").GetComponent(typeof(Controller_script))).globalSpendedTime += (int) runTime - wholeSeconds;
		health -= Time.deltaTime / 100;
		remainingTime = health * 100;
		if (health <= 0) {
			ended = true;
			remainingTime = 0;
			GameController gameCTRL = GameObject.Find("GameController").GetComponent(typeof(GameController)) as GameController;
			gameCTRL.StartCoroutine(gameCTRL.EndLevel());
		}
	}

	public virtual void addHealth(int howMany)
	{
		health += howMany / 100f;
	}
}
