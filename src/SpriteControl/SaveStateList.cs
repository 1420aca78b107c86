namespace Mystic.SpriteControl
{
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// Save slot portraits, as the prefab Prefabs/SpriteControl/SaveStateList holds them: one per
	/// ROUTES.BG_MAP index, found from the save's route, then the empty slot, which an empty or
	/// unknown route gets.
	/// </summary>
	public class SaveStateList : BaseControl
	{
		public Sprite[] profileSlotSprites = new Sprite[Constants.ROUTES.BG_MAP.Count + 1];

		static SaveStateList instance;
		static Dictionary<string, int> routeIndexMap;

		static SaveStateList Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/SaveStateList").GetComponent<SaveStateList>();
				}
				return instance;
			}
		}

		/// <summary>
		/// Each route code to its BG_MAP index; the first index that lists a route wins.
		/// </summary>
		static Dictionary<string, int> RouteIndexMap
		{
			get
			{
				if (routeIndexMap == null)
				{
					routeIndexMap = new Dictionary<string, int>();
					foreach (KeyValuePair<int, List<string>> entry in Constants.ROUTES.BG_MAP)
					{
						foreach (string route in entry.Value)
						{
							if (!routeIndexMap.ContainsKey(route))
							{
								routeIndexMap.Add(route, entry.Key);
							}
						}
					}
				}
				return routeIndexMap;
			}
		}

		public static Sprite GetProfileSlotSprite(string route)
		{
			return ResolveSprite(route, RouteIndexMap, Instance.profileSlotSprites);
		}
	}
}
