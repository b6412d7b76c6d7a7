/*
 * Drives a blade from mouse or single-touch input by tilting it, playing sounds and setting its
 * own and a door's Animator "pos" parameter. It also sets GenerateSphera.IsGenerateBulled while a
 * press is held and clears it on release. Update runs the mouse path first and then the touch path
 * in the same frame, and both are skipped while GameControllerLevels.gameOver is set. Touch drags
 * rotate the blade, and OnCollisionEnter and OnCollisionExit limit which drag direction may keep
 * rotating after it hits CubeDown. OnTriggerEnter consumes each bullet clone it touches and pays
 * money.
 */
using UnityEngine;

/// <summary>
/// Direction of the latest touch drag, which OnCollisionEnter maps to the one direction still
/// allowed after a hit.
/// </summary>
internal enum DirectionType
{
	None,
	Left,
	Right,
	Down,
	Up
}

public class sword : MonoBehaviour
{
	/// <summary>
	/// Mouse phase that Update recomputes every frame; only down and stationary change the tilt
	/// target.
	/// </summary>
	private enum MouseState
	{
		up,
		down,
		stationary,
		none
	}

	private DirectionType directionType;

	/// <summary>
	/// None lets every drag direction rotate, while any other value allows only that direction
	/// until OnCollisionExit clears it.
	/// </summary>
	private DirectionType UnBlockDirectionType;

	public MeshRenderer renderlizer;

	public MeshRenderer renderlizer_sphere;

	private bool isHeld;

	public AudioSource audio1;

	public AudioSource audio2;

	public Animator DoorAnimator;

	private Vector3 pos;

	private int countballs;

	public AudioClip start;

	public AudioClip simple;

	public AudioClip move;

	/// <summary>
	/// Steps renderlizer_sphere through the colours of player cases 0, 1 and 2, going 0 to 1 to 2
	/// and back to 0 on each press.
	/// </summary>
	private int i;

	public float speed;

	private int box;

	private string levelType;

	private Vector3 positionStart;

	private MouseState currentMouseState;

	private bool isPressed;

	public Quaternion target;

	public GameObject goExplodeEffect;

	private Vector2 startPos = Vector2.zero;

	/// <summary>
	/// Distance in screen pixels that a drag must pass on its main axis before the move sound
	/// starts; rotation does not wait for it.
	/// </summary>
	public float minSwipeDist = 10f;

	private Quaternion quat = Quaternion.identity;

	private void Start()
	{
		// Read once, so OnTriggerEnter pays according to the mode that was set when the scene
		// started.
		levelType = PlayerPrefs.GetString("levelType");
		DefineSword();
	}

	private void DefineSword()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so case 0 applies; any value outside 0
		// to 4 takes the default colour.
		switch (PlayerPrefs.GetInt("player"))
		{
		case 0:
			renderlizer.material.color = new Color32(158, 61, 61, byte.MaxValue);
			break;
		case 1:
			renderlizer.material.color = new Color32(36, 85, 114, byte.MaxValue);
			break;
		case 2:
			renderlizer.material.color = new Color32(36, 114, 43, byte.MaxValue);
			break;
		case 3:
			renderlizer.material.color = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			break;
		case 4:
			renderlizer.material.color = new Color32(byte.MaxValue, 20, 147, byte.MaxValue);
			break;
		default:
			renderlizer.material.color = new Color32(0, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			break;
		}
	}

	private void Update()
	{
		// Loops the simple clip on audio1 for as long as the blade is held, since isHeld is only
		// true between press and release.
		if (!audio.isPlaying && isHeld)
		{
			audio1.clip = simple;
			audio1.Play();
		}
		if (!GameControllerLevels.gameOver)
		{
			// isPressed stops a held button from counting as a new press in later frames.
			if (Input.GetMouseButtonDown(0) && !isPressed)
			{
				GenerateSphera.IsGenerateBulled = true;
				if (i == 0)
				{
					renderlizer_sphere.material.color = new Color32(158, 61, 61, byte.MaxValue);
					i = 1;
				}
				else if (i == 1)
				{
					renderlizer_sphere.material.color = new Color32(36, 85, 114, byte.MaxValue);
					i = 2;
				}
				else if (i == 2)
				{
					renderlizer_sphere.material.color = new Color32(36, 114, 43, byte.MaxValue);
					i = 0;
				}
				// Undoes PauseListener, so a press resumes any audio paused through it.
				AudioListener.pause = false;
				AudioSource.PlayClipAtPoint(start, gameObject.transform.position, 0.8f);
				gameObject.GetComponent<Animator>().SetInteger("pos", 1);
				DoorAnimator.SetInteger("pos", 1);
				isHeld = true;
				isPressed = true;
				currentMouseState = MouseState.down;
			}
			else if (Input.GetMouseButtonUp(0))
			{
				isPressed = false;
				AudioSource.PlayClipAtPoint(start, gameObject.transform.position, 0.8f);
				audio1.Stop();
				audio2.Stop();
				gameObject.GetComponent<Animator>().SetInteger("pos", 2);
				DoorAnimator.SetInteger("pos", 2);
				isHeld = false;
				directionType = DirectionType.None;
				GenerateSphera.IsGenerateBulled = false;
				// A release after at least one held frame becomes up, and the next frame sets
				// none; target then keeps its last value.
				if (currentMouseState == MouseState.stationary)
				{
					currentMouseState = MouseState.up;
				}
			}
			else if (isPressed)
			{
				currentMouseState = MouseState.stationary;
			}
			else if (!isPressed)
			{
				currentMouseState = MouseState.none;
			}
			switch (currentMouseState)
			{
			case MouseState.up:
				break;
			case MouseState.down:
				// Runs in the same frame as the press, so the drag is measured from where the
				// button went down.
				positionStart = Camera.main.ScreenToViewportPoint(Input.mousePosition);
				break;
			case MouseState.stationary:
			{
				// Horizontal drag in viewport units, where the screen width is 1: moving from x
				// 0.6 to 0.4 gives z 0.2 and x 0.2, while moving to 0.8 gives z -0.2 and x 0.2.
				target.z = positionStart.x - Camera.main.ScreenToViewportPoint(Input.mousePosition).x;
				target.x = Mathf.Abs(positionStart.x - Camera.main.ScreenToViewportPoint(Input.mousePosition).x);
				break;
			}
			case MouseState.none:
				break;
			}
			// Moves a fraction Time.deltaTime * 2 of the way each frame, about 0.033 at 60 frames
			// per second, and keeps easing after release.
			transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 2f);
		}
		// Touch input needs exactly one finger and runs after the mouse path in the same frame.
		if (Input.touchCount != 1 || GameControllerLevels.gameOver)
		{
			return;
		}
		Touch touch = Input.touches[0];
		switch (touch.phase)
		{
		case TouchPhase.Began:
			GenerateSphera.IsGenerateBulled = true;
			if (i == 0)
			{
				renderlizer_sphere.material.color = new Color32(158, 61, 61, byte.MaxValue);
				i = 1;
			}
			else if (i == 1)
			{
				renderlizer_sphere.material.color = new Color32(36, 85, 114, byte.MaxValue);
				i = 2;
			}
			else if (i == 2)
			{
				renderlizer_sphere.material.color = new Color32(36, 114, 43, byte.MaxValue);
				i = 0;
			}
			AudioListener.pause = false;
			AudioSource.PlayClipAtPoint(start, gameObject.transform.position, 0.8f);
			gameObject.GetComponent<Animator>().SetInteger("pos", 1);
			DoorAnimator.SetInteger("pos", 1);
			Handheld.Vibrate();
			startPos = touch.position;
			isHeld = true;
			break;
		case TouchPhase.Stationary:
			// A resting finger resets the origin, so the next move is measured from where it
			// paused.
			startPos = touch.position;
			break;
		case TouchPhase.Ended:
			AudioSource.PlayClipAtPoint(start, gameObject.transform.position, 0.8f);
			audio1.Stop();
			audio2.Stop();
			gameObject.GetComponent<Animator>().SetInteger("pos", 2);
			DoorAnimator.SetInteger("pos", 2);
			isHeld = false;
			directionType = DirectionType.None;
			GenerateSphera.IsGenerateBulled = false;
			break;
		case TouchPhase.Moved:
		{
			Vector2 drag = touch.position - startPos;
			// The larger axis wins, and ties go to vertical; vertical drags turn about x and
			// horizontal drags turn about z.
			if (Mathf.Abs(drag.y) >= Mathf.Abs(drag.x))
			{
				if (Mathf.Abs(touch.position.y - startPos.y) >= minSwipeDist && !audio2.isPlaying)
				{
					audio2.clip = move;
					audio2.Play();
				}
				// Any nonzero drag rotates the blade; with speed 90 and a 0.02 s frame, each frame
				// turns 1.8 degrees.
				if (touch.position.y > startPos.y && (UnBlockDirectionType == DirectionType.Up || UnBlockDirectionType == DirectionType.None))
				{
					transform.Rotate(-Vector3.left * (Time.deltaTime * speed));
					directionType = DirectionType.Up;
				}
				else if (touch.position.y < startPos.y && (UnBlockDirectionType == DirectionType.Down || UnBlockDirectionType == DirectionType.None))
				{
					transform.Rotate(Vector3.left * (Time.deltaTime * speed));
					directionType = DirectionType.Down;
				}
			}
			else
			{
				if (Mathf.Abs(touch.position.x - startPos.x) >= minSwipeDist && !audio2.isPlaying)
				{
					audio2.clip = move;
					audio2.Play();
				}
				if (touch.position.x > startPos.x && (UnBlockDirectionType == DirectionType.Right || UnBlockDirectionType == DirectionType.None))
				{
					directionType = DirectionType.Right;
					transform.Rotate(-Vector3.forward * (Time.deltaTime * speed));
				}
				else if (touch.position.x < startPos.x && (UnBlockDirectionType == DirectionType.Left || UnBlockDirectionType == DirectionType.None))
				{
					directionType = DirectionType.Left;
					transform.Rotate(Vector3.forward * (Time.deltaTime * speed));
				}
			}
			break;
		}
		}
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "CubeDown")
		{
			// Only the opposite of the current drag stays allowed, so a blade dragged down into
			// CubeDown can then only go up; with None the earlier value is kept.
			switch (directionType)
			{
			case DirectionType.Down:
				UnBlockDirectionType = DirectionType.Up;
				break;
			case DirectionType.Up:
				UnBlockDirectionType = DirectionType.Down;
				break;
			case DirectionType.Left:
				UnBlockDirectionType = DirectionType.Right;
				break;
			case DirectionType.Right:
				UnBlockDirectionType = DirectionType.Left;
				break;
			}
		}
	}

	private void OnCollisionExit(Collision collision)
	{
		// Any collision ending, not only one with CubeDown, lifts the restriction.
		UnBlockDirectionType = DirectionType.None;
	}

	public void PauseListener()
	{
		AudioListener.pause = true;
	}

	private void OnTriggerEnter(Collider col)
	{
		// Instantiate appends (Clone) to the names of copies, so this matches spawned copies of
		// bulled.
		if (col.name == "bulled(Clone)")
		{
			Destroy(Instantiate(goExplodeEffect, col.gameObject.transform.position, Quaternion.identity), 2f);
			Destroy(col.gameObject);
			GameControllerLevels.currentBallsCollected++;
			// Every catch is counted, but money is added only in these three modes.
			if (levelType == "Levels")
			{
				GameControllerLevels.money += 6;
			}
			else if (levelType == "TimePlay")
			{
				GameControllerLevels.money += 4;
			}
			else if (levelType == "FreePlay")
			{
				GameControllerLevels.money += 2;
			}
			// Saved on every catch, so the total persists if the level ends early.
			PlayerPrefs.SetInt("money", GameControllerLevels.money);
			PlayerPrefs.Save();
			if (levelType == "TimePlay")
			{
				Timer.time += 6f;
			}
			Handheld.Vibrate();
		}
	}
}
