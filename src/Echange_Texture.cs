/*
 * Reads level layout from named marker objects at startup. Awake finds each marker by name, stores
 * the per-axis distance between two opposite markers as level limits, takes axis offsets from
 * three more markers and takes loop counts from one marker's coordinates. These values are kept
 * boxed as object, so any reader must cast them back to float. The other fields hold assets,
 * dialogue and raycast state that this method leaves at their defaults.
 */
using UnityEngine;

[System.Serializable]
public partial class Echange_Texture : MonoBehaviour {

	public Transform target;	

	public string nom_du_niveau;
	public string lien_texture_avec_prefixe = "";
	public string lien_texture_complete = "";
	public object temp_nom_texture;

	/// <summary>
	/// Static, so these counters are shared by every instance and keep their values across
	/// instances.
	/// </summary>
	public static int evolution_dialogue_pnj = 0;
	public static int niveau_dialogue = 1;
	public static int les_deux_sacs = 0;
	
	public Texture texture_inventaire;
	public object gui_inventaire;
	public Texture texture_curseur_central;
	public object gui_curseur_central;
	public GUIStyle style_affichage_dialogue;
	public GUIStyle style_affichage_dialogue_ombre;
	public GUIStyle style_affichage_inventaire;
	public GUIStyle style_affichage_fond_dialogue;
	
	public object gui_fond;
	public Texture texture_gui_gauche;
	public Texture texture_gui_droite;
	public Texture texture_gui_gauche_max;
	public Texture texture_gui_droite_max;
	
	public Texture mur_sol_plafond;
	public AudioClip son_pose_texture;
	public int mouse_down = 0;
	public int vise_une_texture = 0;
	public RaycastHit mur_cible;
	public string mur_cible_nom = "";
	/// <summary>
	/// Starts at -1.
	/// </summary>
	public float mur_cible_distance = 1 * -1;
	
	public string texte_dialogue_pnj = "";
	public string texte_dialogue_pnj_en = "";
	public string texte_dialogue_pnj_fr = "";
	
	public int dialogue_fax_branche = 0;
	public int dialogue_fax_pose_a_cote = 0;
	public int dialogue_porte_pose_a_cote = 0;
	
	public object texture_echangeable;
	
	public Ray ray_combo_test;
	public RaycastHit special_ray_combo_cible;
	public RaycastHit ray_combo_cible;
	
	public object target_boucle_xyz;
	public object limite_niveau_distance_x;
	public object limite_niveau_distance_y;
	public object limite_niveau_distance_z;
	
	public object ajustement_x_y;
	public object ajustement_x_z;
	public object ajustement_y_x;
	public object ajustement_y_z;
	public object ajustement_z_x;
	public object ajustement_z_y;
	
	public object nb_boucles_x;
	public object nb_boucles_y;
	public object nb_boucles_z;
	
	public object rand_eau;
	
	public object cadre_selection;
	
	public float animation_declenchement_suivant;
	
	/// <summary>
	/// Every marker must exist and be active, because GameObject.Find returns null otherwise and
	/// the transform access would then throw.
	/// </summary>
	public void Awake(){
		animation_declenchement_suivant = Time.time;
		target_boucle_xyz = GameObject.Find("Boucle xyz");
		// The first marker's coordinates are only temporary here; they are overwritten below with
		// the distance to the opposite marker.
		limite_niveau_distance_x = ((GameObject)target_boucle_xyz).transform.position.x;
		limite_niveau_distance_y = ((GameObject)target_boucle_xyz).transform.position.y;
		limite_niveau_distance_z = ((GameObject)target_boucle_xyz).transform.position.z;
		
		target_boucle_xyz = GameObject.Find("Boucle -xyz");
		// Because of Mathf.Abs the result is a distance and never negative: with "Boucle xyz" at
		// x=10 and "Boucle -xyz" at x=-10, the x limit becomes |10 - (-10)| = 20.
		limite_niveau_distance_x = Mathf.Abs((float)limite_niveau_distance_x - ((GameObject)target_boucle_xyz).transform.position.x);
		limite_niveau_distance_y = Mathf.Abs((float)limite_niveau_distance_y - ((GameObject)target_boucle_xyz).transform.position.y);
		limite_niveau_distance_z = Mathf.Abs((float)limite_niveau_distance_z - ((GameObject)target_boucle_xyz).transform.position.z);
		
		// Each of these markers supplies only its two coordinates off its own axis; the third
		// coordinate is ignored.
		target_boucle_xyz = GameObject.Find("Boucle x_yz");
		ajustement_x_y = ((GameObject)target_boucle_xyz).transform.position.y;
		ajustement_x_z = ((GameObject)target_boucle_xyz).transform.position.z;
		target_boucle_xyz = GameObject.Find("Boucle y_xz");
		ajustement_y_x = ((GameObject)target_boucle_xyz).transform.position.x;
		ajustement_y_z = ((GameObject)target_boucle_xyz).transform.position.z;
		target_boucle_xyz = GameObject.Find("Boucle z_xy");
		ajustement_z_x = ((GameObject)target_boucle_xyz).transform.position.x;
		ajustement_z_y = ((GameObject)target_boucle_xyz).transform.position.y;

		// This marker's position is not used as a place: its x, y and z values are read as the
		// loop counts for each axis.
		target_boucle_xyz = GameObject.Find("Nombre de Boucles");
		nb_boucles_x = ((GameObject)target_boucle_xyz).transform.position.x;
		nb_boucles_y = ((GameObject)target_boucle_xyz).transform.position.y;
		nb_boucles_z = ((GameObject)target_boucle_xyz).transform.position.z;
		
		// The reference is stored as object, so callers must cast it to GameObject.
		cadre_selection = GameObject.Find("Cadre");
	}
}
