/*
 * Converts decoded server response data into typed chat, orb, vector, default-name, factory and
 * recipe records, where the data is held as nested Dictionary<string, object> and List<object>
 * values. Most record types have two parts. A private Core method copies named keys into fields
 * through ParseInt, ParseLong, ParseFloat, ParseString and similar helpers. Public wrappers look
 * up one key and build a single value, a one-dimensional array or a jagged array from it, creating
 * a fresh element before each Core call. Every method passes one StringBuilder along by reference.
 * A missing top-level key appends a "convert error" line naming it and leaves target unchanged, so
 * a caller can parse many keys and read one combined log afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// サーバーからのレスポンスを解析するヘルパークラス
/// </summary>
public partial class ServerResponseParseHelper {
	/// <summary>
	/// Builds a jagged array from a list of lists stored under stName. The outer list's count sizes
	/// the first dimension and each inner list sizes its own row, so [[a,b],[c]] gives rows of
	/// length 2 and 1. An empty inner list gives a zero-length row, not null.
	/// </summary>
	public static void ParseStructArrayArray_SSvOrbModel( Dictionary<string, object> dictionary, string stName, ref SSvOrbModel[][] target, ref StringBuilder stringBuilder )
	{
		// Only the presence of the key is tested here. Its value must be a List<object>, or the
		// cast below throws InvalidCastException. A null value gets through the cast and fails at
		// the Count access.
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvOrbModel[outer.Count][];
			int t = 0;
			// The foreach variable is typed List<object>, so each outer element is cast as the
			// loop reads it. An element that is a single object rather than a nested list throws
			// InvalidCastException at this point.
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvOrbModel[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					// A new element is stored in the slot before the fill, so the ref passed below
					// points at a fresh value and nothing from the earlier contents of target
					// carries over.
					target[ t ][ t1 ] = new SSvOrbModel();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					// Passing target[t][t1] by ref lets the Core write straight into the array
					// slot. The counters t1 and t advance with the foreach loops, so cells keep
					// the order of the incoming lists.
					ParseStruct_SSvOrbModel_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			// On a missing key target is not replaced. Whatever the caller passed in, null or an
			// older array, stays as it was, and this line in the shared log is the only sign of
			// the failure.
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Fills one chat thread from a sub-dictionary that has already been selected. threadId and
	/// time are read as long, refreshInterval as float and is_guild as int. The Core takes no key
	/// name and does not check that the wrapper's key exists; the public wrappers below do that
	/// before calling it.
	/// </summary>
	static void ParseStruct_SSvChatThread_Core( Dictionary<string, object> dictionary, ref SSvChatThread target, ref StringBuilder stringBuilder )
	{
		ParseLong( dictionary, "threadId", ref target.threadId, ref stringBuilder );
		ParseLong( dictionary, "time", ref target.time, ref stringBuilder );
		ParseString( dictionary, "title", ref target.title, ref stringBuilder );
		ParseString( dictionary, "comment", ref target.comment, ref stringBuilder );
		ParseFloat( dictionary, "refreshInterval", ref target.refreshInterval, ref stringBuilder );
		ParseInt( dictionary, "is_guild", ref target.is_guild, ref stringBuilder );
	}

	
	/// <summary>
	/// Single-record wrapper. For input {"thread":{...}} with stName "thread", the inner object is
	/// cast to a dictionary and supplies threadId, time, title and the other fields.
	/// </summary>
	public static void ParseStruct_SSvChatThread( Dictionary<string, object> dictionary, string stName, ref SSvChatThread target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			// Replacing target before the fill means a successful lookup never mixes fields from
			// the caller's previous value with the new data.
			target = new SSvChatThread();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvChatThread_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// One-dimensional variant. The array length is fixed from list.Count before the loop, so a
	/// list of three objects gives a three-element array and an empty list gives an empty array,
	/// not null.
	/// </summary>
	public static void ParseStructArray_SSvChatThread( Dictionary<string, object> dictionary, string stName, ref SSvChatThread[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			target = new SSvChatThread[list.Count];
			int t = 0;
			// Each list element must be a Dictionary<string, object>, and the cast below throws
			// for anything else. A nested list fails here; the jagged variant is the one that
			// accepts lists of lists.
			foreach ( object obj in list ) {
				target[ t ] = new SSvChatThread();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvChatThread_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Jagged variant for threads grouped in rows. It follows the same shape rules as the other
	/// ArrayArray methods, and each cell is filled by the thread Core.
	/// </summary>
	public static void ParseStructArrayArray_SSvChatThread( Dictionary<string, object> dictionary, string stName, ref SSvChatThread[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvChatThread[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvChatThread[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvChatThread();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvChatThread_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Chat record keys are matched literally. The mixed spellings here ("cardStdId", "user_id",
	/// "playerName", "isMine") must equal the incoming keys exactly. isMine is read as an int, not
	/// a bool.
	/// </summary>
	static void ParseStruct_SSvChatRecord_Core( Dictionary<string, object> dictionary, ref SSvChatRecord target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary, "cardStdId", ref target.cardStdId, ref stringBuilder );
		ParseInt( dictionary, "user_id", ref target.user_id, ref stringBuilder );
		ParseString( dictionary, "playerName", ref target.playerName, ref stringBuilder );
		ParseString( dictionary, "comment", ref target.comment, ref stringBuilder );
		ParseLong( dictionary, "time", ref target.time, ref stringBuilder );
		ParseInt( dictionary, "isMine", ref target.isMine, ref stringBuilder );
	}

	
	/// <summary>
	/// Looks up stName and fills a new record from its object. If the key is absent, the caller's
	/// record stays as it was and one error line is added.
	/// </summary>
	public static void ParseStruct_SSvChatRecord( Dictionary<string, object> dictionary, string stName, ref SSvChatRecord target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvChatRecord();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvChatRecord_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvChatRecord( Dictionary<string, object> dictionary, string stName, ref SSvChatRecord[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			// The value must be a list here; a single object under this key makes the cast throw
			// instead of producing a one-element array.
			List<object> list = (List<object>)dictionary[ stName ];
			target = new SSvChatRecord[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvChatRecord();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvChatRecord_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// For [[r1],[r2,r3]] this gives a first row with one record and a second row with two, each
	/// filled by the record Core.
	/// </summary>
	public static void ParseStructArrayArray_SSvChatRecord( Dictionary<string, object> dictionary, string stName, ref SSvChatRecord[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvChatRecord[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvChatRecord[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvChatRecord();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvChatRecord_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Member keys differ from the record keys above: "cardStrId" and "userId" here, against
	/// "cardStdId" and "user_id" there. Each Core reads only its own spellings, so a key copied
	/// from one to the other will not be found.
	/// </summary>
	static void ParseStruct_SSvChatMember_Core( Dictionary<string, object> dictionary, ref SSvChatMember target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary, "cardStrId", ref target.cardStrId, ref stringBuilder );
		ParseInt( dictionary, "userId", ref target.userId, ref stringBuilder );
		ParseString( dictionary, "name", ref target.name, ref stringBuilder );
	}

	
	/// <summary>
	/// Wraps the member Core for a single object under stName. Only three fields are filled, so any
	/// other member fields keep the values a freshly created member has.
	/// </summary>
	public static void ParseStruct_SSvChatMember( Dictionary<string, object> dictionary, string stName, ref SSvChatMember target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvChatMember();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvChatMember_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvChatMember( Dictionary<string, object> dictionary, string stName, ref SSvChatMember[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			// The array length comes from the list before any element is parsed, so every slot
			// gets its own new member even when the list's dictionaries are empty.
			target = new SSvChatMember[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvChatMember();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvChatMember_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Jagged member lists. The inner foreach casts each row to List&lt;object&gt;, so every row,
	/// even an empty one, must be a list.
	/// </summary>
	public static void ParseStructArrayArray_SSvChatMember( Dictionary<string, object> dictionary, string stName, ref SSvChatMember[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvChatMember[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvChatMember[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvChatMember();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvChatMember_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Room fields: chan and say are read as ints, cat and name as strings.
	/// </summary>
	static void ParseStruct_SSvChatRoom_Core( Dictionary<string, object> dictionary, ref SSvChatRoom target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary, "chan", ref target.chan, ref stringBuilder );
		ParseString( dictionary, "cat", ref target.cat, ref stringBuilder );
		ParseString( dictionary, "name", ref target.name, ref stringBuilder );
		ParseInt( dictionary, "say", ref target.say, ref stringBuilder );
	}

	
	/// <summary>
	/// Missing stName leaves the caller's room untouched. A present key whose value is not a
	/// dictionary throws at the cast instead of logging.
	/// </summary>
	public static void ParseStruct_SSvChatRoom( Dictionary<string, object> dictionary, string stName, ref SSvChatRoom target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvChatRoom();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvChatRoom_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvChatRoom( Dictionary<string, object> dictionary, string stName, ref SSvChatRoom[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			target = new SSvChatRoom[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvChatRoom();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvChatRoom_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArrayArray_SSvChatRoom( Dictionary<string, object> dictionary, string stName, ref SSvChatRoom[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			// Outer rows are sized before any inner row is read. A failure partway through
			// therefore leaves target partly filled, with later rows still null.
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvChatRoom[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvChatRoom[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvChatRoom();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvChatRoom_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Message uid is read as long, while world_id and user_id are ints. popup goes through
	/// ParseSbyte, not ParseInt.
	/// </summary>
	static void ParseStruct_SSvChatMessage_Core( Dictionary<string, object> dictionary, ref SSvChatMessage target, ref StringBuilder stringBuilder )
	{
		ParseLong( dictionary, "uid", ref target.uid, ref stringBuilder );
		ParseString( dictionary, "cat", ref target.cat, ref stringBuilder );
		ParseInt( dictionary, "world_id", ref target.world_id, ref stringBuilder );
		ParseInt( dictionary, "user_id", ref target.user_id, ref stringBuilder );
		ParseString( dictionary, "user", ref target.user, ref stringBuilder );
		ParseString( dictionary, "msg", ref target.msg, ref stringBuilder );
		ParseSbyte( dictionary, "popup", ref target.popup, ref stringBuilder );
	}

	
	/// <summary>
	/// Single message wrapper. The cat key here and in the room Core use the same name and are both
	/// read as strings.
	/// </summary>
	public static void ParseStruct_SSvChatMessage( Dictionary<string, object> dictionary, string stName, ref SSvChatMessage target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvChatMessage();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvChatMessage_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvChatMessage( Dictionary<string, object> dictionary, string stName, ref SSvChatMessage[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			target = new SSvChatMessage[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				// The fresh message is assigned first, so a key absent from this element's
				// dictionary leaves that field as a new message has it, not as in an earlier
				// array.
				target[ t ] = new SSvChatMessage();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvChatMessage_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArrayArray_SSvChatMessage( Dictionary<string, object> dictionary, string stName, ref SSvChatMessage[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvChatMessage[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvChatMessage[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvChatMessage();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvChatMessage_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Group room fields: chan and user_num are ints and title is a string. password is read with
	/// ParseSbyte, not ParseString.
	/// </summary>
	static void ParseStruct_SSvChatGroupRoom_Core( Dictionary<string, object> dictionary, ref SSvChatGroupRoom target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary, "chan", ref target.chan, ref stringBuilder );
		ParseString( dictionary, "title", ref target.title, ref stringBuilder );
		ParseInt( dictionary, "user_num", ref target.user_num, ref stringBuilder );
		ParseSbyte( dictionary, "password", ref target.password, ref stringBuilder );
	}

	
	/// <summary>
	/// Builds one group room from the object under stName; the error path only logs.
	/// </summary>
	public static void ParseStruct_SSvChatGroupRoom( Dictionary<string, object> dictionary, string stName, ref SSvChatGroupRoom target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvChatGroupRoom();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvChatGroupRoom_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvChatGroupRoom( Dictionary<string, object> dictionary, string stName, ref SSvChatGroupRoom[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			target = new SSvChatGroupRoom[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvChatGroupRoom();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvChatGroupRoom_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArrayArray_SSvChatGroupRoom( Dictionary<string, object> dictionary, string stName, ref SSvChatGroupRoom[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			// For two rows of rooms this allocates two row slots, then sizes each row from its own
			// inner list count.
			target = new SSvChatGroupRoom[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvChatGroupRoom[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvChatGroupRoom();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvChatGroupRoom_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// New-message notice: threadId, time and reloadTime are all read as long, and message is the
	/// only string.
	/// </summary>
	static void ParseStruct_SSvChatNewMessage_Core( Dictionary<string, object> dictionary, ref SSvChatNewMessage target, ref StringBuilder stringBuilder )
	{
		ParseLong( dictionary, "threadId", ref target.threadId, ref stringBuilder );
		ParseString( dictionary, "message", ref target.message, ref stringBuilder );
		ParseLong( dictionary, "time", ref target.time, ref stringBuilder );
		ParseLong( dictionary, "reloadTime", ref target.reloadTime, ref stringBuilder );
	}

	
	public static void ParseStruct_SSvChatNewMessage( Dictionary<string, object> dictionary, string stName, ref SSvChatNewMessage target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvChatNewMessage();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvChatNewMessage_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvChatNewMessage( Dictionary<string, object> dictionary, string stName, ref SSvChatNewMessage[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			// One notice per list element, in list order, each parsed by the Core above.
			target = new SSvChatNewMessage[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvChatNewMessage();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvChatNewMessage_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArrayArray_SSvChatNewMessage( Dictionary<string, object> dictionary, string stName, ref SSvChatNewMessage[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvChatNewMessage[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvChatNewMessage[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvChatNewMessage();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvChatNewMessage_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Vector Core reads three floats under "x", "y" and "z". It adds no checks of its own, so an
	/// absent component is handled only by ParseFloat.
	/// </summary>
	static void ParseStruct_SSvVec3_Core( Dictionary<string, object> dictionary, ref SSvVec3 target, ref StringBuilder stringBuilder )
	{
		ParseFloat( dictionary, "x", ref target.x, ref stringBuilder );
		ParseFloat( dictionary, "y", ref target.y, ref stringBuilder );
		ParseFloat( dictionary, "z", ref target.z, ref stringBuilder );
	}

	
	public static void ParseStruct_SSvVec3( Dictionary<string, object> dictionary, string stName, ref SSvVec3 target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvVec3();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvVec3_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvVec3( Dictionary<string, object> dictionary, string stName, ref SSvVec3[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			// A list of n vector objects gives n vectors. For example, [{x:1,y:2,z:3}] yields a
			// one-element array whose x, y and z are set from that dictionary.
			target = new SSvVec3[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvVec3();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvVec3_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Jagged vectors: [[{...},{...}],[]] gives a first row of two vectors and an empty second row.
	/// </summary>
	public static void ParseStructArrayArray_SSvVec3( Dictionary<string, object> dictionary, string stName, ref SSvVec3[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvVec3[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvVec3[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvVec3();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvVec3_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Default names are two string arrays read by ParseStringArray under "male" and "female".
	/// Nothing is nested here, so each array is a flat list of strings.
	/// </summary>
	static void ParseStruct_SSvDefaultName_Core( Dictionary<string, object> dictionary, ref SSvDefaultName target, ref StringBuilder stringBuilder )
	{
		ParseStringArray( dictionary, "male", ref target.male, ref stringBuilder );
		ParseStringArray( dictionary, "female", ref target.female, ref stringBuilder );
	}

	
	public static void ParseStruct_SSvDefaultName( Dictionary<string, object> dictionary, string stName, ref SSvDefaultName target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvDefaultName();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvDefaultName_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvDefaultName( Dictionary<string, object> dictionary, string stName, ref SSvDefaultName[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			// Each entry in the list under stName must itself be an object holding both name
			// arrays.
			List<object> list = (List<object>)dictionary[ stName ];
			target = new SSvDefaultName[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvDefaultName();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvDefaultName_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArrayArray_SSvDefaultName( Dictionary<string, object> dictionary, string stName, ref SSvDefaultName[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvDefaultName[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				target[ t ] = new SSvDefaultName[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvDefaultName();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvDefaultName_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Factory Core mixes scalar fields with one nested record. type, lv, can_up_grade, create_num
	/// and std_id are ints, create_name is a string, and create_end_time is a long.
	/// </summary>
	static void ParseStruct_SSvPlayerDataFactory_Core( Dictionary<string, object> dictionary, ref SSvPlayerDataFactory target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary, "type", ref target.type, ref stringBuilder );
		ParseInt( dictionary, "lv", ref target.lv, ref stringBuilder );
		ParseInt( dictionary, "can_up_grade", ref target.can_up_grade, ref stringBuilder );
		ParseString( dictionary, "create_name", ref target.create_name, ref stringBuilder );
		ParseInt( dictionary, "create_num", ref target.create_num, ref stringBuilder );
		ParseLong( dictionary, "create_end_time", ref target.create_end_time, ref stringBuilder );
		// This field is read by key through the struct-level recipe parser rather than a Core. The
		// recipe's fields come from the object nested under "up_grade_recipe", not from the
		// factory dictionary itself.
		ParseStruct_SSvGameDataRecipeData( dictionary, "up_grade_recipe", ref target.up_grade_recipe, ref stringBuilder );
		ParseInt( dictionary, "std_id", ref target.std_id, ref stringBuilder );
	}

	
	/// <summary>
	/// Looks up one factory object under stName and fills a fresh factory, including its nested
	/// recipe.
	/// </summary>
	public static void ParseStruct_SSvPlayerDataFactory( Dictionary<string, object> dictionary, string stName, ref SSvPlayerDataFactory target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			target = new SSvPlayerDataFactory();
			Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[ stName ];
			ParseStruct_SSvPlayerDataFactory_Core( dict, ref target, ref stringBuilder );
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArray_SSvPlayerDataFactory( Dictionary<string, object> dictionary, string stName, ref SSvPlayerDataFactory[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> list = (List<object>)dictionary[ stName ];
			// Sized from the list count, so an empty factory list gives a zero-length array the
			// caller can loop over without a null check.
			target = new SSvPlayerDataFactory[list.Count];
			int t = 0;
			foreach ( object obj in list ) {
				target[ t ] = new SSvPlayerDataFactory();
				Dictionary<string, object> dict = (Dictionary<string, object>)obj;
				ParseStruct_SSvPlayerDataFactory_Core( dict, ref target[ t ], ref stringBuilder );
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	public static void ParseStructArrayArray_SSvPlayerDataFactory( Dictionary<string, object> dictionary, string stName, ref SSvPlayerDataFactory[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey( stName ) ) {
			List<object> outer = (List<object>)dictionary[ stName ];
			target = new SSvPlayerDataFactory[outer.Count][];
			int t = 0;
			foreach ( List<object> inner in outer ) {
				// Each row of factories is allocated from its own inner count before its cells are
				// filled.
				target[ t ] = new SSvPlayerDataFactory[inner.Count];
				int t1 = 0;
				foreach ( object obj in inner ) {
					target[ t ][ t1 ] = new SSvPlayerDataFactory();
					Dictionary<string, object> dict = (Dictionary<string, object>)obj;
					ParseStruct_SSvPlayerDataFactory_Core( dict, ref target[ t ][ t1 ], ref stringBuilder );
					t1++;
				}
				t++;
			}
		}
		else {
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Recipe Core reads create_time and price as ints, plus two int arrays. mat_ids and mat_nums
	/// are separate ParseIntArray calls, so each length comes independently from the incoming data.
	/// </summary>
	static void ParseStruct_SSvGameDataRecipeData_Core( Dictionary<string, object> dictionary, ref SSvGameDataRecipeData target, ref StringBuilder stringBuilder )
	{
		ParseInt( dictionary, "create_time", ref target.create_time, ref stringBuilder );
		ParseInt( dictionary, "price", ref target.price, ref stringBuilder );
		ParseIntArray( dictionary, "mat_ids", ref target.mat_ids, ref stringBuilder );
		ParseIntArray( dictionary, "mat_nums", ref target.mat_nums, ref stringBuilder );
	}

}
