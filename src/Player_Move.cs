/*
 * Moves a CharacterController player every frame. It reads input and casts short rays at the
 * floor, and the texture name of each hit marks ladders, water or brambles. From these it builds a
 * velocity and wraps the player across the level bounds when they are crossed, then moves the
 * player and updates the ambience sounds, scrolling textures and the
 * Echange_Texture.evolution_dialogue_pnj value for each level. Awake must run before Update,
 * because it caches the bound and offset coordinates from marker objects and every wrap reads
 * them. moveDirection persists between frames so falling speed keeps building, while
 * direction_collision and its coordinates are static fields that control the pushes in the trigger
 * callbacks. Level behaviour branches on nom_du_niveau, which Main fills from the loaded scene
 * name.
 */
using System;
using UnityEngine;

[Serializable()]
public class Player_Move : MonoBehaviour 
{
	public float speed;				//				3
	public float gravity;			//				20
	/// <summary>
	/// Terminal fall speed: while airborne the vertical velocity is clamped to no lower than this,
	/// so with gravity 20 a fall from rest reaches -15 after 0.75 s.
	/// </summary>
	public int chute_max;

	/// <summary>
	/// Velocity kept across frames; the horizontal parts are rebuilt from input every frame, but
	/// the airborne branch restores y, so gravity accumulates into it from frame to frame.
	/// </summary>
	private Vector3 moveDirection;
	public float jumpSpeed;			//				8

	/// <summary>
	/// Grows by 0.01 per frame while the player stands in a fixed zone of niveau_5; above 3.4 the
	/// game ends, and the same value lifts the Ambiance_LHC sound.
	/// </summary>
	public float plop;
	/// <summary>
	/// Scene name that selects every per-level branch in Update; Main sets it from the loaded level
	/// and Update copies it into Intro.level.
	/// </summary>
	public string nom_du_niveau;
	
	/// <summary>
	/// Scratch holder reused for every GameObject.Find result; its value has no meaning from one
	/// use to the next.
	/// </summary>
	public System.Object target_boucle_xyz;
	/// <summary>
	/// Bounds and offsets are boxed numbers read back with Convert.ToSingle; Awake fills them from
	/// marker positions, and niveau_4 overwrites the z pair with ints every frame.
	/// </summary>
	public System.Object limite_niveau_x_moins;	//				limites coordonnees joueur
	public System.Object limite_niveau_bas;		//				limites coordonnees joueur
	public System.Object limite_niveau_z_moins;	//				limites coordonnees joueur
	public System.Object limite_niveau_x_plus;	//				limites coordonnees joueur
	public System.Object limite_niveau_haut;	//				limites coordonnees joueur
	public System.Object limite_niveau_z_plus;	//				limites coordonnees joueur
	/// <summary>
	/// Offsets applied to the other two axes when the player wraps across a bound; the first letter
	/// is the bound's axis and the second is the axis being shifted.
	/// </summary>
	public System.Object ajustement_x_y;		//				ajustement coordonnees x joueur transport
	public System.Object ajustement_x_z;		//				ajustement coordonnees x joueur transport
	public System.Object ajustement_y_x;		//				ajustement coordonnees y joueur transport
	public System.Object ajustement_y_z;		//				ajustement coordonnees y joueur transport
	public System.Object ajustement_z_x;		//				ajustement coordonnees z joueur transport
	public System.Object ajustement_z_y;		//				ajustement coordonnees z joueur transport
	public static System.Object transition_niveau_x;	//	transition
	public static System.Object transition_niveau_y;	//	transition
	public static System.Object transition_niveau_z;	//	transition
	public static System.Object transition_niveau_rx;	//	transition
	public static System.Object transition_niveau_ry;	//	transition
	public static System.Object transition_niveau_rz;	//	transition

	/// <summary>
	/// Shared ray and hit reused by every probe; ray_cible only ever holds the most recent hit.
	/// </summary>
	public Ray ray_test;							//				raycasting
	public RaycastHit ray_cible;					//				raycasting

	/// <summary>
	/// Per-frame flags (0 or 1), cleared at the start of Update and set by the probes: echelle
	/// stops gravity and keeps upward velocity, and each wall flag zeroes the velocity toward its
	/// side.
	/// </summary>
	public int special_echelle = 0;							//				echelle
	public int special_mur_invisible_nord = 0;				//				mur_invisible
	public int special_mur_invisible_sud = 0;				//				mur_invisible
	public int special_mur_invisible_est = 0;				//				mur_invisible
	public int special_mur_invisible_ouest = 0;				//				mur_invisible
	
	/// <summary>
	/// Holds the position at the start of the frame, not a direction; after the move it is used to
	/// measure how far the player travelled.
	/// </summary>
	public Vector3 old_movedirection;

	/// <summary>
	/// Running sum of horizontal speed divided by 100, wrapped to stay within 0 to 2.
	/// </summary>
	public float distance_parcourue = 0;
	public float joueur_coince_dans_mur = 0;
	public float offset = 0;
	/// <summary>
	/// Time.time when r was pressed, or 0 when the restart key is not held.
	/// </summary>
	public float redemarrage;

	/// <summary>
	/// 1 while standing on brambles in niveau_3: it forces grounded velocity to y = 2 and lets the
	/// player pass the bramble walls.
	/// </summary>
	public int sautiller = 0;


	public System.Object son_redemarrage;

	/// <summary>
	/// Sets defaults; for a MonoBehaviour, the values saved on the component in the scene replace
	/// these public fields after construction.
	/// </summary>
	public Player_Move() 
	{ 
		speed = 3.0f;
		gravity =  20.0f;
		chute_max = -15;
		moveDirection = Vector3.zero;
		jumpSpeed = 8.0f;
		plop = 0.0f;
		old_movedirection = new Vector3(0.0f, 0.0f, 0.0f);
	}	
	
	/// <summary>
	/// Static, so every instance shares it; it is set from the CollidedBelow flag after each move
	/// and read the next frame to choose the ground or air branch.
	/// </summary>
	public static bool grounded = false;
	public static bool old_grounded = false;
	
	public static float deplacement_voulu_depuis_deplacement_effectif = 0;
	/// <summary>
	/// Grows by the Manhattan distance moved in each frame, starting from 200.
	/// </summary>
	public static float deplacement_depuis_dialogue = 200;
	/// <summary>
	/// Direction code of the current trigger contact: 0, 90, 180 and 270 select a push in the
	/// trigger callbacks and -1 matches none; Update resets it on a level change and OnTriggerExit
	/// resets it on leaving.
	/// </summary>
	public static int direction_collision = -1;
	/// <summary>
	/// Alternates between 1 and 2 to record which bag sounded last, so each sign change of the sine
	/// restarts the other bag.
	/// </summary>
	public int son_sac_ondulation = 1;
	public System.Object sac_1;
	public System.Object sac_2;
	/// <summary>
	/// Manhattan distance between the two bags, boxed; distance_sacs_v3 keeps the absolute gap on
	/// each axis.
	/// </summary>
	public System.Object distance_sacs;
	public System.Object distance_sacs_v3;


	/// <summary>
	/// Reference point of the current collision, compared with the player position in the trigger
	/// callbacks to snap height and nudge sideways.
	/// </summary>
	public static float direction_collision_x = 0;
	public static float direction_collision_y = 0;
	public static float direction_collision_z = 0;
	
	
	/// <summary>
	/// Reads five marker objects by exact name, and each must exist or the cast and dereference
	/// throw. Boucle -xyz gives the low x/y/z bounds, Boucle xyz the high ones, and the other three
	/// give the cross-axis offsets used in wraps. The values are copied once, so moving a marker
	/// afterwards changes nothing.
	/// </summary>
	public void Awake() 
	{
		son_redemarrage = Resources.Load("Sounds/EnigmeValise1");
		target_boucle_xyz = GameObject.Find("Boucle -xyz");
		limite_niveau_x_moins = ((GameObject)target_boucle_xyz).transform.position.x;	//	loque le joueur si x inferieur a cette valeur .x		res_ori_x
		limite_niveau_bas = ((GameObject)target_boucle_xyz).transform.position.y;		//	loque le joueur si x inferieur a cette valeur .y		res_ori_y
		limite_niveau_z_moins = ((GameObject)target_boucle_xyz).transform.position.z;	//	loque le joueur si x inferieur a cette valeur .z		res_ori_z
		
		target_boucle_xyz = GameObject.Find("Boucle xyz");
		limite_niveau_x_plus = ((GameObject)target_boucle_xyz).transform.position.x;	//	loque le joueur si x superieur a cette valeur .x		res_fin_x	- res_ori_x
		limite_niveau_haut = ((GameObject)target_boucle_xyz).transform.position.y;	//	loque le joueur si x superieur a cette valeur .y		res_fin_y	- res_ori_y
		limite_niveau_z_plus = ((GameObject)target_boucle_xyz).transform.position.z;	//	loque le joueur si x superieur a cette valeur .z		res_fin_z	- res_ori_z 
		
		target_boucle_xyz = GameObject.Find("Boucle x_yz");
		ajustement_x_y = ((GameObject)target_boucle_xyz).transform.position.y;		//	valeur pour placer le joueur correctement .y			res_fin_y	- res_ori_y
		ajustement_x_z = ((GameObject)target_boucle_xyz).transform.position.z;		//	valeur pour placer le joueur correctement .z			res_fin_z	- res_ori_z
		
		target_boucle_xyz = GameObject.Find("Boucle y_xz");
		ajustement_y_x = ((GameObject)target_boucle_xyz).transform.position.x;		//	valeur pour placer le joueur correctement .x			res_fin_x	- res_ori_x
		ajustement_y_z = ((GameObject)target_boucle_xyz).transform.position.z;		//	valeur pour placer le joueur correctement .z			res_fin_z	- res_ori_z
		
		target_boucle_xyz = GameObject.Find("Boucle z_xy");
		ajustement_z_x = ((GameObject)target_boucle_xyz).transform.position.x;		//	valeur pour placer le joueur correctement .x			res_fin_x	- res_ori_x
		ajustement_z_y = ((GameObject)target_boucle_xyz).transform.position.y;		//	valeur pour placer le joueur correctement .y			res_fin_y	- res_ori_y
	}
	
	/// <summary>
	/// Runs the frame in a fixed order: bookkeeping and input, clearing the flags, level probes,
	/// the end-of-game check, building the velocity, invisible walls, bound wraps, the controller
	/// move, then post-move effects. Flags must be cleared before the probes and applied after the
	/// velocity is built, otherwise a wall from the previous frame would block movement.
	/// </summary>
	public void Update() 
	{

		// Detects the first frame in a new level: it restarts the level timer and clears any
		// collision direction left in the static field.
		if(nom_du_niveau != Intro.level) { Intro.level = nom_du_niveau; Intro.time_level = Time.time; direction_collision = -1; } //		gerer le timer quand pas sur l'intro ou sur la reussite

		// A press starts the restart countdown and plays the restart sound once.
		if (Input.GetKeyDown("r")) 
		{ 
			redemarrage = Time.time;
			audio.PlayOneShot((AudioClip)son_redemarrage);
		}

		if (Input.GetKey("r")) 
		{ 
			// Field of view widens by 2.8t³ + t for t seconds held: t = 1 gives 63.8, and t = 2.6
			// gives about 111.8 just before the reload.
			float delta_time_temp = ((Time.time - redemarrage) * (Time.time - redemarrage) * (Time.time - redemarrage) * 2.8f) + (Time.time - redemarrage);
			Camera.main.fieldOfView = 60 + delta_time_temp;

			// Holding r for more than 2.6 s reloads the current scene, which restarts the level.
			if(Time.time > redemarrage + 2.6f) Application.LoadLevel(nom_du_niveau);
		} 
		else { if(redemarrage > 0) {audio.Stop(); Camera.main.fieldOfView = 60; }  redemarrage = 0; }

		// Any click or movement/confirm key hides and locks the cursor; Escape below releases it.
		if (Input.GetMouseButtonDown(0) || Input.GetKeyDown("left") || Input.GetKeyDown("up") || Input.GetKeyDown("right")|| Input.GetKeyDown("down") || Input.GetKeyDown("return") || Input.GetKeyDown("enter") || Input.GetKeyDown("z") || Input.GetKeyDown("q") || Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetKeyDown("a") || Input.GetKeyDown("w"))
		{
			Screen.showCursor = false; Screen.lockCursor = true;
		}
		if (Input.GetKeyDown("escape"))
		{
			Screen.showCursor = true; Screen.lockCursor = false;
		}

		// Snapshot taken before any wrap or move, so the distance added at the end covers the
		// whole frame, teleports included.
		old_movedirection = transform.position;


		sautiller = 0;

		old_grounded = grounded;
		
		string valeur = null;
		// Copy of the start position; the niveau_2 door checks shift its x.
		Vector3 position_temp = transform.position;
		
		// Flags are rebuilt from scratch every frame; only the probes below can set them.
		special_echelle = 0;
		special_mur_invisible_nord = 0;
		special_mur_invisible_sud = 0;
		special_mur_invisible_est = 0;
		special_mur_invisible_ouest = 0;

		if (nom_du_niveau == "niveau_1")
		{
			// In niveau_1, crossing below x = -1 forces evolution_dialogue_pnj to 16.
			if(transform.position.x < -1) Echange_Texture.evolution_dialogue_pnj = 16;
		} 
		else if (nom_du_niveau == "niveau_2")
		{

			// Each probe is a ray pointing down and slightly sideways, up to 2 units long, from
			// the player; the texture name of the hit decides the flag, and water or the flooded
			// door blocks westward motion.
			ray_test = new Ray(transform.position, new Vector3(-0.6f, -1, 0));				//	anti OUEST
			if (Physics.Raycast (ray_test, out ray_cible , 2) ) {
				valeur = ray_cible.transform.renderer.material.mainTexture.name; 
				// On the door texture, a second straight-down ray 1.2 units west and 1.8 long
				// checks for water beyond the door before blocking.
				if(valeur == "mur_porte1") {
					position_temp.x = position_temp.x - 1.2f;
					ray_test = new Ray(position_temp, new Vector3(00, -1, 0));					//	OUEST
					if (Physics.Raycast (ray_test, out ray_cible , 1.8f) ) {
						valeur = ray_cible.transform.renderer.material.mainTexture.name; 			
						if(valeur == "eau1" || valeur == "eau2" || valeur == "eau3" || valeur == "mur_portenoyee") 	special_mur_invisible_ouest = 1;
					}
				}
				else if(valeur == "eau1" || valeur == "eau2" || valeur == "eau3" || valeur == "mur_portenoyee") {
					special_mur_invisible_ouest = 1;				//	anti OUEST reel mais loup sur bord droit
				}
			}
			

			// Mirror of the west probe, with the second ray shifted 1.2 units east.
			ray_test = new Ray(transform.position, new Vector3(0.6f, -1, 0));				//	anti EST
			if (Physics.Raycast (ray_test, out ray_cible , 2) ) {
				valeur = ray_cible.transform.renderer.material.mainTexture.name; 
				if(valeur == "mur_porte1") {
					position_temp.x = position_temp.x + 1.2f;
					ray_test = new Ray(position_temp, new Vector3(00, -1, 0));					//	EST
					if (Physics.Raycast (ray_test, out ray_cible , 1.8f) ) {
						valeur = ray_cible.transform.renderer.material.mainTexture.name; 					
						if(valeur == "eau1" || valeur == "eau2" || valeur == "eau3" || valeur == "mur_portenoyee") 	special_mur_invisible_est = 1;
					}
				}
				else if(valeur == "eau1" || valeur == "eau2" || valeur == "eau3" || valeur == "mur_portenoyee") {
					special_mur_invisible_est = 1;				//	anti EST reel mais loup sur bord droit
				}
			}


			// The south probe has no door case: any water hit blocks southward motion.
			ray_test = new Ray(transform.position, new Vector3(0, -1, -0.6f));				//	anti SUD
			if (Physics.Raycast (ray_test, out ray_cible , 2) ) {
				valeur = ray_cible.transform.renderer.material.mainTexture.name; 			
				if(valeur == "eau1" || valeur == "eau2" || valeur == "eau3" || valeur == "mur_portenoyee") 	special_mur_invisible_sud = 1;
			}
			
			
			ray_test = new Ray(transform.position, new Vector3(00, -1, 0.6f));				//	anti NORD		permet de pas monter a l'eau
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				// The level-end object is skipped by name before its material is read.
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 			
					if(valeur == "eau1" || valeur == "eau2" || valeur == "eau3" || valeur == "mur_portenoyee") 	special_mur_invisible_nord = 1;
				}
			}

			float position_x;
			float position_z;
			// Scans an 11 × 11 grid at 2-unit spacing, from -10 to +10 on x and z around the
			// player, casting down from y = 1 for 2 units. Each water hit has its texture v offset
			// scrolled by 0.4 per second, so only water near the player moves.
			for (int i = -5; i < 6; i = i + 1){
				position_z = transform.position.z + (i * 2);	//	eau	modif ondulation
				for (int j = -5; j < 6; j = j + 1){
					position_x = transform.position.x + (j * 2);	//	eau	modif ondulation

					ray_test = new Ray(new Vector3(position_x, 1, position_z), new Vector3(00, -1, 0));					//	EST

					
					if (Physics.Raycast (ray_test, out ray_cible , 2) ) {
						valeur = ray_cible.transform.renderer.material.mainTexture.name;
					
						if( valeur == "eau1" || valeur == "eau2" || valeur == "eau3" )
						{
				
							offset = (Time.time * 1.2f);
							ray_cible.transform.renderer.material.mainTextureOffset = new Vector2(ray_cible.transform.renderer.material.mainTextureOffset.x, ray_cible.transform.renderer.material.mainTextureOffset.y - Time.deltaTime * 0.4f);
						}
						
					}
				}
			}


			// In niveau_2, passing z = 10 forces evolution_dialogue_pnj to 11.
			if(transform.position.z > 10)
				Echange_Texture.evolution_dialogue_pnj = 11;
		}
		else if (nom_du_niveau == "niveau_3")
		{

			// A straight-down ray onto brambles sets sautiller, which the side probes below read
			// to leave the bramble walls open.
			ray_test = new Ray(transform.position, new Vector3(00, -1, 0));					//	directement sur les ronces
			if (Physics.Raycast (ray_test, out ray_cible , 1.8f)) 
			{
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 			
					if(valeur == "Ronces_feuillage") 	sautiller = 1;
				}
			}

			// The else-if chain advances at most one step per frame and tests the lowest height
			// first: at y = 7 with value 3 the first branch sets 6, and on the next frame the
			// second branch sets 8.
			if(transform.position.y > 4 && Echange_Texture.evolution_dialogue_pnj < 5)
				Echange_Texture.evolution_dialogue_pnj = 6;
			else if(transform.position.y > 6 && Echange_Texture.evolution_dialogue_pnj < 8)
				Echange_Texture.evolution_dialogue_pnj = 8;
			else if(transform.position.y > 8 && Echange_Texture.evolution_dialogue_pnj < 10)
				Echange_Texture.evolution_dialogue_pnj = 10;
			else if(transform.position.y > 12 && Echange_Texture.evolution_dialogue_pnj < 12)
				Echange_Texture.evolution_dialogue_pnj = 12;


			// Ladder textures take priority and enable climbing; brambles become a wall on that
			// side unless the player is already standing on them.
			ray_test = new Ray(transform.position, new Vector3(-0.75f, -1, 0));				//	anti OUEST
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 			
					
					if(valeur == "Echelle_tronc" || valeur == "Echelle_mur")
					special_echelle = 1;
					else if(sautiller == 0 && valeur == "Ronces_feuillage")
					special_mur_invisible_ouest = 1;
				}
			}
			
			
			ray_test = new Ray(transform.position, new Vector3(0.75f, -1, 0));				//	anti EST
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 			

					if(valeur == "Echelle_tronc" || valeur == "Echelle_mur")
					special_echelle = 1;
					else if(sautiller == 0 && valeur == "Ronces_feuillage")
					special_mur_invisible_est = 1;
				}
			}


			ray_test = new Ray(transform.position, new Vector3(00, -1, -0.75f));			//	anti SUD
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 			
					
					if(valeur == "Echelle_tronc" || valeur == "Echelle_mur")
					special_echelle = 1;
					else if(sautiller == 0 && valeur == "Ronces_feuillage")
					special_mur_invisible_sud = 1;
				}
			}
			
			
			ray_test = new Ray(transform.position, new Vector3(00, -1, 0.75f));			//	anti NORD
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 			
					
					if(valeur == "Echelle_tronc" || valeur == "Echelle_mur")
					special_echelle = 1;
					else if(sautiller == 0 && valeur == "Ronces_feuillage")
					special_mur_invisible_nord = 1;
				}
			}
			
		}
		else if (nom_du_niveau == "niveau_4")
		{
			// In niveau_4 the texture on the detection sign picks which 40-unit z band is active:
			// passengers -26 to 14, bar -66 to -26, maintenance 14 to 54, and any other texture
			// -106 to -66.
			target_boucle_xyz = GameObject.Find("DETECTION TYPE WAGON");
			valeur = ((GameObject)target_boucle_xyz).transform.renderer.material.mainTexture.name; 			
					
			if(valeur == "panneau_passagers") {							
				limite_niveau_z_moins = -26;		//	-26		-66		14
				limite_niveau_z_plus = 14;			//	14		-26		54
				
				// Teleports in whole 40-unit steps into the band: z = -70 is below -66 and gains
				// 80 to land at 10, while z = -30 gains 40 and also lands at 10.
				if(transform.position.z < -66) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 80);
				} 
				else if(transform.position.z < -26) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 40);
				}
				else if(transform.position.z > 14) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 40);
				}
				
				sac_1 = GameObject.Find("Sac1");
				((GameObject)sac_1).audio.volume = 1;  //		1
				sac_2 = GameObject.Find("Sac2");
				((GameObject)sac_2).audio.volume = 1;  //		1					
			}
			else if(valeur == "panneau_bar") {				//	transport bar
				// Entering the bar moves evolution_dialogue_pnj from 1 to 2.
				if(Echange_Texture.evolution_dialogue_pnj == 1)
				Echange_Texture.evolution_dialogue_pnj = 2;
				
				limite_niveau_z_moins = -66;		//	-26		-66		14
				limite_niveau_z_plus = -26;			//	14		-26		54
 
				if(transform.position.z > 14) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 80);
				} 
				else if(transform.position.z > -26) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 40);
				}
				else if(transform.position.z < -66) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 40);
				}
				
				sac_1 = GameObject.Find("Sac1");
				((GameObject)sac_1).audio.volume = 0;  //		0
				sac_2 = GameObject.Find("Sac2");
				((GameObject)sac_2).audio.volume = 0;  //		0
			}
			else if(valeur == "panneau_maintenance") {		//	transport sac

				// Values 18 to 22 jump to 23 in the maintenance band.
				if(Echange_Texture.evolution_dialogue_pnj > 17 && Echange_Texture.evolution_dialogue_pnj < 23)
				Echange_Texture.evolution_dialogue_pnj = 23;

				limite_niveau_z_moins = 14;		//	-26		-66		14
				limite_niveau_z_plus = 54;			//	14		-26		54


				if(transform.position.z < -66) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 120);
				} 
				else if(transform.position.z < -26) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 80);
				} else if(transform.position.z < 14) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 40);
				}
				
				sac_1 = GameObject.Find("Sac1");
				((GameObject)sac_1).audio.volume = 0;  //		0
				sac_2 = GameObject.Find("Sac2");
				((GameObject)sac_2).audio.volume = 0;  //		0

			}
			else {											//	transport train
				// Values 18 and 19 become 20 in the default band.
				if(Echange_Texture.evolution_dialogue_pnj == 18 || Echange_Texture.evolution_dialogue_pnj == 19)
				Echange_Texture.evolution_dialogue_pnj = 20;


				// Shifts by 40, 80 or 120 so that a player anywhere above -66 ends up in this
				// band.
				limite_niveau_z_moins = -106;		//	-26		-66		14
				limite_niveau_z_plus = -66;		//	14		-26		54
	
				if(transform.position.z > 14) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 120);
				} 
				else if(transform.position.z > -26) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 80);
				} else if(transform.position.z > -66) {
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 40);
				}
	
				sac_1 = GameObject.Find("Sac1");
				((GameObject)sac_1).audio.volume = 0;  //		0
				sac_2 = GameObject.Find("Sac2");
				((GameObject)sac_2).audio.volume = 0;  //		0

			}
		}
		else if (nom_du_niveau == "niveau_5")		//	echelles
		{
			// The nested ifs form one box test, x in (20, 26) and z in (-7, -1); at 0.01 per
			// frame, more than 340 frames inside are needed to pass 3.4, so the wait depends on
			// frame rate.
			if(transform.position.x > 20)
			if(transform.position.x < 26)
			if(transform.position.z > -7)
			if(transform.position.z < -1)
			plop = plop + 0.01f;
			
			// In niveau_5 any side probe that hits the stairs texture enables climbing; no wall
			// flags are set here.
			ray_test = new Ray(transform.position, new Vector3(-0.6f, -1, 0));				//	OUEST
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 				
					if(valeur == "escaliers")
					special_echelle = 1;		
				}
			}
			
			
			ray_test = new Ray(transform.position, new Vector3(0.6f, -1, 0));				//	EST
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 				
					if(valeur == "escaliers")
					special_echelle = 1;		
				}
			}
			
			
			ray_test = new Ray(transform.position, new Vector3(00, -1, -0.6f));				//	SUD
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 				
					if(valeur == "escaliers")
					special_echelle = 1;		
				}
			}
			
			
			ray_test = new Ray(transform.position, new Vector3(00, -1, 0.6f));				//	NORD
			if (Physics.Raycast (ray_test, out ray_cible , 2)) {
				if(ray_cible.transform.name != "Fin du niveau") {
					valeur = ray_cible.transform.renderer.material.mainTexture.name; 				
					if(valeur == "escaliers")
					special_echelle = 1;		
				}
			}
			
			
		}
		
		//		FIN DU NIVEAU
		if(plop > 3.4f) {
			// Reports completion through Application.ExternalCall to the hosting web page; the
			// check sits outside the level branches, but plop only grows in niveau_5.
			Application.ExternalCall("kongregate.stats.submit", "Level_5_finished", 1); 	//		champs de fin de niveau a 1

			Intro.findujeu = 1;
			// Adds this level's elapsed time to the running score; it is submitted in
			// milliseconds, rounded up, only when the run began at level 1, so 12.3456 s gives
			// 12346.
			Intro.score_time = Intro.score_time + (Time.time - Intro.time_level);
			if(Intro.starting_level == 1) Application.ExternalCall("kongregate.stats.submit", "score_time", Mathf.CeilToInt(Intro.score_time * 1000.0f)); 	//		temps fin de niveau1
			Intro.score_levels = Intro.score_levels + 1;
			Application.LoadLevel("niveau_0");	//		fin du niveau
		}


		// On the ground or a ladder, the velocity is rebuilt from input with no memory of the
		// previous frame, turned into world space and scaled by speed.
		if (grounded || special_echelle==1)
		{
			// We are grounded, so recalculate movedirection directly from axes
			moveDirection.x = Input.GetAxis("Horizontal");
			moveDirection.y = 0;
			moveDirection.z = Input.GetAxis("Vertical");
			moveDirection = transform.TransformDirection(moveDirection);
			
			moveDirection *= speed;
				
			// Off ladders, any upward y from a tilted transform is removed; on ladders it is kept.
			if(special_echelle == 0 && moveDirection.y > 0)		//		ici	sauter		//		deplacements a gerer directement dans le script de collision
				moveDirection.y = 0;

			// A bramble hop overrides y with a fixed 2 units per second.
			if(sautiller == 1)		//		sautiller /// ronces /// bricoleur
				moveDirection.y = 2;

			// Two independent draws, so the chance is 0.2 × 0.2 = 0.04 per grounded frame; the
			// bump is between 0.7 and 1.2 units per second.
			if(nom_du_niveau == "niveau_4" && UnityEngine.Random.value > 0.8f && UnityEngine.Random.value < 0.2f)		//		random	random	random	random	random	random	random	random
				moveDirection.y = 0.7f + UnityEngine.Random.value / 2;


		}
		else 
		{
			// We are airborne, so recalculate movedirection with things adjusted
			float vitesse_verticale = moveDirection.y;
			// Horizontal input is rebuilt as on the ground, but the vertical speed saved just
			// above is restored so gravity keeps building across frames.
			moveDirection.x = Input.GetAxis("Horizontal");
			moveDirection.y = 0;
			moveDirection.z = Input.GetAxis("Vertical");
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			moveDirection.y = vitesse_verticale;

			// Clamp to chute_max, so a velocity of -18 becomes -15.
			if(moveDirection.y < chute_max) moveDirection.y = chute_max;

			// Falling below the low y bound wraps the player up by the full height span and shifts
			// x and z by the y-axis offsets; this runs only while airborne, and only the low y
			// bound is tested.
			if(transform.position.y < Convert.ToSingle(limite_niveau_bas)) {		//	quand touche le sol		//		deplacements a gerer directement dans le script de collision
				transform.position = new Vector3(transform.position.x, transform.position.y + (Convert.ToSingle(limite_niveau_haut) - Convert.ToSingle(limite_niveau_bas)), transform.position.z);
				transform.position = new Vector3(transform.position.x - Convert.ToSingle(ajustement_y_x), transform.position.y, transform.position.z);
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - Convert.ToSingle(ajustement_y_z));
			}	
		}

		
		// Each wall flag zeroes only the velocity component toward its side, so sliding along the
		// wall or moving away still works.
		if(special_mur_invisible_ouest == 1)	//	mur_invisible
		{
			if(moveDirection.x < 0) moveDirection.x = 0;
		}
		
		if(special_mur_invisible_est == 1)
		{
			if(moveDirection.x > 0) moveDirection.x = 0;
		}
		
		if(special_mur_invisible_nord == 1)
		{
			if(moveDirection.z > 0) moveDirection.z = 0;
		}
		
		if(special_mur_invisible_sud == 1)
		{
			if(moveDirection.z < 0) moveDirection.z = 0;
		}
		
		
		// Wrap on x: passing the low bound adds the width (x_plus - x_moins) and shifts y and z by
		// the x offsets, so bounds of -10 and 10 send x = -10.5 to 9.5; niveau_4 moves only 16
		// units instead.
		if(transform.position.x < Convert.ToSingle(limite_niveau_x_moins)) {		//	quand touche le MUR ouest
			if(nom_du_niveau == "niveau_4") {
				transform.position = new Vector3(transform.position.x + 16, transform.position.y, transform.position.z);
			} else {
				transform.position = new Vector3(transform.position.x + (Convert.ToSingle(limite_niveau_x_plus) - Convert.ToSingle(limite_niveau_x_moins)), transform.position.y, transform.position.z);	
			}
			transform.position = new Vector3(transform.position.x, transform.position.y + Convert.ToSingle(ajustement_x_y), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + Convert.ToSingle(ajustement_x_z));
		}

		// The opposite wrap subtracts the same width and the same offsets, so a round trip returns
		// to the starting point.
		if(transform.position.x > Convert.ToSingle(limite_niveau_x_plus)) {		//	quand touche le MUR est
			transform.position = new Vector3(transform.position.x - (Convert.ToSingle(limite_niveau_x_plus) - Convert.ToSingle(limite_niveau_x_moins)), transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y - Convert.ToSingle(ajustement_x_y), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - Convert.ToSingle(ajustement_x_z));

			// In niveau_2 the east wrap moves evolution_dialogue_pnj from 5 or 6 to 7.
			if(nom_du_niveau == "niveau_2") 
			if(Echange_Texture.evolution_dialogue_pnj == 5 || Echange_Texture.evolution_dialogue_pnj == 6) 
			Echange_Texture.evolution_dialogue_pnj = 7;
		}



		// z wraps use the span of the z bounds, which in niveau_4 is the current 40-unit band set
		// above, so leaving one end of a band brings the player back at the other end.
		if(transform.position.z < Convert.ToSingle(limite_niveau_z_moins)) {		//	quand touche le MUR sud
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + (Convert.ToSingle(limite_niveau_z_plus) - Convert.ToSingle(limite_niveau_z_moins)));

			transform.position = new Vector3(transform.position.x + Convert.ToSingle(ajustement_z_x), transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y + Convert.ToSingle(ajustement_z_y), transform.position.z);

			// In niveau_3 the Plafond route object moves by the same x offset on each z wrap and
			// is kept within -15 to 15 by steps of 30.
			if(nom_du_niveau == "niveau_3") {
				GameObject.Find("Plafond route").transform.position = new Vector3(GameObject.Find("Plafond route").transform.position.x + Convert.ToSingle(ajustement_z_x), GameObject.Find("Plafond route").transform.position.y, GameObject.Find("Plafond route").transform.position.z);
				if(GameObject.Find("Plafond route").transform.position.x > 15) {
					GameObject.Find("Plafond route").transform.position = new Vector3(GameObject.Find("Plafond route").transform.position.x - 30, GameObject.Find("Plafond route").transform.position.y, GameObject.Find("Plafond route").transform.position.z);
				}
			}
		}

		// Mirror of the south wrap, with every shift reversed.
		if(transform.position.z > Convert.ToSingle(limite_niveau_z_plus)) {		//	quand touche le MUR nord
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - (Convert.ToSingle(limite_niveau_z_plus) - Convert.ToSingle(limite_niveau_z_moins)));

			transform.position = new Vector3(transform.position.x - Convert.ToSingle(ajustement_z_x), transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y - Convert.ToSingle(ajustement_z_y), transform.position.z);

			if(nom_du_niveau == "niveau_3") {
				GameObject.Find("Plafond route").transform.position = new Vector3(GameObject.Find("Plafond route").transform.position.x - Convert.ToSingle(ajustement_z_x), GameObject.Find("Plafond route").transform.position.y, GameObject.Find("Plafond route").transform.position.z);
				if(GameObject.Find("Plafond route").transform.position.x < -15) {
					GameObject.Find("Plafond route").transform.position = new Vector3(GameObject.Find("Plafond route").transform.position.x + 30, GameObject.Find("Plafond route").transform.position.y, GameObject.Find("Plafond route").transform.position.z);
				}
			}
		}


		// We apply gravity manually for more tuning control
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));	
		// Moves by velocity times frame time, then subtracts gravity for the next frame except on
		// ladders, so climbing does not build falling speed; grounded comes from the collision
		// flags of this move.
		CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
		if (special_echelle == 0)moveDirection.y -= gravity * Time.deltaTime;
		grounded = (flags & CollisionFlags.CollidedBelow) != 0;



		// Adds the horizontal speed over 100 each frame and wraps past 2; at speed 3 straight
		// ahead it grows by 0.03 per frame.
		distance_parcourue += (Mathf.Abs(moveDirection.x) + Mathf.Abs(moveDirection.z)) / 100;
		if(distance_parcourue > 2) distance_parcourue = distance_parcourue - 2;

		// Manhattan distance between the start-of-frame snapshot and the current position,
		// including any wrap teleport.
		deplacement_depuis_dialogue += Mathf.Abs(old_movedirection.x - transform.position.x) + Mathf.Abs(old_movedirection.y - transform.position.y) + Mathf.Abs(old_movedirection.z - transform.position.z);





		//		transitions dialogue PNJ
		if (nom_du_niveau == "niveau_1")
		{
			// In niveau_1, values below 5 jump to 5 once z drops below -4.
			if(transform.position.z < -4)
			if(Echange_Texture.evolution_dialogue_pnj < 5)
			Echange_Texture.evolution_dialogue_pnj = 5;
		}
		else if (nom_du_niveau == "niveau_2")
		{
			Transform cible;
			// niveau_2 keeps the ambience emitters on the player: the stream sound follows all
			// three axes, 0.1 above, but only while z < 8, and the others follow z only.
			target_boucle_xyz = GameObject.Find("AmbianceRuisseau");
			if(transform.position.z < 8) {
				cible = ((GameObject)target_boucle_xyz).transform;
				cible.position = new Vector3(this.transform.position.x, cible.position.y, cible.position.z);
				cible.position = new Vector3(cible.position.x, this.transform.position.y + 0.1f, cible.position.z);
				cible.position = new Vector3(cible.position.x, cible.position.y, this.transform.position.z);
			}

			target_boucle_xyz = GameObject.Find("AmbianceOiseaux_ouest");
			cible = ((GameObject)target_boucle_xyz).transform;
			cible.position = new Vector3(cible.position.x, cible.position.y, transform.position.z);
			target_boucle_xyz = GameObject.Find("AmbianceOiseaux_est");
			cible = ((GameObject)target_boucle_xyz).transform;
			cible.position = new Vector3(cible.position.x, cible.position.y, transform.position.z);
			target_boucle_xyz = GameObject.Find("AmbianceAutoroute");
			cible = ((GameObject)target_boucle_xyz).transform;
			cible.position = new Vector3(cible.position.x, cible.position.y, transform.position.z);
		}
		else if (nom_du_niveau == "niveau_3")
		{
			// The floor texture scrolls at 1.2 × 1.205 per second; the highway sound tracks the
			// player's z and a height of one third of the player's y plus 21.
			offset = (Time.time * 1.2f);
			target_boucle_xyz = GameObject.Find("decor_sol");
			Material matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset * 1.205f, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("AmbianceAutoroute");
			Transform cible = ((GameObject)target_boucle_xyz).transform;
			cible.position = new Vector3(cible.position.x, cible.position.y, transform.position.z);
			cible.position = new Vector3(cible.position.x, (transform.position.y / 3)+21, cible.position.z);
		}
		else if (nom_du_niveau == "niveau_4")
		{
			// The train sound follows the player's x and z.
			target_boucle_xyz = GameObject.Find("AmbianceTrain");
			Transform cible = ((GameObject)target_boucle_xyz).transform;
			cible.position = new Vector3(transform.position.x, cible.position.y, cible.position.z);
			cible.position = new Vector3(cible.position.x, cible.position.y, transform.position.z);

			target_boucle_xyz = GameObject.Find("Ambiance_Electrique");
			// The electric hum plays only in the maintenance band above z = 14.
			if(transform.position.z > 14)
			((GameObject)target_boucle_xyz).audio.volume = 1;
			else
			((GameObject)target_boucle_xyz).audio.volume = 0;

			target_boucle_xyz = GameObject.Find("Ambiance_Bar");
			// Nested ifs with two elses: the bar sound is on only when -66 < z < -26, the bar
			// band, and muted otherwise.
			if(transform.position.z < -26)
			if(transform.position.z > -66)
			((GameObject)target_boucle_xyz).audio.volume = 1;
			else
			((GameObject)target_boucle_xyz).audio.volume = 0;
			else
			((GameObject)target_boucle_xyz).audio.volume = 0;




			offset = (Time.time * 1.2f);
			// The bags sound only while Echange_Texture.les_deux_sacs is 0.
			if(Echange_Texture.les_deux_sacs == 0){
				sac_1 = GameObject.Find("Sac1");
				sac_2 = GameObject.Find("Sac2");

				Vector3 ecart_sacs = ((GameObject)sac_1).transform.position - ((GameObject)sac_2).transform.position;

				ecart_sacs.x = Mathf.Abs(ecart_sacs.x);
				ecart_sacs.y = Mathf.Abs(ecart_sacs.y);
				ecart_sacs.z = Mathf.Abs(ecart_sacs.z);
				distance_sacs_v3 = ecart_sacs;

				distance_sacs = ecart_sacs.x + ecart_sacs.y + ecart_sacs.z;

				// The rate is 14 / distance, raised to at least 0.7 and cubed when above 1:
				// distance 7 gives 2 and then 8, and distance 28 gives 0.5, raised to 0.7. A
				// distance of 0 gives infinity, the sine becomes NaN and neither bag is restarted.
				float offset_son_sac = 14 / (float) distance_sacs;
				if(offset_son_sac < 0.7f) offset_son_sac = 0.7f;
				if(offset_son_sac > 1) offset_son_sac = offset_son_sac * offset_son_sac * offset_son_sac;

				// Each sign change of sin(offset × rate) restarts one bag, alternating Sac1 and
				// Sac2, so bags that are closer together alternate faster.
				if(son_sac_ondulation == 1 && Mathf.Sin(offset * offset_son_sac) > 0) {
					son_sac_ondulation = 2;
					((GameObject)sac_1).audio.Stop();
					((GameObject)sac_1).audio.Play();
				} else if(son_sac_ondulation == 2 && Mathf.Sin(offset * offset_son_sac) < 0) {
					son_sac_ondulation = 1;
					((GameObject)sac_2).audio.Stop();
					((GameObject)sac_2).audio.Play();
				}
			}

			// Scrolls all three wagon decor sets from one offset: the walls at 0.6 per second in
			// opposite directions, the floor at 1.8 and the skies at 0.05.
			Material matiere;
			target_boucle_xyz = GameObject.Find("decor_nord");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset / 2, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_sud");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset * -1 / 2, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_sol");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset * 1.5f, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_ciel_est");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset / 24, matiere.mainTextureOffset.y);

			target_boucle_xyz = GameObject.Find("decor_bar_nord");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset / 2, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_bar_sud");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset * -1 / 2, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_bar_sol");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset * 1.5f, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_ciel_bar_est");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset / 24, matiere.mainTextureOffset.y);

			target_boucle_xyz = GameObject.Find("decor_rien_nord");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset / 2, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_rien_sud");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset * -1 / 2, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_rien_sol");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset * 1.5f, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_ciel_rien_est");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset / 24, matiere.mainTextureOffset.y);
			target_boucle_xyz = GameObject.Find("decor_ciel_rien_ouest");
			matiere = ((GameObject)target_boucle_xyz).transform.renderer.material;
			matiere.mainTextureOffset = new Vector2(offset / 24, matiere.mainTextureOffset.y);

		}
		else if (nom_du_niveau == "niveau_5")
		{
			// Raises the Ambiance_LHC sound 6 × plop² above the player, so plop 2 puts it 24 units
			// higher.
			target_boucle_xyz = GameObject.Find("Ambiance_LHC");
			Transform cible = ((GameObject)target_boucle_xyz).transform;
			cible.position = new Vector3(cible.position.x, transform.position.y + (plop * plop * 6), cible.position.z);
		}



		// Logs the collision code every frame.
		print("direction_collision = " + direction_collision);
	}
	
	
	
	/// <summary>
	/// When the player is 0.4 to 1.5 above the stored collision height, it snaps to 0.25 above it:
	/// collision y 2 and player y 3 give anti_collision_y = -1 and a new y of 2.25. The direction
	/// code then pushes 0.02 along one axis, and if the other axis is 0.4 to 1 away from the stored
	/// point, nudges 0.015 toward it.
	/// </summary>
	public void OnTriggerStay(Collider other) {
		
		var anti_collision_x = direction_collision_x - this.transform.position.x;
		var anti_collision_y = direction_collision_y - this.transform.position.y;
		var anti_collision_z = direction_collision_z - this.transform.position.z;
		
		if(anti_collision_y < (0.4f * -1) && anti_collision_y > (1.5f * -1)) {		//	anti_collision_y
			this.transform.position = new Vector3(this.transform.position.x, direction_collision_y + 0.25f, this.transform.position.z);
		}


		// Codes map to pushes: 90 toward -x, 180 toward +z, 270 toward +x and 0 toward -z; -1 or
		// any other code does nothing.
		if(direction_collision == 90) {			//	NORD
			this.transform.position = new Vector3(this.transform.position.x - 0.02f, this.transform.position.y, this.transform.position.z);

			if(anti_collision_z < (0.4f * -1) && anti_collision_z > (-1)) {			//	anti_collision_z
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - 0.015f);
			}
			else if(anti_collision_z > (0.4f) && anti_collision_z < (1)) {			//	anti_collision_z
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + 0.015f);
			}
		}
		else if(direction_collision ==180) {	//	EST
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + 0.02f);
			
			if(anti_collision_x < (0.4f * -1) && anti_collision_x > (-1)) {			//	anti_collision_x
				this.transform.position = new Vector3(this.transform.position.x - 0.015f, this.transform.position.y, this.transform.position.z);
			}
			else if(anti_collision_x > (0.4f) && anti_collision_x < (1)) {			//	anti_collision_x
				this.transform.position = new Vector3(this.transform.position.x + 0.015f, this.transform.position.y, this.transform.position.z);
			}
		}
		else if(direction_collision == 270) {	//	SUD
			this.transform.position = new Vector3(this.transform.position.x + 0.02f, this.transform.position.y, this.transform.position.z);
			
			if(anti_collision_z < (0.4f * -1) && anti_collision_z > (-1)) {			//	anti_collision_z
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - 0.015f);
			}
			else if(anti_collision_z > (0.4f) && anti_collision_z < (1)) {			//	anti_collision_z
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + 0.015f);
			}
		}
		else if(direction_collision == 0) {		//	OUEST
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - 0.02f);
			
			if(anti_collision_x < (0.4f * -1) && anti_collision_x > (-1)) {			//	anti_collision_x
				this.transform.position = new Vector3(this.transform.position.x - 0.015f, this.transform.position.y, this.transform.position.z);
			}
			else if(anti_collision_x > (0.4f) && anti_collision_x < (1)) {			//	anti_collision_x
				this.transform.position = new Vector3(this.transform.position.x + 0.015f, this.transform.position.y, this.transform.position.z);
			}
		}
		
	}
	
	
	/// <summary>
	/// Leaving the trigger applies the same height snap and a final 0.1 push in the current
	/// direction, then clears the code so OnTriggerStay stops pushing.
	/// </summary>
	public void OnTriggerExit(Collider other) {
		
		var anti_collision_y = direction_collision_y - this.transform.position.y;
		
		if(anti_collision_y < (0.4f * -1) && anti_collision_y > (1.5f * -1)) {		//	anti_collision_y
			this.transform.position = new Vector3(this.transform.position.x, direction_collision_y + 0.25f, this.transform.position.z);
		}
		
		if(direction_collision == 90) {			//	NORD
			this.transform.position = new Vector3(this.transform.position.x - 0.1f, this.transform.position.y, this.transform.position.z);
		} 
		else if(direction_collision ==180) {	//	EST
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + 0.1f);
		}
		else if(direction_collision == 270) {	//	SUD
			this.transform.position = new Vector3(this.transform.position.x + 0.1f, this.transform.position.y, this.transform.position.z);
		}
		else if(direction_collision == 0) {		//	OUEST
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - 0.1f);
		}

		direction_collision = -1;
		
	}
	
	
	//		au demarrage
	public void Main() 
	{
		// Sets nom_du_niveau, which every level branch in Update compares against, from the loaded
		// scene name, and locks the cursor.
		nom_du_niveau = Application.loadedLevelName;
		Screen.showCursor = false; Screen.lockCursor = true;

		//		debut du niveau 1
		if(nom_du_niveau == "niveau_1") {
			audio.PlayOneShot((AudioClip)Resources.Load("Sounds/EnigmeValise2"));
			// For French, the two tutorial walls get textures from a Resources folder named after
			// the level, such as niveau_1/50_mur_tutorial_fr.
			if(Intro.langue == "fr") {
				target_boucle_xyz = GameObject.Find("TUTO_A");
				((GameObject)target_boucle_xyz).transform.renderer.material.mainTexture = (Texture)Resources.Load(nom_du_niveau + "/50_mur_tutorial_fr");
				target_boucle_xyz = GameObject.Find("TUTO_B");
				((GameObject)target_boucle_xyz).transform.renderer.material.mainTexture = (Texture)Resources.Load(nom_du_niveau + "/50_mur_tutorial_fr_2");
			}
		}
	}	
}
