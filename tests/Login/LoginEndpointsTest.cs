using GameServer;
using Xunit;

// The game server stand-in's answers that the login screens rest on, from its state
public class LoginEndpointsTest
{
	/// <summary>
	/// xUnit builds a new class instance for each Fact, so every test starts from an empty state.
	/// Tests read and change its _players, _accounts and _closedNations directly.
	/// </summary>
	readonly ServerState _state = new ServerState(new ServerOptions());
	readonly LoginEndpoints _endpoints;

	public LoginEndpointsTest()
	{
		_endpoints = new LoginEndpoints(_state);
	}

	/// <summary>
	/// The body is built by concatenation, so the values are inserted as they are. A null password
	/// goes out as JSON null, which is how a test sends no password at all.
	/// </summary>
	static string Login(int idType, string id, string uuid, bool deviceCheck = false, string password = null, int nation = 0)
	{
		return "{\"idType\":" + idType + ",\"accountId\":\"" + id + "\",\"uuid\":\"" + uuid + "\",\"deviceCheck\":" + (deviceCheck ? "true" : "false")
			+ ",\"password\":" + (password == null ? "null" : "\"" + password + "\"") + ",\"nation\":" + nation + "}";
	}

	/// <summary>
	/// Unlike Login, the password here is always quoted, so the default sends an empty string.
	/// </summary>
	static string Create(int idType, string id, string uuid, bool newStart = true, string password = "", int nation = 0)
	{
		return "{\"idType\":" + idType + ",\"accountId\":\"" + id + "\",\"uuid\":\"" + uuid + "\",\"newStart\":" + (newStart ? "true" : "false")
			+ ",\"password\":\"" + password + "\",\"nation\":" + nation + "}";
	}

	[Fact]
	public void AnAccountThatWasNeverMadeIsNotFound()
	{
		// Login before creation gives 1. After creation, the same id still gives 1 under nation 1
		// or under id type 3, since both of these take part in finding the account.
		Assert.Equal(1, _endpoints.Login(Login(0, "device-a", "device-a")).errorCode);
		Assert.Equal(0, _endpoints.CreateAccount(Create(0, "device-a", "device-a")).errorCode);
		Assert.Equal(1, _endpoints.Login(Login(0, "device-a", "device-a", nation: 1)).errorCode);
		Assert.Equal(1, _endpoints.Login(Login(3, "device-a", "device-a")).errorCode);
	}

	[Fact]
	public void ANewAccountHasANewPlayerThatMustChooseACharacter()
	{
		// Two ids created from the same device get two different players.
		long first = _endpoints.CreateAccount(Create(2, "alice", "device-a")).playerId;
		long second = _endpoints.CreateAccount(Create(2, "bobby", "device-a")).playerId;
		Assert.NotEqual(first, second);

		// Without deviceCheck, a login from device-b succeeds. The new player reports
		// needCharSelect true and missionId -1 until the test gives it a name and country code;
		// after that it is false and both values are echoed back.
		var result = _endpoints.Login(Login(2, "alice", "device-b"));
		Assert.Equal(0, result.errorCode);
		Assert.Equal(first, result.playerId);
		Assert.True(result.needCharSelect);
		Assert.Equal(-1, result.missionId);

		_state._players[first]._name = "Alice";
		_state._players[first]._countryCode = "JP";
		result = _endpoints.Login(Login(2, "alice", "device-b"));
		Assert.False(result.needCharSelect);
		Assert.Equal("Alice", result.playerName);
		Assert.Equal("JP", result.countryCode);
	}

	[Fact]
	public void ASecondCreationOfTheSameIdAlreadyExists()
	{
		Assert.Equal(0, _endpoints.CreateAccount(Create(3, "fb-1", "device-a")).errorCode);
		// The same id type and id from another device gives 1 and stores nothing, while nation 2
		// makes a separate account.
		Assert.Equal(1, _endpoints.CreateAccount(Create(3, "fb-1", "device-b")).errorCode);
		Assert.Single(_state._accounts);
		Assert.Equal(0, _endpoints.CreateAccount(Create(3, "fb-1", "device-b", nation: 2)).errorCode);
	}

	[Fact]
	public void AClosedServerTakesNoNewAccountAndAnIdMustKeepTheRule()
	{
		// Each refusal has its own code: 5 for a creation in closed nation 1, 2 for the id a!, and
		// 3 for a type 4 account with an empty password. None of them stores an account.
		_state._closedNations.Add(1);
		Assert.Equal(5, _endpoints.CreateAccount(Create(0, "device-a", "device-a", nation: 1)).errorCode);
		Assert.Equal(2, _endpoints.CreateAccount(Create(2, "a!", "device-a")).errorCode);
		Assert.Equal(3, _endpoints.CreateAccount(Create(4, "alice", "device-a", password: "")).errorCode);
		Assert.Empty(_state._accounts);
	}

	[Fact]
	public void TheSavedAccountLogsInOnlyOnTheDeviceThatPlayedItLast()
	{
		_endpoints.CreateAccount(Create(3, "fb-1", "device-a"));
		// The creating device passes the check. The login from device-b without the check makes it
		// the last device, so device-a then gets 6 with deviceCheck and device-b passes.
		Assert.Equal(0, _endpoints.Login(Login(3, "fb-1", "device-a", deviceCheck: true)).errorCode);
		Assert.Equal(0, _endpoints.Login(Login(3, "fb-1", "device-b")).errorCode);
		Assert.Equal(6, _endpoints.Login(Login(3, "fb-1", "device-a", deviceCheck: true)).errorCode);
		Assert.Equal(0, _endpoints.Login(Login(3, "fb-1", "device-b", deviceCheck: true)).errorCode);
	}

	[Fact]
	public void ALiveAccountLogsInWithItsPasswordHash()
	{
		// The value given at creation is what a login must send as its password. A different
		// string and a null password both give 2.
		string hash = "5f4dcc3b5aa765d61d8327deb882cf99";
		_endpoints.CreateAccount(Create(4, "alice", "device-a", password: hash));
		Assert.Equal(2, _endpoints.Login(Login(4, "alice", "device-a", password: "0123")).errorCode);
		Assert.Equal(2, _endpoints.Login(Login(4, "alice", "device-a")).errorCode);
		Assert.Equal(0, _endpoints.Login(Login(4, "alice", "device-a", password: hash)).errorCode);
	}

	[Fact]
	public void ADeviceFindsTheAccountItPlayedLast()
	{
		// An idType of -1 means nothing was found. With two accounts on device-a, the one created
		// last is found, and a later login on the type 0 account makes that one the found account.
		Assert.Equal(-1, _endpoints.FindAccount("{\"uuid\":\"device-a\"}").idType);
		_endpoints.CreateAccount(Create(0, "device-a", "device-a"));
		_endpoints.CreateAccount(Create(4, "alice", "device-a", password: "x"));
		var found = _endpoints.FindAccount("{\"uuid\":\"device-a\"}");
		Assert.Equal(4, found.idType);
		Assert.Equal("alice", found.accountId);

		_endpoints.Login(Login(0, "device-a", "device-a"));
		Assert.Equal(0, _endpoints.FindAccount("{\"uuid\":\"device-a\"}").idType);
	}

	[Fact]
	public void APasswordChangesOnlyForTheAccountsNameAndDeviceAndWithinTheRule()
	{
		long playerId = _endpoints.CreateAccount(Create(4, "alice", "device-a", password: "old")).playerId;
		_state._players[playerId]._name = "Alice";

		// The refused cases, in order: a three-character password, an eight-letter password with
		// no digits, a wrong nickname, another device, and another account id. After them the old
		// password is still stored, so a login with the new hash gives 2.
		Assert.False(_endpoints.ChangePassword(ChangePassword("alice", "Alice", "device-a", "abc")).isSuccess);
		Assert.False(_endpoints.ChangePassword(ChangePassword("alice", "Alice", "device-a", "secretpw")).isSuccess);
		Assert.False(_endpoints.ChangePassword(ChangePassword("alice", "Bob", "device-a", "secret12")).isSuccess);
		Assert.False(_endpoints.ChangePassword(ChangePassword("alice", "Alice", "device-b", "secret12")).isSuccess);
		Assert.False(_endpoints.ChangePassword(ChangePassword("alicia", "Alice", "device-a", "secret12")).isSuccess);
		Assert.Equal(2, _endpoints.Login(Login(4, "alice", "device-a", password: Md5Hex("secret12"))).errorCode);

		// A successful change makes the MD5 hex of the new password the one a login must send.
		Assert.True(_endpoints.ChangePassword(ChangePassword("alice", "Alice", "device-a", "secret12")).isSuccess);
		Assert.Equal(0, _endpoints.Login(Login(4, "alice", "device-a", password: Md5Hex("secret12"))).errorCode);
	}

	static string ChangePassword(string accountId, string nickname, string uuid, string passwd)
	{
		return "{\"accountId\":\"" + accountId + "\",\"nickname\":\"" + nickname + "\",\"uuid\":\"" + uuid + "\",\"passwd\":\"" + passwd + "\"}";
	}

	// As the live-account login sends a password (ClientCommonFunc.GetMd5Hash)
	static string Md5Hex(string text)
	{
		// Creates a new MD5 instance for each call and returns the hex form that the Login bodies
		// above send.
		return ClientCommonFunc.GetMd5Hash(System.Security.Cryptography.MD5.Create(), text);
	}
}
