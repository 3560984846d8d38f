/*
 * Holds static game-item data as three lookup tables that any script can read through the class
 * name, without finding an instance of this component. questionItem maps an item key to the keys
 * of the parts that build it, itemInformation maps an item key to its display name and a
 * description, and materials is a flat array of part keys. The tables are linked only by sharing
 * the same key strings, so a key looked up in one table can be used in the others when it is
 * present there. All three are filled by static initializers when the type is first used, and
 * nothing in the class changes them afterwards. The Unity callbacks at the end are empty, so
 * attaching this component to a GameObject has no effect on the data.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Deriving from MonoBehaviour lets this class be attached to a GameObject. None of its data is per
/// instance, though: every field is static, so each attached copy and any script that never touches
/// a GameObject all read the same three tables.
/// </summary>
public class ItemDatabase : MonoBehaviour
{
	/// <summary>
	/// Recipe table. The key is an assembled item and the value lists the keys of its parts in
	/// written order. Repeated parts appear once per copy, so desolator_lg yields three entries,
	/// two of them mithril_hammer_lg. "recipe_lg" appears as an ordinary part key. Parts can be
	/// keys here too, so trees go several levels deep. For example, mekansm_lg gives buckler_lg,
	/// headdress_lg and recipe_lg, and buckler_lg itself gives chainmail_lg, branches_lg and
	/// recipe_lg. One lookup returns only one level.
	/// </summary>
	public static Dictionary<string,List<string>> questionItem = new Dictionary<string,List<string>> ()
	{ 
		{"abyssal_blade_lg", new List<string>(){"basher_lg","relic_lg"}},
		{"drums_lg", new List<string>(){"bracer_lg","robe_lg","recipe_lg"}},
		{"arcane_boots_lg", new List<string>(){"boots_lg","energy_booster_lg"}},
		{"armlet_lg", new List<string>(){"helm_of_iron_will_lg","gloves_lg","blades_of_attack_lg","recipe_lg"}},
		{"assault_lg", new List<string>(){"chainmail_lg","platemail_lg","hyperstone_lg","recipe_lg"}},
		{"basher_lg", new List<string>(){"javelin_lg","belt_of_strength_lg","recipe_lg"}},
		{"bfury_lg", new List<string>(){"broadsword_lg","claymore_lg","pers_lg"}},
		{"black_king_bar_lg", new List<string>(){"ogre_axe_lg","mithril_hammer_lg","recipe_lg"}},
		{"blade_mail_lg", new List<string>(){"broadsword_lg","chainmail_lg","robe_lg"}},
		{"bloodstone_lg", new List<string>(){"soul_booster_lg","soul_ring_lg", "recipe_lg"}},
		{"bracer_lg", new List<string>(){"circlet_lg","gauntlets_lg","recipe_lg"}},
		{"buckler_lg", new List<string>(){"chainmail_lg","branches_lg","recipe_lg"}},
		{"butterfly_lg", new List<string>(){"eagle_lg","quarterstaff_lg","talisman_of_evasion_lg"}},
		{"crimson_guard_lg", new List<string>(){"vanguard_lg","buckler_lg","recipe_lg"}},
		{"cyclone_lg", new List<string>(){"staff_of_wizardry_lg","sobi_mask_lg", "void_stone_lg", "recipe_lg"}},
		{"dagon_1_lg", new List<string>(){"staff_of_wizardry_lg","null_talisman_lg","recipe_lg"}},
		{"desolator_lg", new List<string>(){"mithril_hammer_lg","mithril_hammer_lg","recipe_lg"}},
		{"diffusal_blade_lg", new List<string>(){"blade_of_alacrity_lg","blade_of_alacrity_lg","robe_lg","recipe_lg"}},
		{"ethereal_blade_lg", new List<string>(){"eagle_lg","ghost_lg"}},
		{"force_staff_lg", new List<string>(){"staff_of_wizardry_lg","ring_of_regen_lg","recipe_lg"}},
		{"greater_crit_lg", new List<string>(){"lesser_crit_lg","demon_edge_lg","recipe_lg"}},
		{"hand_of_midas_lg", new List<string>(){"gloves_lg","recipe_lg"}},
		{"headdress_lg", new List<string>(){"ring_of_regen_lg","branches_lg","recipe_lg"}},
		{"heart_lg", new List<string>(){"reaver_lg","vitality_booster_lg","recipe_lg"}},
		{"heavens_halberd_lg", new List<string>(){"sange_lg","talisman_of_evasion_lg"}},
		{"helm_of_the_dominator_lg", new List<string>(){"helm_of_iron_will_lg","lifesteal_lg"}},
		{"hood_of_defiance_lg", new List<string>(){"cloak_lg","ring_of_health_lg","ring_of_regen_lg","ring_of_regen_lg"}},
		{"invis_sword_lg", new List<string>(){"claymore_lg","shadow_amulet_lg"}},
		{"lesser_crit_lg", new List<string>(){"broadsword_lg","blades_of_attack_lg","recipe_lg"}},
		{"maelstrom_lg", new List<string>(){"mithril_hammer_lg","gloves_lg","recipe_lg"}},
		{"manta_lg", new List<string>(){"yasha_lg","ultimate_orb_lg","recipe_lg"}},
		{"mask_of_madness_lg", new List<string>(){"lifesteal_lg","recipe_lg"}},
		{"medallion_of_courage_lg", new List<string>(){"sobi_mask_lg","chainmail_lg","recipe_lg"}},
		{"mekansm_lg", new List<string>(){"buckler_lg","headdress_lg","recipe_lg"}},
		{"mjollnir_lg", new List<string>(){"maelstrom_lg","hyperstone_lg","recipe_lg"}},
		{"monkey_king_bar_lg", new List<string>(){"javelin_lg","javelin_lg","demon_edge_lg"}},
		{"necronomicon_1_lg", new List<string>(){"staff_of_wizardry_lg","belt_of_strength_lg","recipe_lg"}},
		{"null_talisman_lg", new List<string>(){"mantle_lg","circlet_lg","recipe_lg"}},
		{"oblivion_staff_lg", new List<string>(){"quarterstaff_lg","robe_lg","sobi_mask_lg"}},
		{"orchid_lg", new List<string>(){"oblivion_staff_lg","oblivion_staff_lg","recipe_lg"}},
		{"pers_lg", new List<string>(){"ring_of_health_lg","void_stone_lg"}},
		{"phase_boots_lg", new List<string>(){"boots_lg","blades_of_attack_lg","blades_of_attack_lg"}},
		{"pipe_lg", new List<string>(){"hood_of_defiance_lg","headdress_lg","recipe_lg"}},
		{"poor_mans_shield_lg", new List<string>(){"stout_shield_lg","slippers_lg","slippers_lg"}},
		{"power_treads_lg", new List<string>(){"boots_lg","gloves_lg","belt_of_strength_lg"}},
		{"radiance_lg", new List<string>(){"relic_lg", "recipe_lg"}},
		{"rapier_lg", new List<string>(){"relic_lg","demon_edge_lg"}},
		{"refresher_lg", new List<string>(){"oblivion_staff_lg","pers_lg","recipe_lg"}},
		{"ring_of_aquila_lg", new List<string>(){"ring_of_basilius_lg","wraith_band_lg"}},
		{"ring_of_basilius_lg", new List<string>(){"ring_of_protection_lg", "sobi_mask_lg"}},
		{"rod_of_atos_lg", new List<string>(){"staff_of_wizardry_lg","staff_of_wizardry_lg","vitality_booster_lg"}},
		{"sange_and_yasha_lg", new List<string>(){"sange_lg","yasha_lg"}},
		{"sange_lg", new List<string>(){"ogre_axe_lg","belt_of_strength_lg","recipe_lg"}},
		{"satanic_lg", new List<string>(){"helm_of_the_dominator_lg","reaver_lg","recipe_lg"}},
		{"sheepstick_lg", new List<string>(){"mystic_staff_lg","ultimate_orb_lg","void_stone_lg"}},
		{"shivas_guard_lg", new List<string>(){"mystic_staff_lg","platemail_lg","recipe_lg"}},
		{"skadi_lg", new List<string>(){"point_booster_lg","ultimate_orb_lg","ultimate_orb_lg","orb_of_venom_lg"}},
		{"soul_booster_lg", new List<string>(){"point_booster_lg","vitality_booster_lg","energy_booster_lg"}},
		{"soul_ring_lg", new List<string>(){"ring_of_regen_lg","sobi_mask_lg","recipe_lg"}},
		{"sphere_lg", new List<string>(){"ultimate_orb_lg","pers_lg","recipe_lg"}},
		{"tranquil_boots_lg", new List<string>(){"boots_lg","ring_of_protection_lg","ring_of_regen_lg"}},
		{"travel_boots_lg", new List<string>(){"boots_lg","recipe_lg"}},
		{"ultimate_scepter_lg", new List<string>(){"point_booster_lg","staff_of_wizardry_lg","ogre_axe_lg","blade_of_alacrity_lg"}},
		{"urn_of_shadows_lg", new List<string>(){"sobi_mask_lg","gauntlets_lg","gauntlets_lg","recipe_lg"}},
		{"vanguard_lg", new List<string>(){"vitality_booster_lg", "stout_shield_lg", "ring_of_health_lg"}},
		{"veil_of_discord_lg", new List<string>(){"helm_of_iron_will_lg","null_talisman_lg","recipe_lg"}},
		{"vladmir_lg", new List<string>(){"ring_of_basilius_lg","ring_of_regen_lg","lifesteal_lg","recipe_lg"}},
		{"wraith_band_lg", new List<string>(){"circlet_lg","slippers_lg","recipe_lg"}},
		{"yasha_lg", new List<string>(){"blade_of_alacrity_lg","boots_of_elves_lg","recipe_lg"}},
	};

	/// <summary>
	/// Description table. Every value here is a two-element list: index 0 is the display name and
	/// index 1 is the description text. For example, itemInformation["sange_lg"][0] is "Sange". The
	/// key set is not the same as questionItem's; magic_wand_lg appears only here. Callers
	/// therefore cannot assume that a key found in one dictionary exists in the other. The
	/// collection initializer calls Add for each entry, so a repeated key throws during type
	/// initialization, and the class becomes unusable for the rest of the run. The indexer throws
	/// KeyNotFoundException for an absent key, while TryGetValue returns false.
	/// </summary>
	public static Dictionary<string,List<string>> itemInformation = new Dictionary<string,List<string>> ()
	{ 
		{"abyssal_blade_lg", new List<string>(){"Abyssal Blade",
				"Cannot be purchased by Slardar, Faceless Void, Troll Warlord, Spirit Breaker. Active: Overwhelm: Disables a target unit for 2 seconds. Can be cast on magic immune units. CD: 60 seconds. Mana cost: 150. Cast Range: 140. Stats: +100 Damage, +10 Strength. Recommended heros: Alchemist, Lifestealer, Lycan, Night Stalker, Phantom Assassin"}},

		{"drums_lg", new List<string>(){"Drum of Endurance",
				"The Drum starts with 5 charges. These charges can be replenished by purchasing the recipe again for 875 gold. It gives 171 HP, 14 attack speed (24 with active), 117 mana, a total of 12 damage (+3 damage and +9 damage from it increasing your base attribute), and 5% movespeed (15% when active). Extremely Cost Efficient"}},

		{"arcane_boots_lg", new List<string>(){"Arcane Boots",
				"Arcane Boots can be disassembled. Using Replenish Mana every time it is off cooldown is equivalent to 2.45 mana per second for your allies, and 1.82 for yourself (since 35 mana is used to activate the boots). Great Item for supports to keep your teammates casting spells! Pro tip: if building a bloodstone disassemble your boots for the energy booster!" }},

		{"armlet_lg", new List<string>(){"Armlet of Mordiggian",
				"This item is very good with lifesteal, because when activated together your damage output with lifesteal will make up for the 40 hp per second loss. Try to Armlet toggle (quickly turning on and off the Armlet) when below 475hp for extra survivability as you will quickly boost back up your health"}},

		{"assault_lg", new List<string>(){"Assault Cuirass",
				"Positive armor aura fully stacks with positive armor auras from other items. The armor reduction also works against buildings and Roshan. Outstanding late game item for anyone looking for more attack speed and EHP. Works great on Strength Heros to boost their low armor like Bristleback, Chaos Knight, Doom and Abaddon. Also great for Agility Carries"}},

		{"basher_lg", new List<string>(){"Skull Basher",
				"Gives a chance to stun for 1.4 seconds. Skull Basher cannot be purchased by Slardar, Faceless Void, Troll Warlord, or Spirit Breaker. Gives +6 Strength and +40 Damage. The stun is physical so it will go through Magic Immunity! Great on Heros that can be kited easily or can burst down enemies like Ursa, Alchemist, Antimage, Wraith King and Lifestealer"}},

		{"bfury_lg", new List<string>(){"Battle Fury",
				"New players love this item. Has health and mana regeneration, good damage and will help farm faster. Do not learn to rely on it, however, as only a few select heros get good use out of it. They include, Antimage and Ember Spirit. Its situational on almost every other hero and it should almost NEVER be bought by Bounty Hunter!" }},

		{"black_king_bar_lg", new List<string>(){"Black King Bar",
				"A well timed BKB (Black King Bar) on your carry can Swing mid game fights in your favor drastically. Cannot be sold. Buying a new Black King Bar will not refresh the duration and cooldown. Using Black King Bar may remove some positive buffs including Runes. The carry player should almost always consider getting one especially against a bunch of disable. "}},

		{"blade_mail_lg", new List<string>(){"Blade Mail",
				"Shares any damage you take to the unit that dealt the damage. Lasts 4.5 seconds. Damage type of Pure. Great item on tanky heros with high HP or against greedy carries who dont buy a Black King Bar. Gives +10 Int, +22 Damage and +6 Armor. Recommended Heros: Axe, Centaur Warrunner, Sand King, Clockwerk, Undying."}},

		{"bloodstone_lg", new List<string>(){"Bloodstone",
				"Only one Bloodstone per team will gain charges on hero death so be careful of an ally will be building one. Can now be used to deny yourself. On death you will still gain EXP in an area and will heal your team based on the amount of charges on your stone. Perfect item for Timbersaw, Storm Spirit, Skywrath Mage and Leshrac as building up charges will solve all mana issues. "}},

		{"bracer_lg", new List<string>(){"Bracer",
				"Very stat efficient item for gaining HP. The +6 Strength bonus translates to a 114 HP gain, which makes bracer a common choice for fragile supports. Great item to get if you are getting bursted down too quickly or playing from behind. Also builds into drums which is a great item"}},

		{"buckler_lg", new List<string>(){"Buckler",
				"Active: Gives +2 armor to all nearby allied units. Lasts 25 seconds on heroes, 30 seconds on units. Buckler armor buff does not stack with Mekansm or Crimson Guard armor buff. Builds in to Mekansm and the new Crimson Guard. Usually only picked up if you're building into either of those items" }},

		{"butterfly_lg", new List<string>(){"Butterfly",
				"Recently received a new active ability: Flutter, Trade evasion for 20% additional movement speed for 8.0 seconds. Great lategame item for agility carries looking for more EHP against physical damage. Recommended heros: Bloodseeker, Clinkz, Drow Ranger, Faceless Void, Luna, Morphling, and Juggernaut."}},

		{"crimson_guard_lg", new List<string>(){"Crimson Guard",
				"Newest item added to Dota 2! Active Ability: Grant nearby allied heroes a 100% chance to block 50 damage from each incoming attack, along with 2 armor. Lasts 9 seconds. Very good item against right clicks. Build on flexible supports who are not getting Mekansm like Omni Knight or Earth Spirit. "}},

		{"cyclone_lg", new List<string>(){"Eul's Scepter of Divinity",
				"Great item on Intelligence heros. Grants +10 Int, +150% Mana Regen and +40 Movement Speed. Using the active on yourself or enemies can dispel positive and negative buffs like silences or Runes. Units are invulnerable while under cyclone. "}},

		{"dagon_1_lg", new List<string>(){"Dagon",
				"Fan favorite item. Great if your hero needs more burst damage to finish of heros. Usually not worth upgrading but it sure is fun! Most common heros to pick this up are Nyx and Tinker. Trivia fact: Level 5 Dagon is the most expensive item in the game." }},

		{"desolator_lg", new List<string>(){"Desolator",
				"Passive Ability: Corruption, Your attacks reduce target's armor by 7. This effect works on buildings. Multiple instances do not stack so usually only one person per team buys one. Desolator is a Unique Attack Modifier, and does not stack with other Unique Attack Modifiers. Outstanding against high HP low armor targets"}},


		{"diffusal_blade_lg", new List<string>(){"Diffusal Blade",
				"Can be upgraded one time only by buying the recipe again. Starts with 8 charges, charges are refreshed to 8 when it is upgraded, but after that, it cannot be replenished. You will have to buy another Diffusal Blade instead. Active Ability: Purges a target unit, removing buffs, slowing, and dealing damage if it is a summoned unit. Great against Warlock and Omniknight"}},

		{"ethereal_blade_lg", new List<string>(){"Ethereal Blade",
				"Launches a projectile which converts your target into ethereal form, increasing incoming magic damage. Target unit is slowed and cannot attack or be attacked, and takes 2x of your primary attribute + 75 as damage. Good players get this instead of upgrading Dagon as it will give more DPS. Morphlings favorite item"}},

		{"force_staff_lg", new List<string>(){"Force Staff",
				"Pushes any target unit 600 units in the direction it is facing. Double click to self-cast. Can be used to get to higher or lower ground. A clever player will find TONS of utility with this item. Pro Tip: Push enemy players towards your team for easy kills or push out of position allies to safety!"}},

		{"greater_crit_lg", new List<string>(){"Daedalus",
				"25% change to add a 2.4x multipier on right click damage. This item will give you an average of +35% damage to your right click DPS. Stacks very will with high attack speed. Buy on any right click hero that attacks moderately quickly and does not have a built in crit skill as they do not stack."}},

		{"hand_of_midas_lg", new List<string>(){"Hand of Midas",
				"Kills a non-hero target for 190 gold and 2.5× experience. Cannot be used on Ancients. Pays for itself in 11 uses or 16 minutes & 40 seconds if used every time it's off cooldown. Try get as early as possible. This is known as a greedy item as it will put you behind until it starts to pay for itself." }},

		{"headdress_lg", new List<string>(){"Headdress",
				"Gives +3 Health regeneration in a 750 AoE. This Aura stacks fully with the Aura gained from Mekansm and Pipe of Insight. Usually only bought to be built into one of those items." }},

		{"heart_lg", new List<string>(){"Heart of Tarrasque",
				"Passive Ability: Restores 2% of your max health per second. This ability is disabled if damage is taken from an enemy Hero or Roshan within the last 4 seconds if your hero is melee or 6 seconds if your hero is ranged. Gives a total of 1060 hit points. Health Regeneration does not stack with itself."}},

		{"heavens_halberd_lg", new List<string>(){"Heaven's Halberd",
				"Active Ability: Disarms (unable to auto attack) the target for 4.5 seconds. Lasts 3s on melee targets. Passive Ability: Gives 15% chance to slow target by 20% and slow attack speed for 20% for 4 seconds. Recommended Heros: Axe, Brewmaster, Doom. Great against any hero that has high right click damage!"}},

		{"helm_of_the_dominator_lg", new List<string>(){"Helm of the Dominator",
				"Outstanding farming item. Gives lifesteal and the ability to dominate a creep. This creep is usually used to stack ancient camps to be cleared later. Great on Gyrocopter, Luna, Dragon Knight, Troll Warlord or any other hero that can quickly clear ancients!"}},

		{"hood_of_defiance_lg", new List<string>(){"Hood of Defiance",
				"Gives +9 HP regeneration and +30% Magic resistance. Great against magic damage. Usually purchased to upgrade to pipe. Sometimes it can be beneficial to pick up against high magic damage heros that are getting out of control such as Zeus"}},

		{"invis_sword_lg", new List<string>(){"Shadow Blade",
				"Makes you invisible until the duration ends, or until you attack or cast a spell. While Shadow Walk is active, you move 20% faster and can move through units. If attacking to break the invisibility, you gain 175 bonus damage on that attack. Lasts 14 seconds. Be careful using this item as an escape, good players tend to carry dust!"}},

		{"lesser_crit_lg", new List<string>(){"Crystalys",
				"Grants a 20% chance to deal 1.75x critical damage on an attack. Critical Strike gives an average of +15% damage per second."}},

		{"maelstrom_lg", new List<string>(){"Maelstrom",
				"Grants a 25% chance on attack to release a Chain Lightning that hits 4 targets, dealing 120 damage each. Maelstrom is a Unique Attack Modifier that stacks with other Unique Attack Modifiers, but overrides them when Chain Lightning occurs. Great for AoE damage and increased farming speed! "}},

		{"magic_wand_lg", new List<string>(){"Magic Wand",
				"The Magic Wand makes an excellent item against heroes that spam abilities while in the lane, as the charges can help to mitigate damage you take, or to cast more of your own abilities. It is very versatile, and never a bad item to have. Please do NOT use the courier to send yourself the recipe before mid gets bottle!"}},

		{"manta_lg", new List<string>(){"Manta Style",
				"Creates 2 illusions of your hero that last 20 seconds. Has a 0.1 second animation delay for which you are invulnerable. Mirror Image dispels negative buffs (such as dust or silence!). Can be used to disjoint some projectiles. Resets current attack and spell targeting priority."}},

		{"mask_of_madness_lg", new List<string>(){"Mask of Madness",
				"Active Ability: Gives +100 attack speed and +30% movement speed but causes you to take extra 30% damage. Great for heros who benefit greatly from attack speed while being able to avoid damage. Recommended heros: Faceless Void, Spirit Breaker, Sven. Pro Tip: Don't be afraid to activate and run away if the situation calls for it!"}},

		{"medallion_of_courage_lg", new List<string>(){"Medallion of Courage",
				"Reduces the armor of you and your target by 6. Lasts 7 seconds. It is common on gankers. This item can also be used on Roshan to make killing him easier. Recommended Heros: Lycan, Tusk, Visage, Vengeful Spirit, Dazzle and Bounty Hunter."}},

		{"mekansm_lg", new List<string>(){"Mekansm",
				"Active: Heals 250 HP and gives +2 armor in a 750 AoE. Someone on EVERY team should be buying this item. Communicate with your teammates to make sure your team only gets one as the active does not stack. For best results get this items as early as possible and try to pick fights if you get it before the other team! One of the best items in the game its importance can not be stressed enough!!"}},

		{"mjollnir_lg", new List<string>(){"Mjollnir",
				"When attacking, there is a 25% chance that lightning will strike the target and 7 other nearby enemies for 150 damage each. Active Ability: Places a charged shield on a target unit which has a 20% chance to release a bolt of lightning at an attacker and 4 nearby enemies for 200 damage. Great against illusion heros as all the AoE damage takes them out quickly!"}},

		{"monkey_king_bar_lg", new List<string>(){"Monkey King Bar",
				"Mini Bash Passive: Give 35% chance to minibash and deal 100 bonus damage. True Strike Passive: Prevents your attacks from missing. True Strike prevents your attacks from missing towards uphill, but you still have a chance to miss attacks against towers and other buildings. Does not work against Faceless Voids Backtrack passive!!"}},

		{"necronomicon_1_lg", new List<string>(){"Necronomicon",
				"Summons a Necronomicon Warrior and a Necronomicon Archer to fight for you. Their strength and abilities increase as Necronomicon increases in level. Lasts 40 seconds. Can be upgraded to level 3. The melee will gain True Sight at level 3 making it a great purchase against invisible units. Can make even the worst pushing heros effective at pushing lanes."}},

		{"null_talisman_lg", new List<string>(){"Null Talisman",
				"Null Talisman is the intelligence equivalent of the bracer. Give +3 Strength, +3 Agility +6 Intelligence and +3 Damage Pro Tip: Buy this item on Mid lane intelligence heros early game for easier last hits!" }},

		{"oblivion_staff_lg", new List<string>(){"Oblivion Staff",
				"Gives +6 Intelligence +75% Mana regeneration +15 Damage and +10 Attack speed. Usually only bought if you're building Orchid or Refresher Orb. Pro Tip: If you're building Orchid and need the extra mana regen early game, buy both Sobi masks before completing either Oblivion Staff!"}},

		{"orchid_lg", new List<string>(){"Orchid Malevolence",
				"Active Ability: Silences target unit for 5 seconds and amplifies the damage it takes by 30%. Amplified damage is dealt at the end of the silence duration. Pro Tip: If the unit you have silenced has a sliver of health left do NOT chase them. The soul burn will finish them off!"}},

		{"pers_lg", new List<string>(){"Perseverance",
				"Gives +5 HP regeneration, +125% Mana regeneration and +10 Damage. New players love this item as it makes a good crutch to keep you in lane. Learn to not rely on this item because its value is one of the worst in the game. Only buy this item if you will be making it into something later!"}},

		{"phase_boots_lg", new List<string>(){"Phase Boots",
				"Active Ability: Gives 16% increased movement speed and lets you move through units. Phase is cancelled upon using another item or ability. Pro Tip: One of the most cost efficient +damage items you can buy. You can also walk though things like Shadow Shaman's Serpent Wards!"}},

		{"pipe_lg", new List<string>(){"Pipe of Insight",
				"Active Ability: Barrier, Gives nearby friendly units a shield that blocks 400 spell damage. This items also Passively grants 4 health regeneration to nearby allies. The amount of damage blocked is calculated prior to the hero's spell resistance being taken into account. Make sure your team only buys one. Always get this item against Zeus and Venomancer"}},

		{"poor_mans_shield_lg", new List<string>(){"Poor Man's Shield",
				"Blocks physical attack damage, depending on the type of hero you are. Poor Man's Shield will always block attacks from enemy Heroes, but has a 60% chance to block damage from creeps. Really only worth getting it on melee agility heros. Will make last hits easier and keep you in lane longer!"}},

		{"power_treads_lg", new List<string>(){"Power Treads",
				"The Power Treads boost a specific attribute by 8 points. The attribute can be switched by using the Switch Attribute ability. Remember that any bonuses that the attributes give you will still apply. Switch to strength when being attacked, switch to intelligence when casting spells. 'Tread Switching' can be extremely beneficial and worth learning how to do properly!"}},

		{"radiance_lg", new List<string>(){"Radiance",
				"Deals 50 damage per second in a 700 radius. This item is better the earlier you buy it since it provides a flat DPS increase. Pretty unforgiving build up but can be devastating in mid game team fights. Hope your team can hang on while you build this item. You are usually not very effective till you build it because all your money is tied up saving for the components."}},

		{"rapier_lg", new List<string>(){"Divine Rapier",
				"When a hero carrying the Divine Rapier is killed, it is dropped. A dropped Divine Rapier cannot be destroyed by attacking it. The Divine Rapier is best purchased as a last stand item when you know the next team fight will probably determine the game. Its +300 damage is the highest in the game. Don't be the player who buys one when ahead only to lose it and throw the game."}},

		{"refresher_lg", new List<string>(){"Refresher Orb",
				"Resets the cool downs of all your items and abilities. Very powerful item but be careful buying it too early. The activation cost is 375 Mana which most heros do not have to spare. Calculate how much mana your combo will cost before trying it mid fight!"}},

		{"ring_of_aquila_lg", new List<string>(){"Ring of Aquila",
				"Grants .65 Mana Regeneration and +2 armor in a 900 AoE. Good on mana hungry agility heros like Clinkz, or Phantom Lancer. " }},

		{"ring_of_basilius_lg", new List<string>(){"Ring of Basilius",
				"Provides +3 Strenght, +9 Agility, +3 Intelligence, +9 Damage and +1 Armor. Grants .65 Mana Regeneration and +2 armor in a 900 AoE. Pro Tip: If the Ring of Basilius holder has 33 Intelligence or more, a Sage's Mask will provide higher mana regeneration than a Ring of Basilius" }},

		{"rod_of_atos_lg", new List<string>(){"Rod of Atos",
				"Slows the target's movement speed by 60% for 4 seconds. This item has an insane 1200 range. Great for chasing retreating heros. Not bought very often because its effect is seen as inferior to other item choices. Buy it on squishy intelligence heros and like Skywrath Mage and Silencer and see how it works for you!"}},

		{"sange_and_yasha_lg", new List<string>(){"Sange and Yasha",
				"Passive Ability: Greater Main, Gives a 16% chance on attack to slow movement AND attack speed by 32%. Gives +16 Strength, Agility, Damage and attack speed and a 16% Movement speed bonus. Very cost efficient item that keeps getting buffed patch after patch."}},

		{"sange_lg", new List<string>(){"Sange",
				"Passive Ability: Lesser Maim, Gives a 15% chance on attack to slow movement and attack speed by 20%. Usually only bought if you are going to make Sange and Yasha or Heavens Halberd"}},

		{"satanic_lg", new List<string>(){"Satanic",
				"Active Ability: Increases Lifesteal by 175% for 3.5 seconds. It grants the most lifesteal of any item in the game. The more damage per second the owner does, the more HP he gains, making it particularly efficient with an Agility hero. However, missing an attack does not grant lifesteal and it is useful to purchase a Monkey King Bar if an opponent has evasion."}},

		{"sheepstick_lg", new List<string>(){"Scythe of Vyse",
				"Active Ability: Hex, Turns a target unit into a harmless critter for 3.5 seconds. Destroys illusions. Hex disables damage block and evasion, reduces the unit's base movement speed to 140. The Scythe of Vyse, is also known as Guinsoo or Sheepstick. Great on any well farmed intelligence heros as it is well known as one of the best items in the game."}},

		{"shivas_guard_lg", new List<string>(){"Shiva's Guard",
				"Active Ability: Arctic Blast, Emits a freezing wave that does 200 damage to enemies and slows their movement by 40% for 4 seconds. Passive Ability: Reduces attack speed on enemies by 40. Great all around intelligence item. Good for doing roshon as it greatly reduces his DPS and bashes" }},

		{"skadi_lg", new List<string>(){"Eye of Skadi",
				"Passive Ability: Attacks slow the movement speed by 35% and the attack speed by 45 of the target. Eye of Skadi is a Unique Attack Modifier, and does not stack with other Unique Attack Modifiers other than lifesteal. As a total, Skadi gives 725 HP, 575 mana, 25 damage, 25 attack speed, 1 mana regen/second, .75 HP regen/second, and 3.5 armor."}},

		{"soul_booster_lg", new List<string>(){"Soul Booster",
				"Gives +450 HP, +400 Mana, +4 Hp Regeneration and +100% Mana regeneration. Typically only bought if making a Bloodstone."}},

		{"soul_ring_lg", new List<string>(){"Soul Ring",
				"Active Ability: Consume 150 HP to temporarily gain 150 mana. Lasts 10 seconds. Any unused mana of the 150 gained mana will be lost after 10 seconds. If the mana cannot fit into your mana pool, it creates a mana buffer that lasts for 10 seconds. Great on any hero that can turn mana into health like Omniknight."}},

		{"sphere_lg", new List<string>(){"Linken's Sphere",
				"Passive Ability: Blocks most targeted spells once every 17 seconds. Recently given an active ability to transfer the shield to an allied hero. "}},

		{"tranquil_boots_lg", new List<string>(){"Tranquil Boots",
				"Gives +12 HP regeneration and +4 Armor. Breaks whenever you attack or are attacked. When broken the bonus hit point regeneration is lost as is 30 movement speed. Restores when you haven't attacked or been attacked in the last 13 seconds. Reduces Tranquil Boots stats to +60 Movement speed and +4 Armor."}},

		{"travel_boots_lg", new List<string>(){"Boots of Travel",
				"Active Ability: Teleports you to an allied non-hero unit or structure. While channeling, gives 200 range vision on the target and pings your allies' minimaps. Will automatically target your Fountain if double clicked. Shares cooldown with Town Portal Scroll. Gives +100 Movement speed which is the highest among the boots able to be purchased."}},

		{"ultimate_scepter_lg", new List<string>(){"Aghanim's Scepter",
				"Upgrades the ultimates of certain heroes (usually, although sometimes has other interactions). As a total, Aghanim's Scepter gives 390 HP, 280 mana, 10 damage, 10 attack speed, 0.4 mana regen/second, .3 HP regen/second, and 1.4 armor. Pro Tip: Never buy this item on Puck" }},

		{"urn_of_shadows_lg", new List<string>(){"Urn of Shadows",
				"Active Ability: Heals 400 HP over time for friendly units, but deals 150 damage over time for enemy units. The healing effect is lost if the affected unit takes damage from an enemy hero or tower. Gains 1 charge every time an enemy hero dies within a 1400 radius. Only the closest Urn to the dying hero will gain a charge. When an urn with 0 charges gains a charge, it gains 2 charges instead"}},

		{"vanguard_lg", new List<string>(){"Vanguard",
				"Passive Ability: Gives an 80% chance to block damage, (40 if you are melee and only 20 if you are ranged). Only Melee units should consider this item and it is still very situational. Better the earlier you get it because it is a flat damage reduction. The later the game goes the more effective Armor is over damage block."}},

		{"veil_of_discord_lg", new List<string>(){"Veil of Discord",
				"Active Ability: Magic Weakness, Emits a weakening blast that increases the magical damage enemies take by 25%. Lasts 25 seconds. Good item to get if there is lots of magic damage on your team."}},

		{"vladmir_lg", new List<string>(){"Vladmir's Offering",
				"Passive Ability: Vladmir's Aura, Grants a variety of bonuses to nearby allies. Lifesteal bonuses from Vladmir's Aura only affect melee units. Gives 16% life steal, 15% bonus damage, 5 bonus armor and .8 mana regeneration in a 900 AoE. The lifesteal aura is not a unique attack modifier, and it stacks with other lifesteal effects. Can work well as a support item if you have a few melee carries."}},

		{"wraith_band_lg", new List<string>(){"Wraith Band",
				"Agility version of the Bracer. Gives +3 Strength, +6 Agility, +3 Intelligence and +3 Damage. Builds into Ring of Aquila. Wraith Band is an effective early game item to pad your stats for agility heros."}},

		{"yasha_lg", new List<string>(){"Yasha",
				"Gives +16 Agility, +15 Attack Speed and 10% Movement speed. Pro Tip: If you are an agility carry and getting free farm consider rushing a yasha for maximum farming efficiency. Can be build into Manta Style or Sange & Yashsa which are great later game carry items."}},
	};

	/// <summary>
	/// Flat list of part keys with no structure, so a lookup here means scanning the array. It
	/// includes "recipe_lg" and several items that are also keys in questionItem, such as bracer_lg
	/// and buckler_lg, so an item can count both as a material and as a built result. It is not a
	/// complete list of every part named in questionItem: basher_lg and vanguard_lg are used as
	/// parts there but do not appear here. Code that checks membership should not treat "missing
	/// from materials" as "not a part". The array is public and writable, so any change to an
	/// element is seen by every reader.
	/// </summary>
	public static string[] materials = {"belt_of_strength_lg", "blade_of_alacrity_lg", "blades_of_attack_lg", "boots_of_elves_lg" ,"boots_lg", "bottle_lg", "bracer_lg", "branches_lg", "broadsword_lg", "buckler_lg", "chainmail_lg", "circlet_lg", "claymore_lg", "cloak_lg", "demon_edge_lg", "energy_booster_lg", "gauntlets_lg", "ghost_lg", "gloves_lg", "headdress_lg", "helm_of_iron_will_lg", "helm_of_the_dominator_lg", "hood_of_defiance_lg", "hyperstone_lg", "javelin_lg", "lesser_crit_lg", "lifesteal_lg", "maelstrom_lg", "magic_stick_lg", "mantle_lg", "medallion_of_courage_lg", "mithril_hammer_lg", "mystic_staff_lg", "null_talisman_lg", "oblivion_staff_lg", "ogre_axe_lg", "orb_of_venom_lg", "pers_lg", "platemail_lg", "point_booster_lg", "poor_mans_shield_lg", "quarterstaff_lg", "quelling_blade_lg", "reaver_lg", "recipe_lg", "relic_lg", "ring_of_aquila_lg", "ring_of_basilius_lg", "ring_of_health_lg", "ring_of_protection_lg", "ring_of_regen_lg", "robe_lg", "sange_lg", "shadow_amulet_lg", "slippers_lg", "sobi_mask_lg", "soul_booster_lg", "soul_ring_lg", "staff_of_wizardry_lg", "stout_shield_lg", "talisman_of_evasion_lg", "ultimate_orb_lg", "vitality_booster_lg", "void_stone_lg", "wraith_band_lg", "yasha_lg"};

	/// <summary>
	/// Empty Unity callback. Unity runs Start once for an enabled component before its first
	/// Update. The data does not depend on it, because the static initializers above have already
	/// run by the time any member of the type is accessed.
	/// </summary>
	void Start ()
	{
	}

	/// <summary>
	/// Empty per-frame Unity callback. None of the tables is refreshed or rebuilt over time; they
	/// keep their initial contents unless other code changes them.
	/// </summary>
	void Update ()
	{
	}
}
