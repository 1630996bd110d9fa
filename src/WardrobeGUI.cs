/*
 * Runs a wardrobe screen in Unity where the player browses costume IDs by category and puts them
 * on a model. Start turns on the model's wardrobe animation, applies the current costumes, and
 * sorts the saved costume IDs into six per-category lists. OnGUI draws six category tabs, left and
 * right arrows, a FINISH button and a count panel. The arrows call previous or next, which move
 * the shared pointer through the active category's list and pass that ID to CostumesControl.
 * FINISH saves through CostumesControl before loading the "levels" scene, while Escape, Space or
 * joystick button 9 load it without saving.
 */
using UnityEngine;
using System.Collections.Generic;

public class WardrobeGUI : MonoBehaviour {

	/// <summary>
	/// One tenth of the screen width and height; every OnGUI rectangle is sized and placed in
	/// multiples of these.
	/// </summary>
	private float w10; 
	private float h10; 

	//class vars
	public bool wHats;
	public bool wShirts;
	public bool wBelts;
	public bool wSwords;
	public bool wPants;
	public bool wShoes;

	//gameobjects
	public GameObject model;
	public GameObject player;
	public CostumesControl costumeC;

	//components
	private Animator m_Animator;

	//textures
	public Texture left_l;
	public Texture right_l;
	public Texture dis_l;
	public Texture t_mold_but;
	public Texture t_mold_but_dis;
	public Texture t_mold_stats;


	//lists
	public List<int> lhats = new List<int> {0};
	public List<int> lshirts = new List<int> {0};
	public List<int> lbelts = new List<int> {0};
	public List<int> lswords = new List<int> {0};
	public List<int> lpants = new List<int> {0};
	public List<int> lshoes = new List<int> {0};


	/// <summary>
	/// Index into the active category's list. All six categories share it, which is why
	/// wardobreResetVariables sets it back to 0 on every tab change.
	/// </summary>
	public int pointer;




	void Awake()
	{
		// Integer division happens before the float conversion, so a 1025-pixel width gives 102,
		// not 102.5. The values are read once, in Awake, so a later resize leaves the layout
		// unchanged.
		w10 = Screen.width / 10;
		h10 = Screen.height / 10;


	}

	/// <summary>
	/// GetComponent on player replaces any inspector value of costumeC before setCostumes is called
	/// on it.
	/// </summary>
	void Start () {
		m_Animator = model.GetComponent<Animator>();
		m_Animator.SetBool ("wardrobe", true);

		//set default (hats screen)
		wHats = true;

		//setup default costumes
		costumeC = player.GetComponent<CostumesControl> ();
		costumeC.setCostumes ();

		//construct lists of the loaded costumes;
		constructLists ();
		
	}

	/// <summary>
	/// Sorts each loaded ID by numeric range: 1–20 hats, 21–30 shirts, 31–40 belts, 41–50 swords,
	/// 51–60 pants, 61–70 shoes. For example, {5, 25, 72} adds 5 to lhats, 25 to lshirts and 72 to
	/// lswords. IDs outside every range are skipped.
	/// </summary>
	private void constructLists(){

		//get eqippes costumes
		List<int> tempList = LoadSave.loadCostumes ();

		//construct lists
		for (int i=0; i<tempList.Count; i++) {
			if (tempList [i] > 0 && tempList [i] < 21) {
				lhats.Add (tempList [i]);
			} else if (tempList [i] > 20 && tempList [i] < 31) {
				lshirts.Add (tempList [i]);
			} else if (tempList [i] > 30 && tempList [i] < 41) {
				lbelts.Add (tempList [i]);
			} else if (tempList [i] > 40 && tempList [i] < 51) {
				lswords.Add (tempList [i]);
			} else if (tempList [i] > 50 && tempList [i] < 61) {
				lpants.Add (tempList [i]);
			} else if (tempList [i] > 60 && tempList [i] < 71) {
				lshoes.Add (tempList [i]);
			}else if(tempList [i] > 71 && tempList [i] < 73){
				lswords.Add (tempList [i]);
			}
		}
	}

	/// <summary>
	/// Leaves for the "levels" scene without calling saveCostumes, unlike the FINISH button.
	/// </summary>
	void Update () {


			if (Input.GetKeyDown(KeyCode.Escape)|| Input.GetKeyDown(KeyCode.Joystick1Button9) 
			    || Input.GetKeyDown(KeyCode.Space)) {
				Application.LoadLevel("levels");
			}
	}

	// Draws the label and buttons at the top of the screen
	void OnGUI() {
		// A clear background makes the buttons invisible, so only the textures drawn beneath them
		// show.
		GUI.backgroundColor = Color.clear;

		//HATS
		GUI.DrawTexture(new Rect (w10*0.25f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but, ScaleMode.StretchToFill, true);
		GUI.Label (new Rect (w10*-0.25f, h10*0.4f, w10*2.5f, h10*1.8f), "HATS");
		// The disabled texture is drawn over the tab image for every category that is not active.
		if (!wHats) {
			GUI.DrawTexture(new Rect (w10*0.25f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but_dis, ScaleMode.StretchToFill, true);
		}
		// An empty-label button over the same rectangle catches clicks. Resetting first makes sure
		// only this flag is left set.
		if (GUI.Button(new Rect(w10*0.25f, h10*0.5f, w10*1.5f, h10*1.5f), string.Empty)){
			wardobreResetVariables();
			wHats = true;
		}

		//SHIRTS
		GUI.DrawTexture(new Rect (w10*1.85f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but, ScaleMode.StretchToFill, true);
		GUI.Label (new Rect (w10*1.35f, h10*0.4f, w10*2.5f, h10*1.8f), "SHIRTS");
		if (!wShirts) {
			GUI.DrawTexture(new Rect (w10*1.85f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but_dis, ScaleMode.StretchToFill, true);
		}
		if (GUI.Button(new Rect(w10*1.85f, h10*0.5f, w10*1.5f, h10*1.5f), string.Empty)){
			wardobreResetVariables();
			wShirts = true;
		}

		//BELTS
		GUI.DrawTexture(new Rect (w10*3.45f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but, ScaleMode.StretchToFill, true);
		GUI.Label (new Rect (w10*2.95f, h10*0.4f, w10*2.5f, h10*1.8f), "BELTS");
		if (!wBelts) {
			GUI.DrawTexture(new Rect (w10*3.45f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but_dis, ScaleMode.StretchToFill, true);
		}
		if (GUI.Button(new Rect(w10*3.45f, h10*0.5f, w10*1.5f, h10*1.5f), string.Empty)){
			wardobreResetVariables();
			wBelts = true;
		}

		//SWORDS
		GUI.DrawTexture(new Rect (w10*5.05f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but, ScaleMode.StretchToFill, true);
		GUI.Label (new Rect (w10*4.55f, h10*0.4f, w10*2.5f, h10*1.8f), "SWORDS");
		if (!wSwords) {
			GUI.DrawTexture(new Rect (w10*5.05f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but_dis, ScaleMode.StretchToFill, true);
		}
		if (GUI.Button(new Rect(w10*5.05f, h10*0.5f, w10*1.5f, h10*1.5f), string.Empty)){
			wardobreResetVariables();
			wSwords = true;
		}

		//PANTS
		GUI.DrawTexture(new Rect (w10*6.65f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but, ScaleMode.StretchToFill, true);
		GUI.Label (new Rect (w10*6.15f, h10*0.4f, w10*2.5f, h10*1.8f), "PANTS");
		if (!wPants) {
			GUI.DrawTexture(new Rect (w10*6.65f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but_dis, ScaleMode.StretchToFill, true);
		}
		if (GUI.Button(new Rect(w10*6.65f, h10*0.5f, w10*1.5f, h10*1.5f), string.Empty)){
			wardobreResetVariables();
			wPants = true;
		}

		//SHOES
		GUI.DrawTexture(new Rect (w10*8.25f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but, ScaleMode.StretchToFill, true);
		GUI.Label (new Rect (w10*7.75f, h10*0.4f, w10*2.5f, h10*1.8f), "SHOES");
		if (!wShoes) {
			GUI.DrawTexture(new Rect (w10*8.25f, h10*0.5f, w10*1.5f, h10*1.5f), t_mold_but_dis, ScaleMode.StretchToFill, true);
		}
		if (GUI.Button(new Rect(w10*8.25f, h10*0.5f, w10*1.5f, h10*1.5f), string.Empty))
		{
			wardobreResetVariables();
			wShoes = true;
		}

		//LMID
		if ((wHats && lhats.Count>1) || (wShirts && lshirts.Count>1) || (wBelts && lbelts.Count>1) || (wSwords && lswords.Count>1) || (wPants && lpants.Count>1) || (wShoes && lshoes.Count>1)) {
			if (GUI.Button(new Rect (w10*0.2f, Screen.height/2 - h10, w10*2f, h10*2f), left_l)) {
				previous ();
			}
		}else {
			// With nothing to browse, the arrow is drawn as a plain texture with the dis_l
			// overlay, so it has no click handling.
			GUI.DrawTexture(new Rect (w10*0.2f, Screen.height/2 - h10, w10*2f, h10*2f), left_l, ScaleMode.ScaleToFit, true);
			GUI.DrawTexture(new Rect (w10*0.2f, Screen.height/2 - h10, w10*2f, h10*2f), dis_l, ScaleMode.ScaleToFit, true);
		}
		//RMID
		if ((wHats && lhats.Count>1) || (wShirts && lshirts.Count>1) || (wBelts && lbelts.Count>1) || (wSwords && lswords.Count>1) || (wPants && lpants.Count>1) || (wShoes && lshoes.Count>1)) {
			// Sits 2.2 units from the right edge, mirroring the left arrow's 0.2-unit margin.
			if (GUI.Button(new Rect (Screen.width - w10*2.2f, Screen.height/2 - h10, w10*2f, h10*2f), right_l)) {
				next ();
			}
		} else {
			GUI.DrawTexture(new Rect (Screen.width - w10*2.2f, Screen.height/2 - h10, w10*2f, h10*2f), right_l, ScaleMode.ScaleToFit, true);
			GUI.DrawTexture(new Rect (Screen.width - w10*2.2f, Screen.height/2 - h10, w10*2f, h10*2f), dis_l, ScaleMode.ScaleToFit, true);
		}
		//FINISH
		GUI.DrawTexture(new Rect (Screen.width -w10*5f, Screen.height - h10*2.6f , w10*4f, h10*1.6f), t_mold_but, ScaleMode.StretchToFill, true);
		GUI.Label (new Rect (Screen.width -w10*4.75f, Screen.height - h10*2.8f, w10*3.75f, h10*2f), "FINISH");
		if (GUI.Button(new Rect(Screen.width -w10*5f, Screen.height - h10*2.6f , w10*4f, h10*1.6f), string.Empty))
		{
			//save slected costumes
			costumeC.saveCostumes();
			Application.LoadLevel("levels");
		}

		//stats
		GUI.DrawTexture(new Rect (Screen.width-w10*5f, h10*2.2f, w10*3.3f, h10*5f), t_mold_stats, ScaleMode.StretchToFill, true);
		// Counts include the seed 0 entry, so two loaded hats show as "3/7".
		GUI.Label (new Rect (Screen.width-w10*5f , h10*2.2f, w10*3.3f, h10*5f),
		         "HATS:   "+ lhats.Count+"/7\n"+
		         " SHIRTS: "+ lshirts.Count+"/8\n"+
		         " BELTS:  "+ lbelts.Count+"/4\n"+
		         " SWORDS: "+ lswords.Count+"/2\n"+
		         " PANTS:  "+ lpants.Count+"/7\n"+
		         " SHOES:  "+ lshoes.Count+"/4");
	}


	//resetVar
	private void wardobreResetVariables(){
		pointer = 0;
		wHats = false;
		wShirts = false;
		wBelts = false;
		wSwords = false;
		wPants = false;
		wShoes = false;
	}

	/// <summary>
	/// Steps back one entry and wraps from index 0 to the last index. With lhats = {0, 3, 7} and
	/// pointer 0, pointer becomes 2 and changeHat(7) is called. Each block checks its own flag, so
	/// only the active category moves.
	/// </summary>
	private void previous(){
		if (wHats) {
			//point to previous
			if (pointer == 0) {
				pointer = lhats.Count-1;
			}else{
				pointer --;
			}
			costumeC.changeHat(lhats[pointer]);
		}
		if (wShirts) {
			//point to previous
			if (pointer == 0) {
				pointer = lshirts.Count-1;
			}else{
				pointer --;
			}
			costumeC.changeShirt(lshirts[pointer]);
		}
		if (wBelts) {
			//point to previous
			if (pointer == 0) {
				pointer = lbelts.Count-1;
			}else{
				pointer --;
			}
			costumeC.changeBelt(lbelts[pointer]);
		}
		if (wSwords) {
			//point to previous
			if (pointer == 0) {
				pointer = lswords.Count-1;
			}else{
				pointer --;
			}
			costumeC.changeSword(lswords[pointer]);
		}
		if (wPants) {
			//point to previous
			if (pointer == 0) {
				pointer = lpants.Count-1;
			}else{
				pointer --;
			}
			costumeC.changePant(lpants[pointer]);
		}
		if (wShoes) {
			//point to previous
			if (pointer == 0) {
				pointer = lshoes.Count-1;
			}else{
				pointer --;
			}
			costumeC.changeShoe(lshoes[pointer]);
		}
	}

	/// <summary>
	/// Steps forward one entry and wraps from the last index to 0. With lhats = {0, 3, 7}, pointer
	/// goes 0 → 1 (hat 3) → 2 (hat 7) → 0 (hat 0). Because a tab change resets pointer, the first
	/// press always moves to index 1.
	/// </summary>
	private void next(){
		if (wHats) {
			//point to next
			if (pointer == lhats.Count-1) {
				pointer = 0;
			}else{
				pointer ++;
			}
			costumeC.changeHat(lhats[pointer]);
		}
		if (wShirts) {
			//point to next
			if (pointer == lshirts.Count-1) {
				pointer = 0;
			}else{
				pointer ++;
			}
			costumeC.changeShirt(lshirts[pointer]);
		}
		if (wBelts) {
			//point to next
			if (pointer == lbelts.Count-1) {
				pointer = 0;
			}else{
				pointer ++;
			}
			costumeC.changeBelt(lbelts[pointer]);
		}
		if (wSwords) {
			//point to next
			if (pointer == lswords.Count-1) {
				pointer = 0;
			}else{
				pointer ++;
			}
			costumeC.changeSword(lswords[pointer]);
		}
		if (wPants) {
			//point to next
			if (pointer == lpants.Count-1) {
				pointer = 0;
			}else{
				pointer ++;
			}
			costumeC.changePant(lpants[pointer]);
		}
		if (wShoes) {
			//point to next
			if (pointer == lshoes.Count-1) {
				pointer = 0;
			}else{
				pointer ++;
			}
			costumeC.changeShoe(lshoes[pointer]);
		}
	}
}
