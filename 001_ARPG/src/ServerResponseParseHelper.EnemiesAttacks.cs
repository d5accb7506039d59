/*
 * Turns a tree of Dictionary<string, object> objects and List<object> arrays into typed game
 * records: player combos and attacks, enemies, enemy attacks and their effects, actor parts,
 * rewards and training growth tables. Each record type has a private _Core method that copies
 * fields key by key, and public wrappers that find a named entry in a parent dictionary and build
 * a single record, a one-dimensional array or a jagged array by calling that core on each element.
 * A missing key leaves the target untouched and appends "convert error" plus the key name to the
 * StringBuilder handed through every call, so the caller can read the missing-key reports of one
 * parse from one builder. Nested records, such as an enemy attack's effect list, are parsed by
 * calling the matching wrapper from inside a core method.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
	// -------- SSvPlayerCombo --------
	public static void ParseStruct_SSvPlayerCombo(Dictionary<string, object> dictionary, string stName, ref SSvPlayerCombo target, ref StringBuilder stringBuilder )
	{
		// Only the presence of the key is checked here; the value's type is checked by the cast
		// below, not by this test.
		if ( dictionary.ContainsKey(stName) )
		{
			// A new instance is built before filling, so the core writes into a new record instead
			// of into whatever the caller's target held before.
			target = new SSvPlayerCombo();
			// A value that is a list or a scalar rather than an object makes this cast throw
			// InvalidCastException, which this method does not catch.
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvPlayerCombo_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			// On a missing key the target keeps its earlier value; for stName "combo" the line
			// appended is "convert error combo".
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Builds a one-dimensional array from a list of objects stored under stName, replacing the
	/// caller's array reference entirely.
	/// </summary>
	public static void ParseStructArray_SSvPlayerCombo(Dictionary<string, object> dictionary, string stName, ref SSvPlayerCombo[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			// The list's Count sizes the array up front, so an empty list yields a zero-length
			// array and the core is never called.
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvPlayerCombo[ val.Count ];
			// i is advanced alongside the foreach, so list element k always lands in slot k.
			int i=0;
			foreach( object value_ in val)
			{
				target[i] = new SSvPlayerCombo();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				// Passing ref target[i] lets the core write straight into the array slot instead
				// of into a copy that would need storing back.
				ParseStruct_SSvPlayerCombo_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Builds a jagged array from a list of lists, for example [[a, b], [c]] becomes two rows of
	/// lengths 2 and 1.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerCombo(Dictionary<string, object> dictionary, string stName, ref SSvPlayerCombo[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvPlayerCombo[ val.Count ][];
			int i=0;
			// The typed foreach variable casts each outer element to List<object>, so an outer
			// element that is an object or scalar throws InvalidCastException.
			foreach( List<object> val_ in val)
			{
				// Each row is sized by its own inner list, so rows may differ in length and an
				// empty inner list gives a zero-length row.
				target[i] = new SSvPlayerCombo[ val_.Count ];
				// j restarts at zero for each row so inner indexing never carries over from the
				// previous row.
				int j=0;
				foreach(object value_ in val_)
				{
					target[i][j] = new SSvPlayerCombo();
					Dictionary<string, object> value = (Dictionary<string, object>)value_;
					ParseStruct_SSvPlayerCombo_Core(value, ref target[i][j], ref stringBuilder);
					j++;
				}
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
    
	// -------- SSvPlayerAttack --------
	private static void ParseStruct_SSvPlayerAttack_Core(Dictionary<string, object> dictionary, ref SSvPlayerAttack target, ref StringBuilder stringBuilder )
	{
		// Reads nine keys in fixed order into the matching fields, handing the same stringBuilder
		// to every field helper so their reports go to one place.
		ParseString(dictionary,"anim", ref target.anim, ref stringBuilder);
		ParseFloat(dictionary,"power", ref target.power, ref stringBuilder);
		ParseFloat(dictionary,"just_power", ref target.just_power, ref stringBuilder);
		ParseInt(dictionary,"collision", ref target.collision, ref stringBuilder);
		// hit_time is the only list-valued key in this record; it is parsed as a float array
		// rather than a single float.
		ParseFloatArray(dictionary,"hit_time", ref target.hit_time, ref stringBuilder);
		ParseFloat(dictionary,"blend_time", ref target.blend_time, ref stringBuilder);
		ParseFloat(dictionary,"just_time", ref target.just_time, ref stringBuilder);
		ParseFloat(dictionary,"just_span", ref target.just_span, ref stringBuilder);
		ParseFloat(dictionary,"combo_span", ref target.combo_span, ref stringBuilder);
	}
	/// <summary>
	/// Same single-record pattern as the combo wrapper, but backed by
	/// ParseStruct_SSvPlayerAttack_Core above.
	/// </summary>
	public static void ParseStruct_SSvPlayerAttack(Dictionary<string, object> dictionary, string stName, ref SSvPlayerAttack target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			// Replacing target before parsing means an earlier attack record passed in is
			// discarded, not merged with the new keys.
			target = new SSvPlayerAttack();
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvPlayerAttack_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Parses a list of attack objects; each element must itself be a Dictionary&lt;string,
	/// object&gt; for the cast inside the loop to succeed.
	/// </summary>
	public static void ParseStructArray_SSvPlayerAttack(Dictionary<string, object> dictionary, string stName, ref SSvPlayerAttack[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvPlayerAttack[ val.Count ];
			int i=0;
			foreach( object value_ in val)
			{
				// Each slot gets its own new instance before the core fills it, so no two slots
				// share one record.
				target[i] = new SSvPlayerAttack();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				ParseStruct_SSvPlayerAttack_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Jagged variant for attacks: outer list of rows, each row a list of attack objects.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerAttack(Dictionary<string, object> dictionary, string stName, ref SSvPlayerAttack[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvPlayerAttack[ val.Count ][];
			int i=0;
			// As with the other jagged wrappers, an outer element that is not a List<object>
			// throws during iteration.
			foreach( List<object> val_ in val)
			{
				target[i] = new SSvPlayerAttack[ val_.Count ];
				int j=0;
				foreach(object value_ in val_)
				{
					// Every cell is created fresh, then filled in place through the ref passed to
					// the core.
					target[i][j] = new SSvPlayerAttack();
					Dictionary<string, object> value = (Dictionary<string, object>)value_;
					ParseStruct_SSvPlayerAttack_Core(value, ref target[i][j], ref stringBuilder);
					j++;
				}
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
    
	// -------- SSvEnemy --------
	private static void ParseStruct_SSvEnemy_Core(Dictionary<string, object> dictionary, ref SSvEnemy target, ref StringBuilder stringBuilder )
	{
		// The largest core in this file, reading sixty-three keys into matching fields, mixing
		// int, float and string helpers according to each field's declared type.
		ParseInt(dictionary,"id", ref target.id, ref stringBuilder);
		ParseInt(dictionary,"attr", ref target.attr, ref stringBuilder);
		ParseString(dictionary,"data", ref target.data, ref stringBuilder);
		ParseFloat(dictionary,"scale", ref target.scale, ref stringBuilder);
		ParseInt(dictionary,"ai", ref target.ai, ref stringBuilder);
		ParseInt(dictionary,"attack_select", ref target.attack_select, ref stringBuilder);
		ParseInt(dictionary,"hp", ref target.hp, ref stringBuilder);
		ParseFloat(dictionary,"move", ref target.move, ref stringBuilder);
		ParseFloat(dictionary,"turn", ref target.turn, ref stringBuilder);
		ParseFloat(dictionary,"distance", ref target.distance, ref stringBuilder);
		ParseFloat(dictionary,"start_dist", ref target.start_dist, ref stringBuilder);
		ParseInt(dictionary,"yoroke", ref target.yoroke, ref stringBuilder);
		ParseInt(dictionary,"hate", ref target.hate, ref stringBuilder);
		ParseInt(dictionary,"down_damage", ref target.down_damage, ref stringBuilder);
		ParseFloat(dictionary,"down_time", ref target.down_time, ref stringBuilder);
		ParseFloat(dictionary,"damage_time", ref target.damage_time, ref stringBuilder);
		ParseFloat(dictionary,"counter", ref target.counter, ref stringBuilder);
		ParseInt(dictionary,"guard_lv", ref target.guard_lv, ref stringBuilder);
		ParseInt(dictionary,"fire_lv", ref target.fire_lv, ref stringBuilder);
		ParseString(dictionary,"anim_walk", ref target.anim_walk, ref stringBuilder);
		ParseString(dictionary,"anim_guard", ref target.anim_guard, ref stringBuilder);
		ParseString(dictionary,"anim_damaged", ref target.anim_damaged, ref stringBuilder);
		ParseString(dictionary,"anim_dead", ref target.anim_dead, ref stringBuilder);
		// collider_size is a nested object, so it goes through the Vec3 struct wrapper with its
		// own key name rather than a scalar helper.
		ParseStruct_SSvVec3(dictionary,"collider_size", ref target.collider_size, ref stringBuilder);
		ParseFloat(dictionary,"collider_center_z", ref target.collider_center_z, ref stringBuilder);
		ParseFloat(dictionary,"model_offset_y", ref target.model_offset_y, ref stringBuilder);
		ParseInt(dictionary,"def", ref target.def, ref stringBuilder);
		ParseInt(dictionary,"mdef", ref target.mdef, ref stringBuilder);
		ParseFloat(dictionary,"def_sword", ref target.def_sword, ref stringBuilder);
		ParseFloat(dictionary,"def_hammer", ref target.def_hammer, ref stringBuilder);
		ParseFloat(dictionary,"def_stick", ref target.def_stick, ref stringBuilder);
		ParseFloat(dictionary,"shield", ref target.shield, ref stringBuilder);
		ParseFloat(dictionary,"mshield", ref target.mshield, ref stringBuilder);
		ParseInt(dictionary,"fix_d", ref target.fix_d, ref stringBuilder);
		ParseInt(dictionary,"attw", ref target.attw, ref stringBuilder);
		ParseInt(dictionary,"atts", ref target.atts, ref stringBuilder);
		ParseFloat(dictionary,"attnc", ref target.attnc, ref stringBuilder);
		ParseFloat(dictionary,"attwc", ref target.attwc, ref stringBuilder);
		ParseFloat(dictionary,"attsc", ref target.attsc, ref stringBuilder);
		ParseFloat(dictionary,"stiff_rate", ref target.stiff_rate, ref stringBuilder);
		ParseFloat(dictionary,"stiff_time", ref target.stiff_time, ref stringBuilder);
		ParseFloat(dictionary,"poison_rate", ref target.poison_rate, ref stringBuilder);
		ParseFloat(dictionary,"poison_time", ref target.poison_time, ref stringBuilder);
		ParseInt(dictionary,"boss", ref target.boss, ref stringBuilder);
		ParseFloat(dictionary,"wander", ref target.wander, ref stringBuilder);
		ParseInt(dictionary,"find_angle", ref target.find_angle, ref stringBuilder);
		ParseFloat(dictionary,"miss_time", ref target.miss_time, ref stringBuilder);
		ParseInt(dictionary,"counter_prob", ref target.counter_prob, ref stringBuilder);
		ParseString(dictionary,"anim_idle", ref target.anim_idle, ref stringBuilder);
		ParseString(dictionary,"anim_find", ref target.anim_find, ref stringBuilder);
		ParseString(dictionary,"anim_down", ref target.anim_down, ref stringBuilder);
		ParseString(dictionary,"anim_stiff", ref target.anim_stiff, ref stringBuilder);
		ParseFloat(dictionary,"hpb_vpos", ref target.hpb_vpos, ref stringBuilder);
		ParseFloat(dictionary,"skill_down_rate", ref target.skill_down_rate, ref stringBuilder);
		ParseFloat(dictionary,"move_anim_distance", ref target.move_anim_distance, ref stringBuilder);
		ParseString(dictionary,"death_cry", ref target.death_cry, ref stringBuilder);
		ParseInt(dictionary,"sound_delay", ref target.sound_delay, ref stringBuilder);
		ParseInt(dictionary,"__ai", ref target.__ai, ref stringBuilder);
		ParseInt(dictionary,"__de", ref target.__de, ref stringBuilder);
		// The two extention_word keys are read as plain strings like the other text fields.
		ParseString(dictionary,"extention_word00", ref target.extention_word00, ref stringBuilder);
		ParseString(dictionary,"extention_word01", ref target.extention_word01, ref stringBuilder);
		ParseString(dictionary,"command", ref target.command, ref stringBuilder);
		ParseInt(dictionary,"is_ability", ref target.is_ability, ref stringBuilder);
	}
	/// <summary>
	/// Single-enemy wrapper: looks up stName, builds a fresh record and fills it through the enemy
	/// core.
	/// </summary>
	public static void ParseStruct_SSvEnemy(Dictionary<string, object> dictionary, string stName, ref SSvEnemy target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvEnemy();
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvEnemy_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Builds an enemy array whose length equals the list's Count, so slot order matches list
	/// order.
	/// </summary>
	public static void ParseStructArray_SSvEnemy(Dictionary<string, object> dictionary, string stName, ref SSvEnemy[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvEnemy[ val.Count ];
			int i=0;
			foreach( object value_ in val)
			{
				target[i] = new SSvEnemy();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				// The core receives the slot by reference, so all sixty-three fields are written
				// directly into target[i].
				ParseStruct_SSvEnemy_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Jagged enemy array, sized row by row from each inner list's Count.
	/// </summary>
	public static void ParseStructArrayArray_SSvEnemy(Dictionary<string, object> dictionary, string stName, ref SSvEnemy[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvEnemy[ val.Count ][];
			int i=0;
			foreach( List<object> val_ in val)
			{
				// Row length comes from val_.Count, not from the first row, so each row keeps its
				// own length.
				target[i] = new SSvEnemy[ val_.Count ];
				int j=0;
				foreach(object value_ in val_)
				{
					target[i][j] = new SSvEnemy();
					Dictionary<string, object> value = (Dictionary<string, object>)value_;
					ParseStruct_SSvEnemy_Core(value, ref target[i][j], ref stringBuilder);
					j++;
				}
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
    
	// -------- SSvEnemyAttack --------
	private static void ParseStruct_SSvEnemyAttack_Core(Dictionary<string, object> dictionary, ref SSvEnemyAttack target, ref StringBuilder stringBuilder )
	{
		// Reads the enemy attack's keys in order; two of them hold lists of numbers and one holds
		// a list of nested effect objects.
		ParseInt(dictionary,"id", ref target.id, ref stringBuilder);
		ParseInt(dictionary,"next_id", ref target.next_id, ref stringBuilder);
		ParseInt(dictionary,"hp", ref target.hp, ref stringBuilder);
		ParseInt(dictionary,"style", ref target.style, ref stringBuilder);
		ParseInt(dictionary,"nocoli", ref target.nocoli, ref stringBuilder);
		ParseString(dictionary,"anime", ref target.anime, ref stringBuilder);
		ParseString(dictionary,"pre_anim", ref target.pre_anim, ref stringBuilder);
		ParseFloat(dictionary,"pre_time", ref target.pre_time, ref stringBuilder);
		ParseString(dictionary,"stiff_anim", ref target.stiff_anim, ref stringBuilder);
		ParseFloat(dictionary,"stiff_time", ref target.stiff_time, ref stringBuilder);
		ParseFloat(dictionary,"interval", ref target.interval, ref stringBuilder);
		ParseFloat(dictionary,"distance", ref target.distance, ref stringBuilder);
		ParseFloat(dictionary,"dist_near", ref target.dist_near, ref stringBuilder);
		ParseInt(dictionary,"power", ref target.power, ref stringBuilder);
		ParseInt(dictionary,"mpower", ref target.mpower, ref stringBuilder);
		ParseFloat(dictionary,"rpower", ref target.rpower, ref stringBuilder);
		ParseInt(dictionary,"status", ref target.status, ref stringBuilder);
		ParseInt(dictionary,"stat_rate", ref target.stat_rate, ref stringBuilder);
		ParseInt(dictionary,"type", ref target.type, ref stringBuilder);
		ParseInt(dictionary,"attribute", ref target.attribute, ref stringBuilder);
		// __effect is parsed with the effect array wrapper defined later in this file, so each
		// entry goes through ParseStruct_SSvEnemyAttackEffect_Core; if the key is absent, "convert
		// error __effect" is appended and target.__effect keeps its earlier value.
		ParseStructArray_SSvEnemyAttackEffect(dictionary,"__effect", ref target.__effect, ref stringBuilder);
		// time is read as a float array and collision as an int array here, whereas the player
		// attack reads collision as a single int.
		ParseFloatArray(dictionary,"time", ref target.time, ref stringBuilder);
		ParseIntArray(dictionary,"collision", ref target.collision, ref stringBuilder);
		ParseString(dictionary,"special", ref target.special, ref stringBuilder);
		ParseFloat(dictionary,"b_speed", ref target.b_speed, ref stringBuilder);
		ParseFloat(dictionary,"b_homing", ref target.b_homing, ref stringBuilder);
		ParseFloat(dictionary,"b_vy", ref target.b_vy, ref stringBuilder);
		ParseFloat(dictionary,"b_ay", ref target.b_ay, ref stringBuilder);
		ParseInt(dictionary,"b_num", ref target.b_num, ref stringBuilder);
		ParseInt(dictionary,"b_ang", ref target.b_ang, ref stringBuilder);
		ParseInt(dictionary,"__g", ref target.__g, ref stringBuilder);
		ParseInt(dictionary,"penetrable", ref target.penetrable, ref stringBuilder);
	}
	/// <summary>
	/// Single enemy-attack wrapper; a missing stName leaves the target as it was and logs the key
	/// name.
	/// </summary>
	public static void ParseStruct_SSvEnemyAttack(Dictionary<string, object> dictionary, string stName, ref SSvEnemyAttack target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvEnemyAttack();
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvEnemyAttack_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Enemy attack list: each element becomes one record, with its own nested effect array parsed
	/// inside the core.
	/// </summary>
	public static void ParseStructArray_SSvEnemyAttack(Dictionary<string, object> dictionary, string stName, ref SSvEnemyAttack[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvEnemyAttack[ val.Count ];
			int i=0;
			foreach( object value_ in val)
			{
				// A new record per slot so each attack's nested __effect array belongs to that
				// slot alone.
				target[i] = new SSvEnemyAttack();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				ParseStruct_SSvEnemyAttack_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Jagged enemy-attack array; rows come from the outer list and cells from each inner list.
	/// </summary>
	public static void ParseStructArrayArray_SSvEnemyAttack(Dictionary<string, object> dictionary, string stName, ref SSvEnemyAttack[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvEnemyAttack[ val.Count ][];
			int i=0;
			foreach( List<object> val_ in val)
			{
				// An empty inner list gives a zero-length row without calling the core.
				target[i] = new SSvEnemyAttack[ val_.Count ];
				int j=0;
				foreach(object value_ in val_)
				{
					target[i][j] = new SSvEnemyAttack();
					Dictionary<string, object> value = (Dictionary<string, object>)value_;
					ParseStruct_SSvEnemyAttack_Core(value, ref target[i][j], ref stringBuilder);
					j++;
				}
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
    
	// -------- SSvEnemyAttackEffect --------
	private static void ParseStruct_SSvEnemyAttackEffect_Core(Dictionary<string, object> dictionary, ref SSvEnemyAttackEffect target, ref StringBuilder stringBuilder )
	{
		// The smallest core: one float, one string and one int key.
		ParseFloat(dictionary,"delay", ref target.delay, ref stringBuilder);
		ParseString(dictionary,"origin", ref target.origin, ref stringBuilder);
		ParseInt(dictionary,"__e", ref target.__e, ref stringBuilder);
	}
	/// <summary>
	/// Single effect wrapper, usable on its own as well as through the enemy attack core's array
	/// call.
	/// </summary>
	public static void ParseStruct_SSvEnemyAttackEffect(Dictionary<string, object> dictionary, string stName, ref SSvEnemyAttackEffect target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvEnemyAttackEffect();
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvEnemyAttackEffect_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// This array wrapper is the one the enemy attack core calls for "__effect", so its missing-key
	/// message uses that key name.
	/// </summary>
	public static void ParseStructArray_SSvEnemyAttackEffect(Dictionary<string, object> dictionary, string stName, ref SSvEnemyAttackEffect[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			// The list stored under stName must hold one effect object per element; its Count
			// fixes the array length.
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvEnemyAttackEffect[ val.Count ];
			int i=0;
			foreach( object value_ in val)
			{
				target[i] = new SSvEnemyAttackEffect();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				ParseStruct_SSvEnemyAttackEffect_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Jagged effect array built the same way as the other two-level wrappers.
	/// </summary>
	public static void ParseStructArrayArray_SSvEnemyAttackEffect(Dictionary<string, object> dictionary, string stName, ref SSvEnemyAttackEffect[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvEnemyAttackEffect[ val.Count ][];
			int i=0;
			foreach( List<object> val_ in val)
			{
				target[i] = new SSvEnemyAttackEffect[ val_.Count ];
				int j=0;
				foreach(object value_ in val_)
				{
					// Each cell is freshly created before the effect core fills its three fields.
					target[i][j] = new SSvEnemyAttackEffect();
					Dictionary<string, object> value = (Dictionary<string, object>)value_;
					ParseStruct_SSvEnemyAttackEffect_Core(value, ref target[i][j], ref stringBuilder);
					j++;
				}
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
    
	// -------- SSvActorParts --------
	private static void ParseStruct_SSvActorParts_Core(Dictionary<string, object> dictionary, ref SSvActorParts target, ref StringBuilder stringBuilder )
	{
		// Every field here is an array: one string array followed by four int arrays, each read
		// from its own key.
		ParseStringArray(dictionary,"init_model", ref target.init_model, ref stringBuilder);
		ParseIntArray(dictionary,"male_face", ref target.male_face, ref stringBuilder);
		ParseIntArray(dictionary,"female_face", ref target.female_face, ref stringBuilder);
		ParseIntArray(dictionary,"male_hair", ref target.male_hair, ref stringBuilder);
		ParseIntArray(dictionary,"female_hair", ref target.female_hair, ref stringBuilder);
	}
	/// <summary>
	/// Single actor-parts wrapper; a missing key appends "convert error" with the key name and
	/// keeps the old target.
	/// </summary>
	public static void ParseStruct_SSvActorParts(Dictionary<string, object> dictionary, string stName, ref SSvActorParts target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvActorParts();
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvActorParts_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Array of actor-parts records, one per object in the list under stName.
	/// </summary>
	public static void ParseStructArray_SSvActorParts(Dictionary<string, object> dictionary, string stName, ref SSvActorParts[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvActorParts[ val.Count ];
			int i=0;
			foreach( object value_ in val)
			{
				// A new record per slot, so each slot's five arrays come only from its own
				// dictionary.
				target[i] = new SSvActorParts();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				ParseStruct_SSvActorParts_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Jagged actor-parts array, row lengths taken from each inner list.
	/// </summary>
	public static void ParseStructArrayArray_SSvActorParts(Dictionary<string, object> dictionary, string stName, ref SSvActorParts[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvActorParts[ val.Count ][];
			int i=0;
			foreach( List<object> val_ in val)
			{
				target[i] = new SSvActorParts[ val_.Count ];
				int j=0;
				foreach(object value_ in val_)
				{
					target[i][j] = new SSvActorParts();
					Dictionary<string, object> value = (Dictionary<string, object>)value_;
					ParseStruct_SSvActorParts_Core(value, ref target[i][j], ref stringBuilder);
					j++;
				}
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
    
	// -------- SSvRewardData --------
	private static void ParseStruct_SSvRewardData_Core(Dictionary<string, object> dictionary, ref SSvRewardData target, ref StringBuilder stringBuilder )
	{
		// Mixes scalar keys with two nested ones: item is parsed through the item-data struct
		// wrapper and card_list through the card-data array wrapper.
		ParseInt(dictionary,"type", ref target.type, ref stringBuilder);
		ParseString(dictionary,"name", ref target.name, ref stringBuilder);
		ParseInt(dictionary,"std_id", ref target.std_id, ref stringBuilder);
		ParseInt(dictionary,"num", ref target.num, ref stringBuilder);
		// Because item and card_list go through wrappers keyed by name, their absence is reported
		// as "convert error item" or "convert error card_list" only if those wrappers follow the
		// same missing-key pattern used in this file.
		ParseStruct_SSvItemData(dictionary,"item", ref target.item, ref stringBuilder);
		ParseStructArray_SSvCardData(dictionary,"card_list", ref target.card_list, ref stringBuilder);
		ParseInt(dictionary,"is_new", ref target.is_new, ref stringBuilder);
		ParseInt(dictionary,"is_in_present_box", ref target.is_in_present_box, ref stringBuilder);
		ParseInt(dictionary,"model_flag", ref target.model_flag, ref stringBuilder);
		ParseString(dictionary,"model1", ref target.model1, ref stringBuilder);
		ParseString(dictionary,"tex1", ref target.tex1, ref stringBuilder);
		ParseString(dictionary,"model2", ref target.model2, ref stringBuilder);
		ParseString(dictionary,"tex2", ref target.tex2, ref stringBuilder);
	}
	/// <summary>
	/// Single reward wrapper, filling a fresh record from the object stored under stName.
	/// </summary>
	public static void ParseStruct_SSvRewardData(Dictionary<string, object> dictionary, string stName, ref SSvRewardData target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvRewardData();
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvRewardData_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Reward list: element k of the list becomes target[k], each with its own nested item and card
	/// list.
	/// </summary>
	public static void ParseStructArray_SSvRewardData(Dictionary<string, object> dictionary, string stName, ref SSvRewardData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvRewardData[ val.Count ];
			int i=0;
			foreach( object value_ in val)
			{
				// Fresh instance per slot so nested card arrays are not shared between rewards.
				target[i] = new SSvRewardData();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				ParseStruct_SSvRewardData_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Jagged reward array, each row sized from its inner list.
	/// </summary>
	public static void ParseStructArrayArray_SSvRewardData(Dictionary<string, object> dictionary, string stName, ref SSvRewardData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvRewardData[ val.Count ][];
			int i=0;
			foreach( List<object> val_ in val)
			{
				target[i] = new SSvRewardData[ val_.Count ];
				int j=0;
				foreach(object value_ in val_)
				{
					// Cells are created, then filled in place through ref target[i][j].
					target[i][j] = new SSvRewardData();
					Dictionary<string, object> value = (Dictionary<string, object>)value_;
					ParseStruct_SSvRewardData_Core(value, ref target[i][j], ref stringBuilder);
					j++;
				}
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
    
	// -------- SSvTrainGrowFunc --------
	private static void ParseStruct_SSvTrainGrowFunc_Core(Dictionary<string, object> dictionary, ref SSvTrainGrowFunc target, ref StringBuilder stringBuilder )
	{
		// Reads one int type followed by three int arrays, each parsed independently from its own
		// key.
		ParseInt(dictionary,"type", ref target.type, ref stringBuilder);
		ParseIntArray(dictionary,"rate", ref target.rate, ref stringBuilder);
		ParseIntArray(dictionary,"exp", ref target.exp, ref stringBuilder);
		ParseIntArray(dictionary,"price", ref target.price, ref stringBuilder);
	}
	/// <summary>
	/// Single growth-function wrapper following the same lookup, create and fill sequence as the
	/// others.
	/// </summary>
	public static void ParseStruct_SSvTrainGrowFunc(Dictionary<string, object> dictionary, string stName, ref SSvTrainGrowFunc target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvTrainGrowFunc();
			Dictionary<string, object> val = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvTrainGrowFunc_Core(val, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	/// <summary>
	/// Array of growth-function records; an empty list under stName yields an empty array, and a
	/// missing key leaves target unchanged with a "convert error" line.
	/// </summary>
	public static void ParseStructArray_SSvTrainGrowFunc(Dictionary<string, object> dictionary, string stName, ref SSvTrainGrowFunc[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> val = (List<object>)dictionary[ stName ];
			target = new SSvTrainGrowFunc[ val.Count ];
			int i=0;
			foreach( object value_ in val)
			{
				// Each slot gets a new record whose three arrays are filled only from that
				// element's dictionary.
				target[i] = new SSvTrainGrowFunc();
				Dictionary<string, object> value = (Dictionary<string, object>)value_;
				ParseStruct_SSvTrainGrowFunc_Core(value, ref target[i], ref stringBuilder);
				i++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
}
