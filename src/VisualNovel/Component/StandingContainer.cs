using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.VisualNovel.Component
{
	/// <summary>
	/// The standing portraits of the visual novel, by character id, each on one of the positions
	/// l, m, m2 and r. Dismissals and slide-outs are staged by one line and carried out before the
	/// next line shows.
	/// </summary>
	public class StandingContainer : MonoBehaviour
	{
		public RectTransform left, middle, middle2, right;

		private Dictionary<string, Image> standings = new Dictionary<string, Image>();
		private List<string> stagedDismissals = new List<string>();
		private List<string> stagedSlideOuts = new List<string>();

		public void ShowImageAtPosition(string id, string body, string face, string position)
		{
			Image standing;
			if (!standings.TryGetValue(id, out standing))
			{
				standing = new GameObject(id).AddComponent<Image>();
				standings[id] = standing;
			}

			standing.transform.SetParent(ResolvePosition(position), false);
			UpdateStandingExpression(id, body, face);
		}

		/// <summary>
		/// The portrait of a body and face is Sprites/Standing/id/body_face.
		/// </summary>
		public void UpdateStandingExpression(string id, string body, string face)
		{
			if (standings.ContainsKey(id))
			{
				standings[id].sprite = Resources.Load<Sprite>("Sprites/Standing/" + id + "/" + body + "_" + face);
			}
		}

		/// <summary>
		/// The second character takes the place of the first.
		/// </summary>
		public void SwapImage(string id, string otherId, string body, string face)
		{
			if (standings.ContainsKey(id))
			{
				Transform position = standings[id].transform.parent;
				Remove(id);
				ShowImageAtPosition(otherId, body, face, string.Empty);
				standings[otherId].transform.SetParent(position, false);
			}
		}

		public void Slide(string id, string position)
		{
			if (standings.ContainsKey(id))
			{
				standings[id].transform.SetParent(ResolvePosition(position), false);
			}
		}

		/// <summary>
		/// An empty id, as a dismissal with no second id gives, stages nothing.
		/// </summary>
		public StandingContainer StageDismissal(string id)
		{
			if (!string.IsNullOrEmpty(id))
			{
				stagedDismissals.Add(id);
			}
			return this;
		}

		/// <summary>
		/// The character leaves by the side given, l or r, and is gone once the slide-outs run.
		/// </summary>
		public StandingContainer StageSlideOut(string id, string position)
		{
			stagedSlideOuts.Add(id);
			return this;
		}

		public StandingContainer ExecuteDismissals()
		{
			stagedDismissals.ForEach(Remove);
			stagedDismissals.Clear();
			return this;
		}

		public StandingContainer ExecuteSlideOuts()
		{
			stagedSlideOuts.ForEach(Remove);
			stagedSlideOuts.Clear();
			return this;
		}

		void Remove(string id)
		{
			if (standings.ContainsKey(id))
			{
				Destroy(standings[id].gameObject);
				standings.Remove(id);
			}
		}

		/// <summary>
		/// Any other position stands in the middle.
		/// </summary>
		RectTransform ResolvePosition(string position)
		{
			if (position == Constants.CHAT.COMMAND.STANDING.LEFT)
			{
				return left;
			}
			if (position == Constants.CHAT.COMMAND.STANDING.RIGHT)
			{
				return right;
			}
			if (position == Constants.CHAT.COMMAND.STANDING.MIDDLE2)
			{
				return middle2;
			}
			return middle;
		}
	}
}
