/*
 * Drives the player character. FixedUpdate casts rays down around and ahead of the character and
 * stores whether ground is there in six flags. Update reads those flags to stop movement off edges
 * and to allow stone actions only when no ground is ahead. Collected stones sit in up to three
 * slots: OnPickupStone fills them, and placeStone turns a slot into a platform, snake or vulture
 * snapped to the grid under a foot marker. Update also toggles the pause state and Time.timeScale,
 * which OnGUI uses to draw either the pause menu or the gear button. Sound and grid settings are
 * read from and written to the sibling ChibiVars.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

[RequireComponent(typeof(CharacterController))]
public class ChibiController: MonoBehaviour
{

	/// <summary>
	/// Update multiplies this by 5, so the default turns the character at 22.5 degrees per second.
	/// </summary>
	public float rotationSpeed = 4.5f;
	Quaternion targetRotation;
	CharacterController controller;

	public GameObject platform;
	public GameObject snake;
	public GameObject vulture;
	public GameObject placeable;
	public GameObject placeable3;
	public Transform front;
	public Transform front1;
	public Transform front2;
	/// <summary>
	/// Markers found by tag in Start. foot is the grid point for platforms and vultures and foot3
	/// the one for snakes; each is rounded to whole units when used.
	/// </summary>
	Transform foot;
	Transform foot3;
	float walkSpeed = 3;
	float runSpeed = 5;
	bool canWalk = true;

	ChibiVars vars;
	public GameObject model;
	Animator m_Animator;
	/// <summary>
	/// Set in FixedUpdate. f means ground lies within 0.7 below front; ff means slot 1 holds stone
	/// 2 and ground lies below front1 or front2. Either one blocks every stone action in Update.
	/// </summary>
	bool f;
	bool ff;
	/// <summary>
	/// w, e, n and s tell whether ground lies within 1 unit below a point 0.4 west, east, north or
	/// south of the centre. Update zeroes any move component toward a side without ground.
	/// </summary>
	bool w;
	bool e;
	bool n;
	bool s;

	/// <summary>
	/// Stone kind per slot: 0 empty, 1 platform, 2 snake, 3 vulture, matching the cases of
	/// placeStone.
	/// </summary>
	int gem1 = 0;
	int gem2 = 0;
	int gem3 = 0;
	
	/// <summary>
	/// Use counts stored with each slot; placeStone gives the summoned object one less than this.
	/// </summary>
	int gem1T = 1;
	int gem2T = 0;
	int gem3T = 0;
	
	GameObject controlGem1;
	GameObject controlGem2;
	GameObject controlGem3;
	
	GameObject mobileControl;
	
	/// <summary>
	/// Toggled by Escape, joystick button 9, space, the gear button and PLAY. It is always set
	/// together with Time.timeScale, which is 0 while this is true.
	/// </summary>
	public bool onPause;
	public bool onWardrobe;

	public GUISkin customSkin;
	public AudioClip placeSound;
	public AudioClip summonSound;
	private AudioSource audio;
	public int vSliderValue = 5;

	private float vol = 0.30f;
	/// <summary>
	/// Set once in Start from the screen height then, so the pause menu does not follow a later
	/// resolution change.
	/// </summary>
	float h10;
	
	public Texture t_mold;
	public Texture t_options;
	public Texture t_mold_but;
	public Texture gear;
	
	public Font grobold;
	
	public GUIStyle backgroundStyle;
	public GUIStyle thumbStyle;
	
	void Start()
	{
		// Integer division: a 1085-pixel-high screen gives 108, not 108.5.
		h10 = (Screen.height / 10);
		float aspect = (float)Screen.width / Screen.height;

		onPause = false;
		Time.timeScale = 1;

		controller = GetComponent<CharacterController>();
		vars = GetComponent<ChibiVars>();
		
		front = GameObject.FindGameObjectWithTag("front").transform;
		front1 = GameObject.FindGameObjectWithTag("front1").transform;
		front2 = GameObject.FindGameObjectWithTag("front2").transform;
		foot = GameObject.FindGameObjectWithTag("foot").transform;
		foot3 = GameObject.FindGameObjectWithTag("foot3").transform;
		
		// Wide screens get the wide control canvas and the other canvas is disabled. For example,
		// 1920x1080 has aspect 1.78 and 1024x768 has 1.33.
		if (aspect > 1.5f)
		{

			mobileControl = GameObject.FindWithTag("CanvasControl");
			GameObject.FindWithTag("CanvasControlSquare").SetActive(false);
		}
		else
		{
			mobileControl = GameObject.FindWithTag("CanvasControlSquare");
			GameObject.FindWithTag("CanvasControl").SetActive(false);
		}
		
		// Gem buttons start hidden and are shown only when OnPickupStone fills their slot.
		controlGem1 = GameObject.FindWithTag("gem1");
		controlGem1.SetActive (false);
		
		controlGem2 = GameObject.FindWithTag("gem2");
		controlGem2.SetActive (false);
		
		controlGem3 = GameObject.FindWithTag("gem3");
		controlGem3.SetActive (false);
		
		m_Animator = model.GetComponent<Animator>();

		audio = GetComponent<AudioSource>();
	}
	
	/// <summary>
	/// The flags are cleared first so that a missed ray reads as no ground; Update then reads the
	/// values from the last physics step.
	/// </summary>
	void FixedUpdate()
	{
		f = false;
		ff = false;
		w = false;
		e = false;
		n = false;
		s = false;
	
		Vector3 east = new Vector3(transform.position.x + 0.4f, transform.position.y, transform.position.z);
		Vector3 west = new Vector3(transform.position.x - 0.4f, transform.position.y, transform.position.z);
		Vector3 north = new Vector3(transform.position.x, transform.position.y, transform.position.z + 0.4f);
		Vector3 south = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.4f);
		
		Vector3 down = transform.TransformDirection(Vector3.down);
		
		if (Physics.Raycast(east, down, 1f))
		{
			e = true;
		}
		if (Physics.Raycast(west, down, 1f))
		{
			w = true;
		}
		if (Physics.Raycast(north, down, 1f))
		{
			n = true;
		}
		if (Physics.Raycast(south, down, 1f))
		{
			s = true;
		}
		
		// With no ground ahead, a slot 1 stone of kind 1 or 3 spawns a placeable at the rounded
		// foot position, raised by 0.5, on each physics step.
		if (Physics.Raycast(front.position, down, 0.7f))
		{
			f = true;
		}
		else
		{
			if(gem1 > 0 && (gem1 == 1 || gem1 == 3))
			{
				GameObject go = (GameObject)Instantiate (placeable);
				go.transform.position = new Vector3(Mathf.Round(foot.transform.position.x),	 Mathf.Round(foot.transform.position.y) + 0.5f, Mathf.Round(foot.transform.position.z));
			}

			// Kind 2 needs all three front points to be over a gap; if front1 or front2 hits
			// ground, ff is set instead.
			if(gem1 > 0 && gem1 == 2 && (!Physics.Raycast(front1.position, down, 0.7f)) && (!Physics.Raycast(front2.position, down, 0.7f)))
			{
				GameObject go = (GameObject)Instantiate (placeable3);
				go.transform.position = new Vector3(Mathf.Round(foot3.transform.position.x), Mathf.Round(foot3.transform.position.y) + 0.5f, Mathf.Round(foot3.transform.position.z));
				// Snaps yaw to the nearest quarter turn, then subtracts 90: a yaw of 100 rounds to
				// 90 and gives 0, and a yaw of 260 rounds to 270 and gives 180.
				go.transform.rotation = Quaternion.Euler(0, Mathf.Round(transform.rotation.eulerAngles.y/90)*90 - 90, 0);
			}

			if(gem1 > 0  && gem1 == 2 && ((Physics.Raycast(front1.position, down, 0.7f)) || (Physics.Raycast(front2.position, down, 0.7f))) )
			{
				ff = true;
			}
		}
	}
	
	void Update()
	{
		// Later checks overwrite earlier ones, so holding up and down gives z = -1, and holding
		// left and right gives x = 1.
		Vector3 direction = Vector3.zero;
		
		if ( CrossPlatformInputManager.GetButton("up") )
		{
			direction.z = 1;
		}
		if ( CrossPlatformInputManager.GetButton("down") )
		{
			direction.z = -1;
		}
		if ( CrossPlatformInputManager.GetButton("left") )
		{
			direction.x = -1;
		}
		if ( CrossPlatformInputManager.GetButton("right") )
		{
			direction.x = 1;
		}
		
		// Turning uses the raw input, before edge blocking, so the character still turns to face
		// an edge it may not walk past.
		if ( direction != Vector3.zero )
		{
			targetRotation = Quaternion.LookRotation (direction);
			transform.eulerAngles = Vector3.up * Mathf.MoveTowardsAngle (transform.eulerAngles.y, targetRotation.eulerAngles.y, rotationSpeed * Time.deltaTime * 5);
		}
		
		// Ground flags from FixedUpdate clip each axis separately, so the character can still
		// slide along an edge.
		if(w == false && direction.x < 0)
		{
			direction.x = 0;
		}
		if(e == false && direction.x > 0)
		{
			direction.x = 0;
		}
		if(n == false && direction.z > 0)
		{
			direction.z = 0;
		}
		if(s == false && direction.z < 0)
		{
			direction.z = 0;
		}
		
		m_Animator.SetBool("run", Vector3.zero != direction);
		m_Animator.SetBool("run_faster", CrossPlatformInputManager.GetButton("Run"));

		Vector3 move = direction;
		// Only a full diagonal is scaled by 0.7, close to 1/sqrt(2). For example, (1,0,1) at walk
		// speed 3 becomes (2.1,0,2.1), with a length of about 2.97.
		move *= Mathf.Abs(direction.x) != 1 || Mathf.Abs(direction.z) != 1 ? 1 : 0.7f;
		move *= !(CrossPlatformInputManager.GetButton("Run")) ? walkSpeed : runSpeed;
		// Gravity is added after speed scaling, so it stays a constant 8 units per second whether
		// walking or running.
		move += Vector3.up * -8;

		controller.Move (move * Time.deltaTime);

		if ( CrossPlatformInputManager.GetButton("Dash") )
		{
		}

		// Jump places the slot 1 stone, then moves the slot 2 and slot 3 stones down through
		// OnPickupStone. Each goes into the first free slot, so slot 2 lands in slot 1 and slot 3
		// in slot 2.
		if (CrossPlatformInputManager.GetButtonDown("Jump") && !f && !ff)
		{
			if(gem1 > 0 && vars.gems > 0)
			{
				placeStone(gem1, gem1T);
				gem1 = 0;
				controlGem1.SetActive (false);
			}
			
			if(gem2 > 0 && vars.gems > 1)
			{
				OnPickupStone(gem2, gem2T);
				gem2 = 0;
				controlGem2.SetActive (false);
			}
			
			if(gem3 > 0 && vars.gems > 2)
			{
				OnPickupStone(gem3, gem3T);
				gem3 = 0;
				controlGem3.SetActive (false);
			}
		}

		// Attack places the slot 2 stone and moves a slot 3 stone into the first free slot. This
		// branch reads no vars.gems count.
		if (CrossPlatformInputManager.GetButtonDown("Attack") && !f && !ff)
		{
			if(gem2 > 0)
			{
				placeStone(gem2, gem2T);
				gem2 = 0;
				controlGem2.SetActive (false);
			}
			
			if(gem3 > 0)
			{
				OnPickupStone(gem3, gem3T);
				gem3 = 0;
				controlGem3.SetActive (false);
			}
		}

		if (CrossPlatformInputManager.GetButtonDown("Special") && !f && !ff)
		{
			if(gem3 > 0)
			{
				placeStone(gem3, gem3T);
				gem3 = 0;
				controlGem3.SetActive (false);
			}
		}
		
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Joystick1Button9) || Input.GetKeyDown("space"))
		{
			if(onPause == true)
			{
				onPause = false;
				Time.timeScale = 1;
			}
			else if(onPause == false)
			{
				onPause = true;
				Time.timeScale = 0;
			}
		}
		
		// Mobile controls show only while the game is unpaused and the main camera's onView is
		// false. While they show, buttons for empty gem slots are hidden each frame.
		if(Time.timeScale == 1 && GameObject.FindGameObjectWithTag("MainCamera").GetComponent<FreeLookCameraMobile>().onView == false)
		{
			mobileControl.SetActive(true);
			refreshButtons();
		}
		else
		{
			mobileControl.SetActive(false);
		}

	}
	
	/// <summary>
	/// Plays only when the sound setting in ChibiVars is 1, at volume vol.
	/// </summary>
	public void PlaySound(AudioClip sound)
	{
		if(vars.sound == 1)
		{
			audio.PlayOneShot(sound, vol);
		}
	}
	
	/// <summary>
	/// Only hides buttons; OnPickupStone is what shows them.
	/// </summary>
	public void refreshButtons()
	{
		if(gem1 == 0)
		{
			controlGem1.SetActive (false);
		}
		
		if(gem2 == 0)
		{
			controlGem2.SetActive (false);
		}
		
		if(gem3 == 0)
		{
			controlGem3.SetActive (false);
		}
	}
	
	/// <summary>
	/// Puts the stone into the first empty slot whose index is below vars.gems, then plays the
	/// summon animation and sound. It returns false when no slot is free. With gems 2 and slot 1
	/// held, the stone goes to slot 2; with gems 1 and slot 1 held, it is refused.
	/// </summary>
	public bool OnPickupStone(int stone, int times)
	{
		if(gem1 == 0 && vars.gems > 0)
		{
			gem1 = stone;
			gem1T = times;
			controlGem1.SetActive (true);
			
			m_Animator.SetBool("summon", true);
			PlaySound(summonSound);
			return true;
		}
		else if(gem2 == 0 && vars.gems > 1)
		{
			gem2 = stone;
			gem2T = times;
			controlGem2.SetActive (true);
			
			m_Animator.SetBool("summon", true);
			PlaySound(summonSound);
			return true;
		}
		else if(gem3 == 0 && vars.gems > 2)
		{
			gem3 = stone;
			gem3T = times;
			controlGem3.SetActive (true);
			
			m_Animator.SetBool("summon", true);
			PlaySound(summonSound);
			return true;
		}
		else
		{
			return false;
		}
	}
	
	void placeStone(int stone, int times)
	{
		// Spends one use: a stone picked up with times 3 gives the object 2.
		times -= 1;
		m_Animator.SetBool("place", true);
		PlaySound(placeSound);
		GameObject go;
		switch (stone)
		{
			case 1:
				go = (GameObject)Instantiate (platform);
				go.transform.position = new Vector3(Mathf.Round(foot.transform.position.x),	Mathf.Round(foot.transform.position.y), Mathf.Round(foot.transform.position.z));
				go.GetComponent<SummonableObject>().times = times;
				break;
				
			case 2:
				go = (GameObject)Instantiate (snake);
				go.transform.position = new Vector3(Mathf.Round(foot3.transform.position.x), 	Mathf.Round(foot3.transform.position.y), Mathf.Round(foot3.transform.position.z));
				// Uses the same quarter-turn snap as the snake preview in FixedUpdate, so both
				// face the same way.
				go.transform.rotation = Quaternion.Euler(0, Mathf.Round(transform.rotation.eulerAngles.y/90)*90 - 90, 0);
				go.GetComponent<SummonableObject3>().times = times;
				break;
				
			case 3:
				go = (GameObject)Instantiate (vulture);
				go.transform.position = new Vector3(Mathf.Round(foot.transform.position.x),	Mathf.Round(foot.transform.position.y), Mathf.Round(foot.transform.position.z));
				// adjustPosition runs after the grid position is set, so it works from the snapped
				// spot.
				go.GetComponent<Vulture>().adjustPosition();
				go.GetComponent<Vulture>().times = times;
				break;
		}
	}
	
	void OnGUI()
	{
		GUI.skin = customSkin;
		// Integer math: a 1080-pixel screen gives 10 * 5 = 50, and every height from 1000 to 1099
		// also gives 50.
		GUI.skin.label.fontSize = Screen.height / 100 * 5;
		GUI.skin.box.fontSize = Screen.height / 100 * 5;
		GUI.skin.button.fontSize = Screen.height / 100 * 4;
		GUI.skin.label.normal.textColor = Color.white;
		GUI.skin.box.normal.textColor  = Color.white;
		
		GUI.skin.label.font = grobold;
		GUI.skin.box.font = grobold;
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		backgroundStyle.fixedWidth = Screen.width / 100 * 5;
		thumbStyle.fixedWidth = Screen.width / 100 * 5;
		thumbStyle.fixedHeight = Screen.width / 100 * 5;
		
		// A clear background makes the empty-text buttons invisible, so each shows the texture and
		// label drawn beneath it.
		GUI.backgroundColor = Color.clear;

		if(onPause == true)
		{			
			// Menu items sit 1.2 h10 apart, from 2.3 h10 above centre to 2.5 h10 below it, and
			// each label starts 0.4 h10 above its button.
			GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 3.91f, Screen.height/2 - h10 * 4.6f, h10 * 7.82f, h10 * 8.7f), t_mold, ScaleMode.StretchToFill, true);
			GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 3.825f, Screen.height/2 - h10 * 4.25f, h10 * 7.8f, h10 * 2.1f), t_options, ScaleMode.StretchToFill, true);
				
				GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 2.3f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true);
				GUI.Label(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 2.7f, h10 * 4.42f, h10 * 1.8f), "RESET");
				if (GUI.Button (new Rect (Screen.width/2 - h10 * 2.25f, Screen.height/2 - h10 * 2.3f, h10 * 5.1f, h10), string.Empty))
				{
					// timeScale is global and survives a scene load, so it is reset before
					// reloading vars.levelName.
					Time.timeScale = 1;
					Application.LoadLevel(vars.levelName);
				}
				
				// Each toggle shows the action its button will perform, then flips the ChibiVars
				// value that FinishLevel and LastLevel save.
				if(vars.grid == 0)
				{
					GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 1.1f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true);
					GUI.Label(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 1.5f, h10 * 4.42f, h10 * 1.8f), "SHOW GRID");
					if (GUI.Button (new Rect (Screen.width/2 - h10 * 2.25f, Screen.height/2 - h10 * 1.1f, h10 * 5.1f, h10), string.Empty))
					{
						vars.grid = 1;
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 1.1f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true);
					GUI.Label(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 1.5f, h10 * 4.42f, h10 * 1.8f), "HIDE GRID");
					if (GUI.Button (new Rect (Screen.width/2 - h10 * 2.25f, Screen.height/2 - h10 * 1.1f, h10 * 5.1f, h10), string.Empty))
					{
						vars.grid = 0;
					}
				}

				if(vars.sound == 0)
				{
					GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 + h10 * 0.1f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true);
					GUI.Label(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 0.3f, h10 * 4.42f, h10 * 1.8f), "SOUNDS ON");
					if (GUI.Button (new Rect (Screen.width/2 - h10 * 2.25f, Screen.height/2 + h10 * 0.1f, h10 * 5.1f, h10), string.Empty))
					{
						vars.sound = 1;
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 + h10 * 0.1f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true);
					GUI.Label(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 - h10 * 0.3f, h10 * 4.42f, h10 * 1.8f), "SOUNDS OFF");
					if (GUI.Button (new Rect (Screen.width/2 - h10 * 2.25f, Screen.height/2 + h10 * 0.1f, h10 * 5.1f, h10), string.Empty))
					{
						vars.sound = 0;
					}
				}
				
				GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 + h10 * 1.3f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true);
				GUI.Label(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 + h10 * 0.9f, h10 * 4.42f, h10 * 1.8f), "LEVEL SELECT");
				if (GUI.Button (new Rect (Screen.width/2 - h10 * 2.25f, Screen.height/2 + h10 * 1.3f, h10 * 5.1f, h10), string.Empty))
				{
					// Saves the level, sound and grid through ChibiVars before loading the levels
					// scene.
					vars.LastLevel();
					Time.timeScale = 1;
					Application.LoadLevel("levels");
				}
				
				GUI.DrawTexture(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 + h10 * 2.5f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true);
				GUI.Label(new Rect(Screen.width/2 - h10 * 2.21f, Screen.height/2 + h10 * 2.1f, h10 * 4.42f, h10 * 1.8f), "PLAY");
				if (GUI.Button (new Rect (Screen.width/2 - h10 * 2.25f, Screen.height/2 + h10 * 2.5f, h10 * 5.1f, h10), string.Empty))
				{
					onPause = false;
					Time.timeScale = 1;
				}
		}
		else if(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<FreeLookCameraMobile>().onView == false && Time.timeScale > 0)
		{
			// The two bracketed terms add up, so the gear button sits left of the key counter.
			GUI.DrawTexture(new Rect(Screen.width - (((h10 * 0.3f) + (h10 * 2.1f)) + ((h10 * 0.3f) + (h10 * 2.1f))), (h10 * 0.3f), h10 * 2.1f, h10), t_mold_but, ScaleMode.StretchToFill, true);
			// Places the 1-h10 gear icon 0.51 h10 inside its 2.1-h10 frame; with h10 at 108, the
			// frame starts 518.4 pixels from the right edge.
			GUI.DrawTexture(new Rect(Screen.width - (((h10 * 0.3f) + (h10 * 2.1f)) + ((h10 * 0.3f) + (h10 * 2.1f)) - (1.02f/2 * h10)), (h10 * 0.3f), h10, h10), gear, ScaleMode.StretchToFill, true);
			if (GUI.Button (new Rect(Screen.width - (((h10 * 0.3f) + (h10 * 2.1f)) + ((h10 * 0.3f) + (h10 * 2.1f))), (h10 * 0.3f), h10 * 2.15f, h10), string.Empty))
			{
				onPause = true;
				Time.timeScale = 0;
			}
		}
	}
}
