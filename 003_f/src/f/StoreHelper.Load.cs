/*
 * Rebuilds saved state from decrypted XML bytes, read as UTF-8. Element names pick the kind of
 * record: one settings element, one element per account and one per character session. Each name
 * and attribute is fetched from PartitionEditor.OpenAspect by id, so these ids must match the ones
 * the writer uses. Child nodes that are not elements, or whose names match none of the three, are
 * skipped. Both the failure path and the normal end make sure a current account exists.
 */
using UnityEngine;
using System;
using System.Xml;

namespace f
{
    public partial class StoreHelper
    {
        /// <summary>
        /// SaveToFile's twin: reads the decrypted XML back into the settings, the accounts of
        /// PAGameDataManager and the character sessions. Text that is not well-formed XML (a file
        /// damaged past its signature) is refused like the other failures of LoadFromFile.
        /// </summary>
        private void ReadSaveXml(byte[] xml)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // Text that is not well-formed, or that has no root element, makes LoadXml throw
                // XmlException.
                doc.LoadXml(System.Text.Encoding.UTF8.GetString(xml));
            }
            catch (XmlException ex)
            {
                Debug.LogError(ex.ToString());
                // A current account is ensured before Save, as the normal path ensures one at its
                // end.
                PAGameDataManager.instance.MakeSureHaveCurrentAccount();
                Save();
                return;
            }

            // After a successful LoadXml there is always a document element to walk.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement elem = node as XmlElement;
                // Comments, whitespace and text nodes are not XmlElement and are passed over.
                if (elem == null)
                {
                    continue;
                }

                if (elem.Name == PartitionEditor.OpenAspect(1805))
                {
                    // Only LoadXml is inside the try, so a missing or malformed attribute makes
                    // these Parse calls throw out of the method. float.Parse uses the current
                    // culture's number format.
                    BGM_Vol = float.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(1822)));
                    Fx_Vol = float.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(1837)));
                    NotySystem_On = bool.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(1850)));
                    Tutorial_Finished = bool.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(1871)));
                    DoNotShowBanner_URL = elem.GetAttribute(PartitionEditor.OpenAspect(1908));
                    // DateTime.Parse also reads the text by the current culture.
                    DoNotShowBanner_LastTime = DateTime.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(1947)));
                    // Enum.Parse is case-sensitive and throws on a name the enum lacks; numeric
                    // text is also accepted.
                    InventorySortingType = (LMHGameUI_Inventory.SortingType)Enum.Parse(typeof(LMHGameUI_Inventory.SortingType), elem.GetAttribute(PartitionEditor.OpenAspect(1996)));
                }
                else if (elem.Name == PartitionEditor.OpenAspect(2037))
                {
                    // Each account element adds a new account, so repeated elements give separate
                    // accounts.
                    PAGameData_Account acc = PAGameDataManager.instance.MakeNewAccount();
                    acc.ServerType = int.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(2056)));
                    acc.Session = elem.GetAttribute(PartitionEditor.OpenAspect(2077));
                    acc.SessionSecret = elem.GetAttribute(PartitionEditor.OpenAspect(2092));
                    acc.ExpireAt = elem.GetAttribute(PartitionEditor.OpenAspect(2119));
                    acc.SetLastSelectedCharacter_ArcaID(elem.GetAttribute(PartitionEditor.OpenAspect(2136)));
                    acc.QQId = elem.GetAttribute(PartitionEditor.OpenAspect(2173));
                    if (bool.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(2182))))
                    {
                        PAGameDataManager.instance.SetCurrentAccount(acc);
                    }
                    acc.SetGcmRegistered(bool.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(2207))), elem.GetAttribute(PartitionEditor.OpenAspect(2234)));
                }
                else if (elem.Name == PartitionEditor.OpenAspect(2263))
                {
                    CharacterSession session = new CharacterSession();
                    session.CharacterId = ulong.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(2304)));
                    session.SessionId = int.Parse(elem.GetAttribute(PartitionEditor.OpenAspect(2309)));

                    // Sessions are stored by character id, so a later element with the same id
                    // replaces the earlier session.
                    characterSessions[session.CharacterId] = session;
                }
            }

            // This covers files with no account, or none flagged as current.
            PAGameDataManager.instance.MakeSureHaveCurrentAccount();
        }
    }
}
