/*
 * Runs a fruit-slicing game mode. While a pointer is held or a touch moves, this object follows
 * the pointer and a 2D raycast under it finds the tagged object that was hit. Fruit hits add one
 * to the shared static score, play the assigned clip, spawn whole-fruit, slice and splash copies
 * at the trail's position, and remove the hit object. Bomb hits take ten points off and never drop
 * the score below zero. Every frame the score is compared with the best stored under BESTARCADE1,
 * which is saved and shown on two labels; input is handled only while DestroyedObject.GODestroyed
 * is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchArcadeLevel1 : MonoBehaviour 
{

	/// <summary>
	/// Supplies the position and rotation for every clone spawned on a hit.
	/// </summary>
	public GameObject trail;

	/// <summary>
	/// Each public object field pairs with a private field named with a trailing 1, which first
	/// gets a copy of the reference and then the clone made from it, so that clone can be given a
	/// destroy timer.
	/// </summary>
	public GameObject Apple;
	GameObject Apple1;
	public GameObject ASlice;
	GameObject ASlice1;

	public GameObject Banana_A;
	GameObject Banana_A1;
	public GameObject BSlice;
	GameObject BSlice1;

	public GameObject Bomb;
	GameObject Bomb1;

	public GameObject Grephs;
	GameObject Grephs1;

	public GameObject Orange;
	GameObject Orange1;
	public GameObject OSlice;
	GameObject OSlice1;


	public GameObject Pineapple_A;
	GameObject Pineapple_A1;
	public GameObject PSlice;
	GameObject PSlice1;

	public GameObject Strawberry;
	GameObject Strawberry1;
	public GameObject SSlice;
	GameObject SSlice1;

	public GameObject Watermelon;
	GameObject Watermelon1;
	public GameObject WSlice;
	GameObject WSlice1;

	public GameObject SpleshApple;
	GameObject SpleshApple1;
	public GameObject SpleshBanana;
	GameObject SpleshBanana1;
	public GameObject SpleshStrabarry;
	GameObject SpleshStrabarry1;
	public GameObject SpleshOrange;
	GameObject SpleshOrange1;
	public GameObject SpleshGrephs;
	GameObject SpleshGrephs1;
	public GameObject SpleshWatermelon;
	GameObject SpleshWatermelon1;
	public GameObject SpleshPineapple;
	GameObject SpleshPineapple1;

	public Text TotalFruitSlice;
	/// <summary>
	/// Static, so one value is shared by all instances and kept across scene loads; this class
	/// changes it only when fruit or bombs are hit.
	/// </summary>
	public static int Total = 0;

	public Text Best;
	public Text BestScorePausePanel;

	/// <summary>
	/// Rewritten every frame from the Best label's text.
	/// </summary>
	public static int HighScore;

	public AudioClip odo;

	void Start()
	{
		// Needs an AudioSource on the same object; without one, GetComponent returns null and this
		// line throws.
		GetComponent<AudioSource>().clip = odo;

		// Falls back to 0 when no best score has been stored yet.
		Best.text = PlayerPrefs.GetInt ("BESTARCADE1", 0).ToString ();
	}

	void Update()
	{
		// Best.text must stay a plain integer string, or int.Parse throws a FormatException every
		// frame.
		HighScore = int.Parse (Best.text);

		// Example: stored best 12 and Total 13, so 13 is written, shown and saved at once, and
		// later frames compare against 13.
		if (Total > PlayerPrefs.GetInt ("BESTARCADE1", 0)) 
		{
			PlayerPrefs.SetInt("BESTARCADE1",Total);
			Best.text = Total.ToString();
			PlayerPrefs.Save();
		}

		if (DestroyedObject.GODestroyed == true) 
		{
			// && binds tighter than ||, so this reads as (a touch is moving) or (mouse button 0 is
			// held); both rays below use Input.mousePosition in either case.
			if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetMouseButton (0)) 
			{
				// The plane passes through this object and faces along the camera's view, so
				// moving the hit point onto it keeps the object at the same depth while it tracks
				// the pointer.
				Plane objPlane = new Plane (Camera.main.transform.forward, transform.position);
				
				Ray mRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				float rayDistance;
				
				if (objPlane.Raycast (mRay, out rayDistance))
					transform.position = mRay.GetPoint (rayDistance);
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				// A 2D raycast with unlimited distance, so it returns the first 2D collider found
				// along the ray.
				RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction, Mathf.Infinity);
				
				if (hit) 
				{
					Debug.Log ("Collide");
					
					// The tag checks are separate ifs rather than else-ifs. Destroy only takes
					// effect at the end of the frame, so the later checks can still read the hit
					// object's tag, and at most one of them matches.
					if (hit.collider.gameObject.tag == "Apple") 
					{
						GetComponent<AudioSource>().Play();

						Apple1 = Apple;
											
						ASlice1 = ASlice;
										
						SpleshApple1 = SpleshApple;
					
						Total += 1;
						TotalFruitSlice.text = Total.ToString ();

						// The splash scale is randomised on the splash field itself. Example: a
						// roll of (0.7, 1.5) has x below 1, so it becomes (0, 0, 0), while (1.2,
						// 1.8) is kept; a splash is only visible when both axes are at least 1.
						SpleshApple.transform.localScale = new Vector3 (Random.Range (0.5f, 2f), Random.Range (0.5f, 2f), 0);
																									
						if (SpleshApple.transform.localScale.x < 1f || SpleshApple.transform.localScale.y < 1f) 
						{
							SpleshApple.transform.localScale = new Vector3 (0f, 0f, 0f);
						}
					
												
						// If any of the three fields is null, the fields themselves are replaced
						// by clones. In that branch the 1-suffixed fields still hold the values
						// copied above, so the timed Destroy calls act on those values rather than
						// on the new clones.
						if (Apple == null || SpleshApple == null || ASlice == null) 
						{
							Apple = Instantiate (Apple, trail.transform.position, trail.transform.rotation) as GameObject;
							ASlice = Instantiate (ASlice, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshApple = Instantiate (SpleshApple, trail.transform.position, trail.transform.rotation) as GameObject;
												
						} else 
						{
							// Normal path: clones are made from the copied references and stored
							// back in the 1-suffixed fields, so the prefab fields stay untouched
							// for the next hit.
							Apple1 = Instantiate (Apple1, trail.transform.position, trail.transform.rotation) as GameObject;
							ASlice1 = Instantiate (ASlice1, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshApple1 = Instantiate (SpleshApple1, trail.transform.position, trail.transform.rotation) as GameObject;
						}

						// Only the whole-fruit and slice clones get the two-second timer here; the
						// splash clone is not passed to Destroy.
						Destroy (ASlice1, 2f);
						Destroy (Apple1, 2f);
						Destroy (hit.collider.gameObject);
					}

					if (hit.collider.gameObject.tag == "Bomb") 
					{
						Bomb1 = Bomb;
						
						// Clamped subtraction. Example: 14 becomes 4, and 7 becomes 0, so the
						// score never goes negative. No sound is played for a bomb.
						if (Total >= 10) 
						{
							Total -= 10;							
						} 
						else 
						{
							Total = 0;
						}
						TotalFruitSlice.text = Total.ToString ();
						
						if (Bomb == null) 
						{
							Bomb = Instantiate (Bomb, trail.transform.position, trail.transform.rotation) as GameObject;						
						} else 
						{
							// Only the clone made in this branch is stored in Bomb1; in the other
							// branch Bomb1 still holds the reference copied above.
							Bomb1 = Instantiate (Bomb1, trail.transform.position, trail.transform.rotation) as GameObject;
							Debug.Log ("Game Over Here..");
						}

						Destroy (Bomb1, 2f);
						Destroy (hit.collider.gameObject);
					}
					
					if (hit.collider.gameObject.tag == "Banana") 
					{
						GetComponent<AudioSource>().Play();
						
						Banana_A1 = Banana_A;
						
						BSlice1 = BSlice;
						SpleshBanana1 = SpleshBanana;
						
						Total += 1;
						TotalFruitSlice.text = Total.ToString ();
						
						if (Banana_A == null || SpleshBanana == null || BSlice == null) 
						{
							Banana_A = Instantiate (Banana_A, trail.transform.position, trail.transform.rotation) as GameObject;
							BSlice = Instantiate (BSlice, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshBanana = Instantiate (SpleshBanana, trail.transform.position, trail.transform.rotation) as GameObject;
						} else 
						{
							Banana_A1 = Instantiate (Banana_A1, trail.transform.position, trail.transform.rotation) as GameObject;
							BSlice1 = Instantiate (BSlice1, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshBanana1 = Instantiate (SpleshBanana1, trail.transform.position, trail.transform.rotation) as GameObject;
						}

						Destroy (BSlice1, 2f);
						Destroy (Banana_A1, 2f);
						Destroy (hit.collider.gameObject);
					}
					
					// Grapes have no slice object, only the fruit and splash pair, and only the
					// fruit clone is given a timer.
					if (hit.collider.gameObject.tag == "Grephs") 
					{
						GetComponent<AudioSource>().Play();
						
						Grephs1 = Grephs;
												
						Total += 1;
						TotalFruitSlice.text = Total.ToString ();
						
						SpleshGrephs1 = SpleshGrephs;
						
						if (Grephs == null|| SpleshGrephs == null) 
						{
							Grephs = Instantiate (Grephs, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshGrephs = Instantiate (SpleshGrephs, trail.transform.position, trail.transform.rotation) as GameObject;
						} else 
						{
							Grephs1 = Instantiate (Grephs1, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshGrephs1 = Instantiate (SpleshGrephs1, trail.transform.position, trail.transform.rotation) as GameObject;
						}

						Destroy (Grephs1, 2f);
						Destroy (hit.collider.gameObject);
					}
					
					if (hit.collider.gameObject.tag == "Orange") {
						GetComponent<AudioSource>().Play();
						
						Orange1 = Orange;
						
						OSlice1 = OSlice;
						
						SpleshOrange1 = SpleshOrange;
						
						Total += 1;
						TotalFruitSlice.text = Total.ToString ();
						
						if (Orange == null || SpleshOrange == null || OSlice == null) 
						{
							Orange = Instantiate (Orange, trail.transform.position, trail.transform.rotation) as GameObject;
							OSlice = Instantiate (OSlice, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshOrange = Instantiate (SpleshOrange, trail.transform.position, trail.transform.rotation) as GameObject;
						} else 
						{
							Orange1 = Instantiate (Orange1, trail.transform.position, trail.transform.rotation) as GameObject;
							OSlice1 = Instantiate (OSlice1, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshOrange1 = Instantiate (SpleshOrange1, trail.transform.position, trail.transform.rotation) as GameObject;
						}

						Destroy (OSlice1, 2f);
						Destroy (Orange1, 2f);
						Destroy (hit.collider.gameObject);
					}
					
					if (hit.collider.gameObject.tag == "Pineapple") 
					{
						GetComponent<AudioSource>().Play();
						
						Pineapple_A1 = Pineapple_A;
						
						PSlice1 = PSlice;
						
						SpleshPineapple1 = SpleshPineapple;
						
						Total += 1;
						TotalFruitSlice.text = Total.ToString ();
						
						if (Pineapple_A == null || SpleshPineapple == null || PSlice == null) 
						{
							Pineapple_A = Instantiate (Pineapple_A, trail.transform.position, trail.transform.rotation) as GameObject;
							PSlice = Instantiate (PSlice, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshPineapple = Instantiate (SpleshPineapple, trail.transform.position, trail.transform.rotation) as GameObject;
						} else 
						{
							Pineapple_A1 = Instantiate (Pineapple_A1, trail.transform.position, trail.transform.rotation) as GameObject;
							PSlice1 = Instantiate (PSlice1, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshPineapple1 = Instantiate (SpleshPineapple1, trail.transform.position, trail.transform.rotation) as GameObject;
						}

						Destroy (PSlice1, 2f);
						Destroy (Pineapple_A1, 2f);
						Destroy (hit.collider.gameObject);
					}
					
					if (hit.collider.gameObject.tag == "Strawberry") 
					{
						GetComponent<AudioSource>().Play();
						
						Strawberry1 = Strawberry;
						
						SSlice1 = SSlice;
						
						SpleshStrabarry1 = SpleshStrabarry;
						
						Total += 1;
						TotalFruitSlice.text = Total.ToString ();
						
						if (Strawberry == null || SpleshStrabarry == null || SSlice == null) 
						{
							Strawberry = Instantiate (Strawberry, trail.transform.position, trail.transform.rotation) as GameObject;
							SSlice = Instantiate (SSlice, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshStrabarry = Instantiate (SpleshStrabarry, trail.transform.position, trail.transform.rotation) as GameObject;
						} else 
						{
							Strawberry1 = Instantiate (Strawberry1, trail.transform.position, trail.transform.rotation) as GameObject;
							SSlice1 = Instantiate (SSlice1, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshStrabarry1 = Instantiate (SpleshStrabarry1, trail.transform.position, trail.transform.rotation) as GameObject;
						}

						Destroy (SSlice1, 2f);
						Destroy (Strawberry1, 2f);
						Destroy (hit.collider.gameObject);
					}
					
					// Follows the same steps as the other fruit: sound, +1 score, clones at the
					// trail, a two-second timer on the fruit and slice clones, then removal of the
					// hit object.
					if (hit.collider.gameObject.tag == "Watermelon") 
					{
						GetComponent<AudioSource>().Play();
						
						Watermelon1 = Watermelon;
					
						WSlice1 = WSlice;
						
						SpleshWatermelon1 = SpleshWatermelon;
						
						Total += 1;
						TotalFruitSlice.text = Total.ToString ();
						
						if (Watermelon == null  || SpleshWatermelon == null || WSlice == null) 
						{
							Watermelon = Instantiate (Watermelon, trail.transform.position, trail.transform.rotation) as GameObject;
							WSlice = Instantiate (WSlice, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshWatermelon = Instantiate (SpleshWatermelon, trail.transform.position, trail.transform.rotation) as GameObject;
						} else 
						{
							Watermelon1 = Instantiate (Watermelon1, trail.transform.position, trail.transform.rotation) as GameObject;
							WSlice1 = Instantiate (WSlice1, trail.transform.position, trail.transform.rotation) as GameObject;
							SpleshWatermelon1 = Instantiate (SpleshWatermelon1, trail.transform.position, trail.transform.rotation) as GameObject;
						}

						Destroy (WSlice1, 2f);
						Destroy (Watermelon1, 2f);
						Destroy (hit.collider.gameObject);
					}
				}
			}
		}
		// Refreshed every frame, even when input is ignored, so the pause panel always shows the
		// stored best, including a value saved earlier in this frame.
		BestScorePausePanel.text = PlayerPrefs.GetInt ("BESTARCADE1", 0).ToString ();
	}
}
