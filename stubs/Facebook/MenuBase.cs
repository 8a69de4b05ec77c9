// Small working replacement for the Facebook SDK's example menu base (MenuBase) and its log (LogView),
// written from the example menus that derive from it.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity.Example
{
	public static class LogView
	{
		public static readonly List<string> events = new List<string>();

		public static void AddLog(string log)
		{
			events.Insert(0, log);
		}
	}

	public abstract class MenuBase : MonoBehaviour
	{
		protected string Status { get; set; }
		protected string LastResponse { get; set; }

		protected abstract void GetGui();

		protected virtual bool ShowBackButton()
		{
			return true;
		}

		void OnGUI()
		{
			if (ShowBackButton() && Button("Back"))
			{
				gameObject.SetActive(false);
			}
			GetGui();
			GUILayout.Label(Status);
			GUILayout.Label(LastResponse);
		}

		protected bool Button(string label)
		{
			return GUILayout.Button(label);
		}

		protected void LabelAndTextField(string label, ref string text)
		{
			GUILayout.Label(label);
			text = GUILayout.TextField(text);
		}

		protected void HandleResult(IResult result)
		{
			if (result.Error != null)
			{
				Status = "Error - Check log for details";
				LastResponse = "Error Response:\n" + result.Error;
			}
			else if (result.Cancelled)
			{
				Status = "Cancelled - Check log for details";
				LastResponse = "Cancelled Response:\n" + result.RawResult;
			}
			else
			{
				Status = "Success - Check log for details";
				LastResponse = "Success Response:\n" + result.RawResult;
			}
			LogView.AddLog(LastResponse);
		}
	}
}
