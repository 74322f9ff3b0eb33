using System.Reflection;
using Xunit;

// The controls share one X display under Mono, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DjvuBookmarker.Tests
{
   /// <summary>
   /// Reaches the private fields and methods through which MainForm joins the program's classes.
   /// </summary>
   static class Reach
   {
      const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

      public static T Field<T>(object owner, string name)
      {
         return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
      }

      public static void SetField(object owner, string name, object value)
      {
         owner.GetType().GetField(name, Flags).SetValue(owner, value);
      }

      public static object Call(object owner, string name, params object[] args)
      {
         return owner.GetType().GetMethod(name, Flags).Invoke(owner, args);
      }
   }
}
