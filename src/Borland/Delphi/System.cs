/*
 * Provides the runtime support that these Delphi-style classes rely on: attributes that tag types
 * and members with metadata, helper classes that build object operations on top of reflection, and
 * message dispatch. TObjectHelper does the actual work. TAliasTypeBase, MessageMethodTable and
 * PlainObject only forward their instance and class-level members to it. Dispatch walks an
 * object's class chain and caches one MessageMethodTable per type in the shared
 * Borland.Delphi.Units.System.MethodMaps hashtable. Each nested factory derives from ClassRef,
 * stores the handle of the type it builds in FInstanceTypeHandle, and exposes a singleton Instance
 * that callers pass as the Self class reference to the static members.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Borland.Delphi
{
/// <summary>
/// Limited to classes. Records which type a helper class extends and, optionally, the interface it
/// brings along; HelperIntf stays null when the one-argument form is used.
/// </summary>
[System.AttributeUsage(AttributeTargets.Class), TUnitName("Borland.Delphi.System")]
public class TClassHelperAttribute : Attribute
{
    /// <summary>
    /// The type being extended. Code that reads the attribute gets it back through HelperFor.
    /// </summary>
    private Type FHelperFor;
    private Type FHelperIntf;
    public TClassHelperAttribute(Type AHelperFor)
    {
        FHelperFor = AHelperFor;
        FHelperIntf = null;
    }
    public TClassHelperAttribute(Type AHelperFor, Type AHelperIntf)
    {
        FHelperFor = AHelperFor;
        FHelperIntf = AHelperIntf;
    }
    public Type HelperFor
    {
        get
        {
            return FHelperFor;
        }
    }
    public Type HelperIntf
    {
        get
        {
            return FHelperIntf;
        }
    }
    /// <summary>
    /// The factory builds TClassHelperAttribute instances through its Create overloads. Its
    /// FInstanceTypeHandle lets ClassRef-based code (ClassInfo, ClassName, InheritsFrom) reason
    /// about TClassHelperAttribute without an instance. The same pattern repeats for every nested
    /// factory below.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class ClassHelperAttributeFactory : ClassRef
    {
        public ClassHelperAttributeFactory()
        {
            FInstanceTypeHandle = typeof(TClassHelperAttribute).TypeHandle;
        }
        public static ClassHelperAttributeFactory Instance = new ClassHelperAttributeFactory();
        public virtual object Create(Type AHelperFor)
        {
            return new TClassHelperAttribute(AHelperFor);
        }
        public virtual object Create(Type AHelperFor, Type AHelperIntf)
        {
            return new TClassHelperAttribute(AHelperFor, AHelperIntf);
        }
    }
}
/// <summary>
/// Gives System.Array a Delphi-style Copy that always copies from the start of both arrays.
/// </summary>
[CLSCompliant(false), TUnitName("Borland.Delphi.System"), TClassHelper(typeof(Array)), ComVisible(false)]
public class TArrayHelper : TClassHelperBase
{
    [TMethod(2 | 4 | 32)]
    public static void Copy(Array Source, Array Destination, System.Int32 Length)
    {
        // Copies the first Length elements. For example, Length 3 copies Source[0..2] into
        // Destination[0..2]. Array.Copy throws when Length exceeds either array or the element
        // types are incompatible.
        Array.Copy(Source, 0, Destination, 0, Length);
    }
}
[TUnitName("Borland.Delphi.System")]
public class TClassHelperBase
{
    /// <summary>
    /// The object that TObjectHelper's instance methods (DispatchMessage, GetFieldAddress,
    /// GetClassType, FreeInstance) act on instead of this. It must be set before any of them is
    /// called.
    /// </summary>
    public System.Object FInstance;
    [CLSCompliant(false), ComVisible(false)]
    public class ClassHelperBaseFactory : ClassRef
    {
        public ClassHelperBaseFactory()
        {
            FInstanceTypeHandle = typeof(TClassHelperBase).TypeHandle;
        }
        public static ClassHelperBaseFactory Instance = new ClassHelperBaseFactory();
        public virtual object Create()
        {
            return new TClassHelperBase();
        }
    }
}
/// <summary>
/// Allowed on constructors and methods. The flag value is stored as given and is never interpreted
/// here.
/// </summary>
[System.AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method), TUnitName("Borland.Delphi.System")]
public class TMethodAttribute : Attribute
{
    private System.UInt32 FValue;
    public TMethodAttribute(System.UInt32 AValue)
    {
        FValue = AValue;
    }
    public System.UInt32 Value
    {
        get
        {
            return FValue;
        }
    }
    [CLSCompliant(false), ComVisible(false)]
    public class MethodAttributeFactory : ClassRef
    {
        public MethodAttributeFactory()
        {
            FInstanceTypeHandle = typeof(TMethodAttribute).TypeHandle;
        }
        public static MethodAttributeFactory Instance = new MethodAttributeFactory();
        public virtual object Create(System.UInt32 AValue)
        {
            return new TMethodAttribute(AValue);
        }
    }
}
/// <summary>
/// Allowed on properties, fields, parameters and return values, as used on the ClassParent and
/// ClassType return values below.
/// </summary>
[System.AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue), TUnitName("Borland.Delphi.System")]
public class TAliasTypeAttribute : Attribute
{
    private Type FAliasType;
    public TAliasTypeAttribute(Type AAliasType)
    {
        FAliasType = AAliasType;
    }
    public Type AliasType
    {
        get
        {
            return FAliasType;
        }
    }
    [CLSCompliant(false), ComVisible(false)]
    public class AliasTypeAttributeFactory : ClassRef
    {
        public AliasTypeAttributeFactory()
        {
            FInstanceTypeHandle = typeof(TAliasTypeAttribute).TypeHandle;
        }
        public static AliasTypeAttributeFactory Instance = new AliasTypeAttributeFactory();
        public virtual object Create(Type AAliasType)
        {
            return new TAliasTypeAttribute(AAliasType);
        }
    }
}
/// <summary>
/// Always returns typeof(ClassRef), whatever the instance is.
/// </summary>
public class TClass : TAliasTypeBase
{
    public System.Type GetOriginalType()
    {
        return typeof(ClassRef);
    }
}
/// <summary>
/// Each member forwards to the TObjectHelper method of the same name. Instance members pass this.
/// Class-level members take a factory as Self, for example AliasTypeBaseFactory.Instance, which
/// acts as the class reference.
/// </summary>
[TUnitName("Borland.Delphi.System")]
public class TAliasTypeBase
{
    public void Free()
    {
        TObjectHelper.Free(this);
    }
    public ClassRef ClassType()
    {
        return TObjectHelper.ClassType(this);
    }
    [TMethod(4)]
    public static System.String ClassName(AliasTypeBaseFactory Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(4)]
    public static System.Boolean ClassNameIs(AliasTypeBaseFactory Self, [In] System.String Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4)]
    public static ClassRef ClassParent(AliasTypeBaseFactory Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4)]
    public static System.Type ClassInfo(AliasTypeBaseFactory Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    /// <summary>
    /// Same null rules as TObjectHelper.Equals: two nulls are equal, and a single null is not.
    /// </summary>
    public static System.Boolean Equals(System.Object AObj1, System.Object AObj2)
    {
        return TObjectHelper.Equals(AObj1, AObj2);
    }
    [TMethod(4)]
    public static System.Boolean InheritsFrom(AliasTypeBaseFactory Self, ClassRef AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(4)]
    public static MemberInfo MethodAddress(AliasTypeBaseFactory Self, [In] System.String AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(4)]
    public static System.String MethodName(AliasTypeBaseFactory Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }
    public System.Object FieldAddress([In] System.String AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref System.Object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
    [CLSCompliant(false), ComVisible(false)]
    public class AliasTypeBaseFactory : ClassRef
    {
        public AliasTypeBaseFactory()
        {
            FInstanceTypeHandle = typeof(TAliasTypeBase).TypeHandle;
        }
        public static AliasTypeBaseFactory Instance = new AliasTypeBaseFactory();
        public virtual System.Object Create()
        {
            return new TAliasTypeBase();
        }
    }
}
[CLSCompliant(false), ComVisible(false), TUnitName("Borland.Delphi.System"), TClassHelper(typeof(System.Object))]
public class TObjectHelper : TClassHelperBase
{
    /// <summary>
    /// Does nothing for null or for objects that do not implement IDisposable. For disposable
    /// objects the order is: IFreeNotify.BeforeFree first, then the VCLFreeNotify hook if one is
    /// installed, then Dispose. Both notifications therefore see the object before it is disposed.
    /// </summary>
    [TMethod(32)]
    public static void Free(System.Object Self)
    {
        if ((Self != null) && Self is System.IDisposable)
        {
            IFreeNotify LFN;
            if ((LFN = Self as IFreeNotify)!=null)
            {
                LFN.BeforeFree();
            }
            if (Borland.Delphi.Units.System.VCLFreeNotify != null)
            {
                Borland.Delphi.Units.System.VCLFreeNotify(Self);
            }
            ((IDisposable)Self).Dispose();
        }
    }
    [TMethod(32)]
    public static ClassRef ClassType(System.Object Self)
    {
        // Takes the object to a ClassRef via ClassRefFromObject, then to its instance Type via
        // ClassInfo, and sends that type's handle back through ClassRefFromHandle. The result is
        // whatever ClassRefFromHandle yields for the runtime type's handle.
        return Borland.Delphi.Units.System.ClassRefFromHandle(ClassInfo(Borland.Delphi.Units.System.ClassRefFromObject(Self)).TypeHandle);
    }
    [TMethod(36)]
    public static System.String ClassName(ClassRef Self)
    {
        Type LType = Self.InstanceType();
        // Type.Name carries no namespace, so two types with the same simple name in different
        // namespaces give the same result.
        System.String Result = LType.Name;
        // Only when TraditionalClassNames is on are the three built-in types renamed and the
        // VCLGetClassName hook consulted. For example, typeof(object) gives "Object" when the flag
        // is off and "TObject" when it is on.
        if ((Borland.Delphi.Units.System.TraditionalClassNames)) 
        {
            if (LType.Equals(typeof(object)))
            {
                Result = "TObject";
            }
            else
            {
                if (LType.Equals(typeof(Guid)))
                {
                    Result = "TGUID";
                }
                else
                {
                    if (LType.Equals(typeof(ClassRef)))
                    {
                        Result = "TClass";
                    }
                }
            }
            if (Borland.Delphi.Units.System.VCLGetClassName != null)
            {
                // The hook receives the type and the name mapped so far, and its return value
                // replaces the result entirely.
                Result = Borland.Delphi.Units.System.VCLGetClassName(LType, Result);
            }
        }
        return Result;
    }
    [TMethod(36)]
    public static System.Boolean ClassNameIs(ClassRef Self, [In] System.String Name)
    {
        // Compares against the possibly renamed ClassName, ignoring case under the current
        // culture. So "tobject" matches "TObject" when traditional names are on, but not "Object".
        return System.String.Compare(ClassName(Self), Name, StringComparison.CurrentCultureIgnoreCase) == 0;
    }
    [TMethod(36)]
    public static ClassRef ClassParent(ClassRef Self)
    {
        return Self.ClassParent();
    }
    [TMethod(36)]
    public static System.Type ClassInfo(ClassRef Self)
    {
        return Self.InstanceType();
    }
    [TMethod(2 | 4 | 32)]
    public static System.Boolean Equals(System.Object AObj1, System.Object AObj2)
    {
        // When both objects are present, the left operand's Equals override decides the result.
        // When either is null, only a pair of nulls counts as equal.
        if ((AObj1 != null) && (AObj2 != null))
        {
            return AObj1.Equals(AObj2);
        }
        return (AObj1 == null) && (AObj2 == null);
    }
    [TMethod(36)]
    public static System.Boolean InheritsFrom(ClassRef Self, ClassRef AClass)
    {
        Type LType;
        Type CInfo;
        System.Boolean Result = false;
        // A null on either side gives false instead of throwing.
        if (Self != null && AClass != null)
        {
            LType = ClassInfo(Self);
            CInfo = ClassInfo(AClass);
            // IsAssignableFrom makes a class inherit from itself, its base classes and the
            // interfaces it implements. For example, InheritsFrom(X, X) is true.
            Result = CInfo.IsAssignableFrom(LType);
        }
        return Result;
    }
    [TMethod(36)]
    public static MemberInfo MethodAddress(ClassRef Self, [In] System.String AName)
    {
        MemberInfo Result;
        // An installed ProxySystemSupport gets the first chance. Reflection is used only when
        // there is no proxy or the proxy reports false, and in that case the proxy's out value is
        // overwritten.
        if ((Borland.Delphi.Units.System.ProxySystemSupport == null) || (!Borland.Delphi.Units.System.ProxySystemSupport.GetMethodAddress(Self, AName, out Result)))
        {
            // A null or empty name yields null without touching reflection.
            if ((((AName) != null) ? (AName.Length) : (0)) > 0)
            {
                // Looks up instance methods, public or not, by name. Static methods are not found.
                // If more than one overload matches, GetMethod throws AmbiguousMatchException.
                Result = Self.InstanceType().GetMethod(AName, System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            }
            else
            {
                Result = null;
            }
        }
        return Result;
    }
    [TMethod(36)]
    public static System.String MethodName(ClassRef Self, MemberInfo ACode)
    {
        System.String Result;
        // Returns "" for a null member, an empty name or a missing declaring type. It also returns
        // "" when the member is declared neither on Self's type nor on one of its ancestors,
        // because DeclaringType must be assignable from Self's type.
        if ((ACode == null) ||
            string.Compare(ACode.Name, "") == 0 ||
            (ACode.DeclaringType == null) ||
            ((!ACode.DeclaringType.Equals(ClassInfo(Self))) && (!ACode.DeclaringType.IsAssignableFrom(ClassInfo(Self)))))
        {
            Result = "";
        }
        else
        {
            Result = ACode.Name;
        }
        return Result;
    }
    [TMethod(32)]
    public static System.Object FieldAddress(System.Object Self, [In] System.String AName)
    {
        System.Object Result;
        if ((((AName) != null) ? (AName.Length) : (0)) > 0)
        {
            // Returns the FieldInfo, not the field's value. GetField with only a name finds public
            // instance or static fields of the runtime type and returns null when none matches.
            Result = Self.GetType().GetField(AName);
        }
        else
        {
            Result = null;
        }
        return Result;
    }
    /// <summary>
    /// The search starts at the most derived runtime type and climbs through BaseType. The first
    /// level whose table has a handler for the message ID wins. If no level has one, the most
    /// derived DefaultHandler found on the way is called. If there is no DefaultHandler either,
    /// Message is left as it was.
    /// </summary>
    [TMethod(32)]
    public static void Dispatch(System.Object Self, ref System.Object Message)
    {
        Object[] LArgs;
        Int32 LMessageID;
        Type LType;
        Type LParamType;
        Boolean LConverted;
        MessageMethodTable LMethodMap;
        // LMessage keeps the original value for the conversion and the default handler, while
        // Message is only written back after a handler has run.
        System.Object LMessage = Message;
        LMessageID = Borland.Delphi.Units.System.GetMessageID(LMessage);
        LType = Self.GetType();
        System.Reflection.MethodInfo LLocalMethod;
        System.Reflection.MethodInfo LDefault;
        // A one-element argument array is reused. MethodInfo.Invoke copies by-ref parameter
        // results back into it, which is how a handler's changes reach Message.
        LArgs = new Object[1];
        LDefault = null;
        if (LType != null)
        {
            do
            {
                // The shared cache is created on the first dispatch. Each type's table is built
                // once and then reused by every later dispatch on that type or its descendants.
                if (Borland.Delphi.Units.System.MethodMaps == null)
                {
                    Borland.Delphi.Units.System.MethodMaps = new System.Collections.Hashtable();
                }
                if ((LMethodMap = (MessageMethodTable)Borland.Delphi.Units.System.MethodMaps[LType.TypeHandle]) == null)
                {
                    LMethodMap = new MessageMethodTable(LType);
                    Borland.Delphi.Units.System.MethodMaps[LType.TypeHandle] = LMethodMap;
                }
                // A missing ID yields null from the table's indexer, so the loop moves on to the
                // base type.
                LLocalMethod = LMethodMap[LMessageID];
                if (LLocalMethod != null)
                {
                    // MessageMethodTable only admits single-parameter methods, so index 0 always
                    // exists. A by-ref parameter type is unwrapped to its element type so that
                    // IsInstanceOfType tests against the real message type.
                    LParamType = LLocalMethod.GetParameters()[0].ParameterType;
                    if (LParamType.IsByRef)
                    {
                        LParamType = LParamType.GetElementType();
                    }
                    LConverted = false;
                    if (LParamType.IsInstanceOfType(LMessage))
                    {
                        LArgs[0] = LMessage;
                    }
                    else
                    {
                        LConverted = true;
                        // Throws InvalidCastException or FormatException when the message cannot
                        // be converted. This happens outside the try below, so
                        // LastDispatchException is left unchanged.
                        LArgs[0] = Convert.ChangeType(LMessage, LParamType, NumberFormatInfo.InvariantInfo);
                    }
                    try
                    {
                        LLocalMethod.Invoke(Self, LArgs);
                    }
                    catch (System.Exception E)
                    {
                        // LastDispatchException keeps the exception as caught, possibly still
                        // wrapped. The loop then unwraps TargetInvocationException down to the
                        // innermost cause, so callers see the handler's own exception and not the
                        // reflection wrapper.
                        Borland.Delphi.Units.System.LastDispatchException = E;
                        for (; E is TargetInvocationException && ((TargetInvocationException)E).InnerException != null; E = ((TargetInvocationException)E).InnerException);
                        throw E;
                    }
                    // A converted argument has a different type from the caller's message, so
                    // Message is updated only when the original object was passed through.
                    if (!LConverted)
                    {
                        Message = LArgs[0];
                    }
                    // Only the first matching handler runs. Base-class handlers and DefaultHandler
                    // are not called automatically.
                    return;
                }
                // Only the first, most derived DefaultHandler is kept. Ancestors' handlers are
                // ignored once one is found.
                if (LDefault == null)
                {
                    LDefault = LMethodMap.Default;
                }
                LType = LType.BaseType;
            }
            while (LType != null);
        }
        if (LDefault != null)
        {
            // The default handler gets the original message with no type check or conversion. A
            // type mismatch surfaces from Invoke as an ArgumentException, which the catch records
            // and rethrows unchanged.
            LArgs[0] = LMessage;
            try
            {
                LDefault.Invoke(Self, LArgs);
            }
            catch (System.Exception E)
            {
                Borland.Delphi.Units.System.LastDispatchException = E;
                for (; E is TargetInvocationException && ((TargetInvocationException)E).InnerException != null; E = ((TargetInvocationException)E).InnerException);
                throw E;
            }
            // Written back unconditionally, so a by-ref DefaultHandler can replace the caller's
            // message.
            Message = LArgs[0];
        }
    }
    /// <summary>
    /// These instance helpers act on FInstance and not on the helper object itself.
    /// </summary>
    [TMethod(129)]
    public void DispatchMessage(ref System.Object Message)
    {
        TObjectHelper.Dispatch(FInstance, ref Message);
    }
    [TMethod(129)]
    public System.Object GetFieldAddress([In] System.String AName)
    {
        return TObjectHelper.FieldAddress(FInstance, AName);
    }
    [TMethod(129)]
    public ClassRef GetClassType()
    {
        return TObjectHelper.ClassType(FInstance);
    }
    [TMethod(129)]
    public void FreeInstance()
    {
        TObjectHelper.Free(FInstance);
    }
}
[CLSCompliant(false), ComVisible(false), TUnitName("Borland.Delphi.System"), TClassHelper(typeof(System.Runtime.CompilerServices.RuntimeHelpers))]
public class TRuntimeHelpersHelper : TClassHelperBase
{
    [TMethod(2 | 4 | 32)]
    public static void RunClassConstructor(System.RuntimeTypeHandle AType)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(AType);
    }
}
/// <summary>
/// Built once per type for Dispatch. It maps message IDs to instance methods declared on exactly
/// that type (DeclaredOnly), which is why Dispatch has to climb the hierarchy itself.
/// </summary>
internal class MessageMethodTable
{
    internal System.Collections.Hashtable FMethods;
    internal MethodInfo FDefault;
    internal System.Reflection.MethodInfo GetItems(System.Int32 Index)
    {
        // The Hashtable returns null for an unknown ID, so lookups never throw for missing keys.
        return (MethodInfo)FMethods[Index];
    }
    public MessageMethodTable(System.Type ClassType)
    {
        System.Int32 LIndex;
        System.Int32 LAttrIndex;
        ParameterInfo[] LParams;
        MethodInfo LMethod;
        MethodInfo[] LMethods;
        Object[] LAttrs;
        FMethods = new System.Collections.Hashtable();
        LMethods = ClassType.GetMethods(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
        for (LIndex = 0; LIndex < (LMethods != null ? LMethods.Length : 0); LIndex++)
        {
            LMethod = LMethods[LIndex];
            LAttrs = LMethod.GetCustomAttributes(typeof(MessageMethodAttribute), false);
            if ((LAttrs != null ? LAttrs.Length : 0) > 0)
            {
                LParams = LMethod.GetParameters();
                // Methods carrying MessageMethodAttribute but not exactly one parameter are
                // silently left out of the table.
                if (((LParams != null ? LParams.Length : 0) == 1))
                {
                    for (LAttrIndex = 0; LAttrIndex < LAttrs.Length; LAttrIndex++)
                    {
                        // When two methods declare the same ID, the one GetMethods lists later
                        // overwrites the earlier one. The order of GetMethods is not guaranteed.
                        FMethods[((MessageMethodAttribute)LAttrs[LAttrIndex]).ID] = LMethod;
                    }
                }
            }
        }
        // A default handler must be public, be declared on this exact type, and take exactly one
        // parameter, otherwise FDefault stays null. Overloaded DefaultHandler methods make
        // GetMethod throw AmbiguousMatchException.
        FDefault = ClassType.GetMethod("DefaultHandler", System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
        if (FDefault != null)
        {
            LParams = FDefault.GetParameters();
            if (((LParams != null ? LParams.Length : 0) != 1))
            {
                FDefault = null;
            }
        }
    }
    [System.Runtime.CompilerServices.IndexerName("Items")]
    public MethodInfo this[System.Int32 Index]
    {
        get
        {
            return GetItems(Index);
        }
    }
    public MethodInfo Default
    {
        get
        {
            return FDefault;
        }
    }
    /// <summary>
    /// The class-level members forward to TObjectHelper with the factory as the class reference, as
    /// in TAliasTypeBase.
    /// </summary>
    [TMethod(4)]
    public static System.String ClassName(MessageMethodTable.MessageMethodTableFactory  Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(4)]
    public static System.Boolean ClassNameIs(MessageMethodTable.MessageMethodTableFactory  Self, [In] System.String Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4)]
    [return: TAliasType(typeof(ClassRef))]
    public static ClassRef ClassParent(MessageMethodTable.MessageMethodTableFactory  Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4)]
    public static System.Type ClassInfo(MessageMethodTable.MessageMethodTableFactory  Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    public static System.Boolean Equals(System.Object AObj1, System.Object AObj2)
    {
        return TObjectHelper.Equals(AObj1, AObj2);
    }
    [TMethod(4)]
    public static System.Boolean InheritsFrom(MessageMethodTable.MessageMethodTableFactory  Self, ClassRef AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(4)]
    public static MemberInfo MethodAddress(MessageMethodTable.MessageMethodTableFactory  Self, [In] System.String AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(4)]
    public static System.String MethodName(MessageMethodTable.MessageMethodTableFactory  Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }
    public System.Object FieldAddress([In] System.String AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref System.Object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
    public void Free()
    {
        TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(ClassRef))]
    public ClassRef ClassType()
    {
        return TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// Forces the class constructor of Borland.Delphi.Units.System to run before this type is first
    /// used.
    /// </summary>
    static MessageMethodTable()
    {
        TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    public class MessageMethodTableFactory : ClassRef
    {
        public static MessageMethodTableFactory Instance;
        public MessageMethodTableFactory()
        {
            FInstanceTypeHandle = typeof(MessageMethodTable).TypeHandle;
        }
        /// <summary>
        /// Unlike the factories with field initializers, this one creates Instance in its static
        /// constructor and then runs MessageMethodTable's class constructor. Touching the factory
        /// therefore also pulls in the unit's class constructor through that chain.
        /// </summary>
        static MessageMethodTableFactory()
        {
            Instance = new MessageMethodTableFactory();
            TRuntimeHelpersHelper.RunClassConstructor(typeof(MessageMethodTable).TypeHandle);
        }
        public virtual object Create(Type ClassType)
        {
            return new MessageMethodTable(ClassType);
        }
    }
}
[AttributeUsage(AttributeTargets.Method, AllowMultiple=false), TUnitName("Borland.Delphi.System")]
public class MessageMethodAttribute : System.Attribute
{
    /// <summary>
    /// The key that Dispatch compares with GetMessageID's result. A method carries at most one such
    /// attribute.
    /// </summary>
    internal System.Int32 FID;
    public MessageMethodAttribute(System.Int32 AID)
    {
        FID = AID;
    }
    public System.Int32 ID
    {
        get
        {
            return FID;
        }
    }
    [CLSCompliant(false), ComVisible(false)]
    public class MessageMethodAttributeFactory : ClassRef
    {
        public MessageMethodAttributeFactory()
        {
            FInstanceTypeHandle = typeof(MessageMethodAttribute).TypeHandle;
        }
        public static MessageMethodAttributeFactory Instance = new MessageMethodAttributeFactory();
        public virtual object Create(System.Int32 AID)
        {
            return new MessageMethodAttribute(AID);
        }
    }
}
/// <summary>
/// Exposes the same forwarding surface as TAliasTypeBase over a bare object.
/// </summary>
internal class PlainObject
{
    public void Free()
    {
        TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(ClassRef))]
    public ClassRef ClassType()
    {
        return TObjectHelper.ClassType(this);
    }
    [TMethod(4)]
    public static System.String ClassName(PlainObject.PlainObjectFactory  Self)
    {
        return TObjectHelper.ClassName(Self);
    }
    [TMethod(4)]
    public static System.Boolean ClassNameIs(PlainObject.PlainObjectFactory  Self, [In] System.String Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4)]
    [return: TAliasType(typeof(ClassRef))]
    public static ClassRef ClassParent(PlainObject.PlainObjectFactory  Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4)]
    public static System.Type ClassInfo(PlainObject.PlainObjectFactory  Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
    public static System.Boolean Equals(System.Object AObj1, System.Object AObj2)
    {
        return TObjectHelper.Equals(AObj1, AObj2);
    }
    [TMethod(4)]
    public static System.Boolean InheritsFrom(PlainObject.PlainObjectFactory  Self, ClassRef AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(4)]
    public static MemberInfo MethodAddress(PlainObject.PlainObjectFactory  Self, [In] System.String AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(4)]
    public static System.String MethodName(PlainObject.PlainObjectFactory  Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }
    public System.Object FieldAddress([In] System.String AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref System.Object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
    public PlainObject()
    {
    }
    /// <summary>
    /// Runs the unit's class constructor before PlainObject is used, as MessageMethodTable does.
    /// </summary>
    static PlainObject()
    {
        TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }
    [CLSCompliant(false), ComVisible(false)]
    public class PlainObjectFactory : ClassRef
    {
        public static PlainObjectFactory Instance;
        public PlainObjectFactory()
        {
            FInstanceTypeHandle = typeof(PlainObject).TypeHandle;
        }
        static PlainObjectFactory()
        {
            Instance = new PlainObjectFactory();
            TRuntimeHelpersHelper.RunClassConstructor(typeof(PlainObject).TypeHandle);
        }
        public virtual object Create()
        {
            return new PlainObject();
        }
    }
}
[AttributeUsage(AttributeTargets.Class, AllowMultiple=false), TUnitName("Borland.Delphi.System")]
public class TUnitNameAttribute : System.Attribute
{
    /// <summary>
    /// The unit name is stored as given and exposed through UnitName.
    /// </summary>
    internal System.String FUnitName;
    public TUnitNameAttribute(System.String AName)
    {
        FUnitName = AName;
    }
    public System.String UnitName
    {
        get
        {
            return FUnitName;
        }
    }
    [CLSCompliant(false), ComVisible(false)]
    public class UnitNameAttributeFactory : ClassRef
    {
        public UnitNameAttributeFactory()
        {
            FInstanceTypeHandle = typeof(TUnitNameAttribute).TypeHandle;
        }
        public static UnitNameAttributeFactory Instance = new UnitNameAttributeFactory();
        public virtual object Create(System.String AName)
        {
            return new TUnitNameAttribute(AName);
        }
    }
}
/// <summary>
/// May be applied several times to an assembly or module.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module, AllowMultiple=true), TUnitName("Borland.Delphi.System")]
public class RuntimeRequiredAttribute : System.Attribute
{
    public RuntimeRequiredAttribute(Type AType)
    {
    }
    [CLSCompliant(false), ComVisible(false)]
    public class RuntimeRequiredAttributeFactory : ClassRef
    {
        public RuntimeRequiredAttributeFactory()
        {
            FInstanceTypeHandle = typeof(RuntimeRequiredAttribute).TypeHandle;
        }
        public static RuntimeRequiredAttributeFactory Instance = new RuntimeRequiredAttributeFactory();
        public virtual object Create(Type AType)
        {
            return new RuntimeRequiredAttribute(AType);
        }
    }
}
}
