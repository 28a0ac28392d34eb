/*
 * Component holding nine TextAsset references, one per text category, with no logic of its own.
 */
using UnityEngine;

public class LMHTextAssets : MonoBehaviour
{
    public TextAsset CommonTextAsset;
    public TextAsset SkillTextAsset;
    public TextAsset ItemTextAsset;
    public TextAsset NpcTextAsset;
    public TextAsset QuestTextAsset;
    public TextAsset TipTextAsset;
    public TextAsset CreditTextAsset;
    public TextAsset LocalTextAsset;
    public TextAsset AchievementTextAsset;
}
