// Stand-in for the host's module server object (ModuleServer.ModuleServerClass). Each new one reads the host's
// state from the XML file named by QM_HOST_DATA (default session.xml beside this dll; format in session.xml).
namespace ModuleServer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class ModuleServerClass : IModuleServer, DModuleServerEvents_Event
    {
        private readonly ActionClass startAction;
        private readonly ActionClass printAction;
        private DModuleServerEvents_SafeToCloseEventHandler safeToClose;

        public ModuleServerClass()
        {
            string path = Environment.GetEnvironmentVariable("QM_HOST_DATA")
                ?? Path.Combine(Path.GetDirectoryName(typeof(ModuleServerClass).Assembly.Location), "session.xml");
            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlElement root = document.DocumentElement;
            LanguageID = root.HasAttribute("LanguageID") ? int.Parse(root.GetAttribute("LanguageID")) : 1033;
            CurrentUser = new HostUser { Name = root["User"].GetAttribute("Name") };
            XmlElement client = root["Client"];
            if (client != null)
            {
                CurrentClient = new HostClient
                {
                    FirstName = client.GetAttribute("FirstName"),
                    LastName = client.GetAttribute("LastName"),
                    BirthDate = DateTime.ParseExact(client.GetAttribute("BirthDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Number = client.GetAttribute("Number"),
                };
            }

            Dictionary<string, ActionClass> actions = new Dictionary<string, ActionClass>();
            foreach (XmlElement session in root.SelectNodes("Session"))
            {
                ActionsClass list = new ActionsClass { File = path, SessionId = session.GetAttribute("Id") };
                foreach (XmlElement action in session.SelectNodes("Action"))
                {
                    actions.Add(action.GetAttribute("Id"), ActionClass.Read(action, list));
                }
                if (session.GetAttribute("Current") == "true")
                {
                    CurrentSession = new HostSession { Actions = list };
                }
            }
            startAction = root.HasAttribute("Start") ? actions[root.GetAttribute("Start")] : null;
            printAction = root.HasAttribute("Print") ? actions[root.GetAttribute("Print")] : null;
        }

        public Client CurrentClient { get; }
        public User CurrentUser { get; }
        public Session CurrentSession { get; }
        public int LanguageID { get; }

        /// <summary>Asks the SafeToClose subscribers (result and userInformed start at 0), then ends the
        /// module's run.</summary>
        public void Close()
        {
            if (safeToClose != null)
            {
                short result = 0;
                short userInformed = 0;
                safeToClose(ref result, ref userInformed);
            }
            Application.Exit();
        }

        /// <summary>Hands out the action named by the root's Start attribute (null: a new questionnaire).</summary>
        public void RegisterModule(int lModuleID, out Module pModule, out Action pAction)
        {
            pModule = new ModuleClass();
            pAction = startAction;
        }

        /// <summary>Hands out the action named by the root's Print attribute.</summary>
        public void RegisterPrintHandler(int lModuleID, out Module pModule, out Action pAction)
        {
            pModule = new ModuleClass();
            pAction = printAction;
        }

        public void add_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler)
        {
            safeToClose = (DModuleServerEvents_SafeToCloseEventHandler)Delegate.Combine(safeToClose, handler);
        }

        public void remove_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler)
        {
            safeToClose = (DModuleServerEvents_SafeToCloseEventHandler)Delegate.Remove(safeToClose, handler);
        }
    }
}
