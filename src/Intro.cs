/*
 * Runs the title scene of the game as a small state machine keyed by the string menu_actuel:
 * "Intro" (splash), "Principal" (main menu), "Niveau" (level picker), "Credits", "Intro_images"
 * (timed slideshow) and "Nouveau". Update reads the keyboard, moves the highlighted entry
 * numero_menu, switches states, plays sounds and loads level scenes. OnGUI then picks the
 * foreground and background textures for the current state and entry, sets the music and volume,
 * and draws the foreground over the whole camera view. The two methods share menu_actuel,
 * numero_menu and the timer temps, so an entry number means something different in each state.
 * Static fields carry the language, the scores and the chosen starting level across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class Intro : MonoBehaviour {
	

	//GUI POSITION
	public Rect gui_menu;
	public Rect gui_fond_uni;
	
	public GUIStyle style_affichage_menu;
	
	//TEXTURES
	public Texture2D texture_affichage_menu;
	public Texture2D texture_fond_uni;
	/// <summary>
	/// Reference size of the menu artwork in pixels, compared with the camera's pixel size when
	/// drawing.
	/// </summary>
	public int taille_fond_x = 894;
	public int taille_fond_y = 671;
	
	//MENUS INDEX
	public int numero_menu = 1;
	public string menu_actuel = "Intro";
	/// <summary>
	/// Time reference for the timed states: in "Intro" it is the time of the next splash frame, and
	/// in "Intro_images" it is when the current image started.
	/// </summary>
	public float temps;
	/// <summary>
	/// In "Intro_images" this is a flag so that a stage's one-time action runs once; in stages 6 to
	/// 8 it counts frames instead.
	/// </summary>
	public int temps_intro = 0;
	/// <summary>
	/// Frame count after which the flickering images 6 to 8 advance; recomputed at each advance.
	/// </summary>
	public float temps_intro_max = 0;
	
	
	//UNI
	public GameObject target_fond_uni;
	/// <summary>
	/// Flag set to 1 from outside this class; Update clears it and jumps straight to the credits.
	/// </summary>
	public static int findujeu = 0;

	//LANGUE
	public static string langue = "en";
	
	public AudioClip son_menu;
	public AudioClip musique_menu_principal;
	public AudioClip musique_intro_images;
	public AudioClip musique_intro_images_bug;
	public AudioClip musique_credits;
	
	/// <summary>
	/// Statics survive scene loads, so gameplay scenes and this menu share them.
	/// </summary>
	public static float score_time = 0;
	public static float time_level = 0;

	public static string level = "niveau_0";
	public static int starting_level = 0;
	public static int score_switches = 0;
	public static int score_levels = 0;
	
	void Awake () {
		temps = Time.time;

	}
	
	/// <summary>
	/// Handles per-frame input and state changes; OnGUI only reads the resulting state and does no
	/// input handling except the timed splash.
	/// </summary>
	void Update () {
		// Any value other than "niveau_0" in the static level is taken as the end of a run: both
		// scores are sent to the host page through ExternalCall and all run statics are reset
		// once, so the block does not fire again on the next frame.
		if(level != "niveau_0")
		{
			Application.ExternalCall("kongregate.stats.submit", "score_switches", score_switches);
			level = "niveau_0";
			score_time = 0;
			time_level = 0;
			score_switches = 0;
			starting_level = 0;
			
			// Level score submission.
			Application.ExternalCall("kongregate.stats.submit", "score_levels", score_levels);
			score_levels = 0;
			
		}
		// Any menu or game key (arrows, ZQSD, WASD, Enter) or a left click hides and locks the
		// mouse cursor; Escape below releases it again.
		if(Input.GetMouseButtonDown (0) || Input.GetKeyDown("left") || Input.GetKeyDown("up") || Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("return") || Input.GetKeyDown("enter") || Input.GetKeyDown("z") || Input.GetKeyDown("q") || Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetKeyDown("a")|| Input.GetKeyDown("w"))
		{
			Screen.showCursor = false;
			Screen.lockCursor = true;
		}
		
		if(Input.GetKeyDown("escape"))
		{
			Screen.showCursor = true;
			Screen.lockCursor = false;

		}
		
		if(findujeu == 1)
		{
			findujeu = 0;
			menu_actuel = "Credits";
		
		}


		
		// The main menu has eight entries that wrap around (going up from 1 gives 8, going down
		// from 8 gives 1). Only the even entries 2, 4, 6 and 8 do something on Enter.
		if(menu_actuel == "Principal")
		{

			if( Input.GetKeyDown("left") || Input.GetKeyDown("up") || Input.GetKeyDown("z") || Input.GetKeyDown("q") || Input.GetKeyDown("a")|| Input.GetKeyDown("w"))
			{
				numero_menu--;
				// Going up sets the source volume to 0.5 and plays at full scale, while going down
				// passes 0.5 as the one-shot scale; OnGUI then sets the source volume again on
				// each call in this state.
				audio.volume = 0.5f;
				son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
				audio.PlayOneShot(son_menu);
				
				if(numero_menu == 0)
					numero_menu = 8;
			}
			if(Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d"))
			{
				numero_menu++;
				son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
				audio.PlayOneShot(son_menu,0.5f);
				if(numero_menu == 9)
					numero_menu = 1;
			}
			
			if(Input.GetKeyDown("return") || Input.GetKeyDown("enter") )
			{
				switch (numero_menu)
				{
					// Starts a new game: the state goes straight to "Intro_images" at image 1 with
					// the slideshow music, and temps is reset so the first image's 4-second timer
					// starts now.
					case 2:
						// BYPASS DU MENU NOUVEAU
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						menu_actuel = "Nouveau";
						menu_actuel = "Intro_images";
						numero_menu = 1;
						starting_level = 1;
						audio.Stop();
						audio.clip = musique_intro_images;
						audio.Play();
						temps = Time.time;
					break;
					// Opens the level picker with the highlight on its first entry.
					case 4:
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						numero_menu = 1;
						menu_actuel = "Niveau";
					break;
					// Opens the credits; this case plays no confirmation sound, unlike the others.
					case 8:
						menu_actuel = "Credits";
						numero_menu = 1;
					break;
					// Switches between "en" and "fr"; any other value is left unchanged. OnGUI
					// shows English artwork for anything that is not "fr".
					case 6:
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						if(langue == "en")
							langue = "fr";
						else if(langue == "fr")
							langue = "en";
					break;
				}
				
			}
		
		}
		else if(menu_actuel == "Niveau")
		{
		
			
			//CHANGEMENT D'OBJET
			
			if( Input.GetKeyDown("left") || Input.GetKeyDown("up") || Input.GetKeyDown("z") || Input.GetKeyDown("q") || Input.GetKeyDown("a")|| Input.GetKeyDown("w"))
			{
				// The level picker has six entries that wrap the same way: 0 becomes 6 and 7
				// becomes 1.
				numero_menu--;
				son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
				audio.PlayOneShot(son_menu,0.5f);
				if(numero_menu == 0)
					numero_menu = 6;
			}
			if(Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d"))
			{
				numero_menu++;
				son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
				audio.PlayOneShot(son_menu,0.5f);
				if(numero_menu == 7)
					numero_menu = 1;
			}
			if(Input.GetKeyDown("return") || Input.GetKeyDown("enter"))
			{
				switch (numero_menu)
				{
					// Entries 1 to 5 record the starting level and load the scene of the same
					// number, for example entry 3 sets starting_level to 3 and loads niveau_3.
					case 1:
						
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						starting_level = 1;
						Application.LoadLevel("niveau_1");
					break;
					case 2:
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						starting_level = 2;
						Application.LoadLevel("niveau_2");
					break;
					case 3:
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						starting_level = 3;
						Application.LoadLevel("niveau_3");
					break;
					case 4:
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						starting_level = 4;
						Application.LoadLevel("niveau_4");
					break;
					case 5:
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						starting_level = 5;
						Application.LoadLevel("niveau_5");
					break;
					case 6:
						son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
						audio.PlayOneShot(son_menu,0.8f);
						// Returns to the main menu with the highlight back on entry 4, the entry
						// that opens this picker.
						numero_menu = 4;
						menu_actuel = "Principal";
					break;
				
				}
				
			}
		}
		else if(menu_actuel == "Nouveau")
		{
			// In this state every forward key or Enter moves the highlight down by one, and 0
			// wraps to 8.
			if(Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
			{
				numero_menu --;
				audio.volume = 	0.5f;
				son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
				audio.PlayOneShot(son_menu);
				if(numero_menu == 0)
					numero_menu = 8;
			}
		}
		else if(menu_actuel == "Credits")
		{
			if(Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
			{
				// Leaving the credits returns to the main menu with the highlight on entry 8, the
				// Credits entry.
				numero_menu = 8;
				menu_actuel = "Principal";
			}
		}
		
		
		else if(menu_actuel == "Intro_images")
		{
		  // Enter skips the slideshow and loads the first level at once.
		  if(Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
		    Application.LoadLevel("niveau_1");
			// The stages use separate ifs up to stage 3, so a stage reached in one frame can run
			// its own block in that same frame. Stage 4 is reached through an else, so it starts a
			// frame later.
			if(numero_menu == 1)
				{
				// Sets the frame threshold that the first flickering image of stage 6 will use.
				temps_intro_max = 12;
					// Image timings: stage 1 lasts 4 s, stage 2 lasts 4 s, stage 3 lasts 3 s,
					// stage 4 lasts 1.5 s and stage 5 lasts 2 s, and each stage restarts temps
					// when it ends.
					if(Time.time - temps >4)
					{
						numero_menu = 2;
						temps = Time.time;
					}
					
				}
			if(numero_menu == 2)
			{
				if(temps_intro == 0)
					temps_intro = 1;
					
					
				if(Time.time - temps >4)
				{
					numero_menu = 3;
					temps = Time.time;
					temps_intro = 0;
				}
			}
			if(numero_menu == 3)
			{
				if(temps_intro == 0)
					temps_intro = 1;
					
				if(Time.time - temps >3)
				{
					numero_menu = 4;
					temps = Time.time;
					temps_intro = 0;
				}
			
			}
			
			else if(numero_menu == 4)
			{
				// Stage 4 swaps the music to the second slideshow track once, guarded by
				// temps_intro, and clears the flag on exit so later stages can use it again.
				if(temps_intro == 0)
				{
					audio.Stop();
					audio.clip = musique_intro_images_bug;
					audio.Play();
					temps_intro = 1;
				}
					
				if(Time.time - temps >1.5f)
				{
					numero_menu = 5;
					temps = Time.time;
					temps_intro = 0;
				}
			
			}
			else if(numero_menu == 5)
			{
				if(Time.time - temps >2)
				{
					numero_menu = 6;
					temps = Time.time;
					temps_intro = 0;
				}
			
			}
			else if(numero_menu >=6)
			{

				// temps_intro is 0 when stage 6 starts and after every advance, so the sound plays
				// each time the image changes.
				if(temps_intro ==0)
				{
					son_menu = (AudioClip)Resources.Load("Sounds/EnigmeValise1");
					audio.PlayOneShot(son_menu);
				}
				temps_intro ++;
				if(temps_intro >= temps_intro_max)
				{
					temps_intro = 0;
					numero_menu ++;
					
					// The interval between images shrinks as time passes. For example, after 1 s
					// the next image waits 7 frames and after 3 s it waits 1 frame; past about
					// 3.33 s the value is negative, so the image changes every frame. Images cycle
					// 6, 7, 8, then 6 again.
					temps_intro_max = 10 - (Time.time - temps)*3;
					print(temps_intro_max);
					if(numero_menu >8)
						numero_menu = 6;
				}
			
				// After 4 s in the flicker stages the first level is loaded, whatever image is
				// showing.
				if(Time.time - temps >4)
				{
					numero_menu = 7;
					Application.LoadLevel("niveau_1");
				}
			
			
			
			}
			
		}
		
		
		
		
	
	
	}
	
	/// <summary>
	/// Chooses the textures and the music for the current state on every OnGUI call, then paints
	/// the background onto the object named "CC" and draws the foreground image.
	/// </summary>
	void OnGUI()
	{
		//MENU INTRO AVEC CHANGEMENTS D'IMAGES
		if(menu_actuel == "Intro")
		{
			// Advances the splash frame each time temps falls behind the clock, moving it forward
			// 0.1 s per step. The four frames loop 1 to 4 about ten times a second.
			if(temps<Time.time)
			{
				numero_menu++;
				temps += 0.1f;
			}
			if(numero_menu >4)
				numero_menu = 1;
						
			switch (numero_menu)
			{
				case 1:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/ENJMIN1");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
				break;
				case 2:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/ENJMIN2");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
				break;
				case 3:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/ENJMIN3");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
				break;
				case 4:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/ENJMIN4");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
				break;
			}
			
			// Time.time counts from the start of the application. The splash volume fades from 1
			// at 0.5 s to 0.25 at 2 s (for example 1.25 − 1.0/2 = 0.75 at 1 s). After 2 s the
			// state becomes the main menu. If this scene is loaded again later, Time.time is
			// already past 2, so the first OnGUI call goes straight to the main menu.
			if(Time.time > 0.5f)
				audio.volume = 1.25f - 	Time.time / 2;
				
			//MENU PRINCIPAL
			if(Time.time >2)
			{	
				audio.volume = 1;
				menu_actuel = "Principal";
				audio.clip = musique_menu_principal;
				audio.Play();
			}
			
		}
		
		//MENU PRINCIPAL AVEC CHANGEMENTS D'IMAGES
		else if(menu_actuel == "Principal")
		{
			// The volume sways between about 0.43 and 0.77 (0.6 ± 1/6).
			audio.volume = 0.6f + Mathf.Sin(Time.time-2)/6;
			// The clip is only set and restarted when it differs, so the menu music keeps playing
			// across calls but restarts after the credits or the slideshow music.
			if(audio.clip != musique_menu_principal)
			{
				audio.clip = musique_menu_principal;
				audio.Play();
			}
			
			//LANGUE
			if(langue == "fr")
			{
				//LANGUE EN FRANCAIS
				switch (numero_menu)
				{
					case 1:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre1_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");//GRIS VERT
					break;
					case 2:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre2_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu2");//ROUGE
					break;
					case 3:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre3_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu3");
					break;
					case 4:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre4_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
					break;
					case 5:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre5_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu5");
					break;
					case 6:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre6_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu6");
					break;
					case 7:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre7_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu7");
					break;
					case 8:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre8_fr");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu8");
					break;
				}
				
			}
			else
			{
				//LANGUE EN ANGLAIS
				switch (numero_menu)
				{
					case 1:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre1_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
					break;
					case 2:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre2_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu2");
					break;
					case 3:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre3_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu3");
					break;
					case 4:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre4_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
					break;
					case 5:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre5_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu5");
					break;
					case 6:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre6_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu6");
					break;
					case 7:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre7_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu7");
					break;
					case 8:
					texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre8_en");
					texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu8");
					break;
				}
			}
		}
		//MENU DE SELECTION DE NIVEAUX
		else if(menu_actuel == "Niveau")
		{
			audio.volume = 0.6f + Mathf.Sin(Time.time-2)/6;
			if(audio.clip != musique_menu_principal)
			{
				audio.clip = musique_menu_principal;
				audio.Play();
			}
			
			// The level picker uses one background for every entry; only the foreground image
			// depends on the highlighted entry and the language.
			if(langue == "fr")
				{	
					//CHANGEMENT D'IMAGES NIVEAUX FRANCAIS
					switch (numero_menu)
					{
						case 1:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b1_fr");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 2:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b2_fr");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 3:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b3_fr");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 4:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b4_fr");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 5:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b5_fr");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 6:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b6_fr");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
					}
				}
				else
				{
					//CHANGMENT D'IMAGES NIVEAU ANGLAIS
					switch (numero_menu)
					{
						case 1:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b1_en");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 2:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b2_en");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 3:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b3_en");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 4:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b4_en");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 5:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b5_en");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
						case 6:
						texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b6_en");
						texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
						break;
					}
				}
		}
		//IMAGE DES CRÉDITS
		else if(menu_actuel == "Credits")
		{
			//BRUIT DES CRÉDITS
			audio.volume = 0.8f;
			// Starts the credits track once, as with the menu music.
			if(audio.clip != musique_credits)
			{
				audio.clip = musique_credits;
				audio.Play();
			}
			
			texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Credits");
			texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu0");
		}
		//SEQUENCE INTERACTIVE POUR LE MENU INTERACTIF
		else if(menu_actuel == "Intro_images")
		{
			// Images 1 to 8 follow the stage number set by Update; entry 7 is drawn only in the
			// flicker stages.
			switch (numero_menu)
			{
				case 1:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro1");
				break;
				case 2:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro2");
				break;
				case 3:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro3");
				break;
				case 4:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro4");
				break;
				case 5:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro5");
				break;
				case 6:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro6");
				break;
				case 7:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro7");
				break;
				case 8:
				texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro8");
				break;
			}
			
			
			texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu0");
		}
		
			
				
		//GESTION DU FOND UNI
			gui_fond_uni = new Rect(0,0,10000,7000);
						
			// The scene must contain an object named "CC" with a renderer; its material's main
			// texture becomes the background chosen above.
			target_fond_uni = GameObject.Find("CC");
			target_fond_uni.transform.renderer.material.mainTexture = texture_fond_uni;
		
		
		// DIMENSIONS
		if(taille_fond_x > transform.camera.pixelWidth)
		{
			gui_menu = new Rect(0,0,transform.camera.pixelWidth,transform.camera.pixelHeight);
			GUI.Box(gui_menu,texture_affichage_menu,style_affichage_menu);
		}	
		else if(taille_fond_y > transform.camera.pixelHeight)
		{
			gui_menu = new Rect(0,0,transform.camera.pixelWidth,transform.camera.pixelHeight);
			GUI.Box(gui_menu,texture_affichage_menu,style_affichage_menu);	
		}
		else
		{
			gui_menu = new Rect(0,0,transform.camera.pixelWidth,transform.camera.pixelHeight);
			GUI.Box(gui_menu,texture_affichage_menu,style_affichage_menu);	
		}
			
	}
	
	void Main () {
	
		Screen.showCursor = false;
		Screen.lockCursor = true;
	}
}
