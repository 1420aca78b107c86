/*
 * Looks up a sprite by name through a name-to-index map, falling back to the array's last sprite.
 */
namespace Mystic.SpriteControl
{
	using System.Collections.Generic;
	using UnityEngine;
	using Mystic.Component;

	public class BaseControl : SelfDestruction
	{
		protected static Sprite ResolveSprite(string name, Dictionary<string, int> indexMap, Sprite[] spriteList)
		{
			int index = -1;
			if (indexMap.ContainsKey (name))
			{
				index = indexMap[name];
			}

			if (index != -1 && index < spriteList.Length)
			{
				return spriteList[index];
			}

			// Reached when the name is missing or its index is at or past the array length; for
			// example, index 9 in a 5-sprite array returns element 4.
			return spriteList[spriteList.Length-1];
		}
	}
}
