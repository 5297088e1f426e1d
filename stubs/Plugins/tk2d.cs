// Stand-in for the 2D Toolkit plug-in: sprite and text components that keep the values the scripts set.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId = -1;
	public int SortingOrder;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dSlicedSprite : MonoBehaviour
{
	public Vector2 dimensions;
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dSpriteCollectionData
{
	public string[] spriteNames = new string[0];

	public int GetSpriteIdByName(string name)
	{
		return Array.IndexOf(spriteNames, name);
	}
}
