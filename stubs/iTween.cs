// Stand-in for the iTween library: PunchScale is an effect on the screen only, which ends at the scale it
// began with, so nothing is left to change here.
using UnityEngine;

public class iTween
{
	public static void PunchScale (GameObject target, Vector3 amount, float time) { }
}
