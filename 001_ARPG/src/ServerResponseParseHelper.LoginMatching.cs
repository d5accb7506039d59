using UnityEngine;
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
	// ParseHelper
	// SSvLineMessage *****************************************************************

	// SSvLineMessage component struct parse function define. 
	private static void ParseStruct_SSvLineMessage_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvLineMessage target, ref StringBuilder stringBuilder )
	{
		// Fills the caller's variable through ref, so a value-type target is written in place and
		// not into a copy.
		ParseInt( dictionary , "id", ref target .id, ref stringBuilder  );
		ParseString( dictionary , "tmp", ref target .tmp, ref stringBuilder  );
		ParseString( dictionary , "val", ref target .val, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvLineMessage type from the string.
	/// </summary>
	/// <param name='value'>dictionary</param>
	/// <param name='value'>stName</param>
	/// <param name='value'>target</param>
	/// <param name='value'>sb</param>
	public static void ParseStruct_SSvLineMessage( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLineMessage target, ref StringBuilder stringBuilder )
	{
		// A missing key leaves target as it was and only adds a "convert error" line with the key
		// to stringBuilder.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvLineMessage
			target = new SSvLineMessage();
			
			// The value must be a Dictionary<string, object>; anything else throws
			// InvalidCastException after target has already been replaced.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvLineMessage_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLineMessage type from the string.
	/// </summary>
	/// <param name='value'>dictionary</param>
	/// <param name='value'>stName</param>
	/// <param name='value'>target</param>
	/// <param name='value'>stringBuilder</param>
	public static void ParseStructArray_SSvLineMessage( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLineMessage[] target, ref StringBuilder stringBuilder )
	{
		// A missing key keeps the previous array, unlike ParseFloatArray, which sets null.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// The length follows the list, so an empty list gives a zero-length array, not null.
			target = new SSvLineMessage[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvLineMessage
				target[index] = new SSvLineMessage();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				// Passing target[index] by ref writes into the array slot itself.
				ParseStruct_SSvLineMessage_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLineMessage array type from the string.
	/// </summary>
	/// <param name='value'>dictionary</param>
	/// <param name='value'>stName</param>
	/// <param name='value'>target</param>
	/// <param name='value'>stringBuilder</param>
	public static void ParseStructArrayArray_SSvLineMessage( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLineMessage[][] target, ref StringBuilder stringBuilder )
	{
		// Builds a jagged array with one length per row, e.g. [[a,b],[c]] gives rows of 2 and 1.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvLineMessage[oblist.Count][];

			int index = 0;
			// The typed foreach casts each row; a row that is not a List<object> throws
			// InvalidCastException and leaves target partly filled.
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvLineMessage[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvLineMessage
					target[index][index2] = new SSvLineMessage();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvLineMessage_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvLogin *****************************************************************

	// SSvLogin component struct parse function define. 
	private static void ParseStruct_SSvLogin_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvLogin target, ref StringBuilder stringBuilder )
	{
		// Each helper takes its field by ref, so the field type must match exactly; server_time
		// has to stay a long for ParseLong.
		ParseInt( dictionary , "user_id", ref target .user_id, ref stringBuilder  );
		ParseLong( dictionary , "server_time", ref target .server_time, ref stringBuilder  );
		ParseString( dictionary , "server_rev", ref target .server_rev, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvLogin type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvLogin( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLogin target, ref StringBuilder stringBuilder )
	{
		// Only a present key replaces target with a fresh SSvLogin before its fields are read.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvLogin
			target = new SSvLogin();
			
			// A value that is not a dictionary throws InvalidCastException, and target is left as
			// the new empty SSvLogin.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvLogin_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLogin type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvLogin( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLogin[] target, ref StringBuilder stringBuilder )
	{
		// A missing key only logs, and the old array stays in target.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// Elements keep the server list order, so index equals the position in the list.
			target = new SSvLogin[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvLogin
				target[index] = new SSvLogin();
				
				// Each element must itself be a dictionary; a mismatch throws midway and leaves
				// the remaining slots of the new array null.
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvLogin_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLogin array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvLogin( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLogin[][] target, ref StringBuilder stringBuilder )
	{
		// Outer and inner lists are both required to be List<object>; an empty outer list gives a
		// zero-length array.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvLogin[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				// Each row is sized from its own list, so rows may differ in length.
				target[index] = new SSvLogin[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvLogin
					target[index][index2] = new SSvLogin();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvLogin_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvLoginBonus *****************************************************************

	// SSvLoginBonus component struct parse function define. 
	private static void ParseStruct_SSvLoginBonus_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvLoginBonus target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary , "month", ref target .month, ref stringBuilder  );
		ParseInt( dictionary , "login_num", ref target .login_num, ref stringBuilder  );
		ParseString( dictionary , "message", ref target .message, ref stringBuilder  );
		// item_list goes through the SSvLoginBonusItem array parser; an exception there stops
		// before reward_stdid and reward_num are read.
		ParseStructArray_SSvLoginBonusItem( dictionary , "item_list", ref target .item_list, ref stringBuilder  );
		ParseInt( dictionary , "reward_stdid", ref target .reward_stdid, ref stringBuilder  );
		ParseInt( dictionary , "reward_num", ref target .reward_num, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvLoginBonus type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvLoginBonus( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonus target, ref StringBuilder stringBuilder )
	{
		// The missing-key case logs "convert error" with the key and keeps the earlier target.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvLoginBonus
			target = new SSvLoginBonus();
			
			// The inner value must be a dictionary, not a list.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvLoginBonus_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLoginBonus type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvLoginBonus( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonus[] target, ref StringBuilder stringBuilder )
	{
		// Missing key: the previous array stays and an error line is added.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// The new array replaces target before any element is read, so a failing element
			// leaves a partly filled array.
			target = new SSvLoginBonus[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvLoginBonus
				target[index] = new SSvLoginBonus();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvLoginBonus_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLoginBonus array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvLoginBonus( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonus[][] target, ref StringBuilder stringBuilder )
	{
		// Rows are parsed in order, and each inner element gets a fresh SSvLoginBonus.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvLoginBonus[oblist.Count][];

			int index = 0;
			// A row that is not a List<object> throws InvalidCastException at the foreach cast.
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvLoginBonus[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvLoginBonus
					target[index][index2] = new SSvLoginBonus();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvLoginBonus_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvLoginBonusItem *****************************************************************

	// SSvLoginBonusItem component struct parse function define. 
	private static void ParseStruct_SSvLoginBonusItem_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvLoginBonusItem target, ref StringBuilder stringBuilder )
	{
		// SSvLoginBonus.item_list is filled through the array parser for this type.
		ParseInt( dictionary , "stdid", ref target .stdid, ref stringBuilder  );
		ParseInt( dictionary , "is_mark", ref target .is_mark, ref stringBuilder  );
		ParseInt( dictionary , "num", ref target .num, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvLoginBonusItem type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvLoginBonusItem( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonusItem target, ref StringBuilder stringBuilder )
	{
		// A missing key only logs; target keeps its earlier value.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvLoginBonusItem
			target = new SSvLoginBonusItem();
			
			// Throws InvalidCastException if the value is not a Dictionary<string, object>.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvLoginBonusItem_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLoginBonusItem type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvLoginBonusItem( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonusItem[] target, ref StringBuilder stringBuilder )
	{
		// For item_list, a missing key logs "convert error item_list" and leaves the earlier
		// item_list in place.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// An empty list gives zero items, not null.
			target = new SSvLoginBonusItem[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvLoginBonusItem
				target[index] = new SSvLoginBonusItem();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvLoginBonusItem_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLoginBonusItem array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvLoginBonusItem( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonusItem[][] target, ref StringBuilder stringBuilder )
	{
		// Jagged result: the row lengths follow each inner list.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvLoginBonusItem[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvLoginBonusItem[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvLoginBonusItem
					target[index][index2] = new SSvLoginBonusItem();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvLoginBonusItem_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvLoginBonusSp *****************************************************************

	// SSvLoginBonusSp component struct parse function define. 
	private static void ParseStruct_SSvLoginBonusSp_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvLoginBonusSp target, ref StringBuilder stringBuilder )
	{
		// Field types must match the helpers: count, reward_stdid and reward_num are ints, the
		// rest are strings.
		ParseInt( dictionary , "count", ref target .count, ref stringBuilder  );
		ParseString( dictionary , "title", ref target .title, ref stringBuilder  );
		ParseString( dictionary , "message", ref target .message, ref stringBuilder  );
		ParseString( dictionary , "banner", ref target .banner, ref stringBuilder  );
		ParseInt( dictionary , "reward_stdid", ref target .reward_stdid, ref stringBuilder  );
		ParseInt( dictionary , "reward_num", ref target .reward_num, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvLoginBonusSp type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvLoginBonusSp( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonusSp target, ref StringBuilder stringBuilder )
	{
		// Only a present key creates a new SSvLoginBonusSp; otherwise an error line is added.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvLoginBonusSp
			target = new SSvLoginBonusSp();
			
			// The value must be a dictionary, or InvalidCastException is thrown with target
			// already replaced.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvLoginBonusSp_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLoginBonusSp type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvLoginBonusSp( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonusSp[] target, ref StringBuilder stringBuilder )
	{
		// A missing key keeps the previous array and logs the key.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			target = new SSvLoginBonusSp[oblist.Count];

			int index = 0;
			// List order is kept in the result.
			foreach( object ob in oblist )
			{
				// initialize SSvLoginBonusSp
				target[index] = new SSvLoginBonusSp();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvLoginBonusSp_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvLoginBonusSp array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvLoginBonusSp( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvLoginBonusSp[][] target, ref StringBuilder stringBuilder )
	{
		// Both levels must be lists; a row of another type throws at the foreach cast.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvLoginBonusSp[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvLoginBonusSp[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvLoginBonusSp
					target[index][index2] = new SSvLoginBonusSp();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvLoginBonusSp_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvMatchingRoom *****************************************************************

	// SSvMatchingRoom component struct parse function define. 
	private static void ParseStruct_SSvMatchingRoom_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvMatchingRoom target, ref StringBuilder stringBuilder )
	{
		// Parses a tree: room, then stage[], then order[], then obj[], each level through the
		// array parser of the next type.
		ParseLong( dictionary , "room_id", ref target .room_id, ref stringBuilder  );
		ParseInt( dictionary , "time", ref target .time, ref stringBuilder  );
		// hp, atk and def go through ParseFloat, so a missing one becomes 0 with no error line.
		ParseFloat( dictionary , "hp", ref target .hp, ref stringBuilder  );
		ParseFloat( dictionary , "atk", ref target .atk, ref stringBuilder  );
		ParseFloat( dictionary , "def", ref target .def, ref stringBuilder  );
		// A failure deep in stage, order or obj throws out of the whole room parse.
		ParseStructArray_SSvMatchingStage( dictionary , "stage", ref target .stage, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvMatchingRoom type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvMatchingRoom( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingRoom target, ref StringBuilder stringBuilder )
	{
		// A missing key logs and leaves target unchanged.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvMatchingRoom
			target = new SSvMatchingRoom();
			
			// The value must be a dictionary; a list throws InvalidCastException.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvMatchingRoom_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingRoom type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvMatchingRoom( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingRoom[] target, ref StringBuilder stringBuilder )
	{
		// A missing key keeps the earlier array; an empty list gives a zero-length one.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			target = new SSvMatchingRoom[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvMatchingRoom
				target[index] = new SSvMatchingRoom();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvMatchingRoom_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingRoom array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvMatchingRoom( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingRoom[][] target, ref StringBuilder stringBuilder )
	{
		// Jagged: each row takes the length of its own list.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvMatchingRoom[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvMatchingRoom[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvMatchingRoom
					target[index][index2] = new SSvMatchingRoom();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvMatchingRoom_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvMatchingStage *****************************************************************

	// SSvMatchingStage component struct parse function define. 
	private static void ParseStruct_SSvMatchingStage_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvMatchingStage target, ref StringBuilder stringBuilder )
	{
		// The stage is reached from SSvMatchingRoom.stage through the array parser.
		ParseInt( dictionary , "stage_id", ref target .stage_id, ref stringBuilder  );
		ParseString( dictionary , "model", ref target .model, ref stringBuilder  );
		ParseString( dictionary , "minimap", ref target .minimap, ref stringBuilder  );
		// start is a single SSvVec3 object, not a list.
		ParseStruct_SSvVec3( dictionary , "start", ref target .start, ref stringBuilder  );
		ParseInt( dictionary , "angle", ref target .angle, ref stringBuilder  );
		// A missing light_probes becomes 0 with no error line.
		ParseFloat( dictionary , "light_probes", ref target .light_probes, ref stringBuilder  );
		ParseString( dictionary , "env_sound", ref target .env_sound, ref stringBuilder  );
		// A missing order list logs an error, and order keeps the value from the new
		// SSvMatchingStage.
		ParseStructArray_SSvMatchingOrder( dictionary , "order", ref target .order, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvMatchingStage type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvMatchingStage( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingStage target, ref StringBuilder stringBuilder )
	{
		// A missing key only adds an error line.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvMatchingStage
			target = new SSvMatchingStage();
			
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvMatchingStage_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingStage type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvMatchingStage( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingStage[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// The length follows the list; elements keep the server order.
			target = new SSvMatchingStage[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvMatchingStage
				target[index] = new SSvMatchingStage();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvMatchingStage_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingStage array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvMatchingStage( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingStage[][] target, ref StringBuilder stringBuilder )
	{
		// Rows and their elements are both parsed in list order.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvMatchingStage[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvMatchingStage[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvMatchingStage
					target[index][index2] = new SSvMatchingStage();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvMatchingStage_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvMatchingOrder *****************************************************************

	// SSvMatchingOrder component struct parse function define. 
	private static void ParseStruct_SSvMatchingOrder_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvMatchingOrder target, ref StringBuilder stringBuilder )
	{
		// index is read from the data and is separate from the element's array position, so the
		// two can differ.
		ParseInt( dictionary , "index", ref target .index, ref stringBuilder  );
		// A missing obj list logs "convert error obj" and keeps the value from the new
		// SSvMatchingOrder.
		ParseStructArray_SSvMatchingObj( dictionary , "obj", ref target .obj, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvMatchingOrder type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvMatchingOrder( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingOrder target, ref StringBuilder stringBuilder )
	{
		// A missing key logs and leaves target as it was.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvMatchingOrder
			target = new SSvMatchingOrder();
			
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvMatchingOrder_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingOrder type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvMatchingOrder( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingOrder[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// The new array replaces target before elements are read; a throw midway leaves it
			// partly filled.
			target = new SSvMatchingOrder[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvMatchingOrder
				target[index] = new SSvMatchingOrder();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvMatchingOrder_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingOrder array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvMatchingOrder( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingOrder[][] target, ref StringBuilder stringBuilder )
	{
		// Each row is sized from its own inner list.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvMatchingOrder[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvMatchingOrder[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvMatchingOrder
					target[index][index2] = new SSvMatchingOrder();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvMatchingOrder_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	// SSvMatchingObj *****************************************************************

	// SSvMatchingObj component struct parse function define. 
	private static void ParseStruct_SSvMatchingObj_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvMatchingObj target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary , "id", ref target .id, ref stringBuilder  );
		ParseInt( dictionary , "local_id", ref target .local_id, ref stringBuilder  );
		ParseInt( dictionary , "target", ref target .target, ref stringBuilder  );
		ParseInt( dictionary , "type", ref target .type, ref stringBuilder  );
		// pos is a single SSvVec3 read by its own parser.
		ParseStruct_SSvVec3( dictionary , "pos", ref target .pos, ref stringBuilder  );
		ParseInt( dictionary , "lv1", ref target .lv1, ref stringBuilder  );
		ParseInt( dictionary , "lv2", ref target .lv2, ref stringBuilder  );
		ParseInt( dictionary , "lv3", ref target .lv3, ref stringBuilder  );
		ParseInt( dictionary , "init_hp", ref target .init_hp, ref stringBuilder  );
		// A missing radius becomes 0 with no error line.
		ParseFloat( dictionary , "radius", ref target .radius, ref stringBuilder  );
		// __ga is the only long here; the other __ fields are ints, and each type must match its
		// helper.
		ParseLong( dictionary , "__ga", ref target .__ga, ref stringBuilder  );
		ParseInt( dictionary , "__em", ref target .__em, ref stringBuilder  );
		ParseInt( dictionary , "__ef", ref target .__ef, ref stringBuilder  );
		ParseInt( dictionary , "__emra", ref target .__emra, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvMatchingObj type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvMatchingObj( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingObj target, ref StringBuilder stringBuilder )
	{
		// A missing key logs an error; target is not reset.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvMatchingObj
			target = new SSvMatchingObj();
			
			// The inner value must be a dictionary.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvMatchingObj_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingObj type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvMatchingObj( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingObj[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// An empty obj list gives a zero-length array, not null.
			target = new SSvMatchingObj[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvMatchingObj
				target[index] = new SSvMatchingObj();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvMatchingObj_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingObj array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvMatchingObj( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingObj[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			// Jagged result: the row lengths come from the inner lists.
			target = new SSvMatchingObj[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				target[index] = new SSvMatchingObj[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvMatchingObj
					target[index][index2] = new SSvMatchingObj();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvMatchingObj_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}

	// SSvMatchingRoomStatus *****************************************************************

	// SSvMatchingRoomStatus component struct parse function define. 
	private static void ParseStruct_SSvMatchingRoomStatus_Core( System.Collections.Generic.Dictionary<string, object> dictionary, ref SSvMatchingRoomStatus target, ref StringBuilder stringBuilder )
	{
		ParseString( dictionary , "actor_name", ref target .actor_name, ref stringBuilder  );
		ParseInt( dictionary , "weapon_id", ref target .weapon_id, ref stringBuilder  );
		ParseInt( dictionary , "user_id", ref target .user_id, ref stringBuilder  );
		ParseString( dictionary , "quest_name", ref target .quest_name, ref stringBuilder  );
		// room_id and chat_room_id are longs and must stay so for ParseLong.
		ParseLong( dictionary , "room_id", ref target .room_id, ref stringBuilder  );
		ParseInt( dictionary , "dungeon_id", ref target .dungeon_id, ref stringBuilder  );
		ParseInt( dictionary , "reload_time", ref target .reload_time, ref stringBuilder  );
		ParseInt( dictionary , "is_open", ref target .is_open, ref stringBuilder  );
		ParseInt( dictionary , "tower_lv", ref target .tower_lv, ref stringBuilder  );
		ParseInt( dictionary , "stp", ref target .stp, ref stringBuilder  );
		ParseLong( dictionary , "chat_room_id", ref target .chat_room_id, ref stringBuilder  );
		ParseString( dictionary , "chat_room_name", ref target .chat_room_name, ref stringBuilder  );
		// bonus is a nested object parsed by its own struct parser.
		ParseStruct_SSvQuestBonus( dictionary , "bonus", ref target .bonus, ref stringBuilder  );
	}
	
	/// <summary>
	/// Parses to the f SSvMatchingRoomStatus type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStruct_SSvMatchingRoomStatus( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingRoomStatus target, ref StringBuilder stringBuilder )
	{
		// A missing key logs and keeps the earlier target.
		if ( dictionary .ContainsKey( stName ) )
		{
			// initialize SSvMatchingRoomStatus
			target = new SSvMatchingRoomStatus();
			
			// Throws InvalidCastException if the value is not a Dictionary<string, object>.
			System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)dictionary [stName];
			ParseStruct_SSvMatchingRoomStatus_Core( t, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder .AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingRoomStatus type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArray_SSvMatchingRoomStatus( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingRoomStatus[] target, ref StringBuilder stringBuilder )
	{
		// A missing key keeps the previous array and adds an error line.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];
			
			// An empty list gives a zero-length array.
			target = new SSvMatchingRoomStatus[oblist.Count];

			int index = 0;
			foreach( object ob in oblist )
			{
				// initialize SSvMatchingRoomStatus
				target[index] = new SSvMatchingRoomStatus();
				
				System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
				ParseStruct_SSvMatchingRoomStatus_Core( t, ref target[index], ref stringBuilder);

				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
	/// <summary>
	/// Parses to the f array SSvMatchingRoomStatus array type from the string.
	/// </summary>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	/// <param name='value'>value content.</param>
	public static void ParseStructArrayArray_SSvMatchingRoomStatus( System.Collections.Generic.Dictionary<string, object> dictionary, string stName, ref SSvMatchingRoomStatus[][] target, ref StringBuilder stringBuilder )
	{
		// Both levels must be lists; a row of another type throws at the foreach cast.
		if ( dictionary .ContainsKey( stName ) )
		{
			System.Collections.Generic.List<object> oblist = (System.Collections.Generic.List<object>)dictionary [stName];

			target = new SSvMatchingRoomStatus[oblist.Count][];

			int index = 0;
			foreach( System.Collections.Generic.List<object> oblist2 in oblist )
			{
				// Each row is sized from its own list, so the lengths may differ.
				target[index] = new SSvMatchingRoomStatus[oblist2.Count];

				int index2 = 0;
				foreach( object ob in oblist2 )
				{
					// initialize SSvMatchingRoomStatus
					target[index][index2] = new SSvMatchingRoomStatus();
					
					System.Collections.Generic.Dictionary<string, object> t = (System.Collections.Generic.Dictionary<string, object>)ob;
					ParseStruct_SSvMatchingRoomStatus_Core( t, ref target[index][index2], ref stringBuilder);
					
					index2 ++;
				}
				
				index ++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName );
		}
	}
	
}
