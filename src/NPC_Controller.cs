/*
 * A subclass of PlayerController for non-player characters: it tags itself as an NPC in Awake and
 * overrides playerAppearance to dress the model. The outfit comes from NPC_type, which decides
 * which body-part children under playerObj stay visible and which materials they get.
 */
using UnityEngine;

/* MAIN NPC CONTROLLER */
public class NPC_Controller : PlayerController {
	
	/// <summary>
	/// Patrol has no branch in playerAppearance, so a Patrol keeps every part active with its
	/// existing materials.
	/// </summary>
	public enum NPC {Commander, Traitor, Fidelis, Patrol};
	public NPC NPC_type = NPC.Commander;
	
	private GameObject hairBase, hairLong, hat, shades, spectacles, cape, waistCape;
	
	public Material matCommander;
	public Material matTraitor;
	public Material matFidelis;
	public Material matHat;
	[HideInInspector]
	public Transform nodeLastTouched;
	
	void Awake()
	{
		myPlayerNumber = PlayerNumber.NPC;
	}
	
	public override void playerAppearance()
	{
		// Transform.Find returns null for a missing path, so every one of these children must
		// exist or the .gameObject access throws.
		player = playerObj.Find("Player/NPC").gameObject;
		head = playerObj.Find("Player/NPC_Head").gameObject;
		hairBase = playerObj.Find("Player/NPC_Hair").gameObject;
		hairLong = playerObj.Find("Player/NPC_LongHair").gameObject;
		hat = playerObj.Find("Player/NPC_Hat").gameObject;
		shades = playerObj.Find("Player/NPC_Shades").gameObject;
		spectacles = playerObj.Find("Player/NPC_Spectacles").gameObject;
		cape = playerObj.Find("Player/NPC_Cape").gameObject;
		waistCape = playerObj.Find("Player/NPC_Waist_Cape").gameObject;
		
		// Each branch hides the parts that type doesn't wear and recolours only the parts it
		// keeps.
		if (NPC_type == NPC.Commander){
			hairLong.SetActive(false);
			spectacles.SetActive(false);
			cape.SetActive(false);
			waistCape.SetActive(false);
			player.renderer.material = matCommander;
			head.renderer.material = matCommander;
			hairBase.renderer.material = matCommander;
			hat.renderer.material = matHat;
		}
		else if (NPC_type == NPC.Traitor){
			hairLong.SetActive(false);
			shades.SetActive(false);
			waistCape.SetActive(false);
			hat.SetActive(false);
			player.renderer.material = matTraitor;
			head.renderer.material = matTraitor;
			hairBase.renderer.material = matTraitor;
			cape.renderer.material = matTraitor;
		}
		else if (NPC_type == NPC.Fidelis){
			spectacles.SetActive(false);
			cape.SetActive(false);
			hat.SetActive(false);
			shades.SetActive(false);
			player.renderer.material = matFidelis;
			head.renderer.material = matFidelis;
			hairBase.renderer.material = matFidelis;
			waistCape.renderer.material = matFidelis;
			hairLong.renderer.material = matFidelis;
			
		}
	}
}
