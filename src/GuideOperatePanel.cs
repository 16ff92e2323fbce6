/*
 * Plays a step-by-step operation guide. It takes a loaded prefab, collects its children named
 * step1, step2 and so on, and shows one at a time alongside a talk message. The message's
 * completion callback advances to the next step, and the panel destroys itself after the last one.
 * Static coroutines fetch either a level-unlock or an operating-image prefab bundle, spawn the
 * panel under a parent, and block touches briefly. CheckCreateOperate writes a guide record first,
 * so each sub-page type triggers the guide only once.
 */
using Cyrevio.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using HeavyDutyInspector;
using UnityEngine;
using UnityEngine.UI;
using GuideBook;

public class GuideOperatePanel : MonoBehaviour
{
    [Comment("背景", CommentType.Info, 0)]
    public GameObject BG;
    [Comment("導引內容", CommentType.Info, 0)]
    public GameObject OperateContent;
    [Comment("禁止點擊遮罩", CommentType.Info, 0)]
    public GameObject DontTouchMask;

    /// <summary>
    /// Index into _stepList of the visible step; -1 before the first step is shown.
    /// </summary>
    private int _currentStep;
    private List<GameObject> _stepList;
    private GuideMessage _msg;
    /// <summary>
    /// Talk arrays indexed in step order; a list shorter than the step list yields null talks for
    /// the extra steps.
    /// </summary>
    private List<string[]> _strList;
    private int _levelUnlockId;

    public void SetData(GameObject steps, List<string[]> strList)
    {
        // Starting at -1 makes the first OnNextStep call show index 0.
        _currentStep = -1;
        _stepList = new List<GameObject>();
        _msg = null;
        _strList = strList;
        Run(steps);
    }

    private void Run(GameObject steps)
    {
        // Steps are gathered in order until the first missing name, so step1, step2, step4 yields
        // only two steps. Each is hidden until its turn.
        var stepsObj = OperateContent.ExAddChild(steps);
        int index = 1;
        while (true)
        {
            var step = stepsObj.transform.Find("step" + index);
            if (step != null)
            {
                step.gameObject.SetActive(false);
                _stepList.Add(step.gameObject);
                index++;
            }
            else
            {
                break;
            }
        }
        OnNextStep();
    }

    private void OnNextStep()
    {
        // Serves as both the first call and the GuideMessage callback, so each finished message
        // advances one step.
        var nextStep = _currentStep + 1;
        if (nextStep < _stepList.Count)
        {
            if (_currentStep < _stepList.Count && _currentStep >= 0)
                _stepList[_currentStep].SetActive(false);

            if (nextStep < _stepList.Count && nextStep >= 0)
            {
                // The background shows only when the step has children; an empty step object hides
                // it.
                BG.SetActive(_stepList[nextStep].transform.childCount != 0);
                _stepList[nextStep].SetActive(true);
            }

            _currentStep = nextStep;

            // The first step creates the message object with its black backdrop off; later steps
            // reuse it through Reset.
            if (_msg == null)
            {
                _msg = GuideMessage.addObject(OperateContent, GetTalks(_currentStep), Vector3.zero, OnNextStep).GetComponent<GuideMessage>();
                _msg.BgBlack.SetActive(false);
            }
            else
                _msg.Reset(GetTalks(_currentStep), OnNextStep);

        }
        else
        {
            // Reached after the last step, or at once when no step1 exists, in which case no
            // message is ever created.
            this.Close();
        }
    }

    public void Close()
    {
        Destroy(gameObject);
    }

    private string[] GetTalks(int step)
    {
        // With three steps and two talk arrays, step index 2 gets null.
        if (_strList.Count > step)
            return _strList[step];
        else
            return null;
    }

    public static IEnumerator CreateLevelUnlock(GameObject parent, int id)
    {
        // An id with no LevelUnlock row does nothing, and no loading mask is shown.
        if (Common.Settings.PBSettingsV3.Level.LevelUnlock.ContainsRow(id))
        {
            var row = Common.Settings.PBSettingsV3.Level.LevelUnlock[id];
            MainControl.Instance.ShowLoadingResMask();
            var fileName = "Unlock" + row.Id;
            var req = new GameObjBundleRequest(string.Format("prefabs/LevelUnlock/{0}", fileName), row.FileVersion, fileName);
            req.StorageType = Engine.Datas.StorageType.Not;
            req.IsAsyncRes = true;
            yield return CoroutineV2.StartCoroutine(Engine.Datas.DatasManager.Load(req, null));
            // The mask is hidden whether or not the load produced data.
            MainControl.Instance.HideLoadingResMask();
            if (req.MainData != null)
            {
                var obj = Resources.Load("GuideBook/Prefab/GuideOperatePanel", typeof(GameObject)) as GameObject;
                var operate = parent.ExAddChild(obj).GetComponent<GuideOperatePanel>();
                var steps = (GameObject)req.MainData;
                // Includes inactive children. Each Image that has a material gets a new Material
                // built from a shader looked up by the same name.
                foreach (var c in steps.GetComponentsInChildren<Image>(true))
                {
                    if (c.material != null)
                    {
                        c.material = new Material(Shader.Find(c.material.shader.name));
                    }
                }
                operate._levelUnlockId = row.Id;
                operate.SetData(steps, row.GetTalks());
                operate.DontTouchMask.SetActive(true);
                // Touches stay blocked for four seconds here, compared with half a second in
                // CreateOperate.
                yield return new WaitForSeconds(4);
                operate.DontTouchMask.SetActive(false);
            }
        }
    }

    public static void CheckCreateOperate(GameObject parent, SubPageType subPageType)
    {
        // The record is written before loading starts, so a failed load still counts as shown.
        if (Common.Settings.PBSettingsV3.GuideBook.OperatingImg.ContainsRow((int)subPageType) && !Common.Data.PBDatas.UserData.IsInGuideRecord(subPageType))
        {
            Common.Data.PBDatas.UserData.SetGuideRecord(subPageType);
            CoroutineV2.Single(CreateOperate(parent, subPageType)).Start();
        }
    }

    public static IEnumerator CreateOperate(GameObject parent, SubPageType subPageType)
    {
		if (Common.Settings.PBSettingsV3.GuideBook.OperatingImg.ContainsRow((int)subPageType))
		{
			var row = Common.Settings.PBSettingsV3.GuideBook.OperatingImg[(int)subPageType];
			MainControl.Instance.ShowLoadingResMask();
			// The bundle name comes from FileId rather than from the sub-page type used as the row
			// key.
			var fileName = "Operating" + row.FileId;
			var req = new GameObjBundleRequest(string.Format("prefabs/GuideBook/{0}", fileName), row.FileVersion, fileName);
			req.StorageType = Engine.Datas.StorageType.Not;
			req.IsAsyncRes = true;
			yield return CoroutineV2.StartCoroutine(Engine.Datas.DatasManager.Load(req, null));
			MainControl.Instance.HideLoadingResMask();
			if (req.MainData != null)
            {
				var obj = Resources.Load("GuideBook/Prefab/GuideOperatePanel", typeof(GameObject)) as GameObject;
				var operate = parent.ExAddChild(obj).GetComponent<GuideOperatePanel>();
				operate.SetData((GameObject)req.MainData, row.GetTalks());
				operate.DontTouchMask.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				operate.DontTouchMask.SetActive(false);
			}
		}
	}

    private static void ShowGuidBook(SubPageType subPageType)
    {
        // Edit-team sub-pages open under the EDIT_TEAM main page and the city ones under CITY; any
        // other type opens nothing.
        switch (subPageType)
        {
            case SubPageType.EditTeam:
            case SubPageType.Enhance:
            case SubPageType.Grant:
            case SubPageType.Evolution:
            case SubPageType.Awake:
            case SubPageType.Tech:
            case SubPageType.BigCard:
                GuideBookController.Show(MainPageType.EDIT_TEAM, subPageType);
                break;
            case SubPageType.Office:
            case SubPageType.HeroExchange:
            case SubPageType.TimeLine:
                GuideBookController.Show(MainPageType.CITY, subPageType);
                break;
        }
    }
}
