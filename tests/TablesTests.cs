/*
 * Checks the text tables and a few small helpers. The table checks look rows up by name and by row
 * id enum and expect the same row object either way. For an unknown name they expect null and one
 * logged error. The other test covers type-name formatting, a component that copies its object's
 * activation onto another, a camera shader replacement and a settings item highlight.
 */
using System.Collections.Generic;
using Google2u;
using TypeNameExtension;
using UnityEngine;
using Xunit;

public class TablesTests
{
	[Fact]
	public void TextTableRowsAreFoundByNameAndByIdAndAnUnknownNameLogsAnError()
	{
		// There is one row per enum value, and the last enum value names the last row.
		Assert.Equal(System.Enum.GetValues(typeof(poPO.rowIds)).Length, poPO.Instance.Rows.Count);
		Assert.Equal("Tryb fabularny", new LanguageManager().UIGetRow("btn_story")._TEXT);
		Assert.Same(poPO.Instance.GetRow("subt_story"), poPO.Instance.GetRow(poPO.rowIds.subt_story));
		Assert.Same(poPO.Instance.GetRow(poPO.rowIds.extra_exclusive), poPO.Instance.Rows[poPO.Instance.Rows.Count - 1]);

		List<string> errors = new List<string>();
		// Only error-level messages are counted, so two unknown lookups must log exactly two
		// errors.
		Application.LogCallback log = (condition, stack, type) => { if (type == LogType.Error) errors.Add(condition); };
		Application.logMessageReceived += log;
		Assert.Null(poPO.Instance.GetRow("no_such_key"));
		Assert.Null(Twitter_poPO.Instance.GetRow("no_such_key"));
		Application.logMessageReceived -= log;
		Assert.Equal(2, errors.Count);

		Assert.Equal("@DianeSlumber", Twitter_poPO.Instance.GetRow("AGC_001")._TEXT);
		Assert.Same(Twitter_poPO.Instance.GetRow("GC_003"), Twitter_poPO.Instance.GetRow(Twitter_poPO.rowIds.GC_003));
	}

	[Fact]
	public void SmallParts()
	{
		Assert.Equal("System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.Int32>>", typeof(Dictionary<string, List<int>>).CSharpName());

		Game.Start();
		GameObject target = new GameObject("target");
		GameObject owner = new GameObject("owner");
		owner.SetActive(false);
		TurnOnEnable turn = owner.AddComponent<TurnOnEnable>();
		turn.objectToEnable = target;
		target.SetActive(false);
		// Activating the owner turns the target on, and deactivating the owner turns the target
		// off again.
		owner.SetActive(true);
		Assert.True(target.activeSelf);
		owner.SetActive(false);
		Assert.False(target.activeSelf);

		GameObject cameraObject = new GameObject("camera");
		cameraObject.SetActive(false);
		Camera camera = cameraObject.AddComponent<Camera>();
		Shader shader = new Shader("Unlit");
		// The shader field is not public, so reflection sets it while the camera object is still
		// inactive.
		typeof(cameraReplaceShader).GetField("shader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(cameraObject.AddComponent<cameraReplaceShader>(), shader);
		cameraObject.SetActive(true);
		// One step lets the component apply the shader, leaving the replacement tag null.
		GameHost.Step();
		Assert.Same(shader, camera.replacementShader);
		Assert.Null(camera.replacementTag);

		GameObject settingObject = new GameObject("setting");
		Animator animator = settingObject.AddComponent<Animator>();
		settingObject.AddComponent<UI_MenuSettingsItem>().Highlight(true);
		Assert.True(animator.GetBool("Highlighted"));
	}
}
