using System.Collections;
using System.Globalization;
using System.Reflection;
namespace Borland.Delphi.Units
{
public delegate void TVCLFreeNotify(global::System.Object AObject);
public delegate global::System.String TVCLGetClassName(global::System.Type AType, global::System.String AName);
public interface IProxySystemSupport
{
    global::System.Boolean GetMethodAddress(ClassRef AClass, global::System.String AName, out MemberInfo Result);
}
/// <summary>
/// The Borland.Delphi.System unit's own globals. The hooks stay null (or false) until a caller sets
/// them.
/// </summary>
public class System
{
    public static TVCLFreeNotify VCLFreeNotify;
    public static TVCLGetClassName VCLGetClassName;
    public static IProxySystemSupport ProxySystemSupport;
    public static global::System.Boolean TraditionalClassNames;
    /// <summary>
    /// The exception last raised by a message handler, as Dispatch caught it.
    /// </summary>
    public static global::System.Exception LastDispatchException;
    /// <summary>
    /// Message method tables by type handle; Dispatch creates it on first use.
    /// </summary>
    public static Hashtable MethodMaps;
    public static ClassRef ClassRefFromHandle(global::System.RuntimeTypeHandle AHandle)
    {
        ClassRef Result = new ClassRef();
        Result.FInstanceTypeHandle = AHandle;
        return Result;
    }
    public static ClassRef ClassRefFromObject(global::System.Object AObject)
    {
        return ClassRefFromHandle(AObject.GetType().TypeHandle);
    }
    public static global::System.Int32 GetMessageID(global::System.Object AMessage)
    {
        return global::System.Convert.ToInt32(AMessage, NumberFormatInfo.InvariantInfo);
    }
}
}
