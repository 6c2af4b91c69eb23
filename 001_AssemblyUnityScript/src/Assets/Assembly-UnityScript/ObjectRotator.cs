[global::System.Serializable]
public class ObjectRotator : global::UnityEngine.MonoBehaviour
{
	public ObjectRotator() {}

	public global::System.Collections.IEnumerator Start()
	{
		global::UnityEngine.GameObject myObject1 = global::UnityEngine.GameObject.FindWithTag("Rotation Mam");
		int t = 0;
		while (t < 100)
		{
			int i = 0;
			while (i < 30)
			{
				myObject1.transform.Rotate(new global::UnityEngine.Vector3((float)0, (float)0, 0.05f));
				yield return null;
				++i;
			}
			int y = 0;
			while (y < 60)
			{
				myObject1.transform.Rotate(new global::UnityEngine.Vector3((float)0, (float)0, -0.05f));
				yield return null;
				++y;
			}
			int x = 0;
			while (x < 30)
			{
				myObject1.transform.Rotate(new global::UnityEngine.Vector3((float)0, (float)0, 0.05f));
				yield return null;
				++x;
			}
			++t;
		}
	}
}
