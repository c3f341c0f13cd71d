using System.IO;
using Xunit;

/// <summary>
/// Jobs 8 to 15: rooms on the game server - create, join by number, the members seen by each
/// other, the settings of the owner, start, leave, and the match entrance.
/// </summary>
[Collection("online")]
public class RoomTests
{
    private const string RoomId = "UIRoom/img_bg/img_RoomID/RoomId";

    private static void Keypad(Game game, string digits)
    {
        foreach (char digit in digits)
        {
            game.Do("click UIJoinRoomWithKeyboard/Image/Keyboard/" + digit);
        }
    }

    /// <summary>The room number that a room page shows ("Room 0042" gives "0042").</summary>
    private static string Room(Game game)
    {
        return System.Text.RegularExpressions.Regex.Match(Flows.TextAt(game, RoomId), "[0-9]+").Value;
    }

    [Fact]
    public void TwoPlayersMeetInARoomThatTheOwnerSetsUp()
    {
        using (var owner = new Game())
        using (var guest = new Game())
        {
            Flows.SignInAsGuest(owner);
            Flows.SignInAsGuest(guest);

            owner.Do("click UILobby/Lobby/btn_CreateRoom");
            Assert.True(owner.WaitUntil(() => Room(owner).Length > 0, 20), owner.Tail);
            string room = Room(owner);
            owner.Do("click UIRoom/img_bg/btn_Controller/btn_Start");
            Assert.True(owner.WaitForScreen(Flows.Text("Twoormorepeoplecanstartthegame"), 5));
            // A value tip meanwhile (as a quick game counts down) leaves that tip's timer on the
            // shared coroutine host alone: it still flies away after 3 s.
            Flows.ShowPage(owner, "UITipsValue", "3");
            Assert.True(owner.WaitUntil(() => !owner.Screen().Contains(Flows.Text("Twoormorepeoplecanstartthegame")), 5), owner.Tail);

            // A number with no room gives a tip and clears the keypad.
            guest.Do("click UILobby/Lobby/btn_JoinRoom");
            Keypad(guest, room == "9999" ? "9998" : "9999");
            Assert.True(guest.WaitForScreen(Flows.Text("tips1001"), 10), guest.Tail);
            Assert.Equal("", Flows.TextAt(guest, "InputNumber/Digit1"));

            Keypad(guest, room);
            Assert.True(Flows.WaitUntil(() => Room(guest) == room, 20, guest, owner), guest.Tail);
            string guestName = Flows.TextAt(guest, "UIUserInfo/Nickname");
            Assert.True(Flows.WaitUntil(() => Flows.TextAt(owner, "Seat2/Info/img_Nickname_bg/Nickname") == guestName, 10, owner, guest), owner.Tail);

            // The owner picks three rounds: the member's page follows, with its pearl cost.
            owner.Do("toggle UIRoom/img_bg/RoomSet/Round/3 on");
            Assert.True(Flows.WaitUntil(() => guest.Screen().Contains("RoomSet/Round/3  toggle=on"), 10, owner, guest), guest.Tail);
            Assert.Equal("3", Flows.TextAt(owner, "btn_Start/img_Pearl_bg/Text"));
            // Only the owner sets the room: the member's own toggles do not move.
            guest.Do("toggle UIRoom/img_bg/RoomSet/Round/1 on");
            Assert.Contains("RoomSet/Round/3  toggle=on", guest.Screen());

            // The member leaves; the owner sees the seat empty.
            guest.Do("click UIRoom/img_bg/btn_Close");
            Assert.True(Flows.WaitUntil(() => Flows.TextAt(owner, "Seat2/Info/img_Nickname_bg/Nickname") != guestName, 10, owner, guest), owner.Tail);
            Assert.DoesNotContain("UIRoom/img_bg/btn_Close", guest.Screen());
        }
    }

    [Fact]
    public void AMemberWhoComesBackSeesEachSeatAsItIs()
    {
        using (var owner = new Game())
        using (var third = new Game())
        {
            Flows.SignInAsGuest(owner);
            Flows.SignInAsGuest(third);
            owner.Do("click UILobby/Lobby/btn_CreateRoom");
            Assert.True(owner.WaitUntil(() => Room(owner).Length > 0, 20), owner.Tail);
            string room = Room(owner);

            // A member takes seat 2 and a third player seat 3; then the member leaves.
            using (var member = new Game())
            {
                Flows.SignInAsGuest(member);
                member.Do("click UILobby/Lobby/btn_JoinRoom");
                Keypad(member, room);
                Assert.True(Flows.WaitUntil(() => Room(member) == room, 20, member, owner), member.Tail);
                third.Do("click UILobby/Lobby/btn_JoinRoom");
                Keypad(third, room);
                Assert.True(Flows.WaitUntil(() => Room(third) == room, 20, third, owner, member), third.Tail);
                member.Do("click UIRoom/img_bg/btn_Close");
                Assert.True(Flows.WaitUntil(() => !third.Screen().Contains("Seat2/Info"), 10, third, owner, member), third.Tail);
            }
            string thirdName = Flows.TextAt(third, "UIUserInfo/Nickname");

            // The third player signs in again on another device and is taken back into the room:
            // seat 3 shows them, and the empty seat 2 is hidden.
            string copy = Path.Combine(Path.GetTempPath(), "talberex-test-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(third.Data))
            {
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            }
            using (var again = new Game(copy))
            {
                Flows.ToOfflineLobby(again);
                again.Do("click UIOfflineMode/btn_Sign");
                again.Do("toggle UISign/GameObject/Toggle on");
                again.Do("click UISign/Guest");
                Assert.True(again.WaitUntil(() => Room(again) == room, 40), again.Tail);
                Assert.Equal(thirdName, Flows.TextAt(again, "Seat3/Info/img_Nickname_bg/Nickname"));
                Assert.DoesNotContain("Seat2/Info", again.Screen());
            }
        }
    }

    [Fact]
    public void ARoomWhoseOwnerLeavesIsDisbanded()
    {
        using (var owner = new Game())
        using (var guest = new Game())
        {
            Flows.SignInAsGuest(owner);
            Flows.SignInAsGuest(guest);
            owner.Do("click UILobby/Lobby/btn_RoomSettings");
            owner.Do("click UICreateRoom/Image/ButtonConfirm");
            Assert.True(owner.WaitUntil(() => Room(owner).Length > 0, 20), owner.Tail);
            string room = Room(owner);

            guest.Do("click UILobby/Lobby/btn_RoomNumber");
            guest.Do("click UIJoinRoom/Image/Button");
            Assert.True(guest.WaitForScreen(Flows.Text("tips1012"), 5));
            guest.Do("type UIJoinRoom/Image/InputField " + room);
            guest.Do("click UIJoinRoom/Image/Button");
            Assert.True(Flows.WaitUntil(() => Room(guest) == room, 20, guest, owner), guest.Tail);

            owner.Do("click UIRoom/img_bg/btn_Close");
            Assert.True(Flows.WaitUntil(() => guest.Screen().Contains(Flows.Text("tips1005")), 10, owner, guest), guest.Tail);
            Assert.DoesNotContain("UIRoom/img_bg", guest.Screen());
        }
    }

    [Fact]
    public void TheMatchEntranceLeadsToTheMatchSceneAndBack()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            game.Do("click UILobby/Lobby/btn_MatchEntrace");
            Assert.True(game.WaitForScreen("--- screen (Match) ---", 20), game.Tail);
            game.Do("click UIMatchController/btn_Back");
            Assert.True(game.WaitForScreen("UILobby/Lobby/btn_CreateRoom", 20), game.Tail);
        }
    }
}
