/*
 * Drives BoxSmallCard slots over a fixed roster of three players and checks the card, team icons,
 * selection state and tap callback for player-id, card-id and alliance setups. The constructor
 * loads the roster before each test, and every callback stores its arguments in _result for the
 * assertions.
 */
using Common.Data.PBDatas;
using Common.Players;
using UnityEngine;
using UnityEngine.UI;

public class BoxSmallCardTests
{
    /// <summary>
    /// Holds the last callback arguments, in the order player id, slot and card id.
    /// </summary>
    object[] _result;

    public BoxSmallCardTests()
    {
        // Player a is in both the attack and defence teams, b only in defence and c only in
        // attack, which decides the Team icon shown.
        PBDatas.PlayerData.SetData(Json.Parse("{'players':[" +
            "{'pid':'a','cid':1001,'born':1,'level':5,'break':0},{'pid':'b','cid':1002,'born':2,'level':7,'break':1}," +
            "{'pid':'c','cid':1003,'born':3,'level':9,'break':2}],'team':['a','c'],'defance_team':['a','b']}"));
    }

    static bool Active(BoxSmallCard slot, string path)
    {
        return slot.transform.Find(path).gameObject.activeSelf;
    }

    static void Tap(BoxSmallCard slot)
    {
        slot.GetComponentInChildren<Button>().onClick.Invoke();
    }

    [Fact]
    public void PlayerSlotShowsCardAndTeamIconAndTapCallsBack()
    {
        var go = BoxSmallCard.addObject(new GameObject("roster"), "a", r => _result = r, true);
        var slot = go.GetComponent<BoxSmallCard>();
        Assert.Equal("Lv.5", slot.transform.Find("smallCard").GetComponentInChildren<Text>().text);
        Assert.True(Active(slot, "Team/Both") && !Active(slot, "Team/Attack") && !Active(slot, "Team/Defance"));
        Assert.True(slot.IsSelect);
        Tap(slot);
        Assert.Equal(new object[] { "a", slot, 0 }, _result);

        // Setting another player replaces the card instead of adding a second one.
        slot.SetBoxData("b", null);
        Assert.True(Active(slot, "Team/Defance") && !Active(slot, "Team/Both"));
        Assert.Single(slot.GetComponentsInChildren<PlayerSmallCardV2>());
        Assert.Equal("Lv.7", slot.GetComponentInChildren<Text>().text);
        slot.SetBoxData("c", null);
        Assert.True(Active(slot, "Team/Attack") && !Active(slot, "Team/Defance"));

        // Points shown by the evolution setup are hidden again once plain box data is set.
        slot.SetEvolutionBoxData("b", null);
        Assert.True(Active(slot, "Points/2") && !Active(slot, "Points/3"));
        slot.SetBoxData("b", null);
        Assert.False(Active(slot, "Points/1"));
    }

    [Fact]
    public void CardIdSlotIgnoresTapsOnAnEmptyCard()
    {
        var slot = BoxSmallCard.addObject(new GameObject("star")).GetComponent<BoxSmallCard>();
        _result = null;
        // Card id 0 leaves the slot without a card, so a click does nothing.
        slot.SetBoxDataByCID(new PlayerBase(0, 1, 1, 0), r => _result = r, true);
        Assert.Null(slot.GetComponentInChildren<PlayerSmallCardV2>());
        slot.OnClick();
        Assert.Null(_result);

        slot.SetBoxDataByCID(new PlayerBase(1002, 2, 3, 0), r => _result = r, true);
        Assert.True(Active(slot, "Deep"));
        Tap(slot);
        // A card-id slot reports an empty player id along with its card id.
        Assert.Equal(new object[] { "", slot, 1002 }, _result);
    }

    [Fact]
    public void AllianceSlotLabelsResetAndUpdate()
    {
        var slot = BoxSmallCard.addObject(new GameObject("alliance")).GetComponent<BoxSmallCard>();
        slot.SetAllianceBoxData(PBDatas.PlayerData.GetPlayerByPlayerId("c"), r => _result = r, false, true, true);
        Assert.True(!slot.IsSelect && Active(slot, "Deep") && Active(slot, "Rest"));
        Assert.False(Active(slot, "Team/Attack"));

        slot.UpdateCard();
        Assert.Single(slot.GetComponentsInChildren<PlayerSmallCardV2>());
        _result = null;
        Tap(slot);
        Assert.Equal("c", _result[0]);

        // ResetCard removes the card and stops the slot from calling back.
        slot.ResetCard();
        _result = null;
        slot.OnClick();
        Assert.Null(_result);
        Assert.Null(slot.GetComponentInChildren<PlayerSmallCardV2>());
    }
}
