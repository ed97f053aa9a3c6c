/*
 * Reads and writes the notifier's settings as single named elements in AppSettings.xml in the
 * working directory. Every public load or save method reloads the file into the shared XmlDocument
 * first, so it works from what is on disk, and each changed element is written back at once.
 * Lookups match a tag anywhere in the document and demand exactly one match; failures surface as
 * an Exception whose message is prefixed with context.
 */
using System;
using System.Xml;


namespace ServCheck

{
    public class xmlSettings
    {
        /// <summary>
        /// Shared by all methods and reloaded by each public call, so nothing read earlier is
        /// cached.
        /// </summary>
        private XmlDocument doc = new XmlDocument();
      

        public xmlSettings()
        {
        }

        public ServerSetting LoadServerSettings()
        {
            ServerSetting newSetting = new ServerSetting();

            LoadDoc();
            newSetting.IP = GetElementValue("IPadress");
            // Convert.ToUInt16 throws on text that is not a whole number from 0 to 65535; "5000"
            // becomes 5000.
            newSetting.Port = Convert.ToUInt16(GetElementValue("Port"));

            return newSetting;
        }

        public SoundSetting LoadSoundSettings()
        {
            SoundSetting newSettings = new SoundSetting();

            LoadDoc();
            // Accepts "True" or "False" in any case, the form bool.ToString writes in
            // SaveSoundSettings; other text throws.
            newSettings.PlaySound = Convert.ToBoolean(GetElementValue("SoundNotification"));
            newSettings.EnterSound = GetElementValue("NewPlayerSoundFile");
            newSettings.LeaveSound = GetElementValue("PlayerLeftSoundFile");
            newSettings.ServerDownSound = GetElementValue("ServerDownSoundFile");
            newSettings.ServerUpSound = GetElementValue("ServerUpSoundFile");
            return newSettings;
        }

        public void SaveServerSettings(ServerSetting oSetting)
        {
            LoadDoc();
            SetElementValue("IPadress", oSetting.IP);
            SetElementValue("Port", oSetting.Port.ToString());

        }
        public void SaveSoundSettings(SoundSetting oSetting)
        {
            LoadDoc();
            SetElementValue("SoundNotification", oSetting.PlaySound.ToString());
            SetElementValue("NewPlayerSoundFile", oSetting.EnterSound);
            SetElementValue("PlayerLeftSoundFile", oSetting.LeaveSound);
            SetElementValue("ServerDownSoundFile", oSetting.ServerDownSound);
            SetElementValue("ServerUpSoundFile", oSetting.ServerUpSound);
        }
        // Laddar xmldokumentet med inställningarna
        private void LoadDoc()
        {
            try
            {
                // Keeps the loader from resolving external resources, such as a DTD, named in the
                // file.
                doc.XmlResolver = null;
                doc.Load("AppSettings.xml");
            }
            catch (Exception ex)
            {
                // Något fel i xml-dokumentet?
                throw new Exception("Error related to settings: " + ex.Message);
            }
        }

        // Metod för att spara ändringar i xml-dokumentet till disken
        private void SaveDoc()
        {
            try
            {
                doc.Save("AppSettings.xml");
            }
            catch (Exception ex)
            {
                // Något fel vid sparandet av xml-filen?
                throw new Exception("Error related to saving settings: " + ex.Message);
            }
        }

        // Metod för att hämta ett element/inställning
        private string GetElementValue(string ElementName)
        {
            XmlNodeList xNodeList = doc.GetElementsByTagName(ElementName);
            
            // Zero or several matching elements both throw, so a duplicated tag cannot silently
            // pick one value.
            if (xNodeList.Count == 1)
                return xNodeList[0].InnerText;

            throw new Exception("No setting with the name " + ElementName + " found.");
        }

        // Metod för att uppdatera ett element
        private void SetElementValue(string ElementName, string Value)
        {
            try
            {
                XmlNodeList xNodeList = doc.GetElementsByTagName(ElementName);

                // bara en nod ska hittas. Sök upp noden och ändra värdet.
                // Error om inte hittas.
                if (xNodeList.Count == 1)
                {
                    // Each element is saved on its own, so SaveSoundSettings writes the file five
                    // times and a failure partway leaves the earlier elements already on disk.
                    xNodeList[0].InnerText = Value;
                    // spara ändringarna
                    SaveDoc();
                }

                else
                    throw new Exception("No setting with the name " + ElementName + " found.");
            }
            catch (Exception ex)
            {
                // Wraps the missing-element and save errors too, giving messages such as "Cant
                // save settingsfile: No setting with the name Port found."
                throw new Exception("Cant save settingsfile: " + ex.Message);
            }
        }

        /// <summary>
        /// Value type: each Load call returns a fresh copy, and changing it affects the file only
        /// when passed to SaveServerSettings.
        /// </summary>
        public struct ServerSetting //structen som sparas i xmlfilen som innehåller server settings
        {
            public string IP;
            public UInt16 Port;
        }
        public struct SoundSetting //structen som sparas i xmlfilen som innehåller sound settings
        {
            public bool PlaySound;
            public string EnterSound;
            public string LeaveSound;
            public string ServerDownSound;
            public string ServerUpSound;
        }
    }
}
