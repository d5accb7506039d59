/// <summary>
/// Builds the QuestEnd.do call, which reports a quest result as thirteen int values and seven
/// arrays, and pairs it with an empty QuestEndResponse. Create passes all twenty arguments
/// unchanged to the private constructor, which stores them in public fields and binds the base
/// delegates. RequestFactory_Common then writes each scalar as one form entry and each array as a
/// run of entries under one repeated key, in the fixed order of the code.
/// </summary>
public class QuestEndRequest : ServerWebRequestFunctions
{
	public int quest_clear;

	public int dungeon_uid;

	/// <summary>
	/// item_num is sent exactly as passed; nothing here compares it with item_list.Length, and the
	/// same holds for every other count field.
	/// </summary>
	public int item_num;

	public int[] item_list;

	public int tbox_num;

	/// <summary>
	/// Unlike the other lists, tbox entries are long values.
	/// </summary>
	public long[] tbox_list;

	public int time;

	public int kill;

	public int elixir;

	public int clear_rate;

	public int last_stage;

	public int cross_num;

	public int[] cross_list;

	public int apollo_info_num;

	public int[] apollo_info_list;

	public int player_info_num;

	public int[] player_info_list;

	/// <summary>
	/// dm_num is the only count sent for both dm_ids and dm_vls; neither array's length is checked
	/// against it or against the other.
	/// </summary>
	public int dm_num;

	public int[] dm_ids;

	public int[] dm_vls;

	/// <summary>
	/// Arrays are stored by reference, so changes to a caller's array made before the factory runs
	/// show up in the form.
	/// </summary>
	private QuestEndRequest(int quest_clear, int dungeon_uid, int item_num, int[] item_list, int tbox_num, long[] tbox_list, int time, int kill, int elixir, int clear_rate, int last_stage, int cross_num, int[] cross_list, int apollo_info_num, int[] apollo_info_list, int player_info_num, int[] player_info_list, int dm_num, int[] dm_ids, int[] dm_vls)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.quest_clear = quest_clear;
		this.dungeon_uid = dungeon_uid;
		this.item_num = item_num;
		this.item_list = item_list;
		this.tbox_num = tbox_num;
		this.tbox_list = tbox_list;
		this.time = time;
		this.kill = kill;
		this.elixir = elixir;
		this.clear_rate = clear_rate;
		this.last_stage = last_stage;
		this.cross_num = cross_num;
		this.cross_list = cross_list;
		this.apollo_info_num = apollo_info_num;
		this.apollo_info_list = apollo_info_list;
		this.player_info_num = player_info_num;
		this.player_info_list = player_info_list;
		this.dm_num = dm_num;
		this.dm_ids = dm_ids;
		this.dm_vls = dm_vls;
	}

	public static QuestEndRequest Create(int quest_clear, int dungeon_uid, int item_num, int[] item_list, int tbox_num, long[] tbox_list, int time, int kill, int elixir, int clear_rate, int last_stage, int cross_num, int[] cross_list, int apollo_info_num, int[] apollo_info_list, int player_info_num, int[] player_info_list, int dm_num, int[] dm_ids, int[] dm_vls)
	{
		return new QuestEndRequest(quest_clear, dungeon_uid, item_num, item_list, tbox_num, tbox_list, time, kill, elixir, clear_rate, last_stage, cross_num, cross_list, apollo_info_num, apollo_info_list, player_info_num, player_info_list, dm_num, dm_ids, dm_vls);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "QuestEnd.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// Scalars and lists are interleaved: each count precedes its own list, so item_num comes
		// before item_list and tbox_num before tbox_list.
		wWWForm.AddField("quest_clear", quest_clear.ToString());
		wWWForm.AddField("dungeon_uid", dungeon_uid.ToString());
		wWWForm.AddField("item_num", item_num.ToString());
		// A null or empty list adds no entries while its count is still sent, so item_list null
		// with item_num 0 yields only item_num=0; item_list {5, 7} yields item_list=5 and
		// item_list=7 as two entries with the same key, in array order.
		if (item_list != null && item_list.Length > 0)
		{
			int[] array = item_list;
			foreach (int value in array)
			{
				wWWForm.AddField("item_list", value.ToString());
			}
		}
		wWWForm.AddField("tbox_num", tbox_num.ToString());
		// Same rule as item_list, with each long written in full.
		if (tbox_list != null && tbox_list.Length > 0)
		{
			long[] array2 = tbox_list;
			foreach (long value2 in array2)
			{
				wWWForm.AddField("tbox_list", value2.ToString());
			}
		}
		wWWForm.AddField("time", time.ToString());
		wWWForm.AddField("kill", kill.ToString());
		wWWForm.AddField("elixir", elixir.ToString());
		wWWForm.AddField("clear_rate", clear_rate.ToString());
		wWWForm.AddField("last_stage", last_stage.ToString());
		wWWForm.AddField("cross_num", cross_num.ToString());
		if (cross_list != null && cross_list.Length > 0)
		{
			int[] array3 = cross_list;
			foreach (int value3 in array3)
			{
				wWWForm.AddField("cross_list", value3.ToString());
			}
		}
		wWWForm.AddField("apollo_info_num", apollo_info_num.ToString());
		if (apollo_info_list != null && apollo_info_list.Length > 0)
		{
			int[] array4 = apollo_info_list;
			foreach (int value4 in array4)
			{
				wWWForm.AddField("apollo_info_list", value4.ToString());
			}
		}
		wWWForm.AddField("player_info_num", player_info_num.ToString());
		if (player_info_list != null && player_info_list.Length > 0)
		{
			int[] array5 = player_info_list;
			foreach (int value5 in array5)
			{
				wWWForm.AddField("player_info_list", value5.ToString());
			}
		}
		wWWForm.AddField("dm_num", dm_num.ToString());
		// All dm_ids entries are written before any dm_vls entry, so the two arrays appear as
		// separate runs rather than interleaved pairs.
		if (dm_ids != null && dm_ids.Length > 0)
		{
			int[] array6 = dm_ids;
			foreach (int value6 in array6)
			{
				wWWForm.AddField("dm_ids", value6.ToString());
			}
		}
		if (dm_vls != null && dm_vls.Length > 0)
		{
			int[] array7 = dm_vls;
			foreach (int value7 in array7)
			{
				wWWForm.AddField("dm_vls", value7.ToString());
			}
		}
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "QuestEnd", funcs);
		serverWebRequest.sessionExist = true;
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		serverWebRequest.isHttpMethodPOST = false;
		return serverWebRequest;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new QuestEndResponse();
	}
}
