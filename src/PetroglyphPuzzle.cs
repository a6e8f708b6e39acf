/*
 * Holds the sequence counter that every PetroglyphStepOn tile reads and rewrites.
 */
using UnityEngine;

public class PetroglyphPuzzle : MonoBehaviour {
	public int step;


}
