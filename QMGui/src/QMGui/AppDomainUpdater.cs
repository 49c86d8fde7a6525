/*
 * Changes the application base directory of an existing AppDomain after creation, which the public
 * API only lets code read. The getter passes straight through to AppDomain.BaseDirectory. The
 * setter reaches private runtime members by reflection through the static helpers. It picks one of
 * two paths depending on whether the domain's type has a GetFusionContext method.
 */
using System;
using System.Reflection;

namespace QMGui
{
  public class AppDomainUpdater
  {
    AppDomain _ad;
    public AppDomainUpdater(AppDomain ad)
    {
      _ad = ad;
    }
    public string BaseDirectory
    {
      get
      {
        return _ad.BaseDirectory;
      }
      // On the fusion path the value is written three times, in this order: into the fusion
      // context, then through the setup object's ApplicationBase property, then into its _AppBase
      // field.
      set
      {
        // Mono has no fusion context: there the domain's own setup object holds the application base.
        if (_ad.GetType().GetMethod("GetFusionContext",
          BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
        {
          AppDomainSetup setup = (AppDomainSetup)GetInstanceProperty(
            _ad, "SetupInformationNoCopy");
          SetInstanceProperty(setup, "ApplicationBase", value);
          return;
        }

        // Use reflection to call a non-public method of AppDomain class.
        IntPtr pFusionSettings = (IntPtr)CallInstanceMethod(
          _ad, "GetFusionContext", new object[] { });
        object keyString = GetStaticProperty(
          typeof(AppDomainSetup), "ApplicationBaseKey");
        CallStaticMethod(typeof(AppDomainSetup), "UpdateContextProperty",
          new object[] { pFusionSettings, keyString, value });

        // Additionally set the property on the domain's setup object.
        AppDomainSetup ads = (AppDomainSetup)ReadInstanceField(
          _ad, "_FusionStore");
        SetInstanceProperty(ads, "ApplicationBase", value);
        // Writing the field after the property leaves _AppBase holding value exactly as passed,
        // whatever the property setter stored there.
        WriteInstanceField(ads, "_AppBase", value);
      }
    }

    /// <summary>
    /// Each helper looks up a member by name, public or not, on the runtime type of obj or on t. If
    /// the name is absent, the lookup returns null and the next call throws NullReferenceException.
    /// </summary>
    static object CallInstanceMethod(object obj, string methodName,
      params object[] args)
    {
      MethodInfo mi = obj.GetType().GetMethod(methodName,
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      return mi.Invoke(obj, args);
    }
    static object CallStaticMethod(Type t, string methodName,
      params object[] args)
    {
      MethodInfo mi = t.GetMethod(methodName,
        BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
      return mi.Invoke(null, args);
    }
    static object GetStaticProperty(Type t, string propName)
    {
      PropertyInfo pi = t.GetProperty(propName,
        BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
      return pi.GetValue(null, null);
    }
    static object GetInstanceProperty(object obj, string propName)
    {
      PropertyInfo pi = obj.GetType().GetProperty(propName,
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      return pi.GetValue(obj, null);
    }
    static object ReadInstanceField(object obj, string fieldName)
    {
      FieldInfo fi = obj.GetType().GetField(fieldName,
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      return fi.GetValue(obj);
    }
    static void WriteInstanceField(object obj, string fieldName,
      object newValue)
    {
      FieldInfo fi = obj.GetType().GetField(fieldName,
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      fi.SetValue(obj, newValue);
    }
    static void SetInstanceProperty(object obj, string propName,
      object newValue)
    {
      PropertyInfo pi = obj.GetType().GetProperty(propName,
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      pi.SetValue(obj, newValue, null);
    }
  }
}
