/*
 * Editor-creatable asset that stores a level pack ID and a multi-line levels text.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "LevelPacks", menuName = "!LevelPacks", order = 1)]
public class SO_LevelPacks : ScriptableObject
{
	public string ID;

    [TextArea(3, 40)]
	public string levels;
}
