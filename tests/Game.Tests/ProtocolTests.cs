/*
 * Checks GameProtocols by writing a message to a memory stream and reading it back as the same
 * type. It covers nested contracts, non-ASCII strings, negative ints, lists with their order, and
 * empty messages. No game is started, so this class has no collection.
 */
using System.IO;
using game.service.data;
using Xunit;

namespace Game.Tests
{
    public class ProtocolTests
    {
        private static T roundTrip<T>(object msg)
        {
            MemoryStream stream = new MemoryStream();
            // A separate GameProtocols instance writes and another reads, so nothing can pass
            // between the two through the instance.
            new GameProtocols().Serialize(stream, msg);
            // The stream is rewound to the start; without it the read would begin after the
            // written bytes.
            stream.Position = 0;
            return (T)new GameProtocols().Deserialize(stream, null, typeof(T));
        }

        [Fact]
        public void NestedContractAndListRoundTrip()
        {
            MsgRoleLoginResult login = new MsgRoleLoginResult();
            login.Result = "True";
            login.CharacterInfo = new StructCharacterBase();
            login.CharacterInfo.CharacterId = 7;
            login.CharacterInfo.NickName = "龙骑";
            // A negative level checks that signed values survive the round trip.
            login.CharacterInfo.Level = -3;
            MsgRoleLoginResult loginBack = roundTrip<MsgRoleLoginResult>(login);
            Assert.Equal("True", loginBack.Result);
            Assert.Equal(7, loginBack.CharacterInfo.CharacterId);
            Assert.Equal("龙骑", loginBack.CharacterInfo.NickName);
            Assert.Equal(-3, loginBack.CharacterInfo.Level);

            MsgGetGuildMemberResult members = new MsgGetGuildMemberResult();
            members.Result = "TRUE";
            for (int i = 1; i <= 3; i++)
            {
                StructGuildMemberInfo member = new StructGuildMemberInfo();
                member.CharacterId = i;
                member.GuildJob = 3 - i;
                // Members are added with ids 1 to 3 and jobs 2, 1, 0, so both the order and the
                // per-item values can be checked afterwards.
                members.Member.Add(member);
            }
            MsgGetGuildMemberResult membersBack = roundTrip<MsgGetGuildMemberResult>(members);
            Assert.Equal("TRUE", membersBack.Result);
            Assert.Equal(new[] { 1, 2, 3 }, membersBack.Member.ConvertAll(m => m.CharacterId));
            Assert.Equal(2, membersBack.Member[0].GuildJob);
        }

        [Fact]
        public void EmptyMessageRoundTrips()
        {
            MsgFightResult back = roundTrip<MsgFightResult>(new MsgFightResult());
            // An empty message reads back its Result as an empty string, while an unset nested
            // contract stays null.
            Assert.Equal("", back.Result);
            Assert.Null(roundTrip<MsgRoleLoginResult>(new MsgRoleLoginResult()).CharacterInfo);
        }
    }
}
