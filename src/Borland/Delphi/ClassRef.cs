using System;
namespace Borland.Delphi
{
/// <summary>
/// Class reference (Delphi's TClass). Each nested ...Factory derives from it and sets
/// FInstanceTypeHandle to the type it stands for.
/// </summary>
public class ClassRef
{
    protected internal RuntimeTypeHandle FInstanceTypeHandle;
    public Type InstanceType()
    {
        return Type.GetTypeFromHandle(FInstanceTypeHandle);
    }
    /// <summary>
    /// The class reference of the base type, null for a type that has none.
    /// </summary>
    public ClassRef ClassParent()
    {
        Type LParent = InstanceType().BaseType;
        if (LParent == null)
        {
            return null;
        }
        return Borland.Delphi.Units.System.ClassRefFromHandle(LParent.TypeHandle);
    }
}
public interface IFreeNotify
{
    void BeforeFree();
}
}
