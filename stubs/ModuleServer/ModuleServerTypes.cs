// Stand-in for the host's module server (Interop.ModuleServer): the types the project uses, with the full
// names and member signatures that ModuleServer/ declares, as plain (non-COM) types.
namespace ModuleServer
{
    using System;
    using System.Collections;

    /// <summary>The module server: current user, client and session, language, registration, close.</summary>
    public interface IModuleServer
    {
        Client CurrentClient { get; }
        User CurrentUser { get; }
        Session CurrentSession { get; }
        int LanguageID { get; }
        void Close();
        void RegisterModule(int lModuleID, out Module pModule, out Action pAction);
        void RegisterPrintHandler(int lModuleID, out Module pModule, out Action pAction);
    }

    /// <summary>Subscription to the one event the stand-in raises, SafeToClose (from Close()).</summary>
    public interface DModuleServerEvents_Event
    {
        void add_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler);
        void remove_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler);
    }

    /// <summary>Asked before the module is closed; both values go back to the server.</summary>
    public delegate void DModuleServerEvents_SafeToCloseEventHandler(ref short result, ref short UserInformed);

    public interface IClient
    {
        string FirstName { get; }
        string LastName { get; }
        DateTime BirthDate { get; }
        string Number { get; }
    }

    public interface Client : IClient
    {
    }

    public interface IUser
    {
        string Name { get; }
    }

    public interface User : IUser
    {
    }

    public interface ISession
    {
        Actions Actions { get; }
    }

    public interface Session : ISession
    {
    }

    /// <summary>An action (a record of a session); public and private data are byte arrays.</summary>
    public interface IAction
    {
        string Description { get; set; }
        DataType DataType { get; }
        DateTime CreateDate { get; }
        object PublicData { get; set; }
        object PrivateData { get; set; }
    }

    public interface Action : IAction
    {
    }

    public interface IActions : IEnumerable
    {
        void Add(IAction newVal);
    }

    public interface Actions : IActions
    {
    }

    public interface IDataType
    {
        short Code { get; set; }
        short Format { get; set; }
    }

    public interface DataType : IDataType
    {
    }

    public interface IModule
    {
    }

    public interface Module : IModule
    {
    }

    /// <summary>Data type codes; questionnaire actions carry eQuestionnaire.</summary>
    public enum Code_1
    {
        eQuestionnaire = 259,
    }
}
