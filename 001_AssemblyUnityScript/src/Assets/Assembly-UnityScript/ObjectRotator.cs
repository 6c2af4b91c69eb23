/*
 * Rocks the object tagged "Rotation Mam" about its z axis in a coroutine, rotating a little each
 * frame for 100 cycles.
 */
using UnityEngine;
using System.Collections;

public class ObjectRotator : MonoBehaviour
{
	public IEnumerator Start()
	{
		GameObject myObject = GameObject.FindWithTag("Rotation Mam");
		int t = 0;
		// Each cycle turns +1.5, then -3, then +1.5 degrees over 120 frames, ending back at its
		// starting angle.
		while (t < 100)
		{
			int i = 0;
			while (i < 30)
			{
				myObject.transform.Rotate(new Vector3(0, 0, 0.05f));
				yield return null;
				++i;
			}
			int y = 0;
			while (y < 60)
			{
				myObject.transform.Rotate(new Vector3(0, 0, -0.05f));
				yield return null;
				++y;
			}
			int x = 0;
			while (x < 30)
			{
				myObject.transform.Rotate(new Vector3(0, 0, 0.05f));
				yield return null;
				++x;
			}
			++t;
		}
	}
}
