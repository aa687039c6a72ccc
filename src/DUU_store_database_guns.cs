/*
 * Fills in the guns page of a store panel for whatever item a ray from this object is pointing at.
 * Each frame Update casts a ray along negative Z, and when the hit object's name starts with "gun"
 * it calls Item_Info. Item_Info reads static tables from itemDB and the player's state string for
 * that item from Stuff.items_list. It then sizes three layers per stat bar, lights the level stars
 * and chooses which upgrade, buy, gold, locked or maxed button shows. It also writes the name,
 * selection, price and button text into static fields on Stuff and Track. Start must run first,
 * because Item_Info writes only through the UI references that Start caches by scene path.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Start overwrites every UI reference it looks up, so Inspector values in those fields do not
/// survive the start of play.
/// </summary>
[Serializable]
public class DUU_store_database_guns : MonoBehaviour
{
	/// <summary>
	/// Name of the object hit by the latest successful raycast. A frame with no hit leaves the old
	/// value here.
	/// </summary>
	public string hit_item;

	/// <summary>
	/// Filled by Physics.Raycast in Update; only the name of its transform is read.
	/// </summary>
	public RaycastHit hit;

	/// <summary>
	/// Its text is copied into Stuff.item_name and used to build Stuff.buy_text, so Item_Info sets
	/// it before either of those.
	/// </summary>
	public UILabel title;

	public UISprite picture;

	/// <summary>
	/// The same scene object as picture, kept as a GameObject so Item_Info can set its scale from
	/// itemDB.spriteSize.
	/// </summary>
	public GameObject picturetrans;

	public GameObject buybutton;

	public GameObject buyammo;

	/// <summary>
	/// Shown only for the "5mi" item state.
	/// </summary>
	public GameObject maxed_out;

	/// <summary>
	/// Shown only when the player's level is below the item's unlock level.
	/// </summary>
	public GameObject locked_button;

	public GameObject padlock;

	public GameObject star_level;

	/// <summary>
	/// Shown for items not yet held that are either gold-only or level-locked; Item_Info moves it
	/// to a different height in each case.
	/// </summary>
	public GameObject gold_buy_button;

	public UILabel goldbutton_text;

	public UILabel buybutton_text;

	public UILabel buybutton_label;

	public UILabel buyammo_text;

	public UILabel lockedlevel_text;

	public int repair_cost;

	public int hitpoints;

	/// <summary>
	/// Recomputed on every Item_Info call, from the item tables and the current state.
	/// </summary>
	public int bin;

	public int aws;

	/// <summary>
	/// Set only in the branch for items in none of the listed states.
	/// </summary>
	public int lux;

	public int na;

	/// <summary>
	/// Parent objects of the accuracy, clip and reload-speed bars and labels. They are shown only
	/// for ids below melee_ID.
	/// </summary>
	public GameObject bar_accuracy;

	public GameObject bar_clip;

	public GameObject bar_reloadspeed;

	public GameObject label_accuracy;

	public GameObject label_clip;

	public GameObject label_reloadspeed;

	/// <summary>
	/// Base layer of each stat bar. Its x scale is set from the item's stat in itemDB.
	/// </summary>
	public GameObject damage;

	public GameObject accuracy;

	public GameObject range;

	public GameObject firerate;

	public GameObject clip;

	public GameObject reloadspeed;

	/// <summary>
	/// Background layer of each bar. Its width is a fixed multiple of the base layer.
	/// </summary>
	public GameObject damage_M;

	public GameObject accuracy_M;

	public GameObject range_M;

	public GameObject firerate_M;

	public GameObject clip_M;

	public GameObject reloadspeed_M;

	/// <summary>
	/// Upgrade layer of each bar. Its width depends on the item state: 1 when not upgraded, a
	/// growing multiple of the base layer per level, or equal to the _M layer.
	/// </summary>
	public GameObject damage_U;

	public GameObject accuracy_U;

	public GameObject range_U;

	public GameObject firerate_U;

	public GameObject clip_U;

	public GameObject reloadspeed_U;

	public UILabel ammo_text;

	/// <summary>
	/// Five star sprites. Item_Info lights the first N of them, white and opaque, for state sN and
	/// dims the rest to black at alpha 0.28.
	/// </summary>
	public UISprite star_0;

	public UISprite star_1;

	public UISprite star_2;

	public UISprite star_3;

	public UISprite star_4;

	/// <summary>
	/// Parsed from the hit object's name. It indexes every itemDB array and Stuff.items_list.
	/// </summary>
	public int gun_ID;

	/// <summary>
	/// Threshold id: items below it get the accuracy, clip and reload bars and the ammo controls;
	/// items at or above it do not.
	/// </summary>
	public int melee_ID = 36;

	/// <summary>
	/// Binds every UI reference by its absolute scene path. GameObject.Find returns only active
	/// objects, so each of these paths must exist and be active when Start runs, or the following
	/// GetComponent calls have nothing to work on.
	/// </summary>
	public virtual void Start()
	{
		title = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Label_title").GetComponent(typeof(UILabel)) as UILabel;
		picture = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/weapon_image").GetComponent(typeof(UISprite)) as UISprite;
		// Same path as picture one line above; this keeps the GameObject rather than the sprite.
		picturetrans = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/weapon_image");
		buybutton = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_buy");
		buybutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_buy/Label").GetComponent(typeof(UILabel)) as UILabel;
		buybutton_label = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_buy/Label_buy").GetComponent(typeof(UILabel)) as UILabel;
		buyammo = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/Button_buy_ammo");
		buyammo_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/Button_buy_ammo/Label_price").GetComponent(typeof(UILabel)) as UILabel;
		maxed_out = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_maxed");
		locked_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_locked");
		lockedlevel_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_locked/Label_level").GetComponent(typeof(UILabel)) as UILabel;
		padlock = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/padlock");
		gold_buy_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_gold_buy");
		goldbutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Button_gold_buy/Label").GetComponent(typeof(UILabel)) as UILabel;
		ammo_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/Label_ammo").GetComponent(typeof(UILabel)) as UILabel;
		star_level = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Star_level");
		star_0 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Star_level/star_0").GetComponent(typeof(UISprite)) as UISprite;
		star_1 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Star_level/star_1").GetComponent(typeof(UISprite)) as UISprite;
		star_2 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Star_level/star_2").GetComponent(typeof(UISprite)) as UISprite;
		star_3 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Star_level/star_3").GetComponent(typeof(UISprite)) as UISprite;
		star_4 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/Buttons/Star_level/star_4").GetComponent(typeof(UISprite)) as UISprite;
		bar_accuracy = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_accuracy");
		bar_clip = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_clip");
		bar_reloadspeed = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_reloadspeed");
		label_accuracy = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/Label_accuracy");
		label_clip = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/Label_clip");
		label_reloadspeed = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/Label_reloadspeed");
		// For each stat bar, the "default" child goes to the bare field, the "Background" child to
		// the _M field and the "upgrade" child to the _U field.
		damage = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_damage/default");
		accuracy = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_accuracy/default");
		range = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_range/default");
		firerate = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_firerate/default");
		clip = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_clip/default");
		reloadspeed = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_reloadspeed/default");
		damage_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_damage/Background");
		accuracy_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_accuracy/Background");
		range_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_range/Background");
		firerate_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_firerate/Background");
		clip_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_clip/Background");
		reloadspeed_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_reloadspeed/Background");
		damage_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_damage/upgrade");
		accuracy_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_accuracy/upgrade");
		range_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_range/upgrade");
		firerate_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_firerate/upgrade");
		clip_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_clip/upgrade");
		reloadspeed_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_all/Group_guns/gun_info/bar_reloadspeed/upgrade");
	}

	/// <summary>
	/// Runs every frame, so Item_Info also re-runs every frame while the ray stays on a gun object,
	/// and the panel is rebuilt each time.
	/// </summary>
	public virtual void Update()
	{
		// The ray starts at this object's position, points along world negative Z and has no
		// length limit; only the first collider hit counts.
		if (Physics.Raycast(transform.position, -Vector3.forward, out hit))
		{
			hit_item = hit.transform.name;
			// A hit object whose name lacks the "gun" prefix leaves the panel exactly as the last
			// call set it.
			if (hit_item.Substring(0, 3) == "gun") Item_Info();
		}
		else
		{
			// With no hit, only the title and the buy-ammo button are cleared; every other widget
			// keeps its last state.
			title.text = string.Empty;
			buyammo.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// Builds the whole panel for one item. It first sets the base and Background bar widths from
	/// itemDB, then branches on the item's state string to set price, stars, buttons and upgrade
	/// widths. It ends by clamping damage widths and applying fixed widths for certain ids. Later
	/// steps read widths written by earlier ones, so reordering the blocks changes the result.
	/// </summary>
	public virtual void Item_Info()
	{
		// The id is whatever follows the three-letter prefix; for example, "gun12" gives 12.
		gun_ID = UnityBuiltins.parseInt(hit_item.Substring(3));
		title.text = itemDB.name[gun_ID];
		Stuff.item_name = title.text;
		picture.spriteName = "gun" + gun_ID;
		picturetrans.transform.localScale = itemDB.spriteSize[gun_ID];
		Stuff.selected_item = hit_item;
		// Selects the branch below: "s0" to "s4" upgrade levels, "5mi", or anything else for an
		// item not yet held.
		string item_state = Stuff.items_list[gun_ID];
		Vector3 scale;
		if (gun_ID < melee_ID)
		{
			// The buy-ammo price is written only when entry 74 of Stuff.items_list differs from
			// the fixed string. The same test gates the buy-ammo button in every held state below.
			if (Stuff.items_list[74] != "51e53257") buyammo_text.text = string.Empty + itemDB.ammo_cost[gun_ID];
			bar_accuracy.SetActiveRecursively(true);
			bar_clip.SetActiveRecursively(true);
			bar_reloadspeed.SetActiveRecursively(true);
			label_accuracy.SetActiveRecursively(true);
			label_clip.SetActiveRecursively(true);
			label_reloadspeed.SetActiveRecursively(true);
			scale = accuracy.transform.localScale;
			// Accuracy width falls as the stored value grows; for example, 0.05 gives 0.15 / 0.05
			// × 28.888 = 86.664.
			scale.x = 0.15f / itemDB.accuracy[gun_ID] * 28.888f;
			accuracy.transform.localScale = scale;
			scale = clip.transform.localScale;
			// For example, a clip size of 30 gives 30 × 1.4444 = 43.332.
			scale.x = itemDB.clipsize[gun_ID] * 1.4444f;
			clip.transform.localScale = scale;
			scale = reloadspeed.transform.localScale;
			// Reload width falls as the stored value grows; for example, 2 gives 8 / 2 × 81.25 =
			// 325.
			scale.x = 8f / itemDB.reloadspeed[gun_ID] * 81.25f;
			reloadspeed.transform.localScale = scale;
			// Each Background layer is 1.5 × the base width just set above, so these lines must
			// follow the base-layer writes.
			scale = accuracy_M.transform.localScale;
			scale.x = accuracy.transform.localScale.x * 1.5f;
			accuracy_M.transform.localScale = scale;
			scale = clip_M.transform.localScale;
			scale.x = clip.transform.localScale.x * 1.5f;
			clip_M.transform.localScale = scale;
			scale = reloadspeed_M.transform.localScale;
			scale.x = reloadspeed.transform.localScale.x * 1.5f;
			reloadspeed_M.transform.localScale = scale;
			// For these ids the Background range is 1.25 × itemDB.range; the else branch uses 1 ×
			// itemDB.range.
			scale = range_M.transform.localScale;
			scale.x = itemDB.range[gun_ID] * 1.25f;
			range_M.transform.localScale = scale;
		}
		else
		{
			// For ids at or above melee_ID, the accuracy, clip and reload layers are hidden and
			// keep whatever widths an earlier call gave them.
			bar_accuracy.SetActiveRecursively(false);
			bar_clip.SetActiveRecursively(false);
			bar_reloadspeed.SetActiveRecursively(false);
			label_accuracy.SetActiveRecursively(false);
			label_clip.SetActiveRecursively(false);
			label_reloadspeed.SetActiveRecursively(false);
			scale = range_M.transform.localScale;
			scale.x = itemDB.range[gun_ID];
			range_M.transform.localScale = scale;
		}
		// For example, a damage of 100 gives 82.667 before the 680 clamp further down.
		scale = damage.transform.localScale;
		scale.x = itemDB.damage[gun_ID] * 0.82667f;
		damage.transform.localScale = scale;
		scale = firerate.transform.localScale;
		// Fire-rate width falls as the stored value grows; for example, 0.1 gives 1 / 0.1 × 26 =
		// 260.
		scale.x = 1f / itemDB.firerate[gun_ID] * 26f;
		firerate.transform.localScale = scale;
		scale = range.transform.localScale;
		scale.x = itemDB.range[gun_ID];
		range.transform.localScale = scale;
		// Damage Background is 1.5 × base and fire-rate Background is 1.25 × base, both read after
		// the base widths above are written.
		scale = damage_M.transform.localScale;
		scale.x = damage.transform.localScale.x * 1.5f;
		damage_M.transform.localScale = scale;
		scale = firerate_M.transform.localScale;
		scale.x = firerate.transform.localScale.x * 1.25f;
		firerate_M.transform.localScale = scale;
		// Level 0: the upgrade price is derived from itemDB.bin alone, no stars are lit and every
		// upgrade layer is set to width 1.
		if (item_state == "s0")
		{
			// bin is derived from itemDB.aws and aws from itemDB.bin, using fixed offsets. States
			// s1 to s4 repeat these formulas and add 0.2 × cashprice per level.
			bin = (int)((itemDB.aws[gun_ID] / 3 - 7546) / 2 + 34765);
			aws = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2 + 7546) * 3);
			// For example, an itemDB.bin of 35765 gives a price of (35765 − 34765) / 2 = 500.
			Stuff.price = (itemDB.bin[gun_ID] - 34765) / 2;
			padlock.SetActiveRecursively(false);
			star_level.SetActiveRecursively(true);
			star_0.color = new Color(0, 0, 0, 0.28f);
			star_1.color = new Color(0, 0, 0, 0.28f);
			star_2.color = new Color(0, 0, 0, 0.28f);
			star_3.color = new Color(0, 0, 0, 0.28f);
			star_4.color = new Color(0, 0, 0, 0.28f);
			buybutton.SetActiveRecursively(true);
			// A held item shows the upgrade label, its price and "Upgrade " as Track.action_type.
			buybutton_label.text = Language.Get("STORE_UPGRADE");
			buybutton_text.text = string.Empty + Stuff.price;
			Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
			maxed_out.SetActiveRecursively(false);
			locked_button.SetActiveRecursively(false);
			gold_buy_button.SetActiveRecursively(false);
			Track.action_type = "Upgrade ";
			if (gun_ID < melee_ID)
			{
				if (Stuff.items_list[74] != "51e53257")
				{
					buyammo.SetActiveRecursively(true);
					ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[gun_ID];
				}
				else
				{
					buyammo.SetActiveRecursively(false);
					ammo_text.text = string.Empty;
				}
				// Accuracy, clip and reload upgrade layers are set only for ids below melee_ID.
				// Damage, fire rate and range upgrade layers are set below for every id.
				scale = accuracy_U.transform.localScale;
				scale.x = 1f;
				accuracy_U.transform.localScale = scale;
				scale = clip_U.transform.localScale;
				scale.x = 1f;
				clip_U.transform.localScale = scale;
				scale = reloadspeed_U.transform.localScale;
				scale.x = 1f;
				reloadspeed_U.transform.localScale = scale;
			}
			scale = damage_U.transform.localScale;
			scale.x = 1f;
			damage_U.transform.localScale = scale;
			scale = firerate_U.transform.localScale;
			scale.x = 1f;
			firerate_U.transform.localScale = scale;
			scale = range_U.transform.localScale;
			scale.x = 1f;
			range_U.transform.localScale = scale;
		}
		else if (item_state == "s1")
		{
			// Level 1 adds 0.2 × cashprice, and (int) truncates the sum; with the example base of
			// 500 and a cashprice of 1000, the price is 700.
			bin = (int)((itemDB.aws[gun_ID] / 3 - 7546) / 2 + (float)itemDB.cashprice[gun_ID] * 0.2f + 34765);
			aws = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2 + (float)itemDB.cashprice[gun_ID] * 0.2f + 7546) * 3);
			Stuff.price = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2) + (float)itemDB.cashprice[gun_ID] * 0.2f);
			padlock.SetActiveRecursively(false);
			star_level.SetActiveRecursively(true);
			// One star lit.
			star_0.color = new Color(1, 1, 1, 1);
			star_1.color = new Color(0, 0, 0, 0.28f);
			star_2.color = new Color(0, 0, 0, 0.28f);
			star_3.color = new Color(0, 0, 0, 0.28f);
			star_4.color = new Color(0, 0, 0, 0.28f);
			buybutton.SetActiveRecursively(true);
			buybutton_label.text = Language.Get("STORE_UPGRADE");
			buybutton_text.text = string.Empty + Stuff.price;
			Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
			maxed_out.SetActiveRecursively(false);
			locked_button.SetActiveRecursively(false);
			gold_buy_button.SetActiveRecursively(false);
			Track.action_type = "Upgrade ";
			if (gun_ID < melee_ID)
			{
				if (Stuff.items_list[74] != "51e53257")
				{
					buyammo.SetActiveRecursively(true);
					ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[gun_ID];
				}
				else
				{
					buyammo.SetActiveRecursively(false);
					ammo_text.text = string.Empty;
				}
				// At level N the accuracy, clip, reload and damage upgrade layers are (1 + 0.1N) ×
				// base, and range and fire rate are (1 + 0.05N) × base; here that is 1.1 and 1.05.
				scale = accuracy_U.transform.localScale;
				scale.x = accuracy.transform.localScale.x * 1.1f;
				accuracy_U.transform.localScale = scale;
				scale = clip_U.transform.localScale;
				scale.x = clip.transform.localScale.x * 1.1f;
				clip_U.transform.localScale = scale;
				scale = reloadspeed_U.transform.localScale;
				scale.x = reloadspeed.transform.localScale.x * 1.1f;
				reloadspeed_U.transform.localScale = scale;
			}
			scale = range_U.transform.localScale;
			scale.x = range.transform.localScale.x * 1.05f;
			range_U.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = damage.transform.localScale.x * 1.1f;
			damage_U.transform.localScale = scale;
			scale = firerate_U.transform.localScale;
			scale.x = firerate.transform.localScale.x * 1.05f;
			firerate_U.transform.localScale = scale;
		}
		else if (item_state == "s2")
		{
			// Level 2 adds 0.4 × cashprice (900 in the running example) and lights two stars.
			bin = (int)((itemDB.aws[gun_ID] / 3 - 7546) / 2 + (float)itemDB.cashprice[gun_ID] * 0.4f + 34765);
			aws = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2 + (float)itemDB.cashprice[gun_ID] * 0.4f + 7546) * 3);
			Stuff.price = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2) + (float)itemDB.cashprice[gun_ID] * 0.4f);
			padlock.SetActiveRecursively(false);
			star_level.SetActiveRecursively(true);
			star_0.color = new Color(1, 1, 1, 1);
			star_1.color = new Color(1, 1, 1, 1);
			star_2.color = new Color(0, 0, 0, 0.28f);
			star_3.color = new Color(0, 0, 0, 0.28f);
			star_4.color = new Color(0, 0, 0, 0.28f);
			buybutton.SetActiveRecursively(true);
			buybutton_label.text = Language.Get("STORE_UPGRADE");
			buybutton_text.text = string.Empty + Stuff.price;
			Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
			maxed_out.SetActiveRecursively(false);
			locked_button.SetActiveRecursively(false);
			gold_buy_button.SetActiveRecursively(false);
			Track.action_type = "Upgrade ";
			if (gun_ID < melee_ID)
			{
				if (Stuff.items_list[74] != "51e53257")
				{
					buyammo.SetActiveRecursively(true);
					ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[gun_ID];
				}
				else
				{
					buyammo.SetActiveRecursively(false);
					ammo_text.text = string.Empty;
				}
				// Level 2 multipliers: 1.2 for accuracy, clip, reload and damage; 1.1 for range
				// and fire rate.
				scale = accuracy_U.transform.localScale;
				scale.x = accuracy.transform.localScale.x * 1.2f;
				accuracy_U.transform.localScale = scale;
				scale = clip_U.transform.localScale;
				scale.x = clip.transform.localScale.x * 1.2f;
				clip_U.transform.localScale = scale;
				scale = reloadspeed_U.transform.localScale;
				scale.x = reloadspeed.transform.localScale.x * 1.2f;
				reloadspeed_U.transform.localScale = scale;
			}
			scale = range_U.transform.localScale;
			scale.x = range.transform.localScale.x * 1.1f;
			range_U.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = damage.transform.localScale.x * 1.2f;
			damage_U.transform.localScale = scale;
			scale = firerate_U.transform.localScale;
			scale.x = firerate.transform.localScale.x * 1.1f;
			firerate_U.transform.localScale = scale;
		}
		else if (item_state == "s3")
		{
			// Level 3 adds 0.6 × cashprice (1100 in the running example) and lights three stars.
			bin = (int)((itemDB.aws[gun_ID] / 3 - 7546) / 2 + (float)itemDB.cashprice[gun_ID] * 0.6f + 34765);
			aws = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2 + (float)itemDB.cashprice[gun_ID] * 0.6f + 7546) * 3);
			Stuff.price = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2) + (float)itemDB.cashprice[gun_ID] * 0.6f);
			padlock.SetActiveRecursively(false);
			star_level.SetActiveRecursively(true);
			star_0.color = new Color(1, 1, 1, 1);
			star_1.color = new Color(1, 1, 1, 1);
			star_2.color = new Color(1, 1, 1, 1);
			star_3.color = new Color(0, 0, 0, 0.28f);
			star_4.color = new Color(0, 0, 0, 0.28f);
			buybutton.SetActiveRecursively(true);
			buybutton_label.text = Language.Get("STORE_UPGRADE");
			buybutton_text.text = string.Empty + Stuff.price;
			Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
			maxed_out.SetActiveRecursively(false);
			locked_button.SetActiveRecursively(false);
			gold_buy_button.SetActiveRecursively(false);
			Track.action_type = "Upgrade ";
			if (gun_ID < melee_ID)
			{
				if (Stuff.items_list[74] != "51e53257")
				{
					buyammo.SetActiveRecursively(true);
					ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[gun_ID];
				}
				else
				{
					buyammo.SetActiveRecursively(false);
					ammo_text.text = string.Empty;
				}
				// Level 3 multipliers: 1.3 and 1.15.
				scale = accuracy_U.transform.localScale;
				scale.x = accuracy.transform.localScale.x * 1.3f;
				accuracy_U.transform.localScale = scale;
				scale = clip_U.transform.localScale;
				scale.x = clip.transform.localScale.x * 1.3f;
				clip_U.transform.localScale = scale;
				scale = reloadspeed_U.transform.localScale;
				scale.x = reloadspeed.transform.localScale.x * 1.3f;
				reloadspeed_U.transform.localScale = scale;
			}
			scale = range_U.transform.localScale;
			scale.x = range.transform.localScale.x * 1.15f;
			range_U.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = damage.transform.localScale.x * 1.3f;
			damage_U.transform.localScale = scale;
			scale = firerate_U.transform.localScale;
			scale.x = firerate.transform.localScale.x * 1.15f;
			firerate_U.transform.localScale = scale;
		}
		else if (item_state == "s4")
		{
			// Level 4 adds 0.8 × cashprice (1300 in the running example) and lights four stars.
			bin = (int)((itemDB.aws[gun_ID] / 3 - 7546) / 2 + (float)itemDB.cashprice[gun_ID] * 0.8f + 34765);
			aws = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2 + (float)itemDB.cashprice[gun_ID] * 0.8f + 7546) * 3);
			Stuff.price = (int)((float)((itemDB.bin[gun_ID] - 34765) / 2) + (float)itemDB.cashprice[gun_ID] * 0.8f);
			padlock.SetActiveRecursively(false);
			star_level.SetActiveRecursively(true);
			star_0.color = new Color(1, 1, 1, 1);
			star_1.color = new Color(1, 1, 1, 1);
			star_2.color = new Color(1, 1, 1, 1);
			star_3.color = new Color(1, 1, 1, 1);
			star_4.color = new Color(0, 0, 0, 0.28f);
			buybutton.SetActiveRecursively(true);
			buybutton_label.text = Language.Get("STORE_UPGRADE");
			buybutton_text.text = string.Empty + Stuff.price;
			Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
			maxed_out.SetActiveRecursively(false);
			locked_button.SetActiveRecursively(false);
			gold_buy_button.SetActiveRecursively(false);
			Track.action_type = "Upgrade ";
			if (gun_ID < melee_ID)
			{
				if (Stuff.items_list[74] != "51e53257")
				{
					buyammo.SetActiveRecursively(true);
					ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[gun_ID];
				}
				else
				{
					buyammo.SetActiveRecursively(false);
					ammo_text.text = string.Empty;
				}
				// Level 4 multipliers: 1.4 and 1.2.
				scale = accuracy_U.transform.localScale;
				scale.x = accuracy.transform.localScale.x * 1.4f;
				accuracy_U.transform.localScale = scale;
				scale = clip_U.transform.localScale;
				scale.x = clip.transform.localScale.x * 1.4f;
				clip_U.transform.localScale = scale;
				scale = reloadspeed_U.transform.localScale;
				scale.x = reloadspeed.transform.localScale.x * 1.4f;
				reloadspeed_U.transform.localScale = scale;
			}
			scale = range_U.transform.localScale;
			scale.x = range.transform.localScale.x * 1.2f;
			range_U.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = damage.transform.localScale.x * 1.4f;
			damage_U.transform.localScale = scale;
			scale = firerate_U.transform.localScale;
			scale.x = firerate.transform.localScale.x * 1.2f;
			firerate_U.transform.localScale = scale;
		}
		else if (item_state == "5mi")
		{
			padlock.SetActiveRecursively(false);
			star_level.SetActiveRecursively(true);
			star_0.color = new Color(1, 1, 1, 1);
			star_1.color = new Color(1, 1, 1, 1);
			star_2.color = new Color(1, 1, 1, 1);
			star_3.color = new Color(1, 1, 1, 1);
			star_4.color = new Color(1, 1, 1, 1);
			buybutton.SetActiveRecursively(false);
			maxed_out.SetActiveRecursively(true);
			Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
			locked_button.SetActiveRecursively(false);
			gold_buy_button.SetActiveRecursively(false);
			if (gun_ID < melee_ID)
			{
				if (Stuff.items_list[74] != "51e53257")
				{
					buyammo.SetActiveRecursively(true);
					ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[gun_ID];
				}
				else
				{
					buyammo.SetActiveRecursively(false);
					ammo_text.text = string.Empty;
				}
				// Each upgrade layer copies its Background width, so the upgrade overlay covers
				// the full Background bar.
				scale = accuracy_U.transform.localScale;
				scale.x = accuracy_M.transform.localScale.x;
				accuracy_U.transform.localScale = scale;
				scale = clip_U.transform.localScale;
				scale.x = clip_M.transform.localScale.x;
				clip_U.transform.localScale = scale;
				scale = reloadspeed_U.transform.localScale;
				scale.x = reloadspeed_M.transform.localScale.x;
				reloadspeed_U.transform.localScale = scale;
			}
			scale = range_U.transform.localScale;
			scale.x = range_M.transform.localScale.x;
			range_U.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = damage_M.transform.localScale.x;
			damage_U.transform.localScale = scale;
			scale = firerate_U.transform.localScale;
			scale.x = firerate_M.transform.localScale.x;
			firerate_U.transform.localScale = scale;
		}
		else
		{
			Vector3 position;
			// An unlock level of exactly 100 is checked before the player's level, so the item
			// shows only the gold button, raised to y 130, whatever the player's level.
			if (itemDB.lvl_unlock[gun_ID] == 100)
			{
				locked_button.SetActiveRecursively(false);
				gold_buy_button.SetActiveRecursively(true);
				buybutton.SetActiveRecursively(false);
				padlock.SetActiveRecursively(false);
				goldbutton_text.text = string.Empty + itemDB.goldprice[gun_ID];
				position = gold_buy_button.transform.localPosition;
				position.y = 130f;
				gold_buy_button.transform.localPosition = position;
			}
			else if (Stuff.player_level < itemDB.lvl_unlock[gun_ID])
			{
				locked_button.SetActiveRecursively(true);
				gold_buy_button.SetActiveRecursively(true);
				buybutton.SetActiveRecursively(false);
				padlock.SetActiveRecursively(true);
				lockedlevel_text.text = Language.Get("STORE_REQUIRESLEVEL") + " " + itemDB.lvl_unlock[gun_ID];
				goldbutton_text.text = string.Empty + itemDB.goldprice[gun_ID];
				position = gold_buy_button.transform.localPosition;
				position.y = 15f;
				gold_buy_button.transform.localPosition = position;
			}
			else
			{
				locked_button.SetActiveRecursively(false);
				gold_buy_button.SetActiveRecursively(false);
				buybutton.SetActiveRecursively(true);
				padlock.SetActiveRecursively(false);
				buybutton_label.text = Language.Get("STORE_BUY");
				buybutton_text.text = string.Empty + itemDB.cashprice[gun_ID];
				Track.action_type = "Buy ";
			}
			// These values are copied from itemDB whichever of the three sub-cases ran. Stuff.gold
			// is written only in this branch.
			bin = itemDB.bin[gun_ID];
			aws = itemDB.aws[gun_ID];
			Stuff.price = itemDB.cashprice[gun_ID];
			lux = itemDB.lux[gun_ID];
			na = itemDB.na[gun_ID];
			Stuff.gold = itemDB.goldprice[gun_ID];
			maxed_out.SetActiveRecursively(false);
			star_level.SetActiveRecursively(false);
			Stuff.buy_text = Language.Get("STORE_BUY") + "  " + title.text;
			buyammo.SetActiveRecursively(false);
			ammo_text.text = string.Empty;
			// All six upgrade layers go back to width 1, including the hidden accuracy, clip and
			// reload layers.
			scale = damage_U.transform.localScale;
			scale.x = 1f;
			damage_U.transform.localScale = scale;
			scale = firerate_U.transform.localScale;
			scale.x = 1f;
			firerate_U.transform.localScale = scale;
			scale = range_U.transform.localScale;
			scale.x = 1f;
			range_U.transform.localScale = scale;
			scale = accuracy_U.transform.localScale;
			scale.x = 1f;
			accuracy_U.transform.localScale = scale;
			scale = clip_U.transform.localScale;
			scale.x = 1f;
			clip_U.transform.localScale = scale;
			scale = reloadspeed_U.transform.localScale;
			scale.x = 1f;
			reloadspeed_U.transform.localScale = scale;
		}
		// Applies after every state branch. For example, a damage of 1000 gives a base of 826.67
		// and a Background of 1240, and both clamp to 680.
		if (damage.transform.localScale.x > 680)
		{
			scale = damage.transform.localScale;
			scale.x = 680f;
			damage.transform.localScale = scale;
		}
		if (damage_M.transform.localScale.x > 680)
		{
			scale = damage_M.transform.localScale;
			scale.x = 680f;
			damage_M.transform.localScale = scale;
		}
		if (damage_U.transform.localScale.x > 680)
		{
			scale = damage_U.transform.localScale;
			scale.x = 680f;
			damage_U.transform.localScale = scale;
		}
		// These fixed damage widths run after the clamp, so they replace the computed base,
		// Background and upgrade widths for these ids, whatever the state.
		if (gun_ID == 19)
		{
			scale = damage.transform.localScale;
			scale.x = 590f;
			damage.transform.localScale = scale;
			scale = damage_M.transform.localScale;
			scale.x = 590f;
			damage_M.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = 590f;
			damage_U.transform.localScale = scale;
		}
		if (gun_ID == 20)
		{
			scale = damage.transform.localScale;
			scale.x = 350f;
			damage.transform.localScale = scale;
			scale = damage_M.transform.localScale;
			scale.x = 350f;
			damage_M.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = 350f;
			damage_U.transform.localScale = scale;
		}
		if (gun_ID == 21)
		{
			scale = damage.transform.localScale;
			scale.x = 450f;
			damage.transform.localScale = scale;
			scale = damage_M.transform.localScale;
			scale.x = 450f;
			damage_M.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = 450f;
			damage_U.transform.localScale = scale;
		}
		if (gun_ID == 28)
		{
			scale = damage.transform.localScale;
			scale.x = 500f;
			damage.transform.localScale = scale;
			scale = damage_M.transform.localScale;
			scale.x = 500f;
			damage_M.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = 500f;
			damage_U.transform.localScale = scale;
		}
		if (gun_ID == 29)
		{
			scale = damage.transform.localScale;
			scale.x = 590f;
			damage.transform.localScale = scale;
			scale = damage_M.transform.localScale;
			scale.x = 590f;
			damage_M.transform.localScale = scale;
			scale = damage_U.transform.localScale;
			scale.x = 590f;
			damage_U.transform.localScale = scale;
		}
		// Ids 19, 29 and 30 get a fixed accuracy width of 550 on all three layers, replacing both
		// the computed widths and any upgrade multiplier.
		if (gun_ID == 19 || gun_ID == 29 || gun_ID == 30)
		{
			scale = accuracy.transform.localScale;
			scale.x = 550f;
			accuracy.transform.localScale = scale;
			scale = accuracy_M.transform.localScale;
			scale.x = 550f;
			accuracy_M.transform.localScale = scale;
			scale = accuracy_U.transform.localScale;
			scale.x = 550f;
			accuracy_U.transform.localScale = scale;
		}
	}
}
