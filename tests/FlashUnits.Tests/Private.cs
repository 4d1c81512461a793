using System.Reflection;

/// <summary>Reaches the private fields and handlers of the program's forms, as their events do.</summary>
internal static class Private {
  private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

  public static T Get<T>(object target, string field) {
    return (T)target.GetType().GetField(field, Flags).GetValue(target);
  }

  public static void Call(object target, string method, params object[] arguments) {
    target.GetType().GetMethod(method, Flags).Invoke(target, arguments);
  }
}
