/*
 * Drives game-server requests end to end against a GameServer opened on a free loopback port for
 * each test, and checks how replies become response objects and which callback runs. The
 * constructor points NetworkContext.baseURL at that server and resets Player. Dispose undoes both
 * and stops the listener, so every test starts with an empty server log and empty Replies. Send
 * turns the facade's two callbacks into "rsp" or "err" and steps frames until one fires. To get an
 * error or a broken body, a test puts reply text into Replies under the API name, and the server
 * returns it instead of the data file.
 */
using System;
using UnityEngine;
using Xunit;

// Game-server calls: XRequest.Create -> ServerWebRequestFacade -> ServerWebAccessManager (WWW) -> stubs/GameServer -> XResponse.
[Collection("Engine")]
public class ApiTests : IDisposable
{
	/// <summary>
	/// Each xUnit test gets its own instance, so Log and Replies never carry over from one test to
	/// the next.
	/// </summary>
	GameServer m_Server = GameServer.Start();

	public ApiTests()
	{
		Player.Reset();
		NetworkContext.baseURL = m_Server.BaseUrl;
	}

	public void Dispose()
	{
		Player.Reset();
		NetworkContext.baseURL = null;
		m_Server.Stop();
	}

	// Sends through the facade, steps frames until a callback came; returns "rsp" or "err" and the kept response.
	string Send(ServerWebRequestFunctions funcs, out ServerWebResponse response, ServerWebAccessManager.ErrorMessageHandler errmsg = null, ServerWebAccessManager.ErrorMessageHandler errmsgFatal = null)
	{
		string result = null;
		// The callbacks only record which one ran. The response is read back from the SIM access
		// manager afterwards, and RunUntil fails the test if neither callback comes within 5000.
		ServerWebRequestFacade.Request(t => result = "rsp", t => result = "err", funcs, errmsg, errmsgFatal);
		Assert.True(Player.RunUntil(() => result != null, 5000));
		response = ServerWebAccessManager.Instance(ServerWebRequestFunctions.SERVER_TYPE.SIM).GetResponseData();
		return result;
	}

	[Fact]
	public void LoginFillsTheResponseAndCallsRsp()
	{
		ServerWebResponse res;
		Assert.Equal("rsp", Send(LoginRequest.Create("acc1", "sec1", "chk", "uuid1", 0, 1), out res));
		LoginResponse login = Assert.IsType<LoginResponse>(res);
		Assert.Equal(1001, login.login.user_id);
		Assert.Equal("r1", login.login.server_rev);
		Assert.Equal(1, login.is_login_bonus);
		// The server logs the method and the target, so this checks the query string Create builds
		// from its arguments, in order.
		Assert.Contains("GET /Login.do?account=acc1&secure_id=sec1&check_code=chk&uuid=uuid1&is_gmtool=0&platform=1", m_Server.Log);
	}

	[Fact]
	public void ResCodeErrorReachesRspErrWithTheServerState()
	{
		m_Server.Replies["GuildDrop"] = "{\"res_code\":2002,\"state\":1,\"msg\":\"already dropped\"}";
		ServerWebResponse handled = null;
		ServerWebResponse res;
		// The fatal handler throws if it is reached, so the test fails when this res_code takes
		// the wrong route. The non-fatal handler must get the same response object.
		Assert.Equal("err", Send(GuildDropRequest.Create(), out res, r => handled = r, r => throw new Exception("not fatal")));
		ServerWebResponseException ex = Assert.IsType<ServerWebResponseException>(res.exception);
		Assert.Equal(2002, ex.res_code);
		Assert.Equal(1, ex.state);
		Assert.Equal("already dropped", ex.Message);
		Assert.Same(res, handled);
	}

	[Fact]
	public void FatalResCodeGoesToTheFatalHandler()
	{
		m_Server.Replies["CardList"] = "{\"res_code\":-4}";
		ServerWebResponse fatal = null;
		ServerWebResponse res;
		// Here the roles are swapped: -4 must count as maintenance and go only to the fatal
		// handler.
		Assert.Equal("err", Send(CardListRequest.Create(), out res, r => throw new Exception("fatal expected"), r => fatal = r));
		Assert.True(res.IsMaintenance());
		Assert.Same(res, fatal);
	}

	[Fact]
	public void MalformedReplyGivesResCodeMinusOne()
	{
		// The body stops mid-object, so parsing fails. The response then carries res_code -1 and a
		// JSONFormatException, and err runs.
		m_Server.Replies["CardList"] = "{\"res_code\":0,\"card\":[{\"id\":1";
		ServerWebResponse res;
		Assert.Equal("err", Send(CardListRequest.Create(), out res));
		Assert.Equal(-1, res.res_code);
		Assert.IsType<JSONFormatException>(res.exception);
	}

	[Fact]
	public void StructArraysAndFloatsParseIntoTheirFields()
	{
		ServerWebResponse res;
		// There is no Replies entry, so the values come from data/CardList.json, including the
		// floats and the nested equiped sheet array.
		Assert.Equal("rsp", Send(CardListRequest.Create(), out res));
		CardListResponse list = Assert.IsType<CardListResponse>(res);
		Assert.Equal(2, list.card.Length);
		Assert.Equal(5001L, list.card[0].id);
		Assert.Equal("ロングソード", list.card[0].name);
		Assert.Equal(1.25f, list.card[0].attack_speed);
		Assert.Equal(0.05f, list.card[0].critical_rate);
		Assert.Equal(1.0f, list.card[1].move_speed);
		Assert.Equal(new long[] { 5001, 5002 }, list.equiped[0].sheet[0].eq);
	}

	[Fact]
	public void ConnectBaseReportsSuccessAndFailure()
	{
		m_Server.Replies["GuildDrop"] = "{\"res_code\":1}";
		bool? cardOk = null, dropOk = null;
		ServerWebResponse dropRes = null;
		ConnectBase card = new ConnectBase();
		card.Request(CardListRequest.Create(), (ok, r) => cardOk = ok);
		// IsConnecting stays true from Request until the callback, and is false once it has run.
		Assert.True(card.IsConnecting);
		Assert.True(Player.RunUntil(() => cardOk != null, 5000));
		Assert.False(card.IsConnecting);
		new ConnectBase().Request(GuildDropRequest.Create(), (ok, r) => { dropOk = ok; dropRes = r; });
		Assert.True(Player.RunUntil(() => dropOk != null, 5000));
		Assert.True(cardOk);
		// A res_code of 1 comes back as ok false with that code kept on the response.
		Assert.False(dropOk);
		Assert.Equal(1, dropRes.res_code);
	}

	[Fact]
	public void AbortedRequestCallsNothing()
	{
		bool called = false;
		ConnectBase conn = new ConnectBase();
		conn.Request(CardListRequest.Create(), (ok, r) => called = true);
		// The request was already sent, which shows as the single log line. After Abort, no
		// callback runs within 200.
		conn.Abort();
		Assert.False(conn.IsConnecting);
		Assert.False(Player.RunUntil(() => called, 200));
		Assert.Single(m_Server.Log);
	}
}
