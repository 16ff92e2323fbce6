/*
 * Drives one selectable card slot in a list. Each setter first hides the slot's team and point
 * icons. It then records a player id or card id and a callback, and in most cases builds or
 * refreshes a child small card whose click is bound to OnClick. OnClick passes the ids and the
 * slot to the stored callback. It checks the player id in normal mode and the card id in the CID
 * mode that SetBoxDataByCID switches on. The static addObject helpers instantiate the slot prefab
 * under a parent and can fill it with a player id.
 */
using Cyrevio;
using Common.Data;
using Common.Data.PBDatas;
using Common.Players;
using Common.Settings;
using System;
using UnityEngine;

public class BoxSmallCard
    : MonoBehaviour
{
    /// <summary>
    /// Empty until a setter runs; while empty, PlayerInfo gives null and OnClick returns in normal
    /// mode.
    /// </summary>
    string _pid = string.Empty;
    private int _cid = 0;
    /// <summary>
    /// Child card instance, created once by UpdateCardInfo and reused until UpdateCard or ResetCard
    /// destroys it.
    /// </summary>
    private GameObject card = null;

    [HeavyDutyInspector.Comment("已選取標籤", HeavyDutyInspector.CommentType.Info)]
    public GameObject SelectLabel;
    [HeavyDutyInspector.Comment("壓深色標籤", HeavyDutyInspector.CommentType.Info)]
    public GameObject DeepLabel;
    [HeavyDutyInspector.Comment("小卡", HeavyDutyInspector.CommentType.Info)]
    public GameObject SmallCard;
    [HeavyDutyInspector.Comment("1攻, 2防, 3功+防", HeavyDutyInspector.CommentType.Info)]
    public GameObject[] UseIconInAnyTeam;
    [HeavyDutyInspector.Comment("休息中標籤", HeavyDutyInspector.CommentType.Info)]
    public GameObject RestLabel;
    [HeavyDutyInspector.Comment("只給進化顯示 點數", HeavyDutyInspector.CommentType.Info)]
    public GameObject[] PointIconInEvolution;
    private Action<object[]> _callBack;
    private BoxSmallCard _instance;

    /// <summary>
    /// Chooses which id OnClick checks: the card id when true, the player id when false.
    /// </summary>
    private bool CIDMode { get; set; }
    public string PID { get { return _pid; } }

    public int CID { get { return _cid; } }

    /// <summary>
    /// Looks the player up on every read instead of caching it, and gives null while the id is
    /// empty.
    /// </summary>
    public PlayerDB PlayerInfo { get { return (_pid.ExIsNullOrEmpty()) ? null : PBDatas.PlayerData.GetPlayerByPlayerId(_pid); } }
    private PlayerBase PlayerBaseInfo { get; set; }

    public void SetEvolutionBoxData(string pid, Action<object[]> callback, bool inTeam = false, bool select = false)
    {
        // Runs the normal setup first, which turns every point icon off, so only the loop below
        // turns any back on.
        SetBoxData(pid, callback, inTeam, select);

        if (PointIconInEvolution != null)
        {
            var player = PBDatas.PlayerData.GetPlayerByPlayerId(pid);
            // The fixed setting at key 2600 plus the player's Born, truncated to int, is how many
            // point icons show; a value of 3 with five icons lights the first three.
            var value = (int)(PBSettingsV3.Fixed[2600 + player.Born].Value);

            for (int i = 0; i < PointIconInEvolution.Length; i++)
            {
                PointIconInEvolution[i].SetActive(i < value);
            }
        }
    }

    void UpdateCardInfo(PlayerBase player)
    {
        if (card == null)
        {
            // The first fill builds the card under SmallCard; later fills reuse it and only redraw
            // it for the new player.
            card = player.AddSmallCardObj(SmallCard);
        }
        else
        {
            card.GetComponentInChildren<PlayerSmallCardV2>().ResetUI(player, null);
        }
        // Rebound on every fill, so clicks reach this slot's OnClick again even after
        // CleanAllBtnReaction cleared them.
        card.GetComponent<PlayerSmallCardV2>().ResetClickEvent(this.OnClick);
    }

    public void SetBoxData(string pid, Action<object[]> callback, bool inTeam = false, bool select = false)
    {
        if (PointIconInEvolution != null)
        {
            PointIconInEvolution.ForEach(c => c.SetActive(false));
        }

        CIDMode = false;
        _pid = pid;
        _callBack = callback;
        _instance = this;
        UpdateCardInfo(PlayerInfo);

        if (UseIconInAnyTeam != null && UseIconInAnyTeam.Length > 0)
        {
            UseIconInAnyTeam.ForEach(c => c.SetActive(false));
            // Checks run both teams first, then defense, then current team, and only the first
            // match lights an icon, so a player in both teams shows index 2 alone.
            if (PBDatas.PlayerData.IsInNowBothTeam(pid))
            {
                UseIconInAnyTeam[2].SetActive(true);
            }
            else if (PBDatas.PlayerData.IsInDefanceTeam(pid))
            {
                UseIconInAnyTeam[1].SetActive(true);
            }
            else if (PBDatas.PlayerData.IsInNowTeam(pid))
            {
                UseIconInAnyTeam[0].SetActive(true);
            }
        }

        if (SelectLabel) SelectLabel.SetActive(select);
        if (DeepLabel) DeepLabel.SetActive(false);
    }
    // 升星使用
    public void SetBoxDataByCID(PlayerBase playerBase, Action<object[]> callback, bool deep)
    {
        if (UseIconInAnyTeam != null)
        {
            UseIconInAnyTeam.ForEach(c => c.SetActive(false));
        }

        if (PointIconInEvolution != null)
        {
            PointIconInEvolution.ForEach(c => c.SetActive(false));
        }

        CIDMode = true;
        PlayerBaseInfo = playerBase;
        _cid = PlayerBaseInfo.CardId;
        // A zero card id stops here after the icons are hidden, leaving the earlier callback, card
        // and labels in place; OnClick then returns on its CID check.
        if (_cid == 0)
        {
            return;
        }
        _callBack = callback;
        _instance = this;
        UpdateCardInfo(PlayerBaseInfo);
        if (DeepLabel) DeepLabel.SetActive(deep);
        if (SelectLabel) SelectLabel.SetActive(false);
    }

    public void SetAllianceBoxData(PlayerDB player, System.Action<object[]> callback, bool select, bool deep, bool rest)
    {
        if (UseIconInAnyTeam != null)
        {
            UseIconInAnyTeam.ForEach(c => c.SetActive(false));
        }

        if (PointIconInEvolution != null)
        {
            PointIconInEvolution.ForEach(c => c.SetActive(false));
        }

        CIDMode = false;
        _callBack = callback;
        _instance = this;
        // The id is copied from the passed record, and the card is drawn from that record directly
        // rather than through a lookup.
        _pid = player.PlayerId;
        UpdateCardInfo(player);
        if (DeepLabel) DeepLabel.SetActive(deep);
        if (RestLabel) RestLabel.SetActive(rest);
        if (SelectLabel) SelectLabel.SetActive(select);
    }

    /// <summary>
    /// Sets the box  ( 診所 )info.
    /// </summary>
    /// <param name="pid">Pid.</param>
    public void SetBoxInfo(string pid, Action<object[]> callback)
    {
        if (UseIconInAnyTeam != null)
        {
            UseIconInAnyTeam.ForEach(c => c.SetActive(false));
        }

        if (PointIconInEvolution != null)
        {
            PointIconInEvolution.ForEach(c => c.SetActive(false));
        }

        CIDMode = false;
        _pid = pid;
        _callBack = callback;
        _instance = this;
        UpdateCardInfo(PlayerInfo);
    }

    /// <summary>
    /// Cleans the all button reaction.
    /// </summary>
    public void CleanAllBtnReaction()
    {
        // Unity's bool conversion also treats a destroyed card as absent.
        if (card)
        {
            card.GetComponent<PlayerSmallCardV2>().ResetLongPressDownEvent(null);
            card.GetComponent<PlayerSmallCardV2>().ResetClickEvent(null);
        }
    }

    /// <summary>
    /// Updates the card.
    /// </summary>
    public void UpdateCard()
    {
        // Rebuilds from scratch for the current player id under the child named smallCard, then
        // rebinds the click.
        Destroy(card);
        card = PlayerInfo.AddSmallCardObj(gameObject.transform.Find("smallCard").gameObject, null);
        card.GetComponent<PlayerSmallCardV2>().ResetClickEvent(this.OnClick);
    }

    /// <summary>
    /// Selection state lives only in the label's active flag; IsSelect and SetSelect read and write
    /// it directly.
    /// </summary>
    public bool IsSelect { get { return SelectLabel.activeSelf; } }
    public void SetSelect(bool status)
    {
        SelectLabel.SetActive(status);
    }
    public void ResetCard()
    {
        // The callback and mode stay as they were. With the ids cleared, OnClick stops at its
        // empty-id check. The field is cleared too, since Destroy only takes effect at the end of
        // the frame and a SetBoxData before then must build a new card.
        _pid = string.Empty;
        _cid = 0;
        Destroy(card);
        card = null;
    }

    /// <summary>
    /// Returns the reference the setters store: this component once any setter has run, null
    /// before.
    /// </summary>
    BoxSmallCard Self { get { return _instance; } }

    /// <summary>
    /// Called when [click].
    /// </summary>
    public void OnClick()
    {
        // Callbacks receive the player id, this slot and the card id, in that order.
        object[] result = new object[] { _pid, Self, _cid };
        // The click sound plays whenever a card exists, even when the checks below then skip the
        // callback.
        if (card)
        {
            Common.Audio.PBAudio.Play(AudioID.Click2);
        }
        if (!CIDMode)
        {
            if (_pid.ExIsNullOrEmpty() || _callBack == null)
                return;

            _callBack(result);
        }
        else
        {
            if (CID == 0 || PlayerBaseInfo == null || _callBack == null)
                return;

            _callBack(result);
        }
    }

    /// <summary>
    /// 隱藏 showAllianceCardUI 畫面時讓隊員小卡的 animator 中斷
    /// </summary>
    public void ShowCardEffect(bool show)
    {
        // Only the first PlayerSmallCardV2 below this object is affected, and only hiding does
        // anything.
        var smallcard = gameObject.GetComponentInChildren<PlayerSmallCardV2>();
        if (!show)
        {
            smallcard.ClearCardEffect();
        }
    }

    public static GameObject addObject(GameObject parent)
    {
        // Loads the slot prefab from Resources and adds an instance as a child of parent.
        GameObject prefab = Resources.Load("prefabs/Card/BoxSmallCard", typeof(GameObject)) as GameObject;
        return parent.ExAddChild(prefab);
    }
    public static GameObject addObject(GameObject parent, string pid, System.Action<object[]> callback, bool select = false)
    {
        GameObject go = addObject(parent);
        BoxSmallCard component = go.transform.GetComponent<BoxSmallCard>();
        // Only the selection flag is passed, so the team argument keeps its default of false.
        component.SetBoxData(pid, callback, select: select);
        return go;
    }
}
