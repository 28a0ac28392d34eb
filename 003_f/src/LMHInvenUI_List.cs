/*
 * Declares an inventory list type that adds no members to LMUIWrapList.
 */
using UnityEngine;

public class LMHInvenUI_List : LMUIWrapList
{
}
