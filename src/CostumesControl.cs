/*
 * Dresses the character in a saved outfit by showing or hiding clothing objects and swapping their
 * materials, one slot at a time. Each change method takes an integer code, updates its objects and
 * stores the code in the matching cHats to cShoes field. Start runs setCostumes, which reads the
 * six codes through LoadSave.loadCostume and passes them to the change methods in slot order.
 * saveCostumes gives those six fields back to LoadSave. A code that a method does not match is
 * still stored, even when nothing visible changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class CostumesControl : MonoBehaviour {

	//heads
	public GameObject lenco;
	public GameObject pano;
	public GameObject touca;
	public GameObject hat01;
	public GameObject hat02;
	public GameObject hatBase02;
	public GameObject hatBase03;
	public GameObject hatBase04;
	public GameObject captain;
	//shirts
	public GameObject vest;
	//belts
	public GameObject belt;
	public GameObject buckle;
	//sword
	public GameObject swordWood;
	public GameObject swordPlate;
	//pants
	public GameObject pants;
	//shoes
	public GameObject shoes;
	
	//materials
	public Material material_gray;
	public Material material_blue;
	public Material material_green;
	public Material material_yellow;
	public Material material_red;
	public Material material_white;
	public Material material_black;
	public Material material_brow;
	
	//save setup
	public int cHats;
	public int cShirts;
	public int cBelts;
	public int cSwords;
	public int cPants;
	public int cShoes;
	
	void Start () {
		setCostumes();
		
	}
	
	public void setCostumes () {
		// The loaded list must hold at least six entries in slot order.
		List<int> finder = LoadSave.loadCostume();
		
		// Slot order here is hat, shirt, belt, sword, pants, shoes, the same order saveCostumes
		// passes them. Once this runs, the six c fields hold the loaded codes, so saving right
		// away writes back the same values.
		changeHat(finder[0]);
		changeShirt(finder[1]);
		changeBelt(finder[2]);
		changeSword(finder[3]);
		changePant(finder[4]);
		changeShoe(finder[5]);
	}
	
	/// <summary>
	/// Writes the last code given to each slot, even a code that had no visible effect.
	/// </summary>
	public void saveCostumes () {
		LoadSave.saveCostume(cHats, cShirts, cBelts, cSwords, cPants, cShoes);
	}
	

	public void changeHat (int pointer){
		//off all hats
		pano.SetActive(false);
		lenco.SetActive(false);
		touca.SetActive(false);
		hat01.SetActive(false);
		hat02.SetActive(false);
		//off all at plate gear
		hatBase02.SetActive(false);
		hatBase03.SetActive(false);
		hatBase04.SetActive(false);
		captain.SetActive(false);
		
		//select hats
		//flat gear
		if(pointer == 1){pano.SetActive(true);}
		if(pointer == 2){lenco.SetActive(true);}
		if(pointer == 3){touca.SetActive(true);}
		if(pointer == 4){hat01.SetActive(true);}
		if(pointer == 5){hat02.SetActive(true);}
		//plate gear
		if(pointer == 6){hatBase02.SetActive(true);}
		if(pointer == 7){hatBase03.SetActive(true);}
		if(pointer == 8){hatBase04.SetActive(true);}
		if(pointer == 9){captain.SetActive(true);}
		
		//save hat
		cHats = pointer;
	}
	
	/// <summary>
	/// Any non-zero code shows the vest, but only codes 21 to 26 change its material. Any other
	/// non-zero code keeps the material the vest already had. For example, 20 shows the vest in its
	/// previous color.
	/// </summary>
	public void changeShirt (int pointer) {
		//no shirtm, show holes
		if(pointer == 0){
			vest.SetActive(false);}
		else{
			vest.SetActive(true);}
		
		//select colors
		if(pointer == 21){vest.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_blue};}
		// Each of these branches replaces the renderer's whole material array with a one-element
		// array.
		if(pointer == 22){vest.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_green};}
		if(pointer == 23){vest.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_yellow};}
		if(pointer == 24){vest.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_red};}
		if(pointer == 25){vest.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_white};}
		if(pointer == 26){vest.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_black};}
		
		//save shirt
		cShirts = pointer;
	}
	
	/// <summary>
	/// Belt and buckle are always shown or hidden together. Codes 31 to 34 give a gray buckle and
	/// 35 to 38 a yellow one. Within each group of four, the belt goes black, brown, white, red.
	/// </summary>
	public void changeBelt (int pointer) {
		//no belt
		if(pointer == 0){
			belt.SetActive(false);
			buckle.SetActive(false);
		}else{
			belt.SetActive(true);
			buckle.SetActive(true);
		}
		
		//select belt color
		if(pointer == 31){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_black};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_gray};
		}
		if(pointer == 32){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_brow};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_gray};
		}
		if(pointer == 33){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_white};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_gray};
		}
		if(pointer == 34){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_red};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_gray};
		}
		if(pointer == 35){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_black};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_yellow};
		}
		if(pointer == 36){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_brow};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_yellow};
		}
		if(pointer == 37){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_white};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_yellow};
		}
		if(pointer == 38){
			belt.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_red};
			buckle.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_yellow};
		}
		
		//save belt
		cBelts = pointer;
	}
	
	public void changeSword (int pointer) {
		// Both blades are hidden first. Code 0 shows the wooden one, 72 the plate one, and any
		// other code shows neither.
		swordWood.SetActive(false);
		swordPlate.SetActive(false);
		if(pointer == 0){swordWood.SetActive(true);}
		if(pointer == 72){swordPlate.SetActive(true);}
		
		//save sword
		cSwords = pointer;
	}
	
	public void changePant (int pointer) {
		// The pants are never hidden. Code 0 sets gray, 51 to 56 set other colors, and an
		// unmatched code keeps the current material.
		if(pointer == 0){pants.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_gray};}
		if(pointer == 51){pants.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_blue};}
		if(pointer == 52){pants.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_green};}
		if(pointer == 53){pants.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_yellow};}
		if(pointer == 54){pants.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_red};}
		if(pointer == 55){pants.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_white};}
		if(pointer == 56){pants.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_black};}
		
		//save pants
		cPants = pointer;
	}
	
	/// <summary>
	/// Code 0 hides the shoes. Codes 61 to 64 recolor them, and other non-zero codes keep the
	/// previous material.
	/// </summary>
	public void changeShoe (int pointer) {
		//no shoe and see her feets
		if(pointer == 0){shoes.SetActive(false);}else{shoes.SetActive(true);}
		
		if(pointer == 61){shoes.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_black};}
		if(pointer == 62){shoes.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_brow};}
		if(pointer == 63){shoes.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_white};}
		if(pointer == 64){shoes.GetComponent<SkinnedMeshRenderer>().materials = new Material[]{material_red};}
		
		//save shoe
		cShoes = pointer;
	}
	
}
