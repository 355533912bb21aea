/*
 * Checks that config table models, fetched through MVCCharge, fill their rows from decoded JSON
 * keyed by row id and answer lookups by that id.
 */
using game.modules.config.models;
using teltabex.common.models;
using teltabex.mvc;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests
    {
        // A table as InitDBListCommand hands it over: the decoded JSON maps each row id to its row.
        [Fact]
        public void ParsedTableServesRowsById()
        {
            var db = MVCCharge.Instance.fetchModel<CTeamFightDBModel>();
            // Row 3 gives fightMaxTimes as the string "2" and row 1 gives it as the number 5, yet
            // both read back as ints, so parse accepts either form; the keys arrive out of order
            // and are still found by id.
            db.parse(WJson.jsonDecode("{\"3\":{\"fightLevel\":30,\"fightMaxTimes\":\"2\"},\"1\":{\"fightLevel\":10,\"fightMaxTimes\":5}}"));

            Assert.Equal(2, db.counts);
            Assert.Equal(30, db.getCTeamFightVO(3).fightLevel);
            Assert.Equal(2, db.getCTeamFightVO(3).fightMaxTimes);
            Assert.Equal(5, db.getCTeamFightVO(1).fightMaxTimes);
            // An id missing from the JSON gives null, not an empty row.
            Assert.Null(db.getCTeamFightVO(2));
        }

        [Fact]
        public void ParsingAgainReplacesTheRows()
        {
            var db = MVCCharge.Instance.fetchModel<CRandomNameDBModel>();
            db.parse(WJson.jsonDecode("{\"1\":{\"familyName\":\"A\",\"name\":\"b\"},\"2\":{\"familyName\":\"C\",\"name\":\"d\"}}"));
            // The second parse keeps nothing from the first: row 1 is gone and counts is 1, not 3.
            db.parse(WJson.jsonDecode("{\"7\":{\"familyName\":\"E\",\"name\":\"f\"}}"));

            Assert.Equal(1, db.counts);
            Assert.Null(db.getCRandomNameVO(1));
            Assert.Equal("E", db.getCRandomNameVO(7).familyName);
            Assert.Equal("f", db.getCRandomNameVO(7).name);
        }
    }
}
