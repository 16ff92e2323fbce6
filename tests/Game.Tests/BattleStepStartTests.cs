/*
 * Runs the step-start state of a two-step battle against the battle controller prefab and checks
 * its data phase and its view coroutine for each step. UpdateData moves to the next step, fills
 * the monster list and sets the following state, and UpdateView then redraws the step label, the
 * wave message and the monster views.
 */
using System.Linq;
using Battle;
using Battle.Data;
using UnityEngine;
using UnityEngine.UI;

// Battle 2 (src/Assets/Resources/Tables.json): step 1 is step row 2 (boss 2002 with an open skill,
// and 2001), step 2 is step row 1 (2001 alone).
public class BattleStepStartTests
{
	static string Text(Transform view, string path) { return view.Find(path).GetComponent<Text>().text; }

	/// <summary>
	/// After one frame the step label and wave message show while the previous monsters remain, and
	/// running the loop to its end hides the message and shows the new monsters.
	/// </summary>
	static void RunView(Transform view, BDState_StepStart state, string step, int before, int after)
	{
		view.GetComponent<BattleControllerV2>().StartCoroutine(state.UpdateView());
		EngineLoop.Frame();
		Assert.Equal(step, Text(view, "Info/Step"));
		Assert.True(view.Find("Msg/Wave").gameObject.activeSelf);
		Assert.Equal(before, view.Find("Monsters").childCount);
		EngineLoop.Run();
		Assert.False(view.Find("Msg/Wave").gameObject.activeSelf);
		Assert.Equal(after, view.Find("Monsters").childCount);
	}

	[Fact]
	public void BattleOfTwoStepsRunsThroughStepStartTwice()
	{
		var view = Object.Instantiate(Resources.Load<GameObject>("Battle/BattleController")).transform;
		var data = new BattleDataV2(1, 100, 2);
		var state = new BDState_StepStart();

		state.UpdateData();
		Assert.True(state.IsUpdate);
		// The boss's open skill sends step 1 on to EnemyOpenAction, while step 2 has no such
		// monster and goes to RoundStart.
		Assert.Equal(BattleStateType.EnemyOpenAction, state.NextStateParam().StateType);
		Assert.Equal(new[] { "102:Red:300:3:1,2", "101:Blue:80:3:4,5" },
			data.Monster.GetAllMonsters().Select(x => x.OId + ":" + x.Attribute + ":" + x.Hp + ":" + x.CD + ":" + string.Join(",", x.LocationRange)));
		RunView(view, state, "1/2", 0, 2);
		Assert.Equal("Monster 2002 (Boss)", Text(view, "Monsters/Monster0/Name"));

		state.UpdateData();
		Assert.Equal(BattleStateType.RoundStart, state.NextStateParam().StateType);
		Assert.Equal(101, data.Monster.GetAllMonsters().Single().OId);
		RunView(view, state, "2/2", 2, 1);
		Assert.Equal("100", Text(view, "Monsters/Monster0/Hp"));
		Object.Destroy(view.gameObject);
	}
}
