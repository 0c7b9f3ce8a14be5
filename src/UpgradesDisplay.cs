/*
 * Shows the upgrade level of the selected car's engine, suspension and brakes by switching each
 * level's label and sprite on or off. Every frame, Update reads three PlayerPrefs integers keyed
 * by MenuScript.carcounter and sets all eight widgets of each category to match. Nothing is
 * cached, so a changed key or a newly selected car shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradesDisplay : MonoBehaviour
{

	/// <summary>
	/// Widgets come in pairs for levels 2 to 5, a PL label and an SP sprite, and exactly one of
	/// each pair is enabled after a recognised level is applied.
	/// </summary>
	public UILabel engineLV2PL;
	public UILabel engineLV3PL;
	public UILabel engineLV4PL;
	public UILabel engineLV5PL;

	public UISprite engineLV2SP;
	public UISprite engineLV3SP;
	public UISprite engineLV4SP;
	public UISprite engineLV5SP;

	/// <summary>
	/// Suspension labels, shown for levels above the saved HANDLINGLEVEL; the suspension widgets
	/// take their level from the handling key.
	/// </summary>
	public UILabel suspensionLV2PL;
	public UILabel suspensionLV3PL;
	public UILabel suspensionLV4PL;
	public UILabel suspensionLV5PL;
	
	/// <summary>
	/// Suspension sprites, enabled up to the saved HANDLINGLEVEL.
	/// </summary>
	public UISprite suspensionLV2SP;
	public UISprite suspensionLV3SP;
	public UISprite suspensionLV4SP;
	public UISprite suspensionLV5SP;

	/// <summary>
	/// Brake labels, shown for levels above the saved BRAKELEVEL.
	/// </summary>
	public UILabel brakesLV2PL;
	public UILabel brakesLV3PL;
	public UILabel brakesLV4PL;
	public UILabel brakesLV5PL;
	
	/// <summary>
	/// Brake sprites, enabled for levels 2 up to the saved BRAKELEVEL.
	/// </summary>
	public UISprite brakesLV2SP;
	public UISprite brakesLV3SP;
	public UISprite brakesLV4SP;
	public UISprite brakesLV5SP;

	/// <summary>
	/// Empty; all work is done in Update.
	/// </summary>
	void Start ()
	{
	
	}
	
	/// <summary>
	/// The three switches are independent, so an unrecognised value in one key leaves only that
	/// category's widgets unchanged.
	/// </summary>
	void Update ()
	{
		// For example, carcounter 3 reads CAR3SPEEDLEVEL, which drives the engine widgets.
		switch(PlayerPrefs.GetInt("CAR"+MenuScript.carcounter+"SPEEDLEVEL"))
		{
		// Each case shows sprites for levels 2 up to itself and labels above it, so level 1 turns
		// all levels back to labels. Values outside 1 to 5, including 0 for a key that is missing,
		// leave the display unchanged.
		case 1:
			engineLV5PL.enabled = true;
			engineLV5SP.enabled = false;
			engineLV4PL.enabled = true;
			engineLV4SP.enabled = false;
			engineLV3PL.enabled = true;
			engineLV3SP.enabled = false;
			engineLV2PL.enabled = true;
			engineLV2SP.enabled = false;
			break;
		case 2:
			engineLV5PL.enabled = true;
			engineLV5SP.enabled = false;
			engineLV4PL.enabled = true;
			engineLV4SP.enabled = false;
			engineLV3PL.enabled = true;
			engineLV3SP.enabled = false;
			engineLV2PL.enabled = false;
			engineLV2SP.enabled = true;
			break;
		// Level 3 example: LV2 and LV3 show sprites, while LV4 and LV5 show labels.
		case 3:
			engineLV5PL.enabled = true;
			engineLV5SP.enabled = false;
			engineLV4PL.enabled = true;
			engineLV4SP.enabled = false;
			engineLV3PL.enabled = false;
			engineLV3SP.enabled = true;
			engineLV2PL.enabled = false;
			engineLV2SP.enabled = true;
			break;
		case 4:
			engineLV5PL.enabled = true;
			engineLV5SP.enabled = false;
			engineLV4PL.enabled = false;
			engineLV4SP.enabled = true;
			engineLV3PL.enabled = false;
			engineLV3SP.enabled = true;
			engineLV2PL.enabled = false;
			engineLV2SP.enabled = true;
			break;
		// Level 5 is the top case: all four sprites are shown and no labels.
		case 5:
			engineLV5PL.enabled = false;
			engineLV5SP.enabled = true;
			engineLV4PL.enabled = false;
			engineLV4SP.enabled = true;
			engineLV3PL.enabled = false;
			engineLV3SP.enabled = true;
			engineLV2PL.enabled = false;
			engineLV2SP.enabled = true;
			break;
		}
		
		// Same pattern as the speed switch, applied to the suspension widgets; each case writes
		// all eight widgets, so the order of assignments inside a case has no effect.
		switch(PlayerPrefs.GetInt("CAR"+MenuScript.carcounter+"HANDLINGLEVEL"))
		{
		case 1:
			suspensionLV5PL.enabled = true;
			suspensionLV5SP.enabled = false;
			suspensionLV4PL.enabled = true;
			suspensionLV4SP.enabled = false;
			suspensionLV3PL.enabled = true;
			suspensionLV3SP.enabled = false;
			suspensionLV2PL.enabled = true;
			suspensionLV2SP.enabled = false;
			break;
		case 2:
			suspensionLV5PL.enabled = true;
			suspensionLV5SP.enabled = false;
			suspensionLV4PL.enabled = true;
			suspensionLV4SP.enabled = false;
			suspensionLV3PL.enabled = true;
			suspensionLV3SP.enabled = false;
			suspensionLV2PL.enabled = false;
			suspensionLV2SP.enabled = true;
			break;
		case 3:
			suspensionLV5PL.enabled = true;
			suspensionLV5SP.enabled = false;
			suspensionLV4PL.enabled = true;
			suspensionLV4SP.enabled = false;
			suspensionLV3PL.enabled = false;
			suspensionLV3SP.enabled = true;
			suspensionLV2PL.enabled = false;
			suspensionLV2SP.enabled = true;
			break;
		case 4:
			suspensionLV5PL.enabled = true;
			suspensionLV5SP.enabled = false;
			suspensionLV4PL.enabled = false;
			suspensionLV4SP.enabled = true;
			suspensionLV3PL.enabled = false;
			suspensionLV3SP.enabled = true;
			suspensionLV2PL.enabled = false;
			suspensionLV2SP.enabled = true;
			break;
		case 5:
			suspensionLV5PL.enabled = false;
			suspensionLV5SP.enabled = true;
			suspensionLV4PL.enabled = false;
			suspensionLV4SP.enabled = true;
			suspensionLV3PL.enabled = false;
			suspensionLV3SP.enabled = true;
			suspensionLV2PL.enabled = false;
			suspensionLV2SP.enabled = true;
			break;
		}
		
		// Same pattern again for the brake widgets, read from CARnBRAKELEVEL where n is
		// carcounter.
		switch(PlayerPrefs.GetInt("CAR"+MenuScript.carcounter+"BRAKELEVEL"))
		{
		case 1:
			brakesLV5PL.enabled = true;
			brakesLV5SP.enabled = false;
			brakesLV4PL.enabled = true;
			brakesLV4SP.enabled = false;
			brakesLV3PL.enabled = true;
			brakesLV3SP.enabled = false;
			brakesLV2PL.enabled = true;
			brakesLV2SP.enabled = false;
			break;
		case 2:
			brakesLV5PL.enabled = true;
			brakesLV5SP.enabled = false;
			brakesLV4PL.enabled = true;
			brakesLV4SP.enabled = false;
			brakesLV3PL.enabled = true;
			brakesLV3SP.enabled = false;
			brakesLV2PL.enabled = false;
			brakesLV2SP.enabled = true;
			break;
		case 3:
			brakesLV5PL.enabled = true;
			brakesLV5SP.enabled = false;
			brakesLV4PL.enabled = true;
			brakesLV4SP.enabled = false;
			brakesLV3PL.enabled = false;
			brakesLV3SP.enabled = true;
			brakesLV2PL.enabled = false;
			brakesLV2SP.enabled = true;
			break;
		case 4:
			brakesLV5PL.enabled = true;
			brakesLV5SP.enabled = false;
			brakesLV4PL.enabled = false;
			brakesLV4SP.enabled = true;
			brakesLV3PL.enabled = false;
			brakesLV3SP.enabled = true;
			brakesLV2PL.enabled = false;
			brakesLV2SP.enabled = true;
			break;
		case 5:
			brakesLV5PL.enabled = false;
			brakesLV5SP.enabled = true;
			brakesLV4PL.enabled = false;
			brakesLV4SP.enabled = true;
			brakesLV3PL.enabled = false;
			brakesLV3SP.enabled = true;
			brakesLV2PL.enabled = false;
			brakesLV2SP.enabled = true;
			break;
		}
	}
}
