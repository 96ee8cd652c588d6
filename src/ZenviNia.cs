using UnityEngine;

/// <summary>
/// Holds the level data set in the scene: an objective text and a time for each level index.
/// </summary>
public class ZenviNia : MonoBehaviour {

	public string[] levelObjectives;

	public float[] levelTimes;
}
