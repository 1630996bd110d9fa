/*
 * Draws a paged level-select menu and moves a tagged target object so that this object's camera
 * rig follows it. The pages are a wardrobe entry (level -1), a tutorial (0) and levels 1 to 30,
 * and the target sits at x = 3 × level. Awake loads the save once, takes the starting page from it
 * and fixes the stored layout rectangles from the screen size at that moment. OnGUI draws the
 * current page, changes level through two arrow buttons, and loads the matching scene from the
 * play area once the summed coin count reaches that level's threshold. Update goes back to the
 * title scene on a back key and eases this object toward the target, while allCrystals and
 * allConclusion supply the totals shown on every page.
 */
using UnityEngine;

public class LevelsGUI : MonoBehaviour {
	ChibiVars vars;
	int limitCamL;
	int limitCamR = 108;
	/// <summary>
	/// Save data loaded once in Awake. Its per-level coin fields feed every label, percentage and
	/// unlock check, and nothing in this class assigns it again afterward.
	/// </summary>
	Variables variables;
	
	/// <summary>
	/// Arrow texture for the button that raises level by one. That button is drawn in r_left_but,
	/// which Awake anchors to the right edge of the screen.
	/// </summary>
	public Texture left_l;
	/// <summary>
	/// Arrow texture for the button that lowers level by one. It is drawn in r_right_but, anchored
	/// to the left edge.
	/// </summary>
	public Texture right_l;
	/// <summary>
	/// Backing image for the top-left wardrobe shortcut and for the central play area. An
	/// empty-text GUI.Button laid over the same rect takes the clicks.
	/// </summary>
	public Texture t_mold_but;
	public Texture t_levels_stats;
	
	/// <summary>
	/// Background for the locked view. It is drawn instead of the play button when the coin total
	/// is below a level's threshold, and on the demo page of level 11.
	/// </summary>
	public Texture t_unlock_panel;
	public Texture t_lock;
	
	/// <summary>
	/// Icon drawn over the top-left wardrobe shortcut, inset 0.5 h10 from the shortcut's left side.
	/// </summary>
	public Texture t_shirt;
	
	public GUISkin customSkin;
	/// <summary>
	/// Current page: -1 is the wardrobe entry, 0 the tutorial, and 1 to 30 the levels. The arrows
	/// keep it inside -1..30 because page -1 has no lowering button and page 30 has no raising one.
	/// Any other value draws only the header and the totals.
	/// </summary>
	public int level;
	
	/// <summary>
	/// Point this object eases toward on each follow step: 0.6 units above the target and 3 units
	/// behind it on the z axis.
	/// </summary>
	Vector3 cameraTarget;
	/// <summary>
	/// Scene object tagged "target". OnGUI moves it to the current page's x, and updateCamera
	/// follows it.
	/// </summary>
	Transform target;
	
	/// <summary>
	/// With freezeUpdateTime at 3, the follow threshold in Update is -3 + 3 = 0, so the camera
	/// follows from the first frame with a positive Time.time.
	/// </summary>
	float cameraLastMove = -3f;
	float freezeUpdateTime = 3f;
	
	float lastX;
	float lastZ;
	
	/// <summary>
	/// Awake reads Screen once, so the layout does not follow later resolution changes.
	/// Screen.height/10 is integer division before the float store: a height of 1085 gives 108,
	/// not 108.5.
	/// </summary>
	float w10;
	/// <summary>
	/// h10 is the base unit for most sizes and positions, so the layout scales with screen height.
	/// w10 is used only for the horizontal size of the bottom play area and its label.
	/// </summary>
	float h10;
	
	/// <summary>
	/// Font assigned to both the label and box styles on every OnGUI call.
	/// </summary>
	public Font grobold;
	
	/// <summary>
	/// Stats backdrop at the top-right. The title, coins and conclusion rects and the two totals
	/// labels are all placed inside its area.
	/// </summary>
	Rect r_levels_stats;
	Rect r_tittle;
	Rect r_coins;
	Rect r_conclusion;
	Rect r_left_but;
	Rect r_right_but;
	Rect r_but_label;
	Rect r_but_area;
	Rect r_unlock_panel;
	Rect r_lock;
	Rect r_coins_unlock;
	Rect r_line1;
	Rect r_line2;
	
	
	/// <summary>
	/// Runs once before the menu is drawn. A scene object tagged "target" must exist: otherwise
	/// reading .transform on the missing result throws, and the rest of Awake never runs, leaving
	/// variables and the rects unset for OnGUI.
	/// </summary>
	void Awake(){
		w10 = Screen.width/10;
		h10 = Screen.height/10;
		target = GameObject.FindGameObjectWithTag ("target").transform;
		// The starting page comes from the save's lastLevel field, so the menu opens on whatever
		// page that field holds.
		variables = LoadSave.loadGame ();
		level = variables.lastLevel;
		
		// With a 1080-pixel-high screen h10 is 108, so this backdrop is 831.6 px wide and 691.2 px
		// high and sits flush with the top-right corner.
		r_levels_stats 	= new Rect (Screen.width-h10*7.7f, 	0, 				h10*7.7f, 	h10*6.4f);
		// The title box begins 7 h10 from the right edge, 0.7 h10 inside the backdrop's left side.
		// The coins and conclusion lines follow at 1.1 and 1.7 h10, so the lines are 0.6 h10
		// apart.
		r_tittle 		= new Rect (Screen.width-h10*7, 	h10* 0.5f, 		h10*6, 		h10*5);
		r_coins 		= new Rect (Screen.width-h10*7, 	h10* 1.1f, 		h10*6, 		h10);
		r_conclusion 	= new Rect (Screen.width-h10*7, 	h10* 1.7f, 		h10*6, 		h10);
		
		// The raise button is anchored to the right edge with a 0.32 h10 margin, and the lower
		// button below mirrors it on the left edge. Both are 3.4 by 2 h10 and start 2.9 h10 above
		// the bottom.
		r_left_but	 	= new Rect (Screen.width-(h10*3.4f+h10*0.32f), Screen.height-h10*2.9f, h10*3.4f, h10*2f);
		r_right_but 	= new Rect (h10*0.32f, 		Screen.height-h10*2.9f, 			h10*3.4f, h10*2f);
		
		// The play area is centered exactly: its left side is W/2 - 2 w10 and it is 4 w10 wide.
		// The label starts 0.3 w10 further left and is wider, so its centered text lands close to
		// the area's middle. Screen.width/2 is integer division, so an odd width loses half a
		// pixel.
		r_but_label	 	= new Rect (Screen.width/2-w10*2.3f, Screen.height-h10*2.8f, w10*4.75f, h10*2f);
		r_but_area 		= new Rect (Screen.width/2-w10*2f, 	Screen.height-h10*2.6f, w10*4f, h10*1.6f);
		
		// Multiplying by 1.0f forces float division. Plain width/height would be integer and give
		// 1 for both 1024×768 and 1920×1080. With it, 1024×768 (1.33) takes this narrower unlock
		// layout and 1920×1080 (1.78) takes the wider one.
		if (Screen.width*1.0f/Screen.height < 1.5f) {
			// Narrow layout: a 5.5 h10 square panel near the left edge, with the lock icon, the
			// large coin number and two text lines stacked down its middle.
			r_unlock_panel 	= new Rect (h10*0.6f, 	h10*1.5f, 	h10*5.5f, h10*5.5f);
			r_lock 			= new Rect (h10*2.5f, 	h10*1.9f, 	h10*1.7f, h10*1.7f);
			r_coins_unlock 	= new Rect (h10*0.5f, 	h10*3.7f, 	h10*5.5f, h10*1.2f);
			r_line1 		= new Rect (h10*0.5f, 	h10*4f, 	h10*5.5f, h10*2.2f);
			r_line2 		= new Rect (h10*0.5f, 	h10*4.5f, 	h10*5.5f, h10*2.2f);
		} else {
			// Wide layout: the panel takes the same 7.7 by 6.4 h10 size as the stats backdrop, 1.1
			// h10 from the left edge and one h10 down. The lock icon moves right to stay near the
			// panel's center.
			r_unlock_panel 	= new Rect (h10*1.1f, 	h10, 		h10*7.7f, h10*6.4f);
			r_lock 			= new Rect (h10*4f, 	h10*1.9f, 	h10*1.7f, h10*1.7f);
			r_coins_unlock 	= new Rect (h10, 		h10*3.7f, 	h10*7.7f, h10*1.2f);
			r_line1 		= new Rect (h10, 		h10*4f, 	h10*7.7f, h10*2.2f);
			r_line2 		= new Rect (h10, 		h10*4.5f, 	h10*7.7f, h10*2.2f);
		}
	}
	
	
	
	/// <summary>
	/// Unity calls this for each GUI event, so it runs several times per frame. Each call restyles
	/// the skin, draws the header, runs one page block chosen by level, and draws the totals. A
	/// click's true return, and the level change it makes, happen in the event that handles the
	/// click, and the following calls draw the new page.
	/// </summary>
	void OnGUI(){
		// Sizes come from integer math. A height of 1080 gives 1080/100 = 10, so labels and boxes
		// get size 50 and buttons 40. A height of 1099 still gives 10, and the same sizes.
		GUI.skin.label.fontSize = Screen.height/100*5;
		GUI.skin.box.fontSize = Screen.height/100*5;
		GUI.skin.button.fontSize = Screen.height/100*4;
		
		// Scrollbar widths follow screen width the same way: a width of 1920 gives 19 × 5 = 95.
		GUI.skin.verticalScrollbar.fixedWidth = Screen.width/100*5;
		GUI.skin.verticalScrollbarThumb.fixedWidth = Screen.width/100*5;
		
		
		GUI.skin.label.normal.textColor = Color.white;
		GUI.skin.box.normal.textColor = Color.white;
		
		GUI.skin.label.font = grobold;
		GUI.skin.box.font = grobold;
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		
		// A clear background makes boxes and buttons draw no frame, so only the textures drawn
		// beneath them show. The buttons with empty text then act as invisible hit areas.
		GUI.backgroundColor = Color.clear;
		
		// The texture is drawn before the button in the same rect, so the invisible button sits on
		// top and takes the click.
		GUI.DrawTexture (new Rect(h10*0.3f, h10*0.3f, h10*2f, h10), t_mold_but);
		GUI.DrawTexture (new Rect(h10*0.8f, h10*0.3f, h10, h10), t_shirt);
			
		// This shortcut is present on every page. Time.timeScale persists across scene loads, so
		// it is reset to 1 before the wardrobe scene loads.
		if(GUI.Button (new Rect(h10*0.3f, h10*0.3f, h10*2f, h10), string.Empty)){
			Time.timeScale = 1;
			Application.LoadLevel("wardrobe");
		}
	
		
		
		// StretchToFill with alpha blending on fills the rect with the backdrop while keeping its
		// transparency.
		GUI.DrawTexture (r_levels_stats, t_levels_stats, ScaleMode.StretchToFill, true);
		
		// Page -1, the wardrobe entry. It has no lowering button, so it is the lowest page, and
		// its target x of -3 keeps the 3 × level spacing.
		if (level == -1) {
			GUI.Box (r_tittle, "Wardrobe");
			target.position = new Vector3 (-3, 0, 0);
			
			// The raise button is the only way off this page, and it leads to the tutorial.
			if (GUI.Button (r_left_but, left_l)) {
				level = 0;
			}
			
			GUI.DrawTexture (r_but_area, t_mold_but);
			GUI.Label (r_but_label, "WARDROBE");
			if(GUI.Button (r_but_area, string.Empty)){
				Time.timeScale = 1;
				Application.LoadLevel("wardrobe");
			}
		}else
			
			if (level == 0) {
				GUI.Box (r_tittle, "Tutorial");
				GUI.Label (r_coins, "How to play.");
				// The tutorial percentage is l000 × 100 with no divisor, unlike the levels' / 10:
				// a stored 1 shows 100% and a 0 shows 0%. The product is an integer, so
				// Mathf.Round receives a whole number.
				GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l000 * 100 ) + "%");
				// Target x is 3 × level, which is 0 for the tutorial.
				target.position = new Vector3 (0, 0, 0);
				
				if (GUI.Button (r_right_but, right_l)) {
					level = -1;
				}
				if (GUI.Button (r_left_but, left_l)) {
					level = 1;
				}
				GUI.DrawTexture (r_but_area, t_mold_but);
				GUI.Label (r_but_label, "PLAY TUTORIAL");
				if(GUI.Button (r_but_area, string.Empty)){
					Time.timeScale = 1;
					Application.LoadLevel("tutorial");
				}
			}else
				
				if (level == 1) {
					GUI.backgroundColor = Color.clear;
					GUI.Box (r_tittle, "Level 01");
					
					// The coin field is shown as stored: with 7 coins the line reads "Coins: 7 /
					// 10".
					GUI.Label (r_coins, "Coins: " + variables.l001 + " / 10");
					// The arithmetic is integer: 7 * 100 / 10 = 70 and 3 * 100 / 10 = 30.
					// Mathf.Round therefore receives an exact whole number and changes nothing.
					GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l001 * 100 / 10) + "%");
					// x = 3 × 1 = 3, one spacing step right of the tutorial.
					target.position = new Vector3 (3, 0, 0);
					if (GUI.Button (r_right_but, right_l)) {
						level = 0;
					}
					if (GUI.Button (r_left_but, left_l)) {
						level = 2;
					}
					GUI.DrawTexture (r_but_area, t_mold_but);
					GUI.Label (r_but_label, "PLAY LEVEL 01");
					if(GUI.Button (r_but_area, string.Empty)){
						Time.timeScale = 1;
						Application.LoadLevel("level001");
					}
				}else
					if (level == 2) {
						GUI.backgroundColor = Color.clear;
						GUI.Box (r_tittle, "Level 02");
						
						GUI.Label (r_coins, "Coins: " + variables.l002 + " / 10");
						GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l002 * 100 / 10) + "%");
						// x = 3 × 2 = 6.
						target.position = new Vector3 (6, 0, 0);
						if (GUI.Button (r_right_but, right_l)) {
							level = 1;
						}
						if (GUI.Button (r_left_but, left_l)) {
							level = 3;
						}
						
						// Unlock rule for level n (3..30): total coins across all saves must
						// exceed 5(n-2) - 1, that is, reach at least 5(n-2). Level 2 needs 1,
						// level 3 needs 5, and level 30 needs 140. The number drawn in the lock
						// panel must be kept in step with the threshold in the condition.
						if(allCrystals()>0){
							GUI.DrawTexture (r_but_area, t_mold_but);
							GUI.Label (r_but_label, "PLAY LEVEL 02");
							if(GUI.Button (r_but_area, string.Empty)){
								Time.timeScale = 1;
								Application.LoadLevel("level002");
							}
						}else{
							// Locked view: the panel is drawn first, then the lock icon, then the
							// text, so each later draw appears on top of the earlier ones.
							GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
							GUI.DrawTexture (r_lock, t_lock);
							// The coin number is drawn at 9 percent of height (90 at 1080). The
							// size goes back to 5 percent before the next labels, because the same
							// label style draws the two text lines and, after the page, the
							// totals.
							GUI.skin.label.fontSize = Screen.height/100*9;
							// Zero-padded to two digits, matching the two-digit level titles.
							GUI.Label (r_coins_unlock, "01");
							GUI.skin.label.fontSize = Screen.height/100*5;
							GUI.Label (r_line1, "COINS TO");
							GUI.Label (r_line2, "UNLOCK");
						}
					}else
						if (level == 3) {
							GUI.backgroundColor = Color.clear;
							GUI.Box (r_tittle, "Level 03");
							
							GUI.Label (r_coins, "Coins: " + variables.l003 + " / 10");
							GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l003 * 100 / 10) + "%");
							// x = 9. The camera reaches it over several frames, since updateCamera
							// closes only part of the gap each step.
							target.position = new Vector3 (9, 0, 0);
							if (GUI.Button (r_right_but, right_l)) {
								level = 2;
							}
							if (GUI.Button (r_left_but, left_l)) {
								level = 4;
							}
							
							// Needs 5 coins in total: a sum of 4 keeps the locked view with "05",
							// and 5 opens the play area.
							if(allCrystals()>4){
								GUI.DrawTexture (r_but_area, t_mold_but);
								GUI.Label (r_but_label, "PLAY LEVEL 03");
								if(GUI.Button (r_but_area, string.Empty)){
									Time.timeScale = 1;
									Application.LoadLevel("level003");
								}
							}else{
								GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
								GUI.DrawTexture (r_lock, t_lock);
								GUI.skin.label.fontSize = Screen.height/100*9;
								GUI.Label (r_coins_unlock, "05");
								GUI.skin.label.fontSize = Screen.height/100*5;
								GUI.Label (r_line1, "COINS TO");
								GUI.Label (r_line2, "UNLOCK");
							}
							
						}else
							if (level == 4) {
								GUI.backgroundColor = Color.clear;
								GUI.Box (r_tittle, "Level 04");
								
								GUI.Label (r_coins, "Coins: " + variables.l004 + " / 10");
								GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l004 * 100 / 10) + "%");
								// x = 12.
								target.position = new Vector3 (12, 0, 0);
								if (GUI.Button (r_right_but, right_l)) {
									level = 3;
								}
								if (GUI.Button (r_left_but, left_l)) {
									level = 5;
								}
								
								// Needs 10 coins. From here to level 30 each threshold is 5 above
								// the previous one.
								if(allCrystals()>9){
									GUI.DrawTexture (r_but_area, t_mold_but);
									GUI.Label (r_but_label, "PLAY LEVEL 04");
									if(GUI.Button (r_but_area, string.Empty)){
										Time.timeScale = 1;
										Application.LoadLevel("level004");
									}
								}else{
									GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
									GUI.DrawTexture (r_lock, t_lock);
									GUI.skin.label.fontSize = Screen.height/100*9;
									GUI.Label (r_coins_unlock, "10");
									GUI.skin.label.fontSize = Screen.height/100*5;
									GUI.Label (r_line1, "COINS TO");
									GUI.Label (r_line2, "UNLOCK");
								}
								
							}else
								if (level == 5) {
									GUI.backgroundColor = Color.clear;
									GUI.Box (r_tittle, "Level 05");
									
									GUI.Label (r_coins, "Coins: " + variables.l005 + " / 10");
									GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l005 * 100 / 10) + "%");
									// x = 15.
									target.position = new Vector3 (15, 0, 0);
									if (GUI.Button (r_right_but, right_l)) {
										level = 4;
									}
									if (GUI.Button (r_left_but, left_l)) {
										level = 6;
									}
									
									// Needs 15 coins: for example, 10 coins from level 1 plus 5
									// from level 2 give exactly 15 and open it.
									if(allCrystals()>14){
										GUI.DrawTexture (r_but_area, t_mold_but);
										GUI.Label (r_but_label, "PLAY LEVEL 05");
										if(GUI.Button (r_but_area, string.Empty)){
											Time.timeScale = 1;
											Application.LoadLevel("level005");
										}
									}else{
										GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
										GUI.DrawTexture (r_lock, t_lock);
										GUI.skin.label.fontSize = Screen.height/100*9;
										GUI.Label (r_coins_unlock, "15");
										GUI.skin.label.fontSize = Screen.height/100*5;
										GUI.Label (r_line1, "COINS TO");
										GUI.Label (r_line2, "UNLOCK");
									}
									
								}else
									if (level == 6) {
										GUI.backgroundColor = Color.clear;
										GUI.Box (r_tittle, "Level 06");
										
										GUI.Label (r_coins, "Coins: " + variables.l006 + " / 10");
										GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l006 * 100 / 10) + "%");
										// x = 18.
										target.position = new Vector3 (18, 0, 0);
										if (GUI.Button (r_right_but, right_l)) {
											level = 5;
										}
										if (GUI.Button (r_left_but, left_l)) {
											level = 7;
										}
										
										// Needs 20 coins: a sum of 19 shows the "20" panel, and 20
										// opens the play area.
										if(allCrystals()>19){
											GUI.DrawTexture (r_but_area, t_mold_but);
											GUI.Label (r_but_label, "PLAY LEVEL 06");
											if(GUI.Button (r_but_area, string.Empty)){
												Time.timeScale = 1;
												Application.LoadLevel("level006");
											}
										}else{
											GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
											GUI.DrawTexture (r_lock, t_lock);
											GUI.skin.label.fontSize = Screen.height/100*9;
											GUI.Label (r_coins_unlock, "20");
											GUI.skin.label.fontSize = Screen.height/100*5;
											GUI.Label (r_line1, "COINS TO");
											GUI.Label (r_line2, "UNLOCK");
										}
										
									}else
										if (level == 7) {
											GUI.backgroundColor = Color.clear;
											GUI.Box (r_tittle, "Level 07");
											
											GUI.Label (r_coins, "Coins: " + variables.l007 + " / 10");
											GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l007 * 100 / 10) + "%");
											// x = 21.
											target.position = new Vector3 (21, 0, 0);
											if (GUI.Button (r_right_but, right_l)) {
												level = 6;
											}
											if (GUI.Button (r_left_but, left_l)) {
												level = 8;
											}
											
											// Needs 25 coins. allCrystals adds every coin field
											// from l000 to l035, including the tutorial's l000 and
											// l031 to l035, which no page here shows, so coins in
											// any of them count toward this 25.
											if(allCrystals()>24){
												GUI.DrawTexture (r_but_area, t_mold_but);
												GUI.Label (r_but_label, "PLAY LEVEL 07");
												if(GUI.Button (r_but_area, string.Empty)){
													Time.timeScale = 1;
													Application.LoadLevel("level007");
												}
											}else{
												GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
												GUI.DrawTexture (r_lock, t_lock);
												GUI.skin.label.fontSize = Screen.height/100*9;
												GUI.Label (r_coins_unlock, "25");
												GUI.skin.label.fontSize = Screen.height/100*5;
												GUI.Label (r_line1, "COINS TO");
												GUI.Label (r_line2, "UNLOCK");
											}
										}else
											if (level == 8) {
												GUI.backgroundColor = Color.clear;
												GUI.Box (r_tittle, "Level 08");
												
												GUI.Label (r_coins, "Coins: " + variables.l008 + " / 10");
												GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l008 * 100 / 10) + "%");
												// x = 24.
												target.position = new Vector3 (24, 0, 0);
												if (GUI.Button (r_right_but, right_l)) {
													level = 7;
												}
												if (GUI.Button (r_left_but, left_l)) {
													level = 9;
												}
												
												// Needs 30 coins. The sum is recomputed on every
												// call, so the lock lifts as soon as the loaded save
												// holds 30.
												if(allCrystals()>29){
													GUI.DrawTexture (r_but_area, t_mold_but);
													GUI.Label (r_but_label, "PLAY LEVEL 08");
													if(GUI.Button (r_but_area, string.Empty)){
														Time.timeScale = 1;
														Application.LoadLevel("level008");
													}
												}else{
													GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
													GUI.DrawTexture (r_lock, t_lock);
													GUI.skin.label.fontSize = Screen.height/100*9;
													GUI.Label (r_coins_unlock, "30");
													GUI.skin.label.fontSize = Screen.height/100*5;
													GUI.Label (r_line1, "COINS TO");
													GUI.Label (r_line2, "UNLOCK");
												}
											}else
												if (level == 9) {
													GUI.backgroundColor = Color.clear;
													GUI.Box (r_tittle, "Level 09");
													
													GUI.Label (r_coins, "Coins: " + variables.l009 + " / 10");
													GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l009 * 100 / 10) + "%");
													// x = 27.
													target.position = new Vector3 (27, 0, 0);
													if (GUI.Button (r_right_but, right_l)) {
														level = 8;
													}
													if (GUI.Button (r_left_but, left_l)) {
														level = 10;
													}
													
													// Needs 35 coins.
													if(allCrystals()>34){
														GUI.DrawTexture (r_but_area, t_mold_but);
														GUI.Label (r_but_label, "PLAY LEVEL 09");
														if(GUI.Button (r_but_area, string.Empty)){
															Time.timeScale = 1;
															Application.LoadLevel("level009");
														}
													}else{
														GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
														GUI.DrawTexture (r_lock, t_lock);
														GUI.skin.label.fontSize = Screen.height/100*9;
														GUI.Label (r_coins_unlock, "35");
														GUI.skin.label.fontSize = Screen.height/100*5;
														GUI.Label (r_line1, "COINS TO");
														GUI.Label (r_line2, "UNLOCK");
													}
												}else
													if (level == 10) {
														GUI.backgroundColor = Color.clear;
														GUI.Box (r_tittle, "Level 10");
														
														GUI.Label (r_coins, "Coins: " + variables.l010 + " / 10");
														GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l010 * 100 / 10) + "%");
														// x = 30. The raise button on this page leads to
														// level 11, whose content depends on the save's demo
														// flag.
														target.position = new Vector3 (30, 0, 0);
														if (GUI.Button (r_right_but, right_l)) {
															level = 9;
														}
														if (GUI.Button (r_left_but, left_l)) {
															level = 11;
														}
														
														// Needs 40 coins: a sum of 39 still shows the "40"
														// panel.
														if(allCrystals()>39){
															GUI.DrawTexture (r_but_area, t_mold_but);
															GUI.Label (r_but_label, "PLAY LEVEL 10");
															if(GUI.Button (r_but_area, string.Empty)){
																Time.timeScale = 1;
																Application.LoadLevel("level010");
															}
														}else{
															GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
															GUI.DrawTexture (r_lock, t_lock);
															GUI.skin.label.fontSize = Screen.height/100*9;
															GUI.Label (r_coins_unlock, "40");
															GUI.skin.label.fontSize = Screen.height/100*5;
															GUI.Label (r_line1, "COINS TO");
															GUI.Label (r_line2, "UNLOCK");
														}
													}else
														
														if (level == 11) {
															// In demo mode the page has only the lowering
															// button, so levels 12 to 30 cannot be reached by
															// the arrows. The play area opens an external page
															// instead of loading a scene.
															if (variables.isdemo) {
																if (GUI.Button (r_right_but, right_l)) {
																	level = 10;
																}
																// The demo prompt reuses the locked view's panel,
																// lock icon and line rects, so it follows the same
																// narrow or wide layout chosen in Awake.
																GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																GUI.DrawTexture (r_lock, t_lock);
																// Same 9-percent size swap as the coin numbers,
																// restored before the two text lines.
																GUI.skin.label.fontSize = Screen.height/100*9;
																GUI.Label (r_coins_unlock, "SORRY!");
																GUI.skin.label.fontSize = Screen.height/100*5;
																GUI.Label (r_line1, "BUY ON PLAY");
																GUI.Label (r_line2, "STORE TO ACESS");
																GUI.DrawTexture (r_but_area, t_mold_but);
																GUI.Label (r_but_label, "VISIT THE PAGE");
																// The target still moves to x = 33, so the camera
																// keeps the 3 × level spacing in demo mode.
																target.position = new Vector3 (33, 0, 0);
																if(GUI.Button (r_but_area, string.Empty)){
																	// Application.OpenURL hands the address to the
																	// system. No scene loads here, so timeScale is left
																	// as it is.
																	Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.piratesecretcode");
																}
															}else{
																GUI.backgroundColor = Color.clear;
																GUI.Box (r_tittle, "Level 11");
																
																GUI.Label (r_coins, "Coins: " + variables.l011 + " / 10");
																GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l011 * 100 / 10) + "%");
																// x = 33 in the full version as well.
																target.position = new Vector3 (33, 0, 0);
																if (GUI.Button (r_right_but, right_l)) {
																	level = 10;
																}
																if (GUI.Button (r_left_but, left_l)) {
																	level = 12;
																}
																
																// Needs 45 coins: a sum of 44 shows "45", and 45
																// opens level 11.
																if(allCrystals()>44){
																	GUI.DrawTexture (r_but_area, t_mold_but);
																	GUI.Label (r_but_label, "PLAY LEVEL 11");
																	if(GUI.Button (r_but_area, string.Empty)){
																		Time.timeScale = 1;
																		Application.LoadLevel("level011");
																	}
																}else{
																	GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																	GUI.DrawTexture (r_lock, t_lock);
																	GUI.skin.label.fontSize = Screen.height/100*9;
																	GUI.Label (r_coins_unlock, "45");
																	GUI.skin.label.fontSize = Screen.height/100*5;
																	GUI.Label (r_line1, "COINS TO");
																	GUI.Label (r_line2, "UNLOCK");
																}
															}
															
														}else
															if (level == 12) {
																GUI.backgroundColor = Color.clear;
																GUI.Box (r_tittle, "Level 12");
																
																GUI.Label (r_coins, "Coins: " + variables.l012 + " / 10");
																GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l012 * 100 / 10) + "%");
																// x = 36.
																target.position = new Vector3 (36, 0, 0);
																if (GUI.Button (r_right_but, right_l)) {
																	level = 11;
																}
																if (GUI.Button (r_left_but, left_l)) {
																	level = 13;
																}
																
																// Needs 50 coins. That is reachable only with coins
																// spread over several levels, since each level page
																// shows a maximum of 10.
																if(allCrystals()>49){
																	GUI.DrawTexture (r_but_area, t_mold_but);
																	GUI.Label (r_but_label, "PLAY LEVEL 12");
																	if(GUI.Button (r_but_area, string.Empty)){
																		Time.timeScale = 1;
																		Application.LoadLevel("level012");
																	}
																}else{
																	GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																	GUI.DrawTexture (r_lock, t_lock);
																	GUI.skin.label.fontSize = Screen.height/100*9;
																	GUI.Label (r_coins_unlock, "50");
																	GUI.skin.label.fontSize = Screen.height/100*5;
																	GUI.Label (r_line1, "COINS TO");
																	GUI.Label (r_line2, "UNLOCK");
																}
															}else
																if (level == 13) {
																	GUI.backgroundColor = Color.clear;
																	GUI.Box (r_tittle, "Level 13");
																	
																	GUI.Label (r_coins, "Coins: " + variables.l013 + " / 10");
																	GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l013 * 100 / 10) + "%");
																	// x = 39.
																	target.position = new Vector3 (39, 0, 0);
																	if (GUI.Button (r_right_but, right_l)) {
																		level = 12;
																	}
																	if (GUI.Button (r_left_but, left_l)) {
																		level = 14;
																	}
																	
																	// Needs 55 coins: a sum of 54 keeps the "55" panel.
																	if(allCrystals()>54){
																		GUI.DrawTexture (r_but_area, t_mold_but);
																		GUI.Label (r_but_label, "PLAY LEVEL 13");
																		if(GUI.Button (r_but_area, string.Empty)){
																			Time.timeScale = 1;
																			Application.LoadLevel("level013");
																		}
																	}else{
																		GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																		GUI.DrawTexture (r_lock, t_lock);
																		GUI.skin.label.fontSize = Screen.height/100*9;
																		GUI.Label (r_coins_unlock, "55");
																		GUI.skin.label.fontSize = Screen.height/100*5;
																		GUI.Label (r_line1, "COINS TO");
																		GUI.Label (r_line2, "UNLOCK");
																	}
																}else
																	if (level == 14) {
																		GUI.backgroundColor = Color.clear;
																		GUI.Box (r_tittle, "Level 14");
																		
																		GUI.Label (r_coins, "Coins: " + variables.l014 + " / 10");
																		GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l014 * 100 / 10) + "%");
																		// x = 42.
																		target.position = new Vector3 (42, 0, 0);
																		if (GUI.Button (r_right_but, right_l)) {
																			level = 13;
																		}
																		if (GUI.Button (r_left_but, left_l)) {
																			level = 15;
																		}
																		
																		// Needs 60 coins.
																		if(allCrystals()>59){
																			GUI.DrawTexture (r_but_area, t_mold_but);
																			GUI.Label (r_but_label, "PLAY LEVEL 14");
																			if(GUI.Button (r_but_area, string.Empty)){
																				Time.timeScale = 1;
																				Application.LoadLevel("level014");
																			}
																		}else{
																			GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																			GUI.DrawTexture (r_lock, t_lock);
																			GUI.skin.label.fontSize = Screen.height/100*9;
																			GUI.Label (r_coins_unlock, "60");
																			GUI.skin.label.fontSize = Screen.height/100*5;
																			GUI.Label (r_line1, "COINS TO");
																			GUI.Label (r_line2, "UNLOCK");
																		}
																	}else
																		if (level == 15) {
																			GUI.backgroundColor = Color.clear;
																			GUI.Box (r_tittle, "Level 15");
																			
																			GUI.Label (r_coins, "Coins: " + variables.l015 + " / 10");
																			GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l015 * 100 / 10) + "%");
																			// x = 45.
																			target.position = new Vector3 (45, 0, 0);
																			if (GUI.Button (r_right_but, right_l)) {
																				level = 14;
																			}
																			if (GUI.Button (r_left_but, left_l)) {
																				level = 16;
																			}
																			
																			// Needs 65 coins. A percentage such as 8 coins here
																			// still shows 80% on this page, even while it is
																			// locked, because the coin and conclusion lines are
																			// drawn before the check.
																			if(allCrystals()>64){
																				GUI.DrawTexture (r_but_area, t_mold_but);
																				GUI.Label (r_but_label, "PLAY LEVEL 15");
																				if(GUI.Button (r_but_area, string.Empty)){
																					Time.timeScale = 1;
																					Application.LoadLevel("level015");
																				}
																			}else{
																				GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																				GUI.DrawTexture (r_lock, t_lock);
																				GUI.skin.label.fontSize = Screen.height/100*9;
																				GUI.Label (r_coins_unlock, "65");
																				GUI.skin.label.fontSize = Screen.height/100*5;
																				GUI.Label (r_line1, "COINS TO");
																				GUI.Label (r_line2, "UNLOCK");
																			}
																		}else
																			if (level == 16) {
																				GUI.backgroundColor = Color.clear;
																				GUI.Box (r_tittle, "Level 16");
																				
																				GUI.Label (r_coins, "Coins: " + variables.l016 + " / 10");
																				GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l016 * 100 / 10) + "%");
																				// x = 48.
																				target.position = new Vector3 (48, 0, 0);
																				if (GUI.Button (r_right_but, right_l)) {
																					level = 15;
																				}
																				if (GUI.Button (r_left_but, left_l)) {
																					level = 17;
																				}
																				
																				// Needs 70 coins.
																				if(allCrystals()>69){
																					GUI.DrawTexture (r_but_area, t_mold_but);
																					GUI.Label (r_but_label, "PLAY LEVEL 16");
																					if(GUI.Button (r_but_area, string.Empty)){
																						Time.timeScale = 1;
																						Application.LoadLevel("level016");
																					}
																				}else{
																					GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																					GUI.DrawTexture (r_lock, t_lock);
																					GUI.skin.label.fontSize = Screen.height/100*9;
																					GUI.Label (r_coins_unlock, "70");
																					GUI.skin.label.fontSize = Screen.height/100*5;
																					GUI.Label (r_line1, "COINS TO");
																					GUI.Label (r_line2, "UNLOCK");
																				}
																			}else
																				if (level == 17) {
																					GUI.backgroundColor = Color.clear;
																					GUI.Box (r_tittle, "Level 17");
																					
																					GUI.Label (r_coins, "Coins: " + variables.l017 + " / 10");
																					GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l017 * 100 / 10) + "%");
																					// x = 51.
																					target.position = new Vector3 (51, 0, 0);
																					if (GUI.Button (r_right_but, right_l)) {
																						level = 16;
																					}
																					if (GUI.Button (r_left_but, left_l)) {
																						level = 18;
																					}
																					
																					// Needs 75 coins: a sum of 74 shows "75".
																					if(allCrystals()>74){
																						GUI.DrawTexture (r_but_area, t_mold_but);
																						GUI.Label (r_but_label, "PLAY LEVEL 17");
																						if(GUI.Button (r_but_area, string.Empty)){
																							Time.timeScale = 1;
																							Application.LoadLevel("level017");
																						}
																					}else{
																						GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																						GUI.DrawTexture (r_lock, t_lock);
																						GUI.skin.label.fontSize = Screen.height/100*9;
																						GUI.Label (r_coins_unlock, "75");
																						GUI.skin.label.fontSize = Screen.height/100*5;
																						GUI.Label (r_line1, "COINS TO");
																						GUI.Label (r_line2, "UNLOCK");
																					}
																				}else
																					if (level == 18) {
																						GUI.backgroundColor = Color.clear;
																						GUI.Box (r_tittle, "Level 18");
																						
																						GUI.Label (r_coins, "Coins: " + variables.l018 + " / 10");
																						GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l018 * 100 / 10) + "%");
																						// x = 54.
																						target.position = new Vector3 (54, 0, 0);
																						if (GUI.Button (r_right_but, right_l)) {
																							level = 17;
																						}
																						if (GUI.Button (r_left_but, left_l)) {
																							level = 19;
																						}
																						
																						// Needs 80 coins.
																						if(allCrystals()>79){
																							GUI.DrawTexture (r_but_area, t_mold_but);
																							GUI.Label (r_but_label, "PLAY LEVEL 18");
																							if(GUI.Button (r_but_area, string.Empty)){
																								Time.timeScale = 1;
																								Application.LoadLevel("level018");
																							}
																						}else{
																							GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																							GUI.DrawTexture (r_lock, t_lock);
																							GUI.skin.label.fontSize = Screen.height/100*9;
																							GUI.Label (r_coins_unlock, "80");
																							GUI.skin.label.fontSize = Screen.height/100*5;
																							GUI.Label (r_line1, "COINS TO");
																							GUI.Label (r_line2, "UNLOCK");
																						}
																					}else
																						if (level == 19) {
																							GUI.backgroundColor = Color.clear;
																							GUI.Box (r_tittle, "Level 19");
																							
																							GUI.Label (r_coins, "Coins: " + variables.l019 + " / 10");
																							GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l019 * 100 / 10) + "%");
																							// x = 57.
																							target.position = new Vector3 (57, 0, 0);
																							if (GUI.Button (r_right_but, right_l)) {
																								level = 18;
																							}
																							if (GUI.Button (r_left_but, left_l)) {
																								level = 20;
																							}
																							
																							// Needs 85 coins.
																							if(allCrystals()>84){
																								GUI.DrawTexture (r_but_area, t_mold_but);
																								GUI.Label (r_but_label, "PLAY LEVEL 19");
																								if(GUI.Button (r_but_area, string.Empty)){
																									Time.timeScale = 1;
																									Application.LoadLevel("level019");
																								}
																							}else{
																								GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																								GUI.DrawTexture (r_lock, t_lock);
																								GUI.skin.label.fontSize = Screen.height/100*9;
																								GUI.Label (r_coins_unlock, "85");
																								GUI.skin.label.fontSize = Screen.height/100*5;
																								GUI.Label (r_line1, "COINS TO");
																								GUI.Label (r_line2, "UNLOCK");
																							}
																						}else
																							if (level == 20) {
																								GUI.backgroundColor = Color.clear;
																								GUI.Box (r_tittle, "Level 20");
																								
																								GUI.Label (r_coins, "Coins: " + variables.l020 + " / 10");
																								GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l020 * 100 / 10) + "%");
																								// x = 60.
																								target.position = new Vector3 (60, 0, 0);
																								if (GUI.Button (r_right_but, right_l)) {
																									level = 19;
																								}
																								if (GUI.Button (r_left_but, left_l)) {
																									level = 21;
																								}
																								
																								// Needs 90 coins. The arrows stay active while
																								// locked, so the player can still page past this
																								// level.
																								if(allCrystals()>89){
																									GUI.DrawTexture (r_but_area, t_mold_but);
																									GUI.Label (r_but_label, "PLAY LEVEL 20");
																									if(GUI.Button (r_but_area, string.Empty)){
																										Time.timeScale = 1;
																										Application.LoadLevel("level020");
																									}
																								}else{
																									GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																									GUI.DrawTexture (r_lock, t_lock);
																									GUI.skin.label.fontSize = Screen.height/100*9;
																									GUI.Label (r_coins_unlock, "90");
																									GUI.skin.label.fontSize = Screen.height/100*5;
																									GUI.Label (r_line1, "COINS TO");
																									GUI.Label (r_line2, "UNLOCK");
																								}
																							}else
																								if (level == 21) {
																									GUI.backgroundColor = Color.clear;
																									GUI.Box (r_tittle, "Level 21");
																									
																									GUI.Label (r_coins, "Coins: " + variables.l021 + " / 10");
																									GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l021 * 100 / 10) + "%");
																									// x = 63.
																									target.position = new Vector3 (63, 0, 0);
																									if (GUI.Button (r_right_but, right_l)) {
																										level = 20;
																									}
																									if (GUI.Button (r_left_but, left_l)) {
																										level = 22;
																									}
																									
																									// Needs 95 coins: a sum of 94 shows "95".
																									if(allCrystals()>94){
																										GUI.DrawTexture (r_but_area, t_mold_but);
																										GUI.Label (r_but_label, "PLAY LEVEL 21");
																										if(GUI.Button (r_but_area, string.Empty)){
																											Time.timeScale = 1;
																											Application.LoadLevel("level021");
																										}
																									}else{
																										GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																										GUI.DrawTexture (r_lock, t_lock);
																										GUI.skin.label.fontSize = Screen.height/100*9;
																										GUI.Label (r_coins_unlock, "95");
																										GUI.skin.label.fontSize = Screen.height/100*5;
																										GUI.Label (r_line1, "COINS TO");
																										GUI.Label (r_line2, "UNLOCK");
																									}
																								}else
																									if (level == 22) {
																										GUI.backgroundColor = Color.clear;
																										GUI.Box (r_tittle, "Level 22");
																										
																										GUI.Label (r_coins, "Coins: " + variables.l022 + " / 10");
																										GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l022 * 100 / 10) + "%");
																										// x = 66.
																										target.position = new Vector3 (66, 0, 0);
																										if (GUI.Button (r_right_but, right_l)) {
																											level = 21;
																										}
																										if (GUI.Button (r_left_but, left_l)) {
																											level = 23;
																										}
																										
																										// Needs 100 coins, the first three-digit threshold.
																										// The 9-percent label still fits it inside the
																										// panel's width of 5.5 or 7.7 h10.
																										if(allCrystals()>99){
																											GUI.DrawTexture (r_but_area, t_mold_but);
																											GUI.Label (r_but_label, "PLAY LEVEL 22");
																											if(GUI.Button (r_but_area, string.Empty)){
																												Time.timeScale = 1;
																												Application.LoadLevel("level022");
																											}
																										}else{
																											GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																											GUI.DrawTexture (r_lock, t_lock);
																											GUI.skin.label.fontSize = Screen.height/100*9;
																											// Three digits, no padding, unlike "01" and "05".
																											GUI.Label (r_coins_unlock, "100");
																											GUI.skin.label.fontSize = Screen.height/100*5;
																											GUI.Label (r_line1, "COINS TO");
																											GUI.Label (r_line2, "UNLOCK");
																										}
																									}else
																										if (level == 23) {
																											GUI.backgroundColor = Color.clear;
																											GUI.Box (r_tittle, "Level 23");
																											
																											GUI.Label (r_coins, "Coins: " + variables.l023 + " / 10");
																											GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l023 * 100 / 10) + "%");
																											// x = 69.
																											target.position = new Vector3 (69, 0, 0);
																											if (GUI.Button (r_right_but, right_l)) {
																												level = 22;
																											}
																											if (GUI.Button (r_left_but, left_l)) {
																												level = 24;
																											}
																											
																											// Needs 105 coins.
																											if(allCrystals()>104){
																												GUI.DrawTexture (r_but_area, t_mold_but);
																												GUI.Label (r_but_label, "PLAY LEVEL 23");
																												if(GUI.Button (r_but_area, string.Empty)){
																													Time.timeScale = 1;
																													Application.LoadLevel("level023");
																												}
																											}else{
																												GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																												GUI.DrawTexture (r_lock, t_lock);
																												GUI.skin.label.fontSize = Screen.height/100*9;
																												GUI.Label (r_coins_unlock, "105");
																												GUI.skin.label.fontSize = Screen.height/100*5;
																												GUI.Label (r_line1, "COINS TO");
																												GUI.Label (r_line2, "UNLOCK");
																											}
																										}else
																											if (level == 24) {
																												GUI.backgroundColor = Color.clear;
																												GUI.Box (r_tittle, "Level 24");
																												
																												GUI.Label (r_coins, "Coins: " + variables.l024 + " / 10");
																												GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l024 * 100 / 10) + "%");
																												// x = 72.
																												target.position = new Vector3 (72, 0, 0);
																												if (GUI.Button (r_right_but, right_l)) {
																													level = 23;
																												}
																												if (GUI.Button (r_left_but, left_l)) {
																													level = 25;
																												}
																												
																												// Needs 110 coins.
																												if(allCrystals()>109){
																													GUI.DrawTexture (r_but_area, t_mold_but);
																													GUI.Label (r_but_label, "PLAY LEVEL 24");
																													if(GUI.Button (r_but_area, string.Empty)){
																														Time.timeScale = 1;
																														Application.LoadLevel("level024");
																													}
																												}else{
																													GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																													GUI.DrawTexture (r_lock, t_lock);
																													GUI.skin.label.fontSize = Screen.height/100*9;
																													GUI.Label (r_coins_unlock, "110");
																													GUI.skin.label.fontSize = Screen.height/100*5;
																													GUI.Label (r_line1, "COINS TO");
																													GUI.Label (r_line2, "UNLOCK");
																												}
																											}else
																												if (level == 25) {
																													GUI.backgroundColor = Color.clear;
																													GUI.Box (r_tittle, "Level 25");
																													
																													GUI.Label (r_coins, "Coins: " + variables.l025 + " / 10");
																													GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l025 * 100 / 10) + "%");
																													// x = 75.
																													target.position = new Vector3 (75, 0, 0);
																													if (GUI.Button (r_right_but, right_l)) {
																														level = 24;
																													}
																													if (GUI.Button (r_left_but, left_l)) {
																														level = 26;
																													}
																													
																													// Needs 115 coins: a sum of 114 shows "115".
																													if(allCrystals()>114){
																														GUI.DrawTexture (r_but_area, t_mold_but);
																														GUI.Label (r_but_label, "PLAY LEVEL 25");
																														if(GUI.Button (r_but_area, string.Empty)){
																															Time.timeScale = 1;
																															Application.LoadLevel("level025");
																														}
																													}else{
																														GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																														GUI.DrawTexture (r_lock, t_lock);
																														GUI.skin.label.fontSize = Screen.height/100*9;
																														GUI.Label (r_coins_unlock, "115");
																														GUI.skin.label.fontSize = Screen.height/100*5;
																														GUI.Label (r_line1, "COINS TO");
																														GUI.Label (r_line2, "UNLOCK");
																													}
																												}else
																													if (level == 26) {
																														GUI.backgroundColor = Color.clear;
																														GUI.Box (r_tittle, "Level 26");
																														
																														GUI.Label (r_coins, "Coins: " + variables.l026 + " / 10");
																														GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l026 * 100 / 10) + "%");
																														// x = 78.
																														target.position = new Vector3 (78, 0, 0);
																														if (GUI.Button (r_right_but, right_l)) {
																															level = 25;
																														}
																														if (GUI.Button (r_left_but, left_l)) {
																															level = 27;
																														}
																														
																														// Needs 120 coins.
																														if(allCrystals()>119){
																															GUI.DrawTexture (r_but_area, t_mold_but);
																															GUI.Label (r_but_label, "PLAY LEVEL 26");
																															if(GUI.Button (r_but_area, string.Empty)){
																																Time.timeScale = 1;
																																Application.LoadLevel("level026");
																															}
																														}else{
																															GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																															GUI.DrawTexture (r_lock, t_lock);
																															GUI.skin.label.fontSize = Screen.height/100*9;
																															GUI.Label (r_coins_unlock, "120");
																															GUI.skin.label.fontSize = Screen.height/100*5;
																															GUI.Label (r_line1, "COINS TO");
																															GUI.Label (r_line2, "UNLOCK");
																														}
																													}else
																														if (level == 27) {
																															GUI.backgroundColor = Color.clear;
																															GUI.Box (r_tittle, "Level 27");
																															
																															GUI.Label (r_coins, "Coins: " + variables.l027 + " / 10");
																															GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l027 * 100 / 10) + "%");
																															// x = 81.
																															target.position = new Vector3 (81, 0, 0);
																															if (GUI.Button (r_right_but, right_l)) {
																																level = 26;
																															}
																															if (GUI.Button (r_left_but, left_l)) {
																																level = 28;
																															}
																															
																															// Needs 125 coins.
																															if(allCrystals()>124){
																																GUI.DrawTexture (r_but_area, t_mold_but);
																																GUI.Label (r_but_label, "PLAY LEVEL 27");
																																if(GUI.Button (r_but_area, string.Empty)){
																																	Time.timeScale = 1;
																																	Application.LoadLevel("level027");
																																}
																															}else{
																																GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																																GUI.DrawTexture (r_lock, t_lock);
																																GUI.skin.label.fontSize = Screen.height/100*9;
																																GUI.Label (r_coins_unlock, "125");
																																GUI.skin.label.fontSize = Screen.height/100*5;
																																GUI.Label (r_line1, "COINS TO");
																																GUI.Label (r_line2, "UNLOCK");
																															}
																														}else
																															if (level == 28) {
																																GUI.backgroundColor = Color.clear;
																																GUI.Box (r_tittle, "Level 28");
																																
																																GUI.Label (r_coins, "Coins: " + variables.l028 + " / 10");
																																GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l028 * 100 / 10) + "%");
																																// x = 84.
																																target.position = new Vector3 (84, 0, 0);
																																if (GUI.Button (r_right_but, right_l)) {
																																	level = 27;
																																}
																																if (GUI.Button (r_left_but, left_l)) {
																																	level = 29;
																																}
																																
																																// Needs 130 coins.
																																if(allCrystals()>129){
																																	GUI.DrawTexture (r_but_area, t_mold_but);
																																	GUI.Label (r_but_label, "PLAY LEVEL 28");
																																	if(GUI.Button (r_but_area, string.Empty)){
																																		Time.timeScale = 1;
																																		Application.LoadLevel("level028");
																																	}
																																}else{
																																	GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																																	GUI.DrawTexture (r_lock, t_lock);
																																	GUI.skin.label.fontSize = Screen.height/100*9;
																																	GUI.Label (r_coins_unlock, "130");
																																	GUI.skin.label.fontSize = Screen.height/100*5;
																																	GUI.Label (r_line1, "COINS TO");
																																	GUI.Label (r_line2, "UNLOCK");
																																}
																															}else
																																if (level == 29) {
																																	GUI.backgroundColor = Color.clear;
																																	GUI.Box (r_tittle, "Level 29");
																																	
																																	GUI.Label (r_coins, "Coins: " + variables.l029 + " / 10");
																																	GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l029 * 100 / 10) + "%");
																																	// x = 87. The raise button here leads to the last
																																	// page.
																																	target.position = new Vector3 (87, 0, 0);
																																	if (GUI.Button (r_right_but, right_l)) {
																																		level = 28;
																																	}
																																	if (GUI.Button (r_left_but, left_l)) {
																																		level = 30;
																																	}
																																	
																																	// Needs 135 coins.
																																	if(allCrystals()>134){
																																		GUI.DrawTexture (r_but_area, t_mold_but);
																																		GUI.Label (r_but_label, "PLAY LEVEL 29");
																																		if(GUI.Button (r_but_area, string.Empty)){
																																			Time.timeScale = 1;
																																			Application.LoadLevel("level029");
																																		}
																																	}else{
																																		GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																																		GUI.DrawTexture (r_lock, t_lock);
																																		GUI.skin.label.fontSize = Screen.height/100*9;
																																		GUI.Label (r_coins_unlock, "135");
																																		GUI.skin.label.fontSize = Screen.height/100*5;
																																		GUI.Label (r_line1, "COINS TO");
																																		GUI.Label (r_line2, "UNLOCK");
																																	}
																																}else
																																	if (level == 30) {
																																		GUI.backgroundColor = Color.clear;
																																		GUI.Box (r_tittle, "Level 30");
																																		
																																		GUI.Label (r_coins, "Coins: " + variables.l030 + " / 10");
																																		GUI.Label (r_conclusion, "Conclusion: " + (int)Mathf.Round (variables.l030 * 100 / 10) + "%");
																																		// x = 90, the largest target x the pages set.
																																		target.position = new Vector3 (90, 0, 0);
																																		if (GUI.Button (r_right_but, right_l)) {
																																			level = 29;
																																		}
																																		
																																		// Needs 140 coins, the highest threshold, against
																																		// the 301 shown in the totals.
																																		if(allCrystals()>139){
																																			GUI.DrawTexture (r_but_area, t_mold_but);
																																			GUI.Label (r_but_label, "PLAY LEVEL 30");
																																			if(GUI.Button (r_but_area, string.Empty)){
																																				Time.timeScale = 1;
																																				Application.LoadLevel("level030");
																																			}
																																		}else{
																																			GUI.DrawTexture (r_unlock_panel, t_unlock_panel);
																																			GUI.DrawTexture (r_lock, t_lock);
																																			GUI.skin.label.fontSize = Screen.height/100*9;
																																			GUI.Label (r_coins_unlock, "140");
																																			GUI.skin.label.fontSize = Screen.height/100*5;
																																			GUI.Label (r_line1, "COINS TO");
																																			GUI.Label (r_line2, "UNLOCK");
																																		}
																																	}
		
		// The totals are drawn after whichever page ran, inside the backdrop at 4.1 and 4.7 h10.
		// They use the 5-percent label size, which each locked view restores. The "/ 301" is fixed
		// text and matches the divisor in allConclusion.
		GUI.Label (new Rect(Screen.width-h10*7, h10*4.1f, 		h10*6, h10), "Total Coins: " + allCrystals() + " / 301");
		GUI.Label (new Rect(Screen.width-h10*7, h10*4.7f, 		h10*6, h10), "Total Conclusion: " + allConclusion() + "%");
	} 
	
	
	void OnTap (int tapCount) {
        switch (tapCount) {
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
        }
    }
	
	
	
	
	
	/// <summary>
	/// Runs once per frame: first the back keys, then the camera follow. Because OnGUI moves the
	/// target, the camera reaches a newly chosen page over several frames.
	/// </summary>
	void Update () {
		vars = GetComponent<ChibiVars>();
		
		// Escape, joystick button 9 or the space key each return to the title scene. timeScale is
		// reset first, as before the other scene loads.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Joystick1Button9) || Input.GetKeyDown("space")) {
			Time.timeScale = 1;
			Application.LoadLevel("title");
		}
		
		// The follow waits until Time.time passes cameraLastMove + freezeUpdateTime, which is 0
		// with the initial values.
		if(Time.time > cameraLastMove + freezeUpdateTime){
			updateCamera();
		}
	}
	
	/// <summary>
	/// Reverses the 3 × level spacing: the page is this object's x divided by 3 and rounded. x =
	/// 7.4 gives 2.47, so level 2, and x = -3 gives -1. Mathf.Round sends halves to the even
	/// integer, so x = 4.5 (1.5) and x = 7.5 (2.5) both give 2.
	/// </summary>
	public void updateLevel(){
		level = (int)Mathf.Round(transform.position.x/3);
	}
	
	/// <summary>
	/// Eases this object toward a point above and behind the target and turns it to face the
	/// target, with both steps scaled by frame time. It also sets the main camera's field of view
	/// to 60 on every call.
	/// </summary>
	public void updateCamera(){
		Camera.main.fieldOfView = 60;
		
		cameraTarget = new Vector3(target.position.x, target.position.y+0.6f, target.position.z-3);
		
		// A Lerp factor of deltaTime × 8 moves a fixed fraction of the remaining gap each frame:
		// about 0.13 at 60 fps, so the position approaches the target without overshoot. A frame
		// longer than 1/8 s clamps the factor to 1 and the position lands on the target.
		transform.position = Vector3.Lerp (transform.position, cameraTarget, Time.deltaTime*8);
		
		// The rotation is aimed from this object's current position toward the target itself, not
		// toward cameraTarget, so the view tilts down by the 0.6 height offset.
		Quaternion targetRotation = Quaternion.LookRotation (target.position - transform.position);
		// Slerp by deltaTime × 5, about 0.083 at 60 fps, so the view turns more slowly than the
		// position moves.
		transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 5f);		
		lastX = transform.position.x;
		lastZ = transform.position.z;
	}
	
	/// <summary>
	/// Sums the 36 integer coin fields l000 to l035 as an int. It runs for every unlock check and
	/// twice more per OnGUI call for the totals, always from the same loaded save.
	/// </summary>
	private int allCrystals(){
		return	variables.l000+	variables.l001+	variables.l002+	variables.l003+	variables.l004+	
		variables.l005+	variables.l006+	variables.l007+	variables.l008+	variables.l009+	
		variables.l010+	variables.l011+	variables.l012+	variables.l013+	variables.l014+	
		variables.l015+	variables.l016+	variables.l017+	variables.l018+	variables.l019+	
		variables.l020+	variables.l021+	variables.l022+	variables.l023+	variables.l024+	
		variables.l025+	variables.l026+	variables.l027+	variables.l028+	variables.l029+
		variables.l030+	variables.l031+	variables.l032+	variables.l033+	variables.l034+
		variables.l035;		
	}
	
	/// <summary>
	/// allCrystals() * 100 / 301 is integer division, so the percentage is truncated before
	/// Mathf.Round sees it. 150 coins give 15000 / 301 = 49 rather than the 49.8 that rounding
	/// would lift to 50, and 301 coins give exactly 100.
	/// </summary>
	private int allConclusion(){
		return (int)Mathf.Round (allCrystals() * 100 / 301);
	}
}
