/*
 * Holds only one public static flag and no behaviour.
 */
using UnityEngine;

public class ButPaused : MonoBehaviour {
	public static bool CreateLoad;
}
