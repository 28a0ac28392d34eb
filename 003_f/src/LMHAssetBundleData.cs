/*
 * Wraps one loaded asset bundle with its filename and a reference count, and builds a
 * name-to-sprite lookup from its contents; m_AssetBundle must be set before
 * MakeSpriteObjectsDictionary runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHAssetBundleData
{
    public string m_strFilename;
    public AssetBundle m_AssetBundle;
    public int m_nRefCount;

    public Dictionary<string, Sprite> m_dictSprites = new Dictionary<string, Sprite>();

    public LMHAssetBundleData()
    {
        m_strFilename = string.Empty;
        m_AssetBundle = null;
        m_nRefCount = 0;
    }

    public void MakeSpriteObjectsDictionary()
    {
        Object[] objs = m_AssetBundle.LoadAll();

        foreach (Object obj in objs)
        {
            if (obj is Sprite == true)
            {
                Sprite sprite = (obj as Sprite);
                // When two sprites share a name, the first one found is kept and later ones are
                // skipped, so Add never throws on a duplicate key.
                if (m_dictSprites.ContainsKey(sprite.name) == false)
                {
                    m_dictSprites.Add(sprite.name, sprite);
                }
            }
        }
    }

    public void Unload()
    {
        m_AssetBundle.Unload(true);
    }
}
