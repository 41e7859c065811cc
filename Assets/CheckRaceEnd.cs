/*
 * A trigger that records the first car to enter it: the race ends, and the player wins unless that
 * car is AI-driven.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CheckRaceEnd : MonoBehaviour
{
	public CheckRaceEnd()
	{
	}

	public bool raceFinished;

	public bool playerWon;

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only the first crossing counts.
		if (raceFinished)
		{
			return;
		}
		// Searching parents lets colliders on child objects count.
		car crossingCar = (car)other.gameObject.GetComponentInParent(typeof(car));
		if (!crossingCar)
		{
			return;
		}
		raceFinished = true;
		playerWon = !crossingCar.aiCar;
	}

	public virtual void Main()
	{
	}
}
