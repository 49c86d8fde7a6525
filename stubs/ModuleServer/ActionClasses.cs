// Stand-in for the host's action, action list, data type and module objects (ModuleServer.ActionClass,
// ActionsClass, DataTypeClass, ModuleClass) and for its user, client and session. Adding an action to a
// session, or setting the data of an action in a session, writes that action back into the session file.
namespace ModuleServer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml;

    public class ActionClass : IAction, Action
    {
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss";
        private byte[] publicData = new byte[0];
        private byte[] privateData = new byte[0];

        /// <summary>The action's id in the file (0 until it is added) and the session list it is in (or null).</summary>
        internal int Id;
        internal ActionsClass Owner;

        public string Description { get; set; } = "";
        public DataType DataType { get; } = new DataTypeClass();
        public DateTime CreateDate { get; internal set; }

        public object PublicData
        {
            get { return publicData; }
            set { publicData = (byte[])value; Save(); }
        }

        public object PrivateData
        {
            get { return privateData; }
            set { privateData = (byte[])value; Save(); }
        }

        internal static ActionClass Read(XmlElement element, ActionsClass owner)
        {
            ActionClass action = new ActionClass
            {
                Id = int.Parse(element.GetAttribute("Id")),
                Description = element.GetAttribute("Description"),
                CreateDate = DateTime.ParseExact(element.GetAttribute("CreateDate"), DateFormat, CultureInfo.InvariantCulture),
                PublicData = Encoding.UTF8.GetBytes(element["PublicData"].InnerText),
                PrivateData = Encoding.UTF8.GetBytes(element["PrivateData"].InnerText),
            };
            action.DataType.Code = short.Parse(element.GetAttribute("Code"));
            action.DataType.Format = short.Parse(element.GetAttribute("Format"));
            action.Owner = owner;
            owner.Items.Add(action);
            return action;
        }

        /// <summary>Writes the action into the file as it is now on disk: its Action element is replaced, or
        /// it is appended to its session (a new action gets the next free id).</summary>
        internal void Save()
        {
            if (Owner == null)
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            document.Load(Owner.File);
            XmlElement root = document.DocumentElement;
            if (Id == 0)
            {
                Id = root.SelectNodes("Session/Action").Cast<XmlElement>().Select(e => int.Parse(e.GetAttribute("Id"))).DefaultIfEmpty().Max() + 1;
            }
            XmlElement element = document.CreateElement("Action");
            element.SetAttribute("Id", Id.ToString());
            element.SetAttribute("Description", Description);
            element.SetAttribute("Code", DataType.Code.ToString());
            element.SetAttribute("Format", DataType.Format.ToString());
            element.SetAttribute("CreateDate", CreateDate.ToString(DateFormat, CultureInfo.InvariantCulture));
            element.AppendChild(document.CreateElement("PublicData")).AppendChild(document.CreateTextNode(Encoding.UTF8.GetString(publicData)));
            element.AppendChild(document.CreateElement("PrivateData")).AppendChild(document.CreateTextNode(Encoding.UTF8.GetString(privateData)));
            XmlNode old = root.SelectSingleNode("Session/Action[@Id='" + Id + "']");
            if (old != null)
            {
                old.ParentNode.ReplaceChild(element, old);
            }
            else
            {
                root.SelectSingleNode("Session[@Id='" + Owner.SessionId + "']").AppendChild(element);
            }
            document.Save(Owner.File);
        }
    }

    /// <summary>The actions of one session, in file order.</summary>
    public class ActionsClass : IActions, Actions, IEnumerable
    {
        internal readonly List<ActionClass> Items = new List<ActionClass>();
        internal string File;
        internal string SessionId;

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        /// <summary>Appends the action to the session, created now (to the second, as the file keeps it).</summary>
        public void Add(IAction newVal)
        {
            ActionClass action = (ActionClass)newVal;
            DateTime now = DateTime.Now;
            action.CreateDate = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            action.Owner = this;
            Items.Add(action);
            action.Save();
        }
    }

    public class DataTypeClass : IDataType, DataType
    {
        public short Code { get; set; }
        public short Format { get; set; }
    }

    public class ModuleClass : IModule, Module
    {
    }

    internal sealed class HostUser : IUser, User
    {
        public string Name { get; internal set; }
    }

    internal sealed class HostClient : IClient, Client
    {
        public string FirstName { get; internal set; }
        public string LastName { get; internal set; }
        public DateTime BirthDate { get; internal set; }
        public string Number { get; internal set; }
    }

    internal sealed class HostSession : ISession, Session
    {
        public Actions Actions { get; internal set; }
    }
}
