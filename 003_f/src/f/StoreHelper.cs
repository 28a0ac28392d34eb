/*
 * Keeps the game's local settings and per-account session data, and stores them in one encrypted
 * file under Application.persistentDataPath. The settings are sound volumes, a notification
 * switch, a tutorial flag, a dismissed banner URL with its time, and the inventory sort order.
 * initializeStore must run before anything else: it derives a device key, sets defaults, then
 * LoadFromFile either reads the file or writes a new one, and only after that are the Android
 * plugin and sound manager updated. SaveToFile builds XML, wraps it in a binary record under a
 * random per-save key, then encrypts the record twice with DES, first under a fixed key and then
 * under the device key; LoadFromFile removes those layers in reverse and also accepts a file
 * encrypted only under the fixed key. Character ids are mapped to session numbers, and ten times a
 * session number is the base for that character's Android notification ids.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace f
{
    public partial class StoreHelper
    {
        /// <summary>
        /// Shared instance created when the type loads; IsInitialized stays false until
        /// initializeStore finishes.
        /// </summary>
        public static StoreHelper Instance = new StoreHelper();

        /// <summary>
        /// Pairs a character id with the session number GetOrAddCharacterSession hands out;
        /// SaveToFile writes one XML element per entry.
        /// </summary>
        private class CharacterSession
        {
            public ulong CharacterId;
            /// <summary>
            /// Always 100 or more, so a character's notification ids are SessionId*10 to
            /// SessionId*10+2, e.g. 100 gives 1000, 1001 and 1002, never colliding with id 0 used
            /// for mana.
            /// </summary>
            public int SessionId;
        }

        /// <summary>
        /// Null until InitDeviceKey parses deviceKeyString, so SaveToFile and LoadFromFile depend
        /// on InitDeviceKey having run first.
        /// </summary>
        private byte[] deviceKey = null;

        /// <summary>
        /// Written as the first four bytes of the decrypted record; LoadFromFile compares them
        /// against the chars it reads back.
        /// </summary>
        private char[] fileSignature = new char[] { 'N', 'L', 'M', 'H' };
        /// <summary>
        /// Signature LoadFromFile expects when the file only decrypts under the fixed key.
        /// </summary>
        private char[] legacySignature = new char[] { 'L', 'M', 'H', 'S' };

        /// <summary>
        /// Replaced by InitDeviceKey; HexToBytes needs an even-length hex string here, and 16
        /// characters give the 8 bytes DES requires.
        /// </summary>
        private string deviceKeyString = PartitionEditor.OpenAspect(1250);

        /// <summary>
        /// Keyed by character id; emptied at the start of LoadFromFile and only grown by
        /// GetOrAddCharacterSession.
        /// </summary>
        private Dictionary<ulong, CharacterSession> characterSessions = new Dictionary<ulong, CharacterSession>();

        public bool IsInitialized { get; private set; }
        public float BGM_Vol { get; private set; }
        public float Fx_Vol { get; private set; }
        public bool NotySystem_On { get; private set; }
        public bool Tutorial_Finished { get; private set; }

        public string DoNotShowBanner_URL { get; private set; }
        public DateTime DoNotShowBanner_LastTime { get; private set; }

        public LMHGameUI_Inventory.SortingType InventorySortingType { get; private set; }

        /// <summary>
        /// Inner layer key for the saved file; 8 bytes because DES takes exactly that size.
        /// </summary>
        private byte[] GetFixedKey()
        {
            return new byte[8] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        }

        public StoreHelper()
        {
            IsInitialized = false;
        }

        /// <summary>
        /// Defaults are set before LoadFromFile so it can replace them and so a newly created file
        /// records them; the device key must exist before that call because loading and saving both
        /// use it.
        /// </summary>
        public void initializeStore()
        {
            InitDeviceKey();

            BGM_Vol = 1;
            Fx_Vol = 1;
            NotySystem_On = true;
            Tutorial_Finished = false;

            DoNotShowBanner_URL = string.Empty;
            DoNotShowBanner_LastTime = DateTime.Now;

            LoadFromFile();

            ApplyNotificationSetting();

            // When no sound manager exists yet, the values are only stored here and applied later
            // by whoever reads them.
            if (PASoundManager.Instance != null)
            {
                PASoundManager.Instance.SetBgmOnOff();
                PASoundManager.Instance.SetFxOnOff();
            }

            IsInitialized = true;
        }

        /// <summary>
        /// Picks a device id: on Android a static string read through the plugin class, on iOS
        /// SystemInfo.deviceUniqueIdentifier, elsewhere the value from
        /// PartitionEditor.OpenAspect(1250).
        /// </summary>
        private void InitDeviceKey()
        {
            string deviceId = PartitionEditor.OpenAspect(1250);

            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(PartitionEditor.OpenAspect(1283));
                if (pluginClass != null)
                {
                    AndroidJavaObject activityContext = pluginClass.GetStatic<AndroidJavaObject>(PartitionEditor.OpenAspect(1344));
                    if (activityContext != null)
                    {
                        deviceId = activityContext.GetStatic<string>(PartitionEditor.OpenAspect(1375));
                    }
                }
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                deviceId = SystemInfo.deviceUniqueIdentifier;
            }

            if (deviceId != null)
            {
                // Removes every occurrence of the PartitionEditor.OpenAspect(1479) string, then
                // keeps at most the first 16 characters; e.g. 32 characters left after removal
                // become 16, while 12 left fall through to the default below.
                deviceId = deviceId.Replace(PartitionEditor.OpenAspect(1479), string.Empty);
                if (deviceId.Length > 16)
                {
                    deviceId = deviceId.Substring(0, 16);
                }
            }

            // Only an id of exactly 16 characters is kept; null or shorter ids revert to the same
            // value the field started with.
            if (deviceId == null || deviceId.Length != 16)
            {
                deviceId = PartitionEditor.OpenAspect(1250);
            }

            deviceKeyString = deviceId;
            // Each character pair must be a hex digit pair or Convert.ToByte throws; 16 characters
            // give an 8-byte key.
            deviceKey = HexToBytes(deviceKeyString);
        }

        /// <summary>
        /// Visits every even index and parses the two characters there as one base-16 byte, e.g.
        /// "0A1F" gives {0x0A, 0x1F}; an empty string gives an empty array, and an odd length makes
        /// the last Substring throw.
        /// </summary>
        public static byte[] HexToBytes(string hex)
        {
            var bytes = Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
            return bytes;
        }

        public void SaveToolbar()
        {
        }

        /// <summary>
        /// Writes the file first, then sends the current notification switch to the Android plugin
        /// again.
        /// </summary>
        public void Save()
        {
            SaveToFile();

            ApplyNotificationSetting();
        }

        /// <summary>
        /// Stores the value and asks the sound manager to apply it; nothing reaches disk until Save
        /// runs.
        /// </summary>
        public void SetBGM_Vol(float volume)
        {
            BGM_Vol = volume;

            if (PASoundManager.Instance != null)
            {
                PASoundManager.Instance.SetBgmVol();
            }
        }

        public void SetFx_Vol(float volume)
        {
            Fx_Vol = volume;

            if (PASoundManager.Instance != null)
            {
                PASoundManager.Instance.SetFxVol();
            }
        }

        /// <summary>
        /// Flips the switch and pushes it to the plugin at once; the new value is persisted only by
        /// a later Save.
        /// </summary>
        public void ToggleNotySystem()
        {
            NotySystem_On = !NotySystem_On;

            ApplyNotificationSetting();
        }

        /// <summary>
        /// Sets the tutorial flag as soon as this is called; it is written to disk on the next
        /// Save.
        /// </summary>
        public void OnTutorialStart()
        {
            Tutorial_Finished = true;
        }

        /// <summary>
        /// Holds one URL at a time; a new call replaces the old URL and restarts its three-day
        /// window.
        /// </summary>
        public void SetDoNotShowBanner(string url)
        {
            DoNotShowBanner_URL = url;
            DoNotShowBanner_LastTime = DateTime.Now;
        }

        /// <summary>
        /// Returns true only for a non-empty stored URL equal to url and stored under 3 days ago;
        /// every other case clears the stored URL, so asking about a different banner forgets the
        /// first one.
        /// </summary>
        public bool IsDoNotShowBanner(string url)
        {
            Debug.Log(PartitionEditor.OpenAspect(1569) + DoNotShowBanner_URL);
            Debug.Log(PartitionEditor.OpenAspect(1662) + url);

            if (DoNotShowBanner_URL != string.Empty)
            {
                if (DoNotShowBanner_URL == url)
                {
                    TimeSpan span = DateTime.Now - DoNotShowBanner_LastTime;
                    // TotalDays includes fractions, so 2.9 days still suppresses the banner and
                    // 3.0 days does not; a clock set back makes the span negative, which also
                    // counts as under 3.
                    if (span.TotalDays < 3)
                    {
                        return true;
                    }
                }
            }

            DoNotShowBanner_URL = string.Empty;
            DoNotShowBanner_LastTime = DateTime.Now;

            return false;
        }

        public void SetInventorySortingType(LMHGameUI_Inventory.SortingType sortingType)
        {
            InventorySortingType = sortingType;
        }

        /// <summary>
        /// Element-by-element comparison; arrays of different length never match, and a null
        /// argument throws.
        /// </summary>
        public static bool IsSameSignature(char[] first, char[] second)
        {
            if (first.Length != second.Length)
            {
                return false;
            }

            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// key serves as both DES key and IV, so it must be 8 bytes; with the default CBC mode and
        /// PKCS7 padding the output grows to the next multiple of 8, always adding at least one
        /// byte, e.g. 20 bytes become 24 and 16 become 24.
        /// </summary>
        public static byte[] Encrypt(byte[] data, byte[] key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = key;
            des.IV = key;

            ICryptoTransform ict = des.CreateEncryptor();
            MemoryStream ms = new MemoryStream();

            CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            cs.FlushFinalBlock();

            byte[] encrypted = ms.ToArray();

            ms.Close();
            cs.Close();

            return encrypted;
        }

        /// <summary>
        /// Mirrors Encrypt; any exception, usually a padding error under a wrong key, is logged and
        /// yields null, which LoadFromFile uses to tell which layer or file format it is reading.
        /// </summary>
        public static byte[] Decrypt(byte[] data, byte[] key)
        {
            byte[] decrypted = null;
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.Key = key;
                des.IV = key;

                ICryptoTransform ict = des.CreateDecryptor();
                MemoryStream ms = new MemoryStream();

                CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();

                decrypted = ms.ToArray();

                ms.Close();
                cs.Close();
            }
            catch (Exception ex)
            {
                Debug.LogError(PartitionEditor.OpenAspect(1729) + ex.ToString());
            }

            return decrypted;
        }

        /// <summary>
        /// Builds an XML tree with one settings element, one element per account and one per
        /// character session, all under a single root.
        /// </summary>
        private void SaveToFile()
        {
            XmlDocument doc = new XmlDocument();

            XmlElement rootElem = doc.CreateElement(PartitionEditor.OpenAspect(1788));
            XmlNode node = doc.AppendChild(rootElem);

            XmlElement paramElem = doc.CreateElement(PartitionEditor.OpenAspect(1805));
            paramElem.SetAttribute(PartitionEditor.OpenAspect(1822), BGM_Vol.ToString());
            paramElem.SetAttribute(PartitionEditor.OpenAspect(1837), Fx_Vol.ToString());
            paramElem.SetAttribute(PartitionEditor.OpenAspect(1850), NotySystem_On.ToString());
            paramElem.SetAttribute(PartitionEditor.OpenAspect(1871), Tutorial_Finished.ToString());
            paramElem.SetAttribute(PartitionEditor.OpenAspect(1908), DoNotShowBanner_URL);
            paramElem.SetAttribute(PartitionEditor.OpenAspect(1947), DoNotShowBanner_LastTime.ToString());
            paramElem.SetAttribute(PartitionEditor.OpenAspect(1996), InventorySortingType.ToString());

            XmlNode paramNode = node.AppendChild(paramElem);

            // The current account is marked by comparing object references with GetCurrentAccount.
            List<PAGameData_Account> list = PAGameDataManager.instance.GetAccountList();

            foreach (PAGameData_Account acc in list)
            {
                XmlElement accountElem = doc.CreateElement(PartitionEditor.OpenAspect(2037));
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2056), acc.ServerType.ToString());
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2077), acc.Session);
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2092), acc.SessionSecret);
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2119), acc.ExpireAt);
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2136), acc.GetLastSelectedCharacter_ArcaID().ToString());
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2173), acc.QQId);
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2182), (PAGameDataManager.instance.GetCurrentAccount() == acc).ToString());
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2207), acc.GcmRegistered.ToString());

                // With no stored token, a registered account falls back to PAGCM's current device
                // token and an unregistered one to an empty string.
                string token = acc.GcmRegisteredDeviceToken;
                if (token == null || token.Length <= 0 || token == string.Empty)
                {
                    token = string.Empty;
                    if (acc.GcmRegistered)
                    {
                        token = PAGCM.Instance.DeviceToken;
                    }
                }
                accountElem.SetAttribute(PartitionEditor.OpenAspect(2234), token);

                XmlNode accountNode = node.AppendChild(accountElem);
            }

            foreach (KeyValuePair<ulong, CharacterSession> entry in characterSessions)
            {
                XmlElement elem = doc.CreateElement(PartitionEditor.OpenAspect(2263));
                elem.SetAttribute(PartitionEditor.OpenAspect(2304), entry.Value.CharacterId.ToString());
                elem.SetAttribute(PartitionEditor.OpenAspect(2309), entry.Value.SessionId.ToString());

                XmlNode newNode = node.AppendChild(elem);
            }

            // Record layout: 4 signature bytes, first 4 key bytes, Int32 length of the encrypted
            // XML, the encrypted XML, then the last 4 key bytes.
            MemoryStream dataMs = new MemoryStream();
            BinaryWriter dataBw = new BinaryWriter(dataMs);

            dataBw.Write(fileSignature);

            // A new random 8-byte key for each save, split around the payload, so the file changes
            // on every save even when nothing else did.
            byte[] pwd = new byte[8];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(pwd);
            }
            dataBw.Write(pwd, 0, 4);

            char[] data = doc.InnerXml.ToCharArray();
            byte[] encryptedData = Encrypt(System.Text.Encoding.UTF8.GetBytes(data), pwd);

            // Little-endian Int32 length prefix; LoadFromFile caps it by the stream length before
            // reading.
            dataBw.Write(encryptedData.Length);
            dataBw.Write(encryptedData);
            dataBw.Write(pwd, 4, 4);

            byte[] saveData = dataMs.ToArray();

            dataMs.Close();
            dataBw.Close();

            // Fixed key inside, device key outside; a file written under one device key fails the
            // outer decrypt when read with another.
            byte[] encryptedAllData = Encrypt(Encrypt(saveData, this.GetFixedKey()), deviceKey);

            string filePath = Path.Combine(Application.persistentDataPath, PartitionEditor.OpenAspect(2332));
            // FileMode.Create truncates any existing file before writing.
            FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
            fs.Write(encryptedAllData, 0, encryptedAllData.Length);
            fs.Close();
        }

        /// <summary>
        /// Any unreadable stage ends in Save, which overwrites the file with the current defaults
        /// instead of leaving it unreadable.
        /// </summary>
        private void LoadFromFile()
        {
            characterSessions.Clear();

            string filePath = Path.Combine(Application.persistentDataPath, PartitionEditor.OpenAspect(2332));
            // With no file, an account is ensured and a file holding the defaults is written
            // immediately.
            if (!File.Exists(filePath))
            {
                PAGameDataManager.instance.MakeSureHaveCurrentAccount();
                SaveToFile();
                return;
            }

            Debug.Log(PartitionEditor.OpenAspect(2365) + filePath);

            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            byte[] filebyte = new byte[fs.Length];
            int readcount = fs.Read(filebyte, 0, (int)fs.Length);
            fs.Close();

            // Removes the outer device-key layer first.
            byte[] decrypted = Decrypt(filebyte, deviceKey);

            char[] checkType = fileSignature;
            if (decrypted != null)
            {
                decrypted = Decrypt(decrypted, this.GetFixedKey());
            }
            else
            {
                Debug.Log(PartitionEditor.OpenAspect(2406));
                // When the device-key layer fails, the whole file is tried under the fixed key
                // alone and must then carry legacySignature.
                decrypted = Decrypt(filebyte, this.GetFixedKey());
                checkType = legacySignature;
            }

            if (decrypted == null)
            {
                PAGameDataManager.instance.MakeSureHaveCurrentAccount();
                Save();
                return;
            }

            MemoryStream ms = new MemoryStream(decrypted);
            BinaryReader br = new BinaryReader(ms);

            // ReadBytes returns fewer than 4 bytes on a short record, which then fails the length
            // check in IsSameSignature.
            char[] check = System.Text.Encoding.UTF8.GetChars(br.ReadBytes(4));
            if (!IsSameSignature(check, checkType))
            {
                br.Close();
                ms.Close();
                PAGameDataManager.instance.MakeSureHaveCurrentAccount();
                Save();
                return;
            }

            byte[] pwd = new byte[8];

            br.ReadBytes(4).CopyTo(pwd, 0);

            int dataLength = br.ReadInt32();
            // Casting to uint turns a negative length into a huge value so Math.Min picks the
            // stream length, e.g. -1 becomes 4294967295; ReadBytes returns fewer bytes if the
            // stream ends first.
            byte[] data = br.ReadBytes((int)Math.Min((uint)dataLength, ms.Length));

            br.ReadBytes(4).CopyTo(pwd, 4);

            br.Close();
            ms.Close();

            // Reassembles the 8-byte per-save key and decrypts the XML payload.
            decrypted = Decrypt(data, pwd);

            if (decrypted == null)
            {
                PAGameDataManager.instance.MakeSureHaveCurrentAccount();
                Save();
                return;
            }

            // Hands the decrypted UTF-8 XML bytes to ReadSaveXml.
            this.ReadSaveXml(decrypted);
        }

        /// <summary>
        /// A new session takes the larger of 100 and the highest existing id plus one, e.g.
        /// existing 100 and 103 give 104; ids are not reused while entries remain.
        /// </summary>
        private CharacterSession GetOrAddCharacterSession(ulong characterId)
        {
            if (characterSessions.ContainsKey(characterId))
            {
                return (characterSessions[characterId]);
            }

            int minumSessionId = 100;
            foreach (KeyValuePair<ulong, CharacterSession> data in characterSessions)
            {
                if (minumSessionId <= data.Value.SessionId)
                {
                    minumSessionId = data.Value.SessionId + 1;
                }
            }

            CharacterSession session = new CharacterSession();
            session.CharacterId = characterId;
            session.SessionId = minumSessionId;

            characterSessions.Add(characterId, session);

            return session;
        }

        /// <summary>
        /// Times are in seconds; slot 0 fires 7 days before expiry, slot 1 fires 3 days before,
        /// slot 2 fires at expiry, e.g. 5 days left (432000) skips slot 0, sets slot 1 at 172800
        /// and slot 2 at 432000.
        /// </summary>
        public void ScheduleActivationNotifications(dranotra.ArcaCharacter character)
        {
            CharacterSession session = GetOrAddCharacterSession(character.arca_character_id);

            // No remaining time reported means no reminders, so all three slots are cancelled.
            if (!character.activation_remain_timeSpecified)
            {
                CancelNotification(session.SessionId * 10);
                CancelNotification((session.SessionId * 10) + 1);
                CancelNotification((session.SessionId * 10) + 2);
            }
            else if (character.additional_activation_countSpecified && character.additional_activation_count > 0)
            {
                //추가활성화 아이템 사용 가능 캐릭터
                CancelNotification(session.SessionId * 10);
                CancelNotification((session.SessionId * 10) + 1);
                CancelNotification((session.SessionId * 10) + 2);
            }
            else
            {
                long remainTime = character.activation_remain_time;
                if (remainTime > 60 * 60 * 24 * 7)
                {
                    ScheduleNotification(0, (session.SessionId * 10), character.name, remainTime - (60 * 60 * 24 * 7));
                }

                if (remainTime > 60 * 60 * 24 * 3)
                {
                    ScheduleNotification(0, (session.SessionId * 10) + 1, character.name, remainTime - (60 * 60 * 24 * 3));
                }

                if (remainTime > 0)
                {
                    ScheduleNotification(1, (session.SessionId * 10) + 2, character.name, remainTime);
                }
            }
        }

        /// <summary>
        /// Android only: sets two static booleans on the plugin object to the same switch and calls
        /// a method with no arguments; other platforms do nothing.
        /// </summary>
        private void ApplyNotificationSetting()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(PartitionEditor.OpenAspect(1283));
                if (pluginClass != null)
                {
                    AndroidJavaObject activityContext = pluginClass.GetStatic<AndroidJavaObject>(PartitionEditor.OpenAspect(1344));
                    if (activityContext != null)
                    {
                        activityContext.SetStatic<bool>(PartitionEditor.OpenAspect(2897), NotySystem_On);
                        activityContext.SetStatic<bool>(PartitionEditor.OpenAspect(2944), NotySystem_On);

                        activityContext.Call(PartitionEditor.OpenAspect(2987), new object[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Android only; id 0 is the mana slot, ids from 1000 upward are character slots.
        /// </summary>
        public void CancelNotification(int notificationId)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(PartitionEditor.OpenAspect(1283));
                if (pluginClass != null)
                {
                    AndroidJavaObject activityContext = pluginClass.GetStatic<AndroidJavaObject>(PartitionEditor.OpenAspect(1344));
                    if (activityContext != null)
                    {
                        activityContext.Call(PartitionEditor.OpenAspect(3022), new object[] { notificationId });
                    }
                }
            }
        }

        /// <summary>
        /// Schedules the mana reminder in slot 0 after the longest recharge time; zero or a
        /// negative value cancels that slot instead.
        /// </summary>
        public void RefreshAll()
        {
            long longestManaRechargeTime = PAGameDataManager.instance.GetLongestManaRechargeTime();
            if (longestManaRechargeTime <= 0)
            {
                CancelNotification(0);
                return;
            }

            // Returns before touching the plugin when the text data holding the message is not
            // available.
            if (PADataManager.Instance == null)
            {
                return;
            }

            Debug.Log(PartitionEditor.OpenAspect(3051) + longestManaRechargeTime.ToString());

            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(PartitionEditor.OpenAspect(1283));
                if (pluginClass != null)
                {
                    AndroidJavaObject activityContext = pluginClass.GetStatic<AndroidJavaObject>(PartitionEditor.OpenAspect(1344));
                    if (activityContext != null)
                    {
                        // The plugin takes milliseconds, so seconds are multiplied by 1000, e.g.
                        // 90 becomes 90000.
                        longestManaRechargeTime *= 1000;

                        activityContext.Call(PartitionEditor.OpenAspect(3094), new object[] { 0, PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect(3121)), longestManaRechargeTime });
                    }
                }
            }
        }

        /// <summary>
        /// Same call as RefreshAll with a fixed 5 seconds, sent as 5000 milliseconds in slot 0.
        /// </summary>
        public void ScheduleTestNotification()
        {
            long longestManaRechargeTime = 5;

            if (PADataManager.Instance == null)
            {
                return;
            }

            Debug.Log(PartitionEditor.OpenAspect(3158) + longestManaRechargeTime.ToString());

            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(PartitionEditor.OpenAspect(1283));
                if (pluginClass != null)
                {
                    AndroidJavaObject activityContext = pluginClass.GetStatic<AndroidJavaObject>(PartitionEditor.OpenAspect(1344));
                    if (activityContext != null)
                    {
                        longestManaRechargeTime *= 1000;

                        activityContext.Call(PartitionEditor.OpenAspect(3094), new object[] { 0, PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect(3121)), longestManaRechargeTime });
                    }
                }
            }
        }

        /// <summary>
        /// textType (0 or 1 from the callers) is appended to the text key, and the character name
        /// fills the message format; the delay is converted from seconds to milliseconds before the
        /// plugin call.
        /// </summary>
        private void ScheduleNotification(int textType, int notificationId, string characterName, long delaySeconds)
        {
            if (PADataManager.Instance == null)
            {
                return;
            }

            string text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect(3213) + textType.ToString()), characterName);

            Debug.Log(string.Format(PartitionEditor.OpenAspect(3268), notificationId, delaySeconds, text));

            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(PartitionEditor.OpenAspect(1283));
                if (pluginClass != null)
                {
                    AndroidJavaObject activityContext = pluginClass.GetStatic<AndroidJavaObject>(PartitionEditor.OpenAspect(1344));
                    if (activityContext != null)
                    {
                        delaySeconds *= 1000;

                        activityContext.Call(PartitionEditor.OpenAspect(3094), new object[] { notificationId, text, delaySeconds });
                    }
                }
            }
        }
    }
}
