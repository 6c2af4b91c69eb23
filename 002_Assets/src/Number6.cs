/*
 * Drives one digit wheel of a lock. Each left click whose ray hits this object's box collider
 * advances a static counter from 0 to 9, wrapping back to 0, and swaps which digit sprite is
 * shown. It also sets a static flag that is true only when the digit reads 3. After each hit the
 * collider is disabled, and a coroutine re-enables it 0.1 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Number6 : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares one value and other scripts can read it; it starts at 0.
	/// </summary>
	public static int num6;
	private BoxCollider numCol;
	private CapsuleCollider numSph;
	private Animator numAnim;
	private SpriteRenderer num1Ren;
	private SpriteRenderer num2Ren;
	private SpriteRenderer num3Ren;
	private SpriteRenderer num4Ren;
	private SpriteRenderer num5Ren;
	private SpriteRenderer num6Ren;
	private SpriteRenderer num7Ren;
	private SpriteRenderer num8Ren;
	private SpriteRenderer num9Ren;
	private SpriteRenderer num0Ren;
	/// <summary>
	/// Recomputed on every counted click, so it is true only while num6 is 3.
	/// </summary>
	public static bool num6Gues = false;
	
	// Use this for initialization
	void Start ()
	{
		numCol = GetComponent<BoxCollider>();
		numSph = GetComponent<CapsuleCollider>();
		numAnim = GetComponent<Animator>();
		numAnim.enabled = false;
		// If a path is not found, Find returns null and GetComponent throws, stopping the rest of
		// Start.
		num1Ren = GameObject.Find("lockRight/num6/num1").GetComponent<SpriteRenderer>();
		num2Ren = GameObject.Find("lockRight/num6/num2").GetComponent<SpriteRenderer>();
		num3Ren = GameObject.Find("lockRight/num6/num3").GetComponent<SpriteRenderer>();
		num4Ren = GameObject.Find("lockRight/num6/num4").GetComponent<SpriteRenderer>();
		num5Ren = GameObject.Find("lockRight/num6/num5").GetComponent<SpriteRenderer>();
		num6Ren = GameObject.Find("lockRight/num6/num6").GetComponent<SpriteRenderer>();
		num7Ren = GameObject.Find("lockRight/num6/num7").GetComponent<SpriteRenderer>();
		num8Ren = GameObject.Find("lockRight/num6/num8").GetComponent<SpriteRenderer>();
		num9Ren = GameObject.Find("lockRight/num6/num9").GetComponent<SpriteRenderer>();
		num0Ren = GameObject.Find("lockRight/num6/num0").GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(numCol.Raycast(ray, out hit, 100.0f))
			{
				// At 9 a click gives 10, which the wrap below turns into 0, hiding sprite 9 and
				// showing sprite 0.
				num6++;
				if (num6 == 3)
				{num6Gues = true;}
				else
				{num6Gues = false;}
					
				if (num6 == 10)
				{num6 = 0;}
				
				// Each branch hides only the preceding digit's sprite, relying on that one being
				// the sprite shown.
				if (num6 == 0)
				{
					num9Ren.enabled = false;
					num0Ren.enabled = true;
				}
				
				if (num6 == 1)
				{
					num0Ren.enabled = false;
					num1Ren.enabled = true;
				}
				
				if (num6 == 2)
				{
					num1Ren.enabled = false;
					num2Ren.enabled = true;
				}
				
				if (num6 == 3)
				{
					num2Ren.enabled = false;
					num3Ren.enabled = true;
				}
				
				if (num6 == 4)
				{
					num3Ren.enabled = false;
					num4Ren.enabled = true;
				}
				
				if (num6 == 5)
				{
					num4Ren.enabled = false;
					num5Ren.enabled = true;
				}
				
				if (num6 == 6)
				{
					num5Ren.enabled = false;
					num6Ren.enabled = true;
				}
				
				if (num6 == 7)
				{
					num6Ren.enabled = false;
					num7Ren.enabled = true;
				}
				
				if (num6 == 8)
				{
					num7Ren.enabled = false;
					num8Ren.enabled = true;
				}
				
				if (num6 == 9)
				{
					num8Ren.enabled = false;
					num9Ren.enabled = true;
				}
				
				// While disabled, Raycast misses, so clicks within the next 0.1 seconds are
				// ignored.
				numCol.enabled = false;
				// Started by name, so renaming Time means changing this string too.
				StartCoroutine("Time");
			}
		}
	}
	IEnumerator Time()
	{
		yield return new WaitForSeconds(0.1f);
		numCol.enabled = true;
	}
}
