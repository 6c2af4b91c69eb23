using System.Collections.Generic;
using UnityEngine;

public class inven : MonoBehaviour {
	public static string invObjName;
	public static List<invBase> invList = new List<invBase>();
	public static int flashLightOn;
}
