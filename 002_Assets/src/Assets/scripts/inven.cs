/*
 * Keeps a static inventory list in which AddItem numbers each entry by its position and DelItem
 * renumbers the rest after a removal; removing the picked item, or calling clearPick, clears
 * invObjName.
 */
using System.Collections.Generic;
using UnityEngine;

public class inven : MonoBehaviour {
	public static string invObjName;
	public static List<invBase> invList = new List<invBase>();
	public static int flashLightOn;

	void AddItem(string name) {
		invBase item = new invBase();
		item.invObjName = name;
		item.invObjNum = invList.Count;
		invList.Add(item);
	}

	void DelItem(object[] tempStorage) {
		// Both fields are compared as text, so {"key", 2} and {"key", "2"} match alike.
		invBase item = invList.Find(i => i.invObjName == "" + tempStorage[0] && "" + i.invObjNum == "" + tempStorage[1]);
		if (item != null) {
			invList.Remove(item);
			for (int n = 0; n < invList.Count; n++) invList[n].invObjNum = n;
			if (invObjName == item.invObjName) invObjName = null;
		}
	}

	void clearPick() {
		invObjName = null;
	}
}
