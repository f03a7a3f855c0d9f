/*
 * Exercises the Delphi-compatibility helpers: Free, class names and ancestry, member lookup by
 * name, message Dispatch, running a class constructor and array copying. The fixture classes are
 * small probes. They record call order in a Log list or give reflection something to find. The
 * unit's hooks are static and shared by every caller, so each test that sets one clears it again
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Borland.Delphi;
using Borland.Delphi.Units;
using Xunit;
using Unit = Borland.Delphi.Units.System;

/// <summary>
/// Records BeforeFree and Dispose in call order, so the Free test can check that VCLFreeNotify runs
/// between them.
/// </summary>
public class Notified : IDisposable, IFreeNotify
{
    public List<string> Log = new List<string>();
    public void BeforeFree() { Log.Add("BeforeFree"); }
    public void Dispose() { Log.Add("Dispose"); }
}

/// <summary>
/// Handles message ids 1 and 2 and has a DefaultHandler for other ids. Hidden gives name lookup a
/// private method, and the two Over methods make lookup by that name ambiguous.
/// </summary>
public class BaseHandler
{
    public List<string> Log = new List<string>();
    [MessageMethod(1)] void One(ref Int32 M) { Log.Add("base1"); }
    [MessageMethod(2)] void Two(Int32 M) { Log.Add("base2"); }
    public void DefaultHandler(ref Object M) { Log.Add("baseDefault"); }
    void Hidden() { }
    void Over(int A) { }
    void Over(string A) { }
}

/// <summary>
/// Replaces the handler for id 1 and multiplies the ref message by ten, so a caller can see which
/// handler ran. Id 3 throws, and DefaultHandler is hidden with new.
/// </summary>
public class DerivedHandler : BaseHandler
{
    [MessageMethod(1)] void One(ref Int32 M) { Log.Add("derived1"); M = M * 10; }
    [MessageMethod(3)] void Fails(Int32 M) { throw new InvalidOperationException("handler"); }
    public new void DefaultHandler(ref Object M) { Log.Add("derivedDefault"); }
}

/// <summary>
/// Hands back Found, the Answer field, only while Answer is true; otherwise it returns null and
/// false.
/// </summary>
class Proxy : IProxySystemSupport
{
    public bool Answer;
    public MemberInfo Found = typeof(Proxy).GetField("Answer");
    public bool GetMethodAddress(ClassRef AClass, string AName, out MemberInfo Result)
    {
        Result = Answer ? Found : null;
        return Answer;
    }
}

/// <summary>
/// Only Probe's static constructor sets Ran, and nothing else touches Probe, so Ran shows that the
/// constructor was run.
/// </summary>
class ClassConstructed
{
    public static bool Ran;
    public class Probe { static Probe() { Ran = true; } }
}

// One class, so the tests that set the unit's hooks never run side by side.
public class SystemUnitTests
{
    [Fact]
    public void FreeNotifiesThenDisposesAndIgnoresTheRest()
    {
        // The cast would throw for a plain object, so the calls at the end also check that Free
        // does not pass such an object to the hook.
        Unit.VCLFreeNotify = AObject => ((Notified)AObject).Log.Add("VCLFreeNotify");
        try
        {
            var LNotified = new Notified();
            TObjectHelper.Free(LNotified);
            Assert.Equal(new[] { "BeforeFree", "VCLFreeNotify", "Dispose" }, LNotified.Log);
            var LHelped = new Notified();
            new TObjectHelper { FInstance = LHelped }.FreeInstance();
            Assert.Equal(new[] { "BeforeFree", "VCLFreeNotify", "Dispose" }, LHelped.Log);
            TObjectHelper.Free(null);
            TObjectHelper.Free(new object());
        }
        finally
        {
            Unit.VCLFreeNotify = null;
        }
    }

    [Fact]
    public void ClassNamesAndAncestry()
    {
        ClassRef LDerived = TObjectHelper.ClassType(new DerivedHandler());
        Assert.Equal("DerivedHandler", TObjectHelper.ClassName(LDerived));
        Assert.Equal("Object", TObjectHelper.ClassName(TObjectHelper.ClassType(new object())));
        // ClassNameIs ignores case.
        Assert.True(TObjectHelper.ClassNameIs(LDerived, "derivedhandler"));
        // While TraditionalClassNames is false, the hook leaves the name unchanged. Once it is
        // true, object, Guid and ClassRef get the names TObject, TGUID and TClass, and the hook
        // appends to every name.
        Unit.VCLGetClassName = (AType, AName) => AName + "!";
        try
        {
            Assert.Equal("DerivedHandler", TObjectHelper.ClassName(LDerived));
            Unit.TraditionalClassNames = true;
            Assert.Equal("TObject!", TObjectHelper.ClassName(TObjectHelper.ClassType(new object())));
            Assert.Equal("TGUID!", TObjectHelper.ClassName(TObjectHelper.ClassType(Guid.Empty)));
            Assert.Equal("TClass!", TObjectHelper.ClassName(TObjectHelper.ClassType(LDerived)));
            Assert.Equal("DerivedHandler!", TObjectHelper.ClassName(LDerived));
        }
        finally
        {
            Unit.TraditionalClassNames = false;
            Unit.VCLGetClassName = null;
        }
        // The chain goes DerivedHandler, BaseHandler, object, then null past object.
        ClassRef LBase = TObjectHelper.ClassParent(LDerived);
        Assert.Equal(typeof(BaseHandler), TObjectHelper.ClassInfo(LBase));
        ClassRef LObject = TObjectHelper.ClassParent(LBase);
        Assert.Equal(typeof(object), LObject.InstanceType());
        Assert.Null(TObjectHelper.ClassParent(LObject));
        Assert.True(TObjectHelper.InheritsFrom(LDerived, LDerived));
        Assert.True(TObjectHelper.InheritsFrom(LDerived, LBase));
        Assert.False(TObjectHelper.InheritsFrom(LBase, LDerived));
        // InheritsFrom also holds for an interface the type implements, and it gives false when
        // either side is null.
        Assert.True(TObjectHelper.InheritsFrom(TObjectHelper.ClassType(new Notified()), Unit.ClassRefFromHandle(typeof(IDisposable).TypeHandle)));
        Assert.False(TObjectHelper.InheritsFrom(null, LBase));
        Assert.False(TObjectHelper.InheritsFrom(LBase, null));
        Assert.Equal("TAliasTypeBase", TObjectHelper.ClassName(new TAliasTypeBase().ClassType()));
        Assert.Equal("TAliasTypeBase", TAliasTypeBase.ClassName(TAliasTypeBase.AliasTypeBaseFactory.Instance));
    }

    [Fact]
    public void MemberLookup()
    {
        var LObject = new BaseHandler();
        ClassRef LClass = TObjectHelper.ClassType(LObject);
        // Lookup finds private methods. An empty name gives null, overloads raise
        // AmbiguousMatchException, and a method from another type gets the name "".
        MemberInfo LHidden = TObjectHelper.MethodAddress(LClass, "Hidden");
        Assert.Equal("Hidden", LHidden.Name);
        Assert.Equal("Hidden", TObjectHelper.MethodName(LClass, LHidden));
        Assert.Null(TObjectHelper.MethodAddress(LClass, ""));
        Assert.Throws<AmbiguousMatchException>(() => TObjectHelper.MethodAddress(LClass, "Over"));
        Assert.Equal("", TObjectHelper.MethodName(LClass, typeof(Proxy).GetMethod("GetMethodAddress")));
        var LProxy = new Proxy();
        Unit.ProxySystemSupport = LProxy;
        try
        {
            // A proxy that answers false falls back to reflection and returns the same MemberInfo.
            // One that answers true wins.
            Assert.Same(LHidden, TObjectHelper.MethodAddress(LClass, "Hidden"));
            LProxy.Answer = true;
            Assert.Same(LProxy.Found, TObjectHelper.MethodAddress(LClass, "Hidden"));
        }
        finally
        {
            Unit.ProxySystemSupport = null;
        }
        Assert.Equal(typeof(BaseHandler).GetField("Log"), TObjectHelper.FieldAddress(LObject, "Log"));
        Assert.Null(new TObjectHelper { FInstance = LObject }.GetFieldAddress(""));
        Assert.True(TObjectHelper.Equals(null, null));
        Assert.False(TObjectHelper.Equals(LObject, null));
        Assert.False(TObjectHelper.Equals(null, LObject));
        Assert.True(TObjectHelper.Equals("a", "a"));
    }

    [Fact]
    public void DispatchFindsTheMostDerivedHandler()
    {
        var LObject = new DerivedHandler();
        // Message 1 reaches the derived handler, which makes it 10. The string "1" also dispatches
        // as id 1 but stays a string. Id 2 finds the inherited handler, and id 9 falls to the
        // derived DefaultHandler.
        object LMessage = 1;
        TObjectHelper.Dispatch(LObject, ref LMessage);
        Assert.Equal(10, LMessage);
        LMessage = "1";
        TObjectHelper.Dispatch(LObject, ref LMessage);
        Assert.Equal("1", LMessage);
        LMessage = 2;
        new TObjectHelper { FInstance = LObject }.DispatchMessage(ref LMessage);
        LMessage = 9;
        TObjectHelper.Dispatch(LObject, ref LMessage);
        Assert.Equal(new[] { "derived1", "derived1", "base2", "derivedDefault" }, LObject.Log);
        // An object with no handlers leaves the message as it was.
        TObjectHelper.Dispatch(new object(), ref LMessage);
        Assert.Equal(9, LMessage);
        LMessage = 3;
        // The caller sees the handler's own exception, while LastDispatchException keeps the
        // TargetInvocationException that wraps it.
        var LRaised = Assert.Throws<InvalidOperationException>(() => TObjectHelper.Dispatch(LObject, ref LMessage));
        Assert.IsType<TargetInvocationException>(Unit.LastDispatchException);
        Assert.Same(LRaised, Unit.LastDispatchException.InnerException);
    }

    [Fact]
    public void RunClassConstructorRunsIt()
    {
        TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassConstructed.Probe).TypeHandle);
        Assert.True(ClassConstructed.Ran);
    }

    [Fact]
    public void ArrayCopyTakesTheFirstElements()
    {
        int[] LDestination = new int[3];
        // Copies the first two elements from index 0. A count larger than either array raises
        // ArgumentException.
        TArrayHelper.Copy(new[] { 1, 2, 3, 4 }, LDestination, 2);
        Assert.Equal(new[] { 1, 2, 0 }, LDestination);
        Assert.Throws<ArgumentException>(() => TArrayHelper.Copy(new[] { 1, 2, 3, 4 }, LDestination, 4));
        Assert.Throws<ArgumentException>(() => TArrayHelper.Copy(new[] { 1 }, LDestination, 2));
    }
}
